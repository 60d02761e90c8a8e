using System;
using System.Linq;
using System.Windows;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// The uploads under way (AppConfig.UploadPool), in the form of the Baidu SEM editor's UploadSet;
    /// no part held this client's view: written from MainControl, which hooks its two static events.
    /// </summary>
    public partial class UploadSet : UserControlPopup
    {
        public static Action RefreshGrid;
        public static Action<int, long> RefrshTree;

        public UploadSet()
        {
            InitializeComponent();
            this.Loaded += (s, e) =>
            {
                try { ListBox_Details.ItemsSource = AppConfig.UploadPool.ToArray(0, 20).ToList(); }
                catch (Exception ex) { LogHelper.Log.Error("[UploadSet.Loaded]", ex); }
            };
        }

        public override IResult ResultFilter()
        {
            return null;
        }
    }
}
