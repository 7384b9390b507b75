using System.Windows;

namespace HampsterFingerprintReader
{
    public partial class App : Application
    {
    }
}
