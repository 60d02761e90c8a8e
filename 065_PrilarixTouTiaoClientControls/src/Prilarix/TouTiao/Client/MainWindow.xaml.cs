// Written for the App's StartupUri (MainWindow.xaml), which the part lacks: the window only hosts the
// client's MainControl; App.Current.MainWindow is the owner its popups are shown over.
using Prilarix.Control;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : JwWindowMain
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
