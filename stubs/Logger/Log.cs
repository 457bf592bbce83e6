// Stands in for Nit.CalraVia.Common.Logger.Log, the maker's logger from another of its
// products (CalraVia), which cannot be had. Core.Open(..., true) calls Log.Open and
// Core.Close() calls Log.Close(); this replacement appends one line for each to the
// text file <name>.log in the temporary folder (Path.GetTempPath()).
using System;
using System.IO;

namespace Nit.CalraVia.Common.Logger
{
	public static class Log
	{
		private static readonly object logLock = new object();
		private static string fileName = null;

		public static void Open(string name, int major, int minor, int build)
		{
			lock (logLock)
			{
				fileName = Path.Combine(Path.GetTempPath(), name + ".log");
				Write(name + " " + major + "." + minor + "." + build + " log opened");
			}
		}

		public static void Close()
		{
			lock (logLock)
			{
				if (fileName == null)
					return;
				Write("log closed");
				fileName = null;
			}
		}

		private static void Write(string text)
		{
			File.AppendAllText(fileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
		}
	}
}
