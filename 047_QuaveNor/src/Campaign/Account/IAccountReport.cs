/*
 * Declares the read contract for one account-level report row: platform, device, account id, date,
 * cost and a long run of integer metrics, each fetched through its own Read method.
 */
using System;
using Prilarix.Common;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;

namespace Campaign.Account
{
	/// <summary>
	/// Internal, so only code in this assembly can implement or use it.
	/// </summary>
	internal interface IAccountReport
	{
		EPlatform GetPlatform();

		EDevice Device { get; }

		long AccountId { get; }

		DateTime ReadDate();
		int ReadImpressions();
		int ReadClicks();
		/// <summary>
		/// Cost is the only fractional value here; conversion cost and every rate below come back
		/// as int.
		/// </summary>
		double Cost { get; }
		int ReadConversionCount();

		int ReadConversionCost();

		int ReadAveragePosition();

		int ReadQualityScore();

		int ReadBidAmount();

		int ReadMaxBid();

		int ReadBudget();

		int ReadSpendLimit();

		int ReadViewCount();

		int ReadVideoViews();

		int ReadReach();

		int ReadFrequency();

		int ReadBounceCount();

		int ReadVisitCount();

		int ReadPageViews();

		int ReadSessionCount();

		int ReadSearchCount();

		int ReadMatchType();

		int ReadNegativeCount();

		int ReadApprovalState();

		int ReadLevelCode();

		int ReadRegionCode();

		int ReadLanguageCode();

		int ReadTimeZoneOffset();

		int ReadWeekday();

		int ReadHourOfDay();

		int ReadTimeSlot();

		int ReadPlacementCount();

		int ReadCreativeCount();

		int ReadImageCount();

		int ReadSizeCode();

		int ReadDeviceGroup();

		int ReadFlagCount();

		int ReadWarningCount();

		int ReadErrorCode();

		int ReadRetryCount();

		int ReadQueueDepth();

		int ReadBatchSize();

		int ReadPageIndex();

		int ReadRowCount();

		int ReadColumnCount();

		int ReadSortOrder();

		int ReadFilterCode();

		int ReadSourceCode();

		int ReadTierLevel();

		int ReadWeightFactor();

		int ReadDiscountRate();

		int ReadTaxRate();

		int ReadMarginRate();

		int ReadShareRate();
	}
}
