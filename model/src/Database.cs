/*
 * Holds twelve values for one record in private fields, each exposed through a get/set property
 * that reads or writes the field unchanged. The properties do no validation, conversion or change
 * notification, so whatever a caller assigns, null included, is what the next reader gets.
 */
namespace model{ 
	public class Database
	{
		private int _id;
		private string _name;
		private string _description;
		/// <summary>
		/// SourceLanguage and TargetLanguage are plain ints, so nothing here ties them to a
		/// Language record or stops both from holding the same number.
		/// </summary>
		private int _sourceLanguage;
		private int _targetLanguage;
		private int _types;
		private string _remark;
		private string _createUser;
		/// <summary>
		/// createDate is kept as a string, so any date format or parsing happens outside this
		/// class, and an unset value stays null.
		/// </summary>
		private string _createDate;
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
		/// <summary>
		/// Description, SourceLanguage and TargetLanguage are PascalCase while the other properties
		/// start lower-case, so code that binds by property name has to match each casing exactly.
		/// </summary>
		public string Description{
			get {return _description;}
			set{_description =value;}
		}
		public int SourceLanguage{
			get {return _sourceLanguage;}
			set{_sourceLanguage =value;}
		}
		public int TargetLanguage{
			get {return _targetLanguage;}
			set{_targetLanguage =value;}
		}
		public int types{
			get {return _types;}
			set{_types =value;}
		}
		public string remark{
			get {return _remark;}
			set{_remark =value;}
		}
		public string createUser{
			get {return _createUser;}
			set{_createUser =value;}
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
	}
}
