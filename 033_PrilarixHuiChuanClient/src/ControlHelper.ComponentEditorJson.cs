/*
 * Five private static methods turn the current state of one component editor each into a JSON
 * string. Every method builds a list of two lists of JwCModel entries. The first holds the
 * component's own content: images, text and URLs. The second holds the same three entries each
 * time, from the editor's ComponentLevel, Pause and Status values. The outer list goes through
 * MyJson.SerializeObject. The methods read the shared static editor objects and
 * ComponentTable.InsetComponentName, so those must be filled in before a method is called. Any
 * exception thrown while building or serializing is logged, and null is returned in place of JSON.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Controls;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {

        /// <summary>
        /// Builds a one-image content list from ComponentHighlightsEditor.ImageUrl with the default
        /// image settings. It then appends the shared level, pause and status list.
        /// </summary>
        private static string ComponentHighlightsEditorToJson()
        {
            try
            {
                // The outer list's order is the output's structure: index 0 is content and index 1
                // is the level/pause/status group. Adding a list between them would shift the
                // settings to index 2.
                List<List<JwCModel>> jwCModel = new List<List<JwCModel>>();

                //图片类型
                List<JwCModel> PicInfoJwCModels = new List<JwCModel>()
                {
                    GetJwCModel(EContentType.Image, ComponentHighlightsEditor.ImageUrl, DefaultImageDic())
                };
                jwCModel.Add(PicInfoJwCModels);

                List<JwCModel> fJwCModel = new List<JwCModel>();
                // Only this Round entry gets the fourth argument, the inserted component name. It
                // also gets a color dictionary whose single key DataDictionay.Color maps to
                // "LineText".
                fJwCModel.Add(GetJwCModel(EContentType.Round, ComponentHighlightsEditor.ComponentLevel, new Dictionary<string, string> { { DataDictionay.Color, "LineText" } }, ComponentTable.InsetComponentName));
                fJwCModel.Add(GetPauseJwCModel(ComponentHighlightsEditor.Pause));
                fJwCModel.Add(GetStatusJwCModel(ComponentHighlightsEditor.Status));
                jwCModel.Add(fJwCModel);
                return MyJson.SerializeObject(jwCModel);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("导流通亮点组件报错", ex);
                // Null is the only failure signal, because the exception is swallowed after
                // logging. Callers must check for null before sending or storing the result.
                return null;
            }
        }

        /// <summary>
        /// Same two-list layout as the highlights method, but reads ComponentSearchBigPicEditor.
        /// </summary>
        private static string ComponentSearchBigPicEditorToJson()
        {
            try
            {
                List<List<JwCModel>> jwCModel = new List<List<JwCModel>>();

                //图片类型
                List<JwCModel> PicInfoJwCModels = new List<JwCModel>()
                {
                    GetJwCModel(EContentType.Image, ComponentSearchBigPicEditor.ImageUrl, DefaultImageDic(AllWidth, ""))
                };
                jwCModel.Add(PicInfoJwCModels);

                List<JwCModel> fJwCModel = new List<JwCModel>();
                fJwCModel.Add(GetJwCModel(EContentType.Round, ComponentSearchBigPicEditor.ComponentLevel, new Dictionary<string, string> { { DataDictionay.Color, "LineText" } }, ComponentTable.InsetComponentName));
                fJwCModel.Add(GetPauseJwCModel(ComponentSearchBigPicEditor.Pause));
                fJwCModel.Add(GetStatusJwCModel(ComponentSearchBigPicEditor.Status));
                jwCModel.Add(fJwCModel);
                return MyJson.SerializeObject(jwCModel);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("搜索大图组件组件报错", ex);
                return null;
            }
        }

        /// <summary>
        /// The content list here is flat. Three slots of four entries each are concatenated into
        /// one list, rather than being split into one list per slot.
        /// </summary>
        private static string ComponentSeacherThreePicEditorToJson()
        {
            try
            {
                List<List<JwCModel>> jwCModel = new List<List<JwCModel>>();
                //文案类型
                List<JwCModel> fJwCModel = new List<JwCModel>()
                {
                    GetJwCModel(EContentType.Image, ComponentSeacherThreePicEditor.ImageUrl1, DefaultImageDic()),
                    GetJwCModel(EContentType.Content,ComponentSeacherThreePicEditor.Title1,DefaultTitleDic()),
                    GetJwCModel(EContentType.Content,ComponentSeacherThreePicEditor.Describe1,DefaultContentDic()),
                    GetJwCModel(EContentType.Url,ComponentSeacherThreePicEditor.Url1,DefaultTargetUrlDic()),

                    GetJwCModel(EContentType.Image, ComponentSeacherThreePicEditor.ImageUrl2, DefaultImageDic()),
                    GetJwCModel(EContentType.Content,ComponentSeacherThreePicEditor.Title2,DefaultTitleDic()),
                    GetJwCModel(EContentType.Content,ComponentSeacherThreePicEditor.Describe2,DefaultContentDic()),
                    GetJwCModel(EContentType.Url,ComponentSeacherThreePicEditor.Url2,DefaultTargetUrlDic()),

                    GetJwCModel(EContentType.Image, ComponentSeacherThreePicEditor.ImageUrl3, DefaultImageDic()),
                    GetJwCModel(EContentType.Content,ComponentSeacherThreePicEditor.Title3,DefaultTitleDic()),
                    GetJwCModel(EContentType.Content,ComponentSeacherThreePicEditor.Describe3,DefaultContentDic()),
                    GetJwCModel(EContentType.Url,ComponentSeacherThreePicEditor.Url3,DefaultTargetUrlDic()),
                };
                jwCModel.Add(fJwCModel);

                // Named lJwCModel here but holds the same level/pause/status entries that the
                // other methods keep in fJwCModel.
                List<JwCModel> lJwCModel = new List<JwCModel>();
                lJwCModel.Add(GetJwCModel(EContentType.Round, ComponentSeacherThreePicEditor.ComponentLevel, new Dictionary<string, string> { { DataDictionay.Color, "LineText" } }, ComponentTable.InsetComponentName));
                lJwCModel.Add(GetPauseJwCModel(ComponentSeacherThreePicEditor.Pause));
                lJwCModel.Add(GetStatusJwCModel(ComponentSeacherThreePicEditor.Status));
                jwCModel.Add(lJwCModel);
                return MyJson.SerializeObject(jwCModel);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("搜索三大图组件组件报错", ex);
                return null;
            }
        }

        /// <summary>
        /// Identical in shape to the highlights method, but reads ComponentSinglePicEditor with the
        /// parameterless DefaultImageDic.
        /// </summary>
        private static string ComponentSinglePicEditorToJson()
        {
            try
            {
                List<List<JwCModel>> jwCModel = new List<List<JwCModel>>();

                //图片类型
                List<JwCModel> PicInfoJwCModels = new List<JwCModel>()
                {
                    GetJwCModel(EContentType.Image, ComponentSinglePicEditor.ImageUrl, DefaultImageDic())
                };
                jwCModel.Add(PicInfoJwCModels);

                List<JwCModel> fJwCModel = new List<JwCModel>();
                fJwCModel.Add(GetJwCModel(EContentType.Round, ComponentSinglePicEditor.ComponentLevel, new Dictionary<string, string> { { DataDictionay.Color, "LineText" } }, ComponentTable.InsetComponentName));
                fJwCModel.Add(GetPauseJwCModel(ComponentSinglePicEditor.Pause));
                fJwCModel.Add(GetStatusJwCModel(ComponentSinglePicEditor.Status));
                jwCModel.Add(fJwCModel);
                return MyJson.SerializeObject(jwCModel);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("搜索单图组件组件报错", ex);
                return null;
            }
        }

        /// <summary>
        /// Has no image. The content list has three entries, in this order: label, text, target
        /// URL.
        /// </summary>
        private static string ComponentShortLabelEditorToJson()
        {
            try
            {
                List<List<JwCModel>> jwCModel = new List<List<JwCModel>>();

                List<JwCModel> JwCModels = new List<JwCModel>()
                {
                    GetJwCModel(EContentType.Content, ComponentShortLabelEditor.Label,DefaultLabel()),
                    GetJwCModel(EContentType.Content,ComponentShortLabelEditor.Text,DefaultLabelDic()),
                    GetJwCModel(EContentType.Url,ComponentShortLabelEditor.TargetUrl,DefaultTargetUrlDic())
                };
                jwCModel.Add(JwCModels);

                // Appended last so that it lands at index 1, matching the layout of every other
                // method here.
                List<JwCModel> fJwCModel = new List<JwCModel>();
                fJwCModel.Add(GetJwCModel(EContentType.Round, ComponentShortLabelEditor.ComponentLevel, new Dictionary<string, string> { { DataDictionay.Color, "LineText" } }, ComponentTable.InsetComponentName));
                fJwCModel.Add(GetPauseJwCModel(ComponentShortLabelEditor.Pause));
                fJwCModel.Add(GetStatusJwCModel(ComponentShortLabelEditor.Status));
                jwCModel.Add(fJwCModel);
                return MyJson.SerializeObject(jwCModel);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("短标签组件报错", ex);
                return null;
            }
        }
    }
}
