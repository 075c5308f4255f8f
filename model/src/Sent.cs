/*
 * Holds twenty public fields for one sentence record, with no properties, constructor or logic.
 */
namespace model{ 
	public class Sent
	{
		public int Id;
		public string Source;
		public string Meaning;
		public int SourceLanguage;
		public int TargetLanguage;
		public int Domain;
		public int Project;
		public int UserId;
		public string CreateDate;
		public int ModifyUser;
		public string ModifyDate;
		public int Types;
		/// <summary>
		/// Similarity is an int with no range limit. Types, Domain, Project and ExId are also
		/// unchecked ints that default to 0.
		/// </summary>
		public int Similarity;
		public int ExId;
		public string Remark;
		public int State;
		public int ExInt;
		public string ExString;
		public int VarInt;
		public string VarString;
	}
}
