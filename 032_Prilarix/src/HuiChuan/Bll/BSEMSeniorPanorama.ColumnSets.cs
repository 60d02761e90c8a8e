/*
 * Defines the fixed column sets that the class's searches, local reads, copy operations, grids,
 * daily reports and exports select, each a static list or a dictionary from header text to column.
 * All of them are built once, when the type is first used. The lists draw on the idea list, the
 * editor table, the synced table, and the group, plan and account tables, so each set decides
 * which sources a query built from it must join. The display and export dictionaries pair header
 * text looked up through MultiLanguage with a column, and most report keys in the display
 * dictionary are built from a localized prefix field declared above it. Static field initializers
 * in one file run from top to bottom, so the label fields must stay above the dictionaries that
 * read them. A collection initializer on a Dictionary calls Add, so two entries whose text comes
 * out equal make type initialization fail with an exception instead of one value replacing the
 * other.
 */
using System;
using System.Collections.Generic;
using Prilarix.Data.V3;
using System.Data;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using log4net;
using Prilarix.Common;
using System.Net.NetworkInformation;
using System.Text;
using System.Runtime.Caching;
using Newtonsoft.Json;
using CsvHelper.Configuration;
using CsvHelper;
using Prilarix.Data.V3.Ellanix;
using Prilarix;
using System.Windows.Forms;
using System.Web;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorPanorama
    {
        /// <summary>
        /// 搜索显示列
        /// </summary>
        public static List<SqlColumn> BaseColumns2 = new List<SqlColumn>
        {
            IdeaList.IdeaId, IdeaList.Title,
            SEMSeniorPanoramaEditor.Title,  SEMSeniorPanoramaEditor.Showurl, SEMSeniorPanoramaEditor.Targeturl, SEMSeniorPanoramaEditor.Desctext,
            SEMSeniorPanoramaEditor.Picimg, SEMSeniorPanoramaEditor.State, SEMSeniorPanoramaEditor.Pause,SEMSeniorPanoramaEditor.ShowMode, SEMSeniorPanoramaEditor.UpdateTime, SEMSeniorPanoramaEditor.RepeatTag, SEMSeniorPanoramaEditor.ImageLibRelations, SEMSeniorPanoramaEditor.AppLibRelations, SEMSeniorPanoramaEditor.PhoneLibRelation, SEMSeniorPanoramaEditor.NegativeReason, SEMSeniorPanoramaEditor.EditorTag, SEMSeniorPanoramaEditor.LocalStatus, SEMSeniorPanoramaEditor.Repeat, SEMSeniorPanoramaEditor.RepeatTag,
            IdeaList.TemplateId
        };
        /// <summary>
        /// 获取本地数据使用列
        /// </summary>
        static List<SqlColumn> ExtraColumns = new List<SqlColumn>
        {
            SEMSeniorPanorama.IdeaId,SEMSeniorPanorama.Title, SEMSeniorPanorama.Showurl,SEMSeniorPanorama.Targeturl, SEMSeniorPanorama.Desctext, SEMSeniorPanorama.Picimg,
            SEMSeniorPanorama.Pause, SEMSeniorPanorama.ShowMode, SEMSeniorPanorama.State, SEMSeniorPanorama.UpdateTime, SEMSeniorPanorama.RepeatTag, SEMSeniorPanorama.NegativeReason,
            IdeaList.TemplateId
        };
        /// <summary>
        /// 拷贝添加列
        /// </summary>
        static List<SqlColumn> EditorColumns = new List<SqlColumn>
        {
             IdeaList.GroupId, IdeaList.PlanId
        };
        /// <summary>
        /// 拷贝到选中项使用列
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            IdeaList.Title,GroupList.GroupId, GroupEditor.GroupName,
            IdeaList.IdeaId, SEMSeniorPanoramaEditor.State,
            SEMSeniorPanoramaEditor.Title, SEMSeniorPanoramaEditor.Showurl, SEMSeniorPanoramaEditor.Targeturl, SEMSeniorPanoramaEditor.Desctext,
            SEMSeniorPanoramaEditor.Picimg, SEMSeniorPanoramaEditor.Pause, SEMSeniorPanoramaEditor.ShowMode, SEMSeniorPanoramaEditor.UpdateTime, SEMSeniorPanoramaEditor.RepeatTag, SEMSeniorPanoramaEditor.ImageLibRelations, SEMSeniorPanoramaEditor.AppLibRelations, SEMSeniorPanoramaEditor.PhoneLibRelation, SEMSeniorPanoramaEditor.NegativeReason, SEMSeniorPanoramaEditor.LocalStatus, SEMSeniorPanoramaEditor.Repeat, SEMSeniorPanoramaEditor.RepeatTag,
            IdeaList.TemplateId
        };
        /// <summary>
        /// 编辑本地优先级
        /// </summary>
        static List<SqlColumn> BaseColumns = new List<SqlColumn>
        {
            IdeaList.Title, SEMSeniorPanoramaEditor.EditorTag, SEMSeniorPanoramaEditor.IdeaId,IdeaList.PlanId, IdeaList.GroupId, SEMSeniorPanoramaEditor.LocalStatus, SEMSeniorPanoramaEditor.RepeatTag,
            SEMSeniorPanoramaEditor.Title, SEMSeniorPanoramaEditor.Showurl, SEMSeniorPanoramaEditor.Targeturl, SEMSeniorPanoramaEditor.Desctext,
            SEMSeniorPanoramaEditor.Picimg, IdeaList.TemplateId
        };

        /// <summary>
        /// Looked up through MultiLanguage only once, while the type initializes, so a language
        /// change made later in the run does not reach this text. The same holds for each localized
        /// label below and for every localized key in the dictionaries, which keep the text of the
        /// language active at first use.
        /// </summary>
        private static String CommandTitle = MultiLanguage.GetString(Str.PageNameManageValue);

        /// <summary>
        /// Filled the same way as the label above, from its own Str key. It is held in a static
        /// field, so every instance and every thread reads the one string fixed at type
        /// initialization.
        /// </summary>
        private static String ProgressText = MultiLanguage.GetString(Str.PageNameProposal);

        /// <summary>
        /// Prefix for every report-metric key in DisplayColumn, such as the label text followed by
        /// the localized Click text, or the label text, the binding conversion text and the literal
        /// CVR. It is declared above DisplayColumn so that it already holds its text when those
        /// keys are interpolated. If it were moved below, it would still be null at that point, and
        /// interpolating null yields an empty string. The metric keys would then lose their prefix
        /// with no error, and a bare metric key could then equal another entry's text and make the
        /// dictionary throw on the duplicate key.
        /// </summary>
        private static String LocalizedLabel = MultiLanguage.GetString(Str.PageNameIdea);

		/// <summary>
		/// Another page label resolved once at type initialization from its own Str key. Because
		/// the value is captured in a static field, a later call to MultiLanguage gives a fresh
		/// string but does not change this one.
		/// </summary>
		private static String ExecuteTag = MultiLanguage.GetString(Str.PageNameCelve);

        /// <summary>
        /// Resolved from the PageObject key at type initialization, like the labels above, so it
        /// keeps the language that was active when the class was first used.
        /// </summary>
        private static String PlaceholderText = MultiLanguage.GetString(Str.PageObject);


        /// <summary>
        /// Unlike the labels above, this is a fixed literal and does not go through MultiLanguage.
        /// It therefore reads the same whatever language is active, and a translation would have to
        /// be added in code.
        /// </summary>
        private static String ExecuteLabel = "创意形式";

        /// <summary>
        /// 列序控制
        /// </summary>
        public static Dictionary<String, SqlColumn> DisplayColumn = new Dictionary<String, SqlColumn>
        {
            { MultiLanguage.GetString(Str.AccountId), Account.AccountId},
            { MultiLanguage.GetString(Str.AccountName), Account.AccountName},
            { MultiLanguage.GetString(Str.GroupId), GroupList.GroupId},
            { MultiLanguage.GetString(Str.GroupName), GroupEditor.GroupName},
            { MultiLanguage.GetString(Str.PlanId), PlanList.PlanId},
            { MultiLanguage.GetString(Str.PlanName), PlanEditor.PlanName},
            { MultiLanguage.GetString(Str.RepeatTag), SEMSeniorPanoramaEditor.RepeatTag},
            { MultiLanguage.GetString(Str.LocalStatus), SEMSeniorPanoramaEditor.LocalStatus},
            { MultiLanguage.GetString(Str.EditorTag), SEMSeniorPanoramaEditor.EditorTag},
            { MultiLanguage.GetString(Str.State), SEMSeniorPanoramaEditor.State},
            { MultiLanguage.GetString(Str.Pause), SEMSeniorPanoramaEditor.Pause},
            { MultiLanguage.GetString(Str.AppLibRelations), SEMSeniorPanoramaEditor.AppLibRelations},
            { MultiLanguage.GetString(Str.IdeaId), SEMSeniorPanoramaEditor.IdeaId},
            { MultiLanguage.GetString(Str.UpdateTime), SEMSeniorPanoramaEditor.UpdateTime},
            { MultiLanguage.GetString(Str.ImageLibRelations), SEMSeniorPanoramaEditor.ImageLibRelations},
            { MultiLanguage.GetString(Str.PhoneLibRelation), SEMSeniorPanoramaEditor.PhoneLibRelation},
            { MultiLanguage.GetString(Str.NegativeReason), SEMSeniorPanoramaEditor.NegativeReason},
            { MultiLanguage.GetString(Str.ShowMode), SEMSeniorPanoramaEditor.ShowMode},
            { MultiLanguage.GetString(Str.TitleHeader), SEMSeniorPanoramaEditor.Title},
            { MultiLanguage.GetString(Str.ShowurlHeader), SEMSeniorPanoramaEditor.Showurl},
            { MultiLanguage.GetString(Str.TargeturlHeader), SEMSeniorPanoramaEditor.Targeturl},
            { MultiLanguage.GetString(Str.DesctextHeader), SEMSeniorPanoramaEditor.Desctext},
            { MultiLanguage.GetString(Str.PicimgHeader), SEMSeniorPanoramaEditor.Picimg},

            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.Show)}", IdeaReportStatis.Display},
            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.Click)}", IdeaReportStatis.Click},
            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.Cost)}", IdeaReportStatis.Cost},

            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.CTR)}", IdeaReportStatis.CTR},
            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.CPC)}", IdeaReportStatis.CPC},
            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.CPM)}", IdeaReportStatis.CPM},

            { $"{LocalizedLabel}{Scheme.DBConversion}", IdeaReportStatis.DeepBindingConversion},
            { $"{LocalizedLabel}{Scheme.BConversion}", IdeaReportStatis.BindingConversion},
            { $"{LocalizedLabel}{Scheme.DCConversion}", IdeaReportStatis.DownloadCreate_conversion},
            { $"{LocalizedLabel}{Scheme.DConversion}", IdeaReportStatis.Downloaded_conversion},
            { $"{LocalizedLabel}{Scheme.AConversion}", IdeaReportStatis.Activate_conversion},
            { $"{LocalizedLabel}{Scheme.CRAConversion}", IdeaReportStatis.CompleteRegistrationApi_conversion},
            { $"{LocalizedLabel}{Scheme.ACAConversion}", IdeaReportStatis.AddToCartApi_conversion},
            { $"{LocalizedLabel}{Scheme.PAConversion}", IdeaReportStatis.PurchaseApi_conversion},
            { $"{LocalizedLabel}{Scheme.RConversion}", IdeaReportStatis.Retained_conversion},
            { $"{LocalizedLabel}{Scheme.VCConversion}", IdeaReportStatis.ViewContent_conversion},
            { $"{LocalizedLabel}{Scheme.SConversion}", IdeaReportStatis.Search_conversion},
            { $"{LocalizedLabel}{Scheme.FSConversion}", IdeaReportStatis.FormSubmit_conversion},
            { $"{LocalizedLabel}{Scheme.PConversion}", IdeaReportStatis.Phone_conversion},
            { $"{LocalizedLabel}{Scheme.DLConversion}", IdeaReportStatis.Download_conversion},
            { $"{LocalizedLabel}{Scheme.ADCConversion}", IdeaReportStatis.AddToCart_conversion},
            { $"{LocalizedLabel}{Scheme.AWConversion}", IdeaReportStatis.AddToWishlist_conversion},
            { $"{LocalizedLabel}{Scheme.ICConversion}", IdeaReportStatis.InitiateCheckout_conversion},
            { $"{LocalizedLabel}{Scheme.PPConversion}", IdeaReportStatis.Purchase_conversion},
            { $"{LocalizedLabel}{Scheme.CRConversion}", IdeaReportStatis.CompleteRegistration_conversion},
            { $"{LocalizedLabel}{Scheme.CSConversion}", IdeaReportStatis.Consult_conversion},
            { $"{LocalizedLabel}{Scheme.OConversion}", IdeaReportStatis.Other_conversion},

            { $"{LocalizedLabel}{Scheme.SchemeConversion}", IdeaReportStatis.Scheme_schemeNum},
            { $"{LocalizedLabel}{Scheme.PConversion}{MultiLanguage.GetString(Str.Click)}", IdeaReportStatis.AttachCreative_phoneClick},
            { $"{LocalizedLabel}{Scheme.FSConversion}{MultiLanguage.GetString(Str.Click)}", IdeaReportStatis.AttachCreative_formSubmit},

            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.SevenDayConsume)}", IdeaReportStatis.SevenDayConsume},
            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.SevenDayConversion)}", IdeaReportStatis.SevenDayConversion},
            { $"{LocalizedLabel}{MultiLanguage.GetString(Str._7dayScheduleCostState)}", IdeaReportStatis.SevenDayCostState},
            { $"{LocalizedLabel}{MultiLanguage.GetString(Str._7dayDepthConversionNum)}", IdeaReportStatis.SevenDayDeepConversion},
            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.DayCostState)}", IdeaReportStatis.DayCostState},

            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.AcceptAmount)}",IdeaReportStatis.AcceptAmount},
            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.AuditState)}",IdeaReportStatis.PaidState},
            { $"{LocalizedLabel}{MultiLanguage.GetString(Str.Amount)}",IdeaReportStatis.Amount},

            { $"{LocalizedLabel}{Scheme.VPNConversion}", IdeaReportStatis.Video_playNum},
            { $"{LocalizedLabel}{Scheme.VPEPCPConversion}", IdeaReportStatis.Video_effectPlayNum},
            { $"{LocalizedLabel}{Scheme.VP25PNConversion}", IdeaReportStatis.Video_p25PlayNum},
            { $"{LocalizedLabel}{Scheme.VP50PNConversion}", IdeaReportStatis.Video_p50PlayNum},
            { $"{LocalizedLabel}{Scheme.VP75PNConversion}", IdeaReportStatis.Video_p75PlayNum},
            { $"{LocalizedLabel}{Scheme.VP90PNConversion}", IdeaReportStatis.Video_p90PlayNum},
            { $"{LocalizedLabel}{Scheme.VP100PNConversion}", IdeaReportStatis.Video_p100PlayNum},
            { $"{LocalizedLabel}{Scheme.VVTCvr}", IdeaReportStatis.Video_viewTimeCvr },

            { $"{LocalizedLabel}{Scheme.BindingConversion}CVR", IdeaReportStatis.BindingCvr},
            { $"{LocalizedLabel}{Scheme.BindingConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.BindingCpa},

            { $"{LocalizedLabel}{Scheme.DeepBindingConversion}CVR", IdeaReportStatis.DeepBindingCvr},
            { $"{LocalizedLabel}{Scheme.DeepBindingConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.DeepBindingCpa},

            { $"{LocalizedLabel}{Scheme.DCConversion}CVR", IdeaReportStatis.DownloadCreate_cvr},
            { $"{LocalizedLabel}{Scheme.DCConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.DownloadCreate_cpa},

            { $"{LocalizedLabel}{Scheme.DConversion}CVR", IdeaReportStatis.Downloaded_cvr},
            { $"{LocalizedLabel}{Scheme.DConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Downloaded_cpa},

            { $"{LocalizedLabel}{Scheme.AConversion}CVR", IdeaReportStatis.Activate_cvr},
            { $"{LocalizedLabel}{Scheme.AConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Activate_cpa},

            { $"{LocalizedLabel}{Scheme.CRAConversion}CVR", IdeaReportStatis.CompleteRegistrationApi_cvr},
            { $"{LocalizedLabel}{Scheme.CRAConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.CompleteRegistrationApi_cpa},

            { $"{LocalizedLabel}{Scheme.ACAConversion}CVR", IdeaReportStatis.AddToCartApi_cvr},
            { $"{LocalizedLabel}{Scheme.ACAConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.AddToCartApi_cpa},

            { $"{LocalizedLabel}{Scheme.PAConversion}CVR", IdeaReportStatis.PurchaseApi_cvr},
            { $"{LocalizedLabel}{Scheme.PAConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.PurchaseApi_cpa},

            { $"{LocalizedLabel}{Scheme.RConversion}CVR", IdeaReportStatis.Retained_cvr},
            { $"{LocalizedLabel}{Scheme.RConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Retained_cpa},

            { $"{LocalizedLabel}{Scheme.VCConversion}CVR", IdeaReportStatis.ViewContent_cvr},
            { $"{LocalizedLabel}{Scheme.VCConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.ViewContent_cpa},

            { $"{LocalizedLabel}{Scheme.SConversion}CVR", IdeaReportStatis.Search_cvr},
            { $"{LocalizedLabel}{Scheme.SConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Search_cpa},

            { $"{LocalizedLabel}{Scheme.FSConversion}CVR", IdeaReportStatis.FormSubmit_cvr},
            { $"{LocalizedLabel}{Scheme.FSConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.FormSubmit_cpa},

            { $"{LocalizedLabel}{Scheme.PConversion}CVR", IdeaReportStatis.Phone_cvr},
            { $"{LocalizedLabel}{Scheme.PConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Phone_cpa},

            { $"{LocalizedLabel}{Scheme.DLConversion}CVR", IdeaReportStatis.Download_cvr},
            { $"{LocalizedLabel}{Scheme.DLConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Download_cpa},

            { $"{LocalizedLabel}{Scheme.ADCConversion}CVR", IdeaReportStatis.AddToCart_cvr},
            { $"{LocalizedLabel}{Scheme.ADCConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.AddToCart_cpa},

            { $"{LocalizedLabel}{Scheme.AWConversion}CVR", IdeaReportStatis.AddToWishlist_cvr},
            { $"{LocalizedLabel}{Scheme.AWConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.AddToWishlist_cpa},

            { $"{LocalizedLabel}{Scheme.ICConversion}CVR", IdeaReportStatis.InitiateCheckout_cvr},
            { $"{LocalizedLabel}{Scheme.ICConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.InitiateCheckout_cpa},

            { $"{LocalizedLabel}{Scheme.PPConversion}CVR", IdeaReportStatis.Purchase_cvr},
            { $"{LocalizedLabel}{Scheme.PPConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Purchase_cpa},

            { $"{LocalizedLabel}{Scheme.CRConversion}CVR", IdeaReportStatis.CompleteRegistration_cvr},
            { $"{LocalizedLabel}{Scheme.CRConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.CompleteRegistration_cpa},

            { $"{LocalizedLabel}{Scheme.CSConversion}CVR", IdeaReportStatis.Consult_cvr},
            { $"{LocalizedLabel}{Scheme.CSConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Consult_cpa},

            { $"{LocalizedLabel}{Scheme.OConversion}CVR", IdeaReportStatis.Other_cvr},
            { $"{LocalizedLabel}{Scheme.OConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Other_cpa},

            { $"{LocalizedLabel}{Scheme.SchemeConversion}CVR", IdeaReportStatis.Scheme_cvr},
            { $"{LocalizedLabel}{Scheme.SchemeConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Scheme_cpa},

            { $"{LocalizedLabel}{Scheme.SevenDayConversion}CVR", IdeaReportStatis.SevenDayCvr},
            { $"{LocalizedLabel}{Scheme.SevenDayConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.SevenDayCpa},

            { $"{LocalizedLabel}{Scheme.SevenDayDepthConversion}CVR", IdeaReportStatis.SevenDayDeepCvr},
            { $"{LocalizedLabel}{Scheme.SevenDayDepthConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.SevenDayDeepCpa},

            { $"{LocalizedLabel}{Scheme.VPEPCPConversion}CVR", IdeaReportStatis.Video_effectPlayCvr},
            { $"{LocalizedLabel}{Scheme.VPEPCPConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Video_effectPlayCpa},

            { $"{LocalizedLabel}{Scheme.VP100PNConversion}CVR", IdeaReportStatis.Video_finishPlayCvr},
            { $"{LocalizedLabel}{Scheme.VP100PNConversion}{MultiLanguage.GetString(Str.CPA)}", IdeaReportStatis.Video_finishPlayCpa},


            { $"{LocalizedLabel}{Scheme.PConversion}{MultiLanguage.GetString(Str.PlacementCTR)}", IdeaReportStatis.AttachCreative_phoneCtr},
            { $"{LocalizedLabel}{Scheme.FSConversion}{MultiLanguage.GetString(Str.PlacementCTR)}", IdeaReportStatis.AttachCreative_formCtr},
        };

        /// <summary>
        /// 列序控制
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            IdeaReport.Day,
            Account.AccountId, Account.AccountName,
            GroupList.GroupId,  GroupList.GroupName,
            PlanList.PlanId,PlanList.PlanName,
            IdeaList.IdeaId, IdeaList.Title,
            IdeaReport.Display, IdeaReport.Click, IdeaReport.Cost,
            IdeaReport.BindingConversion,
            IdeaReport.DeepBindingConversion,
            IdeaReport.DownloadCreate_conversion,
            IdeaReport.Downloaded_conversion,
            IdeaReport.Activate_conversion,
            IdeaReport.CompleteRegistrationApi_conversion ,
            IdeaReport.AddToCartApi_conversion ,
            IdeaReport.PurchaseApi_conversion ,
            IdeaReport.Retained_conversion ,
            IdeaReport.ViewContent_conversion ,
            IdeaReport.Search_conversion ,
            IdeaReport.FormSubmit_conversion ,
            IdeaReport.Phone_conversion ,
            IdeaReport.Download_conversion ,
            IdeaReport.AddToCart_conversion ,
            IdeaReport.AddToWishlist_conversion ,
            IdeaReport.InitiateCheckout_conversion ,
            IdeaReport.Purchase_conversion ,
            IdeaReport.CompleteRegistration_conversion ,
            IdeaReport.Consult_conversion ,
            IdeaReport.Other_conversion ,
            IdeaReport.Scheme_schemeNum ,

            IdeaReport.AttachCreative_phoneClick,
            IdeaReport.AttachCreative_formSubmit,

            IdeaReport.SevenDayConsume, IdeaReport.SevenDayConversion, IdeaReport.SevenDayCostState,IdeaReport.SevenDayDeepConversion,IdeaReport.DayCostState,
            IdeaReport.AcceptAmount,IdeaReport.PaidState,IdeaReport.Amount,IdeaReport.PaidRate,IdeaReport.PaidReason,
            IdeaReport.Video_playNum,
            IdeaReport.Video_effectPlayNum,
            IdeaReport.Video_p25PlayNum,
            IdeaReport.Video_p50PlayNum,
            IdeaReport.Video_p75PlayNum,
            IdeaReport.Video_p90PlayNum,
            IdeaReport.Video_p100PlayNum,
            IdeaReport.Video_viewTimeCvr,

            IdeaReport.CTR, IdeaReport.CPC, IdeaReport.CPM,
            IdeaReport.BindingCvr,IdeaReport.BindingCpa,
            IdeaReport.DeepBindingCvr,IdeaReport.DeepBindingCpa,
            IdeaReport.DownloadCreate_cvr,IdeaReport.DownloadCreate_cpa,
            IdeaReport.Downloaded_cvr,IdeaReport.Downloaded_cpa,
            IdeaReport.Activate_cvr,IdeaReport.Activate_cpa,
            IdeaReport.CompleteRegistrationApi_cvr,IdeaReport.CompleteRegistrationApi_cpa,
            IdeaReport.AddToCartApi_cvr,IdeaReport.AddToCartApi_cpa,
            IdeaReport.PurchaseApi_cvr,IdeaReport.PurchaseApi_cpa ,
            IdeaReport.Retained_cvr,IdeaReport.Retained_cpa ,
            IdeaReport.ViewContent_cvr,IdeaReport.ViewContent_cpa ,
            IdeaReport.Search_cvr,IdeaReport.Search_cpa,
            IdeaReport.FormSubmit_cvr,IdeaReport.FormSubmit_cpa ,
            IdeaReport.Phone_cvr,IdeaReport.Phone_cpa ,
            IdeaReport.Download_cvr,IdeaReport.Download_cpa,
            IdeaReport.AddToCart_cvr,IdeaReport.AddToCart_cpa ,
            IdeaReport.AddToWishlist_cvr,IdeaReport.AddToWishlist_cpa ,
            IdeaReport.InitiateCheckout_cvr,IdeaReport.InitiateCheckout_cpa ,
            IdeaReport.Purchase_cvr,IdeaReport.Purchase_cpa ,
            IdeaReport.CompleteRegistration_cvr,IdeaReport.CompleteRegistration_cpa ,
            IdeaReport.Consult_cvr,IdeaReport.Consult_cpa ,
            IdeaReport.Other_cvr,IdeaReport.Other_cpa ,
            IdeaReport.Scheme_cvr,IdeaReport.Scheme_cpa ,
            IdeaReport.SevenDayCvr,IdeaReport.SevenDayCpa ,
            IdeaReport.SevenDayDeepCvr,IdeaReport.SevenDayDeepCpa,
            IdeaReport.Video_effectPlayCvr,IdeaReport.Video_effectPlayCpa,
            IdeaReport.Video_finishPlayCvr,IdeaReport.Video_finishPlayCpa,
            IdeaReport.AttachCreative_phoneCtr,IdeaReport.AttachCreative_formCtr
        };

        /// <summary>
        /// 列序控制
        /// </summary>
        public static Dictionary<String, SqlColumn> ExportColumn = new Dictionary<String, SqlColumn>
        {
            {MultiLanguage.GetString(Str.PlatId), Account.PlatId },
            {MultiLanguage.GetString(Str.AccountId), Account.AccountId },
            {MultiLanguage.GetString(Str.AccountName), Account.AccountName},
            {MultiLanguage.GetString(Str.PlanId), Plan.PlanId},
            {MultiLanguage.GetString(Str.PlanName), PlanList.PlanName},
            { MultiLanguage.GetString(Str.GroupId), Group.GroupId},
            { MultiLanguage.GetString(Str.GroupName), GroupList.GroupName},
            { MultiLanguage.GetString(Str.Pause), SEMSeniorPanorama.Pause},
            { MultiLanguage.GetString(Str.State), SEMSeniorPanorama.State},
            { MultiLanguage.GetString(Str.IdeaId), SEMSeniorPanorama.IdeaId},
            { MultiLanguage.GetString(Str.TitleHeader), SEMSeniorPanoramaEditor.Title},
            { MultiLanguage.GetString(Str.ShowurlHeader), SEMSeniorPanoramaEditor.Showurl},
            { MultiLanguage.GetString(Str.TargeturlHeader), SEMSeniorPanoramaEditor.Targeturl},
            { MultiLanguage.GetString(Str.DesctextHeader), SEMSeniorPanoramaEditor.Desctext},
            { MultiLanguage.GetString(Str.PicimgHeader), SEMSeniorPanoramaEditor.Picimg},
        };
    }
}
