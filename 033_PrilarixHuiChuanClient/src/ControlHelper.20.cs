using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Control.Controls;
using Prilarix.Control.Helpers;
using Prilarix.Control.Input;
using Prilarix.Control.Services;
using Prilarix.Control.ViewModels;
using Prilarix.ExControl.Converters;
using Prilarix.ExControl.Models;
using Prilarix.ExControl.Services;
using Prilarix.ExControl.TreeViewHelper;
using Prilarix.ExControl.Views;
using Prilarix.ExControl.Views.CustomViews;
using Prilarix.Common.Commands;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Client.Input;
using Prilarix.HuiChuan.Client.Models;
using Prilarix.HuiChuan.Client.Statics;
using Prilarix.HuiChuan.Client.Views;
using Prilarix.HuiChuan.Client.Views.Account;
using Prilarix.HuiChuan.Client.Views.Advance;
using Prilarix.HuiChuan.Client.Views.FastBar;
using Prilarix.HuiChuan.Client.Views.Komliao;
using Prilarix.HuiChuan.Client.Views.MngOfSElement;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkPlaces;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.SmartPlaces;
using Newtonsoft.Json;
using Prilarix.HuiChuan.Client.Views.SRelations;
using Prilarix.Data.V3.HuiChuan;
using QuaveNor.Request;
using Prilarix.HuiChuan.Client.Views.MngOfSKeywordsOptimizer;
using Prilarix.HuiChuan.Client.Views.UCenter;
using Prilarix.HuiChuan.Client.Views.Finance;
using Prilarix.HuiChuan.Client.Views.DataCenter;
using Prilarix.HuiChuan.Client.Views.MngRal;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Views.WebView;
using Prilarix.HuiChuan.Client.Views.MngOfSPlaces;
using Prilarix.HuiChuan.Client.Views.NewsCenter;
using Prilarix.HuiChuan.Client.Views.Financial;
using Prilarix.HuiChuan.Client.Views.Manage;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkPlaceLocalize;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkArticlesExpand;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkArticleRecord;
using Prilarix.Common.Helper;
using Prilarix.Common.Models;
using Prilarix.Data.V3.HuiChuan.Account;
using Prilarix.Data.V3.Models;
using Prilarix.DataControl.Models;
using Prilarix.ExControl.Behaviors;
using Prilarix.ExControl.CustomControl;
using Prilarix.HuiChuan.Client.Core.Controls;
using Prilarix.HuiChuan.Client.Core.DataManagement;
using Prilarix.HuiChuan.Client.Core.Interfaces;
using Prilarix.HuiChuan.Client.Framework.Controllers;
using Prilarix.HuiChuan.Client.Framework.Controllers.RC.SM;
using Prilarix.HuiChuan.Client.Framework.Controllers.RC;
using Prilarix.HuiChuan.Client.Framework.Controllers.RC.CS;
using Prilarix.HuiChuan.Client.Framework.InlineItems;
using Prilarix.HuiChuan.Client.Framework.UIControllers;
using Prilarix.HuiChuan.Client.Helpers.Custom;
using Prilarix.HuiChuan.Client.Views.HuiChuan;
using Prilarix.HuiChuan.Client.Views.MngOfBelnoDex;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkRelatedKeywords;
using Prilarix.ExControl.Views.Adds.Unbledwords;
using Prilarix.HuiChuan.Client.Models.FileManagers;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkRecords;
using Prilarix.HuiChuan.Client.Views.MngOfSRelations;
using Prilarix.HuiChuan.Client.Views.MngOfSRelationsV2;
using Prilarix.HuiChuan.Client.Views.MngOfSRalNoCityFor;
using Prilarix.ExControl.Views.Adds.PIIRALPreviews;
using Prilarix.ExControl.Views.Adds.Smartmarketing.CampaignAnalysis;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkPlaceplaform;
using Prilarix.HuiChuan.Client.Views.Financial.SCoin;
using Prilarix.HuiChuan.Client.Views.MngOfRDLinkInstalled;
using Prilarix.ExControl.Behaviors.JSONEditorHelper;
using s_huichuans_240527;
using Prilarix.HuiChuan.Client.Views.ActionHistory.SE;
using Prilarix.Data.V3.HuiChuan.Action;
using Prilarix.HuiChuan.Client.Framework.Controllers.RC.LRV2.SC;
using Prilarix.CRM;
using Prilarix.Control.CustomControls;
using Prilarix.ExControl.Units;
using Prilarix.ExControl.Restful.Models;
using Prilarix.ExControl.RestApi;
using Prilarix.ExControl.Views.Adds.RailbusReport;
using Prilarix.HuiChuan.Client.Views.CrmUtils.ConvertionJudges;
using Prilarix.HuiChuan.Client.Views.MngOfSElement.SEMProcessEditors;
using QuaveNor.Restful.RC.SEM.ConsoleOfSelementProcess;
using Prilarix.HuiChuan.Client.Views.MngOfSPlaces.Eelements.Create;
using Prilarix.HuiChuan.Client.Views.MngOfSPlaces.Eelements.Stats;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkPlaces.Extends;
using QuaveNor.RestApi.Models;
using QuaveNor.RestApi;
using Prilarix.SDKV4.BelnoDex.SEM.Process;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkPlaces.SeToolViews;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkPlaces.SeProcess;
using Prilarix.HuiChuan.Client.Views.MngOfSPlaces.Eelements.PCleaner;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkPlaces.WordsMatcheToolViews;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkPlaces.SeProcess.PcFilter;
using Prilarix.ExControl.Views.Adds.PIIFeedbackTasks;
using Prilarix.HuiChuan.Client.Views.MngOfSPlaces.PFeatures.Cleaner;
using Prilarix.HuiChuan.Client.Views.FeedBack;
using Prilarix.HuiChuan.Client.Views.MngOfSPlaces.PFeatures.Cleaner.JwsCatchModeWgetBat;
using Prilarix.ExControl.Views.Adds.GenTasksFilter;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkPlaces.AdPlans.Maintance;
using Prilarix.HuiChuan.Client.Views.SmartMarketing.MkPlaces.AdPlans.CTools;
using Prilarix.HuiChuan.Client.Framework.Controllers.RC.FEEDV3;
using Prilarix.HuiChuan.Client.Framework.Services.BaiduRestful.FEEDS;
using Prilarix.HuiChuan.Client.Framework.Events;
using HuiChuan;
using Prilarix.HuiChuan.Client.Views.MngOfSSiteExpand.Sm;
using Prilarix.HuiChuan.Client.Views.MngOfSPlaces.SiteViews;
using Prilarix.SDKV3.Ellanix;
using Prilarix.ExControl.Network;
using Prilarix.HuiChuan.Client.Services;
using System.Windows.Media.Effects;
using Prilarix.ExControl.UI.CusElements.Custom;
using Prilarix.ExControl.Views.Adds;
using Prilarix.ExControl.Views.Adds.RailbusTasks;
using Prilarix.ExControl.Views.Adds.PIIFeedback;
using Prilarix.ExControl.UI.Controls;
using Prilarix.ExControl.UI.Controls.Inline;
using Prilarix.ExControl.Network.API.Bradelin;
using Prilarix.ExControl.Network.API.Bradelin.Model;
using Prilarix.ExControl.ControlsHelper;
using Prilarix.HuiChuan.Client.DataCenter.OPM3721.Views.XDSOffGoDeletedController;
using Prilarix.HuiChuan.Client.DataCenter.OPM3721.Input;
using System.Dynamic;
using Prilarix.HuiChuan.Client.DataCenter.OPM3721.Models;
using log4net;
using Prilarix.HuiChuan.Client.Inputs;
using Newtonsoft.Json.Linq;
using Prilarix.Conversions;
using Prilarix.HuiChuan.Client.Models.Project;
using System.Xaml;
using Prilarix.ExControl.Controls.DataGrid;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        //EM优质客户编辑器生成器
        private static string BuildGoldenzoneEditorControls()
        {
            // Everything from creating the dictionaries to the MKPWf9qSVT call runs inside this
            // try. An exception from any of them ends the whole build, and no partial layout is
            // returned.
            try
            {
                // The list order is the order the fields are passed to MKPWf9qSVT, so it follows
                // the block's layout: title, description, target and show URLs, then three heading
                // groups, each a heading followed by three text and URL pairs, and finally the
                // background image. Each text entry is followed by the URL entry of the same index
                // (Subpathtext_2_3, then Subpathurl_2_3). Moving an entry changes where it sits in
                // the result, and an unpaired text or URL leaves a group lopsided. Every entry is
                // built with an empty string as its final argument. The URL selectors take fresh
                // dictionaries from DefaultTargetUrlDic and DefaultShowUrlDic rather than inline
                // prompt text. Only the first two text entries carry the extra1 and extra2 keys.
                // The picture entry uses the "message", "data" and "extra3" keys rather than
                // "desc", so its dictionary is shaped differently from the text entries. Pause,
                // ShowMode and State from SEMSeniorGoldenzoneEditor follow the list, and the last
                // argument is null.
                return MKPWf9qSVT(new List<JwCModel>
                {
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Title,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                            { "extra1", "MessageBox_ShowMessage" },
                            { "extra2", "MessageBox_ShowMessage" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Desctext,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                            { "extra1", "MessageBox_ShowMessage" },
                            { "extra2", "MessageBox_ShowMessage" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Targeturl,
                        DefaultTargetUrlDic(),
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Showurl,
                        DefaultShowUrlDic(),
                        ""),

                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.H1_1,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入一级头*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_1_1,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_1_1,
                        DefaultTargetUrlDic(),
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_1_2,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_1_2,
                        DefaultTargetUrlDic(),
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_1_3,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_1_3,
                        DefaultTargetUrlDic(),
                        ""),

                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.H1_2,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入二级头*" },
                        },
                        ""),

                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_2_1,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_2_1,
                        DefaultTargetUrlDic(),
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_2_2,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_2_2,
                        DefaultTargetUrlDic(),
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_2_3,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_2_3,
                        DefaultTargetUrlDic(),
                        ""),

                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.H1_3,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入三级头*" },
                        },
                        ""),

                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_3_1,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_3_1,
                        DefaultTargetUrlDic(),
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_3_2,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_3_2,
                        DefaultTargetUrlDic(),
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_3_3,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_3_3,
                        DefaultTargetUrlDic(),
                        ""),

                    Nn4WplNsp8(
                        EContentType.Ctl_Path_Files,
                        SEMSeniorGoldenzoneEditor.Picimg,
                        new Dictionary<string, string>
                        {
                            { "win",            "MessageBox_ShowMessage" },
                            { "title",          "YYEM_优质客户编辑器生成器操作提示：" },
                            { "message",        "请选择背景图片*" },
                            { "data",           "" },
                            { "extra3",         "" },
                        },
                        "")
                }, SEMSeniorGoldenzoneEditor.Pause, SEMSeniorGoldenzoneEditor.ShowMode, SEMSeniorGoldenzoneEditor.State, null);
            }
            catch (Exception ex)
            {
                // The first argument is a fixed tag string, so it does not change between
                // failures. The exception object carries the cause and stack trace into the log.
                Log.Error("Nr2oNXifxjWHvRZWvCWI", ex);

                // On failure the caller gets null rather than a layout string, so callers must
                // check for null before using the result. The error is logged only and never shown
                // to the user here.
                return null;
            }
        }

        //EM移动小程序编辑器生成器
        private static string BuildIosAppEditorControls()
        {
            // The whole build, including every dictionary, runs in the try, so any exception gives
            // the logged-null path below.
            try
            {
                // This is the same build as the premium-client block with six fields: title,
                // target URL, show URL, mini-program name, mini-program description and Appid. The
                // list order is the order passed to MKPWf9qSVT. Appid is the only Ctl_Input_Single
                // entry, and it gets null instead of a prompt dictionary, so it has no "win",
                // "title" or "desc" keys. Only the title entry carries extra1 and extra2. The
                // prompt titles name the mini-program editor, so messages from this block can be
                // told apart from the premium-client ones. Pause, ShowMode and State come from
                // SEMSeniorIosAppEditor, and the last argument is null.
                return MKPWf9qSVT(new List<JwCModel>
                {
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorIosAppEditor.Title,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_移动小程序编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                            { "extra1", "MessageBox_ShowMessage" },
                            { "extra2", "MessageBox_ShowMessage" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorIosAppEditor.Targeturl,
                        DefaultTargetUrlDic(),
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorIosAppEditor.Showurl,
                        DefaultShowUrlDic(),
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorIosAppEditor.Appname,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_移动小程序编辑器生成器操作提示：" },
                            { "desc",   "请输入小程序名称*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorIosAppEditor.Appdesc,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_移动小程序编辑器生成器操作提示：" },
                            { "desc",   "请输入小程序描述*" },
                        },
                        ""),
                    Nn4WplNsp8(
                        EContentType.Ctl_Input_Single,
                        SEMSeniorIosAppEditor.Appid,
                        null,
                        "")
                }, SEMSeniorIosAppEditor.Pause, SEMSeniorIosAppEditor.ShowMode, SEMSeniorIosAppEditor.State, null);
            }
            catch (Exception ex)
            {
                // The tag string differs from the premium-client tag, so log entries show which of
                // the two builders failed.
                Log.Error("M5VEYrNHC4ZWqgKaeygS", ex);

                // As with the premium-client block, a failed build returns null and callers must
                // treat null as no layout.
                return null;
            }
        }
    }
}
