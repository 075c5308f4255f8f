/*
 * Holds eight values pairing a user id with a right code and an int value, plus extra fields, all
 * behind pass-through properties.
 */
namespace model{ 
	public class Right
	{
		private int _id;
		private int _userId;
		/// <summary>
		/// Nothing here stops two instances from sharing the same userId and rightCode with
		/// different rightValue numbers. Resolving such a clash is left to callers.
		/// </summary>
		private string _rightCode;
		/// <summary>
		/// rightValue defaults to 0 and takes any int.
		/// </summary>
		private int _rightValue;
		private int _exInt;
		private string _exString;
		private int _varInt;
		private string _varString;
		
		public int id{
			get {return _id;}
			set{_id =value;}
		}
		public int userId{
			get {return _userId;}
			set{_userId =value;}
		}
		public string rightCode{
			get {return _rightCode;}
			set{_rightCode =value;}
		}
		public int rightValue{
			get {return _rightValue;}
			set{_rightValue =value;}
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
