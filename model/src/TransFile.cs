/*
 * Holds thirteen values for one transfer record: a name, sender and recipient strings, a type, a
 * message, a length, a date, status and extra fields. Each field sits behind a property that
 * stores exactly what is assigned.
 */
namespace model{ 
	public class TransFile
	{
		private int _id;
		private string _name;
		private string _fromUser;
		private string _toUser;
		private int _types;
		/// <summary>
		/// message is only stored, and its text is never measured here.
		/// </summary>
		private string _message;
		/// <summary>
		/// len is set independently of message and is never recomputed. For example, a message of 5
		/// characters can sit beside a len of 0 until a caller sets it.
		/// </summary>
		private int _len;
		/// <summary>
		/// createDate is kept as text with no parsing.
		/// </summary>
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
		public string name{
			get {return _name;}
			set{_name =value;}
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
		public string message{
			get {return _message;}
			set{_message =value;}
		}
		public int len{
			get {return _len;}
			set{_len =value;}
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
