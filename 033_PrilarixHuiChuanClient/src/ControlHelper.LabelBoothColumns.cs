/*
 * Builds the editor column definitions for two content editors, each returned as a string. Each
 * method assembles an ordered list of editor models and passes it to BuildEditorJson, together
 * with the editor type's Pause, ShowMode and State fields. Each model pairs a control kind (plain
 * text box, text box with button, or image upload) with one field of the editor type and a
 * dictionary of string settings. URL fields take their settings from DefaultTargetUrlDic or
 * DefaultShowUrlDic instead of inline dictionaries. The two methods share no state, and each turns
 * any exception into a logged error and a null result.
 */
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.SDKV3.Ellanix;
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
            // Anything thrown by CreateEditorModel, the Default…Dic helpers or BuildEditorJson is
            // caught below, so callers get null rather than an exception and must check for it.
            try
            {
                // The list holds 14 models in this order: Title, Desctext, Targeturl and Showurl,
                // then three groups of heading text box (Tag1h1 to Tag3h1, width 80%), sub-path
                // text box (width 100%) and sub-path URL, and finally the Picimg image upload.
                // Only Title and Desctext carry Padding and RegexType entries. The three sub-path
                // URL fields reuse DefaultTargetUrlDic, not the show-URL settings. Pause, ShowMode
                // and State are not columns in this list; they go to BuildEditorJson as separate
                // arguments after it.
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
                // The logged message is the method's summary text followed by a full-width colon,
                // with the exception passed alongside it, so the failing editor can be identified
                // from the log.
                LogHelper.Instance.Logger.Error("线索预设方案-TDK-对应编辑器的实体栏位：" , e);
                // Null is the only failure signal, and the caught exception is not rethrown.
                return null;
            }
        }
        /// <summary>
        /// 资讯锦囊内容设计-常见问题
        /// </summary>
        private static string GetPopularBoothEditorColumns()
        {
            // Same guard as the TDK editor above: any exception from building the models or the
            // JSON string ends in the catch block and yields null.
            try
            {
                // The list holds 15 models: Title, Targeturl and Showurl, then three image uploads
                // (Pic1img to Pic3img) with identical settings, then three groups of heading
                // (Subpathh1_n, width 80%), text (width 100%) and URL. Unlike the TDK editor,
                // there is no description field, and the images come before the sub-path groups
                // instead of after them. Pause, ShowMode and State of SEMSeniorPopularBoothEditor
                // are passed separately, in the same argument positions as in the method above.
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
                // Logs with this method's own label, so a failure here can be told apart from the
                // TDK editor's failure.
                LogHelper.Instance.Logger.Error("资讯锦囊内容设计-常见问题：" , e);
                // As above, a null result means the column definition could not be built.
                return null;
            }
        }
    }
}
