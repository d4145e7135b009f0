using System;
using System.IO;

// This static (or module, in VB .NET terminology) class contains different
// service variables and methods.
// 
public static class ErrorLog
{
	private static string logFileName;
	private static int errorCount;
	static ErrorLog()
	{
		logFileName = Path.Combine(PathProvider.GetApplicationDataFolder(), "Errors.log");
	}

	// Appends a dated line to the log
	public static void ReportError(string message)
	{
		File.AppendAllText(logFileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
		errorCount++;
	}
}
