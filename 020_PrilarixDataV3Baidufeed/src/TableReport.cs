using System;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using Prilarix.SDKV3.Feed.Baidu;

namespace Prilarix.Data.V3.Baidufeed
{
    /// <summary>
    /// Report table whose columns all come from the Baidufeed source. The constructor creates only
    /// the time and device dimensions. Every metric column stays null until InitializeAttribute has
    /// run on the instance.
    /// </summary>
    public class TableReport : Table
	{
		/// <summary>
		/// Device and Day are readonly and have no setter, so only the constructor can assign them.
		/// Week, Month and Year use private setters instead, so other members of this class could
		/// still replace them after construction.
		/// </summary>
		private readonly Column _device;
		private readonly Column _day;
		/// <summary>
		/// The fields from here down are set only through their property's private setter. No code
		/// outside this class can swap a column once it has been created.
		/// </summary>
		private Column _week;
		private Column _month;
		private Column _year;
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
		private Column _updateTime;
		private Column _formRatio;
		private Column _registerRatio;
		private Column _ocpcTransType;
		private Column _completePlayCount;
		private Column _completePlayRatio;
		private Column _playCount1;
		private Column _playCount2;
		private Column _playCount3;
		private Column _playCount4;
		private Column _avgPlayTime;
		private Column _completePlayCost;

		protected TableReport() : this(null, string.Empty) { }
		/// <summary>
		/// Builds the five dimension columns in the order device, day, week, month, year. The name,
		/// title and key arguments go to the base Table before any column exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TableReport(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
		{
			// Each Create call takes two pooled strings, a DataType and the feed source. The two
			// pool ids must stay paired with the same column, because swapping them changes what
			// the column is registered as.
			_device = Create(StringPool.Default.Get(874), StringPool.Default.Get(890), DataType.Dimension, BaiduFeed.Baidufeed);
			_day = Create(StringPool.Default.Get(898), StringPool.Default.Get(908), DataType.Dimension, BaiduFeed.Baidufeed);
			// These go through the property setters rather than the fields. The result is the
			// same, but it means these three columns are not readonly.
			Week = Create(StringPool.Default.Get(914), StringPool.Default.Get(926), DataType.Dimension, BaiduFeed.Baidufeed);
			Month = Create(StringPool.Default.Get(932), StringPool.Default.Get(946), DataType.Dimension, BaiduFeed.Baidufeed);
			Year = Create(StringPool.Default.Get(952), StringPool.Default.Get(964), DataType.Dimension, BaiduFeed.Baidufeed);
		}

		/// <summary>
		/// Creates all the metric columns. It is not called from the constructor shown here. Any
		/// code that reads Display, Cost or the other metric properties before this method runs
		/// will get null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void InitializeAttribute()
		{
			// Counts such as impressions, clicks and conversions use DataType.Integer. Spend,
			// rates and per-unit costs use DataType.Decimal. Keep that split when adding a metric
			// so that its aggregation type matches its siblings.
			Display = Create(StringPool.Default.Get(2952), StringPool.Default.Get(2970), DataType.Integer, BaiduFeed.Baidufeed);
			Click = Create(StringPool.Default.Get(2980), StringPool.Default.Get(2994), DataType.Integer, BaiduFeed.Baidufeed);
			// Cost, CTR, CPC and CPM are Decimal because they are money amounts or ratios that
			// carry fractions.
			Cost = Create(StringPool.Default.Get(3004), StringPool.Default.Get(3016), DataType.Decimal, BaiduFeed.Baidufeed);
			CTR = Create(StringPool.Default.Get(3024), StringPool.Default.Get(3034), DataType.Decimal, BaiduFeed.Baidufeed);
			CPC = Create(StringPool.Default.Get(3044), StringPool.Default.Get(3054), DataType.Decimal, BaiduFeed.Baidufeed);
			CPM = Create(StringPool.Default.Get(3070), StringPool.Default.Get(3080), DataType.Decimal, BaiduFeed.Baidufeed);
			// OcpcTransType is the only Text column among the metrics, so it holds a label rather
			// than a number.
			OcpcTransType = Create(StringPool.Default.Get(3096), StringPool.Default.Get(3126), DataType.Text, BaiduFeed.Baidufeed);
			// Most conversion metrics come as a pair: an Integer count followed by its Decimal
			// cost column. Adding one half of a pair without the other breaks that pattern for
			// report consumers.
			AggrFormSubmitSuccess = Create(StringPool.Default.Get(3138), StringPool.Default.Get(3184), DataType.Integer, BaiduFeed.Baidufeed);
			FormSubmitCost = Create(StringPool.Default.Get(3214), StringPool.Default.Get(3246), DataType.Decimal, BaiduFeed.Baidufeed);
			AggrOrderSubmitSuccess = Create(StringPool.Default.Get(3278), StringPool.Default.Get(3326), DataType.Integer, BaiduFeed.Baidufeed);
			OrderSubmitCost = Create(StringPool.Default.Get(3356), StringPool.Default.Get(3390), DataType.Decimal, BaiduFeed.Baidufeed);
			AggrEffectiveConsults = Create(StringPool.Default.Get(3422), StringPool.Default.Get(3468), DataType.Integer, BaiduFeed.Baidufeed);
			EffectiveConsultCost = Create(StringPool.Default.Get(3496), StringPool.Default.Get(3540), DataType.Decimal, BaiduFeed.Baidufeed);
			HighqualityConsults = Create(StringPool.Default.Get(3570), StringPool.Default.Get(3612), DataType.Integer, BaiduFeed.Baidufeed);
			HighqualityConsultsCost = Create(StringPool.Default.Get(3640), StringPool.Default.Get(3690), DataType.Decimal, BaiduFeed.Baidufeed);
			AggrFormClickSuccess = Create(StringPool.Default.Get(3720), StringPool.Default.Get(3764), DataType.Integer, BaiduFeed.Baidufeed);
			AggrReverseClicks = Create(StringPool.Default.Get(3794), StringPool.Default.Get(3832), DataType.Integer, BaiduFeed.Baidufeed);
			AggrConcultClicks = Create(StringPool.Default.Get(3866), StringPool.Default.Get(3904), DataType.Integer, BaiduFeed.Baidufeed);
			AggrPhoneClicks = Create(StringPool.Default.Get(3934), StringPool.Default.Get(3968), DataType.Integer, BaiduFeed.Baidufeed);
			ActiveConversions = Create(StringPool.Default.Get(3998), StringPool.Default.Get(4036), DataType.Integer, BaiduFeed.Baidufeed);
			ActiveCost = Create(StringPool.Default.Get(4064), StringPool.Default.Get(4088), DataType.Decimal, BaiduFeed.Baidufeed);
			AppRegisterConversions = Create(StringPool.Default.Get(4118), StringPool.Default.Get(4166), DataType.Integer, BaiduFeed.Baidufeed);
			AppRegisterCost = Create(StringPool.Default.Get(4194), StringPool.Default.Get(4228), DataType.Decimal, BaiduFeed.Baidufeed);
			AppPayConversions = Create(StringPool.Default.Get(4252), StringPool.Default.Get(4290), DataType.Integer, BaiduFeed.Baidufeed);
			AppPayCost = Create(StringPool.Default.Get(4312), StringPool.Default.Get(4336), DataType.Decimal, BaiduFeed.Baidufeed);
			AggrPageViews = Create(StringPool.Default.Get(4360), StringPool.Default.Get(4390), DataType.Integer, BaiduFeed.Baidufeed);
			AggrTongJiConversions = Create(StringPool.Default.Get(4418), StringPool.Default.Get(4464), DataType.Integer, BaiduFeed.Baidufeed);
			EffectiveClient = Create(StringPool.Default.Get(4494), StringPool.Default.Get(4528), DataType.Integer, BaiduFeed.Baidufeed);
			EffectiveClientCost = Create(StringPool.Default.Get(4560), StringPool.Default.Get(4602), DataType.Decimal, BaiduFeed.Baidufeed);
			WeiXinCopyConversions = Create(StringPool.Default.Get(4636), StringPool.Default.Get(4682), DataType.Integer, BaiduFeed.Baidufeed);
			WeiXinCopyConversionsCost = Create(StringPool.Default.Get(4716), StringPool.Default.Get(4770), DataType.Decimal, BaiduFeed.Baidufeed);
			EcBuy = Create(StringPool.Default.Get(4806), StringPool.Default.Get(4820), DataType.Integer, BaiduFeed.Baidufeed);
			EcBuyCost = Create(StringPool.Default.Get(4850), StringPool.Default.Get(4872), DataType.Decimal, BaiduFeed.Baidufeed);
			EcShoppingCart = Create(StringPool.Default.Get(4904), StringPool.Default.Get(4936), DataType.Integer, BaiduFeed.Baidufeed);
			EcShoppingCartCost = Create(StringPool.Default.Get(4964), StringPool.Default.Get(5004), DataType.Decimal, BaiduFeed.Baidufeed);
			EcFavorite = Create(StringPool.Default.Get(5034), StringPool.Default.Get(5058), DataType.Integer, BaiduFeed.Baidufeed);
			EcFavoriteCost = Create(StringPool.Default.Get(5084), StringPool.Default.Get(5116), DataType.Decimal, BaiduFeed.Baidufeed);
			EcPageArrival = Create(StringPool.Default.Get(5144), StringPool.Default.Get(5174), DataType.Integer, BaiduFeed.Baidufeed);
			EcPageArrivalCost = Create(StringPool.Default.Get(5206), StringPool.Default.Get(5244), DataType.Decimal, BaiduFeed.Baidufeed);
			// ReserveDownloadConversions has no matching cost column in this table.
			ReserveDownloadConversions = Create(StringPool.Default.Get(5278), StringPool.Default.Get(5334), DataType.Integer, BaiduFeed.Baidufeed);
			EcPaidSuccess = Create(StringPool.Default.Get(5372), StringPool.Default.Get(5402), DataType.Integer, BaiduFeed.Baidufeed);
			EcPaidSuccessCost = Create(StringPool.Default.Get(5428), StringPool.Default.Get(5466), DataType.Decimal, BaiduFeed.Baidufeed);
			PhoneDialUpConversions = Create(StringPool.Default.Get(5494), StringPool.Default.Get(5542), DataType.Integer, BaiduFeed.Baidufeed);
			PhoneDialUpConversionsCost = Create(StringPool.Default.Get(5568), StringPool.Default.Get(5624), DataType.Decimal, BaiduFeed.Baidufeed);
			Retentions = Create(StringPool.Default.Get(5652), StringPool.Default.Get(5676), DataType.Integer, BaiduFeed.Baidufeed);
			RetentionsCost = Create(StringPool.Default.Get(5702), StringPool.Default.Get(5734), DataType.Decimal, BaiduFeed.Baidufeed);
			KeyBehavior = Create(StringPool.Default.Get(5762), StringPool.Default.Get(5788), DataType.Integer, BaiduFeed.Baidufeed);
			KeyBehaviorCost = Create(StringPool.Default.Get(5816), StringPool.Default.Get(5850), DataType.Decimal, BaiduFeed.Baidufeed);
			// OrderSubmit is paired with DeepOrderSubmitCost, not with an OrderSubmitCost column.
			// That name is already used by the cost that pairs with AggrOrderSubmitSuccess.
			OrderSubmit = Create(StringPool.Default.Get(5880), StringPool.Default.Get(5906), DataType.Integer, BaiduFeed.Baidufeed);
			DeepOrderSubmitCost = Create(StringPool.Default.Get(5936), StringPool.Default.Get(5978), DataType.Decimal, BaiduFeed.Baidufeed);
			AggrMiniProgramFormSubmit = Create(StringPool.Default.Get(6010), StringPool.Default.Get(6064), DataType.Integer, BaiduFeed.Baidufeed);
			AggrMiniProgramFormSubmitCost = Create(StringPool.Default.Get(6094), StringPool.Default.Get(6156), DataType.Decimal, BaiduFeed.Baidufeed);
			MpOrderSuccess = Create(StringPool.Default.Get(6188), StringPool.Default.Get(6220), DataType.Integer, BaiduFeed.Baidufeed);
			MpOrderSuccessCost = Create(StringPool.Default.Get(6250), StringPool.Default.Get(6290), DataType.Decimal, BaiduFeed.Baidufeed);
			MpCallButtonClicks = Create(StringPool.Default.Get(6322), StringPool.Default.Get(6362), DataType.Integer, BaiduFeed.Baidufeed);
			MpCallButtonClicksCost = Create(StringPool.Default.Get(6392), StringPool.Default.Get(6440), DataType.Decimal, BaiduFeed.Baidufeed);
			MpEffectiveConsults = Create(StringPool.Default.Get(6472), StringPool.Default.Get(6514), DataType.Integer, BaiduFeed.Baidufeed);
			MpEffectiveConsultsCost = Create(StringPool.Default.Get(6542), StringPool.Default.Get(6592), DataType.Decimal, BaiduFeed.Baidufeed);
			MpThreeConsults = Create(StringPool.Default.Get(6622), StringPool.Default.Get(6656), DataType.Integer, BaiduFeed.Baidufeed);
			MpThreeConsultsCost = Create(StringPool.Default.Get(6684), StringPool.Default.Get(6726), DataType.Decimal, BaiduFeed.Baidufeed);
			AdvisoryClueCount = Create(StringPool.Default.Get(6756), StringPool.Default.Get(6794), DataType.Integer, BaiduFeed.Baidufeed);
			AdvisoryClueCountCost = Create(StringPool.Default.Get(6818), StringPool.Default.Get(6864), DataType.Decimal, BaiduFeed.Baidufeed);
			DeepPageVisitConversions = Create(StringPool.Default.Get(6890), StringPool.Default.Get(6942), DataType.Integer, BaiduFeed.Baidufeed);
			DeepPageVisitConversionsCost = Create(StringPool.Default.Get(6960), StringPool.Default.Get(7020), DataType.Decimal, BaiduFeed.Baidufeed);
			// UpdateTime is the only DateTime column. It is created in InitializeAttribute
			// alongside the metrics, not with the dimensions in the constructor.
			UpdateTime = Create(StringPool.Default.Get(7040), StringPool.Default.Get(7064), DataType.DateTime, BaiduFeed.Baidufeed);
			// FormRatio and RegisterRatio are Decimal ratios and have no count column of their own
			// in this table.
			FormRatio = Create(StringPool.Default.Get(7076), StringPool.Default.Get(7098), DataType.Decimal, BaiduFeed.Baidufeed);
			RegisterRatio = Create(StringPool.Default.Get(7112), StringPool.Default.Get(7142), DataType.Decimal, BaiduFeed.Baidufeed);
			// The video-play group runs from here to CompletePlayCost. All of it is Integer except
			// CompletePlayCost, which is Decimal.
			CompletePlayCount = Create(StringPool.Default.Get(7152), StringPool.Default.Get(7190), DataType.Integer, BaiduFeed.Baidufeed);
			// CompletePlayRatio is created as DataType.Integer, unlike FormRatio and
			// RegisterRatio.
			CompletePlayRatio = Create(StringPool.Default.Get(7204), StringPool.Default.Get(7242), DataType.Integer, BaiduFeed.Baidufeed);
			// PlayCount1 through PlayCount4 are four separate Integer columns created in sequence.
			// Each has its own pair of pool ids.
			PlayCount1 = Create(StringPool.Default.Get(7256), StringPool.Default.Get(7280), DataType.Integer, BaiduFeed.Baidufeed);
			PlayCount2 = Create(StringPool.Default.Get(7300), StringPool.Default.Get(7324), DataType.Integer, BaiduFeed.Baidufeed);
			PlayCount3 = Create(StringPool.Default.Get(7344), StringPool.Default.Get(7368), DataType.Integer, BaiduFeed.Baidufeed);
			PlayCount4 = Create(StringPool.Default.Get(7388), StringPool.Default.Get(7412), DataType.Integer, BaiduFeed.Baidufeed);
			// AvgPlayTime is stored as DataType.Integer.
			AvgPlayTime = Create(StringPool.Default.Get(7434), StringPool.Default.Get(7460), DataType.Integer, BaiduFeed.Baidufeed);
			CompletePlayCost = Create(StringPool.Default.Get(7476), StringPool.Default.Get(7512), DataType.Decimal, BaiduFeed.Baidufeed);
		}

		/// <summary>
		/// Read-only accessor for the device dimension. It returns the readonly field set in the
		/// constructor.
		/// </summary>
		public Column Device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _device;
			}
		}
		
		/// <summary>
		/// Read-only accessor for the day dimension. It returns the readonly field set in the
		/// constructor.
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
		/// The private setter is used only by the constructor in the shown code.
		/// </summary>
		public Column Week
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _week;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_week = value;
			}
		}
		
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
		/// The metric accessors from here on return null until InitializeAttribute has assigned
		/// them. Their setters are private and are used only by that method.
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
		/// CTR is Decimal, so a click rate can carry fractional values.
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
		/// UpdateTime is the row's DateTime column. Like the metrics, it is unset until
		/// InitializeAttribute runs.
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
		/// OcpcTransType is the single Text column among the metrics.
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
		/// This column is created with DataType.Integer.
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
		/// This column is created with DataType.Integer.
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
		/// CompletePlayCost is the only Decimal column in the video-play group.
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
