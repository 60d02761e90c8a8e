using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using DataManager = Prilarix.Baidu.Feed.Bll.DataManager;
using BaiduFeedManager = Prilarix.Data.V3.BaiduFeed.BaiduFeedManager;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// The members SmartExport (ExportHelper.SmartExportGrid) calls, written from it: the plans it exports (the
    /// database that DataManager.DB.Open("") opens), their apps, the rows it writes, and the texts
    /// of the plan fields.
    /// </summary>
    public partial class ExportHelper
    {
        private static List<BaiduFeedManager.PlanInfo> GetImportList() => DataManager.DB.Open("").BaiduFeed_PlanListGet(null).ReadList<BaiduFeedManager.PlanInfo>();

        private static List<long> GetAppids() => BaiduFeedManager.GetChannelIds(0);

        private static List<ExportCsvModel> TransModel(BaiduFeedManager.PlanInfo[] plans) => plans.Select(plan => new ExportCsvModel
        {
            PlanId = plan.PlanId,
            PlanName = plan.PlanName,
            TargetWord = string.Join(",", plan.TargetWord),
            TargetWordExclude = string.Join(",", plan.TargetWordExclude),
            GoodWord = plan.GoodWord,
            CreativeClick = plan.CreativeListClick?.Values.Sum() ?? 0,
        }).ToList();

        /// <summary>
        /// Inverse of GetSubject. Unknown codes give null.
        /// </summary>
        private static string GetSubjectDesc(int a)
        {

            switch (a)
            {
                case 1:
                    return ESubject.Websitelinks.GetAttachBinderData();
                case 3:
                    return ESubject.AndroidAPP.GetAttachBinderData();
                case 2:
                    return ESubject.IOSAPP.GetAttachBinderData();
                case 7:
                    return ESubject.Ecommercestore.GetAttachBinderData();
            }

            return null;
        }

        /// <summary> The number of places in a comma-separated place list. </summary>
        private static string GetPlaceNumber(string placeList) => (placeList ?? "").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Length.ToString();

        /// <summary> Inverse of GetBgtctltype (ExportHelper.FastAdd). Unknown codes give null. </summary>
        private static string GetBgtctltypeDesc(int bgtctltype)
        {
            switch (bgtctltype)
            {
                case 0:
                    return ConstbgtctlType.Standard;
                case 1:
                    return ConstbgtctlType.Balanceddelivery;
                case 2:
                    return ConstbgtctlType.Showfirst;
            }
            return null;
        }
    }

    /// <summary> One exported plan row of SmartExport. </summary>
    public class ExportCsvModel
    {
        public long PlanId { get; set; }
        public string PlanName { get; set; }
        public string TargetWord { get; set; }
        public string TargetWordExclude { get; set; }
        public long GoodWord { get; set; }
        public long CreativeClick { get; set; }
    }

    /// <summary> Writes a CSV file: the header of a row type, then rows appended to it. </summary>
    public static class CsvWriterHelper
    {
        public static void WriteHeader<T>(string fileName)
        {
            using (var writer = new StreamWriter(fileName, false, System.Text.Encoding.UTF8))
            using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
            {
                csv.WriteHeader<T>();
                csv.NextRecord();
            }
        }

        public static void WriteRecords<T>(IEnumerable<T> records, string fileName)
        {
            using (var writer = new StreamWriter(fileName, true, System.Text.Encoding.UTF8))
            using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
            {
                csv.WriteRecords(records);
            }
        }
    }

    /// <summary> The length of a text in words as Baidu counts them: a full-width character is one word, a half-width one half a word. </summary>
    public static class WordCountCalculator
    {
        /// <param name="halfWidthAsHalf">true: two half-width characters make one word (rounded up); false: every character is one.</param>
        public static long GetWordCount(string text, bool halfWidthAsHalf)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            if (!halfWidthAsHalf)
            {
                return text.Length;
            }
            long halves = text.Sum(c => c > 0x7F ? 2 : 1);
            return (halves + 1) / 2;
        }
    }

    /// <summary> The export log entry (DataManager.DB.OpenStatistics("ReportLog")). </summary>
    public class ReportLog
    {
        public int ReportType { get; set; }
        public int ExportType { get; set; }
        public int PlanCount { get; set; }
        public string FileName { get; set; }
        public string Header { get; set; }
        public string HeaderFields { get; set; }
    }

    /// <summary> The SDK model SmartExport declares and leaves unset. </summary>
    public interface ISdk
    {
    }

    /// <summary> Targeting word types: an excluded word, stored as its number. </summary>
    public enum BaiduKeywordType
    {
        Exclude
    }

    /// <summary>
    /// Resource texts SmartExport shows: the resource table is not part of these sources, so each
    /// answers "#" and its key, as the client's hidden-string lookups do.
    /// </summary>
    internal static class Resources
    {
        internal static string DataManager_Message_AtLeastOneRecord => "#" + nameof(DataManager_Message_AtLeastOneRecord);
    }

    internal static class Loger
    {
        internal static void Error(string message, System.Exception ex) => LogHelper.Log.Error(message, ex);
    }
}
