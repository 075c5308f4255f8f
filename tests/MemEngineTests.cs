/*
 * Tests of the memory engines against real files. Each test gets a fresh temporary folder holding
 * zh.mem, with four English-Chinese units, and de.mem, with one English-German unit, and loads it
 * through MemEngines. The tests check loading, language filtering, similarity search, concordance,
 * edits written back to the files, and ordering and enabling of engines. Dispose destroys the
 * engines and deletes the folder.
 */
using System;
using System.Collections;
using System.IO;
using model;
using Xunit;

namespace Tests
{
	public class MemEngineTests : IDisposable
	{
		/// <summary>
		/// These IDs match the first column of LanguageInfos.
		/// </summary>
		const int English = 1033, Chinese = 2052, German = 1031;
		readonly string dir = Helpers.NewTempDir();
		readonly MemEngine.MemEngines engines = new MemEngine.MemEngines();

		static ArrayList LanguageInfos()
		{
			ArrayList infos = new ArrayList();
			infos.Add(new string[] { "1033", "English", "EN-US", "United States" });
			infos.Add(new string[] { "2052", "Chinese", "ZH-CN", "China" });
			infos.Add(new string[] { "1031", "German", "DE-DE", "Germany" });
			return infos;
		}

		static string Unit(string sourceCode, string source, string targetCode, string meaning)
		{
			// Every unit carries the same creation date and creation user 7, which the match test
			// reads back.
			return "<TrU>\n<CrD>14122026, 10:20:00\n<CrU>7\n<Seg L=" + sourceCode + ">" + source + "\n<Seg L=" + targetCode + ">" + meaning + "\n</TrU>\n";
		}

		void Write(string name, params string[] units)
		{
			// File.WriteAllText without an encoding writes UTF-8 with no byte order mark, and
			// MemFile.Read reads the file as UTF-8.
			File.WriteAllText(Path.Combine(dir, name), string.Concat(units));
		}

		void Load()
		{
			engines.Init(LanguageInfos(), dir);
		}

		public MemEngineTests()
		{
			Write("zh.mem",
				Unit("EN-US", "The file was saved.", "ZH-CN", "文件已保存。"),
				Unit("EN-US", "The file was not saved.", "ZH-CN", "文件未保存。"),
				Unit("EN-US", "Open the file.", "ZH-CN", "打开文件。"),
				Unit("EN-US", "Close the window.", "ZH-CN", "关闭窗口。"));
			// de.mem uses lower-case codes, so its languages load only because the code lookup
			// ignores case.
			Write("de.mem",
				Unit("en-us", "The file was saved.", "de-de", "Die Datei wurde gespeichert."));
		}

		public void Dispose()
		{
			engines.Destroy();
			Directory.Delete(dir, true);
		}

		[Fact]
		public void LoadsEveryMemoryOfTheFolderWithItsLanguages()
		{
			Load();
			Assert.True(engines.IsInited);
			Assert.Equal(dir, engines.Path);
			Assert.Equal(2, engines.GetEnginesCount());
			string[] names = engines.GetAllEngineNames();
			Array.Sort(names);
			Assert.Equal(new[] { "de.mem", "zh.mem" }, names);
			Assert.Equal(engines.GetFirstEnableEngineName(), engines.DefaultEngineName);
			MemEngine.MemEngine zh = engines.GetEngineByName("zh.mem");
			Assert.Equal(English, zh.SourceLanguage);
			Assert.Equal(Chinese, zh.TargetLanguage);
			Assert.Equal(German, engines.GetEngineByName("de.mem").TargetLanguage);
			Assert.Same(zh, engines.GetEngineByWholeName(zh.WholeName));
			// de.mem is left out because its target language is German.
			Assert.Equal("zh.mem", engines.GetEngineNames(English, Chinese));

			engines.Destroy();
			Assert.Equal(0, engines.GetEnginesCount());
			// Destroy is expected to reach each engine, which turns that engine's IsInited false.
			Assert.False(zh.IsInited);
			Assert.Equal("", engines.DefaultEngineName);
		}

		[Fact]
		public void UnknownRegionCodesFitAnyPairAndAMissingFolderLoadsNothing()
		{
			// XX-XX and YY-YY are not in the table, so both IDs stay 0 and the engine fits any
			// language pair.
			Write("any.mem", Unit("XX-XX", "Open the file.", "YY-YY", "Datei öffnen."));
			Load();
			Assert.Equal(0, engines.GetEngineByName("any.mem").SourceLanguage);
			string[] names = engines.GetEngineNames(English, German).Split(';');
			Array.Sort(names);
			Assert.Equal(new[] { "any.mem", "de.mem" }, names);

			// A folder that does not exist is expected to leave no engines.
			engines.Init(LanguageInfos(), Path.Combine(dir, "missing"));
			Assert.Equal(0, engines.GetEnginesCount());
		}

		[Fact]
		public void MatchesAreSortedCutToTopAboveTheThresholdAndFromEnabledEngines()
		{
			Load();
			// With "-1" as the engine list, the search covers the enabled engines, as disabling
			// de.mem at the end shows. The other zh.mem units score below 50.
			Sent[] sents = engines.GetMatchSents("The file was saved.", English, Chinese, 50, 0, "-1");
			Assert.Equal(new[] { "The file was saved.", "The file was not saved." }, Array.ConvertAll(sents, s => s.Source));
			Assert.Equal(100, sents[0].Similarity);
			Assert.Equal(82, sents[1].Similarity); // 23 characters, 4 edits
			Assert.Equal(English, sents[0].SourceLanguage);
			Assert.Equal(Chinese, sents[0].TargetLanguage);
			Assert.Equal(7, sents[0].UserId);
			Assert.Equal("14122026, 10:20:00", sents[0].CreateDate);

			Assert.Single(engines.GetMatchSents("The file was saved.", English, Chinese, 50, 1, "-1"));
			// A threshold of 90 drops the 82 match and leaves only the exact one.
			Assert.Single(engines.GetMatchSents("The file was saved.", English, Chinese, 90, 0, "-1"));
			// Spaces at both ends are trimmed before scoring, so the missing final period is the
			// only edit.
			Assert.Equal(94, engines.GetMatchSents("  The file was saved  ", English, Chinese, 90, 0, "-1")[0].Similarity);
			// An empty query fails the engine's request check and gives nothing, even at a
			// threshold of 0.
			Assert.Empty(engines.GetMatchSents("", English, Chinese, 0, 0, "-1"));
			// The engine's own check: a language pair it does not hold gives nothing.
			Assert.Empty(engines.GetMatchSents("The file was saved.", English, German, 50, 0, "zh.mem"));
			// Only de.mem holds an English-German pair.
			Assert.Equal("Die Datei wurde gespeichert.", engines.GetMatchSents("The file was saved.", English, German, 50, 0, "-1")[0].Meaning);
			engines.SetEngineIsEnableByName("de.mem", false);
			Assert.Empty(engines.GetMatchSents("The file was saved.", English, German, 50, 0, "-1"));
		}

		[Fact]
		public void ADuplicateAcrossTwoEnginesIsKeptOnce()
		{
			Write("any.mem", Unit("XX-XX", "The file was saved.", "YY-YY", "文件已保存。"));
			Load();
			// any.mem has unknown codes, so it also answers English-Chinese with the same source
			// and meaning as zh.mem. The two results are expected to collapse into one.
			Sent[] sents = engines.GetMatchSents("The file was saved.", English, Chinese, 100, 0, "-1");
			Assert.Single(sents);
		}

		[Fact]
		public void ConcordanceFindsTheTextIgnoringCaseKeepsToTopAndSkipsDisabledEngines()
		{
			Write("any.mem", Unit("XX-XX", "Save THE FILE now.", "YY-YY", "立即保存文件。"));
			Load();
			Sent[] sents = engines.GetIncludeSents("the file", English, Chinese, 0, "-1");
			// Three zh.mem sources contain "the file" in some casing, plus the one in any.mem.
			// de.mem is excluded by its German target.
			Assert.Equal(4, sents.Length);
			Assert.Contains(sents, s => s.Source == "Save THE FILE now.");
			// A top of 2 cuts the same four results down to two.
			Assert.Equal(2, engines.GetIncludeSents("the file", English, Chinese, 2, "-1").Length);
			Assert.Empty(engines.GetIncludeSents("nowhere", English, Chinese, 0, "-1"));
			engines.SetEngineIsEnableByName("zh.mem", false);
			// With zh.mem disabled, only the any.mem sentence remains.
			Assert.Single(engines.GetIncludeSents("the file", English, Chinese, 0, "-1"));
		}

		[Fact]
		public void AddModifyAndDeleteAreWrittenToTheFile()
		{
			Load();
			// DefaultEngineName is set so that the unnamed AddySent, ModifySent and DeleteSent
			// below act on zh.mem.
			engines.DefaultEngineName = "zh.mem";
			Sent sent = new Sent();
			sent.Source = "Print the page.";
			sent.Meaning = "打印页面。";
			sent.UserId = 9;
			int id = engines.AddySent(sent);
			// zh.mem loaded four units, so the next Id is 5.
			Assert.Equal(5, id);
			// The Seg code comes from the engine's first unit, not from the sent, which sets no
			// languages.
			Assert.Contains("<Seg L=EN-US>Print the page.", File.ReadAllText(Path.Combine(dir, "zh.mem")));

			sent.Id = id;
			sent.Meaning = "打印此页。";
			// ModifyDate stays empty, so the engine stamps the current time, which the reload
			// below finds non-empty.
			sent.ModifyUser = 3;
			Assert.True(engines.ModifySent(sent));
			Sent removed = new Sent();
			removed.Id = 1;
			Assert.True(engines.DeleteSent(removed));
			// The second delete finds no record with Id 1, so it fails.
			Assert.False(engines.DeleteSent(removed));

			// Reloading renumbers Ids by file position, so the added record is found by its source
			// instead.
			Load();
			Sent found = engines.GetMatchSents("Print the page.", English, Chinese, 100, 0, "zh.mem")[0];
			Assert.Equal("打印此页。", found.Meaning);
			Assert.Equal(9, found.UserId);
			Assert.Equal(3, found.ModifyUser);
			Assert.NotEmpty(found.CreateDate);
			Assert.NotEmpty(found.ModifyDate);
			Assert.Empty(engines.GetMatchSents("The file was saved.", English, Chinese, 100, 0, "zh.mem"));
			// Three original units remain after deleting Id 1, plus the added one, and each of
			// their sources contains a period.
			Assert.Equal(4, engines.GetIncludeSents(".", English, Chinese, 0, "zh.mem").Length);
		}

		[Fact]
		public void EditsOnANamedEngineAndTheirFailures()
		{
			// An empty file gives a loaded engine with no languages until the first add sets them
			// from the sent.
			Write("empty.mem");
			Load();
			Sent sent = new Sent();
			sent.Source = "Hello.";
			sent.Meaning = "Hallo.";
			sent.SourceLanguage = English;
			sent.TargetLanguage = German;
			// The result is Id 1, because the empty engine's highest Id was 0.
			Assert.Equal(1, engines.AddySentToEngine(sent, "empty.mem"));
			Assert.Contains("<Seg L=EN-US>Hello.\n<Seg L=DE-DE>Hallo.", File.ReadAllText(Path.Combine(dir, "empty.mem")));
			Assert.Equal(German, engines.GetEngineByName("empty.mem").TargetLanguage);
			sent.Id = 1;
			sent.Meaning = "Guten Tag.";
			Assert.True(engines.ModifySentFromEngine(sent, "empty.mem"));
			Assert.True(engines.DeleteSentFromEngine(sent, "empty.mem"));

			// Each failure case expects a negative Id or false: an unknown engine name, an empty
			// source, and an Id not present in zh.mem.
			Assert.True(engines.AddySentToEngine(sent, "missing.mem") < 0);
			sent.Source = "";
			Assert.True(engines.AddySentToEngine(sent, "empty.mem") < 0);
			sent.Id = 99;
			Assert.False(engines.ModifySentFromEngine(sent, "zh.mem"));
		}

		[Fact]
		public void EnginesMoveAndStayInPlaceAtTheEnds()
		{
			Write("any.mem", Unit("XX-XX", "a", "YY-YY", "b"));
			Load();
			string[] order = engines.GetAllEngineNames();
			// Moving the last engine down, or the first engine up, leaves the order as it was.
			engines.MoveDownEngineByIndex(2);
			engines.MoveUpEngineByIndex(0);
			Assert.Equal(order, engines.GetAllEngineNames());
			// [o0, o1, o2] becomes [o1, o0, o2] here, and moving o2 up next gives [o1, o2, o0].
			engines.MoveDownEngineByName(order[0]);
			Assert.Equal(1, engines.GetEngineIndexByName(order[0]));
			engines.MoveUpEngineByName(order[2]);
			Assert.Equal(new[] { order[1], order[2], order[0] }, engines.GetAllEngineNames());
			Assert.Equal(-1, engines.GetEngineIndexByName("missing.mem"));
		}

		[Fact]
		public void EnginesAreEnabledSelectedAndRemovedByName()
		{
			Load();
			// Only the listed names are expected to be enabled afterwards, with the rest disabled.
			engines.SetEnableEnginesByNames("de.mem");
			Assert.Equal("de.mem", engines.GetEnableEngineNames());
			Assert.Equal("de.mem", engines.GetFirstEnableEngine().Name);
			// de.mem is enabled but has a German target, so no enabled engine fits
			// English-Chinese.
			Assert.Equal("", engines.GetFirstEnableEngineName(English, Chinese));
			engines.SetEngineIsEnableByName("zh.mem", true);
			Assert.Equal("zh.mem", engines.GetFirstEnableEngineName(English, Chinese));
			engines.DisableAllEngines();
			Assert.Equal("", engines.GetEnableEngineNames());
			Assert.Null(engines.GetFirstEnableEngine());
			engines.EnableAllEngines();
			Assert.Equal(2, engines.GetEnableEngineNames().Split(';').Length);
			// A blank list leaves every engine disabled.
			engines.SetEnableEnginesByNames(" ");
			Assert.Equal("", engines.GetEnableEngineNames());
			// The entry " de.mem" still matches, so entries are expected to be trimmed before
			// comparing.
			Assert.True(engines.IsStringInArray("de.mem", "zh.mem; de.mem".Split(';')));

			MemEngine.MemEngine zh = engines.GetEngineByName("zh.mem");
			// zh is already held, so adding it again is refused.
			Assert.False(engines.AddEngine(zh));
			engines.RemoveEngineByName("zh.mem");
			Assert.Null(engines.GetEngineByName("zh.mem"));
			MemEngine.MemEngine again = new MemEngine.MemEngine(LanguageInfos(), Path.Combine(dir, "zh.mem"), true);
			// Index 5 is past the single remaining engine, so that insert fails, while index 0
			// succeeds.
			Assert.False(engines.InsertEngine(5, again));
			Assert.True(engines.InsertEngine(0, again));
			Assert.Same(again, engines.GetEngineByIndex(0));
			engines.RemoveEngineByIndex(0);
			Assert.Equal(new[] { "de.mem" }, engines.GetAllEngineNames());
			engines.EnableAllEngines();
			// With de.mem as the only engine and enabled, it becomes the default.
			Assert.Same(engines.GetEngineByName("de.mem"), engines.GetDefaultlEngine());
		}
	}
}
