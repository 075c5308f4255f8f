<%@ WebService Language="C#" Class="TransServer.Service" %>
// Stand-in for the translation server (TransServer), which is not part of this project: it
// answers the SOAP operations that NetEngine's WebService/Service.cs calls, with the model
// records from bin/model.dll. State is kept in memory; settings come from web.config, the
// reference lists from App_Data/lists.xml, update packages from update/. checkString is not checked.
using System;
using System.IO;
using System.Collections;
using System.Configuration;
using System.Web.Services;
using System.Xml.Serialization;
using model;

namespace TransServer
{
	[XmlRoot("Lists")]
	public class Lists
	{
		public Domain[] Domains;
		public Language[] Languages;
		public Speech[] Speeches;
		public LanguageInfo[] LanguageInfos;
	}

	class Stamped
	{
		public long Stamp;
		public object Item;
		public MemoryStream Data;
		public int Read;
	}

	[WebService(Namespace = "http://www.solvanor.com/webservices/")]
	public class Service : WebService
	{
		static object locker = new object();
		static Hashtable settings = new Hashtable();
		static ArrayList messages = new ArrayList();
		static Hashtable files = new Hashtable();
		static Hashtable updates = new Hashtable();
		static int lastId = 0;
		static long lastStamp = 0;

		static string Setting(string key)
		{
			string value = ConfigurationManager.AppSettings[key];
			return value == null ? "" : value;
		}

		static long NextStamp()
		{
			lastStamp = Math.Max(DateTime.Now.Ticks, lastStamp + 1);
			return lastStamp;
		}

		Lists LoadLists()
		{
			using (FileStream fs = File.OpenRead(Server.MapPath("~/App_Data/lists.xml")))
			{
				return (Lists)new XmlSerializer(typeof(Lists)).Deserialize(fs);
			}
		}

		[WebMethod]
		public bool IsServiceReady()
		{
			return true;
		}

		[WebMethod]
		public string CheckUser(string userName, string password)
		{
			foreach (string user in Setting("Users").Split(';'))
			{
				string[] parts = user.Split(':');
				if (parts.Length == 3 && parts[1] == userName && parts[2] == password)
				{
					return parts[0] + ":登录成功";
				}
			}
			return "-1:用户名或密码错误";
		}

		[WebMethod]
		public bool SetSettingValue(int userId, string key, string value, string checkString)
		{
			lock (locker)
			{
				settings[userId + ":" + key] = value;
			}
			return true;
		}

		[WebMethod]
		public string GetSettingValue(int userId, string key, string checkString)
		{
			lock (locker)
			{
				object value = settings[userId + ":" + key];
				return value == null ? "" : (string)value;
			}
		}

		[WebMethod]
		public Domain[] GetAllDomain(int userId, string checkString)
		{
			return LoadLists().Domains;
		}

		[WebMethod]
		public Language[] GetAllLanguage(int userId, string checkString)
		{
			return LoadLists().Languages;
		}

		[WebMethod]
		public Speech[] GetAllSpeech(int userId, string checkString)
		{
			return LoadLists().Speeches;
		}

		[WebMethod]
		public LanguageInfo[] GetAllLanguageInfo(int userId, string checkString)
		{
			return LoadLists().LanguageInfos;
		}

		// The licence heartbeat: this stand-in always refuses.
		[WebMethod]
		public int Login(int userId, int varInt, string varString, string checkString)
		{
			return -1;
		}

		[WebMethod]
		public int Bump(int userId, int varInt, string varString, string checkString)
		{
			return -1;
		}

		[WebMethod]
		public int Logout(int userId, int varInt, string varString, string checkString)
		{
			return -1;
		}

		[WebMethod]
		public int SendMessage(int userId, Message msg, string checkString)
		{
			lock (locker)
			{
				msg.id = ++lastId;
				msg.createDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				Stamped entry = new Stamped();
				entry.Stamp = NextStamp();
				entry.Item = msg;
				messages.Add(entry);
				return msg.id;
			}
		}

		[WebMethod]
		public Message[] GetMessage(int userId, string user, int msgType, long lastDate, string checkString, out long rLastDate)
		{
			rLastDate = lastDate;
			ArrayList found = new ArrayList();
			lock (locker)
			{
				foreach (Stamped entry in messages)
				{
					Message msg = (Message)entry.Item;
					if (msg.toUser == user && (msgType < 0 || msg.types == msgType) && entry.Stamp > lastDate)
					{
						found.Add(msg);
						rLastDate = entry.Stamp;
					}
				}
			}
			return (Message[])found.ToArray(typeof(Message));
		}

		[WebMethod]
		public int GetMaxTransFileSize(int userId, string checkString)
		{
			return int.Parse(Setting("MaxTransFileSize"));
		}

		[WebMethod]
		public string InitTransFile(int userId, TransFile transFile, string checkString)
		{
			if (transFile.len > GetMaxTransFileSize(userId, checkString) * 1024 * 1024)
			{
				return "-1";
			}
			lock (locker)
			{
				transFile.id = ++lastId;
				transFile.name = transFile.id + "_" + Path.GetFileName(transFile.name);
				transFile.createDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				transFile.state = 0;
				Stamped entry = new Stamped();
				entry.Stamp = NextStamp();
				entry.Item = transFile;
				entry.Data = new MemoryStream();
				files[transFile.name] = entry;
				return transFile.name;
			}
		}

		[WebMethod]
		public int TransFile(int userId, string fileName, int posBegin, int len, byte[] data, string checkString)
		{
			lock (locker)
			{
				Stamped entry = (Stamped)files[fileName];
				if (entry == null)
				{
					return -1;
				}
				int count = Math.Min(len, data.Length);
				entry.Data.Position = posBegin;
				entry.Data.Write(data, 0, count);
				return count;
			}
		}

		[WebMethod]
		public TransFile[] GetUserTransFile(int userId, string user, int fileType, long lastDate, string checkString, out long rLastDate)
		{
			rLastDate = lastDate;
			ArrayList found = new ArrayList();
			lock (locker)
			{
				foreach (Stamped entry in files.Values)
				{
					TransFile file = (TransFile)entry.Item;
					if (file.toUser == user && (fileType < 0 || file.types == fileType) && entry.Stamp > lastDate)
					{
						found.Add(entry);
					}
				}
			}
			TransFile[] result = new TransFile[found.Count];
			found.Sort(new StampComparer());
			for (int i = 0; i < found.Count; i++)
			{
				result[i] = (TransFile)((Stamped)found[i]).Item;
				rLastDate = ((Stamped)found[i]).Stamp;
			}
			return result;
		}

		class StampComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((Stamped)x).Stamp.CompareTo(((Stamped)y).Stamp);
			}
		}

		static int ReadBytes(Stamped entry, int posBegin, int len, out byte[] data)
		{
			byte[] all = entry.Data.ToArray();
			int count = Math.Max(0, Math.Min(len, all.Length - posBegin));
			data = new byte[count];
			if (count > 0)
			{
				Array.Copy(all, posBegin, data, 0, count);
				entry.Read = Math.Max(entry.Read, posBegin + count);
			}
			return count;
		}

		[WebMethod]
		public int GetFileData(int userId, string fileName, int posBegin, int len, string checkString, out byte[] data)
		{
			data = new byte[0];
			lock (locker)
			{
				Stamped entry = (Stamped)files[fileName];
				return entry == null ? -1 : ReadBytes(entry, posBegin, len, out data);
			}
		}

		[WebMethod]
		public int AnswerTransFile(int userId, string fileName, string checkString)
		{
			lock (locker)
			{
				Stamped entry = (Stamped)files[fileName];
				if (entry == null)
				{
					return -1;
				}
				((TransFile)entry.Item).state = 1;
				return 0;
			}
		}

		[WebMethod]
		public int WaitTransFile(int userId, string fileName, string checkString)
		{
			lock (locker)
			{
				Stamped entry = (Stamped)files[fileName];
				return entry == null ? -1 : ((TransFile)entry.Item).state;
			}
		}

		[WebMethod]
		public int CancelTransFile(int userId, string fileName, string checkString)
		{
			lock (locker)
			{
				if (!files.ContainsKey(fileName))
				{
					return -1;
				}
				files.Remove(fileName);
				return 0;
			}
		}

		[WebMethod]
		public int GetAppVerType(int userId, string checkString)
		{
			return int.Parse(Setting("AppVerType"));
		}

		[WebMethod]
		public bool IsNeedRecordLog(int userId, string checkString)
		{
			return bool.Parse(Setting("IsNeedRecordLog"));
		}

		[WebMethod]
		public string GetUserNoteTitle(int userId, string checkString)
		{
			return Setting("UserNoteTitle");
		}

		[WebMethod]
		public string GetUserNoteText(int userId, string checkString)
		{
			return Setting("UserNoteText");
		}

		[WebMethod]
		public string GetAppVerCode(int userId, string checkString)
		{
			return Setting("AppVerCode");
		}

		[WebMethod]
		public bool GetIsOnlyAsDict(int userId, string checkString)
		{
			return bool.Parse(Setting("IsOnlyAsDict"));
		}

		[WebMethod]
		public bool GetIsEnableTrans(int userId, string checkString)
		{
			return bool.Parse(Setting("IsEnableTrans"));
		}

		[WebMethod]
		public bool GetIsEnablePlugTrans(int userId, string checkString)
		{
			return bool.Parse(Setting("IsEnablePlugTrans"));
		}

		[WebMethod]
		public bool GetIsEnableIM(int userId, string checkString)
		{
			return bool.Parse(Setting("IsEnableIM"));
		}

		[WebMethod]
		public bool GetIsEnableProjectManager(int userId, string checkString)
		{
			return bool.Parse(Setting("IsEnableProjectManager"));
		}

		[WebMethod]
		public bool GetIsEnableOnlineUpdate(string varString)
		{
			return bool.Parse(Setting("IsEnableOnlineUpdate"));
		}

		[WebMethod]
		public string GetClientAppVerCode(string AppType, string varString)
		{
			return Setting("ClientAppVerCode." + AppType);
		}

		[WebMethod]
		public int UpdateGetMaxTransFileSize(int userId, string checkString)
		{
			return int.Parse(Setting("UpdateMaxTransFileSize"));
		}

		[WebMethod]
		public string UpdateInitGetFile(int userId, TransFile transFile, string checkString, out int fileSize)
		{
			fileSize = 0;
			string path = Server.MapPath("~/update/" + Path.GetFileName(transFile.name));
			if (!File.Exists(path))
			{
				return "-1";
			}
			lock (locker)
			{
				Stamped entry = new Stamped();
				entry.Data = new MemoryStream(File.ReadAllBytes(path));
				fileSize = (int)entry.Data.Length;
				string handle = "U" + (++lastId);
				updates[handle] = entry;
				return handle;
			}
		}

		[WebMethod]
		public int UpdateGetFileData(int userId, string fileName, int posBegin, int len, string checkString, out byte[] data)
		{
			data = new byte[0];
			lock (locker)
			{
				Stamped entry = (Stamped)updates[fileName];
				return entry == null ? -1 : ReadBytes(entry, posBegin, len, out data);
			}
		}

		[WebMethod]
		public int UpdateFinalGetFile(int userId, string fileName, string checkString)
		{
			lock (locker)
			{
				Stamped entry = (Stamped)updates[fileName];
				if (entry == null)
				{
					return -1;
				}
				updates.Remove(fileName);
				return entry.Read >= entry.Data.Length ? 0 : -2;
			}
		}

		[WebMethod]
		public int UpdateCancelGetFile(int userId, string fileName, string checkString)
		{
			lock (locker)
			{
				if (!updates.ContainsKey(fileName))
				{
					return -1;
				}
				updates.Remove(fileName);
				return 0;
			}
		}
	}
}
