using System.Windows;

namespace HamsterFingerprintReader
{
    public partial class App : Application
    {
    }
}
