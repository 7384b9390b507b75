namespace FenlaRa.Signature.Ixnetec {
    using System;
    using System.IO;

    /// <summary>
    /// The outcome log is overwritten with a single word per run, while exceptions are appended to
    /// a separate file in the temp folder.
    /// </summary>
    public static class LogHelper {
        static LogHelper() {
            // Path.GetTempPath ends with a separator, so plain concatenation gives a valid file
            // path.
            ExceptionPath = string.Format(@"{0}{1}", Path.GetTempPath(), "SignatureExceptionLog.txt");
        }

        /// <summary>
        /// Gets or sets the log's full path
        /// </summary>
        public static string FilePath {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the exception log's full path
        /// </summary>
        public static string ExceptionPath {
            get;
            set;
        }

        /// <summary>
        /// Writes a specified message to log
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteToFile(string message) {
            try {
                if (!string.IsNullOrEmpty(FilePath)) {
                    // WriteAllText replaces the whole file, so only the last outcome written
                    // survives.
                    File.WriteAllText(FilePath, message);
                }
            } catch (Exception ex) {
                // A failure to write the outcome is recorded in the exception log instead of being
                // thrown to the caller.
                WriteExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Writes the specified exception to a physical log
        /// </summary>
        /// <param name="exception">The exception to be logged</param>
        public static void WriteExceptionToFile(Exception exception) {
            string errorFormat = "\r\n\r\n{0} : {1} \r\n\r\n{2}\r\n\r\n{3}";
            string error;

            // A null InnerException formats as an empty string.
            error = string.Format(errorFormat, DateTime.Now, exception.Message, exception.InnerException, exception.StackTrace);

            if (!string.IsNullOrEmpty(ExceptionPath)) {
                File.AppendAllText(ExceptionPath, error);
            }
        }

        /// <summary>
        /// Writes "Fail" to the outcome log; other callers write "FAIL", "SUCCESS" or "SKIPPED", so
        /// readers of the log see different casing.
        /// </summary>
        public static void WriteFailure(Exception exception) {
            WriteToFile("Fail");
            WriteExceptionToFile(exception);
        }
    }
}
