/*
 * Read contract for a keyword report row, identified by account, plan, group, keyword and idea
 * ids.
 */
using System;

namespace Campaign.Keyword
{
	internal interface IKeywordReport
	{
		long AccountId { get; }

		/// <summary>
		/// The only member here that writes state; AccountId itself has no setter.
		/// </summary>
		void SetAccountId(long accountId);

		DateTime ReadDate();

		long PlanId { get; }

		long GroupId { get; }

		long KeywordId { get; }

		long IdeaId { get; }

		string ReadKeyword();

		int Device { get; }
		long ReadBudgetId();

		long ReadCampaignId();

		long ReadAdGroupId();

		long ReadCreativeId();

		long ReadTargetId();

		long ReadPlacementId();
	}
}
