namespace QuaveNor.Feed.Lanmenia
{
	public enum EBidStage
	{
		BidStage1 = 1,
		BidStage2,
		/// <summary>
		/// BidDeep is 3, following BidStage2 = 2.
		/// </summary>
		BidDeep,
		// 032 EnumFilterManager's bid-stage filter names these; no value shows, numbered after the largest (3).
		WithSale = 4,
		WithLearning = 5,
		WithClient = 6,
		// 033 FastAddSaveManager's name for the second (optimisation) stage, whose bid is OptBid.
		Optimize = BidStage2
	}
}
