/*
 * Supplies option lists that pair a display text with a numeric value for plan, creative, billing,
 * conversion and status fields. Most lists are static read-only fields built once when the class
 * is first used. For the enum-backed lists, the text comes from ToDesc() and the value is the enum
 * member cast to long. BindLevel, IdeaStatus and ComponentStatus instead rebuild a fresh list from
 * every member of their enum on each call, taking the text from GetAttachBinderData(). The
 * int-to-text dictionaries map stored codes back to labels. ConvertNameToType backs
 * GetConvertTypeByName, which turns a conversion-type name into its code and logs names it does
 * not know.
 */
using System;
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;

using Prilarix.Common.Extensions;
// The state list is the HuiChuan one (its members carry the texts IdeaStatus() reads).
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan
{
    /// <summary>
    /// Every member is static and nothing is kept per instance, so callers read the fields
    /// directly. The readonly modifier fixes only each field's reference. An Add, Remove or index
    /// assignment on one of these shared lists or dictionaries changes it for every later reader in
    /// the process.
    /// </summary>
    public class EnumFilterManager
    {
        /// <summary>
        /// 财务状态
        /// </summary>
        public readonly static List<MEnumFilterItem> FinanceStates = new List<MEnumFilterItem> { new MEnumFilterItem
            {
                // Entries appear in the order written here. Value is the EFinanceStatus member
                // cast to long, so a selected item's Value can be cast back to that enum. Text
                // depends on the description ToDesc() finds on each member.
                Text=EFinanceStatus.Normal.ToDesc(),
                Value=(long)EFinanceStatus.Normal
            },
              new MEnumFilterItem
            {
                Text=EFinanceStatus.NoMoney.ToDesc(),
                Value=(long)EFinanceStatus.NoMoney
            },
              new MEnumFilterItem
            {
                Text=EFinanceStatus.NoPay.ToDesc(),
                Value=(long)EFinanceStatus.NoPay
            },
             new MEnumFilterItem
            {
                Text=EFinanceStatus.TimeLimit.ToDesc(),
                Value=(long)EFinanceStatus.TimeLimit
            }
        };
        /// <summary>
        /// 时间广告的审核状态[EAuditStatus]
        /// </summary>
        public readonly static List<MEnumFilterItem> AuditStates = new List<MEnumFilterItem> { 
            new MEnumFilterItem
            {
                // Only the four EAuditStatus members named here become options. The list is
                // written out by hand rather than built with Enum.GetValues, so it does not pick
                // up members added to the enum later.
                Text=EAuditStatus.Normal.ToDesc(),
                Value=(long)EAuditStatus.Normal
            },
              new MEnumFilterItem
            {
                Text=EAuditStatus.UnAudited.ToDesc(),
                Value=(long)EAuditStatus.UnAudited
            },
              new MEnumFilterItem
            {
                Text=EAuditStatus.HasRefused.ToDesc(),
                Value=(long)EAuditStatus.HasRefused
            },
             new MEnumFilterItem
            {
                Text=EAuditStatus.NotPassed.ToDesc(),
                Value=(long)EAuditStatus.NotPassed
            }
        };
        /// <summary>
        /// 暂停
        /// </summary>
        public readonly static List<MEnumFilterItem> Pause = new List<MEnumFilterItem> { 
            new MEnumFilterItem
            {
                // Pause is a plain 0/1 flag where 0 shows 否 and 1 shows 是. PauseformName below
                // holds the same two pairs as a dictionary, for turning a stored value back into
                // its label.
                Text="否",
                Value=0
            },
              new MEnumFilterItem
            {
                Text="是",
                Value=1
            }
            
        };
        /// <summary>
        /// 通用计划的推广目的，1：网站推广  2：应用推广  4：店铺推广
        /// </summary>
        public readonly static List<MEnumFilterItem> ObjectiveType = new List<MEnumFilterItem> { 
            new MEnumFilterItem
            {
                // The values 1, 2 and 4 follow the numbering in the summary. No entry uses 3, so a
                // stored 3 matches no option.
                Text="网站",
                Value=1
            },
              new MEnumFilterItem
            {
                Text="应用",
                Value=2
            },
              new MEnumFilterItem
            {
                Text="店铺",
                Value=4
            }
            
        };
        /// <summary>
        /// 营销诉求，对应于web端的优化目标，（1：提高转化量；2提高点击量；3:增加收藏量）
        /// </summary>
        public readonly static List<MEnumFilterItem> OptTargetType = new List<MEnumFilterItem> { 
            new MEnumFilterItem
            {
                // The values run 1 to 3 in the order the summary gives for the three marketing
                // goals.
                Text="提高转化量",
                Value=1
            },
           new MEnumFilterItem
            {
                Text="提高点击量",
                Value=2
            },
            new MEnumFilterItem
            {
                Text="增加收藏量",
                Value=3
            }
        };
        /// <summary>
        /// 通用计划的投放方式，2：通投计划，1：定向计划（智能化渠道放在targeting_setting中设置）
        /// </summary>
        public readonly static List<MEnumFilterItem> Deliverymode = new List<MEnumFilterItem> { 
            new MEnumFilterItem
            {
                // Value 2 (通投) is listed before value 1 (定投), so display order is not numeric
                // order. Picking an option by its position instead of by Value would give the
                // other mode.
                Text="通投",
                Value=2
            },
            new MEnumFilterItem
            {
                Text="定投",
                Value=1
            }
        };
        /// <summary>
        /// 计费类型，1：CPM，2：CPC，4：CPD
        /// </summary>
        public readonly static List<MEnumFilterItem> ChargeType = new List<MEnumFilterItem> { 
            new MEnumFilterItem
            {
                // Charge types use 1, 2 and 4 rather than 1 to 3. CPD is 4, so looking up a value
                // of 3 finds no entry.
                Text="CPM",
                Value=1
            },
           new MEnumFilterItem
            {
                Text="CPC",
                Value=2
            },
            new MEnumFilterItem
            {
                Text="CPD",
                Value=4
            }
        };
        /// <summary>
        /// 通用计划状态
        /// </summary>
        public readonly static List<MEnumFilterItem> PlanStates = new List<MEnumFilterItem>
        {
            new MEnumFilterItem
            {
                // Seven EPlanStatus members are listed, each cast to long. As with the other
                // hand-written lists, a new enum member stays out of the options until an entry is
                // added here.
                Text=EPlanStatus.WaitTime.ToDesc(),
                 Value=(long)EPlanStatus.WaitTime
            },
              new MEnumFilterItem
            {
                Text=EPlanStatus.Valid.ToDesc(),
                 Value=(long)EPlanStatus.Valid
            },
             new MEnumFilterItem
            {
                Text=EPlanStatus.OverTime.ToDesc(),
                 Value=(long)EPlanStatus.OverTime
            },
             new MEnumFilterItem
            {
                Text=EPlanStatus.OverDay.ToDesc(),
                 Value=(long)EPlanStatus.OverDay
            },
             new MEnumFilterItem
            {
                Text=EPlanStatus.NoMoney.ToDesc(),
                 Value=(long)EPlanStatus.NoMoney
            },
             new MEnumFilterItem
            {
                Text=EPlanStatus.PauseDaySpend.ToDesc(),
                 Value=(long)EPlanStatus.PauseDaySpend
            },
               new MEnumFilterItem
            {
                Text=EPlanStatus.PauseCustomer.ToDesc(),
                 Value=(long)EPlanStatus.PauseCustomer
            }
        };
        /// <summary>
        /// 竞价计划的竞价阶段，【1：偏学习；2：偏获客；3：偏销售】，【1：优质流量获取期间，2：成本和效果优化期，3：持续成交稳定期】,
        /// 目前偏学习、偏获客、偏销售层次分别对应优质流量扩张、成本优化和预算扩张三个阶段。
        /// </summary>
        public readonly static List<MEnumFilterItem> BidStage = new List<MEnumFilterItem>
        {
             new MEnumFilterItem
            {
                // The entries follow the summary's order of learning, then acquiring customers,
                // then sales. Text and Value both come from the EBidStage members.
                Text=EBidStage.WithLearning.ToDesc(),
                Value=(long)EBidStage.WithLearning
            },
              new MEnumFilterItem
            {
                Text=EBidStage.WithClient.ToDesc(),
                Value=(long)EBidStage.WithClient
            },
             new MEnumFilterItem
            {
                Text=EBidStage.WithSale.ToDesc(),
                Value=(long)EBidStage.WithSale
            }
        };
        /// <summary>
        /// 转化量类型，目前支持七大转化量类型1：成交、2：宝贝收藏、3：店铺收藏、4：直接成交、5：预约、6：加入购物车、7：咨询，为CUSTOM_FIRST或CUSTOM_AS_CLICK的组合，其中CUSTOM_AS_CLICK目前不允许组合。
        /// </summary>
        public readonly static List<MEnumFilterItem> ConvertType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem
            {
                // Fourteen EConvertType members are listed, which is more than the seven the
                // summary names. The extra ones include custom deal, custom click-to-deal, app
                // install, plant budget, increased flows, better goods and detail page. These
                // Value codes come from EConvertType and are kept apart from the codes in
                // ConvertNameToType.
                Text=EConvertType.Deal.ToDesc(),
                Value=(long)EConvertType.Deal
            },
              new MEnumFilterItem
            {
                Text=EConvertType.ItemCollect.ToDesc(),
                Value=(long)EConvertType.ItemCollect
            },
             new MEnumFilterItem
            {
                Text=EConvertType.ShopCollect.ToDesc(),
                Value=(long)EConvertType.ShopCollect
            },
            new MEnumFilterItem
            {
                Text=EConvertType.DirectDeal.ToDesc(),
                Value=(long)EConvertType.DirectDeal
            },
            new MEnumFilterItem
            {
                Text=EConvertType.Appointment.ToDesc(),
                Value=(long)EConvertType.Appointment
            },
             new MEnumFilterItem
            {
                Text=EConvertType.AddCart.ToDesc(),
                Value=(long)EConvertType.AddCart
            },
             new MEnumFilterItem
            {
                Text=EConvertType.Consult.ToDesc(),
                Value=(long)EConvertType.Consult
            },
             new MEnumFilterItem
            {
                Text=EConvertType.CustomDeal.ToDesc(),
                Value=(long)EConvertType.CustomDeal
            },
             new MEnumFilterItem
            {
                Text=EConvertType.CustomClickToDeal.ToDesc(),
                Value=(long)EConvertType.CustomClickToDeal
            },
             new MEnumFilterItem
            {
                Text=EConvertType.InstallApp.ToDesc(),
                Value=(long)EConvertType.InstallApp
            },
             new MEnumFilterItem
            {
                Text=EConvertType.PlantBudget.ToDesc(),
                Value=(long)EConvertType.PlantBudget
            },
             new MEnumFilterItem
            {
                Text=EConvertType.IncreaseFlows.ToDesc(),
                Value=(long)EConvertType.IncreaseFlows
            },
             new MEnumFilterItem
            {
                Text=EConvertType.BetterGoods.ToDesc(),
                Value=(long)EConvertType.BetterGoods
            },
             new MEnumFilterItem
            {
                Text=EConvertType.DetailPage.ToDesc(),
                Value=(long)EConvertType.DetailPage
            }
        };

        /// <summary>
        /// 创意状态
        /// </summary>
        public readonly static List<MEnumFilterItem> CreativeStates = new List<MEnumFilterItem> {
            new MEnumFilterItem
            {
                // Creative states use codes 0, 1, 2 and 5, with the same texts as
                // IdeaStatusformName. Keyword states in KeywordStatusformName use 7 for deleted
                // and 2 for NotPassed, so creative and keyword state codes cannot be swapped.
                Text="有效",
                Value=0
            },
              new MEnumFilterItem
            {
                Text="暂停投放",
                Value=1
            },
              new MEnumFilterItem
            {
                Text="删除",
                Value=2
            },
             new MEnumFilterItem
            {
                Text="NotPassed",
                Value=5
            }
        };
        /// <summary>
        /// 创意样式
        /// </summary>
        public readonly static List<MEnumFilterItem> CreativeStyle = new List<MEnumFilterItem>
        {
            new MEnumFilterItem
            {
                // The style codes 1, 2, 4, 16, 32 and 64 are each a distinct power of two, and 8
                // is not used. Value 64 is shown third, so display order differs from numeric
                // order.
                Text="标准创意",
                Value=1
            },
              new MEnumFilterItem
            {
                Text="定制创意",
                Value=2
            },
            new MEnumFilterItem
            {
                Text="程序化创意",
                Value=64
            },
              new MEnumFilterItem
            {
                Text="流量精灵",
                Value=4
            },
              new MEnumFilterItem
            {
                Text="实时新闻",
                Value=16
            },
                new MEnumFilterItem
            {
                Text="淘宝头聊",
                Value=32
            }
        };
        /// <summary>
        /// 人群绑定层级
        /// </summary>
        public static List<MEnumFilterItem> BindLevel()
        {
            // Each call builds a new list, so a caller can sort or trim its result without
            // affecting what other callers receive.
            var list = new List<MEnumFilterItem>();
            // Enum.GetValues returns the members sorted by their underlying value, so the options
            // come out in numeric order, not declaration order. Two names sharing one value each
            // produce an entry.
            foreach (EComponentBindLevel item in Enum.GetValues(typeof(EComponentBindLevel)))
            {
                // Text comes from GetAttachBinderData() rather than ToDesc() as in the static
                // lists, so these labels depend on the data that extension reads from each member.
                list.Add(new MEnumFilterItem() { Text = item.GetAttachBinderData(), Value = (long)item });
            }
            // An enum with no members gives an empty list, not null.
            return list;
        }
        /// <summary>
        /// 获取状态枚举
        /// </summary>
        /// <returns>状态枚举</returns>
        public static List<MEnumFilterItem> IdeaStatus()
        {
            // This follows the same per-call pattern as BindLevel, so each caller gets its own
            // list in ascending value order.
            var list = new List<MEnumFilterItem>();
            // EIdeaStatus resolves through the using alias at the top to the enum in
            // Prilarix.HuiChuan.Common.
            foreach (EIdeaStatus item in Enum.GetValues(typeof(EIdeaStatus)))
            {
                // Values are cast to long so they fit the same MEnumFilterItem.Value field used by
                // every other list here.
                list.Add(new MEnumFilterItem() { Text = item.GetAttachBinderData(), Value = (long)item });
            }
            return list;
        }
        /// <summary>
        /// 获取状态枚举
        /// </summary>
        /// <returns>状态枚举</returns>
        public static List<MEnumFilterItem> ComponentStatus()
        {
            // This is the same per-call construction as BindLevel and IdeaStatus, applied to
            // EComponentStatus.
            var list = new List<MEnumFilterItem>();
            foreach (EComponentStatus item in Enum.GetValues(typeof(EComponentStatus)))
            {
                // The label again comes from GetAttachBinderData(), so a member whose attached
                // data is absent gets whatever that extension returns for it.
                list.Add(new MEnumFilterItem() { Text = item.GetAttachBinderData(), Value = (long)item });
            }
            return list;
        }
        /// <summary>
        /// 根据转化类型名称获取转化类型
        /// </summary>
        /// <param name="data">转化类型名称</param>
        /// <returns>转化类型，未找到时为空</returns>
        public static int? GetConvertTypeByName(string data)
        {
            int type;
            // The lookup is exact and case-sensitive, because ConvertNameToType uses the default
            // string comparer. For example, RUN_PORT_ITEM_COLLECT gives 1 and
            // RUN_PORT_PLANT_BUDGET gives 54, but run_port_item_collect gives null. A null name
            // makes TryGetValue throw ArgumentNullException instead of reaching the logging
            // branch.
            if (ConvertNameToType.TryGetValue(data, out type))
            {
                // The codes are not contiguous. No name maps to 12,
                // RUN_PORT_IM_CONVERT_TYPE_NEW_FAVS maps to 27, and RUN_PORT_COOL_ACTIVE maps to
                // 1007 even though it sits among the two-digit codes.
                return type;
            }
            // The log entry is resource message 116 with the unknown name appended directly, so
            // the log shows which name failed to match.
            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(116) + data);
            // Returning null instead of a default code lets callers tell an unknown name apart
            // from the real code 0, which belongs to SELF_CONVERT_TYPE_DEAL.
            return null;
        }
        /// <summary>
        /// 显示列表
        /// </summary>
        public readonly static Dictionary<int, string> IdeaStatusformName = new Dictionary<int, string> {
            {0,"有效" },
            {1,"暂停投放" },
            {2,"删除" },
            {5,"NotPassed" }
        };

        /// <summary>
        /// 暂停
        /// </summary>
        public readonly static Dictionary<int, string> PauseformName = new Dictionary<int, string>
        {
            { 0,"否"},
            {1,"是" }
            
        };


        /// <summary>
        /// 状态
        /// </summary>
        public readonly static Dictionary<int, string> KeywordStatusformName = new Dictionary<int, string>() {
            { 0, "有效"},
            {1,"暂停投放"},
            {7,"删除"},
            {2,"NotPassed" }
        };

        /// <summary>
        /// 匹配方式
        /// </summary>
        public readonly static Dictionary<int, string> KeywordMatchTypeformName = new Dictionary<int, string>() {
            { 0, "广泛匹配"},
            {1,"精确匹配"},
            {2,"优质长尾"},
            {8,"核心短词" },
            {9,"PHRASE" }
        };
        /// <summary>
        /// 转换类型
        /// </summary>

        public readonly static Dictionary<string, int> ConvertNameToType = new Dictionary<string, int>
        {
            {"SELF_CONVERT_TYPE_DEAL",0},
            {"RUN_PORT_ITEM_COLLECT",1},
            {"RUN_PORT_SHOP_COLLECT",2},
            {"RUN_PORT_NOW_BUY",3},
            {"RUN_PORT_APOINTMENT",4},
            {"RUN_PORT_ITEM_CARTED",5},
            {"RUN_PORT_CONSULT",6},
            {"RUN_PORT_CUT_PRICE",7},
            {"RUN_PORT_IM_CONVERT_TYPE_NEW_ORDER",8},
            {"RUN_PORT_IM_CONVERT_TYPE_COUPON_RECEIVE",9},
            {"RUN_PORT_IM_CONVERT_TYPE_ATTENTION",10},
            {"RUN_PORT_IM_CONVERT_TYPE_GOOD_TRY",11},
            {"RUN_PORT_IM_CONVERT_TYPE_NEW_FAVS",27},
            {"RUN_PORT_APP_DOWNLOAD",13},
            {"RUN_PORT_APP_PAY",14},
            {"RUN_PORT_APP_CUST",15},
            {"RUN_PORT_APP_ACTIVE",16},
            {"RUN_PORT_APP_PURCHASE_NUM",17},
            {"RUN_PORT_APP_PURCHASE_AMT",18},
            {"RUN_PORT_APP_GOODS_S_COLLECTION",19},
            {"RUN_PORT_APP_VISIT",20},
            {"RUN_PORT_APP_ACTIVATE",21},
            {"RUN_PORT_APP_REGISTER",22},
            {"RUN_PORT_APP_REGISTER_COUNT",23},
            {"RUN_PORT_APP_COMPLETE_LEVEL",24},
            {"RUN_PORT_APP_SIGN_IN",25},
            {"RUN_PORT_APP_RETAINED_USER",26},
            {"RUN_PORT_PLANT_BUDGET",54},
            {"RUN_PORT_APP_UV",29},
            {"RUN_PORT_COOL_ACTIVE",1007},
            {"RUN_PORT_APP_COMPLETE_TASK",31},
            {"RUN_PORT_IM",32},
            {"RUN_PORT_CUSTOM_DEAL",33},
            {"RUN_PORT_CUSTOM_CLICK_TO_DEAL",34},
            {"RUN_PORT_APP_INSTALL",35},
            {"RUN_PORT_CUSTOM_SHOP_COLLECT",36},
            {"RUN_PORT_CUSTOM_FAV",37},
            {"RUN_PORT_CUSTOM_INSTALL",38},
            {"RUN_PORT_CUSTOM_IDENTIFY",39},
            {"RUN_PORT_CUSTOM_WEIKE",40},
            {"RUN_PORT_IM_RECV_COUPONS",41},
            {"RUN_PORT_INCREASE_FLOWS",44},
            {"RUN_PORT_CUSTOM_FOLLOW",50},
            {"RUN_PORT_APP_FOLLOW",51},
            {"RUN_PORT_DETAIL_PAGE",52},
            {"RUN_PORT_BETTER_GOODS",53},
            {"RUN_PORT_COVOY_UPDATE_COMPONENT",55},
            {"RUN_PORT_COVOY_ACTIVE",56},
            {"RUN_PORT_IM_RECV_COUPON",57},
            {"RUN_PORT_CUSTOM_SHARE_TASK",58},
            {"RUN_PORT_CONVERT_TYPE_ATTENTION",59},
              {"RUN_PORT_IM_COUPON_CLICK",60},
              {"RUN_PORT_IM_COUPON_CLICK_TWO",62},
            {"RUN_PORT_APP_GIFT",63},
            {"RUN_PORT_CUSTOM_COUPON",64},
            {"RUN_PORT_CUSTOM_COUPON_CLICK",65},
            {"RUN_PORT_CUSTOM_BOUGHT_NEXT_DAY",66},
            {"RUN_PORT_CUSTOM_ALI_CODE_MOBILE_ASSISTANT",67},
             {"RUN_PORT_CUSTOM_PLAN_OPEN_SUCCESS",68},
            {"RUN_PORT_CUSTOM_ADD_CONTACTS",69},
            {"RUN_PORT_CUSTOM_EQUITIES",70},
              {"RUN_PORT_CUSTOM_ONNEW_OUTTERDEAL",74},
            {"RUN_PORT_CUSTOM_REENTRY_GOODS",75},
            {"RUN_PORT_CUSTOM_ALI_CODE_TAOKA",76},
            {"RUN_PORT_CUSTOM_WX_SUBSCRIPTION",77},
            {"RUN_PORT_COOL_SUBSCRIBE",79},
            {"RUN_PORT_APP_COUPON",81},
             {"RUN_PORT_APPLICATION_PAY_SUCCESS",82},
            {"RUN_PORT_APP_COUPON_USE",83},
             {"RUN_PORT_EVALUATE",1000},
             {"RUN_PORT_GET_SEND_SEED",1001},
             {"RUN_PORT_USED_SEED",1002},
             {"RUN_PORT_PICK_UP_WATER",1003},
             {"RUN_PORT_COLLECT_GRAIN",1004},
             {"RUN_PORT_GOODS_GROW_TASK",1005},
             {"RUN_PORT_CUSTOM_RECHARGE",1006},
             {"RUN_PORT_OPTIMIZE_ACTIVE_VISIT",1008},
             {"RUN_PORT_OPTIMIZE_ACTIVE_REG",1009},
             {"RUN_PORT_OPTIMIZE_ACTIVE_REAL_NAME",1010},
             {"RUN_PORT_OPTIMIZE_ACTIVE_QQ",1011},
             {"RUN_PORT_OPTIMIZE_ACTIVE_QQ_LOGIN",1012},
             {"RUN_PORT_OPTIMIZE_ACTIVE_LOGIN",1013},
             {"RUN_PORT_OPTIMIZE_ACTIVE_WECHAR",1014},
             {"RUN_PORT_OPTIMIZE_ACTIVE_CLICK",1015},
             {"RUN_PORT_OPTIMIZE_ACTIVE_EFFICIENT_CLICK",1016},
             {"RUN_PORT_OPTIMIZE_ACTIVE_REPEAT_VISIT",1017}
        };
    }
}
