namespace QuaveNor.Model
{
    /// <summary>
    /// An immutable code and name pair. Both values are fixed once the constructor runs.
    /// </summary>
    public class StatusItem
    {
        /// <summary>
        /// Neither argument is checked, so a null name is stored as given and duplicate codes are
        /// not prevented.
        /// </summary>
        public StatusItem(int code, string name)
        {
            Code = code;
            Name = name;
        }
        /// <summary>
        /// Get-only with no setter, so the code cannot change after construction.
        /// </summary>
        public int Code { get; }

        /// <summary>
        /// May be null if null was passed to the constructor.
        /// </summary>
        public string Name { get; }
    }

    /// <summary>
    /// Every field starts at -1, which stands for an id that has not been set yet, so a check for
    /// -1 must come before any use of the id. A new field should keep the same default.
    /// </summary>
    public partial class AccountReportIndex
    {
        /// <summary>
        /// 百度信息流账户号
        /// </summary>
        internal volatile int BD_FEED_INNER_ID = -1;
        /// <summary>
        /// 百度信息流外部账户号
        /// </summary>
        internal volatile int BD_FEED_OUTER_ID = -1;

        /// <summary>
        /// Starts at -1 like the other ids, and is internal, so only this assembly can set it.
        /// </summary>
        internal volatile int BD_OUTER_ID = -1;

        internal volatile int BD_INNER_ID = -1;

        /// <summary>
        /// Like its neighbours, this stays at -1 until something in this assembly assigns it.
        /// </summary>
        internal volatile int BD_SOS_OUTER_ID = -1;

        internal volatile int BD_SOS_INNER_ID = -1;

        /// <summary>
        /// 快手账户号
        /// </summary>
        internal volatile int KS_OUTER_ID = -1;
        /// <summary>
        /// 快手代理账户号
        /// </summary>
        internal volatile int KS_INNER_ID = -1;

        /// <summary>
        /// 头条代理账户号
        /// </summary>
        internal volatile int TT_INNER_ID = -1;

        /// <summary>
        /// 头条小程序账户号
        /// </summary>
        internal volatile int TT_PA_INNER_ID = -1;
        /// <summary>
        /// 头条开屏账户号
        /// </summary>
        internal volatile int TT_OPEN_INNER_ID = -1;
        /// <summary>
        /// 头条直接账户号
        /// </summary>
        internal volatile int TT_OUTER_ID = -1;

        /// <summary>
        /// 腾讯账户号
        /// </summary>
        internal volatile int TC_DIRECT_INNER_ID = -1;
        /// <summary>
        /// 腾讯代理账户号
        /// </summary>
        internal volatile int TC_INNER_ID = -1;
        /// <summary>
        /// 腾讯官网账户号
        /// </summary>
        internal volatile int TC_OFFICIAL_INNER_ID = -1;
        /// <summary>
        /// 腾讯精准触达账户号
        /// </summary>
        internal volatile int TC_DT_INNER_ID = -1;
        /// <summary>
        /// 腾讯引流账号
        /// </summary>
        internal volatile int TC_DT_YL_INNER_ID = -1;

        /// <summary>
        /// 腾讯云账户号
        /// </summary>
        internal volatile int TC_YUN_INNER_ID = -1;
        /// <summary>
        /// 360账户号
        /// </summary>
        internal volatile int QH_INNER_ID = -1;
        /// <summary>
        /// 360直达账户号
        /// </summary>
        internal volatile int QH_OUTER_ID = -1;
        /// <summary>
        /// U展账户号
        /// </summary>
        internal volatile int QH_U_INNER_ID = -1;

        /// <summary>
        /// 搜狗账户号
        /// </summary>
        internal volatile int SOGOU_INNER_ID = -1;

        /// <summary>
        /// 搜狗域名账户号
        /// </summary>
        internal volatile int SOGOU_YM_INNER_ID = -1;

        /// <summary>
        /// 搜狗知立方账户号
        /// </summary>
        internal volatile int SOGOU_ZLF_INNER_ID = -1;

        /// <summary>
        /// Starts at -1 like the other ids.
        /// </summary>
        internal volatile int UTT_INNER_ID = -1;

        /// <summary>
        /// 神马账户号
        /// </summary>
        internal volatile int SM_INNER_ID = -1;
        /// <summary>
        /// uc账户号
        /// </summary>
        internal volatile int UC_INNER_ID = -1;
        /// <summary>
        /// 贴吧账户号
        /// </summary>
        internal volatile int BD_TB_OUTER_ID = -1;
        /// <summary>
        /// 奇异果账户号
        /// </summary>
        internal volatile int IQY_OUTER_ID = -1;
        /// <summary>
        /// 奇异果原生账户号
        /// </summary>
        internal volatile int IQY_FEED_OUTER_ID = -1;
        /// <summary>
        /// 知乎账户号
        /// </summary>
        internal volatile int ZH_OUTER_ID = -1;

        /// <summary>
        /// Starts at -1 like the other ids.
        /// </summary>
        internal volatile int HC_INNER_ID = -1;

        /// <summary>
        /// b2p账户号
        /// </summary>
        internal volatile int B2P_INNER_ID = -1;
        /// <summary>
        /// 巨量账户号
        /// </summary>
        internal volatile int JL_OUTER_ID = -1;

        /// <summary>
        /// 钉钉账户号
        /// </summary>
        internal volatile int DD_OUTER_ID = -1;
        /// <summary>
        /// 微信账户号
        /// </summary>
        internal volatile int WX_OUTER_ID = -1;

        /// <summary>
        /// 头条直达链接账户号
        /// </summary>
        internal volatile int TT_ZDLJ_OUTER_ID = -1;
        /// <summary>
        /// 百度智慧屏
        /// </summary>
        internal volatile int BD_ZHP_OUTER_ID = -1;
        /// <summary>
        /// 百度视频
        /// </summary>
        internal volatile int BD_SP_OUTER_ID = -1;

        /// <summary>
        /// TT抖音推广账户号
        /// </summary>
        internal volatile int TT_DYTG_OUTER_ID = -1;

        /// <summary>
        /// 腾讯手机搜索(应用宝)账户号
        /// </summary>
        internal volatile int TC_OUTER_ID = -1;

        /// <summary>
        /// 微博账户号
        /// </summary>
        internal volatile int WB_OUTER_ID = -1;

        /// <summary>
        /// 喜马拉雅账户号
        /// </summary>
        internal volatile int XMLY_OUTER_ID = -1;

        /// <summary>
        /// RTB-商品组件账户号
        /// </summary>
        internal volatile int TT_RTB_DOU_OUTER_ID = -1;

        /// <summary>
        /// 小红书账户号
        /// </summary>
        internal volatile int XHS_OUTER_ID = -1;

        /// <summary>
        /// B多多账户关系ID
        /// </summary>
        internal volatile int PDD_OUTER_ID = -1;
        /// <summary>
        /// Pairs with PDD_OUTER_ID above, and each keeps its own -1 default.
        /// </summary>
        internal volatile int PDD_INNER_ID = -1;

        /// <summary>
        /// TT电商账户号
        /// </summary>
        internal volatile int TT_SHOP_INNER_ID = -1;
        /// <summary>
        /// Ks电商账户号
        /// </summary>
        internal volatile int KS_KIT_INNER_ID = -1;
        /// <summary>
        /// Ks直播账户号
        /// </summary>
        internal volatile int KS_LIVE_INNER_ID = -1;
        /// <summary>
        /// Ks信息通知账户
        /// </summary>
        internal volatile int KS_NOTIFY_INNER_ID = -1;

        /// <summary>
        /// 微视账户
        /// </summary>
        internal volatile int WWKW_OUTER_ID = -1;

        /// <summary>
        /// sogou robot账户
        /// </summary>
        internal volatile int SOGOU_ROBOT_INNER_ID = -1;

        /// <summary>
        /// tt电商来客
        /// </summary>
        internal volatile int TT_LK_OUTER_ID = -1;

        /// <summary>
        /// 百度TAQ账户
        /// </summary>
        internal volatile int BD_TAQ_OUTER_ID = -1;

        /// <summary>
        /// 360自建托管账户
        /// </summary>
        internal volatile int QH_ZJ_INNER_ID = -1;

        /// <summary>
        /// 腾讯DSA账户
        /// </summary>
        internal volatile int TC_DT_DSA_INNER_ID = -1;
    }

    /// <summary>
    /// 资金管理-头条日报指标枚举
    /// </summary>
    public class AccountTtReportIndex : ReportTtBaseIndex
    {
        /// <summary>The row's report of the account (008 Toutiao Download's file export).</summary>
        public AccountTtReport ToModel(int row, string[] fields, Auth auth)
        {
            var m = ToReport<AccountTtReport>(auth);
            m.AccountId = auth.AccountId;
            return m;
        }


    }
    /// <summary>
    /// 快手日报指标枚举
    /// </summary>
    public class AccountKsReportIndex : BaseKsReportIndex
    {

    }
    /// <summary>
    /// Adds no members, so all of its shape comes from BaseHcReportIndex.
    /// </summary>
    public class AccountHcReportIndex : BaseHcReportIndex
    {

    }
    /// <summary>
    /// Adds no members, so all of its shape comes from BaseBfReportIndex.
    /// </summary>
    public partial class AccountBfReportIndex : BaseBfReportIndex
    {

    }


}
