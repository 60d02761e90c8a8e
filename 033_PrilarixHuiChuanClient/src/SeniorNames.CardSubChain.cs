// The names SEMSeniorCardSubChainControl gives the message box, the column save and the share-group check,
// handing on to what the client has (MessageHelper.ShowConfirm, the delayed column save, the editor permission flag).
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Helpers;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client
{
    // IMPrompt.ShowInformationWindow(text, title, errorlog:) (SEMSeniorCardSubChainControl): the message box.
    internal static class IMPrompt
    {
        internal static bool? ShowInformationWindow(string content, string title, bool errorlog = true) => MessageHelper.ShowConfirm(content, title, false);
    }

    // CommonHelper.ApplyShareGroup() and CommonHelper.SaveColumnConfig(type, columns) (SEMSeniorCardSubChainControl):
    // the editor permission check before a batch add or a parameter add (closed), and the grid's delayed column save.
    internal static partial class CommonHelper
    {
        internal static bool ApplyShareGroup() => Common.EditorPermission.Check();

        internal static void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => Common.ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }
}
