/*
 * Holds the batch-creation settings and counters as static state, so every caller in the process
 * shares one copy. Clear resets both groups: the settings return to fixed defaults (no account
 * list, LINK landing, 转化量 pricing, default enum values) and the five counters return to zero.
 * IsDataEmpty reports true only when all five counters are zero. BatchAddRuleChanged is raised
 * through ToBatchAddRuleChanged, so subscribers can refresh their batch-rule UI after a rule
 * changes.
 */
using QuaveNor.Toutiao;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls
{
    public class BatchAddManager
    {
        public static List<AccItem> AccList { get; set; }
        public static EBatchAddLanding Landing { get; set; }
        public static ELaunchRange LaunchRange { get; set; }
        public static EBatchAddPricing Pricing { get; set; }
        public static EFlowVideoIdeaType? FlowVideoIdeaType { get; set; }

        /// <summary>
        /// 清空所有其设置
        /// </summary>
        private static void ClearProperty()
        {
            //账户列表
            AccList = null;
            Landing = EBatchAddLanding.LINK;
            Pricing = EBatchAddPricing.转化量;
            LaunchRange = default(ELaunchRange);
            // FlowVideoIdeaType is nullable, but this assigns the enum's zero value, not null, so
            // after Clear it still has a value.
            FlowVideoIdeaType = default(EFlowVideoIdeaType);
        }

        /// <summary>
        /// 规则发生变更，该值用于刷新相关批量规则UI
        /// </summary>
        public static event Action BatchAddRuleChanged;
        public static void ToBatchAddRuleChanged()
        {
            // The null-conditional call makes raising the event with no subscribers do nothing.
            BatchAddRuleChanged?.Invoke();
        }

        #region ========批量新建创意派ID数据========
        //创意分组数量
        public static int GroupCount { get; set; } = 0;
        //策略数量
        public static int PolicyCount { get; set; } = 0;
        //定向数量
        public static int TargetCount { get; set; } = 0;
        //程序化数量
        public static int IdeaProgramCount { get; set; } = 0;
        //自定义数量
        public static int IdeaCustomCount { get; set; } = 0;
        /// <summary>
        /// 清空批量新建创意派ID数据
        /// </summary>
        private static void ClearBatchAddData()
        {
            GroupCount = 0;
            PolicyCount = 0;
            TargetCount = 0;
            IdeaProgramCount = 0;
            IdeaCustomCount = 0;
        }
        public static bool IsDataEmpty()
        {
            // Any nonzero counter, including a negative one, makes the data count as non-empty.
            if (0 != GroupCount) return false;
            if (0 != PolicyCount) return false;
            if (0 != TargetCount) return false;
            if (0 != IdeaProgramCount) return false;
            if (0 != IdeaCustomCount) return false;
            return true;
        }
        #endregion

        /// <summary>
        /// 清空管理工具所有数据
        /// </summary>
        public static void Clear()
        {
            // The two resets touch separate properties, so their order does not matter.
            ClearProperty();
            ClearBatchAddData();
        }
    }
}
