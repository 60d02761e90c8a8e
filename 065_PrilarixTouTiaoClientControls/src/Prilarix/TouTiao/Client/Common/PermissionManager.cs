using ExColumnConfigModel = Prilarix.ExControl.ExColumnConfigModel;
using ExGridDataColumn = Prilarix.ExControl.ExGridDataColumn;
using IResult = Prilarix.TouTiao.Client.Controls.Interface.IResult;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Progress = Prilarix.Common.Progress;
using SelectedIndex = QuaveNor.Ellanix.V4.SelectedIndex<long>;

namespace Prilarix.TouTiao.Client.Common
{
    /// <summary>
    /// Stand-in for the permission service, which no part holds (as 036's PermissionManager): it
    /// answers "no permission" to every operation, so the screens' guarded edits, adds and batch tasks
    /// stop at the gate. The batch runners behind the gate hand on to CommonHelper's progress runners;
    /// the column layout is saved through ColumnConfigHelper.
    /// </summary>
    public static class PermissionManager
    {
        public static bool IsAccessible(EPermissionOper oper)
        {
            return false;
        }

        public static bool ProcessOperation(EPermissionOper oper)
        {
            return IsAccessible(oper);
        }

        /// <summary>
        /// Runs one progress per selected index (CommonHelper.ShowPublishProgress).
        /// </summary>
        public static IResult RunSelectedTask(Func<List<SelectedIndex>> getKeys, Func<SelectedIndex, Progress> action, string title)
        {
            return CommonHelper.ShowPublishProgress(getKeys, k => action(k), title);
        }

        public static IResult RunSelectedTasks(Func<List<SelectedIndex>> getKeys, Func<SelectedIndex, List<Prilarix.Common.IProgress>> action, string title = "发布数据")
        {
            return CommonHelper.ShowPublishProgressList(getKeys, action, title);
        }

        // The forms 065 KeywordControl calls (as BaseClientControl): handing on to the gate above.
        public static bool CheckPermission(EPermissionOper oper)
        {
            return ProcessOperation(oper);
        }

        public static IResult ExecuteList<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, List<Prilarix.Common.IProgress>> action, string title = "发布数据")
        {
            return CommonHelper.ShowPublishProgressList(getKeys, action, title);
        }

        /// <summary>
        /// PlanControl's create and copy submits (TouTiao.TableDataOperation) give an answer per key, not a
        /// progress: the key's step runs the action and ends in the answer's state (a QuaveNor answer's status;
        /// any other answer succeeds when there is one).
        /// </summary>
        internal static List<Prilarix.Common.IProgress> AnswerSteps<T, TR>(QuaveNor.Ellanix.V4.SelectedIndex<T> key, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, TR> action, string title)
        {
            Progress step = new Progress(title);
            step.StartRunFunction = (p, parent) =>
            {
                TR answer = action(key);
                QuaveNor.Return ret = answer as QuaveNor.Return;
                bool ok = ret != null ? ret.Status == QuaveNor.EStatus.Success : answer != null;
                return ok ? Prilarix.Common.ProgressState.Success : Prilarix.Common.ProgressState.Fail;
            };
            return new List<Prilarix.Common.IProgress> { step };
        }

        /// <summary>
        /// MainControl's report tab switch: the saved report date range (as LiveRoomReportControl reads it when it
        /// opens) is set on the page's date picker; with none saved the picker keeps its range.
        /// </summary>
        public static void SetValuePicker_JwCalendarFrame_SelectRange(Prilarix.Control.JwCalendarFrame picker)
        {
            var dates = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetBReportSetEvent();
            if (picker == null || dates == null) return;
            picker.SelectedStartDate = dates.startDate;
            picker.SelectedEndDate = dates.endDate;
        }

        /// <summary>
        /// Writes each column's width and display position into the stored setup of the type and
        /// saves it, as the other clients' column savers do.
        /// </summary>
        public static bool SaveColumnConfig(ColumnConfigEnum type, IEnumerable<DataGridColumn> columns)
        {
            Dictionary<int, List<ExColumnConfigModel>> config = ColumnConfigHelper.GetColumnConfig();
            List<ExColumnConfigModel> items;
            if (config == null || !config.TryGetValue((int)type, out items)) return false;
            List<DataGridColumn> list = columns.OrderBy(x => x.DisplayIndex).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                ExGridDataColumn col = list[i] as ExGridDataColumn;
                ExColumnConfigModel item = col == null ? null : items.Find(p => p.ColumnName == ((Prilarix.Control.JwDataGridTemplateColumn)col).ColumnName);
                if (item == null) continue;
                item.Width = col.Width.Value;
                item.Index = i;
            }
            items.Sort((x, y) => x.Index.CompareTo(y.Index));
            return ColumnConfigHelper.SaveColumnConfig(config);
        }
    }
}
