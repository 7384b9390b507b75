using System;
using System.IO;

namespace HamsterFingerprintReader
{
    /// <summary>
    /// The outcome log is overwritten with a single word per run, while exceptions are appended to
    /// a separate file.
    /// </summary>
    internal class Logger
    {
        private static readonly object Lock = new object();
        private static Logger _instance;

        private Logger()
        {
        }

        public static Logger GetInstance()
        {
            lock (Lock)
            {
                return _instance ?? (_instance = new Logger());
            }
        }

        /// <summary>
        /// A failure to write the outcome is recorded in the exception log instead of being thrown.
        /// </summary>
        public void Log(string message)
        {
            try
            {
                if (!string.IsNullOrEmpty(FilePaths.GetInstance().LogPath))
                {
                    File.WriteAllText(FilePaths.GetInstance().LogPath, message);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog(ex);
            }
        }

        public void ExceptionLog(Exception exception)
        {
            var error = string.Format("\r\n\r\n{0} : {1} \r\n\r\n{2}\r\n\r\n{3}", DateTime.Now, exception.Message, exception.InnerException, exception.StackTrace);

            if (!string.IsNullOrEmpty(FilePaths.GetInstance().ExceptionLogPath))
            {
                File.AppendAllText(FilePaths.GetInstance().ExceptionLogPath, error);
            }
        }
    }
}
