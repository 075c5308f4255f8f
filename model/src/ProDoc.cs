/*
 * Holds sixteen values for one document tied to a project and a user. Each value sits in a private
 * field behind a pass-through property. Both the project and the user appear twice, as an int id
 * and as a string.
 */
namespace model{ 
	public class ProDoc
	{
		private int _id;
		private int _projectId;
		private string _projectCode;
		/// <summary>
		/// userId and userName, like projectId and projectCode, are stored independently, and this
		/// class does not reconcile them.
		/// </summary>
		private int _userId;
		private string _userName;
		/// <summary>
		/// docNumber and docWords are ints that default to 0 and accept negatives, because the
		/// setters keep any value.
		/// </summary>
		private int _docNumber;
		private string _docType;
		private int _docWords;
		private string _docManager;
		/// <summary>
		/// docPosition and docManager are free strings; any path or format meaning is applied by
		/// callers.
		/// </summary>
		private string _docPosition;
		private string _remark;
		private int _exInt;
		private string _exString;
		/// <summary>
		/// exInfo is a third extra string alongside exString and varString, and it has no link to
		/// either.
		/// </summary>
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
		public int docNumber{
			get {return _docNumber;}
			set{_docNumber =value;}
		}
		public string docType{
			get {return _docType;}
			set{_docType =value;}
		}
		public int docWords{
			get {return _docWords;}
			set{_docWords =value;}
		}
		public string docManager{
			get {return _docManager;}
			set{_docManager =value;}
		}
		public string docPosition{
			get {return _docPosition;}
			set{_docPosition =value;}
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
