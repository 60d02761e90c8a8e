/*
 * Sets up, once per process, the fixed SqlColumn lists and label-to-column dictionaries that
 * BSEMTagAbstract uses for editor queries, joins, copying, grid display, report detail matching
 * and export. It also fetches six strings by message number. Everything is assigned in the static
 * constructor, so it is in place before any static member is read or any instance is made. Several
 * lists are near-copies of one another: they differ in which IdeaList or plan keys lead and which
 * flag columns are dropped. Each is written out in full, so a column added to one set does not
 * appear in the others.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common.Extensions;
using log4net;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMTagAbstract
    {
        /// <summary>
        /// The runtime runs this once, before the first static member access or the first instance
        /// is created. If any statement here throws, the type stays unusable for the rest of the
        /// app domain, and every later use raises TypeInitializationException. The dictionary
        /// initializers below call Add for each entry, and Dictionary.Add throws on a repeated key.
        /// A new label must therefore not already be a key in the same dictionary. The same label
        /// in both DisplayColumn and ExportColumn is fine, because they are separate maps.
        /// </summary>
        static BSEMTagAbstract()
        {
            // 17 columns, all from SEMTagAbstractEditor: the idea id, EditorTag, title,
            // description, both URLs, and the two tag-line triplets (Tag1H1/Text1/TargetUrl1 and
            // Tag2H1/Text2/TargetUrl2), followed by Pause, ShowMode, RepeatTag, LocalStatus and
            // Repeat. It names no IdeaList group or plan id, so it refers to columns of that one
            // table only. List order is kept as written, so consumers see the columns in exactly
            // this sequence.
            IdeaColumns = new List<SqlColumn> {
                    SEMTagAbstractEditor.IdeaId,
                    SEMTagAbstractEditor.EditorTag,
                    SEMTagAbstractEditor.Title,
                    SEMTagAbstractEditor.DescText,
                    SEMTagAbstractEditor.ShowUrl,
                    SEMTagAbstractEditor.TargetUrl,
                    SEMTagAbstractEditor.Tag1H1,
                    SEMTagAbstractEditor.Text1,
                    SEMTagAbstractEditor.TargetUrl1,
                    SEMTagAbstractEditor.Tag2H1,
                    SEMTagAbstractEditor.Text2,
                    SEMTagAbstractEditor.TargetUrl2,
                    SEMTagAbstractEditor.Pause,
                    SEMTagAbstractEditor.ShowMode,
                    SEMTagAbstractEditor.RepeatTag,
                    SEMTagAbstractEditor.LocalStatus,
                    SEMTagAbstractEditor.Repeat,
            };
            // IdeaColumns in the same order, with IdeaList.GroupId and IdeaList.PlanId put in
            // front, for 19 columns. Because it mixes IdeaList and SEMTagAbstractEditor, any query
            // built from it needs both tables. It is not derived from IdeaColumns, so keeping the
            // two in step when adding a column is done by hand.
            JoinColumns = new List<SqlColumn>
            {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMTagAbstractEditor.IdeaId,
                SEMTagAbstractEditor.EditorTag,
                SEMTagAbstractEditor.Title,
                SEMTagAbstractEditor.DescText,
                SEMTagAbstractEditor.ShowUrl,
                SEMTagAbstractEditor.TargetUrl,
                SEMTagAbstractEditor.Tag1H1,
                SEMTagAbstractEditor.Text1,
                SEMTagAbstractEditor.TargetUrl1,
                SEMTagAbstractEditor.Tag2H1,
                SEMTagAbstractEditor.Text2,
                SEMTagAbstractEditor.TargetUrl2,
                SEMTagAbstractEditor.Pause,
                SEMTagAbstractEditor.ShowMode,
                SEMTagAbstractEditor.RepeatTag,
                SEMTagAbstractEditor.LocalStatus,
                SEMTagAbstractEditor.Repeat,
            };
            // 14 columns taken from SEMTagAbstract rather than SEMTagAbstractEditor, led by
            // IdeaList.Title. The SEMTagAbstract columns cover the idea id, the content fields,
            // Pause and ShowMode. Unlike the editor lists, it has no EditorTag, RepeatTag,
            // LocalStatus or Repeat. Two Title columns from different tables sit side by side
            // here.
            TagJoinColumns = new List<SqlColumn>
                {
                    IdeaList.Title,
                    SEMTagAbstract.IdeaId,
                    SEMTagAbstract.Title,
                    SEMTagAbstract.DescText,
                    SEMTagAbstract.ShowUrl,
                    SEMTagAbstract.TargetUrl,
                    SEMTagAbstract.Tag1H1,
                    SEMTagAbstract.Text1,
                    SEMTagAbstract.TargetUrl1,
                    SEMTagAbstract.Tag2H1,
                    SEMTagAbstract.Text2,
                    SEMTagAbstract.TargetUrl2,
                    SEMTagAbstract.Pause,
                    SEMTagAbstract.ShowMode,
                };

            // Only the two IdeaList keys, GroupId then PlanId. These are the same pair that
            // JoinColumns and DefaultColumns place alongside the editor columns.
            EditorColumns = new List<SqlColumn>
            {
                IdeaList.GroupId,
                IdeaList.PlanId,
            };
            // 17 columns. The group id comes from PlanList, the plan name from PlanEditor, and the
            // idea id from IdeaList rather than SEMTagAbstractEditor. After those come the editor
            // title, description, URLs and tag-line triplets, then Pause, ShowMode, RepeatTag and
            // LocalStatus. EditorTag, Repeat and any PlanId are absent, so a row of this shape
            // carries the plan by name and the group by id. It spans four tables: PlanList,
            // PlanEditor, IdeaList and SEMTagAbstractEditor.
            mCopyColumn = new List<SqlColumn>
            {
                PlanList.GroupId,
                PlanEditor.PlanName,
                IdeaList.IdeaId,
                SEMTagAbstractEditor.Title,
                SEMTagAbstractEditor.DescText,
                SEMTagAbstractEditor.ShowUrl,
                SEMTagAbstractEditor.TargetUrl,
                SEMTagAbstractEditor.Tag1H1,
                SEMTagAbstractEditor.Text1,
                SEMTagAbstractEditor.TargetUrl1,
                SEMTagAbstractEditor.Tag2H1,
                SEMTagAbstractEditor.Text2,
                SEMTagAbstractEditor.TargetUrl2,
                SEMTagAbstractEditor.Pause,
                SEMTagAbstractEditor.ShowMode,
                SEMTagAbstractEditor.RepeatTag,
                SEMTagAbstractEditor.LocalStatus,
            };
            // The same members as JoinColumns minus ShowMode and Repeat, for 17 columns, but
            // reordered. The id and flag columns come first (EditorTag, idea id, plan id, group
            // id, LocalStatus, RepeatTag), followed by the content and Pause. Plan id precedes
            // group id here, the reverse of JoinColumns, so code that reads this set by position
            // must follow this order and not that one.
            DefaultColumns = new List<SqlColumn>
            {
                SEMTagAbstractEditor.EditorTag,
                SEMTagAbstractEditor.IdeaId,
                IdeaList.PlanId,
                IdeaList.GroupId,
                SEMTagAbstractEditor.LocalStatus,
                SEMTagAbstractEditor.RepeatTag,
                SEMTagAbstractEditor.Title,
                SEMTagAbstractEditor.DescText,
                SEMTagAbstractEditor.ShowUrl,
                SEMTagAbstractEditor.TargetUrl,
                SEMTagAbstractEditor.Tag1H1,
                SEMTagAbstractEditor.Text1,
                SEMTagAbstractEditor.TargetUrl1,
                SEMTagAbstractEditor.Tag2H1,
                SEMTagAbstractEditor.Text2,
                SEMTagAbstractEditor.TargetUrl2,
                SEMTagAbstractEditor.Pause,
            };
            // Six strings are read from StringResources.StringLookup by message number and kept in
            // static members. They are fetched only in this constructor, which never runs again. A
            // later change in what the lookup returns is therefore not seen unless something
            // assigns these members anew.
            ProgressText = StringResources.StringLookup.GetMessage(120654);
            SecondaryText = StringResources.StringLookup.GetMessage(134346);
            FirstLabel = StringResources.StringLookup.GetMessage(183376);
            StatusLabel = StringResources.StringLookup.GetMessage(120674);
            HeaderLabel = StringResources.StringLookup.GetMessage(120136);
            // The remaining assignments draw on different sources. DisplayColumn takes ids from
            // PlanList and GroupList, names from PlanEditor and GroupEditor, and statistics from
            // IdeaReportStatis keyed by English names such as CTR or Purchase_cvr.
            // ColumnsReportDetails reads IdeaReport, starts with Day, and adds PaidRate and
            // PaidReason, which DisplayColumn has no key for. ExportColumn leads with
            // Account.PlatId, takes plan and group ids from Plan and Group and their names from
            // PlanList and GroupList, and holds descriptive fields but no statistics.
            CommandTag = StringResources.StringLookup.GetMessage(182718);

            /// <summary>
            /// 数据展示页 -- 表格列
            /// </summary>
            /// 
            DisplayColumn = new Dictionary<string, SqlColumn>
            {
                { "账户ID",Account.AccountId},
                { "账户名称",Account.AccountName},
                { "单元ID",GroupList.GroupId},
                { "单元名称",GroupEditor.GroupName},
                { "推广计划ID",PlanList.PlanId},
                { "推广计划名称",PlanEditor.PlanName},
                { "重复投放",SEMTagAbstractEditor.RepeatTag},
                { "本地状态",SEMTagAbstractEditor.LocalStatus},
                { "投放状态",SEMTagAbstractEditor.EditorTag},
                { "托管状态",SEMTagAbstractEditor.State},
                { "暂停状态",SEMTagAbstractEditor.Pause},
                { "本地库关联",SEMTagAbstractEditor.AppLibRelations},
                { "创意ID",SEMTagAbstractEditor.IdeaId},
                { "修改时间",SEMTagAbstractEditor.UpdateTime},
                { "图片库关联",SEMTagAbstractEditor.ImageLibRelations},
                { "电话库关联",SEMTagAbstractEditor.PhoneLibRelation},
                { "反馈原因",SEMTagAbstractEditor.NegativeReason},
                { "展示形式",SEMTagAbstractEditor.ShowMode},
                { "标题",SEMTagAbstractEditor.Title},
                { "描述",SEMTagAbstractEditor.DescText},
                { "原始页URL",SEMTagAbstractEditor.TargetUrl},
                { "展现URL",SEMTagAbstractEditor.ShowUrl},
                { "首行首标签",SEMTagAbstractEditor.Tag1H1},
                { "首行内容",SEMTagAbstractEditor.Text1},
                { "首行链接URL",SEMTagAbstractEditor.TargetUrl1},
                { "次行首标签",SEMTagAbstractEditor.Tag2H1},
                { "次行内容",SEMTagAbstractEditor.Text2},
                { "次行链接URL",SEMTagAbstractEditor.TargetUrl2},

                /// 创意统计
                
                { "曝光",IdeaReportStatis.Display},
                { "点击",IdeaReportStatis.Click},
                { "消费",IdeaReportStatis.Cost},
               
                { "CTR",IdeaReportStatis.CTR},
                { "CPC",IdeaReportStatis.CPC},
                { "CPM",IdeaReportStatis.CPM},
                
                { "CreateWebConversion_Deep",IdeaReportStatis.DeepBindingConversion},
                { "CreateWebConversion",IdeaReportStatis.BindingConversion},
                { "DownloadCreate_conversion",IdeaReportStatis.DownloadCreate_conversion},
                { "Downloaded_conversion",IdeaReportStatis.Downloaded_conversion},
                { "Activate_conversion",IdeaReportStatis.Activate_conversion},
                { "CompleteRegistrationApi_conversion",IdeaReportStatis.CompleteRegistrationApi_conversion},
                { "AddToCartApi_conversion",IdeaReportStatis.AddToCartApi_conversion},
                { "PurchaseApi_conversion",IdeaReportStatis.PurchaseApi_conversion},
                { "Retained_conversion",IdeaReportStatis.Retained_conversion},
                { "ViewContent_conversion",IdeaReportStatis.ViewContent_conversion},
                { "Search_conversion",IdeaReportStatis.Search_conversion},
                { "FormSubmit_conversion",IdeaReportStatis.FormSubmit_conversion},
                { "Phone_conversion",IdeaReportStatis.Phone_conversion},
                { "Download_conversion",IdeaReportStatis.Download_conversion},
                { "AddToCart_conversion",IdeaReportStatis.AddToCart_conversion},
                { "AddToWishlist_conversion",IdeaReportStatis.AddToWishlist_conversion},
                { "InitiateCheckout_conversion",IdeaReportStatis.InitiateCheckout_conversion},
                { "Purchase_conversion",IdeaReportStatis.Purchase_conversion},
                { "CompleteRegistration_conversion",IdeaReportStatis.CompleteRegistration_conversion},
                { "Consult_conversion",IdeaReportStatis.Consult_conversion},
                { "Other_conversion",IdeaReportStatis.Other_conversion},
                { "Scheme_schemeNum",IdeaReportStatis.Scheme_schemeNum},
                { "AttachCreative_phoneClick",IdeaReportStatis.AttachCreative_phoneClick},
                { "AttachCreative_formSubmit",IdeaReportStatis.AttachCreative_formSubmit},
                { "SevenDayConsume",IdeaReportStatis.SevenDayConsume},
                { "SevenDayConversion",IdeaReportStatis.SevenDayConversion},
                { "SevenDayCostState",IdeaReportStatis.SevenDayCostState},
                { "SevenDayDeepConversion",IdeaReportStatis.SevenDayDeepConversion},
                { "DayCostState",IdeaReportStatis.DayCostState},
                { "AcceptAmount",IdeaReportStatis.AcceptAmount},
                { "PaidState",IdeaReportStatis.PaidState},
                { "Amount",IdeaReportStatis.Amount},
                
                { "Video_playNum",IdeaReportStatis.Video_playNum},
                { "Video_effectPlayNum",IdeaReportStatis.Video_effectPlayNum},
                { "Video_p25PlayNum",IdeaReportStatis.Video_p25PlayNum},
                { "Video_p50PlayNum",IdeaReportStatis.Video_p50PlayNum},
                { "Video_p75PlayNum",IdeaReportStatis.Video_p75PlayNum},
                { "Video_p90PlayNum",IdeaReportStatis.Video_p90PlayNum},
                { "Video_p100PlayNum",IdeaReportStatis.Video_p100PlayNum},
                { "Video_viewTimeCvr",IdeaReportStatis.Video_viewTimeCvr},
                { "BindingCvr",IdeaReportStatis.BindingCvr},
                { "BindingCpa",IdeaReportStatis.BindingCpa},
                { "DeepBindingCvr",IdeaReportStatis.DeepBindingCvr},
                { "DeepBindingCpa",IdeaReportStatis.DeepBindingCpa},
                { "DownloadCreate_cvr",IdeaReportStatis.DownloadCreate_cvr},
                { "DownloadCreate_cpa",IdeaReportStatis.DownloadCreate_cpa},
                { "Downloaded_cvr",IdeaReportStatis.Downloaded_cvr},
                { "Downloaded_cpa",IdeaReportStatis.Downloaded_cpa},
                { "Activate_cvr",IdeaReportStatis.Activate_cvr},
                { "Activate_cpa",IdeaReportStatis.Activate_cpa},
                { "CompleteRegistrationApi_cvr",IdeaReportStatis.CompleteRegistrationApi_cvr},
                { "CompleteRegistrationApi_cpa",IdeaReportStatis.CompleteRegistrationApi_cpa},
                { "AddToCartApi_cvr",IdeaReportStatis.AddToCartApi_cvr},
                { "AddToCartApi_cpa",IdeaReportStatis.AddToCartApi_cpa},
                { "PurchaseApi_cvr",IdeaReportStatis.PurchaseApi_cvr},
                { "PurchaseApi_cpa",IdeaReportStatis.PurchaseApi_cpa},
                { "Retained_cvr",IdeaReportStatis.Retained_cvr},
                { "Retained_cpa",IdeaReportStatis.Retained_cpa},
                { "ViewContent_cvr",IdeaReportStatis.ViewContent_cvr},
                { "ViewContent_cpa",IdeaReportStatis.ViewContent_cpa},
                { "Search_cvr",IdeaReportStatis.Search_cvr},
                { "Search_cpa",IdeaReportStatis.Search_cpa},
                { "FormSubmit_cvr",IdeaReportStatis.FormSubmit_cvr},
                { "FormSubmit_cpa",IdeaReportStatis.FormSubmit_cpa},
                { "Phone_cvr",IdeaReportStatis.Phone_cvr},
                { "Phone_cpa",IdeaReportStatis.Phone_cpa},
                { "Download_cvr",IdeaReportStatis.Download_cvr},
                { "Download_cpa",IdeaReportStatis.Download_cpa},
                { "AddToCart_cvr",IdeaReportStatis.AddToCart_cvr},
                { "AddToCart_cpa",IdeaReportStatis.AddToCart_cpa},
                { "AddToWishlist_cvr",IdeaReportStatis.AddToWishlist_cvr},
                { "AddToWishlist_cpa",IdeaReportStatis.AddToWishlist_cpa},
                { "InitiateCheckout_cvr",IdeaReportStatis.InitiateCheckout_cvr},
                { "InitiateCheckout_cpa",IdeaReportStatis.InitiateCheckout_cpa},
                { "Purchase_cvr",IdeaReportStatis.Purchase_cvr},
                { "Purchase_cpa",IdeaReportStatis.Purchase_cpa},
                { "CompleteRegistration_cvr",IdeaReportStatis.CompleteRegistration_cvr},
                { "CompleteRegistration_cpa",IdeaReportStatis.CompleteRegistration_cpa},
                { "Consult_cvr",IdeaReportStatis.Consult_cvr},
                { "Consult_cpa",IdeaReportStatis.Consult_cpa},
                { "Other_cvr",IdeaReportStatis.Other_cvr},
                { "Other_cpa",IdeaReportStatis.Other_cpa},
                { "Scheme_cvr",IdeaReportStatis.Scheme_cvr},
                { "Scheme_cpa",IdeaReportStatis.Scheme_cpa},
                { "SevenDayCvr",IdeaReportStatis.SevenDayCvr},
                { "SevenDayCpa",IdeaReportStatis.SevenDayCpa},
                { "SevenDayDeepCvr",IdeaReportStatis.SevenDayDeepCvr},
                { "SevenDayDeepCpa",IdeaReportStatis.SevenDayDeepCpa},
                { "Video_effectPlayCvr",IdeaReportStatis.Video_effectPlayCvr},
                { "Video_effectPlayCpa",IdeaReportStatis.Video_effectPlayCpa},
                { "Video_finishPlayCvr",IdeaReportStatis.Video_finishPlayCvr},
                { "Video_finishPlayCpa",IdeaReportStatis.Video_finishPlayCpa},
                { "AttachCreative_phoneCtr",IdeaReportStatis.AttachCreative_phoneCtr},
                { "AttachCreative_formCtr",IdeaReportStatis.AttachCreative_formCtr},
            };

            /// <summary>
            /// 报表统计 明细数据匹配 -- 创意
            /// </summary>
            ColumnsReportDetails = new List<SqlColumn>
            {
                IdeaReport.Day,
                Account.AccountId,
                Account.AccountName,
                GroupList.GroupId,
                GroupList.GroupName,
                PlanList.PlanId,
                PlanList.PlanName,
                IdeaList.IdeaId,
                IdeaList.Title,
                IdeaReport.Display,
                IdeaReport.Click,
                IdeaReport.Cost,
                IdeaReport.BindingConversion,
                IdeaReport.DeepBindingConversion,
                IdeaReport.DownloadCreate_conversion,
                IdeaReport.Downloaded_conversion,
                IdeaReport.Activate_conversion,
                IdeaReport.CompleteRegistrationApi_conversion,
                IdeaReport.AddToCartApi_conversion,
                IdeaReport.PurchaseApi_conversion,
                IdeaReport.Retained_conversion,
                IdeaReport.ViewContent_conversion,
                IdeaReport.Search_conversion,
                IdeaReport.FormSubmit_conversion,
                IdeaReport.Phone_conversion,
                IdeaReport.Download_conversion,
                IdeaReport.AddToCart_conversion,
                IdeaReport.AddToWishlist_conversion,
                IdeaReport.InitiateCheckout_conversion,
                IdeaReport.Purchase_conversion,
                IdeaReport.CompleteRegistration_conversion,
                IdeaReport.Consult_conversion,
                IdeaReport.Other_conversion,
                IdeaReport.Scheme_schemeNum,
                IdeaReport.AttachCreative_phoneClick,
                IdeaReport.AttachCreative_formSubmit,
                IdeaReport.SevenDayConsume,
                IdeaReport.SevenDayConversion,
                IdeaReport.SevenDayCostState,
                IdeaReport.SevenDayDeepConversion,
                IdeaReport.DayCostState,
                IdeaReport.AcceptAmount,
                IdeaReport.PaidState,
                IdeaReport.Amount,
                IdeaReport.PaidRate,
                IdeaReport.PaidReason,
                IdeaReport.Video_playNum,
                IdeaReport.Video_effectPlayNum,
                IdeaReport.Video_p25PlayNum,
                IdeaReport.Video_p50PlayNum,
                IdeaReport.Video_p75PlayNum,
                IdeaReport.Video_p90PlayNum,
                IdeaReport.Video_p100PlayNum,
                IdeaReport.Video_viewTimeCvr,
                IdeaReport.CTR,
                IdeaReport.CPC,
                IdeaReport.CPM,
                IdeaReport.BindingCvr,
                IdeaReport.BindingCpa,
                IdeaReport.DeepBindingCvr,
                IdeaReport.DeepBindingCpa,
                IdeaReport.DownloadCreate_cvr,
                IdeaReport.DownloadCreate_cpa,
                IdeaReport.Downloaded_cvr,
                IdeaReport.Downloaded_cpa,
                IdeaReport.Activate_cvr,
                IdeaReport.Activate_cpa,
                IdeaReport.CompleteRegistrationApi_cvr,
                IdeaReport.CompleteRegistrationApi_cpa,
                IdeaReport.AddToCartApi_cvr,
                IdeaReport.AddToCartApi_cpa,
                IdeaReport.PurchaseApi_cvr,
                IdeaReport.PurchaseApi_cpa,
                IdeaReport.Retained_cvr,
                IdeaReport.Retained_cpa,
                IdeaReport.ViewContent_cvr,
                IdeaReport.ViewContent_cpa,
                IdeaReport.Search_cvr,
                IdeaReport.Search_cpa,
                IdeaReport.FormSubmit_cvr,
                IdeaReport.FormSubmit_cpa,
                IdeaReport.Phone_cvr,
                IdeaReport.Phone_cpa,
                IdeaReport.Download_cvr,
                IdeaReport.Download_cpa,
                IdeaReport.AddToCart_cvr,
                IdeaReport.AddToCart_cpa,
                IdeaReport.AddToWishlist_cvr,
                IdeaReport.AddToWishlist_cpa,
                IdeaReport.InitiateCheckout_cvr,
                IdeaReport.InitiateCheckout_cpa,
                IdeaReport.Purchase_cvr,
                IdeaReport.Purchase_cpa,
                IdeaReport.CompleteRegistration_cvr,
                IdeaReport.CompleteRegistration_cpa,
                IdeaReport.Consult_cvr,
                IdeaReport.Consult_cpa,
                IdeaReport.Other_cvr,
                IdeaReport.Other_cpa,
                IdeaReport.Scheme_cvr,
                IdeaReport.Scheme_cpa,
                IdeaReport.SevenDayCvr,
                IdeaReport.SevenDayCpa,
                IdeaReport.SevenDayDeepCvr,
                IdeaReport.SevenDayDeepCpa,
                IdeaReport.Video_effectPlayCvr,
                IdeaReport.Video_effectPlayCpa,
                IdeaReport.Video_finishPlayCvr,
                IdeaReport.Video_finishPlayCpa,
                IdeaReport.AttachCreative_phoneCtr,
                IdeaReport.AttachCreative_formCtr,
            };

            /// <summary>
            /// 导出 表头
            /// </summary>
            ExportColumn = new Dictionary<string, SqlColumn>
            {
                { "媒体",Account.PlatId},
                { "账户ID",Account.AccountId},
                { "账户名",Account.AccountName},
                { "计划ID",Plan.PlanId},
                { "计划名",PlanList.PlanName},
                { "单元ID",Group.GroupId},
                { "单元名",GroupList.GroupName},
                { "暂停状态",SEMTagAbstractEditor.Pause},
                { "托管状态",SEMTagAbstractEditor.State},
                { "创意ID",SEMTagAbstractEditor.IdeaId},
                { "标题",SEMTagAbstractEditor.Title},
                { "描述",SEMTagAbstractEditor.DescText},
                { "原始页URL",SEMTagAbstractEditor.TargetUrl},
                { "展现URL",SEMTagAbstractEditor.ShowUrl},
                { "首行首标签",SEMTagAbstractEditor.Tag1H1},
                { "首行内容",SEMTagAbstractEditor.Text1},
                { "首行链接URL",SEMTagAbstractEditor.TargetUrl1},
                { "次行首标签",SEMTagAbstractEditor.Tag2H1},
                { "次行内容",SEMTagAbstractEditor.Text2},
                { "次行链接URL",SEMTagAbstractEditor.TargetUrl2},

            };
        }
    }
}
