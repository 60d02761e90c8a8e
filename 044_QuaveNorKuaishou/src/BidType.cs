namespace QuaveNor.Kuaishou
{
	/// <summary>
	/// 出价方式
	/// </summary>
	public enum BidType
	{
		CPM = 1,
		/// <summary>
		/// CPC gets 2 implicitly, one more than CPM; inserting a member above shifts it.
		/// </summary>
		CPC,
		CPA = 4,
		OCPC = 6,
		OCPM = 10,
		eCPC = 20
	}
}
