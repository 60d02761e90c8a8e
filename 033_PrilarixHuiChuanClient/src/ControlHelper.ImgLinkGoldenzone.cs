/*
 * Builds two serialized form descriptions for the HuiChuan client, one for an image-link editor
 * and one for a golden-zone editor. Each method fills a list of JwCModel entries through
 * CreateStringModel and turns the list into a string with ControlModelsSerializer. Each entry is
 * given a content type (text box, link input, image library or drop-down), a field from the
 * matching HuiChuan editor table, and a string-to-string dictionary of control settings. Link
 * fields take their settings from DefaultTargetUrlDic or DefaultShowUrlDic, and drop-down items
 * come from CommonDataSource as JSON. If anything fails while building or serializing, the
 * exception is logged and the method returns null.
 */
using System;
using System.Collections.Generic;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Login.V3;
using static Prilarix.Data.V3.HuiChuan;
using System.Windows;
using Prilarix.Data.V3;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        //图片链接表单
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string InitImgLinkModel()
        {
            // The try covers every step: creating each model, fetching and serializing the
            // drop-down data sources, and the final serialization. Any exception from these ends
            // in the catch below, so the result is either a full serialized form or null, never a
            // partial list.
            try
            {

                // Eleven entries, serialized in list order: title, description, target and show
                // URLs, two sub-chain text fields each followed by its own target URL, the image,
                // then the Pause and ShowMode drop-downs. Text boxes set a MaxLength of 30 and a
                // StringLengthRules pair. Title uses "30,1" and description uses "20,1", so
                // description's rule value differs from its MaxLength. Sub-chains use "30,0". Only
                // title and description add the Property4 and Property5 keys. The image entry maps
                // TbImage property names to editor column names through nameof, so renaming those
                // columns changes the stored strings. Drop-downs hold their items as a JSON string
                // because the dictionary stores strings only.
                return ControlHelper.ControlModelsSerializer(new List<JwCModel>()
                {
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Title,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,1"},{"Property4","123"},{"Property5","123"}}),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Desc,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"20,1"},{"Property4","123"},{"Property5","123"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Showurl,ControlHelper.DefaultShowUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain1,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl1,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain2,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl2,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.图片库,Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Image,
                    new Dictionary<string, string>(){

                        { nameof(TbImage.Width), nameof(SEMSeniorImgLinkEditor.ImageWidth) },
                        { nameof(TbImage.Height), nameof(SEMSeniorImgLinkEditor.ImageHeight) },
                        { nameof(TbImage.Name), nameof(SEMSeniorImgLinkEditor.ImageName) },
                        { nameof(TbImage.ImageId), nameof(SEMSeniorImgLinkEditor.ImageID) },
                        { nameof(TbImage.Url), nameof(SEMSeniorImgLinkEditor.ImageUrl) }
                    }),
                    ControlHelper.CreateStringModel(EContentType.下拉框,((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor).Pause,
                    new Dictionary<string, string>(){
                        {nameof(JwComboBox.ItemsSource), Prilarix.Common.MyJson.SerializeObject(Prilarix.HuiChuan.Client.Common.CommonDataSource.GetPauseDataSource())},
                        {nameof(JwComboBox.SelectedValuePath),"NodeValue"}
                    }),
                    ControlHelper.CreateStringModel(EContentType.下拉框,((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor).ShowMode,
                    new Dictionary<string, string>(){
                        {nameof(JwComboBox.ItemsSource), Prilarix.Common.MyJson.SerializeObject(Prilarix.HuiChuan.Client.Common.CommonDataSource.GetShowModelDataSource())},
                        {nameof(JwComboBox.SelectedValuePath),"NodeValue"}
                    }),
                });
            }
            catch (Exception ex)
            {
                // The exception is logged with this fixed message and not rethrown, so the failure
                // shows only in the log and in the null result.
                LogService.Log.Error("InitConModel -意向客户表单:", ex);
                // Null is the only failure signal, so any code that reads this form string has to
                // allow for it.
                return null;
            }
        }
        //精品专区表单
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string InitGoldenzoneModel()
        {
            // Same pattern as the image-link form: one try around building and serializing, with
            // null returned on any exception.
            try
            {

                // Twenty-eight entries. After title, description, and the target and show URLs
                // come three groups, each an H1_n heading followed by three Subpathtext_n_m /
                // Subpathurl_n_m pairs, giving 3 × 7 = 21 entries. All sub-path links use the
                // target-URL defaults, not the show-URL ones. Headings and sub-path texts use rule
                // "30,0", while title uses "30,1" and description "20,1". The image entry maps
                // TbImage.Url to Picimg, the same column the entry itself is bound to. Width,
                // height, name and id go to their own Picimg columns. Pause and ShowMode are read
                // through a cast to the Huichuan SEMSeniorTable type and use NodeValue as the
                // combo box's selected-value path.
                return ControlHelper.ControlModelsSerializer(new List<JwCModel>()
                {
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Title,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,1"},{"Property4","123"},{"Property5","123"}}),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Desctext,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"20,1"},{"Property4","123"},{"Property5","123"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Targeturl,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Showurl,ControlHelper.DefaultShowUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.H1_1,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_1,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_1,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_2,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_2,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_3,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_3,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.H1_2,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_1,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_1,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_2,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_2,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_3,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_3,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.H1_3,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_1,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_1,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_2,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_2,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.文本框输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_3,new Dictionary<string, string>(){{nameof(TextBox.Text),"123"},{nameof(TextBox.MaxLength),"30"},{nameof(ContentPlanSystem.SetsInput1.StringLengthRules),"30,0"}}),
                    ControlHelper.CreateStringModel(EContentType.链接输入,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_3,ControlHelper.DefaultTargetUrlDic()),
                    ControlHelper.CreateStringModel(EContentType.图片库,Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Picimg,
                    new Dictionary<string, string>(){
                        { nameof(TbImage.Width), nameof(SEMSeniorGoldenzoneEditor.Picimgwidth) },
                        { nameof(TbImage.Height), nameof(SEMSeniorGoldenzoneEditor.Picimgheight) },
                        { nameof(TbImage.Name), nameof(SEMSeniorGoldenzoneEditor.Picimgname) },
                        { nameof(TbImage.ImageId), nameof(SEMSeniorGoldenzoneEditor.PicimgId) },
                        { nameof(TbImage.Url), nameof(SEMSeniorGoldenzoneEditor.Picimg) }
                    }),
                    ControlHelper.CreateStringModel(EContentType.下拉框,((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor).Pause,
                    new Dictionary<string, string>(){
                        {nameof(JwComboBox.ItemsSource), Prilarix.Common.MyJson.SerializeObject(Prilarix.HuiChuan.Client.Common.CommonDataSource.GetPauseDataSource())},
                        {nameof(JwComboBox.SelectedValuePath),"NodeValue"}
                    }),
                    ControlHelper.CreateStringModel(EContentType.下拉框,((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor).ShowMode,
                    new Dictionary<string, string>(){
                        {nameof(JwComboBox.ItemsSource), Prilarix.Common.MyJson.SerializeObject(Prilarix.HuiChuan.Client.Common.CommonDataSource.GetShowModelDataSource())},
                        {nameof(JwComboBox.SelectedValuePath),"NodeValue"}
                    })
                });
            }
            catch (Exception ex)
            {
                // Logs with the same message text as the image-link method, so log lines alone
                // don't show which of the two forms failed.
                LogService.Log.Error("InitConModel -意向客户表单:", ex);
                // As with the image-link form, a null result means the golden-zone form could not
                // be built.
                return null;
            }
        }
    }
}
