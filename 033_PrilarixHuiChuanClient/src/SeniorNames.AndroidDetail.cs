using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;

// The names the HuiChuan client's senior Android-detail screen (SEMSeniorAndroidDetailControl) gives its log, message
// box, share-mode labels, column save and progress popup, handing on to what the client has.

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    // log (SEMSeniorAndroidDetailControl): the screen's logger.
    public partial class SEMSeniorAndroidDetailControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SEMSeniorAndroidDetailControl));
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // JwMessageBoxHelper.Show(text, caption, showCancel) (SEMSeniorAndroidDetailControl): the message box.
    internal static class JwMessageBoxHelper
    {
        internal static void Show(string aText, string aTitle, bool aShowCancel) => Prilarix.Control.JwMessageBox.Show(aText, aTitle, aShowCancel);
    }

    // LabelTextConverter (SEMSeniorAndroidDetailControl): the labels of the share-mode filter (1 shared, 2 independent).
    internal static class LabelTextConverter
    {
        // value chosen: no text is shown in the code; the two share modes the screen's comment names.
        internal const string DisplaySharedActivity = "共享", DisplayIndependenceActivity = "独立";
    }

    // ColumnConfigHelper.Write(type, columns) (SEMSeniorAndroidDetailControl): the grid's delayed column save.
    public partial class ColumnConfigHelper
    {
        internal static void Write(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => SaveColumnConfig(configType, columns);
    }
}

namespace Prilarix.HuiChuan.Client
{
    // ControlHelper.ShowProgress(title, tip, action) (SEMSeniorAndroidDetailControl): the progress popup.
    public partial class ControlHelper
    {
        internal static void ShowProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => new Progress(title).ProgressRun(title, tip, action);
    }
}
