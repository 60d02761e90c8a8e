// The Sogou SEM client's main window, which App.xaml starts (Forms/MainShell.xaml) and which no file held:
// written in the plainest form its callers imply, after the sibling client's MainWindow (part 028): it
// connects to the shell host (AppInitializer), loads the accounts (Accounts.AppConfig.SetAccount), and
// shows MainControl; closing it ends the client through the shell.
using System.ComponentModel;
using System.Windows;
using AppStartup;
using Prilarix.Control;
using Prilarix.Control.Shell;
using Prilarix.Editor.SogouSEM.Client.Controls;

namespace Prilarix.Editor.SogouSEM.Client.Forms
{
    public partial class MainShell : JwWindowMain
    {
        public MainShell()
        {
            InitializeComponent();
            // Without the shell host there is no session: the window closes before any content is built.
            if (!AppInitializer.Initialize())
            {
                this.Close();
                return;
            }
            Prilarix.Editor.SogouSEM.Client.Accounts.AppConfig.SetAccount();
            this.ContentControl_Main.Content = new MainControl();
            this.Closing += MainShell_Closing;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        private void MainShell_Closing(object sender, CancelEventArgs e)
        {
            ShellManager.ToExit(ExitCode.Closed);
        }
    }
}
