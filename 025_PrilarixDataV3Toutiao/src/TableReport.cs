using Prilarix.Data.V3;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// Report table whose grouping columns (device, day, week, month, year) are created in the
    /// constructor, while every metric column is created only when InitializeAttribute runs. Until
    /// that call, all metric properties stay null.
    /// </summary>
    public class TableReport : Table
    {
		/// <summary>
		/// Device and Day have no setter, so they can be assigned only in the constructor. The
		/// other grouping and metric properties have private setters, so InitializeAttribute can
		/// fill them in after construction.
		/// </summary>
		public Column Device { get; }
		public Column Day { get; }
		public Column Week { get; private set; }
		public Column Month { get; private set; }
		public Column Year { get; private set; }
		public Column Display { get; private set; }
		public Column Click { get; private set; }
		public Column Cost { get; private set; }
		public Column CTR { get; private set; }
		public Column CPC { get; private set; }
		public Column CPM { get; private set; }
		public Column DownloadFinish { get; private set; }
		public Column Active { get; private set; }
		public Column Form { get; private set; }
		public Column Install { get; private set; }
		public Column Register { get; private set; }
		public Column Conv { get; private set; }
		public Column DeepConv { get; private set; }
		public Column UpdateTime { get; private set; }
		public Column Share { get; private set; }
		public Column Comment { get; private set; }
		public Column Like { get; private set; }
		public Column Follow { get; private set; }
		public Column DownloadStart { get; private set; }
		public Column ClickInstall { get; private set; }
		public Column AttributionNextDayOpenCnt { get; private set; }
		public Column GameAddiction { get; private set; }
		public Column PayCount { get; private set; }
		public Column LoanCompletion { get; private set; }
		public Column PreLoanCredit { get; private set; }
		public Column LoanCredit { get; private set; }
		public Column InAppUv { get; private set; }
		public Column InAppDetailUv { get; private set; }
		public Column InAppCart { get; private set; }
		public Column InAppPay { get; private set; }
		public Column InAppOrder { get; private set; }
		public Column Phone { get; private set; }
		public Column MapSearch { get; private set; }
		public Column Button { get; private set; }
		public Column View { get; private set; }
		public Column Download { get; private set; }
		public Column Qq { get; private set; }
		public Column Lottery { get; private set; }
		public Column Vote { get; private set; }
		public Column Message { get; private set; }
		public Column Redirect { get; private set; }
		public Column Consult { get; private set; }
		public Column Wechat { get; private set; }
		public Column PhoneConfirm { get; private set; }
		public Column PhoneConnect { get; private set; }
		public Column ConsultEffective { get; private set; }
		public Column Coupon { get; private set; }
		public Column CouponSinglePage { get; private set; }
		public Column TotalPlay { get; private set; }
		public Column ValidPlay { get; private set; }
		public Column Play25FeedBreak { get; private set; }
		public Column Play50FeedBreak { get; private set; }
		public Column Play75FeedBreak { get; private set; }
		public Column Play100FeedBreak { get; private set; }
		public Column AveragePlayTimePerPlay { get; private set; }
		public Column WifiPlay { get; private set; }
		public Column PlayDurationSum { get; private set; }
		public Column AdvancedCreativePhoneClick { get; private set; }
		public Column AdvancedCreativeCounselClick { get; private set; }
		public Column AdvancedCreativeFormClick { get; private set; }
		public Column AdvancedCreativeCouponAddition { get; private set; }
		public Column HomeVisited { get; private set; }
		public Column IesChallengeClick { get; private set; }
		public Column IesMusicClick { get; private set; }
		public Column LocationClick { get; private set; }
		public Column Shopping { get; private set; }
		public Column ConvCost { get; private set; }
		public Column ConvRatio { get; private set; }
		public Column ActiveCost { get; private set; }
		public Column RegisterCost { get; private set; }
		public Column RegisterRatio { get; private set; }
		public Column ShoppingCost { get; private set; }
		public Column ShoppingRatio { get; private set; }
		public Column DeepConvRatio { get; private set; }
		public Column DeepConvCost { get; private set; }
		public Column DownloadStartRatio { get; private set; }
		public Column DownloadStartCost { get; private set; }
		public Column DownloadRatio { get; private set; }
		public Column DownloadCost { get; private set; }
		public Column InstallCost { get; private set; }
		public Column InstallRatio { get; private set; }
		public Column ActiveRatio { get; private set; }
		public Column AttributionConvert { get; private set; }
		public Column AttributionDeepConvert { get; private set; }
		public Column AttributionConvertCost { get; private set; }
		public Column AttributionDeepConvertCost { get; private set; }
		public Column AttributionNextDayOpenCost { get; private set; }
		public Column AttributionNextDayOpenRatio { get; private set; }
		public Column AttributionWechatLogin30dCount { get; private set; }
		public Column WechatLoginCount { get; private set; }
		public Column LubanLivePayOrderStatCost { get; private set; }
		public Column LubanLivePayOrderCount { get; private set; }
		public Column LubanLiveClickProductCnt { get; private set; }
		public Column LubanLiveSlidecartClickCnt { get; private set; }
		public Column LubanLiveGiftAmount { get; private set; }
		public Column LubanLiveGiftCnt { get; private set; }
		public Column LubanLiveShareCnt { get; private set; }
		public Column LubanLiveCommentCnt { get; private set; }
		public Column LiveFansClubJoinCnt { get; private set; }
		public Column LubanLiveFollowCnt { get; private set; }
		public Column LiveWatchOneMinuteCount { get; private set; }
		public Column LubanLiveEnterCnt { get; private set; }
		public Column LubanOrderRoi { get; private set; }
		public Column LubanOrderStatAmount { get; private set; }
		public Column LubanOrderCnt { get; private set; }
		public Column PoiAddressClick { get; private set; }
		public Column PoiCollect { get; private set; }
		public Column RedirectToShop { get; private set; }
		public Column AttributionGamePay7dCount { get; private set; }
		public Column AttributionGamePay7dCost { get; private set; }
		public Column AttributionActivePay7dPerCount { get; private set; }
		public Column GameAddictionCost { get; private set; }
		public Column GameAddictionRation { get; private set; }
		public Column ActivePayCost { get; private set; }
		public Column ActivePayRatio { get; private set; }
		public Column LoanCompletionCost { get; private set; }
		public Column LoanCompletionRatio { get; private set; }
		public Column PreLoanCreditCost { get; private set; }
		public Column LoanCreditCost { get; private set; }
		public Column LoanCreditRatio { get; private set; }
		public Column GamePayCost { get; private set; }
		public Column GamePayCount { get; private set; }
		public Column WechatLoginCost { get; private set; }
		public Column AttributionWechatLogin30dCost { get; private set; }
		public Column WechatFirstPayCount { get; private set; }
		public Column AttributionWechatFirstPay30dCount { get; private set; }
		public Column WechatFirstPayCost { get; private set; }
		public Column AttributionWechatFirstPay30dCost { get; private set; }
		public Column WechatFirstPayRatio { get; private set; }
		public Column AttributionWechatFirstPay30dRatio { get; private set; }
		public Column WechatPayAmount { get; private set; }
		public Column AttributionWechatPay30dAmount { get; private set; }
		public Column AttributionWechatPay30dRoi { get; private set; }
		public Column PhoneEffective { get; private set; }
		public Column ValidPlayCost { get; private set; }
		public Column ValidPlayRatio { get; private set; }
		public Column WifiPlayRatio { get; private set; }
		public Column PlayOverRatio { get; private set; }
		public Column AdvancedCreativeFormSubmit { get; private set; }
		public Column CardShow { get; private set; }
		public Column MessageAction { get; private set; }
		public Column ClickLandingPage { get; private set; }
		public Column ClickShopwindow { get; private set; }
		public Column ClickWebsite { get; private set; }
		public Column ClickDownload { get; private set; }
		public Column ClickCallDy { get; private set; }
		public Column LiveComponentClickCount { get; private set; }
		public Column LiveComponentClickCost { get; private set; }
		public Column LiveComponentClickRate { get; private set; }
		public Column ApprovalCount { get; private set; }
		public Column FirstRentalOrderCount { get; private set; }
		public Column CommuteFirstPayCount { get; private set; }
		public Column FirstOrderCount { get; private set; }
		public Column SubmitCertificationCount { get; private set; }

        protected TableReport() : this(null, string.Empty) { }
        /// <summary>
        /// Inlining is disabled here and on InitializeAttribute, so each method keeps its own frame
        /// rather than being folded into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableReport(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
			// Grouping columns are Object-typed, so no numeric type or precision is fixed for them
			// here. Device, Day, Week, Month and Year run in this order, and each pair of A.B
			// arguments gives the column's name and title in the same form that the metric columns
			// use.
			Device = Create(A.B(842), A.B(858), DataType.Object);
			Day = Create(A.B(866), A.B(876), DataType.Object);
			Week = Create(A.B(882), A.B(894), DataType.Object);
			Month = Create(A.B(900), A.B(914), DataType.Object);
			Year = Create(A.B(920), A.B(932), DataType.Object);
        }

		/// <summary>
		/// Creates every metric column. This runs separately from the constructor, so a caller must
		/// invoke it once before reading any metric property. Calling it again calls Create again
		/// for every column, and whether that adds duplicates depends on Table.Create.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void InitializeAttribute()
		{
			// Raw counts such as impressions and clicks use DataType.Number. Money, averages,
			// rates and ratios use DataType.Float with a final argument of 7, and that argument is
			// applied the same way to every Float column in this table.
			Display = Create(A.B(4084), A.B(4102), DataType.Number);
			Click = Create(A.B(4112), A.B(4126), DataType.Number);
			// Cost is the base amount for the Float cost-per-action columns created further down.
			// For example, a Cost of 120.5 with a Conv of 10 corresponds to a ConvCost of 12.05.
			// These values are read from the source data and are not computed in this class.
			Cost = Create(A.B(4136), A.B(4148), DataType.Float, 7);
			// CTR, CPC and CPM are also Float with the same final argument of 7. With 1000
			// impressions, 25 clicks and a cost of 50, CTR is 0.025 (or 2.5 if it is expressed as
			// a percentage), CPC is 2 and CPM is 50.
			CTR = Create(A.B(4156), A.B(4166), DataType.Float, 7);
			CPC = Create(A.B(4176), A.B(4186), DataType.Float, 7);
			CPM = Create(A.B(4202), A.B(4212), DataType.Float, 7);
			DownloadFinish = Create(A.B(4228), A.B(4260), DataType.Number);
			Active = Create(A.B(4274), A.B(4290), DataType.Number);
			Form = Create(A.B(4318), A.B(4330), DataType.Number);
			Install = Create(A.B(4358), A.B(4376), DataType.Number);
			Register = Create(A.B(4386), A.B(4406), DataType.Number);
			Conv = Create(A.B(4434), A.B(4446), DataType.Number);
			DeepConv = Create(A.B(4456), A.B(4476), DataType.Number);
			// UpdateTime is the only Date-typed column. It sits in the middle of the metric list,
			// so when columns are listed in creation order it appears between DeepConv and Share.
			UpdateTime = Create(A.B(372), A.B(396), DataType.Date);
			Share = Create(A.B(4490), A.B(4504), DataType.Number);
			Comment = Create(A.B(4524), A.B(4542), DataType.Number);
			Like = Create(A.B(4562), A.B(4574), DataType.Number);
			Follow = Create(A.B(4594), A.B(4610), DataType.Number);
			DownloadStart = Create(A.B(4634), A.B(4664), DataType.Number);
			ClickInstall = Create(A.B(4700), A.B(4728), DataType.Number);
			// Attribution-prefixed columns are kept separate from the similarly named
			// non-attribution ones, such as AttributionConvert next to Conv. Each one gets its own
			// Create call and its own name.
			AttributionNextDayOpenCnt = Create(A.B(4760), A.B(4814), DataType.Number);
			GameAddiction = Create(A.B(4842), A.B(4872), DataType.Number);
			PayCount = Create(A.B(4904), A.B(4924), DataType.Number);
			LoanCompletion = Create(A.B(4952), A.B(4984), DataType.Number);
			PreLoanCredit = Create(A.B(5012), A.B(5042), DataType.Number);
			LoanCredit = Create(A.B(5072), A.B(5096), DataType.Number);
			InAppUv = Create(A.B(5124), A.B(5142), DataType.Number);
			InAppDetailUv = Create(A.B(5176), A.B(5206), DataType.Number);
			InAppCart = Create(A.B(5246), A.B(5268), DataType.Number);
			InAppPay = Create(A.B(5308), A.B(5328), DataType.Number);
			InAppOrder = Create(A.B(5362), A.B(5386), DataType.Number);
			Phone = Create(A.B(5420), A.B(5434), DataType.Number);
			MapSearch = Create(A.B(5466), A.B(5488), DataType.Number);
			Button = Create(A.B(5516), A.B(5532), DataType.Number);
			View = Create(A.B(5568), A.B(5580), DataType.Number);
			Download = Create(A.B(5612), A.B(5632), DataType.Number);
			Qq = Create(A.B(5660), A.B(5668), DataType.Number);
			Lottery = Create(A.B(5696), A.B(5714), DataType.Number);
			Vote = Create(A.B(5738), A.B(5750), DataType.Number);
			Message = Create(A.B(5774), A.B(5792), DataType.Number);
			Redirect = Create(A.B(5820), A.B(5840), DataType.Number);
			Consult = Create(A.B(5868), A.B(5886), DataType.Number);
			Wechat = Create(A.B(5914), A.B(5930), DataType.Number);
			PhoneConfirm = Create(A.B(5958), A.B(5986), DataType.Number);
			PhoneConnect = Create(A.B(6024), A.B(6052), DataType.Number);
			ConsultEffective = Create(A.B(6090), A.B(6126), DataType.Number);
			Coupon = Create(A.B(6154), A.B(6170), DataType.Number);
			CouponSinglePage = Create(A.B(6202), A.B(6238), DataType.Number);
			TotalPlay = Create(A.B(6268), A.B(6290), DataType.Number);
			ValidPlay = Create(A.B(6310), A.B(6332), DataType.Number);
			Play25FeedBreak = Create(A.B(6356), A.B(6390), DataType.Number);
			Play50FeedBreak = Create(A.B(6420), A.B(6454), DataType.Number);
			Play75FeedBreak = Create(A.B(6484), A.B(6518), DataType.Number);
			Play100FeedBreak = Create(A.B(6548), A.B(6584), DataType.Number);
			// AveragePlayTimePerPlay is Float, but PlayDurationSum is Number. Dividing
			// PlayDurationSum by TotalPlay gives a comparable figure: 900 divided by 300 plays is
			// 3.
			AveragePlayTimePerPlay = Create(A.B(6614), A.B(6662), DataType.Float, 7);
			WifiPlay = Create(A.B(6692), A.B(6712), DataType.Number);
			PlayDurationSum = Create(A.B(6740), A.B(6774), DataType.Number);
			AdvancedCreativePhoneClick = Create(A.B(6806), A.B(6862), DataType.Number);
			AdvancedCreativeCounselClick = Create(A.B(6896), A.B(6956), DataType.Number);
			AdvancedCreativeFormClick = Create(A.B(6990), A.B(7044), DataType.Number);
			AdvancedCreativeCouponAddition = Create(A.B(7078), A.B(7142), DataType.Number);
			HomeVisited = Create(A.B(7172), A.B(7198), DataType.Number);
			IesChallengeClick = Create(A.B(7222), A.B(7260), DataType.Number);
			IesMusicClick = Create(A.B(7286), A.B(7316), DataType.Number);
			LocationClick = Create(A.B(7340), A.B(7370), DataType.Number);
			Shopping = Create(A.B(7396), A.B(7416), DataType.Number);
			// From here on, the Cost and Ratio columns are created as Float right after the counts
			// they relate to, or in small groups. Keep this pairing in mind when adding a metric
			// so that its type and the final argument of 7 match its neighbours.
			ConvCost = Create(A.B(7444), A.B(7464), DataType.Float, 7);
			ConvRatio = Create(A.B(7476), A.B(7498), DataType.Float, 7);
			ActiveCost = Create(A.B(7508), A.B(7532), DataType.Float, 7);
			RegisterCost = Create(A.B(7562), A.B(7590), DataType.Float, 7);
			RegisterRatio = Create(A.B(7602), A.B(7632), DataType.Float, 7);
			ShoppingCost = Create(A.B(7642), A.B(7670), DataType.Float, 7);
			ShoppingRatio = Create(A.B(7682), A.B(7712), DataType.Float, 7);
			DeepConvRatio = Create(A.B(7722), A.B(7752), DataType.Float, 7);
			DeepConvCost = Create(A.B(7766), A.B(7794), DataType.Float, 7);
			DownloadStartRatio = Create(A.B(7810), A.B(7850), DataType.Float, 7);
			DownloadStartCost = Create(A.B(7868), A.B(7906), DataType.Float, 7);
			DownloadRatio = Create(A.B(7926), A.B(7956), DataType.Float, 7);
			DownloadCost = Create(A.B(7974), A.B(8002), DataType.Float, 7);
			InstallCost = Create(A.B(8022), A.B(8048), DataType.Float, 7);
			InstallRatio = Create(A.B(8068), A.B(8096), DataType.Float, 7);
			ActiveRatio = Create(A.B(8114), A.B(8140), DataType.Float, 7);
			AttributionConvert = Create(A.B(8150), A.B(8190), DataType.Number);
			AttributionDeepConvert = Create(A.B(8236), A.B(8284), DataType.Number);
			AttributionConvertCost = Create(A.B(8334), A.B(8382), DataType.Float, 7);
			AttributionDeepConvertCost = Create(A.B(8428), A.B(8484), DataType.Float, 7);
			AttributionNextDayOpenCost = Create(A.B(8534), A.B(8590), DataType.Float, 7);
			AttributionNextDayOpenRatio = Create(A.B(8620), A.B(8678), DataType.Float, 7);
			AttributionWechatLogin30dCount = Create(A.B(8706), A.B(8770), DataType.Number);
			WechatLoginCount = Create(A.B(8816), A.B(8852), DataType.Number);
			// LubanLivePayOrderStatCost, LubanLiveGiftAmount, LubanOrderRoi and
			// LubanOrderStatAmount are money or ratio values and are therefore Float. The other
			// Luban columns are whole counts.
			LubanLivePayOrderStatCost = Create(A.B(8886), A.B(8940), DataType.Float, 7);
			LubanLivePayOrderCount = Create(A.B(8976), A.B(9024), DataType.Number);
			LubanLiveClickProductCnt = Create(A.B(9058), A.B(9110), DataType.Number);
			LubanLiveSlidecartClickCnt = Create(A.B(9148), A.B(9204), DataType.Number);
			LubanLiveGiftAmount = Create(A.B(9244), A.B(9286), DataType.Float, 7);
			LubanLiveGiftCnt = Create(A.B(9324), A.B(9360), DataType.Number);
			LubanLiveShareCnt = Create(A.B(9396), A.B(9434), DataType.Number);
			LubanLiveCommentCnt = Create(A.B(9468), A.B(9510), DataType.Number);
			LiveFansClubJoinCnt = Create(A.B(9544), A.B(9586), DataType.Number);
			LubanLiveFollowCnt = Create(A.B(9624), A.B(9664), DataType.Number);
			LiveWatchOneMinuteCount = Create(A.B(9698), A.B(9748), DataType.Number);
			LubanLiveEnterCnt = Create(A.B(9792), A.B(9830), DataType.Number);
			// An ROI column is a ratio of amount to cost. For example, an LubanOrderStatAmount of
			// 300 against a cost of 100 gives 3.
			LubanOrderRoi = Create(A.B(9864), A.B(9894), DataType.Float, 7);
			LubanOrderStatAmount = Create(A.B(9926), A.B(9970), DataType.Float, 7);
			LubanOrderCnt = Create(A.B(10004), A.B(10034), DataType.Number);
			PoiAddressClick = Create(A.B(10066), A.B(10100), DataType.Number);
			PoiCollect = Create(A.B(10134), A.B(10158), DataType.Number);
			RedirectToShop = Create(A.B(10188), A.B(10220), DataType.Number);
			AttributionGamePay7dCount = Create(A.B(10250), A.B(10304), DataType.Number);
			AttributionGamePay7dCost = Create(A.B(10350), A.B(10402), DataType.Float, 7);
			AttributionActivePay7dPerCount = Create(A.B(10448), A.B(10512), DataType.Number);
			GameAddictionCost = Create(A.B(10562), A.B(10600), DataType.Float, 7);
			// The property is named GameAddictionRation, and that name is what callers reference.
			// Renaming it changes the public member.
			GameAddictionRation = Create(A.B(10634), A.B(10676), DataType.Float, 7);
			ActivePayCost = Create(A.B(10708), A.B(10738), DataType.Float, 7);
			ActivePayRatio = Create(A.B(10772), A.B(10804), DataType.Float, 7);
			LoanCompletionCost = Create(A.B(10836), A.B(10876), DataType.Float, 7);
			LoanCompletionRatio = Create(A.B(10906), A.B(10948), DataType.Float, 7);
			PreLoanCreditCost = Create(A.B(10976), A.B(11014), DataType.Float, 7);
			LoanCreditCost = Create(A.B(11046), A.B(11078), DataType.Float, 7);
			LoanCreditRatio = Create(A.B(11108), A.B(11142), DataType.Float, 7);
			GamePayCost = Create(A.B(11170), A.B(11196), DataType.Float, 7);
			GamePayCount = Create(A.B(11226), A.B(11254), DataType.Number);
			WechatLoginCost = Create(A.B(11284), A.B(11318), DataType.Float, 7);
			AttributionWechatLogin30dCost = Create(A.B(11354), A.B(11416), DataType.Float, 7);
			WechatFirstPayCount = Create(A.B(11464), A.B(11506), DataType.Number);
			AttributionWechatFirstPay30dCount = Create(A.B(11544), A.B(11614), DataType.Number);
			WechatFirstPayCost = Create(A.B(11664), A.B(11704), DataType.Float, 7);
			AttributionWechatFirstPay30dCost = Create(A.B(11744), A.B(11812), DataType.Float, 7);
			WechatFirstPayRatio = Create(A.B(11864), A.B(11906), DataType.Float, 7);
			AttributionWechatFirstPay30dRatio = Create(A.B(11944), A.B(12014), DataType.Float, 7);
			// WechatPayAmount and AttributionWechatPay30dAmount are Float because they hold money
			// amounts. AttributionWechatPay30dRoi divides the 30-day amount by cost: 500 over 250
			// gives 2.
			WechatPayAmount = Create(A.B(12064), A.B(12098), DataType.Float, 7);
			AttributionWechatPay30dAmount = Create(A.B(12138), A.B(12200), DataType.Float, 7);
			AttributionWechatPay30dRoi = Create(A.B(12252), A.B(12308), DataType.Float, 7);
			PhoneEffective = Create(A.B(12350), A.B(12382), DataType.Number);
			ValidPlayCost = Create(A.B(12422), A.B(12452), DataType.Float, 7);
			ValidPlayRatio = Create(A.B(12478), A.B(12510), DataType.Float, 7);
			WifiPlayRatio = Create(A.B(12534), A.B(12564), DataType.Float, 7);
			PlayOverRatio = Create(A.B(12594), A.B(12624), DataType.Float, 7);
			AdvancedCreativeFormSubmit = Create(A.B(12644), A.B(12700), DataType.Number);
			CardShow = Create(A.B(12730), A.B(12750), DataType.Number);
			MessageAction = Create(A.B(12774), A.B(12804), DataType.Number);
			ClickLandingPage = Create(A.B(12824), A.B(12860), DataType.Number);
			ClickShopwindow = Create(A.B(12886), A.B(12920), DataType.Number);
			ClickWebsite = Create(A.B(12952), A.B(12980), DataType.Number);
			ClickDownload = Create(A.B(13030), A.B(13060), DataType.Number);
			ClickCallDy = Create(A.B(13092), A.B(13118), DataType.Number);
			LiveComponentClickCount = Create(A.B(13152), A.B(13202), DataType.Number);
			LiveComponentClickCost = Create(A.B(13240), A.B(13288), DataType.Float, 7);
			LiveComponentClickRate = Create(A.B(13328), A.B(13376), DataType.Float, 7);
			ApprovalCount = Create(A.B(13414), A.B(13444), DataType.Number);
			FirstRentalOrderCount = Create(A.B(13462), A.B(13508), DataType.Number);
			// FirstOrderCount is created before CommuteFirstPayCount, even though the properties
			// are declared in the reverse order. Any logic that relies on creation order follows
			// these Create calls, not the property declarations.
			FirstOrderCount = Create(A.B(13526), A.B(13560), DataType.Number);
			CommuteFirstPayCount = Create(A.B(13578), A.B(13622), DataType.Number);
			SubmitCertificationCount = Create(A.B(13640), A.B(13692), DataType.Number);
		}
    }
}
