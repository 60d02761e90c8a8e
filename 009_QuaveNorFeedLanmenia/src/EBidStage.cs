namespace QuaveNor.Feed.Lanmenia
{
	public enum EBidStage
	{
		BidStage1 = 1,
		BidStage2,
		/// <summary>
		/// BidDeep is 3, following BidStage2 = 2.
		/// </summary>
		BidDeep
	}
}
