/*
 * Holds twenty-three values describing one user's progress on a project. There are five date
 * strings, a work type and count, a finish rate, a document name and status and extra fields, all
 * behind pass-through get/set properties. Nothing links the fields to each other, so dates, counts
 * and rates stay as the caller sets them.
 */
namespace model{ 
	public class ProState
	{
		private int _id;
		private int _projectId;
		private string _projectCode;
		/// <summary>
		/// userId and userName, like projectId and projectCode, are independent fields that this
		/// class never cross-checks.
		/// </summary>
		private int _userId;
		private string _userName;
		private string _createDate;
		/// <summary>
		/// All date fields (proBeginDate, proEndDate, beginDate, endDate, selfProEndDate) are
		/// strings with no ordering rule, so an end may precede its begin. Ordinal comparison of
		/// such text goes character by character. For example, "9" sorts after "10" because '9' is
		/// greater than '1'.
		/// </summary>
		private string _proBeginDate;
		private string _proEndDate;
		private string _beginDate;
		private string _endDate;
		private string _selfProEndDate;
		private string _workType;
		/// <summary>
		/// workCount is an int that defaults to 0 and is not tied to any count in Project.
		/// </summary>
		private int _workCount;
		private string _desc;
		/// <summary>
		/// finishRate has no range check, so values such as 150 or -5 are kept exactly as given.
		/// </summary>
		private int _finishRate;
		/// <summary>
		/// docName is a free string and is not validated against any ProDoc record.
		/// </summary>
		private string _docName;
		private int _state;
		private string _remark;
		private int _exInt;
		private string _exString;
		private string _exInfo;
		private int _varInt;
		private string _varString;
		
		public int id{
			get {return _id;}
			set{_id =value;}
		}
		public int projectId{
			get {return _projectId;}
			set{_projectId =value;}
		}
		public string projectCode{
			get {return _projectCode;}
			set{_projectCode =value;}
		}
		public int userId{
			get {return _userId;}
			set{_userId =value;}
		}
		public string userName{
			get {return _userName;}
			set{_userName =value;}
		}
		public string createDate{
			get {return _createDate;}
			set{_createDate =value;}
		}
		public string proBeginDate{
			get {return _proBeginDate;}
			set{_proBeginDate =value;}
		}
		public string proEndDate{
			get {return _proEndDate;}
			set{_proEndDate =value;}
		}
		public string selfProEndDate{
			get {return _selfProEndDate;}
			set{_selfProEndDate =value;}
		}
		public string beginDate{
			get {return _beginDate;}
			set{_beginDate =value;}
		}
		public string endDate{
			get {return _endDate;}
			set{_endDate =value;}
		}
		public string workType{
			get {return _workType;}
			set{_workType =value;}
		}
		public int workCount{
			get {return _workCount;}
			set{_workCount =value;}
		}
		public int finishRate{
			get {return _finishRate;}
			set{_finishRate =value;}
		}
		public string docName{
			get {return _docName;}
			set{_docName =value;}
		}
		public int state{
			get {return _state;}
			set{_state =value;}
		}
		public string desc{
			get {return _desc;}
			set{_desc =value;}
		}
		public string remark{
			get {return _remark;}
			set{_remark =value;}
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
