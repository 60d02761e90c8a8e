using System;
using QuaveNor.Interface;
using QuaveNor.Model;
using Prilarix.Common;
using Huichuan = QuaveNor.Lanmenia;

namespace QuaveNor.Lanmenia
{
    ///<summary>可磁推广计划报告</summary>
    public class AdapterPlanReportFile : BasicAdapterFileHuichuan<PlanHcReportIndex>, global::QuaveNor.Interface.ISDKModel<PlanHcReport>
    {
        /// <summary>
        /// Only hands the row and its index to the base class. No cell is converted here: each
        /// property is expression-bodied, so its conversion runs each time the property is read.
        /// </summary>
        public AdapterPlanReportFile(string[] values, PlanHcReportIndex index) : base(values, index)
        {
        }

        ///<summary>日期</summary>
        public DateTime Date => ToDateTime(Index.Date);


        ///<summary>计划编号</summary>
        public Int64 PlanId => ToLong(Index.PlanId);

        ///<summary>计划名称</summary>
        public string PlanName => ToValueOriginal(Index.PlanName);
		///<summary>组编号</summary>
        public Int64 GroupId => ToLong(Index.GroupId);
		///<summary>展现量</summary>
        public int Display => ToInt(Index.Display);
		///<summary>点击量</summary>
        public int Click => ToInt(Index.Click);
		///<summary>花费</summary>
        public double Cost => ToDouble(Index.Cost);
		///<summary>转化类型</summary>
        public string ConvType => ToValueOriginal(Index.ConvType);
		///<summary>转化量</summary>
        public int Conv => ToInt(Index.Conv);
		///<summary>深度转化类型</summary>
        public string DeepConvType => ToValueOriginal(Index.DeepConvType);
		///<summary>深度转化量</summary>
        public int DeepConv => ToInt(Index.DeepConv);
		///<summary>开始下载</summary>
        public int DownloadStarted => ToInt(Index.DownloadStarted);
		///<summary>下载完成</summary>
        public int DownloadFinish => ToInt(Index.DownloadFinish);
		///<summary>激活</summary>
        public int Active => ToInt(Index.Active);
		///<summary>注册</summary>
        public int Register => ToInt(Index.Register);
		///<summary>激活后输入关键信息</summary>
        public int EventCreditGrantApp => ToInt(Index.EventCreditGrantApp);
		///<summary>应用内付费</summary>
        public int AppBuy => ToInt(Index.AppBuy);
		///<summary>次日留存</summary>
        public int EventNextDayStay => ToInt(Index.EventNextDayStay);
		///<summary>浏览量</summary>
        public int View => ToInt(Index.View);
		///<summary>搜索量</summary>
        public int Search => ToInt(Index.Search);
		///<summary>表单量</summary>
        public int Form => ToInt(Index.Form);
		///<summary>电话拨打量</summary>
        public int PhoneCallCount => ToInt(Index.PhoneCallCount);
		///<summary>下载按钮点击量</summary>
        public int DownloadClick => ToInt(Index.DownloadClick);
		///<summary>加购量</summary>
        public int WebAddToCartCount => ToInt(Index.WebAddToCartCount);
		///<summary>加入心愿单量</summary>
        public int AddToWishListCount => ToInt(Index.AddToWishListCount);
		///<summary>去结算量</summary>
        public int GoToCheckCount => ToInt(Index.GoToCheckCount);
		///<summary>网页购买</summary>
        public int WebBuy => ToInt(Index.WebBuy);
		///<summary>网页注册</summary>
        public int WebRegisterCount => ToInt(Index.WebRegisterCount);
		///<summary>咨询</summary>
        public int Consult => ToInt(Index.Consult);
		///<summary>其他转化</summary>
        public int OtherConv => ToInt(Index.OtherConv);
		///<summary>应用调起成功</summary>
        public int AppCallSuccess => ToInt(Index.AppCallSuccess);
		///<summary>电话按钮点击量</summary>
        public int PhoneClick => ToInt(Index.PhoneClick);
		///<summary>表单按钮点击量</summary>
        public int FormClick => ToInt(Index.FormClick);
		///<summary>总播放</summary>
        public int TotalPlay => ToInt(Index.TotalPlay);
		///<summary>有效播放</summary>
        public int ValidPlay => ToInt(Index.ValidPlay);
		///<summary>25%进度播放</summary>
        public int Play25FeedBreak => ToInt(Index.Play25FeedBreak);
		///<summary>50%进度播放</summary>
        public int Play50FeedBreak => ToInt(Index.Play50FeedBreak);
		///<summary>75%进度播放</summary>
        public int Play75FeedBreak => ToInt(Index.Play75FeedBreak);
		///<summary>90%进度播放</summary>
        public int Play90FeedBreak => ToInt(Index.Play90FeedBreak);
		///<summary>100%进度播放</summary>
        public int Play100FeedBreak => ToInt(Index.Play100FeedBreak);
		///<summary>平均完整视频播放时间</summary>
        public int AveragePlayTime => ToInt(Index.AveragePlayTime);

        /// <summary>
        /// Builds the plan report model by reading every property once, so all of the row's
        /// conversions run here, in the order of the initializer below. The model holds converted
        /// values, so later changes to the row do not reach it.
        /// </summary>
        public PlanHcReport ToModel(){
            // The assignment order has no effect on the result, because each getter reads its own
            // cell independently and none depends on another.
            return new PlanHcReport()
            {
                Date = Date,
                PlanId = PlanId,
                
                GroupId = GroupId,
                PlanName = PlanName,
                Display = Display,
                Click = Click,
                Cost = Cost,
                ConvType = ConvType,
                Conv = Conv,
                DeepConvType = DeepConvType,
                DeepConv = DeepConv,
                DownloadStarted = DownloadStarted,
                DownloadFinish = DownloadFinish,
                Active = Active,
                Register = Register,
                EventCreditGrantApp = EventCreditGrantApp,
                AppBuy = AppBuy,
                EventNextDayStay = EventNextDayStay,
                View = View,
                Search = Search,
                Form = Form,
                PhoneCallCount = PhoneCallCount,
                DownloadClick = DownloadClick,
                WebAddToCartCount = WebAddToCartCount,
                AddToWishListCount = AddToWishListCount,
                GoToCheckCount = GoToCheckCount,
                WebBuy = WebBuy,
                WebRegisterCount = WebRegisterCount,
                Consult = Consult,
                OtherConv = OtherConv,
                AppCallSuccess = AppCallSuccess,
                PhoneClick = PhoneClick,
                FormClick = FormClick,
                TotalPlay = TotalPlay,
                ValidPlay = ValidPlay,
                Play25FeedBreak = Play25FeedBreak,
                Play50FeedBreak = Play50FeedBreak,
                Play75FeedBreak = Play75FeedBreak,
                Play90FeedBreak = Play90FeedBreak,
                Play100FeedBreak = Play100FeedBreak,
                AveragePlayTime =  AveragePlayTime,
                
            };
        }
    }


    ///<summary>可磁推广账户报告</summary>
    public class AdapterAccountReportFile : BasicAdapterFileHuichuan<AccountHcReportIndex>, global::QuaveNor.Interface.ISDKModel<AccountHcReport>
    {
        /// <summary>
        /// Not filled from the row; it stays 0 until the Plat setter assigns it.
        /// </summary>
        private int plat;
        /// <summary>
        /// Not filled from the row either; it stays null until the AccountName setter assigns it.
        /// </summary>
        private string accountName;
        /// <summary>
        /// As with the plan adapter, the row is only stored; the Date, AccountId and metric
        /// properties convert their cells on each read.
        /// </summary>
        public AdapterAccountReportFile(string[] values, AccountHcReportIndex index) : base(values, index)
        {
        }

        ///<summary>平台</summary>
        public Int32 Plat
        {
            // A plain backing-field accessor; the value is whatever the caller last set, with no
            // conversion or validation.
            get => plat;
            set => plat = value;
        }
        ///<summary>账户名称</summary>
        public String AccountName
        {
            // A plain backing-field accessor; whatever string is set here is what ToModel later
            // copies.
            get => accountName;
            set => accountName = value;
        }

        ///<summary>日期</summary>
        public DateTime Date => ToDateTime(Index.Date);


        ///<summary>账户编号</summary>
        public Int64 AccountId => ToLong(Index.AccountId);

		///<summary>展现量</summary>
        public int Display => ToInt(Index.Display);
		///<summary>点击量</summary>
        public int Click => ToInt(Index.Click);
		///<summary>花费</summary>
        public double Cost => ToDouble(Index.Cost);
		///<summary>转化类型</summary>
        public string ConvType => ToValueOriginal(Index.ConvType);
		///<summary>转化量</summary>
        public int Conv => ToInt(Index.Conv);
		///<summary>深度转化类型</summary>
        public string DeepConvType => ToValueOriginal(Index.DeepConvType);
		///<summary>深度转化量</summary>
        public int DeepConv => ToInt(Index.DeepConv);
		///<summary>开始下载</summary>
        public int DownloadStarted => ToInt(Index.DownloadStarted);
		///<summary>下载完成</summary>
        public int DownloadFinish => ToInt(Index.DownloadFinish);
		///<summary>激活</summary>
        public int Active => ToInt(Index.Active);
		///<summary>注册</summary>
        public int Register => ToInt(Index.Register);
		///<summary>激活后输入关键信息</summary>
        public int EventCreditGrantApp => ToInt(Index.EventCreditGrantApp);
		///<summary>应用内付费</summary>
        public int AppBuy => ToInt(Index.AppBuy);
		///<summary>次日留存</summary>
        public int EventNextDayStay => ToInt(Index.EventNextDayStay);
		///<summary>浏览量</summary>
        public int View => ToInt(Index.View);
		///<summary>搜索量</summary>
        public int Search => ToInt(Index.Search);
		///<summary>表单量</summary>
        public int Form => ToInt(Index.Form);
		///<summary>电话拨打量</summary>
        public int PhoneCallCount => ToInt(Index.PhoneCallCount);
		///<summary>下载按钮点击量</summary>
        public int DownloadClick => ToInt(Index.DownloadClick);
		///<summary>加购量</summary>
        public int WebAddToCartCount => ToInt(Index.WebAddToCartCount);
		///<summary>加入心愿单量</summary>
        public int AddToWishListCount => ToInt(Index.AddToWishListCount);
		///<summary>去结算量</summary>
        public int GoToCheckCount => ToInt(Index.GoToCheckCount);
		///<summary>网页购买</summary>
        public int WebBuy => ToInt(Index.WebBuy);
		///<summary>网页注册</summary>
        public int WebRegisterCount => ToInt(Index.WebRegisterCount);
		///<summary>咨询</summary>
        public int Consult => ToInt(Index.Consult);
		///<summary>其他转化</summary>
        public int OtherConv => ToInt(Index.OtherConv);
		///<summary>应用调起成功</summary>
        public int AppCallSuccess => ToInt(Index.AppCallSuccess);
		///<summary>电话按钮点击量</summary>
        public int PhoneClick => ToInt(Index.PhoneClick);
		///<summary>表单按钮点击量</summary>
        public int FormClick => ToInt(Index.FormClick);
		///<summary>总播放</summary>
        public int TotalPlay => ToInt(Index.TotalPlay);
		///<summary>有效播放</summary>
        public int ValidPlay => ToInt(Index.ValidPlay);
		///<summary>25%进度播放</summary>
        public int Play25FeedBreak => ToInt(Index.Play25FeedBreak);
		///<summary>50%进度播放</summary>
        public int Play50FeedBreak => ToInt(Index.Play50FeedBreak);
		///<summary>75%进度播放</summary>
        public int Play75FeedBreak => ToInt(Index.Play75FeedBreak);
		///<summary>90%进度播放</summary>
        public int Play90FeedBreak => ToInt(Index.Play90FeedBreak);
		///<summary>100%进度播放</summary>
        public int Play100FeedBreak => ToInt(Index.Play100FeedBreak);
		///<summary>平均完整视频播放时间</summary>
        public int AveragePlayTime => ToInt(Index.AveragePlayTime);

        /// <summary>
        /// Copies the account report the same way as the plan report, keyed by AccountId instead of
        /// plan and group ids. AccountName comes from the settable field rather than from the row,
        /// so it must be set before this call for the model to carry a name. Otherwise the model
        /// gets null.
        /// </summary>
        public AccountHcReport ToModel(){
            return new AccountHcReport()
            {
                Date = Date,
                AccountId = AccountId,
                AccountName = AccountName,
                Display = Display,
                Click = Click,
                Cost = Cost,
                ConvType = ConvType,
                Conv = Conv,
                DeepConvType = DeepConvType,
                DeepConv = DeepConv,
                DownloadStarted = DownloadStarted,
                DownloadFinish = DownloadFinish,
                Active = Active,
                Register = Register,
                EventCreditGrantApp = EventCreditGrantApp,
                AppBuy = AppBuy,
                EventNextDayStay = EventNextDayStay,
                View = View,
                Search = Search,
                Form = Form,
                PhoneCallCount = PhoneCallCount,
                DownloadClick = DownloadClick,
                WebAddToCartCount = WebAddToCartCount,
                AddToWishListCount = AddToWishListCount,
                GoToCheckCount = GoToCheckCount,
                WebBuy = WebBuy,
                WebRegisterCount = WebRegisterCount,
                Consult = Consult,
                OtherConv = OtherConv,
                AppCallSuccess = AppCallSuccess,
                PhoneClick = PhoneClick,
                FormClick = FormClick,
                TotalPlay = TotalPlay,
                ValidPlay = ValidPlay,
                Play25FeedBreak = Play25FeedBreak,
                Play50FeedBreak = Play50FeedBreak,
                Play75FeedBreak = Play75FeedBreak,
                Play90FeedBreak = Play90FeedBreak,
                Play100FeedBreak = Play100FeedBreak,
                AveragePlayTime =  AveragePlayTime,
                
            };
        }
    }

    /// <summary>
    /// Wraps one creative object from the template creative service and exposes its fields under
    /// the program's names. Apart from Content, every property passes the underlying value through
    /// unchanged.
    /// </summary>
    public class AdapterIdea : BasicAdapterHuichuan<Huichuan.Api.TemplateCreativeService.CreativeType>, global::QuaveNor.Interface.ISDKModel<IdeaHcInfo>
    {
        /// <summary>
        /// Stores the creative as Value in the base class; every property below reads from it on
        /// each access.
        /// </summary>
        public AdapterIdea(Huichuan.Api.TemplateCreativeService.CreativeType value) : base(value)
        {
        }

        /// <summary>
        /// The nullable id passes straight through, so a null here reaches IdeaHcInfo as null.
        /// </summary>
        public Int64? IdeaId => Value.id;

        public Int64? PlanId => Value.campaignId;

        public Int64? GroupId => Value.adGroupId;

        /// <summary>
        /// Style is the only non-nullable scalar number here, so the model always receives a number
        /// for it.
        /// </summary>
        public Int32 Style => Value.style;

        public Int32? ShowMode => Value.showMode;

        public String ClickMonitorUrl => Value.clickMonitorUrl;

        /// <summary>
        /// Read from the creative and copied into the model; GetIdeaType does not assign it, so
        /// outgoing creatives leave it at its default.
        /// </summary>
        public String RefuseReason => Value.refuseReason;

        /// <summary>
        /// Parses the JSON text in Value.content into the service's ideaContent type and wraps the
        /// result in a new IdeaContent. The parse is repeated on every read, and ToModel reads it
        /// once. How null or malformed JSON is handled depends on MyJson.Deserialize and the
        /// IdeaContent constructor.
        /// </summary>
        public IdeaContent Content => new IdeaContent(MyJson.Deserialize<Huichuan.Api.TemplateCreativeService.ideaContent>(Value.content));

        public Boolean? Paused => Value.paused;

        public Int64? VideoId => Value.videoId;

        public String Wildcards => Value.wildcards;

        /// <summary>
        /// Kept as an untyped object and passed through without inspection, both here and in
        /// GetIdeaType.
        /// </summary>
        public Object AttachCreative => Value.attachCreative;

        /// <summary>
        /// The raw numeric state from the service; ToModel casts it to EIdeaStatus.
        /// </summary>
        public Int32? State => Value.state;

        /// <summary>
        /// Like RefuseReason, this is copied into the model but not assigned by GetIdeaType.
        /// </summary>
        public String[] InvalidReasonList => Value.invalidReasonList;

        public Int32? Index => Value.index;

        public String[] Label => Value.label;

        public int[] Industry => Value.industry;

        public Int64? LogoId => Value.logoId;

        /// <summary>
        /// Builds IdeaHcInfo field by field from the properties above. Content triggers its JSON
        /// parse at this point, and State is the only field whose type changes.
        /// </summary>
        public IdeaHcInfo ToModel()
        {
            // State becomes EIdeaStatus only when it has a value. For example, a state of 1
            // becomes (EIdeaStatus)1, and null stays null. The C# enum cast does not check that
            // the number is a defined member, so an unknown code passes through as an unnamed enum
            // value.
            return new IdeaHcInfo()
            {
                IdeaId = IdeaId,
                PlanId = PlanId,
                GroupId = GroupId,
                Style = Style,
                ShowMode = ShowMode,
                ClickMonitorUrl = ClickMonitorUrl,
                RefuseReason = RefuseReason,
                Content = Content,
                Paused = Paused,
                VideoId = VideoId,
                Wildcards = Wildcards,
                AttachCreative = AttachCreative,
                State = State == null ? null : (EIdeaStatus)State.Value,
                InvalidReasonList= InvalidReasonList,
                Index = Index,
                Label = Label,
                Industry = Industry,
                LogoId = LogoId,
            };
        }

        /// <summary>
        /// Converts edit records into service creative objects, one per input, in the same order. A
        /// null input gives null, and an empty array gives an empty array.
        /// </summary>
        public static Huichuan.Api.TemplateCreativeService.CreativeType[] GetIdeaType(IdeaHcEdit[] datas)
        {
            // Returns null rather than an empty array, so callers need to handle both outcomes.
            if (datas == null) return null;
            // The result has the same length as the input, so result index i always corresponds to
            // input index i.
            var arr = new Huichuan.Api.TemplateCreativeService.CreativeType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Each element is a new object. RefuseReason, State and InvalidReasonList are not
                // assigned, so they keep their defaults. Content is turned into media info and
                // serialized to JSON with null members omitted, the reverse of the Content
                // property.
                arr[i] = new Huichuan.Api.TemplateCreativeService.CreativeType
                {
                    id = datas[i].IdeaId,
                    adGroupId = datas[i].GroupId,
                    campaignId = datas[i].PlanId,
                    style = datas[i].Style,
                    showMode = datas[i].ShowMode,
                    clickMonitorUrl = datas[i].ClickMonitorUrl,
                    content = MyJson.SerializeObjectIgnoreNull(datas[i].Content.ToMediaInfo(), ""),
                    paused = datas[i].Paused,
                    videoId = datas[i].VideoId,
                    wildcards = datas[i].Wildcards,
                    attachCreative = datas[i].AttachCreative,
                    index = datas[i].Index,
                    label = datas[i].Label,
                    industry = datas[i].Industry,
                    logoId = datas[i].LogoId,
                };
            }
            // Every slot was assigned in the loop, so no element of the returned array is null.
            return arr;
        }
    }
}
