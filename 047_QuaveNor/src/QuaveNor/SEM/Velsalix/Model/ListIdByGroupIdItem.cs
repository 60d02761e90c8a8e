using System;

namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    ///     通过单元的物料ID列表的返回数据
    /// </summary>
    [Serializable]
    public class ListIdByGroupIdItem
    {
        /// <summary>
        ///     单元Id
        /// </summary>
        public long AdgroupId { get; set; }

        /// <summary>
        ///     物料ID列表
        /// </summary>
        public long[] GroupComponentIds { get; set; }
    }
}
