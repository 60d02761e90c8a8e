/*
 * Defines two row types for an agent report, nested inside ReportService: a real-time row with
 * today-versus-yesterday spend, conversion, click and balance figures, and a history row keyed by
 * agent and advertiser. Each public property has a snake_case name and simply returns or assigns a
 * camelCase backing member. The accessors do no conversion, validation or calculation, so a value
 * read back is exactly the value last set. Differences, per-unit costs and the ARPU figure are
 * stored as supplied rather than worked out from the other properties, so they stay consistent
 * only if whoever fills the row keeps them so.
 */
namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {

        /// <summary>
        /// 实时
        /// </summary>
        public partial class ReportAgentGetV2RspRealTimeItem
        {
            /// <summary>
            /// 非公司账户名称。服务商、代理商账户名称。
            /// </summary>
            public string company_name { get { return companyName; } set { companyName = value; } }

            /// <summary>
            /// 账户注册时间。一级代理商账户注册时间为2020-10-01，其余账户注册日期为客户信息完善并通过资质审核的日期。
            /// </summary>
            public string register_time { get { return registerTime; } set { registerTime = value; } }

            /// <summary>
            /// 账户来源。账户的来源类型，包括服务商自增、代理商自增、广告主自增。
            /// </summary>
            public string account_source { get { return accountSource; } set { accountSource = value; } }

            /// <summary>
            /// 今日累计花费。
            /// </summary>
            public double today_cost { get { return ratioValue1; } set { ratioValue1 = value; } }

            /// <summary>
            /// 昨日总花费。
            /// </summary>
            public double yesterday_cost { get { return ratioValue2; } set { ratioValue2 = value; } }

            /// <summary>
            /// 报表查询截至时间(当前小时)
            /// </summary>
            public int query_end_time { get { return countValue1; } set { countValue1 = value; } }

            /// <summary>
            /// 今日1点-当前小时花费。
            /// </summary>
            public double today_x_hour_cost { get { return ratioValue3; } set { ratioValue3 = value; } }

            /// <summary>
            /// 昨日1点-当前小时花费。
            /// </summary>
            public double yesterday_x_hour_cost { get { return ratioValue4; } set { ratioValue4 = value; } }

            /// <summary>
            /// 1点-当前小时花费差。
            /// </summary>
            public double x_hour_cost_diff { get { return ratioValue5; } set { ratioValue5 = value; } }

            /// <summary>
            /// 今日1点-当前小时转化数。
            /// </summary>
            public long today_x_hour_convert { get { return countValue2; } set { countValue2 = value; } }

            /// <summary>
            /// 昨日1点-当前小时转化数。
            /// </summary>
            public long yesterday_x_hour_convert { get { return countValue3; } set { countValue3 = value; } }

            /// <summary>
            /// 1点-当前小时转化数差。
            /// </summary>
            public long x_hour_convert_diff { get { return countValue4; } set { countValue4 = value; } }

            /// <summary>
            /// 今日1点-当前小时转化成本
            /// </summary>
            public double today_x_hour_cpa { get { return ratioValue6; } set { ratioValue6 = value; } }

            /// <summary>
            /// 昨日1点-当前小时转化成本
            /// </summary>
            public double yesterday_x_hour_cpa { get { return ratioValue7; } set { ratioValue7 = value; } }

            /// <summary>
            /// 1点-当前小时转化成本差
            /// </summary>
            public double x_hour_cpa_diff { get { return ratioValue8; } set { ratioValue8 = value; } }

            /// <summary>
            /// 今日1点-当前小时点击数
            /// </summary>
            public int today_x_hour_click { get { return countValue5; } set { countValue5 = value; } }

            /// <summary>
            /// 昨日1点-当前小时点击数
            /// </summary>
            public long yesterday_x_hour_click { get { return countValue6; } set { countValue6 = value; } }

            /// <summary>
            /// 1点-当前小时点击数差
            /// </summary>
            public long x_hour_click_diff { get { return countValue7; } set { countValue7 = value; } }

            /// <summary>
            /// 今日1点-当前小时点击成本
            /// </summary>
            public double today_x_hour_cpc { get { return ratioValue9; } set { ratioValue9 = value; } }

            /// <summary>
            /// 昨日1点-当前小时点击成本
            /// </summary>
            public double yesterday_x_hour_cpc { get { return ratioValue10; } set { ratioValue10 = value; } }

            /// <summary>
            /// 1点-当前小时点击成本差
            /// </summary>
            public double x_hour_cpc_diff { get { return ratioValue11; } set { ratioValue11 = value; } }

            /// <summary>
            /// 昨日现金花费。现金花费 = 竞价现金花费 + 品牌现金花费。
            /// </summary>
            public double yesterday_cash_cost { get { return ratioValue12; } set { ratioValue12 = value; } }

            /// <summary>
            /// 昨日竞价现金花费。
            /// </summary>
            public double yesterday_bid_cash_cost { get { return ratioValue13; } set { ratioValue13 = value; } }

            /// <summary>
            /// 昨日品牌现金花费。
            /// </summary>
            public double yesterday_brand_cash_cost { get { return ratioValue14; } set { ratioValue14 = value; } }

            /// <summary>
            /// 昨日赠款花费。
            /// </summary>
            public double yesterday_grants_cost { get { return ratioValue15; } set { ratioValue15 = value; } }

            /// <summary>
            /// 昨日连币花费。
            /// </summary>
            public double yesterday_mom_cost { get { return ratioValue16; } set { ratioValue16 = value; } }

            /// <summary>
            /// 二类代理商今日当前小时较昨日当前小时花费差 昨日总花费-今日当前小时花费
            /// </summary>
            public double yesterday_cost_diff { get { return ratioValue17; } set { ratioValue17 = value; } }

            /// <summary>
            /// 账户历史总花费。
            /// </summary>
            public double history_cost { get { return historyCost; } set { historyCost = value; } }

            /// <summary>
            /// 账户历史总现金花费。
            /// </summary>
            public double history_cash_cost { get { return historyCashCost; } set { historyCashCost = value; } }

            /// <summary>
            /// 昨日消耗广告计划数。
            /// </summary>
            public double yesterday_ad_number { get { return ratioValue20; } set { ratioValue20 = value; } }

            /// <summary>
            /// 注册天数。账户注册天数 = 当前日期 － 账户的创建时间 + 1 需去除已删除的广告主账户
            /// </summary>
            public double register_days { get { return ratioValue21; } set { ratioValue21 = value; } }

            /// <summary>
            /// 首次充值金额。
            /// </summary>
            public double first_recharge_amount { get { return firstRechargeAmount; } set { firstRechargeAmount = value; } }

            /// <summary>
            /// 首次充值时间。账户的首次充值时间。
            /// </summary>
            public string first_recharge_time { get { return firstRechargeTime; } set { firstRechargeTime = value; } }

            /// <summary>
            /// 账户最近续投时间。账户最近续投时间
            /// </summary>
            public string last_renew_time { get { return lastRenewTime; } set { lastRenewTime = value; } }

            /// <summary>
            /// 续投总金额。账户历史续投金额之和
            /// </summary>
            public double total_renew_amount { get { return ratioValue23; } set { ratioValue23 = value; } }

            /// <summary>
            /// 续投总次数。
            /// </summary>
            public double total_renew_number { get { return ratioValue24; } set { ratioValue24 = value; } }

            /// <summary>
            /// 现金账户余额。
            /// </summary>
            public double cash_balance { get { return cashBalance; } set { cashBalance = value; } }

            /// <summary>
            /// 赠款账户余额。
            /// </summary>
            public double rant_balance { get { return rantBalance; } set { rantBalance = value; } }

            /// <summary>
            /// 最近充值时间。
            /// </summary>
            public string last_recharge_time { get { return lastRechargeTime; } set { lastRechargeTime = value; } }

            /// <summary>
            /// 最近续投金额。
            /// </summary>
            public double last_renew_amount { get { return lastRenewAmount; } set { lastRenewAmount = value; } }

            /// <summary>
            /// ARPU值计算公式为ARPU = 账户历史总花费/注册天数。
            /// </summary>
            public double arpu_3cd { get { return arpu3cd; } set { arpu3cd = value; } }

            /// <summary>
            /// 账户总余额。
            /// </summary>
            public double total_balance { get { return ratioValue29; } set { ratioValue29 = value; } }

            /// <summary>
            /// 账户有效余额	
            /// </summary>
            public double valid_balance { get { return ratioValue30; } set { ratioValue30 = value; } }

            /// <summary>
            /// 广告主类型。经纪人、自营
            /// </summary>
            public string customer_type { get { return customerType; } set { customerType = value; } }

            /// <summary>
            /// 首次消耗时间
            /// </summary>
            public double first_cost_time { get { return firstCostTime; } set { firstCostTime = value; } }

        }

     
        /// <summary>
        /// 历史
        /// </summary>
        public partial class ReportAgentGetV2RspHistoryTimeItem
        {
            /// <summary>
            /// Backs agent_id. As a long it reads 0 until set, so a row that never received an ID
            /// looks the same as one whose ID really is 0.
            /// </summary>
            private long agentId;
            /// <summary>
            /// Backs agent_name. It is null until assigned, so code that formats or compares names
            /// should expect null on rows where the value was never filled.
            /// </summary>
            private string agentName;
            /// <summary>
            /// Backs advertiser_id. Together with agentId it identifies whose figures the history
            /// row carries, and it has the same 0-when-unset behaviour.
            /// </summary>
            private long advertiserId;
            private string advertiserName;
            /// <summary>
            /// Backs second_industry and keeps the text verbatim, including the dash-joined 淘客 form
            /// described on that property. Nothing in this class splits that form into its parts,
            /// so callers that need the pieces must parse the string themselves.
            /// </summary>
            private string secondIndustry;
            /// <summary>
            /// Backs first_industry and, like secondIndustry, may hold the composite dash-joined
            /// text rather than a plain industry name.
            /// </summary>
            private string firstIndustry;
            /// <summary>
            /// Backs account_source, the last property this class exposes. It is free text rather
            /// than an enum, so any source label is stored unchanged.
            /// </summary>
            private string accountSource;
            /// <summary>
            /// Time values in this class, such as this one and registerTime, are strings. No date
            /// parsing or time-zone handling happens here, and a malformed value is stored as it
            /// is.
            /// </summary>
            private string auditPassTime;
            /// <summary>
            /// Account status is also a plain string, so checks against particular states depend on
            /// exact text matches.
            /// </summary>
            private string accountStatus;
            /// <summary>
            /// A long ID that, like the other numeric fields here, defaults to 0 until assigned.
            /// </summary>
            private long companyId;
            private string companyName;
            private string registerTime;
            /// <summary>
            /// The money fields from totalCost through gdCost are double. Summing many rows can
            /// build up binary rounding error, for example 0.1 + 0.2 gives 0.30000000000000004, so
            /// totals should be compared with a tolerance or converted to decimal before being
            /// shown as currency.
            /// </summary>
            private double totalCost;
            private double cashCost;
            private double bidCost;
            private double brandCost;
            private double grantsCost;
            /// <summary>
            /// The cost fields from cpcCost to gdCost are separate per-type values. No code here
            /// checks that they add up to totalCost.
            /// </summary>
            private double cpcCost;
            private double cpmCost;
            private double ocpcCost;
            private double cpaCost;
            private double ocpmCost;
            private double cpvCost;
            private double cptCost;
            private double gdCost;
            /// <summary>
            /// The show count is a long, so large impression totals fit without overflow.
            /// </summary>
            private long showCount;
            /// <summary>
            /// The per-mille cost is stored, not computed from showCount and totalCost. If only one
            /// of those changes, this value no longer matches them.
            /// </summary>
            private double costPerMille;
            private long clickCount;
            /// <summary>
            /// The click-through rate is stored as given rather than derived from clickCount and
            /// showCount. No division happens here, so a zero show count cannot cause a
            /// divide-by-zero in this class.
            /// </summary>
            private double clickThroughRate;
            /// <summary>
            /// The per-click cost is held independently of clickCount and totalCost, in the same
            /// way as costPerMille.
            /// </summary>
            private double costPerClick;
            /// <summary>
            /// The transfer count is a long. transferCost and transferAmount beside it are doubles
            /// that are stored rather than calculated from this count.
            /// </summary>
            private long transferCount;
            private double transferCost;
            private double transferAmount;
            /// <summary>
            /// The history cost is a double, in line with the real-time row's history_cost
            /// property, which also uses double.
            /// </summary>
            private double historyCost;
            /// <summary>
            /// The registration day count is a double, as register_days is on the real-time row. It
            /// can therefore carry fractional values, and code expecting whole days must round or
            /// truncate.
            /// </summary>
            private double registerDays;
            /// <summary>
            /// The first cost time is kept as a string here, whereas the real-time row exposes
            /// first_cost_time as a double, so values cannot be assigned between the two rows
            /// without converting.
            /// </summary>
            private string firstCostTime;

            /// <summary>
            /// 代理商账户ID
            /// </summary>
            public long agent_id { get { return agentId; } set { agentId = value; } }

            /// <summary>
            /// 代理商账户名称
            /// </summary>
            public string agent_name { get { return agentName; } set { agentName = value; } }

            /// <summary>
            /// 广告主账户ID
            /// </summary>
            public long advertiser_id { get { return advertiserId; } set { advertiserId = value; } }

            /// <summary>
            /// 广告主账户名称
            /// </summary>
            public string advertiser_name { get { return advertiserName; } set { advertiserName = value; } }

            /// <summary>
            /// 可能外二级行业
            /// 若为淘客类型，则会根据推广场景显示为“淘客-内二级行业-淘客推广场景”
            /// </summary>
            public string second_industry { get { return secondIndustry; } set { secondIndustry = value; } }

            /// <summary>
            /// 可能外一级行业
            /// 若为淘客类型，则会根据推广场景显示为“淘客-内一级行业-淘客推广场景”
            /// </summary>
            public string first_industry { get { return firstIndustry; } set { firstIndustry = value; } }
            
            /// <summary>
            /// 账户来源
            /// </summary>
            public string account_source { get { return accountSource; } set { accountSource = value; } }

        }

    }
}
