/*
 * Holds the static column sets and resolved text that the other parts of BComponentGoodsHologram
 * read: SqlColumn lists that choose which ComponentList, ComponentGoodsHologram,
 * ComponentGoodsHologramEditor or ComponentReport fields a query returns, and two dictionaries
 * that map a bare member name to its SqlColumn. The dictionary keys come from nameof, which yields
 * only the last identifier (nameof(Account.AccountId) is "AccountId"), so a second entry with the
 * same member name from another table makes the initializer throw ArgumentException during type
 * initialization. Every member is static, so one copy serves all instances and threads, and a
 * change made through any reference is seen by every caller.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Runtime.Caching;
using System.Web;
using static System.Net.Mime.MediaTypeNames;
using System.Collections.Concurrent;
using Newtonsoft.Json;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsHologram
    {
        #region 常量或静态变量        
        /// <summary>
        /// 组件_组件编辑器 按钮查询列
        /// </summary>
        private static List<SqlColumn> SelectColumns = new List<SqlColumn>{ ComponentList.ComponentId, ComponentList.ComponentStyle, ComponentGoodsHologramEditor.ComponentID
            , ComponentGoodsHologramEditor.ComponentLevel, ComponentGoodsHologramEditor.ComponentBindings
            , ComponentGoodsHologramEditor.Image_url_picture_1, ComponentGoodsHologramEditor.Image_id_picture_1
            , ComponentGoodsHologramEditor.Text_text_1, ComponentGoodsHologramEditor.Text_text_2, ComponentGoodsHologramEditor.Text_text_3
            , ComponentGoodsHologramEditor.Text_text_4, ComponentGoodsHologramEditor.Text_text_5
            , ComponentGoodsHologramEditor.Url_link_1
            , ComponentGoodsHologramEditor.Status, ComponentGoodsHologramEditor.Pause
            , ComponentGoodsHologramEditor.LocalStatus, ComponentGoodsHologramEditor.EditorTag, ComponentGoodsHologramEditor.NegativeReason
            , ComponentGoodsHologramEditor.Repeat};
        /// <summary>
        /// 组件_组件 查询列
        /// </summary>
        private static List<SqlColumn> BaseColumns = new List<SqlColumn>{ ComponentGoodsHologram.ComponentID, ComponentGoodsHologram.ComponentTemplateId, ComponentGoodsHologram.ComponentLevel,ComponentGoodsHologram.ComponentBindings
                                    , ComponentGoodsHologram.Image_url_picture_1, ComponentGoodsHologram.Image_id_picture_1
                                    , ComponentGoodsHologram.Text_text_1, ComponentGoodsHologram.Text_text_2, ComponentGoodsHologram.Text_text_3
                                    , ComponentGoodsHologram.Text_text_4, ComponentGoodsHologram.Text_text_5
                                    , ComponentGoodsHologram.Url_link_1
                                    ,ComponentGoodsHologram.Pause, ComponentGoodsHologram.Status, ComponentGoodsHologram.NegativeReason
                                    ,ComponentList.ComponentStyle};
        /// <summary>
        /// 组件 账户查询列
        /// </summary>
        private static List<SqlColumn> ExtraColumns = new List<SqlColumn> { ComponentList.AccountId };
        /// <summary>
        /// 组件_组件编辑器 批量修改素材(复制ID)查询列
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>{ ComponentList.ComponentId, ComponentList.ComponentStyle, ComponentGoodsHologramEditor.ComponentID
            , ComponentGoodsHologramEditor.ComponentLevel, ComponentGoodsHologramEditor.ComponentBindings
            , ComponentGoodsHologramEditor.Image_url_picture_1, ComponentGoodsHologramEditor.Image_id_picture_1
            , ComponentGoodsHologramEditor.Text_text_1, ComponentGoodsHologramEditor.Text_text_2, ComponentGoodsHologramEditor.Text_text_3
            , ComponentGoodsHologramEditor.Text_text_4, ComponentGoodsHologramEditor.Text_text_5
            , ComponentGoodsHologramEditor.Url_link_1
            , ComponentGoodsHologramEditor.Pause, ComponentGoodsHologramEditor.Status, ComponentGoodsHologramEditor.NegativeReason
            , ComponentGoodsHologramEditor.LocalStatus
            , ComponentGoodsHologramEditor.Repeat, ComponentGoodsHologramEditor.ComponentTemplateId };
        /// <summary>
        /// 组件_组件编辑器 批量修改素材查询列
        /// </summary>
        private static List<SqlColumn> CachedColumns = new List<SqlColumn>{ ComponentGoodsHologramEditor.ComponentID, ComponentGoodsHologramEditor.ComponentLevel, ComponentGoodsHologramEditor.ComponentBindings
            , ComponentGoodsHologramEditor.Image_url_picture_1, ComponentGoodsHologramEditor.Image_id_picture_1
            , ComponentGoodsHologramEditor.Text_text_1, ComponentGoodsHologramEditor.Text_text_2, ComponentGoodsHologramEditor.Text_text_3
            , ComponentGoodsHologramEditor.Text_text_4, ComponentGoodsHologramEditor.Text_text_5
            , ComponentGoodsHologramEditor.Url_link_1
            , ComponentGoodsHologramEditor.Status, ComponentGoodsHologramEditor.EditorTag, ComponentGoodsHologramEditor.LocalStatus
, ComponentList.ComponentStyle};
        /// <summary>
        /// The value is resolved once, when the type is initialized, by passing a numeric message
        /// ID to StringLookup.GetMessage. The returned text then stays in this field for the life
        /// of the application domain, so every later caller sees whatever GetMessage returned at
        /// that first moment. A later change to the string resources does not reach this value
        /// until the process restarts, and the six fields below are resolved the same way.
        /// </summary>
        private static string reportTitle = StringResources.StringLookup.GetMessage(128252);
        /// <summary>
        /// If GetMessage throws for this or any other static initializer in the class, the runtime
        /// wraps the failure in a TypeInitializationException on first use of
        /// BComponentGoodsHologram. The type then stays unusable for the rest of the application
        /// domain, so every static list and dictionary in this file becomes unreachable along with
        /// these strings, not only the field whose lookup failed.
        /// </summary>
        private static string progressLock = StringResources.StringLookup.GetMessage(113490);
        /// <summary>
        /// Within this file, static field initializers run in the order they are written, so these
        /// lookups run after the column lists above and before DisplayColumn below. Across the
        /// files of a partial class the language leaves the order of parts unspecified, so a static
        /// initializer in another part of BComponentGoodsHologram cannot rely on this field already
        /// holding its text when that initializer runs.
        /// </summary>
        private static string statusText = StringResources.StringLookup.GetMessage(126206);
        /// <summary>
        /// The field is static but not readonly, so any member in any part of the partial class can
        /// assign it a new value, and that assignment replaces the string for every instance and
        /// thread at once rather than for a single call. The field holds only a string, and any
        /// structure in that text is interpreted, if at all, by the code that reads it.
        /// </summary>
        private static string localStatusJson = StringResources.StringLookup.GetMessage(126248);
        /// <summary>
        /// The numeric ID is the only link between this field and its text, so changing the number
        /// passed to GetMessage changes the value for every caller that reads the field, and two
        /// fields given the same ID would hold the same text. Each read is a plain field access and
        /// makes no further call to GetMessage.
        /// </summary>
        private static string dateFormat = StringResources.StringLookup.GetMessage(128314);
        /// <summary>
        /// Strings are immutable, so sharing this single instance across threads cannot alter its
        /// content, and only reassignment of the field changes its value. Because the text comes
        /// from the resource store, code that compares against it should read this field rather
        /// than a literal copy, or the two can drift apart when the resource changes.
        /// </summary>
        private static string separator = StringResources.StringLookup.GetMessage(126342);
        /// <summary>
        /// Its text is whatever GetMessage returns for its ID. The initializer applies no default,
        /// trimming or check, so the stored value is exactly the lookup's result, resolved once
        /// like the fields above.
        /// </summary>
        private static string emptyValue = StringResources.StringLookup.GetMessage(128374);
        /// <summary>
        /// 组件_组件编辑器 单条修改素材查询列
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            {nameof(ComponentGoodsHologramEditor.LocalStatus), ComponentGoodsHologramEditor.LocalStatus },
            {nameof(ComponentGoodsHologramEditor.EditorTag), ComponentGoodsHologramEditor.EditorTag},
            {nameof(Account.AccountId), Account.AccountId},
            {nameof(Account.AccountName), Account.AccountName},
            {nameof(ComponentGoodsHologramEditor.Pause), ComponentGoodsHologramEditor.Pause},
            {nameof(ComponentGoodsHologramEditor.ComponentID), ComponentGoodsHologramEditor.ComponentID},
            {nameof(ComponentGoodsHologramEditor.ComponentLevel), ComponentGoodsHologramEditor.ComponentLevel },
            {nameof(ComponentGoodsHologramEditor.ComponentBindings), ComponentGoodsHologramEditor.ComponentBindings},
            {nameof(ComponentGoodsHologramEditor.Status), ComponentGoodsHologramEditor.Status},
            {nameof(ComponentGoodsHologramEditor.Image_url_picture_1), ComponentGoodsHologramEditor.Image_url_picture_1},
            {nameof(ComponentGoodsHologramEditor.Image_id_picture_1), ComponentGoodsHologramEditor.Image_id_picture_1},
            {nameof(ComponentGoodsHologramEditor.Text_text_1), ComponentGoodsHologramEditor.Text_text_1},
            {nameof(ComponentGoodsHologramEditor.Text_text_2), ComponentGoodsHologramEditor.Text_text_2},
            {nameof(ComponentGoodsHologramEditor.Text_text_3), ComponentGoodsHologramEditor.Text_text_3},
            {nameof(ComponentGoodsHologramEditor.Text_text_4), ComponentGoodsHologramEditor.Text_text_4},
            {nameof(ComponentGoodsHologramEditor.Text_text_5), ComponentGoodsHologramEditor.Text_text_5},
            {nameof(ComponentGoodsHologramEditor.Url_link_1), ComponentGoodsHologramEditor.Url_link_1},
			
            #region 兵链接和指标
            {nameof(ComponentReportStatis.Display), ComponentReportStatis.Display},
            {nameof(ComponentReportStatis.Click), ComponentReportStatis.Click},
            {nameof(ComponentReportStatis.Cost), ComponentReportStatis.Cost},
            {nameof(ComponentReportStatis.DeepBindingConversion), ComponentReportStatis.DeepBindingConversion},
            {nameof(ComponentReportStatis.BindingConversion), ComponentReportStatis.BindingConversion},
            {nameof(ComponentReportStatis.DownloadCreate_conversion), ComponentReportStatis.DownloadCreate_conversion },
            {nameof(ComponentReportStatis.Downloaded_conversion), ComponentReportStatis.Downloaded_conversion },
            {nameof(ComponentReportStatis.Activate_conversion), ComponentReportStatis.Activate_conversion },
            {nameof(ComponentReportStatis.CompleteRegistrationApi_conversion), ComponentReportStatis.CompleteRegistrationApi_conversion },
            {nameof(ComponentReportStatis.AddToCartApi_conversion), ComponentReportStatis.AddToCartApi_conversion },
            {nameof(ComponentReportStatis.PurchaseApi_conversion), ComponentReportStatis.PurchaseApi_conversion },
            {nameof(ComponentReportStatis.Retained_conversion), ComponentReportStatis.Retained_conversion },
            {nameof(ComponentReportStatis.ViewContent_conversion), ComponentReportStatis.ViewContent_conversion },
            {nameof(ComponentReportStatis.Search_conversion), ComponentReportStatis.Search_conversion },
            {nameof(ComponentReportStatis.FormSubmit_conversion), ComponentReportStatis.FormSubmit_conversion },
            {nameof(ComponentReportStatis.Phone_conversion), ComponentReportStatis.Phone_conversion },
            {nameof(ComponentReportStatis.Download_conversion), ComponentReportStatis.Download_conversion },
            {nameof(ComponentReportStatis.AddToCart_conversion), ComponentReportStatis.AddToCart_conversion },
            {nameof(ComponentReportStatis.AddToWishlist_conversion), ComponentReportStatis.AddToWishlist_conversion },
            {nameof(ComponentReportStatis.InitiateCheckout_conversion), ComponentReportStatis.InitiateCheckout_conversion },
            {nameof(ComponentReportStatis.Purchase_conversion), ComponentReportStatis.Purchase_conversion },
            {nameof(ComponentReportStatis.CompleteRegistration_conversion), ComponentReportStatis.CompleteRegistration_conversion },
            {nameof(ComponentReportStatis.Consult_conversion), ComponentReportStatis.Consult_conversion },
            {nameof(ComponentReportStatis.Other_conversion), ComponentReportStatis.Other_conversion },
            {nameof(ComponentReportStatis.Scheme_schemeNum), ComponentReportStatis.Scheme_schemeNum },
            {nameof(ComponentReportStatis.AttachCreative_phoneClick), ComponentReportStatis.AttachCreative_phoneClick },
            {nameof(ComponentReportStatis.AttachCreative_formSubmit), ComponentReportStatis.AttachCreative_formSubmit },
            {nameof(ComponentReportStatis.SevenDayConsume), ComponentReportStatis.SevenDayConsume },
            {nameof(ComponentReportStatis.SevenDayConversion), ComponentReportStatis.SevenDayConversion },
            {nameof(ComponentReportStatis.SevenDayCostState), ComponentReportStatis.SevenDayCostState },
            {nameof(ComponentReportStatis.SevenDayDeepConversion), ComponentReportStatis.SevenDayDeepConversion },
            {nameof(ComponentReportStatis.DayCostState), ComponentReportStatis.DayCostState },
            {nameof(ComponentReportStatis.AcceptAmount), ComponentReportStatis.AcceptAmount },
            {nameof(ComponentReportStatis.PaidState), ComponentReportStatis.PaidState },
            {nameof(ComponentReportStatis.Amount), ComponentReportStatis.Amount },
            {nameof(ComponentReportStatis.Video_playNum), ComponentReportStatis.Video_playNum },
            {nameof(ComponentReportStatis.Video_effectPlayNum), ComponentReportStatis.Video_effectPlayNum },
            {nameof(ComponentReportStatis.Video_p25PlayNum), ComponentReportStatis.Video_p25PlayNum },
            {nameof(ComponentReportStatis.Video_p50PlayNum), ComponentReportStatis.Video_p50PlayNum },
            {nameof(ComponentReportStatis.Video_p75PlayNum), ComponentReportStatis.Video_p75PlayNum },
            {nameof(ComponentReportStatis.Video_p90PlayNum), ComponentReportStatis.Video_p90PlayNum },
            {nameof(ComponentReportStatis.Video_p100PlayNum), ComponentReportStatis.Video_p100PlayNum },
            {nameof(ComponentReportStatis.Video_viewTimeCvr), ComponentReportStatis.Video_viewTimeCvr },
            {nameof(ComponentReportStatis.CTR), ComponentReportStatis.CTR },
            {nameof(ComponentReportStatis.CPC), ComponentReportStatis.CPC },
            {nameof(ComponentReportStatis.CPM), ComponentReportStatis.CPM },
            {nameof(ComponentReportStatis.BindingCvr), ComponentReportStatis.BindingCvr },
            {nameof(ComponentReportStatis.BindingCpa), ComponentReportStatis.BindingCpa },
            {nameof(ComponentReportStatis.DeepBindingCvr), ComponentReportStatis.DeepBindingCvr },
            {nameof(ComponentReportStatis.DeepBindingCpa), ComponentReportStatis.DeepBindingCpa },
            {nameof(ComponentReportStatis.DownloadCreate_cvr), ComponentReportStatis.DownloadCreate_cvr },
            {nameof(ComponentReportStatis.DownloadCreate_cpa), ComponentReportStatis.DownloadCreate_cpa },
            {nameof(ComponentReportStatis.Downloaded_cvr), ComponentReportStatis.Downloaded_cvr },
            {nameof(ComponentReportStatis.Downloaded_cpa), ComponentReportStatis.Downloaded_cpa },
            {nameof(ComponentReportStatis.Activate_cvr), ComponentReportStatis.Activate_cvr },
            {nameof(ComponentReportStatis.Activate_cpa), ComponentReportStatis.Activate_cpa },
            {nameof(ComponentReportStatis.CompleteRegistrationApi_cvr), ComponentReportStatis.CompleteRegistrationApi_cvr },
            {nameof(ComponentReportStatis.CompleteRegistrationApi_cpa), ComponentReportStatis.CompleteRegistrationApi_cpa },
            {nameof(ComponentReportStatis.AddToCartApi_cvr), ComponentReportStatis.AddToCartApi_cvr },
            {nameof(ComponentReportStatis.AddToCartApi_cpa), ComponentReportStatis.AddToCartApi_cpa },
            {nameof(ComponentReportStatis.PurchaseApi_cvr), ComponentReportStatis.PurchaseApi_cvr },
            {nameof(ComponentReportStatis.PurchaseApi_cpa), ComponentReportStatis.PurchaseApi_cpa },
            {nameof(ComponentReportStatis.Retained_cvr), ComponentReportStatis.Retained_cvr },
            {nameof(ComponentReportStatis.Retained_cpa), ComponentReportStatis.Retained_cpa },
            {nameof(ComponentReportStatis.ViewContent_cvr), ComponentReportStatis.ViewContent_cvr },
            {nameof(ComponentReportStatis.ViewContent_cpa), ComponentReportStatis.ViewContent_cpa },
            {nameof(ComponentReportStatis.Search_cvr), ComponentReportStatis.Search_cvr },
            {nameof(ComponentReportStatis.Search_cpa), ComponentReportStatis.Search_cpa },
            {nameof(ComponentReportStatis.FormSubmit_cvr), ComponentReportStatis.FormSubmit_cvr },
            {nameof(ComponentReportStatis.FormSubmit_cpa), ComponentReportStatis.FormSubmit_cpa },
            {nameof(ComponentReportStatis.Phone_cvr), ComponentReportStatis.Phone_cvr },
            {nameof(ComponentReportStatis.Phone_cpa), ComponentReportStatis.Phone_cpa },
            {nameof(ComponentReportStatis.Download_cvr), ComponentReportStatis.Download_cvr },
            {nameof(ComponentReportStatis.Download_cpa), ComponentReportStatis.Download_cpa },
            {nameof(ComponentReportStatis.AddToCart_cvr), ComponentReportStatis.AddToCart_cvr },
            {nameof(ComponentReportStatis.AddToCart_cpa), ComponentReportStatis.AddToCart_cpa },
            {nameof(ComponentReportStatis.AddToWishlist_cvr), ComponentReportStatis.AddToWishlist_cvr },
            {nameof(ComponentReportStatis.AddToWishlist_cpa), ComponentReportStatis.AddToWishlist_cpa },
            {nameof(ComponentReportStatis.InitiateCheckout_cvr), ComponentReportStatis.InitiateCheckout_cvr },
            {nameof(ComponentReportStatis.InitiateCheckout_cpa), ComponentReportStatis.InitiateCheckout_cpa },
            {nameof(ComponentReportStatis.Purchase_cvr), ComponentReportStatis.Purchase_cvr },
            {nameof(ComponentReportStatis.Purchase_cpa), ComponentReportStatis.Purchase_cpa },
            {nameof(ComponentReportStatis.CompleteRegistration_cvr), ComponentReportStatis.CompleteRegistration_cvr },
            {nameof(ComponentReportStatis.CompleteRegistration_cpa), ComponentReportStatis.CompleteRegistration_cpa },
            {nameof(ComponentReportStatis.Consult_cvr), ComponentReportStatis.Consult_cvr },
            {nameof(ComponentReportStatis.Consult_cpa), ComponentReportStatis.Consult_cpa },
            {nameof(ComponentReportStatis.Other_cvr), ComponentReportStatis.Other_cvr },
            {nameof(ComponentReportStatis.Other_cpa), ComponentReportStatis.Other_cpa },
            {nameof(ComponentReportStatis.Scheme_cvr), ComponentReportStatis.Scheme_cvr },
            {nameof(ComponentReportStatis.Scheme_cpa), ComponentReportStatis.Scheme_cpa },
            {nameof(ComponentReportStatis.SevenDayCvr), ComponentReportStatis.SevenDayCvr },
            {nameof(ComponentReportStatis.SevenDayCpa), ComponentReportStatis.SevenDayCpa },
            {nameof(ComponentReportStatis.SevenDayDeepCvr), ComponentReportStatis.SevenDayDeepCvr },
            {nameof(ComponentReportStatis.SevenDayDeepCpa), ComponentReportStatis.SevenDayDeepCpa },
            {nameof(ComponentReportStatis.Video_effectPlayCvr), ComponentReportStatis.Video_effectPlayCvr },
            {nameof(ComponentReportStatis.Video_effectPlayCpa), ComponentReportStatis.Video_effectPlayCpa },
            {nameof(ComponentReportStatis.Video_finishPlayCvr), ComponentReportStatis.Video_finishPlayCvr },
            {nameof(ComponentReportStatis.Video_finishPlayCpa), ComponentReportStatis.Video_finishPlayCpa },
            {nameof(ComponentReportStatis.AttachCreative_phoneCtr), ComponentReportStatis.AttachCreative_phoneCtr },
            {nameof(ComponentReportStatis.AttachCreative_formCtr), ComponentReportStatis.AttachCreative_formCtr },

            #endregion
        };
        /// <summary>
        /// 数据报表，细分列，导出列，指标+工业
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>() {
            ComponentReport.Day,
            Account.AccountId, Account.AccountName,
            ComponentList.ComponentId, ComponentReport.Display, ComponentReport.Click, ComponentReport.Cost,
            ComponentReport.BindingConversion, ComponentReport.DeepBindingConversion, ComponentReport.DownloadCreate_conversion,
            ComponentReport.Downloaded_conversion, ComponentReport.Activate_conversion,
            ComponentReport.CompleteRegistrationApi_conversion, ComponentReport.AddToCartApi_conversion, ComponentReport.PurchaseApi_conversion,
            ComponentReport.Retained_conversion, ComponentReport.ViewContent_conversion, ComponentReport.Search_conversion,
            ComponentReport.FormSubmit_conversion, ComponentReport.Phone_conversion, ComponentReport.Download_conversion,
            ComponentReport.AddToCart_conversion, ComponentReport.AddToWishlist_conversion,
            ComponentReport.InitiateCheckout_conversion, ComponentReport.Purchase_conversion, ComponentReport.CompleteRegistration_conversion,
            ComponentReport.Consult_conversion, ComponentReport.Other_conversion, ComponentReport.Scheme_schemeNum,
            ComponentReport.AttachCreative_phoneClick, ComponentReport.AttachCreative_formSubmit,
            ComponentReport.SevenDayConsume, ComponentReport.SevenDayConversion, ComponentReport.SevenDayCostState,
            ComponentReport.SevenDayDeepConversion, ComponentReport.DayCostState,
            ComponentReport.AcceptAmount, ComponentReport.PaidState, ComponentReport.Amount, ComponentReport.PaidRate, ComponentReport.PaidReason,
            ComponentReport.Video_playNum, ComponentReport.Video_effectPlayNum,
            ComponentReport.Video_p25PlayNum, ComponentReport.Video_p50PlayNum, ComponentReport.Video_p75PlayNum,
            ComponentReport.Video_p90PlayNum, ComponentReport.Video_p100PlayNum, ComponentReport.Video_viewTimeCvr,
            ComponentReport.CTR, ComponentReport.CPC, ComponentReport.CPM,
            ComponentReport.BindingCvr, ComponentReport.BindingCpa, ComponentReport.DeepBindingCvr, ComponentReport.DeepBindingCpa,
            ComponentReport.DownloadCreate_cvr, ComponentReport.DownloadCreate_cpa, ComponentReport.Downloaded_cvr,
            ComponentReport.Downloaded_cpa, ComponentReport.Activate_cvr, ComponentReport.Activate_cpa,
            ComponentReport.CompleteRegistrationApi_cvr, ComponentReport.CompleteRegistrationApi_cpa,
            ComponentReport.AddToCartApi_cvr, ComponentReport.AddToCartApi_cpa,
            ComponentReport.PurchaseApi_cvr, ComponentReport.PurchaseApi_cpa,
            ComponentReport.Retained_cvr, ComponentReport.Retained_cpa,
            ComponentReport.ViewContent_cvr, ComponentReport.ViewContent_cpa,
            ComponentReport.Search_cvr, ComponentReport.Search_cpa,
            ComponentReport.FormSubmit_cvr, ComponentReport.FormSubmit_cpa,
            ComponentReport.Phone_cvr, ComponentReport.Phone_cpa,
            ComponentReport.Download_cvr, ComponentReport.Download_cpa,
            ComponentReport.AddToCart_cvr, ComponentReport.AddToCart_cpa,
            ComponentReport.AddToWishlist_cvr, ComponentReport.AddToWishlist_cpa,
            ComponentReport.InitiateCheckout_cvr, ComponentReport.InitiateCheckout_cpa,
            ComponentReport.Purchase_cvr, ComponentReport.Purchase_cpa,
            ComponentReport.CompleteRegistration_cvr, ComponentReport.CompleteRegistration_cpa,
            ComponentReport.Consult_cvr, ComponentReport.Consult_cpa,
            ComponentReport.Other_cvr, ComponentReport.Other_cpa,
            ComponentReport.Scheme_cvr, ComponentReport.Scheme_cpa,
            ComponentReport.SevenDayCvr, ComponentReport.SevenDayCpa,
            ComponentReport.SevenDayDeepCvr, ComponentReport.SevenDayDeepCpa,
            ComponentReport.Video_effectPlayCvr, ComponentReport.Video_effectPlayCpa,
            ComponentReport.Video_finishPlayCvr, ComponentReport.Video_finishPlayCpa,
            ComponentReport.AttachCreative_phoneCtr, ComponentReport.AttachCreative_formCtr,
        };
        /// <summary>
        /// 数据报表，汇总数据，导出列
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            {nameof(Account.AccountId), Account.AccountId},
            {nameof(Account.AccountName), Account.AccountName},
            {nameof(ComponentGoodsHologramEditor.Pause), ComponentGoodsHologramEditor.Pause},
            {nameof(ComponentGoodsHologramEditor.ComponentID), ComponentGoodsHologramEditor.ComponentID},
            {nameof(ComponentGoodsHologramEditor.Image_url_picture_1), ComponentGoodsHologramEditor.Image_url_picture_1},
            {nameof(ComponentGoodsHologramEditor.Image_id_picture_1), ComponentGoodsHologramEditor.Image_id_picture_1},
            {nameof(ComponentGoodsHologramEditor.Text_text_1), ComponentGoodsHologramEditor.Text_text_1},
            {nameof(ComponentGoodsHologramEditor.Text_text_2), ComponentGoodsHologramEditor.Text_text_2},
            {nameof(ComponentGoodsHologramEditor.Text_text_3), ComponentGoodsHologramEditor.Text_text_3},
            {nameof(ComponentGoodsHologramEditor.Text_text_4), ComponentGoodsHologramEditor.Text_text_4},
            {nameof(ComponentGoodsHologramEditor.Text_text_5), ComponentGoodsHologramEditor.Text_text_5},
            {nameof(ComponentGoodsHologramEditor.Url_link_1), ComponentGoodsHologramEditor.Url_link_1},
        };
        #endregion
    }
}
