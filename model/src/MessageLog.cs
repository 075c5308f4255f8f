/*
 * Holds the same values as Message plus fromUserName and toUserName, thirteen pass-through
 * properties in all. It is a separate class rather than a subclass, so turning a Message into a
 * MessageLog means copying the fields one by one.
 */
namespace model{ 
	public class MessageLog
	{
		private int _id;
		private string _fromUser;
		/// <summary>
		/// Each user string sits beside its own name string. The two are set independently, so a
		/// changed name is not reflected here unless the caller sets it as well.
		/// </summary>
		private string _fromUserName;
		private string _toUser;
		private string _toUserName;
		private int _types;
		private string _content;
		/// <summary>
		/// createDate is text, so comparing two entries by it is a string comparison.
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
		public string fromUser{
			get {return _fromUser;}
			set{_fromUser =value;}
		}
		public string fromUserName{
			get {return _fromUserName;}
			set{_fromUserName =value;}
		}
		public string toUser{
			get {return _toUser;}
			set{_toUser =value;}
		}
		public string toUserName{
			get {return _toUserName;}
			set{_toUserName =value;}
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
