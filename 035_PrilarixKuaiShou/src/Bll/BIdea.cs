/*
 * Serves as the data-access and lookup layer for Kuaishou ad ideas. It holds static tables that
 * map KeyHelper keys to SqlColumn objects for list display and search, and a list of brace-wrapped
 * placeholder tokens. The query methods pick a database with DBKeyHelper.GetDBIndex(accId), build
 * a select on the Idea table (optionally joined to IdeaList, Group and Plan), and return the rows
 * from Read(). The file helpers call the Video and Image SDK classes and copy the returned model
 * objects into MVideoFileItem or MCoverFileItem, falling back to an empty list or null when the
 * call fails. CheckConvert pages through the account's conversion list to see whether a given
 * convert id exists.
 */
namespace Prilarix.KuaiShou.Bll
{
    #region Reference
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    using Prilarix.Data.V3;
    using Prilarix.KuaiShou.Helper;
    using QuaveNor;
    using QuaveNor.Feed.Kuaishou;
    using QuaveNor.Feed.Kuaishou.Model;
    // The Kuaishou SDK (003 Video, Tool) hands these back as 008's model classes.
    using VideoFileInfo = QuaveNor.Kuaishou.Model.VideoFileInfo;
    using ImageFileInfo = QuaveNor.Kuaishou.Model.ImageFileInfo;
    using ConvInfo = QuaveNor.Kuaishou.Model.ConvInfo;
    #endregion

    /// <summary>
    /// Every member is static, so the tables are shared process-wide. PlaceHolders holds 16
    /// brace-wrapped tokens and is a plain public field, so any caller can add, remove or replace
    /// entries. SelectedColumn has no initializer and is null until something assigns it.
    /// DisplayColumn and AdvSearchColumn are readonly references, but their contents can still be
    /// changed. AdvSearchColumn has the same entries as DisplayColumn except the image-token key.
    /// In both collection initializers each KeyHelper key must be distinct, because a repeated key
    /// makes Dictionary.Add throw while the type is first initialized, and then the whole class
    /// becomes unusable.
    /// </summary>
    public class BIdea
    {
        #region const
        /// <summary>
        /// 创意列表占位符
        /// </summary>
        public static List<string> PlaceHolders = new List<string>
        {
            "{ideaId}",
            "{ideaImgurl}",
            "{adName}",
            "{companyName}",
            "{companyLogo}",
            "{imgScreenShotGroupFullName}",
            "{Png_Filter}",

            "{imgDesc1}",
            "{imgDesc2}",
            "{imgDesc3}",
            "{imgActionbar}",
            "{imgLogoUrl}",
            "{imgCloseUrl}",

            "{linkOpenWX}",
            "{linkOpenWXApp}",

            "{ThumbUrl}",
        };

        /// <summary>
        /// 创意报表列出字段列表
        /// </summary>
        public static Column[] SelectedColumn { get; set; }
        #endregion

        #region 查询
        /// <summary>
        /// 创意列表界面：匹配的列与界面列对应
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { KeyHelper.ACC_ID, KuaiShou.Account.AccountId },
            { KeyHelper.ACC_NAME, KuaiShou.Account.AccountName },
            { KeyHelper.IDEA_ID, KuaiShou.Idea.IdeaId },
            { KeyHelper.IDEA_NAME, KuaiShou.IdeaList.Name },
            { KeyHelper.IMG_TOKEN, KuaiShou.Idea.ImageToken },
            { KeyHelper.PAUSE, KuaiShou.Idea.Pause },
            { KeyHelper.AUDIT_STATUS, KuaiShou.Idea.Status },
            { KeyHelper.GROUP_ID, KuaiShou.Group.GroupId },
            { KeyHelper.GROUP_NAME, KuaiShou.GroupList.GroupName },
            { KeyHelper.PLAN_ID, KuaiShou.Plan.PlanId },
            { KeyHelper.PLAN_NAME, KuaiShou.PlanList.PlanName },
            { KeyHelper.PLAN_TYPE, KuaiShou.Plan.PlanType },

            { KeyHelper.IDEA_COST, KuaiShou.IdeaReportStatis.Cost },
            { KeyHelper.IDEA_SHOW, KuaiShou.IdeaReportStatis.Display },
            { KeyHelper.IDEA_CLICK, KuaiShou.IdeaReportStatis.Click },
            { KeyHelper.IDEA_A_CLICK, KuaiShou.IdeaReportStatis.Aclick },
            { KeyHelper.IDEA_CONV, KuaiShou.IdeaReportStatis.Conv },
            { KeyHelper.IDEA_CTR, KuaiShou.IdeaReportStatis.CTR },
            { KeyHelper.IDEA_3S_R, KuaiShou.IdeaReportStatis.Play3sRatio },
            { KeyHelper.IDEA_CVR, KuaiShou.IdeaReportStatis.ConvRatio },
            { KeyHelper.IDEA_CPM, KuaiShou.IdeaReportStatis.CPM },
            { KeyHelper.IDEA_CPC, KuaiShou.IdeaReportStatis.CPC },
            { KeyHelper.IDEA_CPA, KuaiShou.IdeaReportStatis.ConvCost },
            { KeyHelper.IDEA_SHR, KuaiShou.IdeaReportStatis.Share },
            { KeyHelper.IDEA_CMT, KuaiShou.IdeaReportStatis.Comment },
            { KeyHelper.IDEA_LKE, KuaiShou.IdeaReportStatis.Like },
            { KeyHelper.IDEA_FLW, KuaiShou.IdeaReportStatis.Follow },
            { KeyHelper.IDEA_CNL_FLW, KuaiShou.IdeaReportStatis.CancelFollow },
            { KeyHelper.IDEA_RPT, KuaiShou.IdeaReportStatis.Report },
            { KeyHelper.IDEA_BLK, KuaiShou.IdeaReportStatis.Block },
            { KeyHelper.IDEA_NGT, KuaiShou.IdeaReportStatis.Negative },
            { KeyHelper.IDEA_SBMT, KuaiShou.IdeaReportStatis.Submit },
            { KeyHelper.IDEA_DLS, KuaiShou.IdeaReportStatis.DownloadStarted },
            { KeyHelper.IDEA_DLE, KuaiShou.IdeaReportStatis.DownloadCompleted },
            { KeyHelper.IDEA_ACT, KuaiShou.IdeaReportStatis.Activation },
            { KeyHelper.IDEA_EPDO, KuaiShou.IdeaReportStatis.EventPayFirstDay },
            { KeyHelper.IDEA_EPPAO, KuaiShou.IdeaReportStatis.EventPayPurchaseAmountFirstDay },
            { KeyHelper.IDEA_EPDOROI, KuaiShou.IdeaReportStatis.EventPayFirstDayRoi },
            { KeyHelper.IDEA_EP, KuaiShou.IdeaReportStatis.EventPay },
            { KeyHelper.IDEA_EPPA, KuaiShou.IdeaReportStatis.EventPayPurchaseAmount },
            { KeyHelper.IDEA_EPROI, KuaiShou.IdeaReportStatis.EventPayRoi },
            { KeyHelper.IDEA_ERG, KuaiShou.IdeaReportStatis.EventRegister },
            { KeyHelper.IDEA_ERGC, KuaiShou.IdeaReportStatis.EventRegisterCost },
            { KeyHelper.IDEA_ERGR, KuaiShou.IdeaReportStatis.EventRegisterRatio },
            {KeyHelper.EVENT_JINJIAN_APP,KuaiShou.IdeaReportStatis.EventJinJianApp},
            {KeyHelper.EVENT_JINJIAN_APP_COST,KuaiShou.IdeaReportStatis.EventJinJianAppCost},
            {KeyHelper.EVENT_CREDITGRANT_APP,KuaiShou.IdeaReportStatis.EventCreditGrantApp},
            {KeyHelper.EVENT_CREDITGRANT_APP_COST,KuaiShou.IdeaReportStatis.EventCreditGrantAppCost},
            {KeyHelper.EVENT_CREDITGRANT_APP_RATIO,KuaiShou.IdeaReportStatis.EventCreditGrantAppRatio},
            {KeyHelper.EVENT_ORDER_PAID,KuaiShou.IdeaReportStatis.EventOrderPaid},
            {KeyHelper.EVENT_ORDER_PAID_PURCHASE_AMOUNT,KuaiShou.IdeaReportStatis.EventOrderPaidPurchaseAmount},
            {KeyHelper.EVENT_ORDER_PAID_COST,KuaiShou.IdeaReportStatis.EventOrderPaidCost},
            {KeyHelper.EVENT_NEXT_DAY_STAY,KuaiShou.IdeaReportStatis.EventNextDayStay},
            {KeyHelper.EVENT_NEXT_DAY_STAY_COST,KuaiShou.IdeaReportStatis.EventNextDayStayCost},
            {KeyHelper.EVENT_NEXT_DAY_STAY_RATIO,KuaiShou.IdeaReportStatis.EventNextDayStayRatio},
            {KeyHelper.FORM_COUNT,KuaiShou.IdeaReportStatis.FormCount},
            {KeyHelper.FORM_COST,KuaiShou.IdeaReportStatis.FormCost},
            {KeyHelper.FORM_action_ratio,KuaiShou.IdeaReportStatis.FormActionRatio},
            {KeyHelper.EVENT_JINJIAN_LANDING_PAGE,KuaiShou.IdeaReportStatis.EventJinJianLandingPage},
            {KeyHelper.EVENT_JINJIAN_LANDING_PAGE_COST,KuaiShou.IdeaReportStatis.EventJinJianLandingPageCost},
            {KeyHelper.EVENT_CREDITGRANT_LANDING_PAGE,KuaiShou.IdeaReportStatis.EventCreditGrantLandingPage},
            {KeyHelper.EVENT_CREDITGRANT_LANDING_PAGE_COST,KuaiShou.IdeaReportStatis.EventCreditGrantLandingPageCost},
            {KeyHelper.EVENT_CREDITGRANT_LANDING_PAGE_RATIO,KuaiShou.IdeaReportStatis.EventCreditGrantLandingPageRatio},
            {KeyHelper.EVENT_VALID_CLUES,KuaiShou.IdeaReportStatis.EventValidClues},
            {KeyHelper.EVENT_VALID_CLUES_COST,KuaiShou.IdeaReportStatis.EventValidCluesCost},
            { KeyHelper.EVENT_ADVPRODUCT_CNT, KuaiShou.IdeaReportStatis.AdProductCnt},
            { KeyHelper.EVENTGOODS_VALIE_COUNT, KuaiShou.IdeaReportStatis.EventGoodsView},
            { KeyHelper.MERCHANT_RECOFANS, KuaiShou.IdeaReportStatis.MerchantRecoFans},
            { KeyHelper.EVENTGOODS_VALIE_COST, KuaiShou.IdeaReportStatis.EventGoodsViewCost},
            { KeyHelper.MERCHANT_RECOFANS_COST, KuaiShou.IdeaReportStatis.MerchantRecoFansCost},
            { KeyHelper.EVENT_NEWUSER_PAY_COST, KuaiShou.IdeaReportStatis.EventNewUserPayCost},
            { KeyHelper.EVENT_NEWUSER_PAY_RATIO, KuaiShou.IdeaReportStatis.EventNewUserPayRatio},
            { KeyHelper.EVENT_BUTTONCLICK, KuaiShou.IdeaReportStatis.EventButtonClick},
            { KeyHelper.EVENT_BUTTONCLICK_COST, KuaiShou.IdeaReportStatis.EventButtonClickCost},
            { KeyHelper.EVENT_BUTTONCLICK_RATIO, KuaiShou.IdeaReportStatis.EventButtonClickRatio},
            
            { KeyHelper.EVENT_PLAY_5SRATIO, KuaiShou.IdeaReportStatis.Play5sRatio},
            { KeyHelper.EVENT_PLAY_END_RATIO, KuaiShou.IdeaReportStatis.PlayEndRatio},
            { KeyHelper.EVENT_ORDER_PAID_ROI, KuaiShou.IdeaReportStatis.EventOrderPaidRoi},
            

            {KeyHelper.EVENT_NEWUSER_JINJIAN_APP,KuaiShou.IdeaReportStatis.EventNewUserJinjianApp},
            {KeyHelper.EVENT_NEWUSER_JINJIAN_APP_COST,KuaiShou.IdeaReportStatis.EventNewUserJinjianAppCost},
            {KeyHelper.EVENT_NEWUSER_JINJIAN_APP_ROI,KuaiShou.IdeaReportStatis.EventNewUserJinjianAppRoi},

            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_APP,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantApp},
            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_APP_COST,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantAppCost},
            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_APP_ROI,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantAppRoi},

            {KeyHelper.EVENT_NEWUSER_JINJIAN_PAGE,KuaiShou.IdeaReportStatis.EventNewUserJinjianPage},
            {KeyHelper.EVENT_NEWUSER_JINJIAN_PAGE_COST,KuaiShou.IdeaReportStatis.EventNewUserJinjianPageCost},
            {KeyHelper.EVENT_NEWUSER_JINJIAN_PAGE_ROI,KuaiShou.IdeaReportStatis.EventNewUserJinjianPageRoi},

            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_PAGE,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantPage},
            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_PAGE_COST,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantPageCost},
            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_PAGE_ROI,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantPageRoi},

            { KeyHelper.EVENT_ADD_WECHAT,KuaiShou.IdeaReportStatis.EventAddWechat},
            { KeyHelper.EVENT_ADD_WECHAT_COST,KuaiShou.IdeaReportStatis.EventAddWechatCost},
            { KeyHelper.EVENT_ADD_WECHAT_RATIO,KuaiShou.IdeaReportStatis.EventAddWechatRatio}
        };

        /// <summary>
        /// 创意列表搜索框匹配的列
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> AdvSearchColumn = new Dictionary<string, SqlColumn>()
        {
            { KeyHelper.ACC_ID, KuaiShou.Account.AccountId },
            { KeyHelper.ACC_NAME, KuaiShou.Account.AccountName },
            { KeyHelper.IDEA_ID, KuaiShou.Idea.IdeaId },
            { KeyHelper.IDEA_NAME, KuaiShou.IdeaList.Name },

            { KeyHelper.PAUSE, KuaiShou.Idea.Pause },
            { KeyHelper.AUDIT_STATUS, KuaiShou.Idea.Status },
            { KeyHelper.GROUP_ID, KuaiShou.Group.GroupId },
            { KeyHelper.GROUP_NAME, KuaiShou.GroupList.GroupName },
            { KeyHelper.PLAN_ID, KuaiShou.Plan.PlanId },
            { KeyHelper.PLAN_NAME, KuaiShou.PlanList.PlanName },
            { KeyHelper.PLAN_TYPE, KuaiShou.Plan.PlanType },

            { KeyHelper.IDEA_COST, KuaiShou.IdeaReportStatis.Cost },
            { KeyHelper.IDEA_SHOW, KuaiShou.IdeaReportStatis.Display },
            { KeyHelper.IDEA_CLICK, KuaiShou.IdeaReportStatis.Click },
            { KeyHelper.IDEA_A_CLICK, KuaiShou.IdeaReportStatis.Aclick },
            { KeyHelper.IDEA_CONV, KuaiShou.IdeaReportStatis.Conv },
            { KeyHelper.IDEA_CTR, KuaiShou.IdeaReportStatis.CTR },
            { KeyHelper.IDEA_3S_R, KuaiShou.IdeaReportStatis.Play3sRatio },
            { KeyHelper.IDEA_CVR, KuaiShou.IdeaReportStatis.ConvRatio },
            { KeyHelper.IDEA_CPM, KuaiShou.IdeaReportStatis.CPM },
            { KeyHelper.IDEA_CPC, KuaiShou.IdeaReportStatis.CPC },
            { KeyHelper.IDEA_CPA, KuaiShou.IdeaReportStatis.ConvCost },
            { KeyHelper.IDEA_SHR, KuaiShou.IdeaReportStatis.Share },
            { KeyHelper.IDEA_CMT, KuaiShou.IdeaReportStatis.Comment },
            { KeyHelper.IDEA_LKE, KuaiShou.IdeaReportStatis.Like },
            { KeyHelper.IDEA_FLW, KuaiShou.IdeaReportStatis.Follow },
            { KeyHelper.IDEA_CNL_FLW, KuaiShou.IdeaReportStatis.CancelFollow },
            { KeyHelper.IDEA_RPT, KuaiShou.IdeaReportStatis.Report },
            { KeyHelper.IDEA_BLK, KuaiShou.IdeaReportStatis.Block },
            { KeyHelper.IDEA_NGT, KuaiShou.IdeaReportStatis.Negative },
            { KeyHelper.IDEA_SBMT, KuaiShou.IdeaReportStatis.Submit },
            { KeyHelper.IDEA_DLS, KuaiShou.IdeaReportStatis.DownloadStarted },
            { KeyHelper.IDEA_DLE, KuaiShou.IdeaReportStatis.DownloadCompleted },
            { KeyHelper.IDEA_ACT, KuaiShou.IdeaReportStatis.Activation },
            { KeyHelper.IDEA_EPDO, KuaiShou.IdeaReportStatis.EventPayFirstDay },
            { KeyHelper.IDEA_EPPAO, KuaiShou.IdeaReportStatis.EventPayPurchaseAmountFirstDay },
            { KeyHelper.IDEA_EPDOROI, KuaiShou.IdeaReportStatis.EventPayFirstDayRoi },
            { KeyHelper.IDEA_EP, KuaiShou.IdeaReportStatis.EventPay },
            { KeyHelper.IDEA_EPPA, KuaiShou.IdeaReportStatis.EventPayPurchaseAmount },
            { KeyHelper.IDEA_EPROI, KuaiShou.IdeaReportStatis.EventPayRoi },
            { KeyHelper.IDEA_ERG, KuaiShou.IdeaReportStatis.EventRegister },
            { KeyHelper.IDEA_ERGC, KuaiShou.IdeaReportStatis.EventRegisterCost },
            { KeyHelper.IDEA_ERGR, KuaiShou.IdeaReportStatis.EventRegisterRatio },

            { KeyHelper.EVENT_JINJIAN_APP,KuaiShou.IdeaReportStatis.EventJinJianApp},
            { KeyHelper.EVENT_JINJIAN_APP_COST,KuaiShou.IdeaReportStatis.EventJinJianAppCost},
            { KeyHelper.EVENT_CREDITGRANT_APP,KuaiShou.IdeaReportStatis.EventCreditGrantApp},
            { KeyHelper.EVENT_CREDITGRANT_APP_COST,KuaiShou.IdeaReportStatis.EventCreditGrantAppCost},
            { KeyHelper.EVENT_CREDITGRANT_APP_RATIO,KuaiShou.IdeaReportStatis.EventCreditGrantAppRatio},
            { KeyHelper.EVENT_ORDER_PAID,KuaiShou.IdeaReportStatis.EventOrderPaid},
            { KeyHelper.EVENT_ORDER_PAID_PURCHASE_AMOUNT,KuaiShou.IdeaReportStatis.EventOrderPaidPurchaseAmount},
            { KeyHelper.EVENT_ORDER_PAID_COST,KuaiShou.IdeaReportStatis.EventOrderPaidCost},
            { KeyHelper.EVENT_NEXT_DAY_STAY,KuaiShou.IdeaReportStatis.EventNextDayStay},
            { KeyHelper.EVENT_NEXT_DAY_STAY_COST,KuaiShou.IdeaReportStatis.EventNextDayStayCost},
            { KeyHelper.EVENT_NEXT_DAY_STAY_RATIO,KuaiShou.IdeaReportStatis.EventNextDayStayRatio},
            {KeyHelper.FORM_COUNT,KuaiShou.IdeaReportStatis.FormCount},
            {KeyHelper.FORM_COST,KuaiShou.IdeaReportStatis.FormCost},
            {KeyHelper.FORM_action_ratio,KuaiShou.IdeaReportStatis.FormActionRatio},
            { KeyHelper.EVENT_JINJIAN_LANDING_PAGE,KuaiShou.IdeaReportStatis.EventJinJianLandingPage},
            { KeyHelper.EVENT_JINJIAN_LANDING_PAGE_COST,KuaiShou.IdeaReportStatis.EventJinJianLandingPageCost},
            { KeyHelper.EVENT_CREDITGRANT_LANDING_PAGE,KuaiShou.IdeaReportStatis.EventCreditGrantLandingPage},
            { KeyHelper.EVENT_CREDITGRANT_LANDING_PAGE_COST,KuaiShou.IdeaReportStatis.EventCreditGrantLandingPageCost},
            { KeyHelper.EVENT_CREDITGRANT_LANDING_PAGE_RATIO,KuaiShou.IdeaReportStatis.EventCreditGrantLandingPageRatio},
            { KeyHelper.EVENT_VALID_CLUES,KuaiShou.IdeaReportStatis.EventValidClues},
            { KeyHelper.EVENT_VALID_CLUES_COST,KuaiShou.IdeaReportStatis.EventValidCluesCost},
            { KeyHelper.EVENT_ADVPRODUCT_CNT, KuaiShou.IdeaReportStatis.AdProductCnt},
            { KeyHelper.EVENTGOODS_VALIE_COUNT, KuaiShou.IdeaReportStatis.EventGoodsView},
            { KeyHelper.MERCHANT_RECOFANS, KuaiShou.IdeaReportStatis.MerchantRecoFans},
            { KeyHelper.EVENTGOODS_VALIE_COST, KuaiShou.IdeaReportStatis.EventGoodsViewCost},
            { KeyHelper.MERCHANT_RECOFANS_COST, KuaiShou.IdeaReportStatis.MerchantRecoFansCost},
            { KeyHelper.EVENT_NEWUSER_PAY_COST, KuaiShou.IdeaReportStatis.EventNewUserPayCost},
            { KeyHelper.EVENT_NEWUSER_PAY_RATIO, KuaiShou.IdeaReportStatis.EventNewUserPayRatio},
            { KeyHelper.EVENT_BUTTONCLICK, KuaiShou.IdeaReportStatis.EventButtonClick},
            { KeyHelper.EVENT_BUTTONCLICK_COST, KuaiShou.IdeaReportStatis.EventButtonClickCost},
            { KeyHelper.EVENT_BUTTONCLICK_RATIO, KuaiShou.IdeaReportStatis.EventButtonClickRatio},

            { KeyHelper.EVENT_PLAY_5SRATIO, KuaiShou.IdeaReportStatis.Play5sRatio},
            { KeyHelper.EVENT_PLAY_END_RATIO, KuaiShou.IdeaReportStatis.PlayEndRatio},
            { KeyHelper.EVENT_ORDER_PAID_ROI, KuaiShou.IdeaReportStatis.EventOrderPaidRoi},

            {KeyHelper.EVENT_NEWUSER_JINJIAN_APP,KuaiShou.IdeaReportStatis.EventNewUserJinjianApp},
            {KeyHelper.EVENT_NEWUSER_JINJIAN_APP_COST,KuaiShou.IdeaReportStatis.EventNewUserJinjianAppCost},
            {KeyHelper.EVENT_NEWUSER_JINJIAN_APP_ROI,KuaiShou.IdeaReportStatis.EventNewUserJinjianAppRoi},

            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_APP,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantApp},
            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_APP_COST,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantAppCost},
            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_APP_ROI,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantAppRoi},

            {KeyHelper.EVENT_NEWUSER_JINJIAN_PAGE,KuaiShou.IdeaReportStatis.EventNewUserJinjianPage},
            {KeyHelper.EVENT_NEWUSER_JINJIAN_PAGE_COST,KuaiShou.IdeaReportStatis.EventNewUserJinjianPageCost},
            {KeyHelper.EVENT_NEWUSER_JINJIAN_PAGE_ROI,KuaiShou.IdeaReportStatis.EventNewUserJinjianPageRoi},

            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_PAGE,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantPage},
            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_PAGE_COST,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantPageCost},
            {KeyHelper.EVENT_NEWUSER_CREDITGRANT_PAGE_ROI,KuaiShou.IdeaReportStatis.EventNewUserCreditGrantPageRoi},
            { KeyHelper.EVENT_ADD_WECHAT,KuaiShou.IdeaReportStatis.EventAddWechat},
            { KeyHelper.EVENT_ADD_WECHAT_COST,KuaiShou.IdeaReportStatis.EventAddWechatCost},
            { KeyHelper.EVENT_ADD_WECHAT_RATIO,KuaiShou.IdeaReportStatis.EventAddWechatRatio}
        };

        /// <summary>
        /// 某账户的创造列表
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, params SqlColumn[] columns)
        {
            // The account id only decides which database the command runs against, so ideas for
            // different accounts can live in different databases.
            DBIndex db = DBKeyHelper.GetDBIndex(accId);

            // No join is added here, so every column passed in must belong to the Idea table.
            // Columns from IdeaList, Group or Plan would have no table in the FROM clause. No
            // WhereBuilder is set either, so the command itself puts no condition on the rows it
            // reads.
            return KuaiShou.Idea.Select(columns).ExecuteDataReader(db).Read();
        }

        /// <summary>
        /// 查询创意
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="ideaId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long ideaId, params SqlColumn[] columns)
        {
            // The database is chosen by the account, not by the idea, so the idea must belong to
            // accId for it to be found.
            DBIndex db = DBKeyHelper.GetDBIndex(accId);

            // Unlike the single-argument Select, this command joins the list, group and plan
            // tables, so the caller may request columns from any of Idea, IdeaList, Group and
            // Plan. An example is the combination of tables that DisplayColumn's non-report
            // entries point at.
            var cmd = KuaiShou.Idea.Select(columns);
            // The join key is the idea id that Idea and IdeaList both carry, and IdeaList then
            // supplies the group and plan ids used by the next two joins.
            cmd.InnerJoin(KuaiShou.IdeaList, new ColumnPair(KuaiShou.Idea.IdeaId, KuaiShou.IdeaList.IdeaId));
            // Group and Plan are joined through IdeaList's GroupId and PlanId rather than through
            // Idea. Because these are inner joins, an idea whose IdeaList row, group or plan is
            // missing from this database produces no row at all.
            cmd.InnerJoin(KuaiShou.Group, new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.IdeaList.GroupId));
            cmd.InnerJoin(KuaiShou.Plan, new ColumnPair(KuaiShou.Plan.PlanId, KuaiShou.IdeaList.PlanId));

            // The filter is on IdeaList.IdeaId, which the first join forces to equal Idea.IdeaId.
            // Filtering on either column gives the same rows.
            cmd.WhereBuilder = KuaiShou.IdeaList.IdeaId == ideaId;
            // The result is the output of Read(), with no check on how many rows came back. An
            // unknown idea yields no items rather than an error, and callers should not assume
            // exactly one row.
            return cmd.ExecuteDataReader(db).Read();
        }

        /// <summary>
        /// 按广告组查询
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> SelectByGroup(long accId, long groupId, params SqlColumn[] columns)
        {
            // As in Select, the account picks the database, so groupId is only searched within
            // that account's database.
            DBIndex db = DBKeyHelper.GetDBIndex(accId);

            // The command is built the same way as the single-idea Select: Idea as the base table,
            // with IdeaList, Group and Plan joined in. The two methods differ only in the
            // WhereBuilder condition.
            var cmd = KuaiShou.Idea.Select(columns);
            // Matching on idea id links each idea to its IdeaList row, which carries the GroupId
            // that the filter below tests.
            cmd.InnerJoin(KuaiShou.IdeaList, new ColumnPair(KuaiShou.Idea.IdeaId, KuaiShou.IdeaList.IdeaId));
            // The group is joined through IdeaList.GroupId, so ideas without a matching group row
            // are dropped by the inner join.
            cmd.InnerJoin(KuaiShou.Group, new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.IdeaList.GroupId));
            // The plan join also uses IdeaList's PlanId, so an idea lacking a plan row is excluded
            // even when its group matches.
            cmd.InnerJoin(KuaiShou.Plan, new ColumnPair(KuaiShou.Plan.PlanId, KuaiShou.IdeaList.PlanId));

            // The filter uses IdeaList.GroupId, so every idea in the group that survives the three
            // inner joins is returned, one row per idea.
            cmd.WhereBuilder = KuaiShou.IdeaList.GroupId == groupId;
            // Nothing is returned for an empty group or an unknown group id. The caller gets no
            // rows and sees no error.
            return cmd.ExecuteDataReader(db).Read();
        }

        /// <summary>
        /// Looks up the listed video ids for an account through Video.VideoList and converts each
        /// returned VideoFileInfo into an MVideoFileItem that is stamped with accId. videoIds is
        /// passed through unchanged, without the blank-entry filtering that GetCoverFileItems
        /// applies to image tokens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<MVideoFileItem> GetVideoFileItems(long accId, List<string> videoIds)
        {
            // The list is created up front, so every failure path returns an empty list rather
            // than null, and callers can iterate the result without a null check.
            var rv = new List<MVideoFileItem>();

            // A single call covers all ids. The order and number of results are whatever the SDK
            // returns, so the output need not line up one-to-one with videoIds.
            ReturnArray<VideoFileInfo> r = Video.VideoList(accId, videoIds);
            // A non-Ok status, a null Datas array and an empty array are all treated the same way
            // and leave rv empty. A caller therefore cannot tell a failed call from a request that
            // matched no videos.
            if (r.Status == EStatus.Ok && r.Datas != null && r.Datas.Length > 0)
                foreach (VideoFileInfo v in r.Datas)
                    rv.Add(new MVideoFileItem()
                    {
                        AccId = accId,
                        VideoId = v.Id,
                        VideoThumbFullFile = v.ThumbnailImagePath,
                        VideoFileMd5 = v.Md5,
                        VideoName = v.Name,
                        VideoFullFile = v.FullFile,
                    });

            // Each item copies the SDK's Id, ThumbnailImagePath, Md5, Name and FullFile, and takes
            // AccId from the argument rather than from the SDK response.
            return rv;
        }

        /// <summary>
        /// Resolves image tokens to cover-file details for an account and maps each ImageFileInfo
        /// to an MCoverFileItem. It returns an empty list for null, empty or all-blank input, and
        /// when the SDK call fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<MCoverFileItem> GetCoverFileItems(long accId, List<string> imageTokens)
        {
            // Returning this list on every path means the caller always receives a non-null list.
            var rv = new List<MCoverFileItem>();

            // The null check comes first because RemoveAll on the next step would throw on a null
            // list.
            if (imageTokens != null && imageTokens.Count > 0)
            {
                // This removes null and empty tokens from the caller's own list, not from a copy,
                // so the argument is changed in place. For example, ["a", "", null] becomes ["a"]
                // and the caller sees that shorter list afterwards.
                imageTokens.RemoveAll(p => string.IsNullOrEmpty(p));
                // The count is checked again after filtering, so input made only of blanks, such
                // as ["", null], makes no SDK call and returns an empty list.
                if (imageTokens.Count > 0)
                {
                    // The cleaned list goes to the SDK in one call. As with videos, the returned
                    // entries need not match the tokens one-to-one or in order.
                    ReturnArray<ImageFileInfo> r = Image.ImageList(accId, imageTokens);
                    // Any non-Ok status, null Datas or empty Datas leaves the result empty, with
                    // no error surfaced to the caller.
                    if (r.Status == EStatus.Ok && r.Datas != null && r.Datas.Length > 0)
                        foreach (ImageFileInfo v in r.Datas)
                            rv.Add(new MCoverFileItem()
                            {
                                AccId = accId,
                                ImageToken = v.ImageToken,
                                CoverFullFile = v.FullFile,
                                CoverFileMd5 = v.Md5,
                                CoverName = v.ImageToken,
                            });
                }
            }

            // CoverName is filled with the image token rather than a separate name field, so the
            // name and ImageToken of each item are the same string.
            return rv;
        }

        /// <summary>
        /// Finds a single video by its MD5 for the given account. It returns the SDK's
        /// VideoFileInfo directly rather than an MVideoFileItem, or null when nothing usable comes
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VideoFileInfo GetVideoFileItem(long accId, string md5)
        {
            // The single hash is wrapped in a one-element list to use the list-based lookup. A
            // null md5 is passed through as it is.
            ReturnArray<VideoFileInfo> r = Video.VideoListByMd5(accId, new List<string> { md5 });
            // All three failure cases lead to the null return below: a non-Ok status, null Datas
            // and empty Datas.
            if (r.Status == EStatus.Ok && r.Datas != null && r.Datas.Length > 0)
            {
                // Only the first match is returned. If the SDK reports several videos for the same
                // hash, the rest are ignored.
                return r.Datas[0];
            }

            // Null covers both "not found" and "call failed", so callers must null-check and
            // cannot tell the two apart.
            return null;
        }
        #endregion

        #region 转化
        /// <summary>
        /// Reports whether convertId appears among the account's conversions for the ad target
        /// type. All pages are collected before the check runs, so the cost grows with the total
        /// number of conversions and not with where the match is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckConvert(long accId, int convertId)
        {
            // The callback lets GetByPage request successive pages from Tool.ListConvInfo with the
            // page and pageSize it supplies. The value 100 is passed to GetByPage together with
            // the callback, and the merged pages come back as a single ReturnArray.
            ReturnArray<ConvInfo> r = OperManager.GetByPage(
                (page, pageSize) => { return Tool.ListConvInfo(accId, EConvTargetType.Ad, page, pageSize); },
                100);

            // If the combined result is not Ok, or has no data, the method falls through to false.
            // A failed lookup is therefore reported the same way as a convert id that does not
            // exist.
            if (r.Status == EStatus.Ok && r.Datas != null && r.Datas.Length > 0)
            {
                // Any stops at the first ConvInfo whose ConvertId equals convertId, so duplicates
                // in the list do not change the answer.
                if (r.Datas.Any(a => { return a.ConvertId == convertId; }))
                    return true;
            }

            // False covers three cases: the id was not found, the list was empty, or the paged
            // call failed.
            return false;
        }
        #endregion
    }
}
