/*
 * Builds the editor templates for two creative types, a card and an article, each returned as the
 * string that ControlHelper.DataEditorAdd produces. Each method first serializes the pause and
 * show-mode data sources to JSON. It then lists one JwCModel per editable field in a fixed order:
 * title and description inputs, target and show URLs, two numbered sub-item groups, two image
 * slots, and two selects that carry those JSON strings. The settings of each field are
 * dictionaries whose keys and values are StringPool entries picked by index, and many fields reuse
 * the same entries. Neither method takes arguments or touches shared state. Any exception is
 * logged and makes the result null.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.Login.V3;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        /// <summary>
        /// 获取 卡片类型模板：高端卡片 
        /// </summary>
        private static string GetSEMSeniorCardEditor()
        {
            // The whole build sits in one try block. A failure in either data source, in
            // serialization, or in any CreateJwCModel call leaves through the catch below, so no
            // partial template is ever returned.
            try
            {
                // The pause options are turned into a JSON string before the list is built because
                // the Select fields below take their options as a string value inside a string
                // dictionary. The second argument of SerializeObject is an empty string.
                var csdic = MyJson.SerializeObject(Common.CommonDataSource.GetPauseDataSource(), "");

                // The show-mode options are serialized the same way for the ShowMode select at the
                // end of the list.
                var showDatasourceDic = MyJson.SerializeObject(Common.CommonDataSource.GetShowModelDataSource(), "");

                // The order of this list is the order in which the fields reach DataEditorAdd.
                // Title and description share the same five setting keys and differ only in the
                // value under entry 792 (808 versus 898). Each sub-item group, _1 and _2, has a
                // subtitle, a path text, a price text and a URL that reuses DefaultTargetUrlDic.
                // These sub-item inputs carry three setting pairs, while title and description
                // carry five. Both picture slots get identical settings, with 1382 under their
                // first two keys. The Pause and ShowMode selects put the JSON from above under
                // entry 928. All four trailing arguments to DataEditorAdd are null.
                return ControlHelper.DataEditorAdd(new List<JwCModel>
                {
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorCardEditor.Title, new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(784)},{StringPool.Get(792),StringPool.Get(808)},{StringPool.Get(816),StringPool.Get(756)},{StringPool.Get(858),StringPool.Get(756)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorCardEditor.Desctext,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(784)},{StringPool.Get(792),StringPool.Get(898)},{StringPool.Get(816),StringPool.Get(756)},{StringPool.Get(858),StringPool.Get(756)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.Url, Data.V3.HuiChuan.SEMSeniorCardEditor.Targeturl, DefaultTargetUrlDic(), ""),
                        ControlHelper.CreateJwCModel(EContentType.Url, Data.V3.HuiChuan.SEMSeniorCardEditor.Showurl, DefaultShowUrlDic(), ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorCardEditor.Subtitleh1_1,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(908)},{StringPool.Get(792),StringPool.Get(1124)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorCardEditor.Subpathtext_1,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(784)},{StringPool.Get(792),StringPool.Get(1054)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorCardEditor.Subpriceh1_1,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(908)},{StringPool.Get(792),StringPool.Get(1054)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.Url, Data.V3.HuiChuan.SEMSeniorCardEditor.Subpathurl_1, DefaultTargetUrlDic(), ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorCardEditor.Subtitleh1_2,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(908)},{StringPool.Get(792),StringPool.Get(1124)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorCardEditor.Subpathtext_2,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(784)},{StringPool.Get(792),StringPool.Get(1054)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorCardEditor.Subpriceh1_2,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(908)},{StringPool.Get(792),StringPool.Get(1054)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.Url, Data.V3.HuiChuan.SEMSeniorCardEditor.Subpathurl_2, DefaultTargetUrlDic(), ""),
                        ControlHelper.CreateJwCModel(EContentType.ImgUrlShow, Data.V3.HuiChuan.SEMSeniorCardEditor.Pic1img, new Dictionary<string,string>
                        {
                            {StringPool.Get(1228),StringPool.Get(1382)},
                            {StringPool.Get(1252),StringPool.Get(1382)},
                            {StringPool.Get(1278),StringPool.Get(1294)},
                            {StringPool.Get(1312),StringPool.Get(1334)},
                            {StringPool.Get(1344),StringPool.Get(984)}
                        }, ""),
                        ControlHelper.CreateJwCModel(EContentType.ImgUrlShow, Data.V3.HuiChuan.SEMSeniorCardEditor.Pic2img, new Dictionary<string,string>
                        {
                            {StringPool.Get(1228),StringPool.Get(1382)},
                            {StringPool.Get(1252),StringPool.Get(1382)},
                            {StringPool.Get(1278),StringPool.Get(1294)},
                            {StringPool.Get(1312),StringPool.Get(1334)},
                            {StringPool.Get(1344),StringPool.Get(984)}
                        }, ""),
                        ControlHelper.CreateJwCModel(EContentType.Select, Data.V3.HuiChuan.SEMSeniorCardEditor.Pause ,new Dictionary<string,string>
                        {
                            {StringPool.Get(928), csdic },
                            {StringPool.Get(954),StringPool.Get(984)}
                        }, ""),
                        ControlHelper.CreateJwCModel(EContentType.Select, Data.V3.HuiChuan.SEMSeniorCardEditor.ShowMode,new Dictionary<string,string>
                        {
                            {StringPool.Get(928),showDatasourceDic },
                            {StringPool.Get(954),StringPool.Get(984)}
                        }, ""),
                }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // Logs under pool entry 2340, a different index from the one the article method
                // uses. The caught exception is passed along as the logged detail.
                LogHelper.Log.Error(StringPool.Get(2340), ex);
                // Returns null instead of rethrowing, so the exception never reaches the caller
                // and the null is the only sign of failure.
                return null;
            }
        }

        /// <summary>
        /// 获取 文章类型模板：高端文章 
        /// </summary>
        private static string GetSEMSeniorArticleDetailsEditor()
        {
            // Same guard as the card method: everything up to and including DataEditorAdd is
            // inside the try, and any exception ends in the catch with a null result.
            try
            {
                // Pause options are serialized to JSON for the Pause select, exactly as in the
                // card template.
                var csdic = MyJson.SerializeObject(Common.CommonDataSource.GetPauseDataSource(), "");

                // Show-mode options are serialized to JSON for the ShowMode select near the end of
                // the list.
                var showDatasourceDic = MyJson.SerializeObject(Common.CommonDataSource.GetShowModelDataSource(), "");

                // The differences from the card list are in field shape. The title uses 1054 under
                // entry 792 where the card uses 808, and the description keeps 898 as in the card.
                // Each sub-item group is a subtitle and a description rather than a path text and
                // a price text, and both carry 914 under entry 768 where the card uses 908 or 784.
                // The picture slots use 1738 for their first two settings instead of 1382. The URL
                // fields, both selects and the four null trailing arguments match the card
                // template.
                return ControlHelper.DataEditorAdd(new List<JwCModel>
            {
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Title, new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(784)},{StringPool.Get(792),StringPool.Get(1054)},{StringPool.Get(816),StringPool.Get(756)},{StringPool.Get(858),StringPool.Get(756)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Desctext,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(784)},{StringPool.Get(792),StringPool.Get(898)},{StringPool.Get(816),StringPool.Get(756)},{StringPool.Get(858),StringPool.Get(756)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.Url, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl, DefaultTargetUrlDic(), ""),
                        ControlHelper.CreateJwCModel(EContentType.Url, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Showurl, DefaultShowUrlDic(), ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(914)},{StringPool.Get(792),StringPool.Get(1054)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(914)},{StringPool.Get(792),StringPool.Get(1054)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.Url, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1, DefaultTargetUrlDic(), ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(914)},{StringPool.Get(792),StringPool.Get(1054)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.ChineseCharInput, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2,new Dictionary<string,string>(){{StringPool.Get(728),StringPool.Get(756)},{StringPool.Get(768),StringPool.Get(914)},{StringPool.Get(792),StringPool.Get(1054)} }, ""),
                        ControlHelper.CreateJwCModel(EContentType.Url, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2, DefaultTargetUrlDic(), ""),
                        ControlHelper.CreateJwCModel(EContentType.ImgUrlShow, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Pic1img, new Dictionary<string,string>
                        {
                            {StringPool.Get(1228),StringPool.Get(1738)},
                            {StringPool.Get(1252),StringPool.Get(1738)},
                            {StringPool.Get(1278),StringPool.Get(1294)},
                            {StringPool.Get(1312),StringPool.Get(1334)},
                            {StringPool.Get(1344),StringPool.Get(984)}
                        }, ""),
                        ControlHelper.CreateJwCModel(EContentType.ImgUrlShow, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Pic2img, new Dictionary<string,string>
                        {
                            {StringPool.Get(1228),StringPool.Get(1738)},
                            {StringPool.Get(1252),StringPool.Get(1738)},
                            {StringPool.Get(1278),StringPool.Get(1294)},
                            {StringPool.Get(1312),StringPool.Get(1334)},
                            {StringPool.Get(1344),StringPool.Get(984)}
                        }, ""),
                        ControlHelper.CreateJwCModel(EContentType.Select, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Pause ,new Dictionary<string,string>
                        {
                            {StringPool.Get(928), csdic },
                            {StringPool.Get(954),StringPool.Get(984)}
                        }, ""),
                        ControlHelper.CreateJwCModel(EContentType.Select, Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.ShowMode,new Dictionary<string,string>
                        {
                            {StringPool.Get(928),showDatasourceDic },
                            {StringPool.Get(954),StringPool.Get(984)}
                        }, ""),
            }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // Logs under pool entry 2272, kept apart from the card method's 2340, with the
                // caught exception attached.
                LogHelper.Log.Error(StringPool.Get(2272), ex);
                // Null is returned here as well, so callers of either template builder have to
                // check for null before using the result.
                return null;
            }
        }
    }
}
