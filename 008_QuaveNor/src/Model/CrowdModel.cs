using QuaveNor.QH360;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// Filter for looking up audience packages; either list can narrow the lookup, and each holds
    /// several ids or names at once.
    /// </summary>
    public class GetCrowdFilter
    {
        /// <summary>
        /// 人群id
        /// </summary>
        public long[] crowdIdList { get; set; }

        /// <summary>
        /// 人群名称
        /// </summary>
        public string[] crowdNameList { get; set; }
    }

    /// <summary>
    /// 人群包查询
    /// </summary>
    public class GetCrowdBindGroupFilter
    {
        /// <summary>
        /// 人群id
        /// </summary>
        public long crowdId { get; set; }

        /// <summary>
        /// 人群名称
        /// </summary>
        public string crowdName { get; set; }
    }
}
