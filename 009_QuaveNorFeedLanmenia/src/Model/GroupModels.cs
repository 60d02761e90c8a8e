using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// HuichuanGroupEditInput
    /// </summary>
    [Serializable]
    public class GroupEdit
    {
        /// <summary>
        /// Every field here is nullable so an edit can carry only the values being changed; a null
        /// field means "not set" rather than a cleared value, and ToInfo passes that null through
        /// unchanged.
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        /// Ids
        /// </summary>
        public long? GroupId { get; set; }
        /// <summary>
        /// 修改的字段-推广组名称，1-30个字符
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 修改的字段-推广组优化目标
        /// </summary>
        public EObjectiveType? ObjectiveType { get; set; }
        /// <summary>
        /// 修改的字段-是否暂停
        /// </summary>
        public bool? Pause { get; set; }
        /// <summary>
        /// 修改的字段-推广组预算
        /// </summary>
        public double? Budget { get; set; }
        /// <summary>
        /// 修改的字段-优先级定向 1[高] -10[低]
        /// </summary>
        public int? Index { get; set; }
        /// <summary>
        /// 修改的字段-搜索词-黑词列表
        /// </summary>
        public string[] NegativeWords { get; set; }
        /// <summary>
        /// 修改的字段-检索词-黑词列表
        /// </summary>
        public string[] NegativeQuerys { get; set; }
        /// <summary>
        /// 修改的字段-推广日期类型
        /// </summary>
        public EDeliveryMode? DeliveryMode { get; set; }
        /// <summary>
        /// Schedule 投放时间定向 
        /// </summary>
        public ScheduleType Schedule { get; set; } = null;
        /// <summary>
        /// 修改的字段-是否投放至全地域
        /// </summary>
        public ERegionType? AllRegion { get; set; }
        /// <summary>
        /// Regions地域定向
        /// </summary>
        public int[] Regions { get; set; }

        /// <summary>
        /// 转Info
        /// </summary>
        /// <returns></returns>
        public GroupInfo ToInfo()
        {
            // Copies every settable field one to one, including the arrays and Schedule by
            // reference, so the new GroupInfo shares those objects with this edit: changing an
            // element of Regions or the schedule through one object is seen through the other.
            // Nullable fields that are null stay null.
            return new GroupInfo()
            {
                AccountId = this.AccountId,
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                Index = this.Index,
                ObjectiveType = this.ObjectiveType,
                Pause=this.Pause,
                Budget=this.Budget,
                NegativeWords = this.NegativeWords,
                NegativeQuerys = this.NegativeQuerys,
                DeliveryMode = this.DeliveryMode,
                Schedule = this.Schedule,
                AllRegion = this.AllRegion,
                Regions = this.Regions
            };
        }
    }

    /// <summary>
    /// HuichuanGroupInfo
    /// </summary>
    [Serializable]
    public class GroupInfo
    {
        /// <summary>
        /// AccountId
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        /// Ids
        /// </summary>
        public long? GroupId { get; set; }
        /// <summary>
        /// 推广组名称，1-30个字符
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 推广组优化目标
        /// </summary>
        public EObjectiveType? ObjectiveType { get; set; }
        /// <summary>
        /// 推广日期类型
        /// </summary>
        public EDeliveryMode? DeliveryMode { get; set; }
        /// <summary>
        /// Schedule 投放时间定向 
        /// </summary>
        public ScheduleType Schedule { get; set; } = null;
        /// <summary>
        /// 是否投放至全地域
        /// </summary>
        public ERegionType? AllRegion { get; set; }
        /// <summary>
        /// Regions地域定向[]
        /// </summary>
        public int[] Regions { get; set; }
        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool? Pause { get; set; }
        /// <summary>
        /// 优先级定向 1[高] -10[低]
        /// </summary>
        public int? Index { get; set; }
        /// <summary>
        /// 推广组预算
        /// </summary>
        public double? Budget { get; set; }

        /// <summary>
        /// 落地页预算状态 0 ：预算充足 1：预算不足够最低投资金额 2：预算为 0
        /// </summary>
        public int? FinanceState { get; set; }
        /// <summary>
        /// 搜索词-黑词列表
        /// </summary>
        public string[] NegativeWords { get; set; }
        /// <summary>
        /// 检索词-黑词列表
        /// </summary>
        public string[] NegativeQuerys { get; set; }

        /// <summary>
        /// 转Edit
        /// </summary>
        /// <returns></returns>
        public GroupEdit ToEdit()
        {
            // Inverse of GroupEdit.ToInfo, but FinanceState has no counterpart on GroupEdit and is
            // dropped, so an Info to Edit to Info round trip always comes back with FinanceState
            // null. Arrays and Schedule are shared by reference, not copied.
            return new GroupEdit()
            {
                AccountId = this.AccountId,
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                Index = this.Index,
                ObjectiveType = this.ObjectiveType,
                Pause=this.Pause,
                Budget=this.Budget,
                NegativeWords = this.NegativeWords,
                NegativeQuerys = this.NegativeQuerys,
                DeliveryMode = this.DeliveryMode,
                Schedule = this.Schedule,
                AllRegion = this.AllRegion,
                Regions = this.Regions
            };
        }
    }

    /// <summary>
    /// HuichuanGroupInfo
    /// </summary>
    public class GroupSimpleInfo
    {
        /// <summary>
        /// 推广组id
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 推广组名称，1-30个字符
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 是否暂停;True：暂停，False：不暂停
        /// </summary>
        public bool? Pause { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }
    }

    /// <summary>
    /// Query for a group list. Ids are read according to IdType, which the constructor sets to
    /// EIdType.Group, so a query built without setting IdType looks groups up by group id.
    /// </summary>
    [Serializable]
    public class GroupList
    {
        /// <summary>
        /// Null or empty is allowed by this type; nothing here checks or removes duplicate ids.
        /// </summary>
        public long[] Ids { get; set; }
        public EIdType IdType { get; set; }
        /// <summary>
        /// Page and PageSize stay null unless set, and no default or range is applied in this
        /// class.
        /// </summary>
        public int? Page { get; set; }
        public int? PageSize { get; set; }
        /// <summary>
        /// Field names to return; left null by the constructor.
        /// </summary>
        public System.Collections.Generic.List<string> Fields { get; set; }
        /// <summary>
        /// Only IdType gets a default; every other member keeps its type default (null), so callers
        /// that depend on Fields being a list must create it themselves.
        /// </summary>
        public GroupList()
        {
            this.IdType = EIdType.Group;
        }
    }

    /// <summary>
    /// GroupReport
    /// </summary>
    public class GroupReport : BaseReport
    {
        /// <summary>
        /// ACCOUNT_ID TINYINT
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// GROUP_ID BIGINT(20)   
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// GROUP_NAME VARCHAR(50)  
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// DELIVERY_MODE TINYINT  
        /// </summary>
        public int DeliveryMode { get; set; }

        /// <summary>
        /// OBJECTIVE_TYPE CHAR(1)  
        /// </summary>
        public int ObjectiveType { get; set; }
    }
}
