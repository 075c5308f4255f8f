/*
 * Holds sixteen values that link one project to three groups of stored resources. The project is
 * identified by both an int id and a code string. Each group has a main string, a list string and
 * an isUseAll flag. All properties read and write their fields directly.
 */
namespace model{ 
	public class ProDatabase
	{
		private int _id;
		/// <summary>
		/// projectId and projectCode are set independently, so nothing keeps them pointing at the
		/// same project.
		/// </summary>
		private int _projectId;
		private string _projectCode;
		/// <summary>
		/// Each list (dicts, terms, mems) is a single string, so the separator format between
		/// entries is fixed by whoever builds and reads it, not by this class.
		/// </summary>
		private string _mainDict;
		private string _dicts;
		/// <summary>
		/// bool fields default to false, so a new instance starts with all three isUseAll flags
		/// off.
		/// </summary>
		private bool _isUseAllDict;
		private string _mainTerm;
		private string _terms;
		private bool _isUseAllTerm;
		private string _mainMem;
		private string _mems;
		private bool _isUseAllMem;
		private int _exInt;
		private string _exString;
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
		public string mainDict{
			get {return _mainDict;}
			set{_mainDict =value;}
		}
		public string dicts{
			get {return _dicts;}
			set{_dicts =value;}
		}
		public bool isUseAllDict{
			get {return _isUseAllDict;}
			set{_isUseAllDict =value;}
		}
		public string mainTerm{
			get {return _mainTerm;}
			set{_mainTerm =value;}
		}
		public string terms{
			get {return _terms;}
			set{_terms =value;}
		}
		public bool isUseAllTerm{
			get {return _isUseAllTerm;}
			set{_isUseAllTerm =value;}
		}
		public string mainMem{
			get {return _mainMem;}
			set{_mainMem =value;}
		}
		public string mems{
			get {return _mems;}
			set{_mems =value;}
		}
		public bool isUseAllMem{
			get {return _isUseAllMem;}
			set{_isUseAllMem =value;}
		}
		public int exInt{
			get {return _exInt;}
			set{_exInt =value;}
		}
		public string exString{
			get {return _exString;}
			set{_exString =value;}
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
