/*
 * Holds one translation-memory file in memory as a list of Sent records and serves lookups and
 * edits against it. The constructor loads the file through MemFile.Read, and the first unit fixes
 * the engine's language codes and IDs, mapped through the language table passed in. Queries must
 * first pass IsMatchRequest; they then score each record with an edit-distance similarity and
 * return copies rather than the stored records. Each add, modify or delete changes the list and
 * then rewrites the whole file through Save. Ids are positions counted from 1 at load time and
 * only grow during a session.
 */
using System;
using System.Collections;
using ComDB;
using model;

namespace MemEngine
{
	/// <summary>
	/// Sents 记忆引擎类，对应一个记忆库文件(*.mem)。
	/// </summary>
	public class MemEngine
	{
		#region options

		/// <summary>
		/// Set to true only when Load gets a list back from MemFile.Read. While it is false,
		/// queries return empty arrays and edits return failure.
		/// </summary>
		private bool _isInited = false;

		/// <summary>获取值指示该引擎是否已读入其文件。</summary>
		public bool IsInited
		{
			get{return _isInited;}
		}

		private bool _isEnable = false;

		/// <summary>读取或设置一个值，指示该引擎是否可用。</summary>
		public bool IsEnable
		{
			get{return _isEnable;}
			set{_isEnable = value;}
		}

		private string _name = "";

		/// <summary>获取引擎名，即文件名。</summary>
		public string Name
		{
			get{return _name;}
		}

		private string _wholeName = "";

		/// <summary>获取引擎全名（带路径）。</summary>
		public string WholeName
		{
			get{return _wholeName;}
		}

		private int _sourceLanguage = 0;

		/// <summary>获取源文语言 ID，未知时为 0。</summary>
		public int SourceLanguage
		{
			get{return _sourceLanguage;}
		}

		private int _targetLanguage = 0;

		/// <summary>获取目标文语言 ID，未知时为 0。</summary>
		public int TargetLanguage
		{
			get{return _targetLanguage;}
		}

		/// <summary>
		/// Each _languageInfos entry is a string[] whose [0] is the ID as text and [2] is the
		/// region code. _sourceCode and _targetCode are the codes written into every Seg line on
		/// save.
		/// </summary>
		private ArrayList _languageInfos = new ArrayList();
		private string _sourceCode = "";
		private string _targetCode = "";
		/// <summary>
		/// _maxId starts at the record count on load and is the highest Id handed out. A new record
		/// gets _maxId + 1 even after deletions, so Ids never repeat within a session.
		/// </summary>
		private ArrayList _sents = new ArrayList();
		private int _maxId = 0;

		#endregion
		#region 方法

		/// <summary>
		/// 销毁引擎，释放其记录。
		/// </summary>
		public void Destroy()
		{
			// Languages and _maxId are kept. With _isInited false, every query gives an empty
			// array, AddySent gives -1, and ModifySent and DeleteSent give false.
			this._sents.Clear();
			this._isInited = false;
		}

		/// <summary>
		/// 获取资源语句的全匹配及近似匹配的语句片段，按相似度从高到低排列。
		/// </summary>
		/// <param name="source">资源语句。</param>
		/// <param name="sourceLanguage">源文语言编号，小于 1 时不限。</param>
		/// <param name="targetLanguage">目标文语言编号，小于 1 时不限。</param>
		/// <param name="similarity">相似度，取值 0-100</param>
		/// <param name="top">获取的结果数最大值，为 0 时不限制结果集数量。</param>
		/// <returns>符合要求的结果集。</returns>
		public Sent[] GetMatchSents(string source, int sourceLanguage, int targetLanguage, int similarity, int top)
		{
			ArrayList arl = new ArrayList();
			if(this.IsMatchRequest(source, sourceLanguage, targetLanguage))
			{
				for(int i=0; i<_sents.Count; i++)
				{
					Sent sent = (Sent)_sents[i];
					int sim = this.GetSimilarity(source, sent.Source);
					if(sim < similarity){continue;}
					//插在相似度不低于它的结果之后
					int pos = 0;
					// This is an insertion sort in descending order. Because the new result goes
					// after every equal score, ties keep file order: scores 100, 82 and then a
					// second 82 end as [100, 82, 82], with the two 82s in the order they were
					// read.
					while(pos < arl.Count && ((Sent)arl[pos]).Similarity >= sim){pos++;}
					arl.Insert(pos, this.CopySent(sent, sim));
				}
			}
			// The list is cut only after sorting, so top keeps the best-scoring matches.
			return this.ToTopArray(arl, top);
		}

		/// <summary>
		/// 获取源文包含资源语句（不区分大小写）的语句片段。
		/// </summary>
		/// <param name="source">资源语句。</param>
		/// <param name="sourceLanguage">源文语言编号，小于 1 时不限。</param>
		/// <param name="targetLanguage">目标文语言编号，小于 1 时不限。</param>
		/// <param name="top">获取的结果数最大值，为 0 时不限制结果集数量。</param>
		/// <returns>符合要求的结果集。</returns>
		public Sent[] GetIncludeSents(string source, int sourceLanguage, int targetLanguage, int top)
		{
			ArrayList arl = new ArrayList();
			if(this.IsMatchRequest(source, sourceLanguage, targetLanguage))
			{
				for(int i=0; i<_sents.Count; i++)
				{
					Sent sent = (Sent)_sents[i];
					// Both sides are lowercased, so case is ignored. Results stay in file order,
					// unsorted, but each still carries its similarity score.
					if(sent.Source.ToLower().IndexOf(source.ToLower()) >= 0)
					{
						arl.Add(this.CopySent(sent, this.GetSimilarity(source, sent.Source)));
					}
				}
			}
			return this.ToTopArray(arl, top);
		}

		/// <summary>
		/// 添加一个语句对并写入文件。
		/// </summary>
		/// <param name="samSent">待添加的语句对。</param>
		/// <returns>新记录的 Id；失败则返回负数。</returns>
		public int AddySent(Sent samSent)
		{
			// This check rejects the call before anything changes, when the engine is not loaded
			// or the source is null or empty.
			if(!this.IsInited || samSent == null){return -1;}
			if(samSent.Source == null || samSent.Source.Length < 1){return -1;}
			//文件中尚无记录时，由语句对的语言决定文件的语言
			if(_sents.Count == 0)
			{
				// An empty engine takes its languages from the new pair. For example, an empty
				// file given English and German then writes the codes EN-US and DE-DE, as looked
				// up in the table. Otherwise the pair's languages are ignored, and CopySent stamps
				// the engine's own.
				_sourceLanguage = samSent.SourceLanguage;
				_targetLanguage = samSent.TargetLanguage;
				_sourceCode = this.GetLanguageCode(samSent.SourceLanguage);
				_targetCode = this.GetLanguageCode(samSent.TargetLanguage);
			}
			Sent sent = this.CopySent(samSent, 0);
			// The Id is set on the copy, so the caller's object keeps its own Id and learns the
			// new one from the return value.
			sent.Id = _maxId + 1;
			if(sent.CreateDate == null || sent.CreateDate.Length < 1){sent.CreateDate = this.Now();}
			_sents.Add(sent);
			// If the file cannot be written, the record is removed again and _maxId is left
			// unchanged, so the list matches the file.
			if(!this.Save()){_sents.Remove(sent); return -1;}
			_maxId = sent.Id;
			return sent.Id;
		}

		/// <summary>
		/// 依据记录的 Id 修改一条语句对记录并写入文件。
		/// </summary>
		/// <param name="samSent">待修改的语句对。</param>
		/// <returns>指示方法是否执行成功</returns>
		public bool ModifySent(Sent samSent)
		{
			// Only Source, Meaning and the modify fields are copied over. The creation user and
			// date stay as stored, and an empty ModifyDate is filled with the current time.
			Sent sent = this.FindSent(samSent);
			if(sent == null){return false;}
			sent.Source = samSent.Source;
			sent.Meaning = samSent.Meaning;
			sent.ModifyUser = samSent.ModifyUser;
			sent.ModifyDate = samSent.ModifyDate;
			if(sent.ModifyDate == null || sent.ModifyDate.Length < 1){sent.ModifyDate = this.Now();}
			return this.Save();
		}

		/// <summary>
		/// 依据记录的 Id 删除一条语句对记录并写入文件。
		/// </summary>
		/// <param name="samSent">待删除的语句对。</param>
		/// <returns>指示方法是否执行成功</returns>
		public bool DeleteSent(Sent samSent)
		{
			Sent sent = this.FindSent(samSent);
			if(sent == null){return false;}
			// Removing the last record still saves, which leaves an empty file. The remaining Ids
			// are not renumbered until the next load.
			_sents.Remove(sent);
			return this.Save();
		}

		#endregion
		#region 辅助函数

		/// <summary>
		/// 读入文件的所有记录，Id 为记录在文件中的顺序号，从 1 开始。
		/// </summary>
		private void Load()
		{
			// A null from Read, for a missing or unreadable file, returns early and leaves
			// _isInited false. An existing empty file gives an empty list, and the engine loads
			// with both languages 0.
			ArrayList units = MemFile.Read(this.WholeName);
			if(units == null){return;}
			for(int i=0; i<units.Count; i++)
			{
				MemUnit unit = (MemUnit)units[i];
				if(i == 0)
				{
					// Only the first unit sets the languages. Codes on later units are not
					// checked, and the next save replaces them with these.
					_sourceCode = unit.SourceCode;
					_targetCode = unit.TargetCode;
					_sourceLanguage = this.GetLanguageId(unit.SourceCode);
					_targetLanguage = this.GetLanguageId(unit.TargetCode);
				}
				Sent sent = new Sent();
				sent.Id = i + 1;
				sent.Source = unit.Source;
				sent.Meaning = unit.Target;
				sent.CreateDate = unit.CreateDate;
				// ToInt turns a missing or non-numeric user into 0.
				sent.UserId = this.ToInt(unit.CreateUser);
				sent.ModifyDate = unit.ChangeDate;
				sent.ModifyUser = this.ToInt(unit.ChangeUser);
				_sents.Add(sent);
			}
			_maxId = units.Count;
			_isInited = true;
		}

		/// <summary>
		/// 将所有记录写回文件。
		/// </summary>
		private bool Save()
		{
			ArrayList units = new ArrayList();
			for(int i=0; i<_sents.Count; i++)
			{
				Sent sent = (Sent)_sents[i];
				MemUnit unit = new MemUnit();
				// <CrU> is always written, because UserId becomes text even when it is 0. <ChU> is
				// written only together with a change date, so a modify user without a date is not
				// saved.
				unit.CreateDate = sent.CreateDate == null ? "" : sent.CreateDate;
				unit.CreateUser = sent.UserId.ToString();
				unit.ChangeDate = sent.ModifyDate == null ? "" : sent.ModifyDate;
				unit.ChangeUser = unit.ChangeDate.Length > 0 ? sent.ModifyUser.ToString() : "";
				unit.SourceCode = _sourceCode;
				unit.Source = sent.Source;
				unit.TargetCode = _targetCode;
				unit.Target = sent.Meaning == null ? "" : sent.Meaning;
				units.Add(unit);
			}
			return MemFile.Write(this.WholeName, units);
		}

		/// <summary>
		/// 判断查询的语句及语言是否适用于本引擎：语言 ID 小于 1 的一方不限。
		/// </summary>
		private bool IsMatchRequest(string source, int sourceLanguage, int targetLanguage)
		{
			if(!this.IsInited || source == null || source.Length < 1){return false;}
			// A value below 1, on either the request or the engine, acts as a wildcard. An engine
			// whose codes were not in the language table has IDs of 0 and so matches every pair.
			bool sourceOK = sourceLanguage < 1 || _sourceLanguage < 1 || sourceLanguage == _sourceLanguage;
			bool targetOK = targetLanguage < 1 || _targetLanguage < 1 || targetLanguage == _targetLanguage;
			return sourceOK && targetOK;
		}

		/// <summary>
		/// 计算两个语句的相似度(0-100)：去掉首尾空白后相同则为 100，否则按字符的编辑距离计算。
		/// </summary>
		private int GetSimilarity(string source, string target)
		{
			string s = source.Trim();
			string t = target.Trim();
			// Strings that are equal after trimming score 100 at once. This also covers two blank
			// strings, so len below is never 0.
			if(s == t){return 100;}
			// This is a two-row Levenshtein distance: prev holds row i-1 and cur holds row i.
			// After the swap at the end of each row, prev holds the latest row, so prev[t.Length]
			// ends as the distance.
			int[] prev = new int[t.Length + 1];
			int[] cur = new int[t.Length + 1];
			for(int j=0; j<=t.Length; j++){prev[j] = j;}
			for(int i=1; i<=s.Length; i++)
			{
				cur[0] = i;
				for(int j=1; j<=t.Length; j++)
				{
					int cost = s[i - 1] == t[j - 1] ? 0 : 1;
					cur[j] = Math.Min(Math.Min(prev[j] + 1, cur[j - 1] + 1), prev[j - 1] + cost);
				}
				int[] temp = prev; prev = cur; cur = temp;
			}
			int len = Math.Max(s.Length, t.Length);
			// Integer division truncates the score. "The file was saved" against "The file was
			// saved." has distance 1 and len 19, so the score is 100*18/19 = 94. The comparison is
			// case-sensitive.
			return 100 * (len - prev[t.Length]) / len;
		}

		/// <summary>
		/// 按 Id 查找记录。
		/// </summary>
		private Sent FindSent(Sent samSent)
		{
			// Returns the stored record itself, not a copy, so ModifySent and DeleteSent act on
			// the list directly.
			if(!this.IsInited || samSent == null){return null;}
			for(int i=0; i<_sents.Count; i++)
			{
				if(((Sent)_sents[i]).Id == samSent.Id){return (Sent)_sents[i];}
			}
			return null;
		}

		/// <summary>
		/// 复制一条记录，带上本引擎的语言及给定的相似度。
		/// </summary>
		private Sent CopySent(Sent sent, int similarity)
		{
			Sent copy = new Sent();
			copy.Id = sent.Id;
			copy.Source = sent.Source;
			copy.Meaning = sent.Meaning == null ? "" : sent.Meaning;
			// The languages come from the engine, not from the record passed in.
			copy.SourceLanguage = _sourceLanguage;
			copy.TargetLanguage = _targetLanguage;
			copy.UserId = sent.UserId;
			copy.CreateDate = sent.CreateDate;
			copy.ModifyUser = sent.ModifyUser;
			copy.ModifyDate = sent.ModifyDate;
			copy.Similarity = similarity;
			return copy;
		}

		/// <summary>
		/// 取集合的前 top 个元素(top 为 0 时取全部)转为数组。
		/// </summary>
		private Sent[] ToTopArray(ArrayList arl, int top)
		{
			// A negative top is treated the same as 0 and keeps every result.
			int count = (top > 0 && arl.Count > top) ? top : arl.Count;
			Sent[] sents = new Sent[count];
			arl.CopyTo(0, sents, 0, count);
			return sents;
		}

		/// <summary>
		/// 由国家区域代码(不区分大小写)取语言 ID，未知时为 0。
		/// </summary>
		private int GetLanguageId(string code)
		{
			for(int i=0; i<_languageInfos.Count; i++)
			{
				string[] info = (string[])_languageInfos[i];
				// The code match ignores case, so "en-us" finds EN-US. The first matching entry
				// wins, and a non-numeric ID gives 0.
				if(String.Compare(info[2], code, true) == 0){return this.ToInt(info[0]);}
			}
			return 0;
		}

		/// <summary>
		/// 由语言 ID 取国家区域代码，未知时为空串。
		/// </summary>
		private string GetLanguageCode(int id)
		{
			for(int i=0; i<_languageInfos.Count; i++)
			{
				string[] info = (string[])_languageInfos[i];
				// The first entry whose ID text parses to id wins. The code comes back as spelled
				// in the table, so saved files use the table's casing, such as EN-US.
				if(this.ToInt(info[0]) == id){return info[2];}
			}
			return "";
		}

		private int ToInt(string value)
		{
			int result = 0;
			// TryParse leaves result at 0 on failure, including for null.
			int.TryParse(value, out result);
			return result;
		}

		/// <summary>
		/// 当前时间，记忆库文件的日期格式。
		/// </summary>
		private string Now()
		{
			// The invariant culture keeps the digits and separators the same whatever the
			// machine's locale. The pattern is day, month and year, then the time.
			return DateTime.Now.ToString("ddMMyyyy, HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion
		#region building and destructor

		/// <summary>
		/// 构造函数，读入记忆库文件。
		/// </summary>
		/// <param name="languageInfos">语言信息集合，各项依次为：0.语言 ID，1.语言名，2.国家区域代码，3.国家区域描述。</param>
		/// <param name="wholeName">记忆库文件全名（带路径）。</param>
		/// <param name="isEnable">引擎是否可用。</param>
		public MemEngine(ArrayList languageInfos, string wholeName, bool isEnable)
		{
			// A null table keeps the empty list, so every code maps to 0 and both languages stay
			// unknown.
			if(languageInfos != null){this._languageInfos = languageInfos;}
			this._wholeName = wholeName;
			this._isEnable = isEnable;
			// A null path leaves the engine unloaded, with an empty Name.
			if(wholeName == null){return;}
			// Takes the later of a backslash and the platform separator, so both Windows-style and
			// native paths yield the bare file name. With neither present, i is -1 and the whole
			// string becomes the name.
			int i = Math.Max(wholeName.LastIndexOf('\\'), wholeName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
			this._name = wholeName.Substring(i + 1);
			this.Load();
		}

		#endregion
	}
}
