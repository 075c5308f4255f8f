/*
 * Holds ten values for one entry in private fields behind get/set properties that carry no logic.
 * The user is recorded twice, as an int id and as a name string.
 */
namespace model{ 
	public class Log
	{
		private int _id;
		/// <summary>
		/// userId and userName are set separately, so nothing here keeps them consistent with each
		/// other.
		/// </summary>
		private int _userId;
		private string _userName;
		/// <summary>
		/// eventDate is a string, so ordering entries by it compares text rather than time values.
		/// </summary>
		private string _eventDate;
		private string _descrption;
		private int _state;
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
		public string userName{
			get {return _userName;}
			set{_userName =value;}
		}
		public string eventDate{
			get {return _eventDate;}
			set{_eventDate =value;}
		}
		public string descrption{
			get {return _descrption;}
			set{_descrption =value;}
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
