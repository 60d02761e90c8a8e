using System.Collections.Generic;
using Prilarix.Common;

namespace FeedHelpers
{
	internal partial class FeedDataHelper
	{
		/// <summary>
		/// 013 ModuleCopyNumIdea's form (MCustomer.GetCustomerName): the account's plans, the top level
		/// of its tree, as GetPlans lists them; accountType is GetPlans' type filter (3 keeps every type).
		/// </summary>
		internal static List<KeyValueItem> GetCustomerName(long accountId, int accountType) => GetPlans(accountId, null, accountType);

		/// <summary>
		/// 013 GroupCreateControl's form (Manager.GetPlanList): the account's plans of one subject and campaign type, as GetPlans lists them.
		/// </summary>
		internal static List<KeyValueItem> GetPlanList(long accountId, int subject, int campaignType) => GetPlans(accountId, subject, campaignType);
	}
}
