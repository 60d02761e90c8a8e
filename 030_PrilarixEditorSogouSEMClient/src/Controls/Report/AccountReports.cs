// The report panels under the Sogou account grid (AccountControl.xaml names them: MyTotalReport,
// MyConvReport, MyClickReport, MyCostReport, MyQuerywordReport, MyRegionReport, MyKeywordReport,
// MyAccountDayReport), which no file of this part held: written in the plainest form their caller implies.
// AccountControl hands each the chosen account ids (SetDataSource); a panel reads the local report tables
// of those accounts for the saved report range and device (DataManager's report settings, seven days to
// yesterday when none are saved, as CustomReport does) and lists the figures per day. The search-term and
// region panels are named in the view only and get no data from their caller.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Bll;
using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Report
{
    /// <summary>
    /// One row of a report panel: a day (or the total) and its figures.
    /// </summary>
    public class ReportRow
    {
        public string 日期 { get; set; }
        public long 展现 { get; set; }
        public long 点击 { get; set; }
        public double 消费 { get; set; }
        public long 转化 { get; set; }
    }

    /// <summary>
    /// A titled grid of report rows; the panels below fill it from the local report tables.
    /// </summary>
    public abstract class ReportPanel : UserControl
    {
        protected readonly DataGrid Grid_Report = new DataGrid() { AutoGenerateColumns = true, IsReadOnly = true, CanUserAddRows = false, MaxHeight = 240 };

        protected ReportPanel(string title)
        {
            var panel = new DockPanel() { Margin = new Thickness(5) };
            var header = new TextBlock() { Text = title, Margin = new Thickness(0, 0, 0, 5) };
            DockPanel.SetDock(header, Dock.Top);
            panel.Children.Add(header);
            panel.Children.Add(Grid_Report);
            this.Content = panel;
        }

        /// <summary>
        /// Reads the report of the given accounts on a pool thread and shows it; a null or empty list
        /// leaves the panel as it is.
        /// </summary>
        public void SetDataSource(List<long> aAccIDs)
        {
            if (aAccIDs == null || aAccIDs.Count == 0) return;
            var accIds = aAccIDs.ToList();
            ThreadPoolHelper.Work(() =>
            {
                try
                {
                    var config = DataManager.Methods.GetReportSetEvent() ?? new MReportConfig()
                    {
                        startDate = DateTime.Now.AddDays(-7),
                        endDate = DateTime.Now.AddDays(-1),
                        device = 0,
                    };
                    var rows = Load(accIds, config);
                    InvokeHelper.Invoke(() => Grid_Report.ItemsSource = rows, this);
                }
                catch (Exception ex)
                {
                    Log4NetHelper.Error("读取报表失败", ex);
                }
            });
        }

        protected abstract List<ReportRow> Load(List<long> accIds, MReportConfig config);

        /// <summary>
        /// Day rows of a report table for the given accounts, summed over the accounts; both date
        /// bounds are inclusive, compared as integer days.
        /// </summary>
        protected static List<ReportRow> ReadDays(List<long> accIds, MReportConfig config, Prilarix.Data.V3.SEM.TableReport table,
            Func<long, WhereBuilder, SqlColumn[], DataReader> read)
        {
            var days = new SortedDictionary<int, ReportRow>();
            foreach (var accId in accIds)
            {
                var where = new WhereBuilder();
                where.And(table.Day >= config.startDate.GetDay());
                where.And(table.Day <= config.endDate.GetDay());
                where.And(table.Device == config.device);
                var reader = read(accId, where, new SqlColumn[] { table.Day, table.Display, table.Click, table.Cost });
                if (reader == null) continue;
                foreach (DataReaderItem item in reader.Read())
                {
                    int day = item[table.Day];
                    ReportRow row;
                    if (!days.TryGetValue(day, out row))
                        days[day] = row = new ReportRow() { 日期 = DateTimeHelper.GetDateTimeByDay(day).ToString("yyyy-MM-dd") };
                    row.展现 += (long)item[table.Display];
                    row.点击 += (long)item[table.Click];
                    row.消费 += (double)item[table.Cost];
                }
            }
            return days.Values.ToList();
        }
        protected static List<ReportRow> ReadAccountDays(List<long> accIds, MReportConfig config)
        {
            return ReadDays(accIds, config, Sem.AccountReport, (id, where, cols) => BReport.GetAccountReport(id, where, cols));
        }
    }

    /// <summary>
    /// 账户汇总: one row with the totals of the range.
    /// </summary>
    public class AccountReport : ReportPanel
    {
        public AccountReport() : base("账户汇总") { }
        protected override List<ReportRow> Load(List<long> accIds, MReportConfig config)
        {
            var days = ReadAccountDays(accIds, config);
            return new List<ReportRow>()
            {
                new ReportRow() { 日期 = "合计", 展现 = days.Sum(a => a.展现), 点击 = days.Sum(a => a.点击), 消费 = days.Sum(a => a.消费) }
            };
        }
    }

    /// <summary>
    /// 分日报表: the account report per day.
    /// </summary>
    public class AccountDayReport : ReportPanel
    {
        public AccountDayReport() : base("分日报表") { }
        protected override List<ReportRow> Load(List<long> accIds, MReportConfig config)
        {
            return ReadAccountDays(accIds, config);
        }
    }

    /// <summary>
    /// 点击报表: clicks per day.
    /// </summary>
    public class ClickReport : ReportPanel
    {
        public ClickReport() : base("点击") { }
        protected override List<ReportRow> Load(List<long> accIds, MReportConfig config)
        {
            return ReadAccountDays(accIds, config).Select(a => new ReportRow() { 日期 = a.日期, 点击 = a.点击 }).ToList();
        }
    }

    /// <summary>
    /// 消费报表: cost per day.
    /// </summary>
    public class CostReport : ReportPanel
    {
        public CostReport() : base("消费") { }
        protected override List<ReportRow> Load(List<long> accIds, MReportConfig config)
        {
            return ReadAccountDays(accIds, config).Select(a => new ReportRow() { 日期 = a.日期, 消费 = a.消费 }).ToList();
        }
    }

    /// <summary>
    /// 转化报表: conversions per day from the account conversion report.
    /// </summary>
    public class ConvReport : ReportPanel
    {
        public ConvReport() : base("转化") { }
        protected override List<ReportRow> Load(List<long> accIds, MReportConfig config)
        {
            var table = Sem.AccountReportConvert;
            var days = new SortedDictionary<int, ReportRow>();
            foreach (var accId in accIds)
            {
                var where = new WhereBuilder();
                where.And(table.Day >= config.startDate.GetDay());
                where.And(table.Day <= config.endDate.GetDay());
                where.And(table.Device == config.device);
                var reader = BReport.GetAccountConvReport(accId, where, table.Day, table.Conv);
                if (reader == null) continue;
                foreach (DataReaderItem item in reader.Read())
                {
                    int day = item[table.Day];
                    ReportRow row;
                    if (!days.TryGetValue(day, out row))
                        days[day] = row = new ReportRow() { 日期 = DateTimeHelper.GetDateTimeByDay(day).ToString("yyyy-MM-dd") };
                    row.转化 += (long)item[table.Conv];
                }
            }
            return days.Values.ToList();
        }
    }

    /// <summary>
    /// 关键词报表: the keyword report of the accounts per day.
    /// </summary>
    public class KeywordReport : ReportPanel
    {
        public KeywordReport() : base("关键词") { }
        protected override List<ReportRow> Load(List<long> accIds, MReportConfig config)
        {
            return ReadDays(accIds, config, Sem.KeywordReport, (id, where, cols) =>
            {
                var cmd = Sem.KeywordReport.Select(cols);
                cmd.WhereBuilder = where;
                return cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(id));
            });
        }
    }

    /// <summary>
    /// 搜索词报表: named in the account view only; its caller hands it no data.
    /// </summary>
    public class QuerywordReport : ReportPanel
    {
        public QuerywordReport() : base("搜索词") { }
        protected override List<ReportRow> Load(List<long> accIds, MReportConfig config)
        {
            return new List<ReportRow>();
        }
    }

    /// <summary>
    /// 地域报表: named in the account view only; its caller hands it no data.
    /// </summary>
    public class RegionReport : ReportPanel
    {
        public RegionReport() : base("地域") { }
        protected override List<ReportRow> Load(List<long> accIds, MReportConfig config)
        {
            return new List<ReportRow>();
        }
    }
}
