/*
 * Runs uninst.exe under Mono with the stubs directory first on PATH, so the msiexec found there is
 * run, and expects its output to show the /x uninstall command.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
	public class UninstTests
	{
		[Fact]
		public void StartsTheUninstallThroughMsiexec()
		{
			string path = Path.Combine(Helpers.RepoRoot, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH");
			string output = Helpers.RunMono(Path.Combine(Helpers.BinDir, "uninst.exe"), "", path);
			Assert.Contains("/x {3DF1F941-1D32-4429-9543-1283AAC10101}", output);
		}
	}
}
