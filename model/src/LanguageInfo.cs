/*
 * Holds an id, a bool, two pattern strings and an extra int/string pair, each behind a property
 * that passes the value straight through.
 */
namespace model{ 
	public class LanguageInfo
	{
		private int _id;
		/// <summary>
		/// The bool defaults to false, so a new instance reports false until a caller sets it.
		/// </summary>
		private bool _isSpacedLanguage;
		/// <summary>
		/// Both pattern strings are stored as given, and nothing here parses or checks them.
		/// </summary>
		private string _wordSplitPatten;
		private string _sentSplitPatten;
		private int _exInt;
		private string _exString;
		
		public int Id{
			get {return _id;}
			set{_id =value;}
		}
		public bool IsSpacedLanguage{
			get {return _isSpacedLanguage;}
			set{_isSpacedLanguage =value;}
		}
		public string WordSplitPatten{
			get {return _wordSplitPatten;}
			set{_wordSplitPatten =value;}
		}
		public string SentSplitPatten{
			get {return _sentSplitPatten;}
			set{_sentSplitPatten =value;}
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
