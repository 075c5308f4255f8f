/*
 * Converts a translation-memory text file to and from a list of MemUnit records. Read parses the
 * whole file line by line into units, and Write rebuilds the whole text from units and replaces
 * the file in one step. Each unit sits between a <TrU> line and a </TrU> line, with one tagged
 * field per line. The engine in MemEngine.cs calls Read once when it loads and calls Write after
 * each edit.
 */
using System.IO;
using System.Text;
using System.Collections;

namespace ComDB
{
	/// <summary>
	/// 记忆库文件(*.mem)中的一个翻译单元(TrU)。
	/// </summary>
	public class MemUnit
	{
		/// <summary>创建时间(CrD)。</summary>
		public string CreateDate = "";
		/// <summary>创建用户(CrU)。</summary>
		public string CreateUser = "";
		/// <summary>修改时间(ChD)。</summary>
		public string ChangeDate = "";
		/// <summary>修改用户(ChU)。</summary>
		public string ChangeUser = "";
		/// <summary>第一个 Seg 的国家区域代码。</summary>
		public string SourceCode = "";
		/// <summary>第一个 Seg，源文。</summary>
		public string Source = "";
		/// <summary>第二个 Seg 的国家区域代码。</summary>
		public string TargetCode = "";
		/// <summary>第二个 Seg，译文。</summary>
		public string Target = "";
	}

	/// <summary>
	/// 读写 Trados 文本导出格式(UTF-8)的记忆库文件，整个文件一次读入，一次写出。
	/// </summary>
	public class MemFile
	{
		/// <summary>
		/// 读取文件中的所有翻译单元。
		/// </summary>
		/// <param name="fileName">文件全名。</param>
		/// <returns>MemUnit 的集合；文件不存在或无法读取时返回 null。</returns>
		public static ArrayList Read(string fileName)
		{
			string[] lines;
			try
			{
				// ReadAllLines splits on CR, LF or CRLF and drops a leading UTF-8 byte order mark,
				// so files with either line ending, with or without a BOM, parse the same way.
				lines = File.ReadAllLines(fileName, Encoding.UTF8);
			}
			catch
			{
				return null;
			}
			ArrayList units = new ArrayList();
			// unit is null outside a <TrU> block, so lines there are ignored. A block with no
			// closing </TrU> before the end of the file is never added.
			MemUnit unit = null;
			int segCount = 0;
			for(int i=0; i<lines.Length; i++)
			{
				string line = lines[i];
				if(line.StartsWith("<TrU>")){unit = new MemUnit(); segCount = 0; continue;}
				if(unit == null){continue;}
				if(line.StartsWith("</TrU>")){units.Add(unit); unit = null;}
				else if(line.StartsWith("<CrD>")){unit.CreateDate = line.Substring(5);}
				else if(line.StartsWith("<CrU>")){unit.CreateUser = line.Substring(5);}
				else if(line.StartsWith("<ChD>")){unit.ChangeDate = line.Substring(5);}
				else if(line.StartsWith("<ChU>")){unit.ChangeUser = line.Substring(5);}
				else if(line.StartsWith("<Seg L=") && line.IndexOf('>') > 0)
				{
					// The code is the text between "<Seg L=" (7 characters) and the first '>'. For
					// example, "<Seg L=EN-US>Open" gives code "EN-US" and text "Open". A third or
					// later Seg in a unit is counted but ignored.
					int pos = line.IndexOf('>');
					string code = line.Substring(7, pos - 7);
					string text = line.Substring(pos + 1);
					segCount++;
					//第一个 Seg 为源文，第二个为译文
					if(segCount == 1){unit.SourceCode = code; unit.Source = text;}
					else if(segCount == 2){unit.TargetCode = code; unit.Target = text;}
				}
			}
			return units;
		}

		/// <summary>
		/// 将所有翻译单元写入文件，覆盖原有内容。
		/// </summary>
		/// <param name="fileName">文件全名。</param>
		/// <param name="units">MemUnit 的集合。</param>
		/// <returns>指示写入是否成功。</returns>
		public static bool Write(string fileName, ArrayList units)
		{
			StringBuilder sb = new StringBuilder();
			for(int i=0; i<units.Count; i++)
			{
				MemUnit unit = (MemUnit)units[i];
				sb.Append("<TrU>\n");
				// Date and user lines are written only when they are non-empty, so Read gives ""
				// for those fields. Both Seg lines are always written, even when empty.
				if(unit.CreateDate.Length > 0){sb.Append("<CrD>" + unit.CreateDate + "\n");}
				if(unit.CreateUser.Length > 0){sb.Append("<CrU>" + unit.CreateUser + "\n");}
				if(unit.ChangeDate.Length > 0){sb.Append("<ChD>" + unit.ChangeDate + "\n");}
				if(unit.ChangeUser.Length > 0){sb.Append("<ChU>" + unit.ChangeUser + "\n");}
				sb.Append("<Seg L=" + unit.SourceCode + ">" + unit.Source + "\n");
				sb.Append("<Seg L=" + unit.TargetCode + ">" + unit.Target + "\n");
				sb.Append("</TrU>\n");
			}
			try
			{
				// UTF8Encoding(false) writes no byte order mark, and each line ends with a single
				// LF. Any exception from writing is turned into a false result.
				File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
