using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.QH360
{
    using ReportService = QuaveNor.QH360.Api.ReportService;

    /// <summary>
    /// What Download.cs's steps call and no part holds: the account row the first step
    /// keeps, the report fetches on the built ReportService (as Report.Account does, one page each),
    /// and the CSV read of the account's object files.
    /// </summary>
    public partial class Download : IDownload
    {
        /// <summary>账户信息, kept by the first step for the account write step.</summary>
        List<sem_account> csvList;

        /// <summary>Called with each keyword's 启用状态 as the keywords are written; nothing sets it here.</summary>
        public Action<string> cdata;

        /// <summary>The account's row, from the account info the platform gives.</summary>
        IEnumerable<sem_account> DownloadAccount(Auth auth)
        {
            var info = accountService.getInfo(Convert(auth))?.body;
            if (info == null)
                return null;
            return new[] { new sem_account() { 账户ID = info.uid, 账户名 = info.companyName, 账户余额 = info.balance } };
        }

        static string DateText(DateTime date) => date.ToString("yyyy-MM-dd");

        // The device types the offline report requests take: none for all, pc or wap.
        static string DeviceType(DownReport down) => down.Device == 2 ? "pc" : down.Device == 3 ? "wap" : null;

        static IEnumerable<T> Rows<T>(ReturnArray<T> rt) where T : class, new()
        {
            return rt?.Datas ?? new T[0];
        }

        IEnumerable<AccountReport> downloadAccountReport(Auth auth, DownReport down, Progress getReport)
        {
            return Rows(Results(auth, head => reportService.accountDaily(head, new ReportService.reportAccountDailyRequest()
            {
                startDate = down.StartDate.ToString("yyyyMMdd"),
                endDate = down.EndDate.ToString("yyyyMMdd"),
                type = down.Device == 1 ? "all" : down.Device == 2 ? "pc" : "mobile"
            }), data => data.dailyList == null ? new AccountReport[0] : data.dailyList.Select(a => toAccountReport(a, auth.AccountId, down.Device)).ToArray()));
        }

        IEnumerable<PlanReport> downloadPlanReport(Auth auth, DownReport down, Progress getReport)
        {
            return Rows(Results(auth, head => reportService.campaign(head, new ReportService.reportCampaignRequest()
            {
                startDate = DateText(down.StartDate),
                endDate = DateText(down.EndDate),
                type = DeviceType(down),
                page = 1
            }), data => data.campaignList == null ? new PlanReport[0] : data.campaignList.Select(a => toPlanReport(a, auth.AccountId, down.Device)).ToArray()));
        }

        IEnumerable<GroupReport> downloadGroupReport(Auth auth, DownReport down, Progress getReport)
        {
            return Rows(Results(auth, head => reportService.group(head, new ReportService.reportGroupRequest()
            {
                startDate = DateText(down.StartDate),
                endDate = DateText(down.EndDate),
                type = DeviceType(down),
                page = 1
            }), data => data.groupList == null ? new GroupReport[0] : data.groupList.Select(a => toGroupReport(a, down.Device)).ToArray()));
        }

        IEnumerable<IdeaReport> downloadIdeaReport(Auth auth, DownReport down, Progress getReport)
        {
            return Rows(Results(auth, head => reportService.creative(head, new ReportService.reportCreativeRequest()
            {
                startDate = DateText(down.StartDate),
                endDate = DateText(down.EndDate),
                type = DeviceType(down),
                page = 1
            }), data => data.creativeList == null ? new IdeaReport[0] : data.creativeList.Select(a => toIdeaReport(a, down.Device)).ToArray()));
        }

        IEnumerable<KeywordReport> downloadKeywordReport(Auth auth, DownReport down, Progress getReport)
        {
            return Rows(Results(auth, head => reportService.keyword(head, new ReportService.reportKeywordRequest()
            {
                startDate = DateText(down.StartDate),
                endDate = DateText(down.EndDate),
                page = 1
            }), data => data.keywordList == null ? new KeywordReport[0] : data.keywordList.Select(a => toKeywordReport(a, down.Device)).ToArray()));
        }

        // The search-word rows carry no date, so each day is asked for on its own.
        IEnumerable<SearchwordReport> downloadSearchwordReport(Auth auth, DownReport down, Progress getReport)
        {
            var list = new List<SearchwordReport>();
            for (var day = down.StartDate; day <= down.EndDate; day = day.AddDays(1))
            {
                var date = day;
                list.AddRange(Rows(Results(auth, head => reportService.queryword(head, new ReportService.reportQuerywordRequest()
                {
                    startDate = DateText(date),
                    endDate = DateText(date),
                    type = DeviceType(down),
                    page = 1
                }), data => data.querywordList == null ? new SearchwordReport[0] : data.querywordList.Select(a => toSearchwordReport(a, down.Device, date)).ToArray())));
            }
            return list;
        }

        IEnumerable<GroupRegionReport> downloadRegionReport(Auth auth, DownReport down, Progress getReport)
        {
            return Rows(Results(auth, head => reportService.city(head, new ReportService.reportCityRequest()
            {
                startDate = DateText(down.StartDate),
                endDate = DateText(down.EndDate),
                type = "group",
                page = 1
            }), data => data.cityList == null ? new GroupRegionReport[0] : data.cityList.Select(a => GetRegionReport(a, auth.AccountId, down.Device)).ToArray()));
        }

        IEnumerable<AccountHourReport> downloadAccountHourReport(Auth auth, DownReport down, Progress getReport)
        {
            return Rows(Results(auth, head => reportService.hourList(head, HourRequest(down, "user")),
                data => data.hourList == null ? new AccountHourReport[0] : data.hourList.Select(a => GetAccountHourReport(a, auth.AccountId, down.Device)).ToArray()));
        }

        IEnumerable<PlanHourReport> downloadPlanHourReport(Auth auth, DownReport down, Progress getReport)
        {
            return Rows(Results(auth, head => reportService.hourList(head, HourRequest(down, "campaign")),
                data => data.hourList == null ? new PlanHourReport[0] : data.hourList.Select(a => GetPlanHourReport(a, auth.AccountId, down.Device)).ToArray()));
        }

        static ReportService.reportHourListRequest HourRequest(DownReport down, string type)
        {
            return new ReportService.reportHourListRequest()
            {
                startDate = DateText(down.StartDate),
                endDate = DateText(down.EndDate),
                type = type,
                page = 1
            };
        }

        /// <summary>
        /// The rows of one object file of the account (下载文件目录\&lt;dType&gt;.csv, a header row naming
        /// the columns): a column whose name is a member of T sets it, every column is kept for the
        /// table. No file: no rows.
        /// </summary>
        IEnumerable<T> getCsv<T>(IProgress step, DownloadType dType, Action<T> each = null) where T : sem_row, new()
        {
            var path = Path.Combine(ConstCommon.下载文件目录, dType + ".csv");
            if (!File.Exists(path))
                return new List<T>();
            var list = new List<T>();
            using (var reader = new LumenWorks.Framework.IO.Csv.CsvReader(new StreamReader(path), true))
            {
                var headers = reader.GetFieldHeaders();
                while (reader.ReadNextRecord())
                {
                    var row = new T();
                    var fields = new string[reader.FieldCount];
                    reader.CopyCurrentRecordTo(fields);
                    for (int i = 0; i < headers.Length; i++)
                        row.Set(headers[i], fields[i]);
                    each?.Invoke(row);
                    list.Add(row);
                }
            }
            return list;
        }
    }

    /// <summary>The account's object files (the kinds Download.cs names).</summary>
    public enum DownloadType
    {
        计划,
        计划否定词,
        推广组,
        分组否定词,
        创意,
    }

    public static class ConstCommon
    {
        // Choices: the download folders sit under the program's down-file folder; the progress
        // ranges are a share of 100 for the slow steps and 10 for the quick ones.
        public static string 下载文件目录 = QuaveNor.Config.GetDownFilePath("QH360");
        public static string 下载数据目录 = QuaveNor.Config.GetDownFilePath("QH360Data");
        public const int 进度_慢进度 = 100;
        public const int 进度_快进度 = 10;
    }

    /// <summary>The report tables (their names are a choice: the report kinds).</summary>
    public static class TableName
    {
        public const string AccountReport = "AccountReport";
        public const string PlanReport = "PlanReport";
        public const string GroupReport = "GroupReport";
        public const string IdeaReport = "IdeaReport";
        public const string KeywordReport = "KeywordReport";
        public const string SearchwordReport = "SearchwordReport";
        public const string GroupRegionReport = "GroupRegionReport";
        public const string AccountHourReport = "AccountHourReport";
        public const string PlanHourReport = "PlanHourReport";
    }

    /// <summary>
    /// One row of an account object file: the members the steps read, and every column of the file.
    /// </summary>
    public class sem_row
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        internal void Set(string column, string value)
        {
            var prop = GetType().GetProperty(column);
            if (prop != null && prop.CanWrite)
                prop.SetValue(this, System.Convert.ChangeType(value, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType));
            else
                Values[column] = value;
        }
    }

    public class sem_account : sem_row
    {
        public long 账户ID { get; set; }
        public string 账户名 { get; set; }
        public double 账户余额 { get; set; }
        public string 账户状态 { get; set; }
        public string 账户是否启用 { get; set; }
    }

    public class sem_plan : sem_row { }

    public class sem_plan_negative : sem_row { }

    public class sem_group : sem_row
    {
        public string 群组类型 { get; set; }
    }

    public class sem_group_negative : sem_group { }

    public class sem_group_keyword : sem_row
    {
        public string 状态_启用状态 { get; set; }
    }

    public class sem_idea : sem_row { }

    /// <summary>
    /// Writes rows into a table of the SQLite file sem.db in the folder given (a choice of name): the
    /// table is made from the rows' members and columns when it is not there; values go as
    /// parameters; with ignoreExisting a row the table already holds is skipped.
    /// </summary>
    internal static class DBHelper
    {
        public static int ExecuteInsert<T>(IEnumerable<T> list, string dir, string table, bool ignoreExisting = false)
        {
            var rows = list.ToList();
            if (rows.Count == 0)
                return 0;
            var props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
            var columns = props.Select(p => p.Name)
                .Concat(rows.OfType<sem_row>().SelectMany(r => r.Values.Keys)).Distinct().ToList();
            Directory.CreateDirectory(dir);
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(dir, "sem.db")))
            {
                conn.Open();
                using (var tran = conn.BeginTransaction())
                {
                    var cols = string.Join(",", columns.Select(c => "[" + c + "]"));
                    using (var create = new SQLiteCommand("CREATE TABLE IF NOT EXISTS [" + table + "] (" + cols
                        + (ignoreExisting ? ", UNIQUE(" + cols + ")" : "") + ")", conn, tran))
                        create.ExecuteNonQuery();
                    // Columns a later file brings are added to the table.
                    var have = new HashSet<string>();
                    using (var info = new SQLiteCommand("PRAGMA table_info([" + table + "])", conn, tran))
                    using (var reader = info.ExecuteReader())
                        while (reader.Read()) have.Add(reader.GetString(1));
                    foreach (var c in columns.Where(c => !have.Contains(c)))
                        using (var alter = new SQLiteCommand("ALTER TABLE [" + table + "] ADD COLUMN [" + c + "]", conn, tran))
                            alter.ExecuteNonQuery();
                    var sql = (ignoreExisting ? "INSERT OR IGNORE INTO [" : "INSERT INTO [") + table + "] (" + cols + ") VALUES ("
                        + string.Join(",", columns.Select(c => "?")) + ")";
                    int n = 0;
                    foreach (var row in rows)
                    {
                        using (var cmd = new SQLiteCommand(sql, conn, tran))
                        {
                            for (int i = 0; i < columns.Count; i++)
                            {
                                var prop = props.FirstOrDefault(p => p.Name == columns[i]);
                                object value = prop != null ? prop.GetValue(row)
                                    : (row as sem_row) != null && ((sem_row)(object)row).Values.TryGetValue(columns[i], out var text) ? text : null;
                                cmd.Parameters.Add(new SQLiteParameter() { Value = value ?? DBNull.Value });
                            }
                            n += cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                    return n;
                }
            }
        }
    }
}
