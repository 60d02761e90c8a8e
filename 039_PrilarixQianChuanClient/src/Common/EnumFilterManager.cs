// The choices of the QianChuan screens' enum filters (grid column filters and advanced search), which no
// part holds: written from the client's callers (Group/Plan/Idea/Keyword controls), one list per name
// they read. Each value is the number the client stores for the column (the QianChuan SDK enums'). The
// QianChuan status codes (group, plan, creative) and keyword match types are in no part: those lists are
// empty, so their filters offer nothing to pick.
using System.Collections.Generic;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;

namespace Prilarix.QianChuan.Common
{
    public class EnumFilterManager
    {
        /// <summary>
        /// 广告组预算类型 (as the group create screen sets it)
        /// </summary>
        public static readonly List<MEnumFilterItem> BudgetMode = Items(EBudgetType.NOLIMIT, EBudgetType.DAY);

        /// <summary>
        /// 计划预算类型
        /// </summary>
        public static readonly List<MEnumFilterItem> PlanBudgetMode = Items(EBudgetType.Day, EBudgetType.Total);

        /// <summary>
        /// 营销目标
        /// </summary>
        public static readonly List<MEnumFilterItem> MarketingGoal = Items(EMarketingGoal.VIDEO_PROM_GOODS, EMarketingGoal.LIVE_PROM_GOODS);

        /// <summary>
        /// 营销场景 (the scenes the plan edit tells apart)
        /// </summary>
        public static readonly List<MEnumFilterItem> MarketingScene = Items(EMarketingScene.RECOMMEND, EMarketingScene.FEEDS_LIVE, EMarketingScene.SEARCH);

        /// <summary>
        /// 出价方式
        /// </summary>
        public static readonly List<MEnumFilterItem> PlanBidType = Items(ESmartBidType.Normal, ESmartBidType.Fast, ESmartBidType.Smart);

        /// <summary>
        /// 计划暂停 (the stored operate status: 0 pause, 1 enable)
        /// </summary>
        public static readonly List<MEnumFilterItem> PlanPause = new List<MEnumFilterItem>
        {
            new MEnumFilterItem { Text = "暂停", Value = (int)QuaveNor.Feed.Qianchuan.EOptStatus.DISABLE },
            new MEnumFilterItem { Text = "有效", Value = (int)QuaveNor.Feed.Qianchuan.EOptStatus.ENABLE },
        };

        /// <summary>
        /// 创意暂停 (as the plan's)
        /// </summary>
        public static readonly List<MEnumFilterItem> IdeaPause = PlanPause;

        /// <summary>
        /// 创意素材类型
        /// </summary>
        public static readonly List<MEnumFilterItem> ImageMode = Items(EMaterialType1.VIDEO_PIC, EMaterialType1.VIDEO_PORTRAIT);

        /// <summary>
        /// 创意方式 (custom or programmatic, as the plan edit tells them apart)
        /// </summary>
        public static readonly List<MEnumFilterItem> CreativeMaterialMode = Items(ECreativeMaterialModel.CUSTOM_ADS, ECreativeMaterialModel.Program);

        public static readonly List<MEnumFilterItem> GroupStatus = new List<MEnumFilterItem>();

        public static readonly List<MEnumFilterItem> PlanStatus = new List<MEnumFilterItem>();

        public static readonly List<MEnumFilterItem> IdeaStatus = new List<MEnumFilterItem>();

        public static readonly List<MEnumFilterItem> KeywordMatchType = new List<MEnumFilterItem>();

        static List<MEnumFilterItem> Items(params System.Enum[] values)
        {
            var list = new List<MEnumFilterItem>();
            foreach (var value in values)
            {
                list.Add(new MEnumFilterItem { Text = value.GetAttachBinderData(), Value = System.Convert.ToInt64(value) });
            }
            return list;
        }
    }
}
