/*
 * Starts GoodBloxApp.exe from the launcher's own directory, then exits at once. With no arguments
 * the app starts with no arguments; otherwise the first argument is stripped of "goodbloxplayer"
 * and colons, Base64-decoded, and passed on as UTF-8 command-line text.
 */
using System;

namespace LauncherXP
{
	internal class Program
	{
		private static void Main(string[] args)
		{
			string version = "1.0";
			Console.Title = "GoodBlox Launcher";
			Console.WriteLine("GoodBlox Launcher " + version);
			if (args.Length < 1)
			{
				Console.ForegroundColor = ConsoleColor.DarkGreen;
				Console.WriteLine("GoodBlox Studio is now starting..");
				System.Diagnostics.Process process = new System.Diagnostics.Process();
				process.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "GoodBloxApp.exe";
				process.Start();
				Console.ForegroundColor = ConsoleColor.DarkGreen;
				Console.WriteLine("GoodBlox Studio is now loading..");
				Environment.Exit(0);
				return;
			}
			// Environment.Exit ends the process inside the first pass, so only args[0] is ever
			// used.
			for (int i = 0; i < args.Length; i++)
			{
				// For example, "goodbloxplayer:QQ==" becomes "QQ==", which decodes to "A".
				// Malformed Base64 throws here, before any launch.
				byte[] array2 = Convert.FromBase64String(Program.ProcessInput(args[i]).Replace("goodbloxplayer", "").Replace(":", ""));
				string commandLine = System.Text.Encoding.UTF8.GetString(array2);
				Console.ForegroundColor = ConsoleColor.DarkGreen;
				Console.WriteLine("GoodBlox Client is now starting..");
				System.Diagnostics.Process process2 = new System.Diagnostics.Process();
				process2.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "GoodBloxApp.exe";
				process2.StartInfo.Arguments = commandLine;
				process2.Start();
				Console.ForegroundColor = ConsoleColor.DarkGreen;
				Console.WriteLine("GoodBlox Client is now loading..");
				Environment.Exit(0);
			}
		}

		/// <summary>
		/// Returns the input unchanged.
		/// </summary>
		private static string ProcessInput(string s)
		{
			return s;
		}
	}
}
