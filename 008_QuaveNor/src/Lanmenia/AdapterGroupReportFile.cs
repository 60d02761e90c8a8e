using System;
using QuaveNor.Model;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 飞行者组报表数据源prn绑定适配器
    /// </summary>
    public class AdapterGroupReportFile :
        BasicAdapterFileHuichuan<GroupHcReportIndex>,
        global::QuaveNor.Interface.ISDKModel<GroupHcReport>
    {
        /// <summary>
        /// Passes the raw column strings and the column index map straight to the base adapter
        /// without checking or converting anything. The properties below read positions through
        /// Index, so the row and the index given here must describe the same column layout, or
        /// values land in the wrong fields. Because no conversion runs at construction, a malformed
        /// column does not fail here; it fails, if at all, only when the property for that column
        /// is read. NoInlining keeps the JIT from inlining this constructor into its callers, so it
        /// stays a separate frame in stack traces and profiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdapterGroupReportFile(string[] values, GroupHcReportIndex index)
            : base(values, index) { }

        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date => ToDateTime(Index.Date);

        /// <summary>
        /// 组Id
        /// </summary>
        public long GroupId => ToLong(Index.GroupId);

        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName => ToValueOriginal(Index.GroupName);

        /// <summary>
        /// 展现
        /// </summary>
        public int Display => ToInt(Index.Display);

        /// <summary>
        /// 点击
        /// </summary>
        public int Click => ToInt(Index.Click);

        /// <summary>
        /// 花费
        /// </summary>
        public double Cost => ToDouble(Index.Cost);

        /// <summary>
        /// 转化类型
        /// </summary>
        public string ConvType => ToValueOriginal(Index.ConvType);

        /// <summary>
        /// 转化量（原始/page_home）
        /// </summary>
        public int Conv => ToInt(Index.Conv);

        /// <summary>
        /// 深度转化类型
        /// </summary>
        public string DeepConvType => ToValueOriginal(Index.DeepConvType);

        /// <summary>
        /// 深度转化量（原始/download-finish）
        /// </summary>
        public int DeepConv => ToInt(Index.DeepConv);

        /// <summary>
        /// 下载开始
        /// </summary>
        public int DownloadStarted => ToInt(Index.DownloadStarted);

        /// <summary>
        /// 下载完成
        /// </summary>
        public int DownloadFinish => ToInt(Index.DownloadFinish);

        /// <summary>
        /// 应用激活
        /// </summary>
        public int Active => ToInt(Index.Active);

        /// <summary>
        /// 应用注册
        /// </summary>
        public int Register => ToInt(Index.Register);

        /// <summary>
        /// 授信
        /// </summary>
        public int EventCreditGrantApp => ToInt(Index.EventCreditGrantApp);

        /// <summary>
        /// 应用下单
        /// </summary>
        public int AppBuy => ToInt(Index.AppBuy);

        /// <summary>
        /// 次日留存
        /// </summary>
        public int EventNextDayStay => ToInt(Index.EventNextDayStay);

        /// <summary>
        /// 查看详情
        /// </summary>
        public int View => ToInt(Index.View);

        /// <summary>
        /// 搜索
        /// </summary>
        public int Search => ToInt(Index.Search);

        /// <summary>
        /// 表单
        /// </summary>
        public int Form => ToInt(Index.Form);

        /// <summary>
        /// 电话接通量
        /// </summary>
        public int PhoneCallCount => ToInt(Index.PhoneCallCount);

        /// <summary>
        /// 应用内下载
        /// </summary>
        public int DownloadClick => ToInt(Index.DownloadClick);

        /// <summary>
        /// 网站加入购物车
        /// </summary>
        public int WebAddToCartCount => ToInt(Index.WebAddToCartCount);

        /// <summary>
        /// 网站收藏
        /// </summary>
        public int AddToWishListCount => ToInt(Index.AddToWishListCount);

        /// <summary>
        /// 网站结算
        /// </summary>
        public int GoToCheckCount => ToInt(Index.GoToCheckCount);

        /// <summary>
        /// 网站购买
        /// </summary>
        public int WebBuy => ToInt(Index.WebBuy);

        /// <summary>
        /// 网站注册
        /// </summary>
        public int WebRegisterCount => ToInt(Index.WebRegisterCount);

        /// <summary>
        /// 网站咨询
        /// </summary>
        public int Consult => ToInt(Index.Consult);

        /// <summary>
        /// 网站其他转化
        /// </summary>
        public int OtherConv => ToInt(Index.OtherConv);

        /// <summary>
        /// 应用拉活
        /// </summary>
        public int AppCallSuccess => ToInt(Index.AppCallSuccess);

        /// <summary>
        /// 电话
        /// </summary>
        public int PhoneClick => ToInt(Index.PhoneClick);

        /// <summary>
        /// 表单提交
        /// </summary>
        public int FormClick => ToInt(Index.FormClick);

        /// <summary>
        /// 视频总播放数
        /// </summary>
        public int TotalPlay => ToInt(Index.TotalPlay);

        /// <summary>
        /// 视频有效播放数
        /// </summary>
        public int ValidPlay => ToInt(Index.ValidPlay);

        /// <summary>
        /// 视频25%播放率
        /// </summary>
        public int Play25FeedBreak => ToInt(Index.Play25FeedBreak);

        /// <summary>
        /// 视频50%播放数
        /// </summary>
        public int Play50FeedBreak => ToInt(Index.Play50FeedBreak);

        /// <summary>
        /// 视频75%播放数
        /// </summary>
        public int Play75FeedBreak => ToInt(Index.Play75FeedBreak);

        /// <summary>
        /// 视频90%播放率
        /// </summary>
        public int Play90FeedBreak => ToInt(Index.Play90FeedBreak);

        /// <summary>
        /// 视频100%播放率
        /// </summary>
        public int Play100FeedBreak => ToInt(Index.Play100FeedBreak);

        /// <summary>
        /// 视频平均播放时长
        /// </summary>
        public int AveragePlayTime => ToInt(Index.AveragePlayTime);

        /// <summary>
        /// Builds the GroupHcReport that the ISDKModel&lt;GroupHcReport&gt; implementation returns.
        /// It reads every typed property once, in the written order, so each column string is
        /// converted at this moment and not earlier. AccountId is copied as whatever the caller
        /// last assigned: an adapter created and converted without setting it yields a report whose
        /// AccountId is 0. If any conversion throws, the exception leaves ToModel before the new
        /// object is returned, so no half-filled report reaches the caller. Calling ToModel twice
        /// converts the row twice and returns two separate objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GroupHcReport ToModel() => new GroupHcReport
        {
            Date = Date,
            AccountId = AccountId,
            GroupId = GroupId,
            GroupName = GroupName,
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
            AveragePlayTime = AveragePlayTime
        };
    }
}
