using System;
using System.IO;
using System.Collections;
using System.Data.OleDb;
using ComDB;
using model;

namespace MemEngine
{
	/// <summary>
	/// Sents 记忆引擎集合类。
	/// </summary>
	public class MemEngines
	{
		#region options

		private bool _isInited = false;

		/// <summary>获取值指示该引擎集合是否被初始化过。</summary>
		public bool IsInited
		{
			get{return _isInited;}
		}

		private string _path = "";

		/// <summary>获取值指示该引擎集合(引擎文件所在的)路径。</summary>
		public string Path
		{
			get{return _path;}
		}

		private ArrayList Engines = new ArrayList();

		private string _defaultEngineName = "Default.mem";

		/// <summary>读取或设置一个值，指示默认引擎名。</summary>
		public string DefaultEngineName
		{
			get{return _defaultEngineName;}
			set{_defaultEngineName = value;}
		}

		private string _selectedEngineNames = "-1";
		
		/// <summary>读取或设置一个值，指示当前选中的引擎集合。</summary>
		/// <remarks>若选中的引擎名集合仅为“-1”时，在进行取匹配语言片段或带格式代码操作时，只需要选择其默认引擎即可进行操作</remarks>
		public string SelectedEngineNames
		{
			get{return _selectedEngineNames;}
			set{_selectedEngineNames = value;}
		}

		/// <summary>数据库后缀名常量。</summary>
		private string DataFileExtName = "mem";

		/// <summary>数据库索引后缀名常量。</summary>
		private string IndexFileExtName = "mex";

		#endregion
		#region options operating

		/// <summary>
		/// 初始化记忆引擎集合。
		/// </summary>
		/// <param name="languageInfos">源文语言及目标文语言名称构成的集合。
		/// <para>依次获取：0.语言 ID，1.语言名，2.国家区域代码，3.国家区域描述。</para>
		/// <para>语言 ID 是 Windows 定义的有关语言信息的 ID，它是一个整数，如英文美式是 1033。</para>
		/// <para>可参见 WordFast 读取 MS Excel 对话框的程序，其中采用泛型集合 List(LanguageInfo) 定义；而二维数组则包含了不需要其他属性的语言名列表；
		/// 数组中语言名在前，ID 是列表的序号，目前 2 个维度的二维数组已经不再使用，但是函数的重载还是保留下来了。</para></param>
		/// <param name="path">存储 Trados Sent 文本翻译记忆数据库文件(*.mem)的路径。</param>
		public void Init(ArrayList languageInfos, string path)
		{
			//先销毁当前的
			this.UnLoadEngines();
			// The collection is unloaded before the path is checked. An invalid path therefore
			// leaves no engines loaded, and Path keeps its previous value.
			if(path == null){return;}
			if(path.Length < 1){return;}
			//如在该路径后有“/”，或“\”的斜线，则去掉
			if(path.EndsWith(@"\")){path = path.Substring(0, path.Length - 1);}
			if(!Directory.Exists(path)){return;}
			this._path = path;
			//然后再创建新的
			LoadEngines(languageInfos, path);
		}

		/// <summary>
		/// 销毁记忆库集合。
		/// </summary>
		public void Destroy()
		{
			this.UnLoadEngines();
		}

		#endregion
		#region 方法

		#region 加载和卸据引擎

		/// <summary>
		/// 读取 Trados Sent 文本翻译记忆数据所在路径的所有数据文件(*.mem)。
		/// </summary>
		/// <param name="languageInfos">源文语言及目标文语言名称构成的集合。</param>
		/// <param name="path">记忆库路径。</param>
		public void LoadEngines(ArrayList languageInfos, string path)
		{
			//首先，先卸载已加载的其他引擎
			this.UnLoadEngines();
			if(path == null){return;}
			if(path.Length < 1){return;}
			//如在该路径后有“/”，或“\”的斜线，则去掉
			if(path.EndsWith(@"\")){path = path.Substring(0, path.Length - 1);}
			if(!Directory.Exists(path)){return;}
			this._path = path;
			// IsInited becomes true once the folder exists, even when it holds no database files.
			this._isInited = true;

			string filter = "*." + this.DataFileExtName;
			string[] fileNames = Directory.GetFiles(path, filter);
			if(fileNames.Length == 0){return;}

			for(int i=0; i<fileNames.Length; i++)
			{
				string name = fileNames[i];
				name = this.GetFileNameFromWholeName(name);
				// Only engines that initialize are added. AddEngine also drops a second file with
				// the same Name.
				MemEngine engine = new MemEngine(languageInfos, this.Path + @"\" + name, true);
				if(engine.IsInited)
				{
					this.AddEngine(engine);
				}
			}

			//设置默认引擎的名称
			if(Engines.Count > 0)
			{
				MemEngine engine = this.GetFirstEnableEngine();
				if(engine != null)
				{
					this.DefaultEngineName = engine.Name;
				}
				else
				{
					// DefaultEngineName stays "" when no engine is enabled. Add, modify and delete
					// then fall back to the first enabled engine, which also fails.
					this.DefaultEngineName = "";
				}
			}
		}

		/// <summary>
		/// 卸载记忆库
		/// </summary>
		public void UnLoadEngines()
		{
            for (int i = 0; i < this.Engines.Count; i++)
            {
                // Each engine is destroyed in its own try block, so one failing Destroy does not
                // stop the rest from being released before the list is cleared.
                try
                {

                    MemEngine engine = (MemEngine)Engines[i];

                    if (engine != null)
                    {

                        engine.Destroy();

                    }
                }
                catch
                {

                }
            }
			this.Engines.Clear();
			this.Engines.TrimToSize();
			this.DefaultEngineName = "";
		}

		#endregion
		#region 取匹配或包含的语句片段

		/// <summary>
		/// 获取资源语句的全匹配及近似匹配的语句片段。
		/// </summary>
		/// <param name="source">资源语句。</param>
		/// <param name="sourceLanguage">源文语言编号，默认为 -1。</param>
		/// <param name="targetlanguage">目标文语言编号，默认为 -1。</param>
		/// <param name="similarity">相似度，取值 0-100</param>
		/// <param name="top">获取的结果数最大值，为 0 时不限制结果集数量。</param>
		/// <returns>符合要求的结果集。</returns>
		public Sent[] GetMatchSents(string source, int sourceLanguage, int targetlanguage, int similarity, int top)
		{
			return GetMatchSents(source, sourceLanguage, targetlanguage, similarity, top, this.SelectedEngineNames);
		}

		/// <summary>
		/// 获取资源语句的全匹配及近似匹配的语句片段。
		/// </summary>
		/// <param name="source">资源语句。</param>
		/// <param name="sourceLanguage">源文语言编号，默认为 -1。</param>
		/// <param name="targetlanguage">目标文语言编号，默认为 -1。</param>
		/// <param name="similarity">相似度，取值 0-100</param>
		/// <param name="top">获取的结果数最大值，为 0 时不限制结果集数量。</param>
		/// <param name="engineNames">进行查询操作的引擎名列表，各引擎名以";"连接。</param>
		/// <returns>符合要求的结果集。</returns>
		public Sent[] GetMatchSents(string source, int sourceLanguage, int targetlanguage, int similarity, int top, string engineNames)
		{
			// Results from every named engine are pooled, then duplicates are removed, sorted and
			// cut to top. Each engine also applies top on its own, so top limits both each
			// engine's results and the merged result.
			Sent[] sents = new Sent[0];
			ArrayList arl = new ArrayList();
			if(Engines.Count < 1){return sents;}
			if(engineNames == null){return sents;}
			engineNames = engineNames.Trim();
			// "-1" means use all enabled engines whose language pair matches, or whose IDs are both
			// below 1.
			if(engineNames == "-1"){engineNames = this.GetEnableEngineNames(sourceLanguage, targetlanguage);}
			//若为空串，则返回空集合
			string[] names = engineNames.Split(';');
			if(names.Length < 1){return sents;}
			MemEngine engine = null;
			for(int i=0; i<names.Length; i++)
			{
				engine = this.GetEngineByName(names[i]);
				if(engine != null)
				{
					// Engine order in the name list decides which copy of a duplicate survives,
					// because RemoveRepeatSents keeps the first occurrence.
					Sent[] temps = engine.GetMatchSents(source, sourceLanguage, targetlanguage, similarity, top);
					arl.AddRange(temps);
				}
			}
			//最后，转化 ArrayList 类型为数组类型
			sents = new Sent[arl.Count];
			for(int i=0; i<sents.Length; i++)
			{
				sents[i] = (Sent)arl[i];
			}
			//先去掉重复元素
			this.RemoveRepeatSents(ref sents);
			//然后，数组排序，以相似度为准。
			sents = this.SortSents(sents);
			// For example, 7 merged results with top 5 keep the 5 highest; top 0 keeps all 7.
			sents = this.GetTopSents(sents, top);
			return sents;
		}

		/// <summary>
		/// 获取资源语句的全匹配及近似匹配的语句片段。
		/// </summary>
		/// <param name="source">资源语句。</param>
		/// <param name="sourceLanguage">源文语言编号，默认为 -1。</param>
		/// <param name="targetlanguage">目标文语言编号，默认为 -1。</param>
		/// <param name="top">获取的结果数最大值，为 0 时不限制结果集数量。</param>
		/// <returns>符合要求的结果集。</returns>
		public Sent[] GetIncludeSents(string source, int sourceLanguage, int targetlanguage, int top)
		{
			return GetIncludeSents(source, sourceLanguage, targetlanguage, top, this.SelectedEngineNames);
		}

		/// <summary>
		/// 获取资源语句的全匹配及近似匹配的语句片段。
		/// </summary>
		/// <param name="source">资源语句。</param>
		/// <param name="sourceLanguage">源文语言编号，默认为 -1。</param>
		/// <param name="targetlanguage">目标文语言编号，默认为 -1。</param>
		/// <param name="top">获取的结果数最大值，为 0 时不限制结果集数量。</param>
		/// <param name="engineNames">进行查询操作的引擎名列表，各引擎名以";"连接。</param>
		/// <returns>符合要求的结果集。</returns>
		public Sent[] GetIncludeSents(string source, int sourceLanguage, int targetlanguage, int top, string engineNames)
		{
			// The include search is deduplicated and cut to top after merging. Unlike the match
			// search, it is not sorted.
			Sent[] sents = new Sent[0];
			ArrayList arl = new ArrayList();
			if(Engines.Count < 1){return sents;}
			if(engineNames == null){return sents;}
			engineNames = engineNames.Trim();
			if(engineNames == "-1"){engineNames = this.GetEnableEngineNames(sourceLanguage, targetlanguage);}
			string[] names = engineNames.Split(';');
			if(names.Length < 1){return sents;}
			MemEngine engine = null;
			for(int i=0; i<names.Length; i++)
			{
				engine = this.GetEngineByName(names[i]);
				if(engine != null)
				{
					Sent[] temps = engine.GetIncludeSents(source, sourceLanguage, targetlanguage, top);
					arl.AddRange(temps);
				}
			}
			//最后，转化 ArrayList 类型为数组类型
			sents = new Sent[arl.Count];
			for(int i=0; i<sents.Length; i++)
			{
				sents[i] = (Sent)arl[i];
			}
			//先去掉重复元素
			this.RemoveRepeatSents(ref sents);
			sents = this.GetTopSents(sents, top);
			return sents;
		}

		#endregion
		#region 添、改、删数据记录

		/// <summary>
		/// 向默认引擎添加一个用于记忆的语句对。
		/// </summary>
		/// <param name="samSent">待添加的语句对，其中，
		/// <para>Uid 为记录的唯一标识，可以指定或为空；</para>
		/// <para>Source 为翻译语句；</para>
		/// <para>Meaning 为对应的翻译结果；</para>
		/// <para>CompanyFM 为创建该记录的公司格式代码；</para>
		/// <para>CompanyUserID 为创建该记录的用户在其公司的编号；</para>
		/// <para>CreateData 为创该记录的时间，可以指定或为空；</para>
		/// <para>ModifyData 为最近一次修改该记录的时间，可以指定或为空。</para></param>
		/// <returns>指示方法是否执行成功</returns>
		/// <para>方法执行成功则返回 0 或正数；失败则返回负数。</para>
		public int AddySent(Sent samSent)
		{
			if(Engines.Count < 1){return -1;}
			// The write goes to the default engine, or to the first enabled engine if no default
			// is found. -1 means no engine was found.
			MemEngine engine = this.GetEngineByName(this.DefaultEngineName);
			if(engine == null){engine = this.GetFirstEnableEngine();}
			if(engine == null){return -1;}
			return this.AddySentToEngine(samSent, engine.Name);
		}

		/// <summary>
		/// 依据记录的 Uid 修改一条语句对记录。
		/// </summary>
		/// <param name="samSent">待修改的语句对，其中，
		/// <para>Uid 为记录的唯一标识；</para>
		/// <para>Source 为翻译语句；</para>
		/// <para>Meaning 为对应的翻译结果；</para>
		/// <para>CompanyFM 为创建该记录的公司格式代码；</para>
		/// <para>CompanyUserID 为创建该记录的用户在其公司的编号；</para>
		/// <para>CreateData 为创该记录的时间；</para>
		/// <para>ModifyData 为最近一次修改该记录的时间。</para></param>
		/// <returns>指示方法是否执行成功</returns>
		public bool ModifySent(Sent samSent)
		{
			if(Engines.Count < 1){return false;}
			MemEngine engine = this.GetEngineByName(this.DefaultEngineName);
			// The fallback matches AddySent. Only the default or the first enabled engine is
			// modified, never the engine the sent was found in.
			if(engine == null){engine = this.GetFirstEnableEngine();}
			if(engine == null){return false;}
			return this.ModifySentFromEngine(samSent, engine.Name);
		}

		/// <summary>
		/// 依据记录的 Uid 删除一条语句对记录。
		/// </summary>
		/// <param name="samSent">待删除的语句对，其中，
		/// <para>Uid 为记录的唯一标识；</para>
		/// <para>Source 为翻译语句；</para>
		/// <para>Meaning 为对应的翻译结果；</para>
		/// <para>CompanyFM 为创建该记录的公司格式代码；</para>
		/// <para>CompanyUserID 为创建该记录的用户在其公司的编号；</para>
		/// <para>CreateData 为创该记录的时间；</para>
		/// <para>ModifyData 为最近一次修改该记录的时间。</para></param>
		/// <returns>指示方法是否执行成功</returns>
		public bool DeleteSent(Sent samSent)
		{
			if(Engines.Count < 1){return false;}
			MemEngine engine = this.GetEngineByName(this.DefaultEngineName);
			// The fallback matches AddySent. The delete targets the default or the first enabled
			// engine only.
			if(engine == null){engine = this.GetFirstEnableEngine();}
			if(engine == null){return false;}
			return this.DeleteSentFromEngine(samSent, engine.Name);
		}

		/// <summary>
		/// 向指定引擎添加一个用于记忆的语句对。
		/// </summary>
		/// <param name="samSent">待添加的语句对，其中，
		/// <para>Uid 为记录的唯一标识，可以指定或为空；</para>
		/// <para>Source 为翻译语句；</para>
		/// <para>Meaning 为对应的翻译结果；</para>
		/// <para>CompanyFM 为创建该记录的公司格式代码；</para>
		/// <para>CompanyUserID 为创建该记录的用户在其公司的编号；</para>
		/// <para>CreateData 为创该记录的时间，可以指定或为空；</para>
		/// <para>ModifyData 为最近一次修改该记录的时间，可以指定或为空。</para></param>
		/// <param name="engineName">将被添加记录的引擎名称。</param>
		/// <returns>指示方法是否执行成功</returns>
		/// <para>方法执行成功则返回 0 或正数；失败则返回负数。</para>
		public int AddySentToEngine(Sent samSent, string engineName)
		{
			MemEngine engine = this.GetEngineByName(engineName);
			if(engine == null){return -1;}
			return engine.AddySent(samSent);
		}


		/// <summary>
		/// 依据记录的 Uid 在指定引擎内修改一条语句对记录。
		/// </summary>
		/// <param name="samSent">待修改的语句对，其中，
		/// <para>Uid 为记录的唯一标识；</para>
		/// <para>Source 为翻译语句；</para>
		/// <para>Meaning 为对应的翻译结果；</para>
		/// <para>CompanyFM 为创建该记录的公司格式代码；</para>
		/// <para>CompanyUserID 为创建该记录的用户在其公司的编号；</para>
		/// <para>CreateData 为创该记录的时间；</para>
		/// <para>ModifyData 为最近一次修改该记录的时间。</para></param>
		/// <param name="engineName">将被修改的语句对所在的引擎名称。</param>
		/// <returns>指示方法是否执行成功</returns>
		public bool ModifySentFromEngine(Sent samSent, string engineName)
		{
			MemEngine engine = this.GetEngineByName(engineName);
			if(engine == null){return false;}
			return engine.ModifySent(samSent);
		}

		/// <summary>
		/// 依据记录的 Uid 在指定引擎内删除一条语句对记录。
		/// </summary>
		/// <param name="samSent">待删除的语句对，其中，
		/// <para>Uid 为记录的唯一标识；</para>
		/// <para>Source 为翻译语句；</para>
		/// <para>Meaning 为对应的翻译结果；</para>
		/// <para>CompanyFM 为创建该记录的公司格式代码；</para>
		/// <para>CompanyUserID 为创建该记录的用户在其公司的编号；</para>
		/// <para>CreateData 为创该记录的时间；</para>
		/// <para>ModifyData 为最近一次修改该记录的时间。</para></param>
		/// <param name="engineName">将被添加记录的引擎名称。</param>
		/// <returns>指示方法是否执行成功</returns>
		public bool DeleteSentFromEngine(Sent samSent, string engineName)
		{
			MemEngine engine = this.GetEngineByName(engineName);
			if(engine == null){return false;}
			return engine.DeleteSent(samSent);
		}

		#endregion
		#region 操作引擎
		
		/// <summary>
		/// 以数组的形式返回所有的引擎。
		/// </summary>
		/// <returns>引擎集合数组</returns>
		public MemEngine[] GetAllEngines()
		{
			MemEngine[] engines = new MemEngine[this.Engines.Count];
			if(Engines.Count < 1){return engines;}
			for(int i=0; i<Engines.Count; i++)
			{
				MemEngine engine = (MemEngine)Engines[i];
				engines[i] = engine;
			}
			return engines;
		}

		/// <summary>
		/// 返回当前集合的默认的引擎。
		/// </summary>
		/// <returns>若存在则返回该引擎；
		/// <para>若不存在则返回集合中的第一个可用的引擎，可能返回 null。</para></returns>
		public MemEngine GetDefaultlEngine()
		{
			if(this.Engines.Count < 1){return null;}
			//首先，找默认的引擎，有则返回，没有则寻求第一个可用的引擎
			MemEngine engine = this.GetEngineByName(this.DefaultEngineName);
			if(engine != null){return engine;}
			//没有找到默认的引擎则去找第一个可用的引擎。
			engine = this.GetFirstEnableEngine();
			return engine;
		}

		/// <summary>
		/// 按名称查找集合中的引擎。
		/// </summary>
		/// <param name="engineName">要查找的引擎名</param>
		/// <returns>若查到，则返回该引擎；没找到则返回 null。</returns>
		public MemEngine GetEngineByName(string engineName)
		{
			MemEngine findEngine = null;
			if(Engines.Count < 1){return null;}
			for(int i=0; i<Engines.Count; i++)
			{
				MemEngine engine = (MemEngine)Engines[i];
				// Names are compared exactly and case-sensitively. Only the first engine with the
				// name is returned.
				if(engine.Name == engineName)
				{
					findEngine = engine;
					break;
				}
			}
			return findEngine;
		}

		/// <summary>
		/// 按顺序查找集合中的引擎
		/// </summary>
		/// <param name="index">被查找的引擎的序号，从 0 开始。</param>
		/// <returns>若序号有效，则返回该引擎，否则返回 null。</returns>
		public MemEngine GetEngineByIndex(int index)
		{
			MemEngine findEngine = null;
			if(Engines.Count < 1){return null;}
			if(index < 0 || index >= Engines.Count){return null;}
			findEngine = (MemEngine)Engines[index];
			return findEngine;
		}

		/// <summary>
		/// 添加一个引擎到集合中。
		/// </summary>
		/// <param name="engine">待添加的引擎。</param>
		/// <returns>指示添加是否成功。</returns>
		/// <remarks>若集合中已经存在该引擎或两者的名称一样都将添加失败。</remarks>
		public bool AddEngine(MemEngine engine)
		{
			if(engine == null){return false;}
			// Names are unique within the collection. The same check guards InsertEngine.
			if(this.GetEngineByName(engine.Name) != null){return false;}
			this.Engines.Add(engine);
			return true;
		}

		/// <summary>
		/// 添加一个引擎到集合中指定的序号处。
		/// </summary>
		/// <param name="index">将被插入的引擎处于集合中的序号。</param>
		/// <param name="engine">待添加的引擎。</param>
		/// <returns>指示插入是否成功。</returns>
		/// <remarks>若集合中已经存在该引擎或两者的名称一样都将插入失败。</remarks>
		public bool InsertEngine(int index, MemEngine engine)
		{
			if(engine == null){return false;}
			if(this.GetEngineByName(engine.Name) != null){return false;}
			bool f = false;
			try
			{
				// An index outside 0..Count makes ArrayList.Insert throw. That failure is reported
				// as false.
				Engines.Insert(index, engine);
				f = true;
			}
			catch{}
			return f;
		}

		/// <summary>
		/// 从集合中删除一个引擎。
		/// </summary>
		/// <param name="engine">被删除的引擎。</param>
		public void RemoveEngine(MemEngine engine)
		{
			if(engine == null){return;}
			try
			{
				// The engine is destroyed before removal. A caller must not keep using it after
				// RemoveEngine.
				engine.Destroy();
				Engines.Remove(engine);
			}
			catch{}
		}

		/// <summary>
		/// 按名称从集合中删除一个引擎。
		/// </summary>
		/// <param name="name">被删除的引擎的名称。</param>
		public void RemoveEngineByName(string name)
		{
			if(name == null){return;}
			if(name.Length < 1){return;}
			MemEngine engine = this.GetEngineByName(name);
			this.RemoveEngine(engine);
		}

		/// <summary>
		/// 按顺序序号从集合中删除一个引擎。
		/// </summary>
		/// <param name="index">被删除的引擎的顺序序号，有效顺序编号从 0 开始。</param>
		public void RemoveEngineByIndex(int index)
		{
			MemEngine engine = this.GetEngineByIndex(index);
			this.RemoveEngine(engine);
		}

		/// <summary>
		/// 按名称，上移集合中的引擎的位置。
		/// </summary>
		/// <param name="name">要被上移的引擎名。</param>
		/// <remarks>若被上移元素本身已经为第一个，或移动结果将导致其被放在首位，则不被执行。</remarks>
		public void MoveUpEngineByName(string name)
		{
			// An unknown, null or empty name gives -1 and nothing moves.
			int index = this.GetEngineIndexByName(name);
			if(index == -1){return;}
			this.MoveUpEngineByIndex(index);
		}
		
		/// <summary>
		/// 按顺序序号，上移集合中的引擎的位置。
		/// </summary>
		/// <param name="index">要被上移的引擎顺序序号。</param>
		/// <remarks>若被上移元素本身已经为第一个，或移动结果将导致其被放在首位，则不被执行。</remarks>
		public void MoveUpEngineByIndex(int index)
		{
			if(index <= 0 || index >= Engines.Count){return;}
			// Reversing the two-element range swaps the engine with the one before it. For
			// example, index 2 swaps positions 1 and 2. Index 0 is rejected because it has no
			// predecessor.
			Engines.Reverse(index - 1, 2);
		}

		/// <summary>
		/// 按名称，下移集合中的引擎的位置。
		/// </summary>
		/// <param name="name">要被下移的引擎名。</param>
		/// <remarks>若被下移元素本身已经为最后一个，或移动结果将导致其被放在末端，则不被执行。</remarks>
		public void MoveDownEngineByName(string name)
		{
			int index = this.GetEngineIndexByName(name);
			if(index == -1){return;}
			this.MoveDownEngineByIndex(index);
		}

		/// <summary>
		/// 按顺序序号，下移集合中的引擎的位置。
		/// </summary>
		/// <param name="index">要被下移的引擎顺序序号。</param>
		/// <remarks>若被下移元素本身已经为最后一个，或移动结果将导致其被放在末端，则不被执行。</remarks>
		public void MoveDownEngineByIndex(int index)
		{
			if(index < 0 || Engines.Count <= 1 || index >= Engines.Count - 1){return;}
			// Reversing the range starting at index swaps the engine with the one after it.
			Engines.Reverse(index, 2);
		}

		/// <summary>
		/// 按名称返回集合中引擎的顺序序号。
		/// </summary>
		/// <param name="name">要查找的名称。</param>
		/// <returns>若查到则返回其顺序序号，若没查到则返回 -1。</returns>
		public int GetEngineIndexByName(string name)
		{
			if(name == null){return -1;}
			if(name.Length < 1){return -1;}
			MemEngine engine = this.GetEngineByName(name);
			if(engine == null){return -1;}
			int index = Engines.IndexOf(engine);
			return index;
		}

		/// <summary>
		/// 按全名（带路径）从集合中查找一个引擎。
		/// </summary>
		/// <param name="engineName">要查找的引擎名。</param>
		/// <returns>若查到则获得该引擎，若没查到则返回 null。</returns>
		public MemEngine GetEngineByWholeName(string engineName)
		{
			MemEngine findEngine = null;
			if(Engines.Count < 1){return null;}
			for(int i=0; i<Engines.Count; i++)
			{
				MemEngine engine = (MemEngine)Engines[i];
				if(engine.WholeName == engineName)
				{
					findEngine = engine;
					break;
				}
			}
			return findEngine;
		}

		/// <summary>
		/// 设置引擎是否可用。
		/// </summary>
		/// <param name="engineName">引擎的名称。</param>
		/// <param name="isEnable">值指示是否可用。</param>
		public void SetEngineIsEnableByName(string engineName, bool isEnable)
		{
			MemEngine engine = this.GetEngineByName(engineName);
			if(engine == null){return;}
			engine.IsEnable = isEnable;
		}

		/// <summary>
		/// 获取集合中第一个可用的引擎
		/// </summary>
		/// <returns>返回集合中第一个可用的引擎，若不存在可用引擎则返回 null</returns>
		public MemEngine GetFirstEnableEngine()
		{
			MemEngine findEngine = null;
			if(Engines.Count < 1){return null;}
			for(int i=0; i<Engines.Count; i++)
			{
				MemEngine engine = (MemEngine)Engines[i];
				if(engine.IsEnable)
				{
					findEngine = engine;
					break;
				}
			}
			return findEngine;
		}

		/// <summary>
		/// 获取当前集合中引擎的个数。
		/// </summary>
		/// <returns>引擎个数的非负整数。</returns>
		public int GetEnginesCount()
		{
			return Engines.Count;
		}

		/// <summary>
		/// 返回所有引擎文件名构成的数组。
		/// </summary>
		/// <returns>引擎文件名名构成的数组。</returns>
		public string[] GetAllEngineNames()
		{
			string[] names = new string[Engines.Count];
			for(int i=0; i<Engines.Count; i++)
			{
				MemEngine engine = (MemEngine)Engines[i];
				names[i] = engine.Name;
			}
			return names;
		}

		/// <summary>
		/// 获取当前集合的名称列表。
		/// </summary>
		/// <returns>各引擎名以“；”连接的字符串。</returns>
		public string GetEngineNames()
		{
			string names = "";
			MemEngine engine = null;
			for(int i=0; i<Engines.Count; i++)
			{
				engine = (MemEngine)Engines[i];
				if(engine != null)
				{
					// Names are built with a leading ";" that is stripped afterwards. An empty
					// collection yields "".
					names = names + ";" + engine.Name;
				}
			}
			//去掉头部无用的"；"
			if(names.Length > 0){names = names.Substring(1);}
			return names;
		}

		/// <summary>
		/// 获取当前集合中可用的引擎的名称列表。
		/// </summary>
		/// <returns>各引擎名以“；”连接的字符串。</returns>
		public string GetEnableEngineNames()
		{
			string names = "";
			MemEngine engine = null;
			for(int i=0; i<Engines.Count; i++)
			{
				engine = (MemEngine)Engines[i];
				if(engine != null && engine.IsEnable)
				{
					names = names + ";" + engine.Name;
				}
			}
			//去掉头部无用的"；"
			if(names.Length > 0){names = names.Substring(1);}
			return names;
		}

		/// <summary>
		/// 获取与指定语言相符的当前集合的名称列表。
		/// </summary>
		/// <param name="sourceLan">源文的语言编码。</param>
		/// <param name="targetLan">目标文的语言编码。</param>
		/// <returns>各引擎名以“；”连接的字符串。</returns>
		public string GetEngineNames(int sourceLan, int targetLan)
		{
			string names = "";
			//由于以前没有效验语言 ID 的有效性，所以为了向后兼容，在比较语言时，都预留给语言 ID 小于 1 的可匹配对新方法取的语言
			//所有，若集合中的引擎的语言 ID 小于 1 则可返回。
			MemEngine engine = null;
			for(int i=0; i<Engines.Count; i++)
			{
				engine = (MemEngine)Engines[i];
				bool isMatch = false;
				//语言 ID 小于 1 的可匹配对新方法取的语言
				if(engine.SourceLanguage < 1 && engine.TargetLanguage < 1)
				{
					isMatch = true;
				}
				else if(engine.SourceLanguage == sourceLan && engine.TargetLanguage == targetLan)
				{
					isMatch = true;
				}
				if(isMatch)
				{
					names = names + ";" + engine.Name;
				}
			}
			//去掉头部无用的"；"
			if(names.Length > 0){names = names.Substring(1);}
			return names;
		}

		/// <summary>
		/// 获取与指定语言相符的当前集合可用的引擎的名称列表。
		/// </summary>
		/// <param name="sourceLan">源文的语言编码。</param>
		/// <param name="targetLan">目标文的语言编码。</param>
		/// <returns>各引擎名以“；”连接的字符串。</returns>
		public string GetEnableEngineNames(int sourceLan, int targetLan)
		{
			string names = "";
			//由于以前没有效验语言 ID 的有效性，所以为了向后兼容，在比较语言时，都预留给语言 ID 小于 1 的可匹配对新方法取的语言
			//所有，若集合中的引擎的语言 ID 小于 1 则可返回。
			MemEngine engine = null;
			for(int i=0; i<Engines.Count; i++)
			{
				engine = (MemEngine)Engines[i];
				bool isMatch = false;
				//语言 ID 小于 1 的可匹配对新方法取的语言
				if(engine.SourceLanguage < 1 && engine.TargetLanguage < 1)
				{
					isMatch = true;
				}
				else if(engine.SourceLanguage == sourceLan && engine.TargetLanguage == targetLan)
				{
					isMatch = true;
				}
				if(isMatch && engine.IsEnable)
				{
					names = names + ";" + engine.Name;
				}
			}
			//去掉头部无用的"；"
			if(names.Length > 0){names = names.Substring(1);}
			return names;
		}

		/// <summary>
		/// 获取当前集合中的第一个可用的引擎的名称。
		/// </summary>
		/// <returns>第一个引擎名，若集合中不存在可用引擎则返回空串。</returns>
		public string GetFirstEnableEngineName()
		{
			string engineName = "";
			for(int i=0; i<Engines.Count; i++)
			{
				MemEngine engine = (MemEngine)Engines[i];
				if(engine.IsEnable)
				{
					engineName = engine.Name;
					break;
				}
			}
			return engineName;
		}

		/// <summary>
		/// 与指定语言相符的当前集合中的第一个可用的引擎的名称。
		/// </summary>
		/// <param name="sourceLan">源文的语言编码。</param>
		/// <param name="targetLan">目标文的语言编码。</param>
		/// <returns>第一个引擎名，若集合中不存在可用引擎则返回空串。</returns>
		public string GetFirstEnableEngineName(int sourceLan, int targetLan)
		{
			string engineName = "";
			//由于以前没有效验语言 ID 的有效性，所以为了向后兼容，在比较语言时，都预留给语言 ID 小于 1 的可匹配对新方法取的语言
			//所有，若集合中的引擎的语言 ID 小于 1 则可返回。
			for(int i=0; i<Engines.Count; i++)
			{
				MemEngine engine = (MemEngine)Engines[i];
				bool isMatch = false;
				//语言 ID 小于 1 的可匹配对新方法取的语言
				if(engine.SourceLanguage < 1 && engine.TargetLanguage < 1)
				{
					isMatch = true;
				}
				else if(engine.SourceLanguage == sourceLan && engine.TargetLanguage == targetLan)
				{
					isMatch = true;
				}
				if(isMatch && engine.IsEnable)
				{
					engineName = engine.Name;
					break;
				}
			}
			return engineName;
		}

		/// <summary>
		/// 设置所有的引擎都可用。
		/// </summary>
		public void EnableAllEngines()
		{
			for(int i=0; i<Engines.Count; i++)
			{
				MemEngine engine = (MemEngine)Engines[i];
				if(engine.IsInited)
				{
					engine.IsEnable = true;
				}
			}
		}

		/// <summary>
		/// 依指定名称集合，设置引擎集合中属于名称集合有的项的可用状态。
		/// </summary>
		/// <param name="names">引擎名称集合列表。</param>
		public void SetEnableEnginesByNames(string names)
		{
			if(names == null){return;}
			// An empty or blank list disables every engine. A non-empty list enables exactly the
			// named engines and disables the rest.
			if(names.Trim().Length < 1){DisableAllEngines();return;}
			string[] arr = names.Split(';');
			if(arr.Length < 1){return;}
			for(int i=0; i<Engines.Count; i++)
			{
				MemEngine engine = (MemEngine)Engines[i];
				// Engines that never initialized keep their current IsEnable state, here and in
				// EnableAllEngines and DisableAllEngines.
				if(engine.IsInited)
				{
					if(this.IsStringInArray(engine.Name, arr))
					{
						engine.IsEnable = true;
					}
					else
					{
						engine.IsEnable = false;
					}
				}
			}
		}

		/// <summary>
		/// 设置所有的引擎都不可用。
		/// </summary>
		public void DisableAllEngines()
		{
			for(int i=0; i<Engines.Count; i++)
			{
				MemEngine engine = (MemEngine)Engines[i];
				if(engine.IsInited)
				{
					engine.IsEnable = false;
				}
			}
		}

		#endregion
		#region 辅助函数

		/// <summary>
		/// 从全路径中解析出文件名称。
		/// </summary>
		/// <param name="name">全路径的字符串。</param>
		/// <returns>解析出的文件名称。如解析失败，则返回与 name 一样的内容。</returns>
		private string GetFileNameFromWholeName(string name)
		{
			string fileName = name;
			if(name == null){return "";}
			// Backslash and the platform's separator are both treated as separators. A name with no
			// separator, or one at position 0, comes back unchanged.
			int i = Math.Max(name.LastIndexOf(@"\"), name.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
			if(i <= 0){return name;}
			fileName = name.Substring(i + 1);
			return fileName;
		}

		/// <summary>
		/// 去除数组中的重复项
		/// </summary>
		/// <param name="sents">待处理的数组</param>
		private void RemoveRepeatSents(ref Sent[] sents)
		{
			// Two sents count as duplicates when both Source and Meaning are equal after trimming.
			// Uid and Similarity are ignored. The first occurrence is kept and the relative order
			// is preserved.
			if(sents.Length <= 1){return;}
			ArrayList arl = new ArrayList();
			Sent sent1 = new Sent();
			Sent sent2 = new Sent();
			arl.Add(sents[0]);
			for(int i=1; i<sents.Length; i++)
			{
				sent1 = sents[i];
				bool isSame = false;
				for(int j=0; j<arl.Count; j++)
				{
					sent2 = (Sent)arl[j];
					// The comparison is quadratic in the number of results, which is acceptable
					// for the small merged result sets.
					isSame =    (sent1.Source.Trim() == sent2.Source.Trim()) && (sent1.Meaning.Trim() == sent2.Meaning.Trim());
					if(isSame){break;}
				}
				if(!isSame)
				{
					arl.Add(sents[i]);
				}
			}
			Sent[] sentsOK = new Sent[arl.Count];
			for(int i=0; i<arl.Count; i++)
			{
				sentsOK[i] = (Sent)arl[i];
			}
			sents = sentsOK;
		}

		/// <summary>
		/// 将数组元素依 Similarity 的大小排序。
		/// </summary>
		/// <param name="sents">带排序的数组</param>
		/// <returns>排序后的数组</returns>
		private Sent[] SortSents(Sent[] sents)
		{
			// The array is sorted in place and the same reference is returned. The caller's array
			// is reordered as well.
			Sent tempSent = new Sent();

			//首先，依次从大到小排序
			if(sents.Length > 1)
			{
				for(int i=0; i<sents.Length-1; i++)
				{
					// This is a bubble sort in descending Similarity. Each pass moves the smallest
					// remaining value to the end of the unsorted part.
					for(int j=0; j<sents.Length-1-i; j++)
					{
						if(sents[j+1].Similarity > sents[j].Similarity)
						{
							//交换位置
							tempSent = sents[j+1];
							sents[j+1] = sents[j];
							sents[j] = tempSent;
						}
					}
				}
			}
			return sents;
		}

		/// <summary>
		/// 获取数组结果的前 top 个结果。
		/// </summary>
		/// <param name="sents">待处理的结果数组。</param>
		/// <param name="top">要提取的结果集个数。若等于或大于该数组的长度则提取该数组的前面的所有结果。</param>
		/// <returns>提取后的结果集。</returns>
		private Sent[] GetTopSents(Sent[] sents, int top)
		{
			Sent[] newSents;
			// A top of 0 or less means no limit. A top at or above the length returns the same
			// array without copying.
			if(top > 0 && sents.Length > top)
			{
				//提取指定的 top 个结果
				newSents = new Sent[top];
				for(int i=0; i<top; i++)
				{
					newSents[i] = sents[i];
				}
			}
			else{newSents = sents;}
			return newSents;
		}

		/// <summary>
		/// 判断一个字符串是否存在于指定数组中。
		/// </summary>
		/// <param name="str"></param>
		/// <param name="arr"></param>
		/// <returns></returns>
		public bool IsStringInArray(string str, string[] arr)
		{
			bool b = false;
			if(str == null || arr == null){return false;}
			if(arr.Length < 1){return false;}
			for(int i=0; i<arr.Length; i++)
			{
				// Both sides are trimmed, so "a.mem; b.mem" still matches the name "b.mem".
				if(str.Trim() == arr[i].Trim())
				{
					b = true;
					break;
				}
			}
			return b;
		}

		#endregion

		#endregion
		#region building and destructor

		/// <summary>构造函数。</summary>
		public MemEngines()
		{
		}

		#endregion
	}
}
