/*
 * Exercises NetEngine end to end against a running server: xUnit builds a fresh test-class
 * instance for each test, and its constructor initializes the connection and signs in as admin
 * before the test drives one area of the client API. Those areas are connectivity, sign-in,
 * per-user settings, reference lists, messages, chunked file transfer with its handle lifecycle,
 * application switches and update-package download. The server is the only thing the tests share,
 * and a random user name per instance keeps each test's messages, files and settings apart.
 */
using System;
using System.IO;
using model;
using Xunit;

namespace Tests
{
	/// <summary>Against the TransServer stand-in that test.sh starts (port TRANSSERVER_PORT, 8090 unless set).</summary>
	public class NetEngineTests
	{
		readonly NetEngine.NetEngine net = new NetEngine.NetEngine();
		/// <summary>
		/// Eight hex characters of a new GUID give a recipient no other test uses, so the Single
		/// and Empty assertions below see only what this test sent.
		/// </summary>
		readonly string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);

		static int Port
		{
			get
			{
				string port = Environment.GetEnvironmentVariable("TRANSSERVER_PORT");
				// An unset or empty variable falls back to 8090, while a non-numeric value makes
				// int.Parse throw and fails every test at construction.
				return string.IsNullOrEmpty(port) ? 8090 : int.Parse(port);
			}
		}

		public NetEngineTests()
		{
			// Init must trim the padding and drop the scheme, since the first test expects Address
			// "localhost" and SubAddress "TransServer".
			net.Init("http://localhost ", Port, " TransServer");
			string message = "";
			// CheckUser returns the user's id (1 for admin), or -1 on failure, and reports its
			// text through message; storing the id in UserId scopes later settings calls to that
			// user.
			net.UserId = net.CheckUser("admin", "admin123", ref message);
		}

		[Fact]
		public void ConnectsToTheServerAndNotWhereNothingListens()
		{
			Assert.True(net.IsInited);
			Assert.Equal("localhost", net.Address);
			Assert.Equal("TransServer", net.SubAddress);
			Assert.True(net.CheckServer());

			// Loopback port 1 is expected to have no listener, so CheckServer must return false
			// rather than throw, and CheckUser must give -1 along with its connection-failure
			// text.
			NetEngine.NetEngine nowhere = new NetEngine.NetEngine();
			nowhere.Init("127.0.0.1", 1, "TransServer");
			Assert.False(nowhere.CheckServer());
			string message = "";
			Assert.Equal(-1, nowhere.CheckUser("admin", "admin123", ref message));
			Assert.Equal("无法连接服务器！", message);

			// After Destroy the instance counts as uninitialized, and CheckServer fails even
			// though the server is still up.
			net.Destroy();
			Assert.False(net.IsInited);
			Assert.False(net.CheckServer());
		}

		[Fact]
		public void SignsInOnlyWithTheRightPassword()
		{
			string message = "";
			Assert.Equal(1, net.UserId);
			Assert.Equal(2, net.CheckUser("translator", "trans456", ref message));
			Assert.Equal("登录成功", message);
			Assert.Equal(-1, net.CheckUser("translator", "wrong", ref message));
			Assert.Equal("用户名或密码错误", message);
			// Get1String keeps the text before the first separator and Get2String everything after
			// it, so "1:a:b" splits into "1" and "a:b"; with no separator the second part is
			// empty.
			Assert.Equal("1", net.Get1String("1:a:b", ':'));
			Assert.Equal("a:b", net.Get2String("1:a:b", ':'));
			Assert.Equal("", net.Get2String("no split", ':'));
		}

		[Fact]
		public void KeepsSettingsPerUser()
		{
			Assert.True(net.SetSettingValue(user, "v1"));
			Assert.Equal("v1", net.GetSettingValue(user));
			// An unknown key reads back as an empty string, not null.
			Assert.Equal("", net.GetSettingValue(user + ".missing"));
			// Switching to user 2 hides the value stored for admin, so settings are keyed by user
			// as well as by key.
			net.UserId = 2;
			Assert.Equal("", net.GetSettingValue(user));
		}

		[Fact]
		public void ReadsTheReferenceLists()
		{
			Assert.Contains(net.GetAllDomain(), d => d.engName == "Computer");
			Assert.Contains(net.GetAllLanguage(), l => l.id == 2052 && l.name == "中文");
			Assert.Contains(net.GetAllSpeech(), s => s.shortEngName == "v.");
			Assert.Contains(net.GetAllLanguageInfo(), i => i.Id == 1033 && i.IsSpacedLanguage);
		}

		[Fact]
		public void TheLicenceHeartbeatIsRefused()
		{
			Assert.Equal(-1, net.Login(0, ""));
			Assert.Equal(-1, net.Bump(0, ""));
			Assert.Equal(-1, net.Logout(0, ""));
		}

		[Fact]
		public void AMessageIsReadOnceAndNotAgainAfterItsStamp()
		{
			Message msg = new Message();
			msg.fromUser = "admin";
			msg.toUser = user;
			msg.types = 2;
			msg.content = "你好";
			int id = net.SendMessage(msg);
			Assert.True(id > 0);

			long lastDate;
			// The second argument filters by message type: 3 finds nothing for this type-2
			// message, while -1 matches any type.
			Assert.Empty(net.GetMessage(user, 3, 0, out lastDate));
			Message[] got = net.GetMessage(user, -1, 0, out lastDate);
			Assert.Single(got);
			Assert.Equal(id, got[0].id);
			Assert.Equal("你好", got[0].content);
			Assert.NotEmpty(got[0].createDate);
			Assert.True(lastDate > 0);
			long again;
			// Passing the returned stamp back as the lower bound yields nothing and the same
			// stamp, even though type 2 now matches.
			Assert.Empty(net.GetMessage(user, 2, lastDate, out again));
			Assert.Equal(lastDate, again);
		}

		[Fact]
		public void AFileIsSentInTwoChunksAndReadBackWhole()
		{
			byte[] data = new byte[3000];
			new Random(1).NextBytes(data);
			TransFile file = new TransFile();
			file.fromUser = "admin";
			file.toUser = user;
			file.name = "report.doc";
			file.types = 1;
			file.len = data.Length;
			// The returned name is the handle for every later call on this transfer, or "-1" when
			// the server refuses the file.
			string name = net.InitTransFile(file);
			Assert.NotEqual("-1", name);
			byte[] second = new byte[1000];
			Array.Copy(data, 2000, second, 0, 1000);
			// Chunks are written by offset and count, so only the first 2000 bytes of the
			// 3000-byte buffer go here; each call returns the number of bytes accepted.
			Assert.Equal(2000, net.TransFile(name, 0, 2000, data));
			Assert.Equal(1000, net.TransFile(name, 2000, 1000, second));

			long lastDate;
			TransFile[] files = net.GetUserTransFile(user, -1, 0, out lastDate);
			Assert.Single(files);
			Assert.Equal(name, files[0].name);
			Assert.Equal(3000, files[0].len);
			Assert.Empty(net.GetUserTransFile(user, -1, lastDate, out lastDate));
			byte[] back;
			// Asking for 5000 bytes returns only the 3000 stored, and they match the original
			// exactly.
			Assert.Equal(3000, net.GetFileData(name, 0, 5000, out back));
			Assert.Equal(data, back);

			// Wait reports 0 until the recipient answers and 1 afterwards; once the transfer is
			// cancelled, both waiting and reading on the handle return negative.
			Assert.Equal(0, net.WaitTransFile(name));
			Assert.Equal(0, net.AnswerTransFile(name));
			Assert.Equal(1, net.WaitTransFile(name));
			Assert.Equal(0, net.CancelTransFile(name));
			Assert.True(net.WaitTransFile(name) < 0);
			Assert.True(net.GetFileData(name, 0, 10, out back) < 0);

			// A length of 11 * 1024 * 1024 bytes is above the reported limit of 10, so
			// InitTransFile must refuse it.
			Assert.Equal(10, net.GetMaxTransFileSize());
			file.len = 11 * 1024 * 1024;
			Assert.Equal("-1", net.InitTransFile(file));
		}

		[Fact]
		public void ReadsTheApplicationTypeSwitchesAndNote()
		{
			Assert.True(net.GetIsNeedRecordLog());
			Assert.Equal("Notice", net.GetUserNoteTitle());
			Assert.Contains("stand-in", net.GetUserNoteText());
			Assert.Equal("2.0.0", net.GetAppVerCode());
			Assert.Equal(1, net.GetAppVerType());
			Assert.False(net.GetIsOnlyAsDict());
			Assert.True(net.GetIsEnableTrans());
			Assert.True(net.GetIsEnablePlugTrans());
			Assert.False(net.GetIsEnableIM());
			Assert.False(net.GetIsEnableProjectManager());
			Assert.False(net.GetIsEnableOnlineUpdate(""));
		}

		[Fact]
		public void AnUpdatePackageIsReadWholeAndFinished()
		{
			Assert.Equal("2.0.1", net.GetClientAppVerCode("Client", ""));
			Assert.Equal(20, net.UpdateGetMaxTransFileSize());
			TransFile package = new TransFile();
			package.name = "client-2.0.1.pkg";
			int size;
			// The handle comes back with the package size, and the loop reads 50-byte slices,
			// advancing by the length actually returned, until size bytes are assembled.
			string handle = net.UpdateInitGetFile(package, out size);
			byte[] expected = File.ReadAllBytes(Path.Combine(Helpers.RepoRoot, "stubs", "TransServer", "update", "client-2.0.1.pkg"));
			Assert.Equal(expected.Length, size);
			MemoryStream whole = new MemoryStream();
			byte[] data;
			for (int pos = 0; pos < size; pos += data.Length)
			{
				Assert.True(net.UpdateGetFileData(handle, pos, 50, out data) > 0);
				whole.Write(data, 0, data.Length);
			}
			Assert.Equal(expected, whole.ToArray());
			// Finishing a download closes its handle, so later reads fail. Finishing a handle
			// before anything is read fails, and cancelling succeeds once and fails the second
			// time.
			Assert.Equal(0, net.UpdateFinalGetFile(handle));
			Assert.True(net.UpdateGetFileData(handle, 0, 50, out data) < 0);

			handle = net.UpdateInitGetFile(package, out size);
			Assert.True(net.UpdateFinalGetFile(handle) < 0);
			handle = net.UpdateInitGetFile(package, out size);
			Assert.Equal(0, net.UpdateCancelGetFile(handle));
			Assert.True(net.UpdateCancelGetFile(handle) < 0);

			package.name = "missing.pkg";
			// An unknown package gives "-1" and a size of 0.
			Assert.Equal("-1", net.UpdateInitGetFile(package, out size));
			Assert.Equal(0, size);
		}
	}
}
