using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// The names 013 ModuleCopyGroup gives the target-account lookups above (it calls this class
    /// MyClass), handing on to them.
    /// </summary>
    internal partial class CommonFunction
    {
        internal static DataReaderItem GetGroupIdByGroupName(long accId, long pid, string groupName) => GetGroupItem(accId, pid, groupName);

        internal static long TarConvNameUseIds(long accId, string transName) => GetOcpcPackageId(accId, transName);

        internal static long TarAtpfeedIdUseIds(long accId, string atpFeedName) => GetAudiencePackageId(accId, atpFeedName);

        internal static List<long> ArrTarIdUseIds(long accId, List<string> packageNames) => GetCrowdPackageIds(accId, packageNames);
    }
}

namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// The value readers and the log that the reads above use and no piece declares, written from
    /// them: the stored cells are the JSON text of the model's arrays and objects, or the number.
    /// </summary>
    internal partial class CommonFunction
    {
        private static string[] ToStr(DataReaderValue value) => MyJson.Deserialize<string[]>(value.Value as string);

        private static int? ToInt(DataReaderValue value) => value.Value == null ? null : MyConvert.ToInt(value.Value.ToString(), 0);

        private static long? ToStringValue(DataReaderValue value) => value.Value == null ? null : MyConvert.ToLong(value.Value.ToString(), 0L);

        private static double? ToDecimal(DataReaderValue value) => value.Value == null ? null : MyConvert.ToDouble(value.Value.ToString(), 0D);

        private static string ToText(DataReaderValue value) => value.Value?.ToString();

        private static QuaveNor.Baidu.Feed.Model.CustomArea[] ToCustomAreaText(DataReaderValue value) => MyJson.Deserialize<QuaveNor.Baidu.Feed.Model.CustomArea[]>(value.Value as string);

        private static QuaveNor.Baidu.Feed.Model.App ToAppValue(DataReaderValue value) => MyJson.Deserialize<QuaveNor.Baidu.Feed.Model.App>(value.Value as string);

        private static class LogProvider
        {
            internal static log4net.ILog Logger => Log.Create();
        }
    }
}
