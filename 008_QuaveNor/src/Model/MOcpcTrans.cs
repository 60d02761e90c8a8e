/*
 * Plain data holder with settable properties and no logic or validation; values are stored exactly
 * as assigned.
 */
namespace QuaveNor.Model
{
    public class MOcpcTrans
    {
        public long appTransId { get; set; }
        public int transFrom { get; set; }
        public string transName { get; set; }
        /// <summary>
        /// Unset arrays and strings stay null rather than empty, so check before iterating.
        /// </summary>
        public int[] transTypes { get; set; }
        public string monitorUrl { get; set; }
        public int appType { get; set; }
        public string downloadUrl { get; set; }
        public string exposureUrl { get; set; }
        public int mode { get; set; }
        public int transStatus { get; set; }
        public int[] deepTransTypes { get; set; }
        /// <summary>
        /// Unlike the long appTransId, this is an int.
        /// </summary>
        public int docid { get; set; }
        public string appName { get; set; }
        public string apkName { get; set; }
        public int channelId { get; set; }
    }
}
