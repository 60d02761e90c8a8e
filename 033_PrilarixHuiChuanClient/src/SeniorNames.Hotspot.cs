// The names the HuiChuan client's senior hotspot screen (SEMSeniorHotspotControl) gives its log, message box, column
// save and editor check, handing on to what the client has (the client's log, JwMessageBox, the delayed column save,
// the editor permission flag).
using System.Collections.ObjectModel;
using System.Windows.Controls;
using log4net;

namespace Prilarix.HuiChuan.Client
{
    // LocalLog.CurrentLog.Log.Error(...) (SEMSeniorHotspotControl): the client's log.
    internal sealed class LocalLog
    {
        internal static readonly LocalLog CurrentLog = new LocalLog();

        internal ILog Log => LogHelper.Logger;
    }

    // ModuleMessageBox.Instance.ShowInformation(text, caption, showCancel) (SEMSeniorHotspotControl): the message box.
    internal sealed class ModuleMessageBox
    {
        internal static readonly ModuleMessageBox Instance = new ModuleMessageBox();

        internal void ShowInformation(string aText, string aCaption, bool aShowCancel) => Prilarix.Control.JwMessageBox.Show(aText, aCaption, aShowCancel);
    }

    // CommonHelper.CheckEditorScheduleRunning() and CommonHelper.CacheForColumnsConfig(type, columns)
    // (SEMSeniorHotspotControl): the editor permission check before a batch add or a parameter add (closed),
    // and the grid's delayed column save.
    internal static partial class CommonHelper
    {
        internal static bool CheckEditorScheduleRunning() => Common.EditorPermission.Check();

        internal static void CacheForColumnsConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => Common.ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }
}
