// The names the plan screen (PlanControl.InitEvents.cs) gives its run and gate helpers and its column save,
// handing on to what the client has (GroupControl.Names.cs: DialogHelper).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class UtilWindow
    {
        // UtilWindow.OperateFreqCheck() (the batch adds): the edit gate the family's batch adds ask at the same
        // step (DialogHelper.JudgeEdit), which stays closed.
        internal static bool OperateFreqCheck() => DialogHelper.JudgeEdit();

        // UtilWindow.RunSelectedProgress(keys, action, title): one run per selected account behind the progress popup.
        internal static IResult RunSelectedProgress<T>(Func<List<QuaveNor.Model.SelectedIndex<T>>> getKeys, Func<QuaveNor.Model.SelectedIndex<T>, Progress> action, string title)
            => DialogHelper.ProgressWindowShow(getKeys, action, title, null, null);
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // CacheColumnManager.Instance.Save(type, columns) (PlanControl's column header change): the column save.
    internal sealed class CacheColumnManager
    {
        internal static readonly CacheColumnManager Instance = new CacheColumnManager();

        internal void Save(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }
}
