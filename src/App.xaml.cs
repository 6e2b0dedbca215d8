using System.Windows;

namespace InfragisticsDataEntryTest {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application {
    }
}
