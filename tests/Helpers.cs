/*
 * Shared helpers for the test project. They locate the output and repository folders, run a
 * program under mono and capture its output, and create a fresh temporary folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The DB tests share the process-wide DBConfig and DBConnectionPoolManager.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	static class Helpers
	{
		public static string BinDir
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		public static string RepoRoot
		{
			get
			{
				string dir = BinDir;
				while (!Directory.Exists(Path.Combine(dir, "stubs")))
				{
					// TrimEnd first drops a trailing '/', because GetDirectoryName of a path
					// ending in '/' returns that same folder and the loop would never climb.
					dir = Path.GetDirectoryName(dir.TrimEnd('/'));
				}
				return dir;
			}
		}

		/// <summary>Runs a program under mono and returns what it printed.</summary>
		public static string RunMono(string exe, string args, string path)
		{
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + args);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.EnvironmentVariables["PATH"] = path;
			using (Process p = Process.Start(info))
			{
				// Standard output is read to the end before WaitForExit, so a full output pipe
				// cannot block the child process.
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}

		public static string NewTempDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}
	}
}
