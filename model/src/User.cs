/*
 * Holds twenty-four values for one user: login and display names, a password string, organisation,
 * title, skill area, contact details, type, ordering, creator, date, status and extra fields. Each
 * private field is exposed through a get/set property that passes values through unchanged, with
 * no validation or transformation.
 */
namespace model{ 
	public class User
	{
		private int _id;
		private string _name;
		private string _trueName;
		/// <summary>
		/// The password property returns exactly the string last assigned. This class never
		/// transforms, compares or clears it.
		/// </summary>
		private string _password;
		private string _sex;
		/// <summary>
		/// orgId and orgName are set independently, so nothing keeps the name in step with the id.
		/// </summary>
		private int _orgId;
		private string _orgName;
		private string _title;
		private string _skillArea;
		/// <summary>
		/// phone, email, address and zip are free strings with no format checks, so any text is
		/// accepted.
		/// </summary>
		private string _phone;
		private string _email;
		private string _address;
		private string _zip;
		/// <summary>
		/// types and state are plain ints defaulting to 0, with no fixed set of allowed values
		/// here.
		/// </summary>
		private int _types;
		private string _remark;
		private int _orderNo;
		/// <summary>
		/// addUser is an int, like Project.addUser, and is not checked against any existing user
		/// id.
		/// </summary>
		private int _addUser;
		private string _createDate;
		private int _state;
		private int _exInt;
		private string _exString;
		private string _exInfo;
		private int _varInt;
		private string _varString;
		
		public int id{
			get {return _id;}
			set{_id =value;}
		}
		public string name{
			get {return _name;}
			set{_name =value;}
		}
		public string trueName{
			get {return _trueName;}
			set{_trueName =value;}
		}
		public string password{
			get {return _password;}
			set{_password =value;}
		}
		public string sex{
			get {return _sex;}
			set{_sex =value;}
		}
		public int orgId{
			get {return _orgId;}
			set{_orgId =value;}
		}
		public string orgName{
			get {return _orgName;}
			set{_orgName =value;}
		}
		public string title{
			get {return _title;}
			set{_title =value;}
		}
		public string skillArea{
			get {return _skillArea;}
			set{_skillArea =value;}
		}
		public string phone{
			get {return _phone;}
			set{_phone =value;}
		}
		public string email{
			get {return _email;}
			set{_email =value;}
		}
		public string address{
			get {return _address;}
			set{_address =value;}
		}
		public string zip{
			get {return _zip;}
			set{_zip =value;}
		}
		public int types{
			get {return _types;}
			set{_types =value;}
		}
		public string remark{
			get {return _remark;}
			set{_remark =value;}
		}
		public int orderNo{
			get {return _orderNo;}
			set{_orderNo =value;}
		}
		public int addUser{
			get {return _addUser;}
			set{_addUser =value;}
		}
		public string createDate{
			get {return _createDate;}
			set{_createDate =value;}
		}
		public int state{
			get {return _state;}
			set{_state =value;}
		}
		public int exInt{
			get {return _exInt;}
			set{_exInt =value;}
		}
		public string exString{
			get {return _exString;}
			set{_exString =value;}
		}
		public string exInfo{
			get {return _exInfo;}
			set{_exInfo =value;}
		}
		public int varInt{
			get {return _varInt;}
			set{_varInt =value;}
		}
		public string varString{
			get {return _varString;}
			set{_varString =value;}
		}
	}
}
