// The names the HuiChuan client's senior tag-abstract screen (SEMTagAbstract) gives its log, permission check, column
// save and the edit panel's column names, handing on to what the client has.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client
{
    // jw_do.LogError(text, ex) (SEMTagAbstract): the client's shared log.
    internal static class jw_do
    {
        internal static void LogError(string message, Exception ex) => Log.Logger.Error(message, ex);

        // jw_do.LogError(text) and jw_do.LogError(ex): the message or the error alone.
        internal static void LogError(object message) => Log.Logger.Error(message);
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // ColumnConfigHelper.CheckOperate() (SEMTagAbstract): the permission check before add-parameter and batch add,
    // which stays closed; SaveViewGridColumns(type, columns): the grid's delayed column save.
    public partial class ColumnConfigHelper
    {
        internal static bool CheckOperate() => EditorPermission.Check();

        internal static void SaveViewGridColumns(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => SaveColumnConfig(configType, columns);

        // ExcuteColumnOption(type, columns) (Idea_TopViewVerVideoControl): the same save.
        internal static void ExcuteColumnOption(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => SaveColumnConfig(configType, columns);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    // AutoEdit.GetSameEditorTag() (SEMTagAbstract): the names of the panel's editor fields, as the other screens' forms read them.
    public partial class AutoEdit
    {
        public List<string> GetSameEditorTag() => GetFileLabels();
    }
}
