namespace HamsterFingerprintReader
{
    /// <summary>
    /// The paths the window takes from its arguments: where the JPEG is saved, where the outcome
    /// word is written, and where exceptions are appended.
    /// </summary>
    internal class FilePaths
    {
        private static readonly object Lock = new object();
        private static FilePaths _instance;

        private FilePaths()
        {
        }

        public static FilePaths GetInstance()
        {
            lock (Lock)
            {
                return _instance ?? (_instance = new FilePaths());
            }
        }

        public string SavePath { get; set; }
        public string LogPath { get; set; }
        public string ExceptionLogPath { get; set; }
    }
}
