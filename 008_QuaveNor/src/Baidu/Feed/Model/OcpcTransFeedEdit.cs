
/*
 * Carries the optional settings of an OCPC trans feed record, most as nullable values or arrays
 * that callers may leave unset, and turns them into an OcpcTransFeedInfo through ToInfo.
 */
namespace QuaveNor.Baidu.Feed.Model
{
    public class OcpcTransFeedEdit
    {
        public long? AppTransId { get; set; }
        public int? TransFrom { get; set; }
        public string TransName { get; set; }
        public int[] TransTypes { get; set; }
        public string MonitorUrl { get; set; }
        public int? AppType { get; set; }
        public string DownloadUrl { get; set; }
        public string ExposureUrl { get; set; }
        public int? Mode { get; set; }
        public int? TransStatus { get; set; }
        public int[] DeepTransTypes { get; set; }
        public int? Docid { get; set; }
        public string AppName { get; set; }
        public string ApkName { get; set; }
        public long? ChannelId { get; set; }
        /// <summary>
        /// Copies all fifteen properties one-to-one into a new OcpcTransFeedInfo, so unset nulls
        /// stay null; the TransTypes and DeepTransTypes arrays are assigned by reference, so a
        /// later change to either array shows in both objects.
        /// </summary>
        public OcpcTransFeedInfo ToInfo()
        {
            return new OcpcTransFeedInfo()
            {
                AppTransId = AppTransId,
                TransFrom = TransFrom,
                TransName = TransName,
                TransTypes = TransTypes,
                MonitorUrl = MonitorUrl,
                AppType = AppType,
                DownloadUrl = DownloadUrl,
                ExposureUrl = ExposureUrl,
                Mode = Mode,
                TransStatus = TransStatus,
                DeepTransTypes = DeepTransTypes,
                Docid = Docid,
                AppName = AppName,
                ApkName = ApkName,
                ChannelId = ChannelId,
            };
        }
    }
}
