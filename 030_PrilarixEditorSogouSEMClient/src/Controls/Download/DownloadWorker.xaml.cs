using System;
using System.Linq;
using System.Windows;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Download
{
    /// <summary>
    /// The account downloads under way (AppConfig.DownAccountPool), in the form of the Baidu SEM
    /// editor's DownloadWorker; no part held this client's view: written from MainControl, which
    /// hooks its two static events.
    /// </summary>
    public partial class DownloadWorker : UserControlPopup
    {
        /// <summary>
        /// Shows or hides the main window's background-download button.
        /// </summary>
        public static Action<bool> ShowBackDownloadButton;
        /// <summary>
        /// Reloads one account (platform, account id) in the left tree once its download ends.
        /// </summary>
        public static Action<int, long> RefreshTree;

        public DownloadWorker()
        {
            InitializeComponent();
            this.Loaded += DownloadWorker_Loaded;
        }

        private void DownloadWorker_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ListBox_Details.ItemsSource = AppConfig.DownAccountPool.ToArray(0, 20).ToList();
            }
            catch (Exception ex) { LogHelper.Log.Error("[DownloadWorker.Loaded]", ex); }
        }

        public override IResult ResultFilter()
        {
            return null;
        }
    }
}
