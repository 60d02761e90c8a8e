/*
 * Builds the JSON editor descriptions for three templates: a goods hologram, an atlas and a titled
 * atlas. Each private static method assembles a list of JwCModel controls through CreateControl,
 * pairing an editor key with a type and a dictionary of settings. It then hands that list, plus
 * the same editor type's Pause, ShowMode and State values, to BuildEditorJson and returns the
 * resulting string. The methods share no state. Any exception is logged and turned into a null
 * return, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using Prilarix.ExControl.Models;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System.IO.Compression;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        /// <summary>
        /// NoInlining keeps this method as its own frame in stack traces. The goods hologram editor
        /// has ten controls: a title input capped at 25, a target and a show URL, six text inputs
        /// capped at 20 (a price and two attribute label and subtext pairs), a sub-path URL and a
        /// single 750 by 750 jpg or png image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetGoodsHologramEditorJson()
        {
            // The try wraps every CreateControl call, the DefaultTargetUrlDic and
            // DefaultShowUrlDic calls and BuildEditorJson itself, so a failure in any one of them
            // ends in the catch rather than reaching the caller.
            try
            {
                // The list is built in the order written and passed that way to BuildEditorJson.
                // The sub-path URL control reuses DefaultTargetUrlDic rather than the show-URL
                // defaults. The three trailing arguments come from SEMSeniorGoodsHologramEditor,
                // the same type that supplies the control keys, so this editor's settings are kept
                // apart from the atlas editors below.
                return BuildEditorJson(
                    new List<JwCModel> {
                CreateControl(
                    EContentType.Input,
                    SEMSeniorGoodsHologramEditor.Title,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "25" },
                        { "desc", "标题" },
                        { "tip", "input" },
                        { "name", "input" }
                    }),
                CreateControl(
                   EContentType.Url,
                   SEMSeniorGoodsHologramEditor.Targeturl,
                   DefaultTargetUrlDic()),

                CreateControl(
                   EContentType.Url,
                   SEMSeniorGoodsHologramEditor.Showurl,
                   DefaultShowUrlDic()),

                CreateControl(
                    EContentType.Input,
                    SEMSeniorGoodsHologramEditor.Priceh1,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "20" },
                        { "desc", "请输入" }
                    }),

                CreateControl(
                    EContentType.Input,
                    SEMSeniorGoodsHologramEditor.Attribute2h1,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "20" },
                        { "desc", "如：购买人数" }
                    }),

                CreateControl(
                    EContentType.Input,
                    SEMSeniorGoodsHologramEditor.Attribute2subpathtext,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "20" },
                        { "desc", "请输入" }
                    }),

                CreateControl(
                    EContentType.Input,
                    SEMSeniorGoodsHologramEditor.Attribute3h1,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "20" },
                        { "desc", "如：购买人数" }
                    }),

                CreateControl(
                    EContentType.Input,
                    SEMSeniorGoodsHologramEditor.Attribute3subpathtext,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "20" },
                        { "desc", "请输入" }
                    }),

                CreateControl(
                    EContentType.Url,
                    SEMSeniorGoodsHologramEditor.Subpathurl_1,
                    DefaultTargetUrlDic()),

                CreateControl(
                   EContentType.Img,
                   SEMSeniorGoodsHologramEditor.Picimg,
                    new Dictionary<string, string>() {
                        { "width", "750" },
                        { "height", "750" },
                        { "format", "jpg,png" },
                        { "maxsize", "1024" },
                        { "remark", "图片" }
                    }),
                },
                    SEMSeniorGoodsHologramEditor.Pause,
                    SEMSeniorGoodsHologramEditor.ShowMode,
                    SEMSeniorGoodsHologramEditor.State
                    );
            }
            catch (Exception ex)
            {
                // The exception object is passed along with the message, so the log keeps its
                // details. The message names the goods template editor, which tells this failure
                // apart from the two atlas builders.
                LogHelper.AppLog.Error(@"获取商品模板编辑器控件出错：", ex);
                // Null is the only failure signal here. Callers cannot tell it apart from a real
                // result except by testing for null.
                return null;
            }
        }

        /// <summary>
        /// The atlas editor has seven controls: a title input and a description input, each capped
        /// at 25, a target and a show URL, and three 400 by 400 jpg or png images.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetAtlasEditorJson()
        {
            // As in the goods method, a throw from any control, any default-dictionary helper or
            // the final build is caught below.
            try
            {
                // The three image dictionaries are separate literals with identical values.
                // Changing the atlas image size means editing each of Pic1img, Pic2img and
                // Pic3img. The Pause, ShowMode and State arguments come from SEMSeniorAtlasEditor.
                return BuildEditorJson(
                     new List<JwCModel> {
                CreateControl(
                    EContentType.Input,
                    SEMSeniorAtlasEditor.Title,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "25" },
                        { "desc", "请输入" },
                        { "tip", "input" },
                        { "name", "input" }
                    }),

                 CreateControl(
                    EContentType.Input,
                    SEMSeniorAtlasEditor.Desctext,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "25" },
                        { "desc", "描述" },
                        { "tip", "input" },
                        { "name", "input" }
                    }),

                CreateControl(
                   EContentType.Url,
                   SEMSeniorAtlasEditor.Targeturl,
                   DefaultTargetUrlDic()),

                CreateControl(
                   EContentType.Url,
                   SEMSeniorAtlasEditor.Showurl,
                   DefaultShowUrlDic()),

                CreateControl(
                    EContentType.Img,
                    SEMSeniorAtlasEditor.Pic1img,
                    new Dictionary<string, string>() {
                        { "width", "400" },
                        { "height", "400" },
                        { "format", "jpg,png" },
                        { "maxsize", "1024" },
                        { "remark", "图片" }
                    }),

                CreateControl(
                    EContentType.Img,
                    SEMSeniorAtlasEditor.Pic2img,
                    new Dictionary<string, string>() {
                        { "width", "400" },
                        { "height", "400" },
                        { "format", "jpg,png" },
                        { "maxsize", "1024" },
                        { "remark", "图片" }
                    }),

                CreateControl(
                    EContentType.Img,
                    SEMSeniorAtlasEditor.Pic3img,
                    new Dictionary<string, string>() {
                        { "width", "400" },
                        { "height", "400" },
                        { "format", "jpg,png" },
                        { "maxsize", "1024" },
                        { "remark", "图片" }
                    }),
                },
                    SEMSeniorAtlasEditor.Pause,
                    SEMSeniorAtlasEditor.ShowMode,
                    SEMSeniorAtlasEditor.State
                    );
            }
            catch (Exception ex)
            {
                // The message names the atlas template editor, so a log reader can tell which of
                // the three builders failed.
                LogHelper.AppLog.Error(@"获取图集模板编辑器控件出错：", ex);
                // Returns null on failure, matching the goods method's contract.
                return null;
            }
        }

        /// <summary>
        /// The titled atlas editor holds the same controls as the atlas editor plus three subtitle
        /// inputs capped at 20, for ten in all. The subtitles sit between the URL pair and the
        /// images in the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetTitleAtlasEditorJson()
        {
            // Catches failures from building any of the ten controls or from BuildEditorJson.
            try
            {
                // The keys and the trailing Pause, ShowMode and State all come from
                // SEMSeniorTitleAtlasEditor, not SEMSeniorAtlasEditor. The two atlas editors can
                // change independently even though their first seven controls share settings.
                return BuildEditorJson(
                     new List<JwCModel> {
                CreateControl(
                    EContentType.Input,
                    SEMSeniorTitleAtlasEditor.Title,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "25" },
                        { "desc", "请输入" },
                        { "tip", "input" },
                        { "name", "input" }
                    }),

                 CreateControl(
                    EContentType.Input,
                    SEMSeniorTitleAtlasEditor.Desctext,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "25" },
                        { "desc", "描述" },
                        { "tip", "input" },
                        { "name", "input" }
                    }),

                CreateControl(
                   EContentType.Url,
                   SEMSeniorTitleAtlasEditor.Targeturl,
                   DefaultTargetUrlDic()),

                CreateControl(
                   EContentType.Url,
                   SEMSeniorTitleAtlasEditor.Showurl,
                   DefaultShowUrlDic()),

                CreateControl(
                    EContentType.Input,
                    SEMSeniorTitleAtlasEditor.Subtitleh1_1,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "20" },
                        { "desc", "副标题" }
                    }),

                CreateControl(
                    EContentType.Input,
                    SEMSeniorTitleAtlasEditor.Subtitleh1_2,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "20" },
                        { "desc", "副标题" }
                    }),

                CreateControl(
                    EContentType.Input,
                    SEMSeniorTitleAtlasEditor.Subtitleh1_3,
                    new Dictionary<string, string>() {
                        { "type", "input" },
                        { "maxlength", "20" },
                        { "desc", "副标题" }
                    }),

                CreateControl(
                    EContentType.Img,
                    SEMSeniorTitleAtlasEditor.Pic1img,
                    new Dictionary<string, string>() {
                        { "width", "400" },
                        { "height", "400" },
                        { "format", "jpg,png" },
                        { "maxsize", "1024" },
                        { "remark", "图片" }
                    }),

                CreateControl(
                    EContentType.Img,
                    SEMSeniorTitleAtlasEditor.Pic2img,
                    new Dictionary<string, string>() {
                        { "width", "400" },
                        { "height", "400" },
                        { "format", "jpg,png" },
                        { "maxsize", "1024" },
                        { "remark", "图片" }
                    }),

                CreateControl(
                    EContentType.Img,
                    SEMSeniorTitleAtlasEditor.Pic3img,
                    new Dictionary<string, string>() {
                        { "width", "400" },
                        { "height", "400" },
                        { "format", "jpg,png" },
                        { "maxsize", "1024" },
                        { "remark", "图片" }
                    }),
                },
                    SEMSeniorTitleAtlasEditor.Pause,
                    SEMSeniorTitleAtlasEditor.ShowMode,
                    SEMSeniorTitleAtlasEditor.State
                    );
            }
            catch (Exception ex)
            {
                // The message names the titled atlas template editor, separating it from the plain
                // atlas failure message.
                LogHelper.AppLog.Error(@"获取标题图集模板编辑器控件出错：", ex);
                // Null again signals failure, so all three builders share one error contract for
                // callers.
                return null;
            }
        }
    }
}
