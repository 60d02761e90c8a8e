/*
 * Static column sets for keyword work, named for paste, template, copy, cache and template upload,
 * each picking the SqlColumn members that operation uses, plus DisplayColumn, which maps
 * "&_"-prefixed display keys to columns, including the report metrics in
 * KeywordReportConvertStatis. The columns come from editor members (KeywordEditor, GroupEditor,
 * PlanEditor), list members (KeywordList, GroupList, PlanList), the Keyword members and account
 * members, so one set can mix several sources. All of it is public static state built by field
 * initializers before BKeyword is first used, and there are no methods here. Every caller
 * therefore shares the same list and dictionary instances, and a change one caller makes to a set
 * is seen by all the others.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3.SEM;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// The plan and group names come from the editor members, while the plan and group ids come
        /// from KeywordList, so a row read through this set carries both the readable names and the
        /// ids. Values are taken in list order, which matters to any caller that pairs values with
        /// columns by position. TemplateColumn is this same sequence with PlanName, GroupName and
        /// Tabs removed and the rest kept in order.
        /// </summary>
        public static List<SqlColumn> PasteColumn = new List<SqlColumn>() { PlanEditor.PlanName, GroupEditor.GroupName, KeywordEditor.Keyword, KeywordEditor.KeywordId, KeywordEditor.Price, KeywordEditor.Tabs, KeywordEditor.MobileDestinationUrl, KeywordEditor.MatchType, KeywordEditor.Status, KeywordEditor.Pause, KeywordEditor.RepeatTag, KeywordEditor.LocalStatus, KeywordEditor.Repeat, KeywordEditor.MiniProgramUrl, KeywordEditor.PcDestinationUrl, KeywordEditor.LeftPriceGuide, KeywordEditor.MPriceGuide, KeywordEditor.MatchType, KeywordList.GroupId, KeywordList.PlanId, KeywordEditor.Tag };//复制关键词粘贴时的字段
        /// <summary>
        /// Six columns: the keyword id, the markers LocalStatus and RepeatTag, the group and plan
        /// ids, and Tag. TemplateUploadColumn holds these same six in another order, plus Keyword.
        /// A column added here is not added there, so each set has to be edited separately.
        /// </summary>
        public static List<SqlColumn> UpdateArrayColumn = new List<SqlColumn>() { KeywordEditor.KeywordId, KeywordEditor.LocalStatus, KeywordEditor.RepeatTag, KeywordList.GroupId, KeywordList.PlanId, KeywordEditor.Tag }; //更新修改数组字段
        /// <summary>
        /// Has no plan or group name and no Tabs, but keeps GroupId and PlanId from KeywordList.
        /// Rows built from it can therefore only place a keyword in its group and plan by id.
        /// </summary>
        public static List<SqlColumn> TemplateColumn = new List<SqlColumn>() { KeywordEditor.Keyword, KeywordEditor.KeywordId, KeywordEditor.Price, KeywordEditor.MobileDestinationUrl, KeywordEditor.MatchType, KeywordEditor.Status, KeywordEditor.Pause, KeywordEditor.RepeatTag, KeywordEditor.LocalStatus, KeywordEditor.Repeat, KeywordEditor.MiniProgramUrl, KeywordEditor.PcDestinationUrl, KeywordEditor.LeftPriceGuide, KeywordEditor.MPriceGuide, KeywordEditor.MatchType, KeywordList.GroupId, KeywordList.PlanId, KeywordEditor.Tag };//模板表数组字段
        /// <summary>
        /// Holds only two columns, both also in PasteColumn and mCopyColumn. Any value applied
        /// through this list therefore reaches only the PC and mobile URL fields, and leaves price,
        /// match type and status alone.
        /// </summary>
        public static List<SqlColumn> CopyUrlColumn = new List<SqlColumn>() { KeywordEditor.PcDestinationUrl, KeywordEditor.MobileDestinationUrl }; //复制关键词时被修改成404的url

        /// <summary>
        /// Most entries here come from the Keyword members rather than KeywordEditor, and the set
        /// includes PriceType, KeyWordCount and UpdateTime, which the paste and template sets lack.
        /// The keyword text and PlanId come from KeywordList. The set has neither GroupId nor
        /// KeywordId.
        /// </summary>
        public static List<SqlColumn> CacheColumn = new List<SqlColumn>() { KeywordList.Keyword, Keyword.PriceType, Keyword.KeyWordCount, Keyword.Price, Keyword.MobileDestinationUrl, Keyword.MatchType, Keyword.Pause, Keyword.Repeat, Keyword.UpdateTime, Keyword.Status, Keyword.PcDestinationUrl, Keyword.MiniProgramUrl, Keyword.Tabs, KeywordList.PlanId }; //缓存关键词字段
        /// <summary>
        /// Only the group and plan ids from KeywordList. PlanId is also in CacheColumn but GroupId
        /// is not, so a caller that reads both sets gets a keyword's group as well as its plan.
        /// </summary>
        public static List<SqlColumn> CacheMissingColumn = new List<SqlColumn>() { KeywordList.GroupId, KeywordList.PlanId }; //缓存关键词字不存在
        /// <summary>
        /// Unlike PasteColumn, this set has the group id and name but no plan id or plan name. Its
        /// ids come from GroupList and KeywordList rather than KeywordEditor, and it adds
        /// PriceType. It leaves out Status, LocalStatus, RepeatTag, Repeat and Tag, so those are
        /// absent from anything selected through it.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>() { GroupList.GroupId, GroupEditor.GroupName, KeywordList.KeywordId, KeywordEditor.Keyword, KeywordEditor.Pause, KeywordEditor.Price, KeywordEditor.PcDestinationUrl, KeywordEditor.MobileDestinationUrl, KeywordEditor.MatchType, KeywordEditor.MiniProgramUrl, KeywordEditor.PcDestinationUrl, KeywordEditor.LeftPriceGuide, KeywordEditor.MPriceGuide, KeywordEditor.MatchType, KeywordEditor.PriceType, KeywordEditor.Tabs };//复制关键词时的字段

        /// <summary>
        /// Seven columns: the six of UpdateArrayColumn with Tag moved first, plus Keyword last. Any
        /// caller that matches uploaded values to columns by index must follow this order, not the
        /// order of UpdateArrayColumn.
        /// </summary>
        public static List<SqlColumn> TemplateUploadColumn = new List<SqlColumn>() { KeywordEditor.Tag, KeywordEditor.KeywordId, KeywordList.PlanId, KeywordList.GroupId, KeywordEditor.LocalStatus, KeywordEditor.RepeatTag, KeywordEditor.Keyword }; //批量模板更新所需上传字段

        /// <summary>
        /// Text1 to Text9 are nine public static strings, each starting empty. Being static, each
        /// holds one value for the whole process, so whatever one caller assigns is what every
        /// later reader sees.
        /// </summary>
        public static string Text1 = "";
        public static string Text2 = "";
        public static string Text3 = "";
        public static string Text4 = "";
        public static string Text5 = "";
        public static string Text6 = "";
        public static string Text7 = "";
        public static string Text8 = "";
        public static string Text9 = "";


        /// <summary>
        /// Built with indexer initializers, so a repeated key would silently replace the earlier
        /// entry rather than throw as Add would. With the default comparer, keys are
        /// case-sensitive: "&amp;_Price" is found, but "&amp;_price" makes the indexer throw
        /// KeyNotFoundException and TryGetValue return false. Most keys are "&amp;_" plus the
        /// member name, but &amp;_AccountPlatId maps to PlatId, and &amp;_PlanStatus and
        /// &amp;_GroupStatus both map to members named Status, like &amp;_Status. Only those two
        /// and &amp;_KeyWordCount call As, each passing a string equal to its own key.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()//所有显示列对应字段
        {
            ["&_RepeatTag"] = KeywordEditor.RepeatTag,
            ["&_LocalStatus"] = KeywordEditor.LocalStatus,
            ["&_Tag"] = KeywordEditor.Tag,
            ["&_AccountPlatId"] = Prilarix.Data.V3.Sem.Account.PlatId,
            ["&_AccountId"] = Prilarix.Data.V3.Sem.Account.AccountId,
            ["&_AccountName"] = Prilarix.Data.V3.Sem.Account.AccountName,
            ["&_PlanId"] = PlanList.PlanId,
            ["&_PlanName"] = PlanEditor.PlanName,
            ["&_GroupId"] = GroupList.GroupId,
            ["&_GroupName"] = GroupEditor.GroupName,
            ["&_Pause"] = KeywordEditor.Pause,
            ["&_Status"] = KeywordEditor.Status,
            ["&_PlanStatus"] = PlanEditor.Status.As("&_PlanStatus"),//计划状态
            ["&_GroupStatus"] = GroupEditor.Status.As("&_GroupStatus"),//单元状态
            ["&_KeywordId"] = KeywordList.KeywordId,
            ["&_Keyword"] = KeywordEditor.Keyword,
            ["&_KeyWordCount"] = KeywordEditor.KeyWordCount.As("&_KeyWordCount"),
            ["&_MatchType"] = KeywordEditor.MatchType,
            ["&_Price"] = KeywordEditor.Price,
            ["&_MobileDestinationUrl"] = KeywordEditor.MobileDestinationUrl,
            ["&_PcQuality"] = KeywordEditor.PcQuality,
            ["&_MobileQuality"] = KeywordEditor.MobileQuality,
            ["&_LeftPriceGuide"] = KeywordEditor.LeftPriceGuide,
            ["&_MPriceGuide"] = KeywordEditor.MPriceGuide,
            ["&_MiniProgramUrl"] = KeywordEditor.MiniProgramUrl,
            ["&_PcDestinationUrl"] = KeywordEditor.PcDestinationUrl,
            ["&_MaxPrice"] = GroupEditor.MaxPrice,
            ["&_Tabs"] = KeywordEditor.Tabs,
            ["&_Display"] = KeywordReportConvertStatis.Display,
            ["&_Click"] = KeywordReportConvertStatis.Click,
            ["&_Cost"] = KeywordReportConvertStatis.Cost,
            ["&_CTR"] = KeywordReportConvertStatis.CTR,
            ["&_CPC"] = KeywordReportConvertStatis.CPC,
            ["&_Conv"] = KeywordReportConvertStatis.Conv,
            ["&_ConvCost"] = KeywordReportConvertStatis.ConvCost,
            ["&_Dialogue"] = KeywordReportConvertStatis.Dialogue,
            ["&_DialogueCost"] = KeywordReportConvertStatis.DialogueCost,
            ["&_Guest"] = KeywordReportConvertStatis.Guest,
            ["&_GuestCost"] = KeywordReportConvertStatis.GuestCost,
            ["&_Fleave"] = KeywordReportConvertStatis.Fleave,
            ["&_FleaveCost"] = KeywordReportConvertStatis.FleaveCost,
            ["&_ITR"] = KeywordReportConvertStatis.ITR,
            ["&_WSR"] = KeywordReportConvertStatis.WSR,
            ["&_CAR"] = KeywordReportConvertStatis.CAR,
            ["&_DeepConv"] = KeywordReportConvertStatis.DeepConv,
            ["&_DeepConvCost"] = KeywordReportConvertStatis.DeepConvCost,
            ["&_InvalidConv"] = KeywordReportConvertStatis.InvalidConv,
            ["&_KfConv1"] = KeywordReportConvertStatis.KfConv1,
            ["&_KfConv2"] = KeywordReportConvertStatis.KfConv2,
            ["&_KfConv3"] = KeywordReportConvertStatis.KfConv3,
            ["&_KfConv4"] = KeywordReportConvertStatis.KfConv4,
            ["&_KfConv5"] = KeywordReportConvertStatis.KfConv5,
            ["&_KfConv6"] = KeywordReportConvertStatis.KfConv6,
            ["&_KfConv1Cost"] = KeywordReportConvertStatis.KfConv1Cost,
            ["&_KfConv2Cost"] = KeywordReportConvertStatis.KfConv2Cost,
            ["&_KfConv3Cost"] = KeywordReportConvertStatis.KfConv3Cost,
            ["&_KfConv4Cost"] = KeywordReportConvertStatis.KfConv4Cost,
            ["&_KfConv5Cost"] = KeywordReportConvertStatis.KfConv5Cost,
            ["&_KfConv6Cost"] = KeywordReportConvertStatis.KfConv6Cost,
            ["&_ClickWx"] = KeywordReportConvertStatis.ClickWx,
            ["&_ClickWxCost"] = KeywordReportConvertStatis.ClickWxCost,
            ["&_ClickBtnWx"] = KeywordReportConvertStatis.ClickBtnWx,
            ["&_ClickBtnWxCost"] = KeywordReportConvertStatis.ClickBtnWxCost,
            ["&_CopyWx"] = KeywordReportConvertStatis.CopyWx,
            ["&_CopyWxCost"] = KeywordReportConvertStatis.CopyWxCost,
            ["&_OpenWx"] = KeywordReportConvertStatis.OpenWx,
            ["&_OpenWxCost"] = KeywordReportConvertStatis.OpenWxCost,
            ["&_ScanWx"] = KeywordReportConvertStatis.ScanWx,
            ["&_ScanWxCost"] = KeywordReportConvertStatis.ScanWxCost,
            ["&_Submit"] = KeywordReportConvertStatis.Submit,
            ["&_SubmitCost"] = KeywordReportConvertStatis.SubmitCost,
            ["&_Phone"] = KeywordReportConvertStatis.Phone,
            ["&_PhoneCost"] = KeywordReportConvertStatis.PhoneCost,
            ["&_Download"] = KeywordReportConvertStatis.Download,
            ["&_DownloadCost"] = KeywordReportConvertStatis.DownloadCost,
            ["&_Register"] = KeywordReportConvertStatis.Register,
            ["&_RegisterCost"] = KeywordReportConvertStatis.RegisterCost,
            ["&_Login"] = KeywordReportConvertStatis.Login,
            ["&_LoginCost"] = KeywordReportConvertStatis.LoginCost,
            ["&_DialogueZx"] = KeywordReportConvertStatis.DialogueZx,
            ["&_DialogueZxCost"] = KeywordReportConvertStatis.DialogueZxCost,
            ["&_Cart"] = KeywordReportConvertStatis.Cart,
            ["&_CartCost"] = KeywordReportConvertStatis.CartCost,
            ["&_Order"] = KeywordReportConvertStatis.Order,
            ["&_OrderCost"] = KeywordReportConvertStatis.OrderCost,
            ["&_Payment"] = KeywordReportConvertStatis.Payment,
            ["&_PaymentCost"] = KeywordReportConvertStatis.PaymentCost,
            ["&_Signup"] = KeywordReportConvertStatis.Signup,
            ["&_SignupCost"] = KeywordReportConvertStatis.SignupCost,
            ["&_Activity"] = KeywordReportConvertStatis.Activity,
            ["&_ActivityCost"] = KeywordReportConvertStatis.ActivityCost,
            ["&_TConv1"] = KeywordReportConvertStatis.TConv1,
            ["&_TConv1Cost"] = KeywordReportConvertStatis.TConv1Cost,
            ["&_TConv2"] = KeywordReportConvertStatis.TConv2,
            ["&_TConv2Cost"] = KeywordReportConvertStatis.TConv2Cost,
            ["&_TConv3"] = KeywordReportConvertStatis.TConv3,
            ["&_TConv3Cost"] = KeywordReportConvertStatis.TConv3Cost,
            ["&_OcpcConversionsDetail19Cost"] = KeywordReportConvertStatis.OcpcConversionsDetail19Cost,
            ["&_OcpcConversionsDetail17Cost"] = KeywordReportConvertStatis.OcpcConversionsDetail17Cost,
            ["&_OcpcConversionsDetail3Cost"] = KeywordReportConvertStatis.OcpcConversionsDetail3Cost,
            ["&_OcpcConversionsDetail1"] = KeywordReportConvertStatis.OcpcConversionsDetail1,
            ["&_OcpcConversionsDetail19"] = KeywordReportConvertStatis.OcpcConversionsDetail19,
            ["&_OcpcConversionsDetail17"] = KeywordReportConvertStatis.OcpcConversionsDetail17,
            ["&_OcpcConversionsDetail18"] = KeywordReportConvertStatis.OcpcConversionsDetail18,
            ["&_OcpcConversionsDetail43"] = KeywordReportConvertStatis.OcpcConversionsDetail43,
            ["&_OcpcConversionsDetail51"] = KeywordReportConvertStatis.OcpcConversionsDetail51,
            ["&_OcpcConversionsDetail5"] = KeywordReportConvertStatis.OcpcConversionsDetail5,
            ["&_OcpcConversionsDetail16"] = KeywordReportConvertStatis.OcpcConversionsDetail16,
            ["&_OcpcConversionsDetail3"] = KeywordReportConvertStatis.OcpcConversionsDetail3,
            ["&_OcpcConversionsDetail2"] = KeywordReportConvertStatis.OcpcConversionsDetail2,
            ["&_OcpcConversionsDetail30"] = KeywordReportConvertStatis.OcpcConversionsDetail30,
            ["&_OcpcConversionsDetail35"] = KeywordReportConvertStatis.OcpcConversionsDetail35,
            ["&_OcpcConversionsDetail32"] = KeywordReportConvertStatis.OcpcConversionsDetail32,
            ["&_OcpcConversionsDetail7"] = KeywordReportConvertStatis.OcpcConversionsDetail7,
            ["&_OcpcConversionsDetail10"] = KeywordReportConvertStatis.OcpcConversionsDetail10,
            ["&_OcpcConversionsDetail20"] = KeywordReportConvertStatis.OcpcConversionsDetail20,
            ["&_OcpcConversionsDetail6"] = KeywordReportConvertStatis.OcpcConversionsDetail6,
            ["&_OcpcConversionsDetail50"] = KeywordReportConvertStatis.OcpcConversionsDetail50,
            ["&_OcpcConversionsDetail41"] = KeywordReportConvertStatis.OcpcConversionsDetail41,
            ["&_OcpcConversionsDetail42"] = KeywordReportConvertStatis.OcpcConversionsDetail42,
            ["&_OcpcConversionsDetail8"] = KeywordReportConvertStatis.OcpcConversionsDetail8,
            ["&_OcpcConversionsDetail31"] = KeywordReportConvertStatis.OcpcConversionsDetail31,
            ["&_OcpcConversionsDetail33"] = KeywordReportConvertStatis.OcpcConversionsDetail33,
            ["&_OcpcConversionsDetail12"] = KeywordReportConvertStatis.OcpcConversionsDetail12,
            ["&_OcpcConversionsDetail34"] = KeywordReportConvertStatis.OcpcConversionsDetail34,
            ["&_OcpcConversionsDetail36"] = KeywordReportConvertStatis.OcpcConversionsDetail36,
            ["&_OcpcConversionsDetail40"] = KeywordReportConvertStatis.OcpcConversionsDetail40,
            ["&_OcpcConversionsDetail15"] = KeywordReportConvertStatis.OcpcConversionsDetail15,
            ["&_OcpcConversionsDetail9"] = KeywordReportConvertStatis.OcpcConversionsDetail9,
            ["&_OcpcConversionsDetail14"] = KeywordReportConvertStatis.OcpcConversionsDetail14,
            ["&_OcpcConversionsDetail27"] = KeywordReportConvertStatis.OcpcConversionsDetail27,
            ["&_OcpcLandingPageConversionsDetail99"] = KeywordReportConvertStatis.OcpcLandingPageConversionsDetail99,
            ["&_OcpcConversionsDetail4"] = KeywordReportConvertStatis.OcpcConversionsDetail4,
            ["&_OcpcConversionsDetail25"] = KeywordReportConvertStatis.OcpcConversionsDetail25,
            ["&_OcpcConversionsDetail26"] = KeywordReportConvertStatis.OcpcConversionsDetail26,
            ["&_OcpcConversionsDetail52"] = KeywordReportConvertStatis.OcpcConversionsDetail52,
            ["&_OcpcConversionsDetail28"] = KeywordReportConvertStatis.OcpcConversionsDetail28,
            ["&_OcpcConversionsDetail49"] = KeywordReportConvertStatis.OcpcConversionsDetail49,
            ["&_OcpcAppConversionsDetail99"] = KeywordReportConvertStatis.OcpcAppConversionsDetail99,
            ["&_OcpcConversionsDetail57"] = KeywordReportConvertStatis.OcpcConversionsDetail57,
            ["&_OcpcConversionsDetail61"] = KeywordReportConvertStatis.OcpcConversionsDetail61,
            ["&_OcpcConversionsDetail67"] = KeywordReportConvertStatis.OcpcConversionsDetail67,
            ["&_OcpcConversionsDetail68"] = KeywordReportConvertStatis.OcpcConversionsDetail68,
            ["&_OcpcConversionsDetail78"] = KeywordReportConvertStatis.OcpcConversionsDetail78,
            ["&_OcpcConversionsDetail46"] = KeywordReportConvertStatis.OcpcConversionsDetail46,
        };

    }
}
