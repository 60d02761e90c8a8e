// The account screen's batch and export runner and its header colouring (AccountControl's
// ModuleManager.Instance.RunBatch/RunCustom/SetColumnHeaderColor), which no file held: written from
// those callers, as the sibling client's DAccount.BatchOption (part 030) does the same work: one
// progress per selected account, run in turn while the client's progress popup shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.Ellanix.V4;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public class ModuleManager
    {
        public static readonly ModuleManager Instance = new ModuleManager();

        /// <summary>
        /// Runs the progress that aAction makes for each selected item; a cancelled progress stops
        /// the items not yet run and answers Cancel.
        /// </summary>
        public IResult RunBatch<T>(Func<List<SelectedIndex<T>>> aGetKeys, Func<SelectedIndex<T>, Prilarix.Common.Progress> aAction, string aTitle, string aTip)
        {
            Result<string> result = new Result<string>();
            Prilarix.Common.Progress progress = new Prilarix.Common.Progress(aTitle, null);
            ProgressHelper.ShowProgress(progress, aTitle, aTip, cp =>
            {
                List<SelectedIndex<T>> items = aGetKeys() ?? new List<SelectedIndex<T>>();
                int done = 0;
                foreach (SelectedIndex<T> item in items)
                {
                    if (progress.IsCancel)
                    {
                        break;
                    }
                    aAction(item).Run();
                    cp.ReportProgress(++done, items.Count);
                }
                cp.Complete();
            });
            result.State = progress.IsCancel ? ResultState.Cancel : ResultState.Success;
            return result;
        }

        /// <summary>
        /// Runs an export in the progress popup; the work ends the popup itself (SetResult).
        /// </summary>
        public void RunCustom(string aTitle, string aTip, Action<CustomProgress> aAction, Window aOwner)
        {
            ProgressHelper.ShowProgress(aTitle, aTip, aAction, aOwner);
        }

        /// <summary>
        /// The headers of the grid columns that the column setup lists under aType take the marked
        /// header style (the one the grid gives its sortable columns).
        /// </summary>
        public void SetColumnHeaderColor(ColumnConfigEnum aType, IList<DataGridColumn> aColumns)
        {
            int fixcount;
            var names = (ColumnConfigHelper.GetColumnConfig(new List<ColumnConfigEnum> { aType }, out fixcount) ?? new List<Prilarix.ExControl.ExColumnConfigModel>()).Select(c => c.ColumnName).ToList();
            InvokeHelper.Invoke(() =>
            {
                foreach (var column in aColumns.Where(c => names.Contains(c.SortMemberPath)))
                {
                    column.HeaderStyle = (Style)Application.Current.Resources["ExUserDataGridGridHeaderStyle"];
                }
            });
        }
    }
}
