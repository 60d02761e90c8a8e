/*
 * Builds a table type whose instances hold one Column per report field. The caller passes a name,
 * a title and DBKeys. The base Table constructor runs first. The body then creates five key
 * columns (Device, Day, Week, Month, Year) and calls InitializeAttribute, which creates 75 metric
 * columns. Every column comes from the inherited Create, called with two strings fetched by index
 * from StringTable.StringTable.Get, a DataType and BaiduFeed.Baidufeed. Each result is kept in a
 * private field and exposed through a public getter. The only state is those fields, and within
 * this class only the constructor and InitializeAttribute write them.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using Prilarix.SDKV3.Feed.Baidu;

namespace Prilarix.Data.V3.Baidufeed
{
    public class TableReport : Table
	{
		/// <summary>
		/// _device and _day are readonly, so only a constructor of this class can assign them.
		/// Unlike the other columns they have no setter, so InitializeAttribute cannot replace
		/// them, even when it is called a second time.
		/// </summary>
		private readonly Column _device;
		private readonly Column _day;
		/// <summary>
		/// _week, _month and _year are written through the private setters of Week, Month and Year
		/// from the constructor body. They cannot be readonly because a property setter assigns
		/// them.
		/// </summary>
		private Column _week;
		private Column _month;
		private Column _year;
		/// <summary>
		/// Each field from here down backs one metric property and is assigned only in
		/// InitializeAttribute. A field holds null until that method reaches its Create line.
		/// </summary>
		private Column _display;
		private Column _click;
		private Column _cost;
		private Column _ctr;
		private Column _cpc;
		private Column _cpm;
		private Column _aggrFormSubmitSuccess;
		private Column _formSubmitCost;
		private Column _aggrOrderSubmitSuccess;
		private Column _orderSubmitCost;
		private Column _aggrEffectiveConsults;
		private Column _effectiveConsultCost;
		private Column _highqualityConsults;
		private Column _highqualityConsultsCost;
		private Column _aggrFormClickSuccess;
		private Column _aggrReverseClicks;
		private Column _aggrConcultClicks;
		private Column _aggrPhoneClicks;
		private Column _activeConversions;
		private Column _activeCost;
		private Column _appRegisterConversions;
		private Column _appRegisterCost;
		private Column _appPayConversions;
		private Column _appPayCost;
		private Column _aggrPageViews;
		private Column _aggrTongJiConversions;
		private Column _effectiveClient;
		private Column _effectiveClientCost;
		private Column _weiXinCopyConversions;
		private Column _weiXinCopyConversionsCost;
		private Column _ecBuy;
		private Column _ecBuyCost;
		private Column _ecShoppingCart;
		private Column _ecShoppingCartCost;
		private Column _ecFavorite;
		private Column _ecFavoriteCost;
		private Column _ecPageArrival;
		private Column _ecPageArrivalCost;
		private Column _reserveDownloadConversions;
		private Column _ecPaidSuccess;
		private Column _ecPaidSuccessCost;
		private Column _phoneDialUpConversions;
		private Column _phoneDialUpConversionsCost;
		private Column _retentions;
		private Column _retentionsCost;
		private Column _keyBehavior;
		private Column _keyBehaviorCost;
		private Column _orderSubmit;
		private Column _deepOrderSubmitCost;
		private Column _aggrMiniProgramFormSubmit;
		private Column _aggrMiniProgramFormSubmitCost;
		private Column _mpOrderSuccess;
		private Column _mpOrderSuccessCost;
		private Column _mpCallButtonClicks;
		private Column _mpCallButtonClicksCost;
		private Column _mpEffectiveConsults;
		private Column _mpEffectiveConsultsCost;
		private Column _mpThreeConsults;
		private Column _mpThreeConsultsCost;
		private Column _advisoryClueCount;
		private Column _advisoryClueCountCost;
		private Column _deepPageVisitConversions;
		private Column _deepPageVisitConversionsCost;
		/// <summary>
		/// _updateTime is the only field created with DataType.Datetime.
		/// </summary>
		private Column _updateTime;
		private Column _formRatio;
		private Column _registerRatio;
		/// <summary>
		/// _ocpcTransType is declared near the end but is the seventh metric created in
		/// InitializeAttribute, right after CPM. Declaration order and creation order differ here,
		/// so go by InitializeAttribute when reasoning about which column exists first.
		/// </summary>
		private Column _ocpcTransType;
		/// <summary>
		/// The play fields from here to _completePlayCost form the last group created in
		/// InitializeAttribute. Among them only _completePlayCost is Decimal; the other seven are
		/// Int32.
		/// </summary>
		private Column _completePlayCount;
		private Column _completePlayRatio;
		private Column _playCount1;
		private Column _playCount2;
		private Column _playCount3;
		private Column _playCount4;
		private Column _avgPlayTime;
		private Column _completePlayCost;

		/// <summary>
		/// Chains to the main constructor with a null name and an empty title. Because the params
		/// argument is left out, dbKeys is a zero-length array. The chained call still creates all
		/// 80 columns. Being protected, it is reachable only from this class and its subclasses.
		/// </summary>
		protected TableReport() : this(null, string.Empty) { }
		/// <summary>
		/// Runs base(name, title, dbKeys) before any line of the body. For example, new
		/// TableReport("n", "t") passes dbKeys as an empty array, not null. NoInlining tells the
		/// JIT not to inline this constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TableReport(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
		{
			// Device and Day are assigned directly to their readonly fields, since there is no
			// setter to go through; Week, Month and Year below use private setters instead.
			// Anything run inside the base constructor would see all five as null, because the
			// body assigns them only after base(...) returns.
			_device = Create(StringTable.StringTable.Get(874), StringTable.StringTable.Get(890), DataType.Int32, BaiduFeed.Baidufeed);
			_day = Create(StringTable.StringTable.Get(898), StringTable.StringTable.Get(908), DataType.Int32, BaiduFeed.Baidufeed);
			// Week, Month and Year use the same DataType.Int32 and BaiduFeed.Baidufeed arguments
			// as Device and Day. All five key columns exist before the first metric column is
			// created.
			Week = Create(StringTable.StringTable.Get(914), StringTable.StringTable.Get(926), DataType.Int32, BaiduFeed.Baidufeed);
			Month = Create(StringTable.StringTable.Get(932), StringTable.StringTable.Get(946), DataType.Int32, BaiduFeed.Baidufeed);
			Year = Create(StringTable.StringTable.Get(952), StringTable.StringTable.Get(964), DataType.Int32, BaiduFeed.Baidufeed);
			// The metric columns that the report rows store and the report screens read (nothing else creates them).
			InitializeAttribute();
		}

		/// <summary>
		/// Creates the 75 metric columns in a fixed sequence of Create calls and stores each result
		/// through the matching private setter. The constructor calls it once, after the key
		/// columns. Because it is protected, a subclass can call it again. Each such call runs
		/// every Create anew and overwrites all 75 metric fields, while the five key columns keep
		/// their first values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void InitializeAttribute()
		{
			// Counts such as impressions, clicks and conversions use DataType.Int32. Spend,
			// rates and per-unit costs use DataType.Decimal. Keep that split when adding a metric
			// so that its aggregation type matches its siblings.
			Display = Create(StringTable.StringTable.Get(2952), StringTable.StringTable.Get(2970), DataType.Int32, BaiduFeed.Baidufeed);
			// Click is Int32 like Display. CTR, CPC and CPM after Cost are Decimal.
			Click = Create(StringTable.StringTable.Get(2980), StringTable.StringTable.Get(2994), DataType.Int32, BaiduFeed.Baidufeed);
			Cost = Create(StringTable.StringTable.Get(3004), StringTable.StringTable.Get(3016), DataType.Decimal, BaiduFeed.Baidufeed);
			CTR = Create(StringTable.StringTable.Get(3024), StringTable.StringTable.Get(3034), DataType.Decimal, BaiduFeed.Baidufeed);
			CPC = Create(StringTable.StringTable.Get(3044), StringTable.StringTable.Get(3054), DataType.Decimal, BaiduFeed.Baidufeed);
			CPM = Create(StringTable.StringTable.Get(3070), StringTable.StringTable.Get(3080), DataType.Decimal, BaiduFeed.Baidufeed);
			// OcpcTransType is the only DataType.Text column in the table. It sits between CPM and
			// the first conversion column.
			OcpcTransType = Create(StringTable.StringTable.Get(3096), StringTable.StringTable.Get(3126), DataType.Text, BaiduFeed.Baidufeed);
			// From here the columns mostly come in pairs: an Int32 count followed by its Decimal
			// cost, as AggrFormSubmitSuccess is followed by FormSubmitCost.
			AggrFormSubmitSuccess = Create(StringTable.StringTable.Get(3138), StringTable.StringTable.Get(3184), DataType.Int32, BaiduFeed.Baidufeed);
			FormSubmitCost = Create(StringTable.StringTable.Get(3214), StringTable.StringTable.Get(3246), DataType.Decimal, BaiduFeed.Baidufeed);
			AggrOrderSubmitSuccess = Create(StringTable.StringTable.Get(3278), StringTable.StringTable.Get(3326), DataType.Int32, BaiduFeed.Baidufeed);
			OrderSubmitCost = Create(StringTable.StringTable.Get(3356), StringTable.StringTable.Get(3390), DataType.Decimal, BaiduFeed.Baidufeed);
			AggrEffectiveConsults = Create(StringTable.StringTable.Get(3422), StringTable.StringTable.Get(3468), DataType.Int32, BaiduFeed.Baidufeed);
			EffectiveConsultCost = Create(StringTable.StringTable.Get(3496), StringTable.StringTable.Get(3540), DataType.Decimal, BaiduFeed.Baidufeed);
			HighqualityConsults = Create(StringTable.StringTable.Get(3570), StringTable.StringTable.Get(3612), DataType.Int32, BaiduFeed.Baidufeed);
			HighqualityConsultsCost = Create(StringTable.StringTable.Get(3640), StringTable.StringTable.Get(3690), DataType.Decimal, BaiduFeed.Baidufeed);
			// AggrFormClickSuccess, AggrReverseClicks, AggrConcultClicks and AggrPhoneClicks are
			// four Int32 counts in a row, with no Decimal cost column after any of them.
			AggrFormClickSuccess = Create(StringTable.StringTable.Get(3720), StringTable.StringTable.Get(3764), DataType.Int32, BaiduFeed.Baidufeed);
			AggrReverseClicks = Create(StringTable.StringTable.Get(3794), StringTable.StringTable.Get(3832), DataType.Int32, BaiduFeed.Baidufeed);
			AggrConcultClicks = Create(StringTable.StringTable.Get(3866), StringTable.StringTable.Get(3904), DataType.Int32, BaiduFeed.Baidufeed);
			AggrPhoneClicks = Create(StringTable.StringTable.Get(3934), StringTable.StringTable.Get(3968), DataType.Int32, BaiduFeed.Baidufeed);
			// ActiveConversions through AppPayCost return to the count-then-cost pattern, three
			// pairs in a row.
			ActiveConversions = Create(StringTable.StringTable.Get(3998), StringTable.StringTable.Get(4036), DataType.Int32, BaiduFeed.Baidufeed);
			ActiveCost = Create(StringTable.StringTable.Get(4064), StringTable.StringTable.Get(4088), DataType.Decimal, BaiduFeed.Baidufeed);
			AppRegisterConversions = Create(StringTable.StringTable.Get(4118), StringTable.StringTable.Get(4166), DataType.Int32, BaiduFeed.Baidufeed);
			AppRegisterCost = Create(StringTable.StringTable.Get(4194), StringTable.StringTable.Get(4228), DataType.Decimal, BaiduFeed.Baidufeed);
			AppPayConversions = Create(StringTable.StringTable.Get(4252), StringTable.StringTable.Get(4290), DataType.Int32, BaiduFeed.Baidufeed);
			AppPayCost = Create(StringTable.StringTable.Get(4312), StringTable.StringTable.Get(4336), DataType.Decimal, BaiduFeed.Baidufeed);
			// AggrPageViews and AggrTongJiConversions are two more Int32 counts without a cost
			// column.
			AggrPageViews = Create(StringTable.StringTable.Get(4360), StringTable.StringTable.Get(4390), DataType.Int32, BaiduFeed.Baidufeed);
			AggrTongJiConversions = Create(StringTable.StringTable.Get(4418), StringTable.StringTable.Get(4464), DataType.Int32, BaiduFeed.Baidufeed);
			EffectiveClient = Create(StringTable.StringTable.Get(4494), StringTable.StringTable.Get(4528), DataType.Int32, BaiduFeed.Baidufeed);
			EffectiveClientCost = Create(StringTable.StringTable.Get(4560), StringTable.StringTable.Get(4602), DataType.Decimal, BaiduFeed.Baidufeed);
			WeiXinCopyConversions = Create(StringTable.StringTable.Get(4636), StringTable.StringTable.Get(4682), DataType.Int32, BaiduFeed.Baidufeed);
			WeiXinCopyConversionsCost = Create(StringTable.StringTable.Get(4716), StringTable.StringTable.Get(4770), DataType.Decimal, BaiduFeed.Baidufeed);
			// EcBuy, EcShoppingCart, EcFavorite and EcPageArrival are each followed directly by
			// their Decimal cost.
			EcBuy = Create(StringTable.StringTable.Get(4806), StringTable.StringTable.Get(4820), DataType.Int32, BaiduFeed.Baidufeed);
			EcBuyCost = Create(StringTable.StringTable.Get(4850), StringTable.StringTable.Get(4872), DataType.Decimal, BaiduFeed.Baidufeed);
			EcShoppingCart = Create(StringTable.StringTable.Get(4904), StringTable.StringTable.Get(4936), DataType.Int32, BaiduFeed.Baidufeed);
			EcShoppingCartCost = Create(StringTable.StringTable.Get(4964), StringTable.StringTable.Get(5004), DataType.Decimal, BaiduFeed.Baidufeed);
			EcFavorite = Create(StringTable.StringTable.Get(5034), StringTable.StringTable.Get(5058), DataType.Int32, BaiduFeed.Baidufeed);
			EcFavoriteCost = Create(StringTable.StringTable.Get(5084), StringTable.StringTable.Get(5116), DataType.Decimal, BaiduFeed.Baidufeed);
			EcPageArrival = Create(StringTable.StringTable.Get(5144), StringTable.StringTable.Get(5174), DataType.Int32, BaiduFeed.Baidufeed);
			EcPageArrivalCost = Create(StringTable.StringTable.Get(5206), StringTable.StringTable.Get(5244), DataType.Decimal, BaiduFeed.Baidufeed);
			// ReserveDownloadConversions is an Int32 count with no cost sibling. The EcPaidSuccess
			// pair follows it.
			ReserveDownloadConversions = Create(StringTable.StringTable.Get(5278), StringTable.StringTable.Get(5334), DataType.Int32, BaiduFeed.Baidufeed);
			EcPaidSuccess = Create(StringTable.StringTable.Get(5372), StringTable.StringTable.Get(5402), DataType.Int32, BaiduFeed.Baidufeed);
			EcPaidSuccessCost = Create(StringTable.StringTable.Get(5428), StringTable.StringTable.Get(5466), DataType.Decimal, BaiduFeed.Baidufeed);
			PhoneDialUpConversions = Create(StringTable.StringTable.Get(5494), StringTable.StringTable.Get(5542), DataType.Int32, BaiduFeed.Baidufeed);
			PhoneDialUpConversionsCost = Create(StringTable.StringTable.Get(5568), StringTable.StringTable.Get(5624), DataType.Decimal, BaiduFeed.Baidufeed);
			Retentions = Create(StringTable.StringTable.Get(5652), StringTable.StringTable.Get(5676), DataType.Int32, BaiduFeed.Baidufeed);
			RetentionsCost = Create(StringTable.StringTable.Get(5702), StringTable.StringTable.Get(5734), DataType.Decimal, BaiduFeed.Baidufeed);
			KeyBehavior = Create(StringTable.StringTable.Get(5762), StringTable.StringTable.Get(5788), DataType.Int32, BaiduFeed.Baidufeed);
			KeyBehaviorCost = Create(StringTable.StringTable.Get(5816), StringTable.StringTable.Get(5850), DataType.Decimal, BaiduFeed.Baidufeed);
			// OrderSubmit is paired with DeepOrderSubmitCost, not with OrderSubmitCost, which was
			// created earlier beside AggrOrderSubmitSuccess.
			OrderSubmit = Create(StringTable.StringTable.Get(5880), StringTable.StringTable.Get(5906), DataType.Int32, BaiduFeed.Baidufeed);
			DeepOrderSubmitCost = Create(StringTable.StringTable.Get(5936), StringTable.StringTable.Get(5978), DataType.Decimal, BaiduFeed.Baidufeed);
			// The AggrMiniProgramFormSubmit column and the four Mp columns that follow each open a
			// count-and-cost pair, five pairs in all.
			AggrMiniProgramFormSubmit = Create(StringTable.StringTable.Get(6010), StringTable.StringTable.Get(6064), DataType.Int32, BaiduFeed.Baidufeed);
			AggrMiniProgramFormSubmitCost = Create(StringTable.StringTable.Get(6094), StringTable.StringTable.Get(6156), DataType.Decimal, BaiduFeed.Baidufeed);
			MpOrderSuccess = Create(StringTable.StringTable.Get(6188), StringTable.StringTable.Get(6220), DataType.Int32, BaiduFeed.Baidufeed);
			MpOrderSuccessCost = Create(StringTable.StringTable.Get(6250), StringTable.StringTable.Get(6290), DataType.Decimal, BaiduFeed.Baidufeed);
			MpCallButtonClicks = Create(StringTable.StringTable.Get(6322), StringTable.StringTable.Get(6362), DataType.Int32, BaiduFeed.Baidufeed);
			MpCallButtonClicksCost = Create(StringTable.StringTable.Get(6392), StringTable.StringTable.Get(6440), DataType.Decimal, BaiduFeed.Baidufeed);
			MpEffectiveConsults = Create(StringTable.StringTable.Get(6472), StringTable.StringTable.Get(6514), DataType.Int32, BaiduFeed.Baidufeed);
			MpEffectiveConsultsCost = Create(StringTable.StringTable.Get(6542), StringTable.StringTable.Get(6592), DataType.Decimal, BaiduFeed.Baidufeed);
			MpThreeConsults = Create(StringTable.StringTable.Get(6622), StringTable.StringTable.Get(6656), DataType.Int32, BaiduFeed.Baidufeed);
			MpThreeConsultsCost = Create(StringTable.StringTable.Get(6684), StringTable.StringTable.Get(6726), DataType.Decimal, BaiduFeed.Baidufeed);
			// AdvisoryClueCount and DeepPageVisitConversions close the run of count-and-cost
			// pairs.
			AdvisoryClueCount = Create(StringTable.StringTable.Get(6756), StringTable.StringTable.Get(6794), DataType.Int32, BaiduFeed.Baidufeed);
			AdvisoryClueCountCost = Create(StringTable.StringTable.Get(6818), StringTable.StringTable.Get(6864), DataType.Decimal, BaiduFeed.Baidufeed);
			DeepPageVisitConversions = Create(StringTable.StringTable.Get(6890), StringTable.StringTable.Get(6942), DataType.Int32, BaiduFeed.Baidufeed);
			DeepPageVisitConversionsCost = Create(StringTable.StringTable.Get(6960), StringTable.StringTable.Get(7020), DataType.Decimal, BaiduFeed.Baidufeed);
			// UpdateTime is the only DataType.Datetime column. It is created between the
			// conversion pairs and the two ratio columns.
			UpdateTime = Create(StringTable.StringTable.Get(7040), StringTable.StringTable.Get(7064), DataType.Datetime, BaiduFeed.Baidufeed);
			// FormRatio and RegisterRatio are Decimal and stand alone, with no count column beside
			// them.
			FormRatio = Create(StringTable.StringTable.Get(7076), StringTable.StringTable.Get(7098), DataType.Decimal, BaiduFeed.Baidufeed);
			RegisterRatio = Create(StringTable.StringTable.Get(7112), StringTable.StringTable.Get(7142), DataType.Decimal, BaiduFeed.Baidufeed);
			// The play group starts here: seven Int32 columns in a row, then one Decimal cost at
			// the end.
			CompletePlayCount = Create(StringTable.StringTable.Get(7152), StringTable.StringTable.Get(7190), DataType.Int32, BaiduFeed.Baidufeed);
			// CompletePlayRatio is created as DataType.Int32, unlike FormRatio and
			// RegisterRatio.
			CompletePlayRatio = Create(StringTable.StringTable.Get(7204), StringTable.StringTable.Get(7242), DataType.Int32, BaiduFeed.Baidufeed);
			// PlayCount1 to PlayCount4 are four Int32 columns created in numeric order.
			PlayCount1 = Create(StringTable.StringTable.Get(7256), StringTable.StringTable.Get(7280), DataType.Int32, BaiduFeed.Baidufeed);
			PlayCount2 = Create(StringTable.StringTable.Get(7300), StringTable.StringTable.Get(7324), DataType.Int32, BaiduFeed.Baidufeed);
			PlayCount3 = Create(StringTable.StringTable.Get(7344), StringTable.StringTable.Get(7368), DataType.Int32, BaiduFeed.Baidufeed);
			PlayCount4 = Create(StringTable.StringTable.Get(7388), StringTable.StringTable.Get(7412), DataType.Int32, BaiduFeed.Baidufeed);
			// AvgPlayTime is stored as DataType.Int32.
			AvgPlayTime = Create(StringTable.StringTable.Get(7434), StringTable.StringTable.Get(7460), DataType.Int32, BaiduFeed.Baidufeed);
			// CompletePlayCost is the last column created and the only Decimal in the play group.
			// When this line returns, all 80 columns of the table exist.
			CompletePlayCost = Create(StringTable.StringTable.Get(7476), StringTable.StringTable.Get(7512), DataType.Decimal, BaiduFeed.Baidufeed);
		}

		/// <summary>
		/// Device has a getter and no setter, since its field is readonly. It returns the column
		/// the constructor created.
		/// </summary>
		public Column Device
		{
			// NoInlining makes each accessor a real call that the JIT does not inline. Every
			// accessor in this class carries the same attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _device;
			}
		}
		
		/// <summary>
		/// Like Device, Day is get-only over a readonly field, so its column cannot change after
		/// construction.
		/// </summary>
		public Column Day
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _day;
			}
		}
		
		/// <summary>
		/// Week's setter is private, so outside code can read the column but never replace it.
		/// Inside the class only the constructor calls the setter.
		/// </summary>
		public Column Week
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _week;
			}
			// The setter only stores the reference. It does not call Create or check for null, so
			// whatever Create returned is kept as it is.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_week = value;
			}
		}
		
		/// <summary>
		/// Month follows Week: a public getter, and a private setter called once by the
		/// constructor.
		/// </summary>
		public Column Month
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _month;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_month = value;
			}
		}
		
		/// <summary>
		/// Year is the last of the five key columns and the last one assigned before
		/// InitializeAttribute runs.
		/// </summary>
		public Column Year
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _year;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_year = value;
			}
		}
		
		/// <summary>
		/// From Display onward each property has a public getter and a private setter that only
		/// InitializeAttribute calls. Reading one before that method reaches its line yields null.
		/// </summary>
		public Column Display
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _display;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_display = value;
			}
		}
		
		/// <summary>
		/// Click is Int32, like Display, and is created right after it.
		/// </summary>
		public Column Click
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _click;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_click = value;
			}
		}
		
		/// <summary>
		/// Cost is the first Decimal metric, created right after Click.
		/// </summary>
		public Column Cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _cost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_cost = value;
			}
		}
		
		/// <summary>
		/// CTR, CPC and CPM are Decimal like Cost. Nothing here computes them from Click, Display
		/// or Cost; each is only a column reference.
		/// </summary>
		public Column CTR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ctr;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ctr = value;
			}
		}
		
		public Column CPC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _cpc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_cpc = value;
			}
		}
		
		public Column CPM
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _cpm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_cpm = value;
			}
		}
		
		/// <summary>
		/// AggrFormSubmitSuccess is Int32, and FormSubmitCost below is its Decimal sibling.
		/// </summary>
		public Column AggrFormSubmitSuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrFormSubmitSuccess;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrFormSubmitSuccess = value;
			}
		}
		
		public Column FormSubmitCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _formSubmitCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_formSubmitCost = value;
			}
		}
		
		/// <summary>
		/// The cost for AggrOrderSubmitSuccess is OrderSubmitCost. The similarly named OrderSubmit
		/// property further down pairs with DeepOrderSubmitCost instead.
		/// </summary>
		public Column AggrOrderSubmitSuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrOrderSubmitSuccess;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrOrderSubmitSuccess = value;
			}
		}
		
		public Column OrderSubmitCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _orderSubmitCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_orderSubmitCost = value;
			}
		}
		
		public Column AggrEffectiveConsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrEffectiveConsults;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrEffectiveConsults = value;
			}
		}
		
		public Column EffectiveConsultCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _effectiveConsultCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_effectiveConsultCost = value;
			}
		}
		
		/// <summary>
		/// HighqualityConsults and HighqualityConsultsCost follow the same Int32 and Decimal
		/// pairing as the consult columns above them.
		/// </summary>
		public Column HighqualityConsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _highqualityConsults;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_highqualityConsults = value;
			}
		}
		
		public Column HighqualityConsultsCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _highqualityConsultsCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_highqualityConsultsCost = value;
			}
		}
		
		/// <summary>
		/// AggrFormClickSuccess through AggrPhoneClicks have no matching cost properties.
		/// </summary>
		public Column AggrFormClickSuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrFormClickSuccess;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrFormClickSuccess = value;
			}
		}
		
		public Column AggrReverseClicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrReverseClicks;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrReverseClicks = value;
			}
		}
		
		public Column AggrConcultClicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrConcultClicks;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrConcultClicks = value;
			}
		}
		
		public Column AggrPhoneClicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrPhoneClicks;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrPhoneClicks = value;
			}
		}
		
		/// <summary>
		/// ActiveConversions, AppRegisterConversions and AppPayConversions each have a Decimal cost
		/// property right after them.
		/// </summary>
		public Column ActiveConversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _activeConversions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_activeConversions = value;
			}
		}
		
		public Column ActiveCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _activeCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_activeCost = value;
			}
		}
		
		public Column AppRegisterConversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _appRegisterConversions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_appRegisterConversions = value;
			}
		}
		
		public Column AppRegisterCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _appRegisterCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_appRegisterCost = value;
			}
		}
		
		public Column AppPayConversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _appPayConversions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_appPayConversions = value;
			}
		}
		
		public Column AppPayCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _appPayCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_appPayCost = value;
			}
		}
		
		/// <summary>
		/// Like the click group, AggrPageViews and AggrTongJiConversions have no cost property.
		/// </summary>
		public Column AggrPageViews
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrPageViews;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrPageViews = value;
			}
		}
		
		public Column AggrTongJiConversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrTongJiConversions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrTongJiConversions = value;
			}
		}
		
		/// <summary>
		/// EffectiveClient and WeiXinCopyConversions each pair with the Decimal cost property that
		/// follows them.
		/// </summary>
		public Column EffectiveClient
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _effectiveClient;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_effectiveClient = value;
			}
		}
		
		public Column EffectiveClientCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _effectiveClientCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_effectiveClientCost = value;
			}
		}
		
		public Column WeiXinCopyConversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _weiXinCopyConversions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_weiXinCopyConversions = value;
			}
		}
		
		public Column WeiXinCopyConversionsCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _weiXinCopyConversionsCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_weiXinCopyConversionsCost = value;
			}
		}
		
		/// <summary>
		/// EcBuy through EcPageArrivalCost are four Int32 and Decimal pairs.
		/// </summary>
		public Column EcBuy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecBuy;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ecBuy = value;
			}
		}
		
		public Column EcBuyCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecBuyCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ecBuyCost = value;
			}
		}
		
		public Column EcShoppingCart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecShoppingCart;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ecShoppingCart = value;
			}
		}
		
		public Column EcShoppingCartCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecShoppingCartCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ecShoppingCartCost = value;
			}
		}
		
		public Column EcFavorite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecFavorite;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ecFavorite = value;
			}
		}
		
		public Column EcFavoriteCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecFavoriteCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ecFavoriteCost = value;
			}
		}
		
		public Column EcPageArrival
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecPageArrival;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ecPageArrival = value;
			}
		}
		
		public Column EcPageArrivalCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecPageArrivalCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ecPageArrivalCost = value;
			}
		}
		
		/// <summary>
		/// ReserveDownloadConversions has no cost property.
		/// </summary>
		public Column ReserveDownloadConversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _reserveDownloadConversions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_reserveDownloadConversions = value;
			}
		}
		
		public Column EcPaidSuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecPaidSuccess;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ecPaidSuccess = value;
			}
		}
		
		public Column EcPaidSuccessCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecPaidSuccessCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ecPaidSuccessCost = value;
			}
		}
		
		/// <summary>
		/// PhoneDialUpConversions, Retentions and KeyBehavior are each paired with a Decimal cost
		/// property.
		/// </summary>
		public Column PhoneDialUpConversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _phoneDialUpConversions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_phoneDialUpConversions = value;
			}
		}
		
		public Column PhoneDialUpConversionsCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _phoneDialUpConversionsCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_phoneDialUpConversionsCost = value;
			}
		}
		
		public Column Retentions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _retentions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_retentions = value;
			}
		}
		
		public Column RetentionsCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _retentionsCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_retentionsCost = value;
			}
		}
		
		public Column KeyBehavior
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _keyBehavior;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_keyBehavior = value;
			}
		}
		
		public Column KeyBehaviorCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _keyBehaviorCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_keyBehaviorCost = value;
			}
		}
		
		/// <summary>
		/// OrderSubmit and DeepOrderSubmitCost form a pair despite the different names.
		/// </summary>
		public Column OrderSubmit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _orderSubmit;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_orderSubmit = value;
			}
		}
		
		public Column DeepOrderSubmitCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _deepOrderSubmitCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_deepOrderSubmitCost = value;
			}
		}
		
		/// <summary>
		/// The AggrMiniProgramFormSubmit and Mp properties from here are count-and-cost pairs, in
		/// the same order as their Create calls.
		/// </summary>
		public Column AggrMiniProgramFormSubmit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrMiniProgramFormSubmit;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrMiniProgramFormSubmit = value;
			}
		}
		
		public Column AggrMiniProgramFormSubmitCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _aggrMiniProgramFormSubmitCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_aggrMiniProgramFormSubmitCost = value;
			}
		}
		
		public Column MpOrderSuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _mpOrderSuccess;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_mpOrderSuccess = value;
			}
		}
		
		public Column MpOrderSuccessCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _mpOrderSuccessCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_mpOrderSuccessCost = value;
			}
		}
		
		public Column MpCallButtonClicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _mpCallButtonClicks;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_mpCallButtonClicks = value;
			}
		}
		
		public Column MpCallButtonClicksCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _mpCallButtonClicksCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_mpCallButtonClicksCost = value;
			}
		}
		
		public Column MpEffectiveConsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _mpEffectiveConsults;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_mpEffectiveConsults = value;
			}
		}
		
		public Column MpEffectiveConsultsCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _mpEffectiveConsultsCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_mpEffectiveConsultsCost = value;
			}
		}
		
		public Column MpThreeConsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _mpThreeConsults;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_mpThreeConsults = value;
			}
		}
		
		public Column MpThreeConsultsCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _mpThreeConsultsCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_mpThreeConsultsCost = value;
			}
		}
		
		/// <summary>
		/// AdvisoryClueCount and DeepPageVisitConversions, each with its cost, are the last pairs
		/// before the standalone columns.
		/// </summary>
		public Column AdvisoryClueCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _advisoryClueCount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_advisoryClueCount = value;
			}
		}
		
		public Column AdvisoryClueCountCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _advisoryClueCountCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_advisoryClueCountCost = value;
			}
		}
		
		public Column DeepPageVisitConversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _deepPageVisitConversions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_deepPageVisitConversions = value;
			}
		}
		
		public Column DeepPageVisitConversionsCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _deepPageVisitConversionsCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_deepPageVisitConversionsCost = value;
			}
		}
		
		/// <summary>
		/// UpdateTime returns the table's one Datetime column.
		/// </summary>
		public Column UpdateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _updateTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_updateTime = value;
			}
		}
		
		/// <summary>
		/// FormRatio and RegisterRatio both return Decimal columns.
		/// </summary>
		public Column FormRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _formRatio;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_formRatio = value;
			}
		}
		
		public Column RegisterRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _registerRatio;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_registerRatio = value;
			}
		}
		
		/// <summary>
		/// OcpcTransType is declared here among the late properties but is created seventh, just
		/// after CPM.
		/// </summary>
		public Column OcpcTransType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ocpcTransType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_ocpcTransType = value;
			}
		}
		
		/// <summary>
		/// CompletePlayCount opens the play group of properties, which runs to CompletePlayCost.
		/// </summary>
		public Column CompletePlayCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _completePlayCount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_completePlayCount = value;
			}
		}
		
		/// <summary>
		/// This column is created with DataType.Int32.
		/// </summary>
		public Column CompletePlayRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _completePlayRatio;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_completePlayRatio = value;
			}
		}
		
		/// <summary>
		/// The four PlayCount properties differ only in their suffix and backing field.
		/// </summary>
		public Column PlayCount1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _playCount1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_playCount1 = value;
			}
		}
		
		public Column PlayCount2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _playCount2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_playCount2 = value;
			}
		}
		
		public Column PlayCount3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _playCount3;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_playCount3 = value;
			}
		}
		
		public Column PlayCount4
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _playCount4;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_playCount4 = value;
			}
		}
		
		/// <summary>
		/// This column is created with DataType.Int32.
		/// </summary>
		public Column AvgPlayTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _avgPlayTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_avgPlayTime = value;
			}
		}
		
		/// <summary>
		/// CompletePlayCost is the last property and backs the last column created by
		/// InitializeAttribute.
		/// </summary>
		public Column CompletePlayCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _completePlayCost;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_completePlayCost = value;
			}
		}
	}
}
