/*
 * Describes the Baidu_PlanList table, which links an account id to a plan id and plan name. The
 * JSON primary key is the composite AccountId,PlanId, so the same plan id can appear once under
 * each account. The three columns are created once and exposed through getter properties.
 */
using Prilarix.Data.V3;
using JW;
using System;

namespace Prilarix.Data.V3.Baidufeed
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Baidu_PlanList (根据推广计划ID查询推广计划)
    /// </summary> 
    [V3Table(Desc = "Baidu_PlanList (根据推广计划ID查询推广计划)", Json = "{\"desc\":\"Baidu_PlanList (根据推广计划ID查询推广计划)\",\"primary\":\"AccountId,PlanId\",\"fields\":[{\"name\":\"AccountId\",\"desc\":\"百度账户ID\",\"type\":\"xInt\"},{\"name\":\"PlanId\",\"desc\":\"推广计划的ID\",\"type\":\"xInt\"},{\"name\":\"PlanName\",\"desc\":\"推广计划的名称\",\"type\":\"xName256\"}]}")]
    public class PlanList : Table
    {
        private readonly Column _accountId = new Column("AccountId", DataType.Int32);
        private readonly Column _planId = new Column("PlanId", DataType.Int32);
        /// <summary>
        /// PlanName uses length 256, the same limit as Subject in Plan.
        /// </summary>
        private readonly Column _planName = new Column("PlanName", DataType.String, 256);

        public Column AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _accountId; } }
        public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _planId; } }
        public Column PlanName { [MethodImpl(MethodImplOptions.NoInlining)] get { return _planName; } }
    }
}
