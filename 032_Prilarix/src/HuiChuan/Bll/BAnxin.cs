/*
 * Holds two fixed lookup tables that map Chinese column headings to the SQL columns behind them.
 * One is built mostly on OcpcPaidReport for plan-level rows, and the other on OcpcPayCostReport
 * per account. The plan table takes its account and plan names from their own tables.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Helper;
using QuaveNor.BelnoDex;
using System.Collections.Generic;
using DataColumn = System.Data.DataColumn;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan.Common;
using QuaveNor.Common;
using QuaveNor.Ali;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public class BAnxin
    {
        public BAnxin()
        {
        }

        /// <summary>
        /// Built once in the static initializer; a repeated heading key would make Add throw, and
        /// the class would then fail on first use.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayPlanColumn = new Dictionary<string, SqlColumn>
        {
            { "日期", HuiChuan.OcpcPaidReport.Day },
            { "账户ID", HuiChuan.Account.AccountId },
            { "账户名称", HuiChuan.Account.AccountName },
            { "计划ID", HuiChuan.OcpcPaidReport.PlanId },
            { "推广计划", HuiChuan.PlanList.PlanName },
            { "七日转化相关业务成本最大金额确定日期", HuiChuan.OcpcPaidReport.PaidDateRange },
            { "安心保/七日总消耗", HuiChuan.OcpcPaidReport.SevenDayConsume},
            { "安心保/七日总转化", HuiChuan.OcpcPaidReport.SevenDayConversion},
            { "安心保/七日回传率", HuiChuan.OcpcPaidReport.SevenDayRatio},
            { "安心保/七日全周期累计成本", HuiChuan.OcpcPaidReport.SevenDayCost},
            { "赔付类型", HuiChuan.OcpcPaidReport.PaidType},
            { "确认扣款金额", HuiChuan.OcpcPaidReport.AcceptAmount},
            { "赔付状态", HuiChuan.OcpcPaidReport.PaidState},
            { "可赔付金额", HuiChuan.OcpcPaidReport.Amount},
            { "比例", HuiChuan.OcpcPaidReport.PaidRate},
            { "原因", HuiChuan.OcpcPaidReport.PaidReason },
        };
        /// <summary>
        /// Only the account name comes from the Account table; the other three columns come from
        /// the pay-cost report.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayAccountColumn = new Dictionary<string, SqlColumn>
        {
            { "日期", HuiChuan.OcpcPayCostReport.Day },
            { "账户ID", HuiChuan.OcpcPayCostReport.AccountId },
            { "账户名称", HuiChuan.Account.AccountName },
            { "7日总消费", HuiChuan.OcpcPayCostReport.PaidConsume },
        };
    }
}
