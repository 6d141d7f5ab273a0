using System.Windows;

namespace WPFVisifireChartsTestest
{
    public partial class App : Application
    {
    }
}
