// The names AccountControl gives the message box, its texts, the usability check, the column save, the summary
// row, the batch run and the detail export, handing on to what the client has.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls
{
    // MessageBoxPlus.Show(text, title, showCancel) (AccountControl): the message box, as MessageHelper shows it.
    internal static class MessageBoxPlus
    {
        internal static bool? Show(string content, string title, bool showCancel) => MessageHelper.ShowConfirm(content, title, showCancel);
    }

    // CommonConstString (AccountControl): the texts of its prompts, column labels and export. No value is shown in
    // the code: the prompts are the screen's own ("请选择账户", "提示"); the column-name endings and their labels
    // (rate, cost per result, count) and the empty-cell text are choices.
    internal static class CommonConstString
    {
        internal const string NotSelectTip = "请选择账户";
        internal const string Tip_Title = "提示";
        internal const string NA = "-";
        internal const string PointSuffix = "_cvr";
        internal const string PointName = "%";
        internal const string FormatSuffix = "_cpa";
        internal const string FormatName = "元";
        internal const string TagSuffix = "_conversion";
        internal const string TagName = "次";
    }
}

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        // ControlHelper.CheckUsable() (AccountControl's refresh, budget and export): whether the signed-in user may
        // work on the accounts; the editor permission the sign-in gave, which stays closed.
        internal static bool CheckUsable() => EditorPermission.Check();

        // ControlHelper.SaveColumnConfig(type, columns) (AccountControl): the grid's delayed column save.
        internal static void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);

        private Helpers.OperationHelper _summaryHelper;

        // controlHelper.GetSummaryRow(grid, command, indexes, summaryColumns, columns) (AccountControl): the grid's
        // summary row, as the report screens build it (OperationHelper.CreateSummaryRow), one helper per screen.
        internal IJwDataGridItem GetSummaryRow(ExGridData grid, Command command, SearchIndex[] searchIndexItems, Dictionary<string, SqlColumn> summaryColumns, Dictionary<string, SqlColumn> columns)
            => (_summaryHelper ??= new Helpers.OperationHelper()).CreateSummaryRow(grid, command, searchIndexItems, summaryColumns, columns);
    }
}

namespace Prilarix.HuiChuan.Client.Helpers
{
    internal partial class OperationHelper
    {
        // OperationHelper.RunSelectedTask (AccountControl's budget edit): one task per selected account behind the
        // client's progress popup, as TaskListProgressHepler.OpenProgress runs them. OperationHelper.cs's own form
        // (on a TaskProgress popup no part holds) stays out with that file.
        internal static Controls.IResult RunSelectedTask<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, Prilarix.Common.IProgress> action, string title = "发布数据")
        {
            List<SelectedIndex<T>> keys = funcGetKeys() ?? new List<SelectedIndex<T>>();
            List<long> positions = keys.Select((key, i) => (long)i).ToList();
            return TaskListProgressHepler.OpenProgress(positions, i => (Prilarix.Common.Progress)action(keys[(int)i]), title);
        }
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class ExportHelper
    {
        // ExportHelper.ExportDetails (AccountControl's 导出明细): the selected keys' day report for the report
        // settings' dates, written to a CSV file, read through the built report reader of the level (1 account,
        // 2 group, 3 plan, 4 idea, 5 keyword), as ExportHelper.MaterialReport's ExportReport reads them. ExportHelper.cs's own form
        // reads an older report layer (Prilarix.HuiChuan.Reports.Report) no part holds and stays out with that file.
        public static void ExportDetails(List<SelectedIndex<long>> _keys, List<SqlColumn> sqlColumns, int keyCount, string _title, int _Hierarchy, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {
            var filepath = DataManager.Methods.GetExportPathEvent();
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                InitialDirectory = filepath,
                FileName = FullfileNameAttachNum(filepath, _title, ".csv"),
                DefaultExt = ".csv",
                Filter = "Csv file (*.csv)|*.csv",
                RestoreDirectory = true
            };
            if (saveFileDialog.ShowDialog() == false)
                return;
            string fileName = saveFileDialog.FileName;
            DataManager.Methods.SetExportPathEvent(new FileInfo(fileName).DirectoryName);
            DateTime bdate = DataManager.Methods.ReportConfig.startDate;
            DateTime edate = DataManager.Methods.ReportConfig.endDate;
            ProgressWindow.ShowDialog(_title, "正在导出csv文档，请稍后...", (progress) =>
            {
                int count = 0;
                progress.ReportProgress(0, _keys.Count);
                using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.Default))
                using (CsvWriter csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
                {
                    sqlColumns.ForEach(column => csv.WriteField(column.Title));
                    csv.NextRecord();
                    foreach (SelectedIndex<long> key in _keys)
                    {
                        foreach (DataReaderItem row in ReadReport(_Hierarchy, bdate, edate, key, sqlColumns.ToArray()).Read())
                        {
                            sqlColumns.ForEach(column => csv.WriteField(getExportConvertValue(row, column)?.ToString() ?? string.Empty));
                            csv.NextRecord();
                        }
                        progress.ReportProgress(++count, _keys.Count);
                    }
                }
                progress.WriteExportCsvLog(count, _keys.Count - count, fileName, _title, "报表管理");
            });
        }

        private static DataReader ReadReport(int hierarchy, DateTime bdate, DateTime edate, SelectedIndex<long> key, SqlColumn[] columns)
        {
            switch (hierarchy)
            {
                case 2: return BGroup.GetGroupReport(bdate, edate, key, columns);
                case 3: return BPlan.GetPlanReport(bdate, edate, key, columns);
                case 4: return BIdea.GetIdeaReport(bdate, edate, key, columns);
                case 5: return BKeyword.GetKeywordReport(bdate, edate, key, columns);
                default: return BAccount.GetAccountReport(bdate, edate, key, columns);
            }
        }
    }
}
