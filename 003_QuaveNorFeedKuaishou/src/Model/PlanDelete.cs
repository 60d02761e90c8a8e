/*
 * Holds the plan id list sent in a plan delete request; marked serializable.
 */
using QuaveNor.Kuaishou;
using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    [Serializable]
    public class PlanDelete
    {
        /// <summary>
        /// 计划id列表
        /// </summary>
        public long[] PlanIds { get; set; }
    }
}
