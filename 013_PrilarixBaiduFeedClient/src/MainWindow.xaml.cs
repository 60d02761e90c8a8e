using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// Main window of the client (App.xaml's StartupUri); it holds MainControl and starts the
    /// background permission load that the screens read through AppConfig.
    /// </summary>
    public partial class MainWindow : JwWindowMain
    {
        public MainWindow()
        {
            InitializeComponent();
            PermissionLoader.LoadPermissions();
        }
    }
}
