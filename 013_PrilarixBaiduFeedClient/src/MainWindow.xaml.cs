using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// Main window of the client (App.xaml's StartupUri); it connects to the shell host
    /// (CommonUi.ApiStart, which registers the shell's account and payment handlers), holds
    /// MainControl and starts the background permission load that the screens read through AppConfig.
    /// </summary>
    public partial class MainWindow : JwWindowMain
    {
        public MainWindow()
        {
            InitializeComponent();
            // Without the shell host there is no session: the window closes before any content is
            // built (ApiStart.Start's callers do not continue without the host).
            if (!CommonUi.ApiStart.Start())
            {
                this.Close();
                return;
            }
            PermissionLoader.LoadPermissions();
        }
    }
}
