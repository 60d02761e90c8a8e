using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Baidu.Feed.Bll
{
    public partial class BPlan
    {
        /// <summary>A plan found by its name under an account.</summary>
        public class PlanByName
        {
            public long AccountId { get; set; }
            public long PlanId { get; set; }
            public string PlanName { get; set; }
        }

        /// <summary>
        /// 013 FastAdd's row repair: the account's plan of that name (SelectIdByName), or null when
        /// the account holds none.
        /// </summary>
        public static PlanByName SelectByName(long accountId, string planName)
        {
            var planId = SelectIdByName(accountId, planName);
            if (planId <= 0)
                return null;
            return new PlanByName { AccountId = accountId, PlanId = planId, PlanName = planName };
        }
    }
}
