/*
 * Builds, once per application domain in the static constructor, the shared column lists,
 * key-to-column maps and message strings of BComponentIosApp, using SqlColumn values from
 * ComponentList, ComponentIosAppEditor, ComponentIosApp, Account, ComponentReport and
 * ComponentReportStatis. The five column lists differ in which editor fields they carry and which
 * table they read from, and a field added to one does not appear in the others. DisplayColumn maps
 * display keys to editor, account and ComponentReportStatis metric columns. Each key equals the
 * column's own name except "Tag" for EditorTag and "CostState" for DayCostState. ExportColumn
 * repeats eleven of those same key and column pairs. ColumnsReportDetails lists the per-day
 * ComponentReport metrics with account and component ids, and also carries PaidRate and
 * PaidReason, which DisplayColumn has no key for.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 组件 应用下载
    /// </summary>
    public partial class BComponentIosApp
    {
        /// <summary>
        /// 初始化
        /// </summary>
        static BComponentIosApp()
        {
            // SelectColumns pairs the two ComponentList columns with seventeen
            // ComponentIosAppEditor columns, so a row built from it holds both
            // ComponentList.ComponentId and the editor's ComponentID. Among the lists here it is
            // one of two that carry EditorTag, with BaseColumns, and one of two that carry Repeat,
            // with mCopyColumn. It is written out in full rather than derived from another list. A
            // new editor field that must be read here has to be added to this list explicitly, and
            // again to mCopyColumn or BaseColumns if those must carry it too.
            SelectColumns = new List<SqlColumn>(){
                ComponentList.ComponentId,
                ComponentList.ComponentStyle,
                ComponentIosAppEditor.ComponentID,
                ComponentIosAppEditor.ComponentLevel,
                ComponentIosAppEditor.ComponentBindings,
                ComponentIosAppEditor.Appname,
                ComponentIosAppEditor.Desc,
                ComponentIosAppEditor.Tag1,
                ComponentIosAppEditor.Tag2,
                ComponentIosAppEditor.Appid,
                ComponentIosAppEditor.Apppic,
                ComponentIosAppEditor.Appdownloadurl,
                ComponentIosAppEditor.MaterialLibRelations,
                ComponentIosAppEditor.Status,
                ComponentIosAppEditor.Pause,
                ComponentIosAppEditor.LocalStatus,
                ComponentIosAppEditor.EditorTag,
                ComponentIosAppEditor.NegativeReason,
                ComponentIosAppEditor.Repeat
            };
            // PasteColumns is the only list in this constructor that takes its fields from
            // ComponentIosApp rather than ComponentIosAppEditor, with ComponentList.ComponentStyle
            // as the one outside column. Unlike SelectColumns it includes ComponentTemplateId and
            // leaves out LocalStatus, EditorTag and Repeat. Pause is listed before Status here,
            // while SelectColumns lists Status before Pause. Any field added to the editor lists
            // does not reach this list unless the matching ComponentIosApp column is added here by
            // hand.
            PasteColumns = new List<SqlColumn>(){
                ComponentIosApp.ComponentID,
                ComponentIosApp.ComponentTemplateId,
                ComponentIosApp.ComponentLevel,
                ComponentIosApp.ComponentBindings,
                ComponentIosApp.Appname,
                ComponentIosApp.Desc,
                ComponentIosApp.Tag1,
                ComponentIosApp.Tag2,
                ComponentIosApp.Appid,
                ComponentIosApp.Apppic,
                ComponentIosApp.Appdownloadurl,
                ComponentIosApp.MaterialLibRelations,
                ComponentIosApp.Pause,
                ComponentIosApp.Status,
                ComponentIosApp.NegativeReason,             
                ComponentList.ComponentStyle
            };
            // EditColumns holds a single column, ComponentList.AccountId, and it is the only place
            // in this constructor that names that column. The account columns in DisplayColumn,
            // ExportColumn and ColumnsReportDetails come from Account.AccountId instead, which is
            // a different SqlColumn. Adding an entry here does not change any of the other lists
            // or maps.
            EditColumns = new List<SqlColumn>(){
               ComponentList.AccountId
            };
            // mCopyColumn carries the same ComponentList and editor columns as SelectColumns, with
            // two differences. It leaves out EditorTag and ends with
            // ComponentIosAppEditor.ComponentTemplateId, which SelectColumns does not have. Like
            // PasteColumns it lists Pause before Status. Compared with PasteColumns, it adds
            // ComponentList.ComponentId, LocalStatus and Repeat and reads the editor table instead
            // of ComponentIosApp. A change to one of these copy-related lists has to be repeated
            // by hand in the other.
            mCopyColumn = new List<SqlColumn>(){
                  // 组件列表
               ComponentList.ComponentId,
               ComponentList.ComponentStyle,

               // 组件编辑器
               ComponentIosAppEditor.ComponentID,
               ComponentIosAppEditor.ComponentLevel,
               ComponentIosAppEditor.ComponentBindings,
               ComponentIosAppEditor.Appname,
               ComponentIosAppEditor.Desc,
               ComponentIosAppEditor.Tag1,
               ComponentIosAppEditor.Tag2,
               ComponentIosAppEditor.Appid,
               ComponentIosAppEditor.Apppic,
               ComponentIosAppEditor.Appdownloadurl,
               ComponentIosAppEditor.MaterialLibRelations,
               ComponentIosAppEditor.Pause,
               ComponentIosAppEditor.Status,
               ComponentIosAppEditor.NegativeReason,
               ComponentIosAppEditor.LocalStatus,
               ComponentIosAppEditor.Repeat,
               ComponentIosAppEditor.ComponentTemplateId
          };
            // BaseColumns is the narrowest editor list here. It keeps the identity, binding, text,
            // tag, app and status columns plus EditorTag and LocalStatus, and drops
            // MaterialLibRelations, Pause, NegativeReason and Repeat. It does not include
            // ComponentList.ComponentId, so the only component id it carries is the editor's
            // ComponentID. ComponentList.ComponentStyle comes last, and the trailing comma after
            // it is valid in a C# collection initializer and adds no element.
            BaseColumns = new List<SqlColumn>(){
                ComponentIosAppEditor.ComponentID,
                ComponentIosAppEditor.ComponentLevel,
                ComponentIosAppEditor.ComponentBindings,
                ComponentIosAppEditor.Appname,
                ComponentIosAppEditor.Desc,
                ComponentIosAppEditor.Tag1,
                ComponentIosAppEditor.Tag2,
                ComponentIosAppEditor.Appid,
                ComponentIosAppEditor.Apppic,
                ComponentIosAppEditor.Appdownloadurl,
                ComponentIosAppEditor.Status,
                ComponentIosAppEditor.EditorTag,
                ComponentIosAppEditor.LocalStatus,
                ComponentList.ComponentStyle,
            };
            // Each of these seven strings is fetched by its numeric message id through
            // StringLookup.GetMessage and stored once, when the type is first used. Code that
            // reads the fields later sees the value captured at that moment unless something else
            // assigns the field again. If any lookup throws, the static constructor fails. Every
            // later use of BComponentIosApp in the same application domain then throws
            // TypeInitializationException, so no partial set of these values is ever observed.
            ListLockKey = StringResources.StringLookup.GetMessage( 132902 );
            // ProgressLock is fetched by its own id, independent of ListLockKey, and neither call
            // reads the result of the other, so the two lines can be reordered freely.
            ProgressLock = StringResources.StringLookup.GetMessage( 113490 );
            // ReportTitle and ExportTitle on the next line come from two distinct message ids.
            // Changing one id changes only that field, since no other field in this constructor
            // copies either value.
            ReportTitle = StringResources.StringLookup.GetMessage( 126206 );
            ExportTitle = StringResources.StringLookup.GetMessage( 126248 );
            // DefaultStatus and DefaultLocalStatus are fixed strings taken from the message table
            // at type initialization, not values read from the Status or LocalStatus columns
            // listed above. Nothing in this constructor compares them with those columns.
            DefaultStatus = StringResources.StringLookup.GetMessage( 132950 );
            DefaultLocalStatus = StringResources.StringLookup.GetMessage( 126342 );
            // LocalStatusKey is the last message string resolved. The display map, report detail
            // list and export map built below use only SqlColumn values and literal keys, and read
            // none of these seven strings. This string block can therefore move relative to them
            // without changing any result. Both maps use collection initializers, which call Add
            // for each pair. A key repeated in either map would throw ArgumentException while the
            // type initializes, with the same TypeInitializationException effect described above.
            LocalStatusKey = StringResources.StringLookup.GetMessage( 132996 );
            //表格显示列
            DisplayColumn = new Dictionary<string, SqlColumn>()
            {
                   // 组件编辑器
                   { "LocalStatus", ComponentIosAppEditor.LocalStatus },
                   { "Tag", ComponentIosAppEditor.EditorTag },
                   { "AccountId", Account.AccountId },
                   { "AccountName", Account.AccountName },
                   { "Pause", ComponentIosAppEditor.Pause },
                   { "ComponentID", ComponentIosAppEditor.ComponentID },
                   { "ComponentLevel", ComponentIosAppEditor.ComponentLevel },
                   { "ComponentBindings", ComponentIosAppEditor.ComponentBindings },
                   { "Status", ComponentIosAppEditor.Status },
                   { "Appname", ComponentIosAppEditor.Appname },
                   { "Desc", ComponentIosAppEditor.Desc },
                   { "Tag1", ComponentIosAppEditor.Tag1 },
                   { "Tag2", ComponentIosAppEditor.Tag2 },
                   { "Appid", ComponentIosAppEditor.Appid },
                   { "Apppic", ComponentIosAppEditor.Apppic },
                   { "Appdownloadurl", ComponentIosAppEditor.Appdownloadurl },
                   { "Display", ComponentReportStatis.Display },
                   { "Click", ComponentReportStatis.Click },
                   { "Cost", ComponentReportStatis.Cost },
                   { "DeepBindingConversion", ComponentReportStatis.DeepBindingConversion },
                   { "BindingConversion", ComponentReportStatis.BindingConversion },
                   { "DownloadCreate_conversion", ComponentReportStatis.DownloadCreate_conversion },
                   { "Downloaded_conversion", ComponentReportStatis.Downloaded_conversion },
                   { "Activate_conversion", ComponentReportStatis.Activate_conversion },
                   { "CompleteRegistrationApi_conversion", ComponentReportStatis.CompleteRegistrationApi_conversion },
                   { "AddToCartApi_conversion", ComponentReportStatis.AddToCartApi_conversion },
                   { "PurchaseApi_conversion", ComponentReportStatis.PurchaseApi_conversion },
                   { "Retained_conversion", ComponentReportStatis.Retained_conversion },
                   { "ViewContent_conversion", ComponentReportStatis.ViewContent_conversion },
                   { "Search_conversion", ComponentReportStatis.Search_conversion },
                   { "FormSubmit_conversion", ComponentReportStatis.FormSubmit_conversion },
                   { "Phone_conversion", ComponentReportStatis.Phone_conversion },
                   { "Download_conversion", ComponentReportStatis.Download_conversion },
                   { "AddToCart_conversion", ComponentReportStatis.AddToCart_conversion },
                   { "AddToWishlist_conversion", ComponentReportStatis.AddToWishlist_conversion },
                   { "InitiateCheckout_conversion", ComponentReportStatis.InitiateCheckout_conversion },
                   { "Purchase_conversion", ComponentReportStatis.Purchase_conversion },
                   { "CompleteRegistration_conversion", ComponentReportStatis.CompleteRegistration_conversion },
                   { "Consult_conversion", ComponentReportStatis.Consult_conversion },
                   { "Other_conversion", ComponentReportStatis.Other_conversion },
                   { "Scheme_schemeNum", ComponentReportStatis.Scheme_schemeNum },
                   { "AttachCreative_phoneClick", ComponentReportStatis.AttachCreative_phoneClick },
                   { "AttachCreative_formSubmit", ComponentReportStatis.AttachCreative_formSubmit },
                   { "SevenDayConsume", ComponentReportStatis.SevenDayConsume },
                   { "SevenDayConversion", ComponentReportStatis.SevenDayConversion },
                   { "SevenDayCostState", ComponentReportStatis.SevenDayCostState },
                   { "SevenDayDeepConversion", ComponentReportStatis.SevenDayDeepConversion },
                   { "CostState", ComponentReportStatis.DayCostState},
                   { "AcceptAmount", ComponentReportStatis.AcceptAmount },
                   { "PaidState", ComponentReportStatis.PaidState },
                   { "Amount", ComponentReportStatis.Amount },

                   { "Video_playNum", ComponentReportStatis.Video_playNum },
                   { "Video_effectPlayNum", ComponentReportStatis.Video_effectPlayNum },
                   { "Video_p25PlayNum", ComponentReportStatis.Video_p25PlayNum },
                   { "Video_p50PlayNum", ComponentReportStatis.Video_p50PlayNum },
                   { "Video_p75PlayNum", ComponentReportStatis.Video_p75PlayNum },
                   { "Video_p90PlayNum", ComponentReportStatis.Video_p90PlayNum },
                   { "Video_p100PlayNum", ComponentReportStatis.Video_p100PlayNum },
                   { "Video_viewTimeCvr", ComponentReportStatis.Video_viewTimeCvr },

                   { "CTR", ComponentReportStatis.CTR },
                   { "CPC", ComponentReportStatis.CPC },
                   { "CPM", ComponentReportStatis.CPM },
                   { "BindingCvr", ComponentReportStatis.BindingCvr },
                   { "BindingCpa", ComponentReportStatis.BindingCpa },
                   { "DeepBindingCvr", ComponentReportStatis.DeepBindingCvr },
                   { "DeepBindingCpa", ComponentReportStatis.DeepBindingCpa },


                   { "DownloadCreate_cvr", ComponentReportStatis.DownloadCreate_cvr },
                   { "DownloadCreate_cpa", ComponentReportStatis.DownloadCreate_cpa },

                   { "Downloaded_cvr", ComponentReportStatis.Downloaded_cvr },
                   { "Downloaded_cpa", ComponentReportStatis.Downloaded_cpa },

                   { "Activate_cvr", ComponentReportStatis.Activate_cvr },
                   { "Activate_cpa", ComponentReportStatis.Activate_cpa },

                   { "CompleteRegistrationApi_cvr", ComponentReportStatis.CompleteRegistrationApi_cvr },
                   { "CompleteRegistrationApi_cpa", ComponentReportStatis.CompleteRegistrationApi_cpa },

                   { "AddToCartApi_cvr", ComponentReportStatis.AddToCartApi_cvr },
                   { "AddToCartApi_cpa", ComponentReportStatis.AddToCartApi_cpa },

                   { "PurchaseApi_cvr", ComponentReportStatis.PurchaseApi_cvr },
                   { "PurchaseApi_cpa", ComponentReportStatis.PurchaseApi_cpa },

                   { "Retained_cvr", ComponentReportStatis.Retained_cvr },
                   { "Retained_cpa", ComponentReportStatis.Retained_cpa },

                   { "ViewContent_cvr", ComponentReportStatis.ViewContent_cvr },
                   { "ViewContent_cpa", ComponentReportStatis.ViewContent_cpa },

                   { "Search_cvr", ComponentReportStatis.Search_cvr },
                   { "Search_cpa", ComponentReportStatis.Search_cpa },

                   { "FormSubmit_cvr", ComponentReportStatis.FormSubmit_cvr },
                   { "FormSubmit_cpa", ComponentReportStatis.FormSubmit_cpa },

                   { "Phone_cvr", ComponentReportStatis.Phone_cvr },
                   { "Phone_cpa", ComponentReportStatis.Phone_cpa },

                   { "Download_cvr", ComponentReportStatis.Download_cvr },
                   { "Download_cpa", ComponentReportStatis.Download_cpa },

                   { "AddToCart_cvr", ComponentReportStatis.AddToCart_cvr },
                   { "AddToCart_cpa", ComponentReportStatis.AddToCart_cpa },

                   { "AddToWishlist_cvr", ComponentReportStatis.AddToWishlist_cvr },
                   { "AddToWishlist_cpa", ComponentReportStatis.AddToWishlist_cpa },

                   { "InitiateCheckout_cvr", ComponentReportStatis.InitiateCheckout_cvr },
                   { "InitiateCheckout_cpa", ComponentReportStatis.InitiateCheckout_cpa },

                   { "Purchase_cvr", ComponentReportStatis.Purchase_cvr },
                   { "Purchase_cpa", ComponentReportStatis.Purchase_cpa },

                   { "CompleteRegistration_cvr", ComponentReportStatis.CompleteRegistration_cvr },
                   { "CompleteRegistration_cpa", ComponentReportStatis.CompleteRegistration_cpa },

                   { "Consult_cvr", ComponentReportStatis.Consult_cvr },
                   { "Consult_cpa", ComponentReportStatis.Consult_cpa },

                   { "Other_cvr", ComponentReportStatis.Other_cvr },
                   { "Other_cpa", ComponentReportStatis.Other_cpa },

                   { "Scheme_cvr", ComponentReportStatis.Scheme_cvr },
                   { "Scheme_cpa", ComponentReportStatis.Scheme_cpa },

                   { "SevenDayCvr", ComponentReportStatis.SevenDayCvr },
                   { "SevenDayCpa", ComponentReportStatis.SevenDayCpa },

                   { "SevenDayDeepCvr", ComponentReportStatis.SevenDayDeepCvr },
                   { "SevenDayDeepCpa", ComponentReportStatis.SevenDayDeepCpa },

                   { "Video_effectPlayCvr", ComponentReportStatis.Video_effectPlayCvr },
                   { "Video_effectPlayCpa", ComponentReportStatis.Video_effectPlayCpa },

                   { "Video_finishPlayCvr", ComponentReportStatis.Video_finishPlayCvr },
                   { "Video_finishPlayCpa", ComponentReportStatis.Video_finishPlayCpa },

                   { "AttachCreative_phoneCtr", ComponentReportStatis.AttachCreative_phoneCtr },
                   { "AttachCreative_formCtr", ComponentReportStatis.AttachCreative_formCtr },
            };
            // IosApp明细报表
            ColumnsReportDetails = new List<SqlColumn>(){
            ComponentReport.Day,
            Account.AccountId,
            Account.AccountName,
            ComponentList.ComponentId,
            ComponentReport.Display,
            ComponentReport.Click,
            ComponentReport.Cost,
            ComponentReport.BindingConversion,
            ComponentReport.DeepBindingConversion,
            ComponentReport.DownloadCreate_conversion,
            ComponentReport.Downloaded_conversion,
            ComponentReport.Activate_conversion,
            ComponentReport.CompleteRegistrationApi_conversion,
            ComponentReport.AddToCartApi_conversion,
            ComponentReport.PurchaseApi_conversion,
            ComponentReport.Retained_conversion,
            ComponentReport.ViewContent_conversion,
            ComponentReport.Search_conversion,
            ComponentReport.FormSubmit_conversion,
            ComponentReport.Phone_conversion,
            ComponentReport.Download_conversion,
            ComponentReport.AddToCart_conversion,
            ComponentReport.AddToWishlist_conversion,
            ComponentReport.InitiateCheckout_conversion,
            ComponentReport.Purchase_conversion,
            ComponentReport.CompleteRegistration_conversion,
            ComponentReport.Consult_conversion,
            ComponentReport.Other_conversion,
            ComponentReport.Scheme_schemeNum,
            ComponentReport.AttachCreative_phoneClick,
            ComponentReport.AttachCreative_formSubmit,
            ComponentReport.SevenDayConsume,
            ComponentReport.SevenDayConversion,
            ComponentReport.SevenDayCostState,
            ComponentReport.SevenDayDeepConversion,
            ComponentReport.DayCostState,
            ComponentReport.AcceptAmount,
            ComponentReport.PaidState,
            ComponentReport.Amount,
            ComponentReport.PaidRate,
            ComponentReport.PaidReason,

             ComponentReport.Video_playNum,
            ComponentReport.Video_effectPlayNum,
            ComponentReport.Video_p25PlayNum,
            ComponentReport.Video_p50PlayNum,
            ComponentReport.Video_p75PlayNum,
            ComponentReport.Video_p90PlayNum,
            ComponentReport.Video_p100PlayNum,
            ComponentReport.Video_viewTimeCvr,

            ComponentReport.CTR,
            ComponentReport.CPC,
            ComponentReport.CPM,
            ComponentReport.BindingCvr,
            ComponentReport.BindingCpa,
            ComponentReport.DeepBindingCvr,
            ComponentReport.DeepBindingCpa,
            ComponentReport.DownloadCreate_cvr,
            ComponentReport.DownloadCreate_cpa,
            ComponentReport.Downloaded_cvr,
            ComponentReport.Downloaded_cpa,
            ComponentReport.Activate_cvr,
            ComponentReport.Activate_cpa,
            ComponentReport.CompleteRegistrationApi_cvr,
            ComponentReport.CompleteRegistrationApi_cpa,
            ComponentReport.AddToCartApi_cvr,
            ComponentReport.AddToCartApi_cpa,
            ComponentReport.PurchaseApi_cvr,
            ComponentReport.PurchaseApi_cpa,
            ComponentReport.Retained_cvr,
            ComponentReport.Retained_cpa,
            ComponentReport.ViewContent_cvr,
            ComponentReport.ViewContent_cpa,
            ComponentReport.Search_cvr,
            ComponentReport.Search_cpa,
            ComponentReport.FormSubmit_cvr,
            ComponentReport.FormSubmit_cpa,
            ComponentReport.Phone_cvr,
            ComponentReport.Phone_cpa,
            ComponentReport.Download_cvr,
            ComponentReport.Download_cpa,
            ComponentReport.AddToCart_cvr,
            ComponentReport.AddToCart_cpa,
            ComponentReport.AddToWishlist_cvr,
            ComponentReport.AddToWishlist_cpa,
            ComponentReport.InitiateCheckout_cvr,
            ComponentReport.InitiateCheckout_cpa,
            ComponentReport.Purchase_cvr,
            ComponentReport.Purchase_cpa,
            ComponentReport.CompleteRegistration_cvr,
            ComponentReport.CompleteRegistration_cpa,
            ComponentReport.Consult_cvr,
            ComponentReport.Consult_cpa,
            ComponentReport.Other_cvr,
            ComponentReport.Other_cpa,
            ComponentReport.Scheme_cvr,
            ComponentReport.Scheme_cpa,
            ComponentReport.SevenDayCvr,
            ComponentReport.SevenDayCpa,
            ComponentReport.SevenDayDeepCvr,
            ComponentReport.SevenDayDeepCpa,

            ComponentReport.Video_effectPlayCvr,
            ComponentReport.Video_effectPlayCpa,
            ComponentReport.Video_finishPlayCvr,
            ComponentReport.Video_finishPlayCpa,
             ComponentReport.AttachCreative_phoneCtr,
            ComponentReport.AttachCreative_formCtr

            };
            // IosApp编辑器导出列
            ExportColumn = new Dictionary<string, SqlColumn>()
            {
                    { "AccountId", Account.AccountId },
                    { "AccountName", Account.AccountName },
                { "Pause", ComponentIosAppEditor.Pause },
                { "ComponentID", ComponentIosAppEditor.ComponentID },
                { "Appname", ComponentIosAppEditor.Appname },
                { "Desc", ComponentIosAppEditor.Desc },
                { "Tag1", ComponentIosAppEditor.Tag1 },
                { "Tag2", ComponentIosAppEditor.Tag2 },
                { "Appid", ComponentIosAppEditor.Appid },
                { "Apppic", ComponentIosAppEditor.Apppic },
                { "Appdownloadurl", ComponentIosAppEditor.Appdownloadurl }
            };
        }
    }
}
