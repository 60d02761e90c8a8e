/*
 * Builds the JSON that describes each editor's field layout for three SEM senior editors: product
 * details, panorama and goods hologram. Each builder lists one JwCModel per editable field through
 * CreateModel, giving a content type, a field identifier from the matching SEMSenior*Editor type,
 * a key/value settings dictionary and an empty final argument. It then hands the list to
 * SerializeModels with four null arguments. Settings keys and values come from EncodedStrings by
 * numeric id, so fields that share an id share that setting. A failure in any builder is logged
 * and turned into a null result.
 */
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using ComponentTable = Prilarix.Data.V3.Huichuan.ComponentTable;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;



using Newtonsoft.Json;
using Prilarix.ExControl.Models;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {


        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it stays its own frame in stack
        /// traces and in the error log. The method returns null rather than throwing, so callers
        /// must check for null before using the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildProductDetailsEditorJson()
        {
            // The whole model list is built inside the try, so an exception from CreateModel, the
            // data-source getters, MyJson or SerializeModels ends in the catch below.
            try
            {
                // Fourteen fields: title, description, target and show URLs, six subpath text
                // boxes, a subpath URL, an image upload, then Pause and ShowMode. The title and
                // description dictionaries share five keys and differ only in the value under id
                // 792 (1054 versus 898). The six subpath dictionaries carry three keys each. Under
                // id 792 they alternate between 914 for the _1 suffix and 1870 for the _2 suffix.
                // For example, Subpathh1_1_2_1 gets 914 and Subpathh1_1_2_2 gets 1870. Pause and
                // ShowMode embed their option lists as JSON strings under id 928, fetched from
                // CommonDataSource on every call.
                return SerializeModels(new List<JwCModel>
            {
                 CreateModel(EContentType.文本框, SEMSeniorProductDetailsEditor.Title, new Dictionary<string, string>(){ { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(784) }, { EncodedStrings.Get(792), EncodedStrings.Get(1054) }, { EncodedStrings.Get(816), EncodedStrings.Get(756) }, { EncodedStrings.Get(858), EncodedStrings.Get(756) } }, ""),
                CreateModel(EContentType.文本框,SEMSeniorProductDetailsEditor.Desctext, new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(784) }, { EncodedStrings.Get(792), EncodedStrings.Get(898) }, { EncodedStrings.Get(816), EncodedStrings.Get(756) }, { EncodedStrings.Get(858), EncodedStrings.Get(756) } },""),
                 CreateModel(EContentType.复合网址,SEMSeniorProductDetailsEditor.Targeturl,DefaultTargetUrlDic(),""),
                 CreateModel(EContentType.复合网址,SEMSeniorProductDetailsEditor.Showurl, DefaultShowUrlDic(),""),
                 CreateModel(EContentType.文本框,SEMSeniorProductDetailsEditor.Subpathh1_1_1_1, new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, {EncodedStrings.Get(792),EncodedStrings.Get(914) } },""),
                 CreateModel(EContentType.文本框,SEMSeniorProductDetailsEditor.Subpathh1_1_1_2, new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, { EncodedStrings.Get(792), EncodedStrings.Get(1870) } },""),
                 CreateModel(EContentType.文本框,SEMSeniorProductDetailsEditor.Subpathh1_1_2_1, new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, { EncodedStrings.Get(792), EncodedStrings.Get(914) } },""),
                 CreateModel(EContentType.文本框,SEMSeniorProductDetailsEditor.Subpathh1_1_2_2, new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, { EncodedStrings.Get(792),EncodedStrings.Get(1870) } },""), 
                 CreateModel(EContentType.文本框,SEMSeniorProductDetailsEditor.Subpathh1_1_3_1,new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, { EncodedStrings.Get(792),EncodedStrings.Get(914) } },""),
                 CreateModel(EContentType.文本框,SEMSeniorProductDetailsEditor.Subpathh1_1_3_2,new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, { EncodedStrings.Get(792),EncodedStrings.Get(1870) } },""),
                  CreateModel(EContentType.复合网址,SEMSeniorProductDetailsEditor.Subpathurl_1,DefaultTargetUrlDic(),""),
                  CreateModel(EContentType.上传图片,SEMSeniorProductDetailsEditor.Picimg_1, new Dictionary<string, string>(){ { EncodedStrings.Get(1228), EncodedStrings.Get(1372) }, { EncodedStrings.Get(1252), EncodedStrings.Get(1382) }, { EncodedStrings.Get(1278), EncodedStrings.Get(1294) }, { EncodedStrings.Get(1312), EncodedStrings.Get(1334) }, { EncodedStrings.Get(1344), EncodedStrings.Get(984) } },""),

                  CreateModel(EContentType.日期选择器, SEMSeniorProductDetailsEditor.Pause ,new Dictionary<string, string>()
                  {
                      { EncodedStrings.Get(928), MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") },
                      { EncodedStrings.Get(954), EncodedStrings.Get(984) }
                  },""),
                  CreateModel(EContentType.日期选择器, SEMSeniorProductDetailsEditor.ShowMode,new Dictionary<string, string>()
                  {
                      { EncodedStrings.Get(928), MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource(), "") },
                      { EncodedStrings.Get(954), EncodedStrings.Get(984) }
                  },"")
             }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // Id 1878 is the log message used only by this builder, which tells its failures
                // apart from those of the other two.
                LogHelper.Error(EncodedStrings.Get(1878), ex);
                // Null marks a failed build. No partial JSON is returned, because the list is
                // never serialized once an exception is thrown.
                return null;
            }
        }


        /// <summary>
        /// Same pattern as the product-details builder, with a shorter list of seven fields and no
        /// subpath entries. Like the others, it returns null instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildPanoramaEditorJson()
        {
            // All model construction and serialization sit inside this try, so a failing data
            // source or serializer is logged instead of escaping to the caller.
            try
            {
                // Fields are title, description, target URL, show URL, image upload, Pause and
                // ShowMode. The title reuses the five-key text-box dictionary with 808 under id
                // 792, and the description uses 1220 there. The image settings use the same five
                // keys as the product-details image. The values under ids 1228 and 1252 become
                // 1946 and 1956, while the remaining keys keep 1294, 1334 and 984.
                return SerializeModels(new List<JwCModel>
            {
                  CreateModel(EContentType.文本框, SEMSeniorPanoramaEditor.Title,new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(784) }, { EncodedStrings.Get(792),EncodedStrings.Get(808) }, { EncodedStrings.Get(816), EncodedStrings.Get(756) }, {EncodedStrings.Get(858),EncodedStrings.Get(756) } },""),
                    CreateModel(EContentType.文本框,SEMSeniorPanoramaEditor.Desctext, new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(784) }, { EncodedStrings.Get(792),EncodedStrings.Get(1220) }, { EncodedStrings.Get(816), EncodedStrings.Get(756) }, { EncodedStrings.Get(858), EncodedStrings.Get(756) } },""),
                     CreateModel(EContentType.复合网址,SEMSeniorPanoramaEditor.Targeturl,DefaultTargetUrlDic(),""),
                     CreateModel(EContentType.复合网址,SEMSeniorPanoramaEditor.Showurl, DefaultShowUrlDic(),""),
                     CreateModel(EContentType.上传图片,SEMSeniorPanoramaEditor.Picimg, new Dictionary<string, string>(){ { EncodedStrings.Get(1228), EncodedStrings.Get(1946) }, { EncodedStrings.Get(1252), EncodedStrings.Get(1956) }, { EncodedStrings.Get(1278), EncodedStrings.Get(1294) }, { EncodedStrings.Get(1312), EncodedStrings.Get(1334) }, { EncodedStrings.Get(1344), EncodedStrings.Get(984) } },""),
                     CreateModel(EContentType.日期选择器, SEMSeniorPanoramaEditor.Pause,new Dictionary<string, string>()
                  {
                      { EncodedStrings.Get(928), MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") },
                      { EncodedStrings.Get(954), EncodedStrings.Get(984) }
                  },""),
                  CreateModel(EContentType.日期选择器, SEMSeniorPanoramaEditor.ShowMode,new Dictionary<string, string>()
                  {
                      { EncodedStrings.Get(928), MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource(), "") },
                      { EncodedStrings.Get(954), EncodedStrings.Get(984) }
                  },"")
            }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // Id 1966 is this builder's own log message, so a panorama failure can be told
                // apart in the log.
                LogHelper.Error(EncodedStrings.Get(1966), ex);
                // A null result is the only failure signal this method gives its caller.
                return null;
            }
        }

        /// <summary>
        /// Builds the goods-hologram field list the same way and shares the log-and-return-null
        /// failure handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildGoodsHologramEditorJson()
        {
            // The try covers both building the list and serializing it, for the same reason as in
            // the two builders above.
            try
            {
                // Twelve fields: title, target and show URLs, a price text box, two attribute
                // heading and subpath-text pairs, a subpath URL, an image upload, Pause and
                // ShowMode. This list has no description field. The price and subpath-text boxes
                // use 1054 under id 792, and the attribute headings use 914. All of these pair id
                // 768 with 908 instead of 784 and carry only three keys. The image dictionary puts
                // 1382 under both id 1228 and id 1252, where the product-details image used 1372
                // and 1382.
                return SerializeModels(new List<JwCModel>
            {
                                  CreateModel(EContentType.文本框, SEMSeniorGoodsHologramEditor.Title,new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(784) }, { EncodedStrings.Get(792),EncodedStrings.Get(808) }, { EncodedStrings.Get(816), EncodedStrings.Get(756) }, {EncodedStrings.Get(858),EncodedStrings.Get(756) } },""),
                CreateModel(EContentType.复合网址,SEMSeniorGoodsHologramEditor.Targeturl,DefaultTargetUrlDic(),""),
                 CreateModel(EContentType.复合网址,SEMSeniorGoodsHologramEditor.Showurl, DefaultShowUrlDic(),""),
                 CreateModel(EContentType.文本框, SEMSeniorGoodsHologramEditor.Priceh1,new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, { EncodedStrings.Get(792),EncodedStrings.Get(1054) } },""),
                 CreateModel(EContentType.文本框,SEMSeniorGoodsHologramEditor.Attribute2h1, new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, { EncodedStrings.Get(792),EncodedStrings.Get(914) } },""),
                 CreateModel(EContentType.文本框,SEMSeniorGoodsHologramEditor.Attribute2subpathtext, new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, { EncodedStrings.Get(792),EncodedStrings.Get(1054) } },""),
                 CreateModel(EContentType.文本框,SEMSeniorGoodsHologramEditor.Attribute3h1, new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, { EncodedStrings.Get(792),EncodedStrings.Get(914) } },""),
                 CreateModel(EContentType.文本框,SEMSeniorGoodsHologramEditor.Attribute3subpathtext, new Dictionary<string, string>() { { EncodedStrings.Get(728), EncodedStrings.Get(756) }, { EncodedStrings.Get(768), EncodedStrings.Get(908) }, { EncodedStrings.Get(792),EncodedStrings.Get(1054) } },""),
                  CreateModel(EContentType.复合网址,SEMSeniorGoodsHologramEditor.Subpathurl_1,DefaultTargetUrlDic(),""),
                  CreateModel(EContentType.上传图片,SEMSeniorGoodsHologramEditor.Picimg, new Dictionary<string, string>(){ { EncodedStrings.Get(1228), EncodedStrings.Get(1382) }, { EncodedStrings.Get(1252), EncodedStrings.Get(1382) }, { EncodedStrings.Get(1278), EncodedStrings.Get(1294) }, { EncodedStrings.Get(1312), EncodedStrings.Get(1334) }, { EncodedStrings.Get(1344), EncodedStrings.Get(984) } },""),
                 CreateModel(EContentType.日期选择器, SEMSeniorGoodsHologramEditor.Pause,new Dictionary<string, string>()
                  {
                      { EncodedStrings.Get(928), MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") },
                      { EncodedStrings.Get(954), EncodedStrings.Get(984) }
                  },""),
                  CreateModel(EContentType.日期选择器, SEMSeniorGoodsHologramEditor.ShowMode,new Dictionary<string, string>()
                  {
                      { EncodedStrings.Get(928), MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource(), "") },
                      { EncodedStrings.Get(954), EncodedStrings.Get(984) }
                  },"")
            }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // Id 2022 is the log message used only for hologram build failures, and the
                // exception is passed along with it.
                LogHelper.Error(EncodedStrings.Get(2022), ex);
                // Returning null here matches the other two builders, so callers can handle all
                // three failure cases the same way.
                return null;
            }
        }
    }
}
