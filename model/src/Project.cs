/*
 * Holds twenty-three values for one project: identity, language pair, domain, customer, members,
 * work count, ordering, creator, several date strings, state and extra fields. Each private field
 * is exposed through a property that passes values through unchanged, so every rule about these
 * values lives outside this class.
 */
namespace model{ 
	public class Project
	{
		private int _id;
		/// <summary>
		/// code is a string kept alongside the int id, and nothing here keeps the two consistent.
		/// </summary>
		private string _code;
		private string _name;
		private string _description;
		/// <summary>
		/// sourceLanguage and targetLanguage are plain ints with no lookup or check that they
		/// differ.
		/// </summary>
		private int _sourceLanguage;
		private int _targetLanguage;
		/// <summary>
		/// domain is a string, while Domain.id and Sent.Domain are ints, so relating them needs a
		/// conversion.
		/// </summary>
		private string _domain;
		private string _customer;
		/// <summary>
		/// members is one string, so any separator between member entries is defined by callers.
		/// </summary>
		private string _members;
		private int _workCount;
		private string _remark;
		private int _orderNo;
		/// <summary>
		/// addUser is an int, whereas Database.createUser is a string, so the two creator fields
		/// cannot be compared directly.
		/// </summary>
		private int _addUser;
		/// <summary>
		/// The date fields are text, so sorting projects by them is a string comparison, not a time
		/// comparison.
		/// </summary>
		private string _createDate;
		private string _proEndDate;
		private string _beginDate;
		private string _endDate;
		/// <summary>
		/// state defaults to 0 and accepts any int.
		/// </summary>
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
		public string code{
			get {return _code;}
			set{_code =value;}
		}
		public string name{
			get {return _name;}
			set{_name =value;}
		}
		public string description{
			get {return _description;}
			set{_description =value;}
		}
		public int sourceLanguage{
			get {return _sourceLanguage;}
			set{_sourceLanguage =value;}
		}
		public int targetLanguage{
			get {return _targetLanguage;}
			set{_targetLanguage =value;}
		}
		public string domain{
			get {return _domain;}
			set{_domain =value;}
		}
		public string customer{
			get {return _customer;}
			set{_customer =value;}
		}
		public string members{
			get {return _members;}
			set{_members =value;}
		}
		public string remark{
			get {return _remark;}
			set{_remark =value;}
		}
		public int workCount{
			get {return _workCount;}
			set{_workCount =value;}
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
		public string proEndDate{
			get {return _proEndDate;}
			set{_proEndDate =value;}
		}
		public string beginDate{
			get {return _beginDate;}
			set{_beginDate =value;}
		}
		public string endDate{
			get {return _endDate;}
			set{_endDate =value;}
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
