namespace QuaveNor.Feed.Lanmenia
{
	public enum EOptTarget
	{
		/// <summary>
		/// Show is 2 and Conv 3.
		/// </summary>
		Click = 1,
		Show,
		Conv,
		// The members below are used by the HuiChuan Bll (032) and declared nowhere else. The
		// code shows a value only for EOptTarget_UNKNOWN (the fallback for a missing stored
		// value, read as 0); the others are numbered on from Conv.
		EOptTarget_UNKNOWN = 0,
		Conversion = 4,
		AppActive = 5,
		CustomPlacement = 6,
		POST_CLICK_CONVERT = 7,
		商品 = 8,
		激活 = 9,
		表单 = 10,
		CARMaximization = 11,
		CPAConvertMaximization = 12,
		CPAConvertPriority = 13,
		Ch = 14,
		LowPriceSingle = 15,
		Smart = 16,
		TikTokDouyinDirect = 17,
		TuanLocalDay1 = 18,
		PromotionWords = 19,
		Access = 20,
		Other = 21,
		优先上下文优化 = 22,
		优先转化 = 23,
		优先粉丝关注 = 24,
		// 021 DataMethods: 转化量 is the conversion target (Conv); 成本控制 and 产品 show no value in
		// the code and take numbers no other member uses.
		转化量 = Conv,
		成本控制 = 150,
		产品 = 151,
		// 033 ObjectiveModel.DefaultModel (new targets start as CPA): cost per action, the conversion target.
		CPA = Conv
	}
}
