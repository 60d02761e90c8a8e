using Prilarix.Common.JMessageBox;
using Prilarix.Common.Models;
using Prilarix.Data.V3.HuiChuan.DataCenter;
using Prilarix.Data.V3.Huichuan.Fliteration;
using Prilarix.Data.V3.Huichuan.Losted;
using Prilarix.Data.V3.Huichuan.Market;
using Prilarix.Data.V3.Huichuan.Negative;
using Prilarix.Data.V3.Huichuan.Negative.CTAWord;
using Prilarix.Data.V3.Huichuan.Negative.NegativeTermType;
using Prilarix.Data.V3.Huichuan.Negative.SearchIntention;
using Prilarix.Data.V3.Huichuan.Negative.TrendWord;
using Prilarix.Data.V3.Huichuan.Search.Damp;
using Prilarix.Data.V3.Huichuan.Search.Seniors.SearchData;
using Prilarix.Data.V3.Huichuan.Search.Seniors.SearchSituation;
using Prilarix.Data.V3.Huichuan.SEMLogin;
using Prilarix.Data.V3.Huichuan.SEMShortcutKeys;
using Prilarix.Data.V3.Huichuan.Set;
using Prilarix.Data.V3.Huichuan.Set.Device;
using Prilarix.Data.V3.Huichuan.Set.DingTalk;
using Prilarix.Data.V3.Huichuan.Set.ElevatedTokenQualityScoreSetting;
using Prilarix.Data.V3.Huichuan.Set.EliminationKeyword;
using Prilarix.Data.V3.Huichuan.Set.NamingRules;
using Prilarix.Data.V3.Huichuan.Set.TrustSet;
using Prilarix.Data.V3.Huichuan.Set.TwentyFourTreasured;
using Prilarix.Data.V3.Huichuan.xiaolu;
using Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.HuiChuan.Guide;
using Prilarix.Data.V3.HuiChuan.RecentClickRedrec;
using Prilarix.Data.V3.HuiChuan.Request;
using Prilarix.Data.V3.HuiChuan.ResponseDevice;
using Prilarix.Data.V3.HuiChuan.Senior;
using Prilarix.Data.V3.HuiChuan.SEOManage;
using Prilarix.Data.V3.HuiChuan.SEOPlan;
using Prilarix.Data.V3.HuiChuan.SEOVip;
using Prilarix.Data.V3.HuiChuan.Settings;
using Prilarix.Data.V3.HuiChuan.Settings.MarketingLibrary;
using Prilarix.Data.V3.HuiChuan.V3Api;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3.SEM.Device;
using Prilarix.Data.V3.SEM.ExCollecting;
using Prilarix.Data.V3.SEM.ExFigerRocket;
using Prilarix.Data.V3.SEM.ExShortKeys;
using Prilarix.Data.V3.SEM.SEOWeightCue;
using Prilarix.Data.V3.SEM.ValidationAccount;
using Prilarix.Data.V3.SEO.Filter;
using Prilarix.Data.V3.SEO.Flexible;
using Prilarix.Data.V3.SEO.Progress;
using Prilarix.Data.V3.SEO.Resource;
using Prilarix.Data.V3.SEO.Resources;
using Prilarix.Data.V3.SEO.Statistics.B2BArticleIdea;
using Prilarix.Data.V3.Ellanix.AdvisorBuger;
using Prilarix.Data.V3.Ellanix.BtripSearch;
using Prilarix.Data.V3.Ellanix.LabelSet;
using Prilarix.Data.V3.Ellanix.LabelSet.Aggregator;
using Prilarix.Data.V3.Ellanix.LabelSet.Blacklist;
using Prilarix.Data.V3.Ellanix.LabelSet.Cause;
using Prilarix.Data.V3.Ellanix.LabelSet.Edit;
using Prilarix.Data.V3.Ellanix.LabelSet.Effect;
using Prilarix.Data.V3.Ellanix.LabelSet.FixedEffect;
using Prilarix.Data.V3.Ellanix.LabelSet.LabelSearch;
using Prilarix.Data.V3.Ellanix.LabelSet.Scale;
using Prilarix.Data.V3.Ellanix.RiskList;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Components.HCControl;
using Prilarix.HuiChuan.Client.Pages.HuiChuanEffectPages;
using Prilarix.HuiChuan.Client.Pages.ManagementPages.ResourcePages.FeedResourceInfoPages;
using Prilarix.HuiChuan.Client.Pages.SearchTermHandlePages;
using Prilarix.HuiChuan.Client.Pages.SEOPages.SEOArticelPages;
using Prilarix.HuiChuan.Client.Pages.SEOPages.SEOProgressPages;
using Prilarix.HuiChuan.Client.Pages.TermLabelPages;
using Prilarix.HuiChuan.Client.Pages.TwentyFourTreasuredPages;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages.AgentPostingPages;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages.BasicSettingPages;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages.BtripSearchPages;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages.LabelSetPages;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages.xiaoluDataInfoPages;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages.xiaoluDataInfoPages.HiddenTypes;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages.xiaoluDataInfoPages.LabelSearchDetails;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages.xiaoluDataInfoPages.LabelSets;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages.xiaoluDataInfoPages.LabelSets.FixedEffectPages;
using Prilarix.HuiChuan.Client.Pages.XiaoluPages.xiaoluDataInfoPages.LabelSets.ScaleGroupFilterPages;
using Prilarix.SDKV3.Feed.BelnoDex;
using Prilarix.SDKV3.BelnoDex;
using Prilarix.SDKV3.BelnoDex.Models;
using Prilarix.SDKV3.Ellanix;
using Prilarix.SDKV3.Ellanix.Fault;
using Prilarix.SDKV4;
using Prilarix.SDKV4.Ellanix;
using Prilarix.SDKV4.Ellanix.CreateAccount;
using Prilarix.SDKV4.Ellanix.Feed;
using Prilarix.SDKV4.Ellanix.Item;
using Prilarix.SDKV4.Ellanix.Label;
using Prilarix.SDKV4.Ellanix.Label.Models;
using Prilarix.SDKV4.Ellanix.Model;
using Prilarix.SDKV4.Ellanix.Ocpc;
using Prilarix.SDKV4.Ellanix.Ocpc.Models;
using Prilarix.SDKV4.Ellanix.Plant;
using Prilarix.SDKV4.Ellanix.Units;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Documents;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        /// <summary>
        /// 线索预设方案-TDK-对应编辑器的实体栏位
        /// </summary>
        private static string GetLabelTextEditorColumns()
        {
            // Every entry, including the shared DefaultTargetUrlDic and DefaultShowUrlDic
            // settings, is built inside this try. A failure while building any single field, or
            // inside BuildEditorJson, therefore discards the whole layout rather than returning a
            // partial one.
            try
            {
                // The entries are passed to BuildEditorJson in the order listed: title,
                // description, target and display links, then three groups of tag text, sub-link
                // text and sub-link URL, and finally the image upload. Keep each numbered tag,
                // text and URL together and in sequence when inserting or removing fields, so
                // groups 1 to 3 stay aligned with their SEMSenitorLabeltextEditor members. The
                // three values after the list, Pause, ShowMode and State, come from the same
                // editor type as the fields. A field list built for another editor should not be
                // paired with them.
                return BuildEditorJson(new List<JwCModel>()
                {
                   CreateEditorModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Title , new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "80%"},
                        { "Padding"  , "2 0"},
                        { "RegexType"   , "2 0"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Desctext , new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "100%"},
                        { "Padding"  , "2 0"},
                        { "RegexType"   , "2 0"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBoxAndBtn , SEMSenitorLabeltextEditor.Targeturl , DefaultTargetUrlDic() , ""),
                   CreateEditorModel(EContentType.TextBoxAndBtn, SEMSenitorLabeltextEditor.Showurl , DefaultShowUrlDic(), ""),
                   CreateEditorModel(EContentType.TextBox , SEMSenitorLabeltextEditor.Tag1h1, new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "80%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Subpathtext_1 , new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "100%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBoxAndBtn, SEMSenitorLabeltextEditor.Subpathurl_1 , DefaultTargetUrlDic(), ""),
                   CreateEditorModel(EContentType.TextBox , SEMSenitorLabeltextEditor.Tag2h1, new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "80%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Subpathtext_2 , new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "100%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBoxAndBtn, SEMSenitorLabeltextEditor.Subpathurl_2 , DefaultTargetUrlDic(), ""),
                   CreateEditorModel(EContentType.TextBox , SEMSenitorLabeltextEditor.Tag3h1, new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "80%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Subpathtext_3 , new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "100%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBoxAndBtn, SEMSenitorLabeltextEditor.Subpathurl_3 , DefaultTargetUrlDic(), ""),
                   CreateEditorModel(EContentType.ImgUpload, SEMSenitorLabeltextEditor.Picimg , new Dictionary<string, string>{
                       {  "Width" , "32%" },
                       {  "ImgType" ,"32%" },
                       {  "Quant"  ,"3" },
                       {  "Multiple"  ,"false" },
                       {  "AllowsTransparency" ,"false" }
                   } , "")
                }
                , SEMSenitorLabeltextEditor.Pause
                , SEMSenitorLabeltextEditor.ShowMode
                , SEMSenitorLabeltextEditor.State
                );
            }
            catch (Exception e)
            {
                // The message text identifies which editor failed, because both methods in this
                // file share the same catch shape. The exception is logged as the second argument
                // so that its stack trace is kept with the entry.
                LogHelper.Instance.Logger.Error("线索预设方案-TDK-对应编辑器的实体栏位：" , e);
                // Null is the only failure signal returned to the caller; the exception does not
                // propagate. Callers must check for null before using the layout, because an empty
                // string is never returned here on error.
                return null;
            }
        }
        /// <summary>
        /// 资讯锦囊内容设计-常见问题
        /// </summary>
        private static string GetPopularBoothEditorColumns()
        {
            // As with the lead-form layout, every field and the shared URL dictionaries are
            // created under one try. Any exception yields no layout at all instead of a partial
            // one.
            try
            {
                // This layout has one title and no description field. Its three image uploads come
                // before the sub-link groups, unlike the lead-form preset, where the single image
                // comes last. Each of the three sub-link groups holds heading text, body text and
                // a URL, in that order. Every member used here comes from
                // SEMSeniorPopularBoothEditor, including Pause, ShowMode and State. Copying a line
                // from the lead-form method would silently mix in SEMSenitorLabeltextEditor
                // fields.
                return BuildEditorJson(new List<JwCModel>()
                {
                   CreateEditorModel(EContentType.TextBox, SEMSeniorPopularBoothEditor.Title , new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "80%"},
                        { "Padding"  , "2 0"},
                        { "RegexType"   , "2 0"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBoxAndBtn , SEMSeniorPopularBoothEditor.Targeturl , DefaultTargetUrlDic() , ""),
                   CreateEditorModel(EContentType.TextBoxAndBtn, SEMSeniorPopularBoothEditor.Showurl , DefaultShowUrlDic(), ""),
                   CreateEditorModel(EContentType.ImgUpload , SEMSeniorPopularBoothEditor.Pic1img, new Dictionary<string, string>{
                       {  "Width" , "32%" },
                       {  "ImgType" ,"32%" },
                       {  "Quant"  ,"3" },
                       {  "Multiple"  ,"false" },
                       {  "AllowsTransparency" ,"false" }
                   } , ""),
                    CreateEditorModel(EContentType.ImgUpload , SEMSeniorPopularBoothEditor.Pic2img, new Dictionary<string, string>{
                       {  "Width" , "32%" },
                       {  "ImgType" ,"32%" },
                       {  "Quant"  ,"3" },
                       {  "Multiple"  ,"false" },
                       {  "AllowsTransparency" ,"false" }
                   } , ""),
                   CreateEditorModel(EContentType.ImgUpload , SEMSeniorPopularBoothEditor.Pic3img, new Dictionary<string, string>{
                       {  "Width" , "32%" },
                       {  "ImgType" ,"32%" },
                       {  "Quant"  ,"3" },
                       {  "Multiple"  ,"false" },
                       {  "AllowsTransparency" ,"false" }
                   } , ""),
                   CreateEditorModel(EContentType.TextBox , SEMSeniorPopularBoothEditor.Subpathh1_1, new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "80%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBox, SEMSeniorPopularBoothEditor.Subpathtext_1 , new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "100%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBoxAndBtn, SEMSeniorPopularBoothEditor.Subpathurl_1 , DefaultTargetUrlDic(), ""),
                   CreateEditorModel(EContentType.TextBox , SEMSeniorPopularBoothEditor.Subpathh1_2, new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "80%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBox, SEMSeniorPopularBoothEditor.Subpathtext_2 , new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "100%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBoxAndBtn, SEMSeniorPopularBoothEditor.Subpathurl_2 , DefaultTargetUrlDic(), ""),
                   CreateEditorModel(EContentType.TextBox , SEMSeniorPopularBoothEditor.Subpathh1_3, new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "80%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBox, SEMSeniorPopularBoothEditor.Subpathtext_3 , new Dictionary<string, string>{
                        { "Margin"  , "2 0"},
                        { "Height"  , "24" },
                        { "Width"   , "100%"}
                   } , ""),
                   CreateEditorModel(EContentType.TextBoxAndBtn, SEMSeniorPopularBoothEditor.Subpathurl_3 , DefaultTargetUrlDic(), "")
                }
                , SEMSeniorPopularBoothEditor.Pause
                , SEMSeniorPopularBoothEditor.ShowMode
                , SEMSeniorPopularBoothEditor.State
                );
            }
            catch (Exception e)
            {
                // The FAQ booth label in the message separates this failure in the log from the
                // lead-form preset failure above.
                LogHelper.Instance.Logger.Error("资讯锦囊内容设计-常见问题：" , e);
                // Null on any error matches the lead-form method. Callers of either method can use
                // the same null check.
                return null;
            }
        }
    }
}
