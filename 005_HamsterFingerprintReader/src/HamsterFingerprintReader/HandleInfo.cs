namespace HamsterFingerprintReader
{
    /// <summary>
    /// Shares the window's handle, which the reader posts its finger events to, and the window's
    /// view model between the window and the reader code.
    /// </summary>
    internal class HandleInfo
    {
        private static readonly object Lock = new object();
        private static HandleInfo _instance;

        private HandleInfo()
        {
        }

        public static HandleInfo GetInstance()
        {
            lock (Lock)
            {
                return _instance ?? (_instance = new HandleInfo());
            }
        }

        public int Handle { get; set; }
        public MainViewModel MainViewModel { get; set; }
    }
}
