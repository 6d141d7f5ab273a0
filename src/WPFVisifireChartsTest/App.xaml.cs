using System.Windows;

namespace WPFVisifireChartsTest
{
    public partial class App : Application
    {
    }
}
