/*
 * Read contract for an idea report row: ids, title, keyword, status, date, impressions, clicks and
 * cost.
 */
using System;

namespace Campaign.Idea
{
	internal interface IIdeaReport
	{
		int Device { get; }

		long PlanId { get; }

		long GroupId { get; }

		long IdeaId { get; }

		string ReadTitle();

		string ReadKeyword();

		string ReadStatus();

		DateTime ReadDate();

		int ReadImpressions();

		int ReadClicks();
		double Cost { get; }
	}
}
