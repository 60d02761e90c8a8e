namespace Prilarix.Data.V3.Toutiao
{
	using System.Runtime.CompilerServices;

	///<inheritdoc/>
	public partial class TableReportStatis : Prilarix.Data.V3.Table
	{
		/// <summary>
		/// Keeping this method out of inlining means it always runs as its own call frame. Changing
		/// or removing the attribute changes that behaviour.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void InitializeAttribute()
		{
			// Each column gets two values from aK0BNOoOTQ, both passed to Create. Each pair of
			// numbers is unique to its column, so copying a line for a new column needs a new pair
			// rather than a reused one.
			Display = Create(aK0BNOoOTQ(4084), aK0BNOoOTQ(13730), DataType.NUMBER, TouTiao.Toutiao);
			Click = Create(aK0BNOoOTQ(4112), aK0BNOoOTQ(13738), DataType.NUMBER, TouTiao.Toutiao);
			// Money, ratio and average columns use DataType.DOUBLE with 7 and false. That gives
			// seven decimal places, so a rate such as 0.0123456 is stored in full and 0.01234567
			// keeps only its first seven places.
			Cost = Create(aK0BNOoOTQ(4136), aK0BNOoOTQ(4148), DataType.DOUBLE, 7, false, TouTiao.Toutiao);
			CTR = Create(aK0BNOoOTQ(4156), aK0BNOoOTQ(4166), DataType.DOUBLE, 7, false, TouTiao.Toutiao);
			CPC = Create(aK0BNOoOTQ(4176), aK0BNOoOTQ(4186), DataType.DOUBLE, 7, false, TouTiao.Toutiao);
			CPM = Create(aK0BNOoOTQ(4202), aK0BNOoOTQ(4212), DataType.DOUBLE, 7, false, TouTiao.Toutiao);
			// From here on, count columns pass no platform argument, so they are not part of the
			// key set above.
			DownloadFinish = Create(aK0BNOoOTQ(4228), aK0BNOoOTQ(4260), DataType.NUMBER);
			Active = Create(aK0BNOoOTQ(4274), aK0BNOoOTQ(4290), DataType.NUMBER);
			Form = Create(aK0BNOoOTQ(4318), aK0BNOoOTQ(4330), DataType.NUMBER);
			Install = Create(aK0BNOoOTQ(4358), aK0BNOoOTQ(4376), DataType.NUMBER);
			Register = Create(aK0BNOoOTQ(4386), aK0BNOoOTQ(4406), DataType.NUMBER);
			Conv = Create(aK0BNOoOTQ(4434), aK0BNOoOTQ(4446), DataType.NUMBER);
			DeepConv = Create(aK0BNOoOTQ(4456), aK0BNOoOTQ(4476), DataType.NUMBER);
			// This is the only DATETIME column. Its pair of numbers sits far below the rest of the
			// block, so it does not follow the ascending order the other columns use.
			UpdateTime = Create(aK0BNOoOTQ(372), aK0BNOoOTQ(396), DataType.DATETIME);
			Share = Create(aK0BNOoOTQ(4490), aK0BNOoOTQ(4504), DataType.NUMBER);
			Comment = Create(aK0BNOoOTQ(4524), aK0BNOoOTQ(4542), DataType.NUMBER);
			Like = Create(aK0BNOoOTQ(4562), aK0BNOoOTQ(4574), DataType.NUMBER);
			Follow = Create(aK0BNOoOTQ(4594), aK0BNOoOTQ(4610), DataType.NUMBER);
			DownloadStart = Create(aK0BNOoOTQ(4634), aK0BNOoOTQ(4664), DataType.NUMBER);
			ClickInstall = Create(aK0BNOoOTQ(4700), aK0BNOoOTQ(4728), DataType.NUMBER);
			// The Attribution prefix marks figures the platform credits to the ad. They are kept
			// as separate columns next to the same-named non-attributed counts.
			AttributionNextDayOpenCnt = Create(aK0BNOoOTQ(4760), aK0BNOoOTQ(4814), DataType.NUMBER);
			GameAddiction = Create(aK0BNOoOTQ(4842), aK0BNOoOTQ(4872), DataType.NUMBER);
			PayCount = Create(aK0BNOoOTQ(4904), aK0BNOoOTQ(4924), DataType.NUMBER);
			LoanCompletion = Create(aK0BNOoOTQ(4952), aK0BNOoOTQ(4984), DataType.NUMBER);
			PreLoanCredit = Create(aK0BNOoOTQ(5012), aK0BNOoOTQ(5042), DataType.NUMBER);
			LoanCredit = Create(aK0BNOoOTQ(5072), aK0BNOoOTQ(5096), DataType.NUMBER);
			InAppUv = Create(aK0BNOoOTQ(5124), aK0BNOoOTQ(5142), DataType.NUMBER);
			InAppDetailUv = Create(aK0BNOoOTQ(5176), aK0BNOoOTQ(5206), DataType.NUMBER);
			InAppCart = Create(aK0BNOoOTQ(5246), aK0BNOoOTQ(5268), DataType.NUMBER);
			InAppPay = Create(aK0BNOoOTQ(5308), aK0BNOoOTQ(5328), DataType.NUMBER);
			InAppOrder = Create(aK0BNOoOTQ(5362), aK0BNOoOTQ(5386), DataType.NUMBER);
			Phone = Create(aK0BNOoOTQ(5420), aK0BNOoOTQ(5434), DataType.NUMBER);
			MapSearch = Create(aK0BNOoOTQ(5466), aK0BNOoOTQ(5488), DataType.NUMBER);
			Button = Create(aK0BNOoOTQ(5516), aK0BNOoOTQ(5532), DataType.NUMBER);
			View = Create(aK0BNOoOTQ(5568), aK0BNOoOTQ(5580), DataType.NUMBER);
			Download = Create(aK0BNOoOTQ(5612), aK0BNOoOTQ(5632), DataType.NUMBER);
			Qq = Create(aK0BNOoOTQ(5660), aK0BNOoOTQ(5668), DataType.NUMBER);
			Lottery = Create(aK0BNOoOTQ(5696), aK0BNOoOTQ(5714), DataType.NUMBER);
			Vote = Create(aK0BNOoOTQ(5738), aK0BNOoOTQ(5750), DataType.NUMBER);
			Message = Create(aK0BNOoOTQ(5774), aK0BNOoOTQ(5792), DataType.NUMBER);
			Redirect = Create(aK0BNOoOTQ(5820), aK0BNOoOTQ(5840), DataType.NUMBER);
			Consult = Create(aK0BNOoOTQ(5868), aK0BNOoOTQ(5886), DataType.NUMBER);
			Wechat = Create(aK0BNOoOTQ(5914), aK0BNOoOTQ(5930), DataType.NUMBER);
			PhoneConfirm = Create(aK0BNOoOTQ(5958), aK0BNOoOTQ(5986), DataType.NUMBER);
			PhoneConnect = Create(aK0BNOoOTQ(6024), aK0BNOoOTQ(6052), DataType.NUMBER);
			ConsultEffective = Create(aK0BNOoOTQ(6090), aK0BNOoOTQ(6126), DataType.NUMBER);
			Coupon = Create(aK0BNOoOTQ(6154), aK0BNOoOTQ(6170), DataType.NUMBER);
			CouponSinglePage = Create(aK0BNOoOTQ(6202), aK0BNOoOTQ(6238), DataType.NUMBER);
			TotalPlay = Create(aK0BNOoOTQ(6268), aK0BNOoOTQ(6290), DataType.NUMBER);
			ValidPlay = Create(aK0BNOoOTQ(6310), aK0BNOoOTQ(6332), DataType.NUMBER);
			Play25FeedBreak = Create(aK0BNOoOTQ(6356), aK0BNOoOTQ(6390), DataType.NUMBER);
			Play50FeedBreak = Create(aK0BNOoOTQ(6420), aK0BNOoOTQ(6454), DataType.NUMBER);
			Play75FeedBreak = Create(aK0BNOoOTQ(6484), aK0BNOoOTQ(6518), DataType.NUMBER);
			Play100FeedBreak = Create(aK0BNOoOTQ(6548), aK0BNOoOTQ(6584), DataType.NUMBER);
			// This is the first derived column without the platform argument. It keeps the same
			// precision of 7 and the same false flag as Cost.
			AveragePlayTimePerPlay = Create(aK0BNOoOTQ(6614), aK0BNOoOTQ(6662), DataType.DOUBLE, 7, false);
			WifiPlay = Create(aK0BNOoOTQ(6692), aK0BNOoOTQ(6712), DataType.NUMBER);
			PlayDurationSum = Create(aK0BNOoOTQ(6740), aK0BNOoOTQ(6774), DataType.NUMBER);
			AdvancedCreativePhoneClick = Create(aK0BNOoOTQ(6806), aK0BNOoOTQ(6862), DataType.NUMBER);
			AdvancedCreativeCounselClick = Create(aK0BNOoOTQ(6896), aK0BNOoOTQ(6956), DataType.NUMBER);
			AdvancedCreativeFormClick = Create(aK0BNOoOTQ(6990), aK0BNOoOTQ(7044), DataType.NUMBER);
			AdvancedCreativeCouponAddition = Create(aK0BNOoOTQ(7078), aK0BNOoOTQ(7142), DataType.NUMBER);
			HomeVisited = Create(aK0BNOoOTQ(7172), aK0BNOoOTQ(7198), DataType.NUMBER);
			IesChallengeClick = Create(aK0BNOoOTQ(7222), aK0BNOoOTQ(7260), DataType.NUMBER);
			IesMusicClick = Create(aK0BNOoOTQ(7286), aK0BNOoOTQ(7316), DataType.NUMBER);
			LocationClick = Create(aK0BNOoOTQ(7340), aK0BNOoOTQ(7370), DataType.NUMBER);
			Shopping = Create(aK0BNOoOTQ(7396), aK0BNOoOTQ(7416), DataType.NUMBER);
			// The Cost and Ratio columns below are derived figures stored as fetched. Nothing here
			// keeps them in step with their base counts, so for example ConvCost is not rebuilt
			// from Cost and Conv when those change.
			ConvCost = Create(aK0BNOoOTQ(7444), aK0BNOoOTQ(7464), DataType.DOUBLE, 7, false);
			ConvRatio = Create(aK0BNOoOTQ(7476), aK0BNOoOTQ(7498), DataType.DOUBLE, 7, false);
			ActiveCost = Create(aK0BNOoOTQ(7508), aK0BNOoOTQ(7532), DataType.DOUBLE, 7, false);
			RegisterCost = Create(aK0BNOoOTQ(7562), aK0BNOoOTQ(7590), DataType.DOUBLE, 7, false);
			RegisterRatio = Create(aK0BNOoOTQ(7602), aK0BNOoOTQ(7632), DataType.DOUBLE, 7, false);
			ShoppingCost = Create(aK0BNOoOTQ(7642), aK0BNOoOTQ(7670), DataType.DOUBLE, 7, false);
			ShoppingRatio = Create(aK0BNOoOTQ(7682), aK0BNOoOTQ(7712), DataType.DOUBLE, 7, false);
			DeepConvRatio = Create(aK0BNOoOTQ(7722), aK0BNOoOTQ(7752), DataType.DOUBLE, 7, false);
			DeepConvCost = Create(aK0BNOoOTQ(7766), aK0BNOoOTQ(7794), DataType.DOUBLE, 7, false);
			DownloadStartRatio = Create(aK0BNOoOTQ(7810), aK0BNOoOTQ(7850), DataType.DOUBLE, 7, false);
			DownloadStartCost = Create(aK0BNOoOTQ(7868), aK0BNOoOTQ(7906), DataType.DOUBLE, 7, false);
			DownloadRatio = Create(aK0BNOoOTQ(7926), aK0BNOoOTQ(7956), DataType.DOUBLE, 7, false);
			DownloadCost = Create(aK0BNOoOTQ(7974), aK0BNOoOTQ(8002), DataType.DOUBLE, 7, false);
			InstallCost = Create(aK0BNOoOTQ(8022), aK0BNOoOTQ(8048), DataType.DOUBLE, 7, false);
			InstallRatio = Create(aK0BNOoOTQ(8068), aK0BNOoOTQ(8096), DataType.DOUBLE, 7, false);
			ActiveRatio = Create(aK0BNOoOTQ(8114), aK0BNOoOTQ(8140), DataType.DOUBLE, 7, false);
			AttributionConvert = Create(aK0BNOoOTQ(8150), aK0BNOoOTQ(8190), DataType.NUMBER);
			AttributionDeepConvert = Create(aK0BNOoOTQ(8236), aK0BNOoOTQ(8284), DataType.NUMBER);
			AttributionConvertCost = Create(aK0BNOoOTQ(8334), aK0BNOoOTQ(8382), DataType.DOUBLE, 7, false);
			AttributionDeepConvertCost = Create(aK0BNOoOTQ(8428), aK0BNOoOTQ(8484), DataType.DOUBLE, 7, false);
			AttributionNextDayOpenCost = Create(aK0BNOoOTQ(8534), aK0BNOoOTQ(8590), DataType.DOUBLE, 7, false);
			AttributionNextDayOpenRatio = Create(aK0BNOoOTQ(8620), aK0BNOoOTQ(8678), DataType.DOUBLE, 7, false);
			// The 30d and 7d suffixes name the attribution window the figure covers. Counts stay
			// NUMBER and amounts, costs and ratios stay DOUBLE, whatever the window.
			AttributionWechatLogin30dCount = Create(aK0BNOoOTQ(8706), aK0BNOoOTQ(8770), DataType.NUMBER);
			WechatLoginCount = Create(aK0BNOoOTQ(8816), aK0BNOoOTQ(8852), DataType.NUMBER);
			// The Luban live-commerce columns mix counts (NUMBER) with money figures such as stat
			// cost and gift amount (DOUBLE, 7 places).
			LubanLivePayOrderStatCost = Create(aK0BNOoOTQ(8886), aK0BNOoOTQ(8940), DataType.DOUBLE, 7, false);
			LubanLivePayOrderCount = Create(aK0BNOoOTQ(8976), aK0BNOoOTQ(9024), DataType.NUMBER);
			LubanLiveClickProductCnt = Create(aK0BNOoOTQ(9058), aK0BNOoOTQ(9110), DataType.NUMBER);
			LubanLiveSlidecartClickCnt = Create(aK0BNOoOTQ(9148), aK0BNOoOTQ(9204), DataType.NUMBER);
			LubanLiveGiftAmount = Create(aK0BNOoOTQ(9244), aK0BNOoOTQ(9286), DataType.DOUBLE, 7, false);
			LubanLiveGiftCnt = Create(aK0BNOoOTQ(9324), aK0BNOoOTQ(9360), DataType.NUMBER);
			LubanLiveShareCnt = Create(aK0BNOoOTQ(9396), aK0BNOoOTQ(9434), DataType.NUMBER);
			LubanLiveCommentCnt = Create(aK0BNOoOTQ(9468), aK0BNOoOTQ(9510), DataType.NUMBER);
			LiveFansClubJoinCnt = Create(aK0BNOoOTQ(9544), aK0BNOoOTQ(9586), DataType.NUMBER);
			LubanLiveFollowCnt = Create(aK0BNOoOTQ(9624), aK0BNOoOTQ(9664), DataType.NUMBER);
			LiveWatchOneMinuteCount = Create(aK0BNOoOTQ(9698), aK0BNOoOTQ(9748), DataType.NUMBER);
			LubanLiveEnterCnt = Create(aK0BNOoOTQ(9792), aK0BNOoOTQ(9830), DataType.NUMBER);
			// LubanOrderRoi is a return figure held with the same seven-place precision as the
			// costs. It is not computed from LubanOrderStatAmount in this method.
			LubanOrderRoi = Create(aK0BNOoOTQ(9864), aK0BNOoOTQ(9894), DataType.DOUBLE, 7, false);
			LubanOrderStatAmount = Create(aK0BNOoOTQ(9926), aK0BNOoOTQ(9970), DataType.DOUBLE, 7, false);
			LubanOrderCnt = Create(aK0BNOoOTQ(10004), aK0BNOoOTQ(10034), DataType.NUMBER);
			PoiAddressClick = Create(aK0BNOoOTQ(10066), aK0BNOoOTQ(10100), DataType.NUMBER);
			PoiCollect = Create(aK0BNOoOTQ(10134), aK0BNOoOTQ(10158), DataType.NUMBER);
			RedirectToShop = Create(aK0BNOoOTQ(10188), aK0BNOoOTQ(10220), DataType.NUMBER);
			AttributionGamePay7dCount = Create(aK0BNOoOTQ(10250), aK0BNOoOTQ(10304), DataType.NUMBER);
			AttributionGamePay7dCost = Create(aK0BNOoOTQ(10350), aK0BNOoOTQ(10402), DataType.DOUBLE, 7, false);
			AttributionActivePay7dPerCount = Create(aK0BNOoOTQ(10448), aK0BNOoOTQ(10512), DataType.NUMBER);
			GameAddictionCost = Create(aK0BNOoOTQ(10562), aK0BNOoOTQ(10600), DataType.DOUBLE, 7, false);
			// The member name GameAddictionRation is used here as it stands. Any code that refers
			// to this column must use the same spelling.
			GameAddictionRation = Create(aK0BNOoOTQ(10634), aK0BNOoOTQ(10676), DataType.DOUBLE, 7, false);
			ActivePayCost = Create(aK0BNOoOTQ(10708), aK0BNOoOTQ(10738), DataType.DOUBLE, 7, false);
			ActivePayRatio = Create(aK0BNOoOTQ(10772), aK0BNOoOTQ(10804), DataType.DOUBLE, 7, false);
			LoanCompletionCost = Create(aK0BNOoOTQ(10836), aK0BNOoOTQ(10876), DataType.DOUBLE, 7, false);
			LoanCompletionRatio = Create(aK0BNOoOTQ(10906), aK0BNOoOTQ(10948), DataType.DOUBLE, 7, false);
			PreLoanCreditCost = Create(aK0BNOoOTQ(10976), aK0BNOoOTQ(11014), DataType.DOUBLE, 7, false);
			LoanCreditCost = Create(aK0BNOoOTQ(11046), aK0BNOoOTQ(11078), DataType.DOUBLE, 7, false);
			LoanCreditRatio = Create(aK0BNOoOTQ(11108), aK0BNOoOTQ(11142), DataType.DOUBLE, 7, false);
			GamePayCost = Create(aK0BNOoOTQ(11170), aK0BNOoOTQ(11196), DataType.DOUBLE, 7, false);
			GamePayCount = Create(aK0BNOoOTQ(11226), aK0BNOoOTQ(11254), DataType.NUMBER);
			WechatLoginCost = Create(aK0BNOoOTQ(11284), aK0BNOoOTQ(11318), DataType.DOUBLE, 7, false);
			AttributionWechatLogin30dCost = Create(aK0BNOoOTQ(11354), aK0BNOoOTQ(11416), DataType.DOUBLE, 7, false);
			WechatFirstPayCount = Create(aK0BNOoOTQ(11464), aK0BNOoOTQ(11506), DataType.NUMBER);
			AttributionWechatFirstPay30dCount = Create(aK0BNOoOTQ(11544), aK0BNOoOTQ(11614), DataType.NUMBER);
			WechatFirstPayCost = Create(aK0BNOoOTQ(11664), aK0BNOoOTQ(11704), DataType.DOUBLE, 7, false);
			AttributionWechatFirstPay30dCost = Create(aK0BNOoOTQ(11744), aK0BNOoOTQ(11812), DataType.DOUBLE, 7, false);
			WechatFirstPayRatio = Create(aK0BNOoOTQ(11864), aK0BNOoOTQ(11906), DataType.DOUBLE, 7, false);
			AttributionWechatFirstPay30dRatio = Create(aK0BNOoOTQ(11944), aK0BNOoOTQ(12014), DataType.DOUBLE, 7, false);
			WechatPayAmount = Create(aK0BNOoOTQ(12064), aK0BNOoOTQ(12098), DataType.DOUBLE, 7, false);
			AttributionWechatPay30dAmount = Create(aK0BNOoOTQ(12138), aK0BNOoOTQ(12200), DataType.DOUBLE, 7, false);
			// AttributionWechatPay30dRoi stands beside the 30-day pay amount it relates to. Both
			// are DOUBLE with 7 places.
			AttributionWechatPay30dRoi = Create(aK0BNOoOTQ(12252), aK0BNOoOTQ(12308), DataType.DOUBLE, 7, false);
			PhoneEffective = Create(aK0BNOoOTQ(12350), aK0BNOoOTQ(12382), DataType.NUMBER);
			ValidPlayCost = Create(aK0BNOoOTQ(12422), aK0BNOoOTQ(12452), DataType.DOUBLE, 7, false);
			ValidPlayRatio = Create(aK0BNOoOTQ(12478), aK0BNOoOTQ(12510), DataType.DOUBLE, 7, false);
			WifiPlayRatio = Create(aK0BNOoOTQ(12534), aK0BNOoOTQ(12564), DataType.DOUBLE, 7, false);
			PlayOverRatio = Create(aK0BNOoOTQ(12594), aK0BNOoOTQ(12624), DataType.DOUBLE, 7, false);
			AdvancedCreativeFormSubmit = Create(aK0BNOoOTQ(12644), aK0BNOoOTQ(12700), DataType.NUMBER);
			CardShow = Create(aK0BNOoOTQ(12730), aK0BNOoOTQ(12750), DataType.NUMBER);
			MessageAction = Create(aK0BNOoOTQ(12774), aK0BNOoOTQ(12804), DataType.NUMBER);
			ClickLandingPage = Create(aK0BNOoOTQ(12824), aK0BNOoOTQ(12860), DataType.NUMBER);
			ClickShopwindow = Create(aK0BNOoOTQ(12886), aK0BNOoOTQ(12920), DataType.NUMBER);
			ClickWebsite = Create(aK0BNOoOTQ(12952), aK0BNOoOTQ(12980), DataType.NUMBER);
			ClickDownload = Create(aK0BNOoOTQ(13030), aK0BNOoOTQ(13060), DataType.NUMBER);
			ClickCallDy = Create(aK0BNOoOTQ(13092), aK0BNOoOTQ(13118), DataType.NUMBER);
			LiveComponentClickCount = Create(aK0BNOoOTQ(13152), aK0BNOoOTQ(13202), DataType.NUMBER);
			LiveComponentClickCost = Create(aK0BNOoOTQ(13240), aK0BNOoOTQ(13288), DataType.DOUBLE, 7, false);
			LiveComponentClickRate = Create(aK0BNOoOTQ(13328), aK0BNOoOTQ(13376), DataType.DOUBLE, 7, false);
			// The last columns are plain counts. The numbers for this block continue upward to
			// 13692, just short of the 13730 used by Display.
			ApprovalCount = Create(aK0BNOoOTQ(13414), aK0BNOoOTQ(13444), DataType.NUMBER);
			FirstRentalOrderCount = Create(aK0BNOoOTQ(13462), aK0BNOoOTQ(13508), DataType.NUMBER);
			FirstOrderCount = Create(aK0BNOoOTQ(13526), aK0BNOoOTQ(13560), DataType.NUMBER);
			CommuteFirstPayCount = Create(aK0BNOoOTQ(13578), aK0BNOoOTQ(13622), DataType.NUMBER);
			SubmitCertificationCount = Create(aK0BNOoOTQ(13640), aK0BNOoOTQ(13692), DataType.NUMBER);
		}
	}
}
