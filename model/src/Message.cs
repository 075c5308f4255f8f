/*
 * Holds eleven values for one message, each behind a get/set property that stores exactly what is
 * assigned. Sender and recipient are plain strings, and the type is a plain int.
 */
namespace model{ 
	public class Message
	{
		private int _id;
		/// <summary>
		/// fromUser and toUser are strings, unlike the int user ids in Log and Right, so matching
		/// them against those ids needs a conversion.
		/// </summary>
		private string _fromUser;
		private string _toUser;
		/// <summary>
		/// types defaults to 0 on a new instance, and no value is rejected.
		/// </summary>
		private int _types;
		private string _content;
		private string _createDate;
		private int _state;
		private int _exInt;
		private string _exString;
		private int _varInt;
		private string _varString;
		
		public int id{
			get {return _id;}
			set{_id =value;}
		}
		public string fromUser{
			get {return _fromUser;}
			set{_fromUser =value;}
		}
		public string toUser{
			get {return _toUser;}
			set{_toUser =value;}
		}
		public int types{
			get {return _types;}
			set{_types =value;}
		}
		public string content{
			get {return _content;}
			set{_content =value;}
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
