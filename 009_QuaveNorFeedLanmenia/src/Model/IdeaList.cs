using System;
using System.Collections.Generic;


namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Query for a page of creatives. What the values in Ids mean depends on IdType.
    /// </summary>
    [Serializable]
    public class IdeaList
    {
        /// <summary>
        /// 内层ID列表，当idType=1时表示推广计划ID列表，当idType=2时表示推广单元ID列表，当idType=3时表示创意ID列表
        /// </summary>
        public long[] Ids { get; set; }

        /// <summary>
        /// 当前页数
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// 集合类别，1:推广计划，2:推广单元，3:创意
        /// </summary>
        public EIdType IdType { get; set; }

        /// <summary>
        /// 字段过滤列表：IdeaId, PlanId, GroupId, Style, ShowMode, 
        /// ClickMonitorUrl, ExposureMonitorUrl, RefuseReason, Content, Paused, VideoId, b1_img, AttachCreative, State, InvalidReasonList
        /// </summary>
        public List<string> Fields { get; set; }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long? planId { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public IdeaList()
        {
            // The default is Idea, so Ids are read as creative ids unless IdType is set to plan or
            // group.
            IdType = EIdType.Idea;
        }
    }
}
