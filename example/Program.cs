/*
 * A console program that runs one demonstration, chosen by the first argument and the argument
 * count. It returns 0 after a run, or 1 after printing a usage line when nothing matches. Db runs
 * SQL through the pooled connection helpers, the encrypt branch round-trips a string with a
 * one-byte key, Mem searches the memory files of a folder, and Net talks to a server as one user.
 */
using System;
using System.Collections;
using System.Data;
using org.quanora.db;
using model;

namespace example
{
	/// <summary>
	/// One short example per library, chosen by the first argument:
	/// db &lt;sql&gt; | encrypt &lt;key&gt; &lt;text&gt; | mem &lt;folder&gt; &lt;text&gt; [similarity] | net &lt;host&gt; &lt;port&gt; &lt;user&gt; &lt;password&gt;
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			string job = args.Length > 0 ? args[0] : "";
			if (job == "db" && args.Length == 2)
			{
				Db(args[1]);
			}
			else if (job == "encrypt" && args.Length == 3)
			{
				// byte.Parse accepts 0 to 255. The second printed line is the decryption of the
				// first, which EncryptTests expects to equal the input.
				byte key = byte.Parse(args[1]);
				string encrypted = TermEngine.Encrypt.EncryptString(args[2], key);
				Console.WriteLine(encrypted);
				Console.WriteLine(TermEngine.Encrypt.DecryptString(encrypted, key));
			}
			else if (job == "mem" && (args.Length == 3 || args.Length == 4))
			{
				// The similarity threshold defaults to 50 when the fourth argument is absent.
				Mem(args[1], args[2], args.Length == 4 ? int.Parse(args[3]) : 50);
			}
			else if (job == "net" && args.Length == 5)
			{
				Net(args[1], int.Parse(args[2]), args[3], args[4]);
			}
			else
			{
				Console.Error.WriteLine("usage: example db <sql> | encrypt <key> <text> | mem <folder> <text> [similarity] | net <host> <port> <user> <password>");
				return 1;
			}
			return 0;
		}

		static void Db(string sql)
		{
			IDbConnection con = DBUtil.getConnection();
			// A statement starting with "select", ignoring case and leading spaces, is read as a
			// result set and printed as one tab-separated line per row. Anything else goes through
			// executeSQL, and the printed bool shows whether it succeeded.
			if (sql.Trim().ToLower().StartsWith("select"))
			{
				DataSet ds = DBUtil.getDataSet(con, sql);
				if (ds != null && ds.Tables.Count > 0)
				{
					foreach (DataRow row in ds.Tables[0].Rows)
					{
						Console.WriteLine(String.Join("\t", Array.ConvertAll(row.ItemArray, v => v.ToString())));
					}
				}
				Console.WriteLine("rows: " + DBUtil.getDataSetRecordCount(ds));
				DBUtil.freeData(ds);
			}
			else
			{
				Console.WriteLine("executeSQL: " + DBUtil.executeSQL(con, sql));
			}
			DBUtil.closeConnection(con);
		}

		static void Mem(string folder, string text, int similarity)
		{
			// Each entry follows the layout MemEngine expects: ID, language name, region code,
			// region description.
			ArrayList languageInfos = new ArrayList();
			languageInfos.Add(new string[] { "1033", "English", "EN-US", "United States" });
			languageInfos.Add(new string[] { "2052", "Chinese", "ZH-CN", "China" });
			languageInfos.Add(new string[] { "1031", "German", "DE-DE", "Germany" });
			MemEngine.MemEngines engines = new MemEngine.MemEngines();
			engines.Init(languageInfos, folder);
			// The names string is passed back to both searches to pick which engines they use.
			string names = engines.GetEngineNames();
			Console.WriteLine("engines: " + names);
			// -1 for both languages means no language restriction, and each search returns at most
			// 10 results.
			foreach (Sent sent in engines.GetMatchSents(text, -1, -1, similarity, 10, names))
			{
				Console.WriteLine("match " + sent.Similarity + "\t" + sent.Source + "\t" + sent.Meaning);
			}
			foreach (Sent sent in engines.GetIncludeSents(text, -1, -1, 10, names))
			{
				Console.WriteLine("include " + sent.Similarity + "\t" + sent.Source + "\t" + sent.Meaning);
			}
			engines.Destroy();
		}

		static void Net(string host, int port, string user, string password)
		{
			NetEngine.NetEngine net = new NetEngine.NetEngine();
			net.Init(host, port, "TransServer");
			Console.WriteLine("CheckServer: " + net.CheckServer());
			string message = "";
			// The result of CheckUser becomes the session's UserId, and message receives the text
			// that is printed with it.
			net.UserId = net.CheckUser(user, password, ref message);
			Console.WriteLine("CheckUser: " + net.UserId + " " + message);
			// The message is sent from the user to that same user, whose messages are read back
			// below.
			Message msg = new Message();
			msg.fromUser = user;
			msg.toUser = user;
			msg.content = "Hello from " + user;
			Console.WriteLine("SendMessage: " + net.SendMessage(msg));
			long lastDate;
			foreach (Message m in net.GetMessage(user, -1, 0, out lastDate))
			{
				Console.WriteLine("GetMessage: " + m.id + " " + m.fromUser + " " + m.createDate + " " + m.content);
			}
			net.Destroy();
		}
	}
}
