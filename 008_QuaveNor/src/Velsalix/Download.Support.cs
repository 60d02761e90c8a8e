using System;
using System.Collections.Generic;
using System.IO;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.Velsalix
{
    /// <summary>
    /// Reads a downloaded Velsalix file (Download's entity and report steps), in the form they build
    /// it: action takes each header title and position, func turns each row with that index into a
    /// model; FromFile hands on to CsvManager.ReadFile, as Report does.
    /// </summary>
    public class MyDataParse<T, Index> where Index : new()
    {
        public Action<string, int, Index> action;
        public Func<int, string[], Index, T> func;

        public IEnumerable<T> FromFile(string file, char split)
        {
            return CsvManager.ReadFile<T, Index>(file, action, func, split);
        }
    }

    /// <summary>
    /// The states of an export task that Download polls (TaskService.getTaskState's status):
    /// generated is the finished state that Report waits for; unGenerated is the empty status that
    /// Report starts from (a choice, no file shows it).
    /// </summary>
    internal static class TaskState
    {
        internal const string generated = "TASK_FINISHED";
        internal const string unGenerated = "";
    }

    /// <summary>
    /// The task kinds whose names Download puts in its local file names (a choice: each is its own
    /// name, no file shows another text).
    /// </summary>
    internal static class TaskType
    {
        internal const string getAllObjects = "getAllObjects";
        internal const string REPORT = "REPORT";
    }

    /// <summary>
    /// The file download step of the Velsalix Download, in its two forms: the signed body from
    /// TaskService.getDownloadHeaderInfo is posted to the file's path (ReportFileDownload); the
    /// account file is then unpacked beside itself and reportDir names that folder (the folder of
    /// the file when it is no archive).
    /// </summary>
    internal static class ProgressDownload
    {
        internal static ProgressState DownVelsalixObejctFileByHttp(this Progress progress, byte[] headers, string path, string localFilePath)
        {
            try
            {
                headers.DownloadFileToCSV(progress, path, localFilePath);
                return ProgressState.Complete;
            }
            catch (Exception ex)
            {
                progress.SetText(ex.Message);
                return ProgressState.Error;
            }
        }

        internal static ProgressState DownVelsalixObejctFileByHttp(this Progress progress, byte[] headers, string path, string localFilePath, out string reportDir)
        {
            reportDir = Path.GetDirectoryName(localFilePath);
            ProgressState state = progress.DownVelsalixObejctFileByHttp(headers, path, localFilePath);
            if (state != ProgressState.Complete)
            {
                return state;
            }
            string dir = Path.Combine(reportDir, Path.GetFileNameWithoutExtension(localFilePath));
            try
            {
                if (UnZipHelper.UnZipFile(localFilePath, dir))
                {
                    reportDir = dir;
                }
            }
            catch (Exception)
            {
                // Not an archive: the file stays where it was downloaded.
            }
            return state;
        }
    }

    // One row of the Velsalix plan, group and keyword report files (Download.DownloadPlanReport,
    // DownloadGroupReport, DownloadKeywordReport), written from those callers in the form of
    // AdapterIdeaReportFile: each value comes from the column that the Download's header mapping
    // recorded for that header (日期, 推广计划名称, 展现量, ...); Device (and, for plans, AccountId)
    // are set by the caller.

    public class AdapterPlanReportFile : BasicAdapterFileVelsalix<PlanReportIndex>, global::QuaveNor.Interface.ISDKModel<PlanReport>
    {
        public AdapterPlanReportFile(string[] values, PlanReportIndex index) : base(values, index) { }

        public int Device { get; set; }

        public long AccountId { get; set; }

        public PlanReport ToModel()
        {
            return new PlanReport
            {
                Device = Device,
                AccountId = AccountId,
                Date = ToDateTime(Index.k2c50QBcMF4),
                PlanName = ToValueOriginal(Index.HFX50iD3tkc),
                Display = ToInt(Index.o3b50JE8lJb),
                Click = ToInt(Index.Ing50K51JpU),
                Cost = ToDouble(Index.jrF50VBiVTs),
            };
        }
    }

    public class AdapterGroupReportFile : BasicAdapterFileVelsalix<GroupReportIndex>, global::QuaveNor.Interface.ISDKModel<GroupReport>
    {
        public AdapterGroupReportFile(string[] values, GroupReportIndex index) : base(values, index) { }

        public int Device { get; set; }

        public GroupReport ToModel()
        {
            return new GroupReport
            {
                Device = Device,
                Date = ToDateTime(Index.bKcNoUcENgn),
                GroupName = ToValueOriginal(Index.ekcNoXL2hSB),
                Display = ToInt(Index.r75NowFdwRj),
                Click = ToInt(Index.tgHNoPok96u),
                Cost = ToDouble(Index.Nd9NoZ41H2R),
            };
        }
    }

    public class AdapterKeywordReportFile : BasicAdapterFileVelsalix<KeywordReportIndex>, global::QuaveNor.Interface.ISDKModel<KeywordReport>
    {
        public AdapterKeywordReportFile(string[] values, KeywordReportIndex index) : base(values, index) { }

        public int Device { get; set; }

        public KeywordReport ToModel()
        {
            return new KeywordReport
            {
                Device = Device,
                Date = ToDateTime(Index.LOENhldAANo),
                KeywordId = ToLong(Index.p9INhOOTRyb),
                Keyword = ToValueOriginal(Index.c1MNhdTBUne),
                Display = ToInt(Index.J2GNhyyp0G4),
                Click = ToInt(Index.vQxNh2P7F4Y),
                Cost = ToDouble(Index.JN8NhvoOLQg),
            };
        }
    }
}

namespace QuaveNor.Velsalix
{
    // One row of the Velsalix account files (Download.DownloadAccountFull: plans, keywords, ideas),
    // written from those callers in the form of AdapterGroupFile: each value comes from the column
    // the Download's header mapping recorded for that header (计划id, 预算, 关键词, 标题, ...).
    // Columns whose codes no file explains (status, device, 推广方式) are not read.

    public class AdapterPlanFile : BasicAdapterFileVelsalix<VelsalixPlanIndex>, global::QuaveNor.Interface.ISDKModel<PlanInfo>
    {
        public AdapterPlanFile(string[] values, VelsalixPlanIndex index) : base(values, index) { }

        public PlanInfo ToModel()
        {
            return new PlanInfo
            {
                PlanId = ToLong(Index.c2t500NFEuI),
                Budget = ToDouble(Index.pqs5012nXN1),
                RegionTarget = ToRegionTarget(Index.PUE50Htq7DH),
                Schedule = ToSchedule(Index.fu250fl8jxO),
                NegativeWords = ToArray(Index.bNH50FSoRbn),
                StartDate = ToDateTime(Index.ONV50Y5v8HP),
                EndDate = ToDateTime(Index.GdX50bjHoQn),
            };
        }
    }

    public class AdapterKeywordFile : BasicAdapterFileVelsalix<VelsalixKeywordIndex>, global::QuaveNor.Interface.ISDKModel<KeywordInfo>
    {
        public AdapterKeywordFile(string[] values, VelsalixKeywordIndex index) : base(values, index) { }

        public KeywordInfo ToModel()
        {
            return new KeywordInfo
            {
                PlanId = ToLong(Index.qG0Nh0hOrny),
                GroupId = ToLong(Index.EmXNh1ff9FW),
                KeywordId = ToLong(Index.DqqNhHb2T6k),
                Price = ToDouble(Index.QQcNhFK29nV),
                Keyword = ToValueOriginal(Index.KCCNhnaCVBe),
                MatchType = ToMatchType(Index.nm5Nh98qQtb),
                PcDestinationUrl = ToValueOriginal(Index.TyINhYWqvlP),
                MobileDestinationUrl = ToValueOriginal(Index.CE4Nhb72c0u),
            };
        }
    }

    public class AdapterIdeaFile : BasicAdapterFileVelsalix<VelsalixIdeaIndex>, global::QuaveNor.Interface.ISDKModel<IdeaInfo>
    {
        public AdapterIdeaFile(string[] values, VelsalixIdeaIndex index) : base(values, index) { }

        public IdeaInfo ToModel()
        {
            return new IdeaInfo
            {
                GroupId = ToLong(Index.iSUNecN16wJ),
                IdeaId = ToLong(Index.y66NeBKeoLi),
                Title = ToValueOriginal(Index.Yt8NeAbecmo),
                Description1 = ToValueOriginal(Index.NVvNeDvfVJn),
                PcDestinationUrl = ToValueOriginal(Index.P8iNeMcYkh7),
                PcDisplayUrl = ToValueOriginal(Index.dWKNe8Xitng),
                MobileDestinationUrl = ToValueOriginal(Index.mPeNeqkZbHx),
            };
        }
    }
}
