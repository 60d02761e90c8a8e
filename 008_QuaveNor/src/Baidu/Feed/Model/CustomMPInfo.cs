/*
 *  支持创建自定义组件
 */
namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 自定义组件
    /// </summary>
    public class CustomMPInfo
    {
        /// <summary>
        /// Nullable, so an unset ID is distinct from zero.
        /// </summary>
        public long? MpId { get; set; }

        public string MpName { get;set; }
        public EMpType? MpType { get;set; }

        public long[] Mediaids { get; set; }

        /// <summary>
        /// Separate nullable count; nothing here keeps it equal to the length of Mediaids.
        /// </summary>
        public int? MediaIdCount { get; set; }

        public long[] AdgroupFeedIds { get; set; }

        public EFlowType? FlowType { get; set; }
    }
}
