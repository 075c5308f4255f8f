/*
 * Holds one vocabulary entry as a plain data object with public fields and no behavior; every
 * field starts at zero or null until a caller assigns it.
 */
namespace model
{
	/// <summary>
	/// 语词
	/// 建表日期 2013-12-3
	/// </summary>
    public class Word
    {
        public int Id;
        public string Name;
        public string Meaning = null;
        public int SourceLanguage = 0;
        public int TargetLanguage = 0;
        public int Domain = 0;
        public int Speech = 0;
        public string Remark;
        public int UserId = 0;
        /// <summary>
        /// Dates are kept as strings, so no date format is checked here.
        /// </summary>
        public string CreateDate;
        public int Types = 0;
        public int ExId = 0;
        public int ModifyUser = 0;
        public string ModifyDate;
        public int State = 0;
        public int ExInt = 0;
        public string ExString = null;
        public int VarInt = 0;
        public string VarString = null;
    }
}
