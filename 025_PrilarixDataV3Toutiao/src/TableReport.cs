/*
 * Defines a report table on top of Table. Its public constructor passes the name, title and keys
 * to the base constructor, creates five Int32 grouping columns, and then calls InitializeAttribute
 * to create the metric columns. Every column comes from Table.Create, given two strings looked up
 * in StringTable and a DataType, plus a trailing 7 for Float columns. The Column that Create
 * returns is kept in a property so callers can reach each column by name. The steps run in a fixed
 * order: base constructor, grouping columns, then metric columns. Each property stays null until
 * its own Create call has run.
 */
using Prilarix.Data.V3;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// Report table whose grouping columns (device, day, week, month, year) are created in the
    /// constructor, followed by every metric column (InitializeAttribute).
    /// </summary>
    public class TableReport : Table
    {
		/// <summary>
		/// Get-only auto-property, so C# lets only a constructor or an initializer assign it.
		/// Device and Day therefore have to stay in the constructor. The columns with a private
		/// setter could also be assigned from InitializeAttribute or any other member of this
		/// class. Like every column property here, it is null until its Create call has run,
		/// including while the base constructor is still executing.
		/// </summary>
		public Column Device { get; }
		public Column Day { get; }
		/// <summary>
		/// Week, Month and Year have a private setter although only the constructor assigns them.
		/// The setter lets other members of this class replace them later, which Device and Day do
		/// not allow. Derived classes can read these columns but cannot set them.
		/// </summary>
		public Column Week { get; private set; }
		public Column Month { get; private set; }
		public Column Year { get; private set; }
		/// <summary>
		/// Display is the first metric property. From here to SubmitCertificationCount, every
		/// property is filled by InitializeAttribute rather than directly by the constructor. A
		/// property declared here does nothing on its own. Without a matching assignment from
		/// Create in InitializeAttribute, it stays null for the life of the object, and the
		/// compiler reports nothing.
		/// </summary>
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
		/// <summary>
		/// UpdateTime sits among the metric properties but is neither a count nor a rate.
		/// InitializeAttribute creates it with DataType.Date, and it is the only Date column in the
		/// table.
		/// </summary>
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
		/// <summary>
		/// AttributionConvert and AttributionDeepConvert are declared among Cost and Ratio
		/// properties, but they are counts and are created as Int64. The position of a declaration
		/// says nothing about the column's type; only the DataType in its Create call does.
		/// </summary>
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
		/// <summary>
		/// CommuteFirstPayCount is declared before FirstOrderCount, but InitializeAttribute creates
		/// FirstOrderCount first. Declaration order has no effect in this class, so only the order
		/// of the Create calls decides which column is handed to Table first.
		/// </summary>
		public Column CommuteFirstPayCount { get; private set; }
		public Column FirstOrderCount { get; private set; }
		/// <summary>
		/// SubmitCertificationCount is the last metric property and matches the last Create call in
		/// InitializeAttribute. Counting from Display, there are 154 metric properties and 154
		/// Create calls, one for each property.
		/// </summary>
		public Column SubmitCertificationCount { get; private set; }

        /// <summary>
        /// Chains to the public constructor with a null name, an empty title and no keys. The
        /// dbKeys params array therefore arrives empty, and every column is still created. A
        /// derived class that declares no constructor gets an implicit parameterless one, and C#
        /// binds it to this protected constructor. Because it is protected, outside code cannot
        /// call new TableReport() without arguments.
        /// </summary>
        protected TableReport() : this(null, string.Empty) { }
        /// <summary>
        /// NoInlining stops the JIT from inlining this constructor into its callers. It therefore
        /// keeps its own stack frame, for example in the stack trace of an exception thrown by one
        /// of the Create calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableReport(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
			// By this line the base constructor has already run with name, title and dbKeys, so
			// Create works on a Table whose own construction is complete. The five grouping
			// columns all use DataType.Int32 and the three-argument Create. They are created
			// before InitializeAttribute is called, so they come first in call order.
			Device = Create(StringTable.StringTable.Get(842), StringTable.StringTable.Get(858), DataType.Int32);
			Day = Create(StringTable.StringTable.Get(866), StringTable.StringTable.Get(876), DataType.Int32);
			// Week, Month and Year are separate Int32 columns created beside Day. This class only
			// declares them and has no rule tying their values to Day, so keeping them consistent
			// is up to the code that writes rows.
			Week = Create(StringTable.StringTable.Get(882), StringTable.StringTable.Get(894), DataType.Int32);
			Month = Create(StringTable.StringTable.Get(900), StringTable.StringTable.Get(914), DataType.Int32);
			// If any Create call in this constructor throws, construction stops. No TableReport is
			// returned, and InitializeAttribute is never reached, so none of the metric columns
			// are created.
			Year = Create(StringTable.StringTable.Get(920), StringTable.StringTable.Get(932), DataType.Int32);
			// The metric columns follow the grouping columns, as TableLiveRoomReport's constructor
			// creates them (the report tables derived from this one declare no constructor).
			InitializeAttribute();
        }

		/// <summary>
		/// Creates every metric column; the constructor calls it once. Calling it again calls Create
		/// again for every column, and whether that adds duplicates depends on Table.Create.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void InitializeAttribute()
		{
			// Raw counts such as impressions and clicks use DataType.Int64. Money, averages,
			// rates and ratios use DataType.Float with a final argument of 7, and that argument is
			// applied the same way to every Float column in this table.
			Display = Create(StringTable.StringTable.Get(4084), StringTable.StringTable.Get(4102), DataType.Int64);
			// Click, like Display, uses the three-argument Create. Only Float columns pass the
			// fourth argument, so a new count column needs just its two StringTable strings and
			// DataType.Int64.
			Click = Create(StringTable.StringTable.Get(4112), StringTable.StringTable.Get(4126), DataType.Int64);
			// Cost is the first Float column; together with CTR, CPC and CPM it forms the first
			// run of Float columns. Moving a line here changes only the order in which Create is
			// called. Whether that order shows up in the table depends on Table.Create.
			Cost = Create(StringTable.StringTable.Get(4136), StringTable.StringTable.Get(4148), DataType.Float, 7);
			CTR = Create(StringTable.StringTable.Get(4156), StringTable.StringTable.Get(4166), DataType.Float, 7);
			CPC = Create(StringTable.StringTable.Get(4176), StringTable.StringTable.Get(4186), DataType.Float, 7);
			CPM = Create(StringTable.StringTable.Get(4202), StringTable.StringTable.Get(4212), DataType.Float, 7);
			DownloadFinish = Create(StringTable.StringTable.Get(4228), StringTable.StringTable.Get(4260), DataType.Int64);
			Active = Create(StringTable.StringTable.Get(4274), StringTable.StringTable.Get(4290), DataType.Int64);
			Form = Create(StringTable.StringTable.Get(4318), StringTable.StringTable.Get(4330), DataType.Int64);
			Install = Create(StringTable.StringTable.Get(4358), StringTable.StringTable.Get(4376), DataType.Int64);
			Register = Create(StringTable.StringTable.Get(4386), StringTable.StringTable.Get(4406), DataType.Int64);
			Conv = Create(StringTable.StringTable.Get(4434), StringTable.StringTable.Get(4446), DataType.Int64);
			DeepConv = Create(StringTable.StringTable.Get(4456), StringTable.StringTable.Get(4476), DataType.Int64);
			// UpdateTime is the only DataType.Date column. Its StringTable indices, 372 and 396,
			// lie outside the run used by the other metric columns. For those columns the indices
			// rise from one call to the next; this call is the single exception.
			UpdateTime = Create(StringTable.StringTable.Get(372), StringTable.StringTable.Get(396), DataType.Date);
			Share = Create(StringTable.StringTable.Get(4490), StringTable.StringTable.Get(4504), DataType.Int64);
			Comment = Create(StringTable.StringTable.Get(4524), StringTable.StringTable.Get(4542), DataType.Int64);
			Like = Create(StringTable.StringTable.Get(4562), StringTable.StringTable.Get(4574), DataType.Int64);
			Follow = Create(StringTable.StringTable.Get(4594), StringTable.StringTable.Get(4610), DataType.Int64);
			// DownloadStart, DownloadFinish and Download are three separate Int64 counts. The
			// DownloadStart and Download Cost and Ratio columns created further down are
			// independent Float columns, and this class does not compute them from these counts.
			DownloadStart = Create(StringTable.StringTable.Get(4634), StringTable.StringTable.Get(4664), DataType.Int64);
			ClickInstall = Create(StringTable.StringTable.Get(4700), StringTable.StringTable.Get(4728), DataType.Int64);
			AttributionNextDayOpenCnt = Create(StringTable.StringTable.Get(4760), StringTable.StringTable.Get(4814), DataType.Int64);
			GameAddiction = Create(StringTable.StringTable.Get(4842), StringTable.StringTable.Get(4872), DataType.Int64);
			PayCount = Create(StringTable.StringTable.Get(4904), StringTable.StringTable.Get(4924), DataType.Int64);
			LoanCompletion = Create(StringTable.StringTable.Get(4952), StringTable.StringTable.Get(4984), DataType.Int64);
			PreLoanCredit = Create(StringTable.StringTable.Get(5012), StringTable.StringTable.Get(5042), DataType.Int64);
			LoanCredit = Create(StringTable.StringTable.Get(5072), StringTable.StringTable.Get(5096), DataType.Int64);
			InAppUv = Create(StringTable.StringTable.Get(5124), StringTable.StringTable.Get(5142), DataType.Int64);
			InAppDetailUv = Create(StringTable.StringTable.Get(5176), StringTable.StringTable.Get(5206), DataType.Int64);
			InAppCart = Create(StringTable.StringTable.Get(5246), StringTable.StringTable.Get(5268), DataType.Int64);
			InAppPay = Create(StringTable.StringTable.Get(5308), StringTable.StringTable.Get(5328), DataType.Int64);
			InAppOrder = Create(StringTable.StringTable.Get(5362), StringTable.StringTable.Get(5386), DataType.Int64);
			// Phone, PhoneConfirm, PhoneConnect and PhoneEffective are separate Int64 columns
			// created at different points in this method. None of them is derived from another
			// here.
			Phone = Create(StringTable.StringTable.Get(5420), StringTable.StringTable.Get(5434), DataType.Int64);
			MapSearch = Create(StringTable.StringTable.Get(5466), StringTable.StringTable.Get(5488), DataType.Int64);
			Button = Create(StringTable.StringTable.Get(5516), StringTable.StringTable.Get(5532), DataType.Int64);
			View = Create(StringTable.StringTable.Get(5568), StringTable.StringTable.Get(5580), DataType.Int64);
			Download = Create(StringTable.StringTable.Get(5612), StringTable.StringTable.Get(5632), DataType.Int64);
			Qq = Create(StringTable.StringTable.Get(5660), StringTable.StringTable.Get(5668), DataType.Int64);
			Lottery = Create(StringTable.StringTable.Get(5696), StringTable.StringTable.Get(5714), DataType.Int64);
			Vote = Create(StringTable.StringTable.Get(5738), StringTable.StringTable.Get(5750), DataType.Int64);
			Message = Create(StringTable.StringTable.Get(5774), StringTable.StringTable.Get(5792), DataType.Int64);
			Redirect = Create(StringTable.StringTable.Get(5820), StringTable.StringTable.Get(5840), DataType.Int64);
			Consult = Create(StringTable.StringTable.Get(5868), StringTable.StringTable.Get(5886), DataType.Int64);
			Wechat = Create(StringTable.StringTable.Get(5914), StringTable.StringTable.Get(5930), DataType.Int64);
			PhoneConfirm = Create(StringTable.StringTable.Get(5958), StringTable.StringTable.Get(5986), DataType.Int64);
			PhoneConnect = Create(StringTable.StringTable.Get(6024), StringTable.StringTable.Get(6052), DataType.Int64);
			ConsultEffective = Create(StringTable.StringTable.Get(6090), StringTable.StringTable.Get(6126), DataType.Int64);
			Coupon = Create(StringTable.StringTable.Get(6154), StringTable.StringTable.Get(6170), DataType.Int64);
			CouponSinglePage = Create(StringTable.StringTable.Get(6202), StringTable.StringTable.Get(6238), DataType.Int64);
			TotalPlay = Create(StringTable.StringTable.Get(6268), StringTable.StringTable.Get(6290), DataType.Int64);
			ValidPlay = Create(StringTable.StringTable.Get(6310), StringTable.StringTable.Get(6332), DataType.Int64);
			// Play25FeedBreak through Play100FeedBreak are four independent Int64 columns. The
			// class computes nothing from them, so any relation between the four values is left to
			// whatever fills the rows.
			Play25FeedBreak = Create(StringTable.StringTable.Get(6356), StringTable.StringTable.Get(6390), DataType.Int64);
			Play50FeedBreak = Create(StringTable.StringTable.Get(6420), StringTable.StringTable.Get(6454), DataType.Int64);
			Play75FeedBreak = Create(StringTable.StringTable.Get(6484), StringTable.StringTable.Get(6518), DataType.Int64);
			Play100FeedBreak = Create(StringTable.StringTable.Get(6548), StringTable.StringTable.Get(6584), DataType.Int64);
			// AveragePlayTimePerPlay is a Float column inside a run of Int64 play counts. It
			// follows the rule that averages use Float with 7, even though its neighbours are
			// counts.
			AveragePlayTimePerPlay = Create(StringTable.StringTable.Get(6614), StringTable.StringTable.Get(6662), DataType.Float, 7);
			WifiPlay = Create(StringTable.StringTable.Get(6692), StringTable.StringTable.Get(6712), DataType.Int64);
			// PlayDurationSum stays Int64 although it sits beside the Float average. It is a
			// total, so it follows the raw-count rule, not the average rule.
			PlayDurationSum = Create(StringTable.StringTable.Get(6740), StringTable.StringTable.Get(6774), DataType.Int64);
			AdvancedCreativePhoneClick = Create(StringTable.StringTable.Get(6806), StringTable.StringTable.Get(6862), DataType.Int64);
			AdvancedCreativeCounselClick = Create(StringTable.StringTable.Get(6896), StringTable.StringTable.Get(6956), DataType.Int64);
			AdvancedCreativeFormClick = Create(StringTable.StringTable.Get(6990), StringTable.StringTable.Get(7044), DataType.Int64);
			AdvancedCreativeCouponAddition = Create(StringTable.StringTable.Get(7078), StringTable.StringTable.Get(7142), DataType.Int64);
			HomeVisited = Create(StringTable.StringTable.Get(7172), StringTable.StringTable.Get(7198), DataType.Int64);
			IesChallengeClick = Create(StringTable.StringTable.Get(7222), StringTable.StringTable.Get(7260), DataType.Int64);
			IesMusicClick = Create(StringTable.StringTable.Get(7286), StringTable.StringTable.Get(7316), DataType.Int64);
			LocationClick = Create(StringTable.StringTable.Get(7340), StringTable.StringTable.Get(7370), DataType.Int64);
			Shopping = Create(StringTable.StringTable.Get(7396), StringTable.StringTable.Get(7416), DataType.Int64);
			// From ConvCost to ActiveRatio, every column is Float with 7. Each Cost or Ratio value
			// is stored as its own column, and this class does not calculate it from Conv, Active,
			// Register or the other counts. A row therefore holds whatever value its writer
			// supplies.
			ConvCost = Create(StringTable.StringTable.Get(7444), StringTable.StringTable.Get(7464), DataType.Float, 7);
			ConvRatio = Create(StringTable.StringTable.Get(7476), StringTable.StringTable.Get(7498), DataType.Float, 7);
			ActiveCost = Create(StringTable.StringTable.Get(7508), StringTable.StringTable.Get(7532), DataType.Float, 7);
			RegisterCost = Create(StringTable.StringTable.Get(7562), StringTable.StringTable.Get(7590), DataType.Float, 7);
			RegisterRatio = Create(StringTable.StringTable.Get(7602), StringTable.StringTable.Get(7632), DataType.Float, 7);
			ShoppingCost = Create(StringTable.StringTable.Get(7642), StringTable.StringTable.Get(7670), DataType.Float, 7);
			ShoppingRatio = Create(StringTable.StringTable.Get(7682), StringTable.StringTable.Get(7712), DataType.Float, 7);
			DeepConvRatio = Create(StringTable.StringTable.Get(7722), StringTable.StringTable.Get(7752), DataType.Float, 7);
			DeepConvCost = Create(StringTable.StringTable.Get(7766), StringTable.StringTable.Get(7794), DataType.Float, 7);
			DownloadStartRatio = Create(StringTable.StringTable.Get(7810), StringTable.StringTable.Get(7850), DataType.Float, 7);
			DownloadStartCost = Create(StringTable.StringTable.Get(7868), StringTable.StringTable.Get(7906), DataType.Float, 7);
			DownloadRatio = Create(StringTable.StringTable.Get(7926), StringTable.StringTable.Get(7956), DataType.Float, 7);
			DownloadCost = Create(StringTable.StringTable.Get(7974), StringTable.StringTable.Get(8002), DataType.Float, 7);
			InstallCost = Create(StringTable.StringTable.Get(8022), StringTable.StringTable.Get(8048), DataType.Float, 7);
			InstallRatio = Create(StringTable.StringTable.Get(8068), StringTable.StringTable.Get(8096), DataType.Float, 7);
			ActiveRatio = Create(StringTable.StringTable.Get(8114), StringTable.StringTable.Get(8140), DataType.Float, 7);
			// AttributionConvert and AttributionDeepConvert break the Float run. They are counts,
			// so they use DataType.Int64, while their Cost counterparts on the following lines are
			// Float.
			AttributionConvert = Create(StringTable.StringTable.Get(8150), StringTable.StringTable.Get(8190), DataType.Int64);
			AttributionDeepConvert = Create(StringTable.StringTable.Get(8236), StringTable.StringTable.Get(8284), DataType.Int64);
			AttributionConvertCost = Create(StringTable.StringTable.Get(8334), StringTable.StringTable.Get(8382), DataType.Float, 7);
			AttributionDeepConvertCost = Create(StringTable.StringTable.Get(8428), StringTable.StringTable.Get(8484), DataType.Float, 7);
			AttributionNextDayOpenCost = Create(StringTable.StringTable.Get(8534), StringTable.StringTable.Get(8590), DataType.Float, 7);
			AttributionNextDayOpenRatio = Create(StringTable.StringTable.Get(8620), StringTable.StringTable.Get(8678), DataType.Float, 7);
			// AttributionWechatLogin30dCount and WechatLoginCount are two separate Int64 counts.
			// Their Cost columns are created much later, at WechatLoginCost and
			// AttributionWechatLogin30dCost.
			AttributionWechatLogin30dCount = Create(StringTable.StringTable.Get(8706), StringTable.StringTable.Get(8770), DataType.Int64);
			WechatLoginCount = Create(StringTable.StringTable.Get(8816), StringTable.StringTable.Get(8852), DataType.Int64);
			// LubanLivePayOrderStatCost starts the Luban block with a Float column, and the counts
			// that follow are Int64. LubanLiveGiftAmount switches back to Float, so the type
			// follows what each value measures, not which block it sits in.
			LubanLivePayOrderStatCost = Create(StringTable.StringTable.Get(8886), StringTable.StringTable.Get(8940), DataType.Float, 7);
			LubanLivePayOrderCount = Create(StringTable.StringTable.Get(8976), StringTable.StringTable.Get(9024), DataType.Int64);
			LubanLiveClickProductCnt = Create(StringTable.StringTable.Get(9058), StringTable.StringTable.Get(9110), DataType.Int64);
			LubanLiveSlidecartClickCnt = Create(StringTable.StringTable.Get(9148), StringTable.StringTable.Get(9204), DataType.Int64);
			LubanLiveGiftAmount = Create(StringTable.StringTable.Get(9244), StringTable.StringTable.Get(9286), DataType.Float, 7);
			LubanLiveGiftCnt = Create(StringTable.StringTable.Get(9324), StringTable.StringTable.Get(9360), DataType.Int64);
			LubanLiveShareCnt = Create(StringTable.StringTable.Get(9396), StringTable.StringTable.Get(9434), DataType.Int64);
			LubanLiveCommentCnt = Create(StringTable.StringTable.Get(9468), StringTable.StringTable.Get(9510), DataType.Int64);
			LiveFansClubJoinCnt = Create(StringTable.StringTable.Get(9544), StringTable.StringTable.Get(9586), DataType.Int64);
			LubanLiveFollowCnt = Create(StringTable.StringTable.Get(9624), StringTable.StringTable.Get(9664), DataType.Int64);
			LiveWatchOneMinuteCount = Create(StringTable.StringTable.Get(9698), StringTable.StringTable.Get(9748), DataType.Int64);
			LubanLiveEnterCnt = Create(StringTable.StringTable.Get(9792), StringTable.StringTable.Get(9830), DataType.Int64);
			// LubanOrderRoi and LubanOrderStatAmount are Float, as a return ratio and an amount.
			// LubanOrderCnt, created right after them, is a count and uses Int64.
			LubanOrderRoi = Create(StringTable.StringTable.Get(9864), StringTable.StringTable.Get(9894), DataType.Float, 7);
			LubanOrderStatAmount = Create(StringTable.StringTable.Get(9926), StringTable.StringTable.Get(9970), DataType.Float, 7);
			LubanOrderCnt = Create(StringTable.StringTable.Get(10004), StringTable.StringTable.Get(10034), DataType.Int64);
			PoiAddressClick = Create(StringTable.StringTable.Get(10066), StringTable.StringTable.Get(10100), DataType.Int64);
			PoiCollect = Create(StringTable.StringTable.Get(10134), StringTable.StringTable.Get(10158), DataType.Int64);
			RedirectToShop = Create(StringTable.StringTable.Get(10188), StringTable.StringTable.Get(10220), DataType.Int64);
			AttributionGamePay7dCount = Create(StringTable.StringTable.Get(10250), StringTable.StringTable.Get(10304), DataType.Int64);
			// AttributionGamePay7dCost is Float between two Int64 counts. Each call names its own
			// DataType, so reordering these lines changes no column's type.
			AttributionGamePay7dCost = Create(StringTable.StringTable.Get(10350), StringTable.StringTable.Get(10402), DataType.Float, 7);
			AttributionActivePay7dPerCount = Create(StringTable.StringTable.Get(10448), StringTable.StringTable.Get(10512), DataType.Int64);
			GameAddictionCost = Create(StringTable.StringTable.Get(10562), StringTable.StringTable.Get(10600), DataType.Float, 7);
			GameAddictionRation = Create(StringTable.StringTable.Get(10634), StringTable.StringTable.Get(10676), DataType.Float, 7);
			ActivePayCost = Create(StringTable.StringTable.Get(10708), StringTable.StringTable.Get(10738), DataType.Float, 7);
			ActivePayRatio = Create(StringTable.StringTable.Get(10772), StringTable.StringTable.Get(10804), DataType.Float, 7);
			LoanCompletionCost = Create(StringTable.StringTable.Get(10836), StringTable.StringTable.Get(10876), DataType.Float, 7);
			LoanCompletionRatio = Create(StringTable.StringTable.Get(10906), StringTable.StringTable.Get(10948), DataType.Float, 7);
			PreLoanCreditCost = Create(StringTable.StringTable.Get(10976), StringTable.StringTable.Get(11014), DataType.Float, 7);
			LoanCreditCost = Create(StringTable.StringTable.Get(11046), StringTable.StringTable.Get(11078), DataType.Float, 7);
			LoanCreditRatio = Create(StringTable.StringTable.Get(11108), StringTable.StringTable.Get(11142), DataType.Float, 7);
			GamePayCost = Create(StringTable.StringTable.Get(11170), StringTable.StringTable.Get(11196), DataType.Float, 7);
			// GamePayCount is Int64 between GamePayCost and WechatLoginCost, which are both Float.
			// Its Cost column was created on the line before it, not after, unlike most count and
			// cost pairs here.
			GamePayCount = Create(StringTable.StringTable.Get(11226), StringTable.StringTable.Get(11254), DataType.Int64);
			WechatLoginCost = Create(StringTable.StringTable.Get(11284), StringTable.StringTable.Get(11318), DataType.Float, 7);
			AttributionWechatLogin30dCost = Create(StringTable.StringTable.Get(11354), StringTable.StringTable.Get(11416), DataType.Float, 7);
			WechatFirstPayCount = Create(StringTable.StringTable.Get(11464), StringTable.StringTable.Get(11506), DataType.Int64);
			AttributionWechatFirstPay30dCount = Create(StringTable.StringTable.Get(11544), StringTable.StringTable.Get(11614), DataType.Int64);
			WechatFirstPayCost = Create(StringTable.StringTable.Get(11664), StringTable.StringTable.Get(11704), DataType.Float, 7);
			AttributionWechatFirstPay30dCost = Create(StringTable.StringTable.Get(11744), StringTable.StringTable.Get(11812), DataType.Float, 7);
			WechatFirstPayRatio = Create(StringTable.StringTable.Get(11864), StringTable.StringTable.Get(11906), DataType.Float, 7);
			AttributionWechatFirstPay30dRatio = Create(StringTable.StringTable.Get(11944), StringTable.StringTable.Get(12014), DataType.Float, 7);
			// WechatPayAmount, AttributionWechatPay30dAmount and AttributionWechatPay30dRoi hold
			// money and a ratio, so all three are Float with 7. The WeChat count columns created
			// before them are Int64.
			WechatPayAmount = Create(StringTable.StringTable.Get(12064), StringTable.StringTable.Get(12098), DataType.Float, 7);
			AttributionWechatPay30dAmount = Create(StringTable.StringTable.Get(12138), StringTable.StringTable.Get(12200), DataType.Float, 7);
			AttributionWechatPay30dRoi = Create(StringTable.StringTable.Get(12252), StringTable.StringTable.Get(12308), DataType.Float, 7);
			// PhoneEffective is a count created after the WeChat amount and ROI columns. It uses
			// Int64, as do the other Phone columns created much earlier.
			PhoneEffective = Create(StringTable.StringTable.Get(12350), StringTable.StringTable.Get(12382), DataType.Int64);
			// ValidPlayCost, ValidPlayRatio, WifiPlayRatio and PlayOverRatio are Float. The counts
			// they relate to, ValidPlay, WifiPlay and TotalPlay, were created earlier as Int64,
			// and this class keeps no link between them.
			ValidPlayCost = Create(StringTable.StringTable.Get(12422), StringTable.StringTable.Get(12452), DataType.Float, 7);
			ValidPlayRatio = Create(StringTable.StringTable.Get(12478), StringTable.StringTable.Get(12510), DataType.Float, 7);
			WifiPlayRatio = Create(StringTable.StringTable.Get(12534), StringTable.StringTable.Get(12564), DataType.Float, 7);
			PlayOverRatio = Create(StringTable.StringTable.Get(12594), StringTable.StringTable.Get(12624), DataType.Float, 7);
			// AdvancedCreativeFormSubmit is a count created far from the other AdvancedCreative
			// columns. Its position affects only the order in which Create is called.
			AdvancedCreativeFormSubmit = Create(StringTable.StringTable.Get(12644), StringTable.StringTable.Get(12700), DataType.Int64);
			CardShow = Create(StringTable.StringTable.Get(12730), StringTable.StringTable.Get(12750), DataType.Int64);
			MessageAction = Create(StringTable.StringTable.Get(12774), StringTable.StringTable.Get(12804), DataType.Int64);
			ClickLandingPage = Create(StringTable.StringTable.Get(12824), StringTable.StringTable.Get(12860), DataType.Int64);
			ClickShopwindow = Create(StringTable.StringTable.Get(12886), StringTable.StringTable.Get(12920), DataType.Int64);
			ClickWebsite = Create(StringTable.StringTable.Get(12952), StringTable.StringTable.Get(12980), DataType.Int64);
			ClickDownload = Create(StringTable.StringTable.Get(13030), StringTable.StringTable.Get(13060), DataType.Int64);
			ClickCallDy = Create(StringTable.StringTable.Get(13092), StringTable.StringTable.Get(13118), DataType.Int64);
			// LiveComponentClickCount, LiveComponentClickCost and LiveComponentClickRate repeat
			// the pattern used throughout this method: an Int64 count followed by a Float cost and
			// a Float rate.
			LiveComponentClickCount = Create(StringTable.StringTable.Get(13152), StringTable.StringTable.Get(13202), DataType.Int64);
			LiveComponentClickCost = Create(StringTable.StringTable.Get(13240), StringTable.StringTable.Get(13288), DataType.Float, 7);
			LiveComponentClickRate = Create(StringTable.StringTable.Get(13328), StringTable.StringTable.Get(13376), DataType.Float, 7);
			ApprovalCount = Create(StringTable.StringTable.Get(13414), StringTable.StringTable.Get(13444), DataType.Int64);
			FirstRentalOrderCount = Create(StringTable.StringTable.Get(13462), StringTable.StringTable.Get(13508), DataType.Int64);
			// FirstOrderCount is created before CommuteFirstPayCount, although the properties are
			// declared the other way round. The call order here is the one Table.Create receives.
			FirstOrderCount = Create(StringTable.StringTable.Get(13526), StringTable.StringTable.Get(13560), DataType.Int64);
			CommuteFirstPayCount = Create(StringTable.StringTable.Get(13578), StringTable.StringTable.Get(13622), DataType.Int64);
			// This is the last Create call. When it returns, every column property from Device to
			// SubmitCertificationCount holds the value Create returned. To add a column, declare a
			// property with a private setter above and add its Create call here. If the call is
			// left out, the property stays null.
			SubmitCertificationCount = Create(StringTable.StringTable.Get(13640), StringTable.StringTable.Get(13692), DataType.Int64);
		}
    }
}
