/*
 * Records how the run ended. WriteToFile overwrites the caller-chosen status file with a single
 * word, and exceptions are appended with a timestamp to a fixed file in the temp folder.
 * WriteFailure does both.
 */
using System;
using System.IO;

namespace FenlaRa.Signature.TopazSystems
{
	public static class LogHelper
	{
		public static string FilePath { get; set; }
		public static string ExceptionPath { get; set; }

		static LogHelper()
		{
			ExceptionPath = $"{Path.GetTempPath()}SignatureExceptionLog.txt";
		}

		public static void WriteToFile(string message)
		{
			try
			{
				if (!string.IsNullOrEmpty(FilePath))
				{
					// WriteAllText replaces the whole file, so only the last status written
					// survives.
					File.WriteAllText(FilePath, message);
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToFile(ex);
			}
		}

		public static void WriteExceptionToFile(Exception exception)
		{
			var exceptionMessage = $"\r\n\r\n{DateTime.Now} : {exception.Message} \r\n\r\n{exception.InnerException}\r\n\r\n{exception.StackTrace}";
			if (!string.IsNullOrEmpty(ExceptionPath))
			{
				File.AppendAllText(ExceptionPath, exceptionMessage);
			}
		}

		public static void WriteFailure(Exception exception)
		{
			WriteToFile("Fail");
			WriteExceptionToFile(exception);
		}
	}
}
