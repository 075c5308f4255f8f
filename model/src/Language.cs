/*
 * Carries ten name, ordering and status values for one record. Each property reads or writes its
 * private field directly, and the field set matches Domain and Speech one for one.
 */
namespace model{ 
	public class Language
	{
		/// <summary>
		/// id defaults to 0 until assigned, so a fresh instance cannot be told apart from one whose
		/// stored id really is 0.
		/// </summary>
		private int _id;
		private string _name;
		private string _shortName;
		private string _engName;
		private string _shortEngName;
		private string _remark;
		/// <summary>
		/// orderNo is only stored here, so any sorting by it is done by callers.
		/// </summary>
		private int _orderNo;
		private int _state;
		private int _exInt;
		private string _exString;
		
		public int id{
			get {return _id;}
			set{_id =value;}
		}
		public string name{
			get {return _name;}
			set{_name =value;}
		}
		public string shortName{
			get {return _shortName;}
			set{_shortName =value;}
		}
		public string engName{
			get {return _engName;}
			set{_engName =value;}
		}
		public string shortEngName{
			get {return _shortEngName;}
			set{_shortEngName =value;}
		}
		public string remark{
			get {return _remark;}
			set{_remark =value;}
		}
		public int orderNo{
			get {return _orderNo;}
			set{_orderNo =value;}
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
	}
}
