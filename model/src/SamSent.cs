/*
 * Holds fourteen public fields with no properties or logic, so every assignment writes storage
 * directly and nothing can run on change.
 */
namespace model{ 
	public class SamSent
	{
		public int Id;
		public string Name;
		public string Meaning;
		public string SentSource;
		public string SentMeaning;
		/// <summary>
		/// The language numbers and UserId are plain ints that default to 0.
		/// </summary>
		public int SourceLanguage;
		public int TargetLanguage;
		public int UserId;
		public string CreateDate;
		public int State;
		public int ExInt;
		public string ExString;
		public int VarInt;
		public string VarString;
	}
}
