/*
 * Builds JSON layout descriptions for editor forms, one method per creative or component kind.
 * Each method collects JwCModel entries from GetJwCModel, pairing a content type and an editor
 * field with a string dictionary of display settings such as width, length limit and format. The
 * two creative builders (iOS detail and Android) pass a flat list plus their pause, show-mode and
 * state fields to GetJsonTool4. The two component builders instead make two rows, content fields
 * first and then level, pause and status, and serialize them directly with MyJson.SerializeObject.
 * All four methods catch any exception, log it and return null, so a caller must handle a null
 * result.
 */
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using ComponentTable = Prilarix.Data.V3.Huichuan.ComponentTable;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        #region Struct制作 SearchTool制作

        /// <summary>
        /// 制作IOS详细创意
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetJsonApp4()
        {
            // The whole build sits inside the try, so a failure while making any entry or while
            // serializing returns null instead of throwing.
            try
            {
                // Entries are listed in the order they are passed to GetJsonTool4: title (20
                // characters), target and show URLs from the shared default dictionaries, six
                // picture slots that are each 117 by 117 with Num 1, description (120), two tags
                // (6 each), long description (500) and app name (20). Appid comes last as
                // TextDefaultOld with no settings dictionary.
                var jcmodels = new List<JwCModel> {
                    GetJwCModel(EContentType.TextDefault, SEMSeniorIosDetailEditor.Title, new Dictionary<string, string>()
                    {
                       { "Width", "400" },
                       { "StringFormat", "0" },
                       { "MinWidth", "150" },
                        { "ToolTip", "" },
                       { "TextMaxLength", "20" }

                    }),
                    GetJwCModel(EContentType.TextUrlSD, SEMSeniorIosDetailEditor.Targeturl,  DefaultTargetUrlDic()),
                    GetJwCModel(EContentType.TextUrlSD, SEMSeniorIosDetailEditor.Showurl,  DefaultShowUrlDic()),
                    GetJwCModel(EContentType.ImageGallery, SEMSeniorIosDetailEditor.Pic1img, new Dictionary<string, string>()
                    {
                        { "Width", "117" },
                        { "Height", "117" },
                        { "Num", "1" },
                        { "ToolTip", "" },
                        { "MinHeight", "200" }
                    }),
                    GetJwCModel(EContentType.ImageGallery, SEMSeniorIosDetailEditor.Pic2img, new Dictionary<string, string>()
                    {
                        { "Width", "117" },
                        { "Height", "117" },
                        { "Num", "1" },
                        { "ToolTip", "" },
                        { "MinHeight", "200" }
                    }),
                    GetJwCModel(EContentType.ImageGallery, SEMSeniorIosDetailEditor.Pic3img, new Dictionary<string, string>()
                    {
                        { "Width", "117" },
                        { "Height", "117" },
                        { "Num", "1" },
                        { "ToolTip", "" },
                        { "MinHeight", "200" }
                    }),
                    GetJwCModel(EContentType.ImageGallery, SEMSeniorIosDetailEditor.Pic4img, new Dictionary<string, string>()
                    {
                        { "Width", "117" },
                        { "Height", "117" },
                        { "Num", "1" },
                        { "ToolTip", "" },
                        { "MinHeight", "200" }
                    }),
                    GetJwCModel(EContentType.ImageGallery, SEMSeniorIosDetailEditor.Pic5img, new Dictionary<string, string>()
                    {
                        { "Width", "117" },
                        { "Height", "117" },
                        { "Num", "1" },
                        { "ToolTip", "" },
                        { "MinHeight", "200" }
                    }),
                    GetJwCModel(EContentType.ImageGallery, SEMSeniorIosDetailEditor.Pic6img, new Dictionary<string, string>()
                    {
                        { "Width", "117" },
                        { "Height", "117" },
                        { "Num", "1" },
                        { "ToolTip", "" },
                        { "MinHeight", "200" }
                    }),
                    GetJwCModel(EContentType.TextDefault, SEMSeniorIosDetailEditor.Appdesc, new Dictionary<string, string>()
                    {
                        { "Width", "400" },
                        { "StringFormat", "0" },
                        { "TextMaxLength", "120" }
                    }),

                    GetJwCModel(EContentType.TextDefault, SEMSeniorIosDetailEditor.Apptag1, new Dictionary<string, string>()
                    {
                        { "Width", "400" },
                        { "TextMaxLength", "6" },
                        { "StringFormat", "1" }
                    }),
                    GetJwCModel(EContentType.TextDefault, SEMSeniorIosDetailEditor.Apptag2, new Dictionary<string, string>()
                    {
                        { "Width", "400" },
                        { "StringFormat", "1" },
                        { "TextMaxLength", "6" }
                    }),
                    GetJwCModel(EContentType.TextDefault, SEMSeniorIosDetailEditor.Applongdesc, new Dictionary<string, string>()
                    {
                        { "Width", "400" },
                        { "StringFormat", "0" },
                        { "TextMaxLength", "500" }
                    }),
                    GetJwCModel(EContentType.TextDefault, SEMSeniorIosDetailEditor.Appname, new Dictionary<string, string>()
                    {
                        { "TextMaxLength", "20" },
                        { "Width", "400" },
                        { "StringFormat", "1" }
                    }),
                    GetJwCModel(EContentType.TextDefaultOld, SEMSeniorIosDetailEditor.Appid)
                };
                // Pause, ShowMode and State are passed as separate arguments rather than as list
                // entries, and the final argument is null.
                return GetJsonTool4(jcmodels, SEMSeniorIosDetailEditor.Pause, SEMSeniorIosDetailEditor.ShowMode, SEMSeniorIosDetailEditor.State, null);
            }
            catch (System.Exception ex)
            {
                // The same log message is used by the Android builder, so the exception is the
                // only thing that tells the two apart in the log.
                Logger.Error("获取创意json出错", ex);
                return null;
            }
        }

        /// <summary>
        /// 制作安卓详细创意
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetJsonApp100()
        {
            try
            {
                // The Android form is much shorter than the iOS one. Title and description both
                // carry MinWidth 150, with limits of 20 and 120 characters. Appid uses
                // TextReadOnly, where the iOS form uses TextDefaultOld.
                var jcmodels = new List<JwCModel> {
                    GetJwCModel(EContentType.TextDefault, SEMSeniorAndroidEditor.Title, new Dictionary<string, string>()
                    {
                       { "Width", "400" },
                       { "StringFormat", "0" },
                       { "MinWidth", "150" },
                        { "ToolTip", "" },
                       { "TextMaxLength", "20" }

                    }),
                    GetJwCModel(EContentType.TextDefault, SEMSeniorAndroidEditor.AppDesc, new Dictionary<string, string>()
                    {
                        { "Width", "400" },
                        { "MinWidth", "150" },
                        { "TextMaxLength", "120" },
                        { "ToolTip", "" },
                        { "StringFormat", "0" }
                    }),
                    GetJwCModel(EContentType.TextUrlSD, SEMSeniorAndroidEditor.Targeturl,  DefaultTargetUrlDic()),
                    GetJwCModel(EContentType.TextUrlSD, SEMSeniorAndroidEditor.Showurl,  DefaultShowUrlDic()),
                    GetJwCModel(EContentType.TextReadOnly, SEMSeniorAndroidEditor.Appid)
                };
                // The call has the same shape as the iOS builder's, with the Android editor's own
                // pause, show-mode and state fields.
                return GetJsonTool4(jcmodels, SEMSeniorAndroidEditor.Pause, SEMSeniorAndroidEditor.ShowMode, SEMSeniorAndroidEditor.State, null);
            }
            catch (System.Exception ex)
            {
                // A failure is logged and null is returned, the same as in the iOS builder.
                Logger.Error("获取创意json出错", ex);
                return null;
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetJsonStructDescription()
        {
            try
            {
                // Each inner list is one row, so the serialized result is a JSON array of arrays:
                // the content row first, then the control row.
                var jcmodels = new List<List<JwCModel>>();
                // The three description fields share identical settings: width 200, StringFormat 0
                // and at most 2000 characters each.
                var models = new List<JwCModel> {
                    GetJwCModel(EContentType.TextDefault, ComponentStructDescriptionEditor.Description1, new Dictionary<string, string>()
                    {
                        { "Width", "200" },
                       { "StringFormat", "0" },
                       { "TextMaxLength", "2000" }

                    }),
                    GetJwCModel(EContentType.TextDefault, ComponentStructDescriptionEditor.Description2, new Dictionary<string, string>()
                    {
                        { "Width", "200" },
                        { "StringFormat", "0" },
                        { "TextMaxLength", "2000" }
                    }),
                    GetJwCModel(EContentType.TextDefault, ComponentStructDescriptionEditor.Description3, new Dictionary<string, string>()
                    {
                        { "Width", "200" },
                        { "StringFormat", "0" },
                        { "TextMaxLength", "2000" }
                    }),
                };
                // The content row must be added before the control row, because the JSON row order
                // follows the order of these Add calls.
                jcmodels.Add(models);
                var models2 = new List<JwCModel>();

                // The component-level combo box uses the four-argument GetJwCModel overload, with
                // a dictionary holding a single empty key mapped to an empty value and an empty
                // final argument.
                models2.Add(GetJwCModel(EContentType.ComBoxReportSelect,
                    ComponentStructDescriptionEditor.ComponentLevel, new Dictionary<string, string>()
                    {
                        { "", "" }
                    }, ""));
                // Pause is a regular entry in the second row here, built by its dedicated helper,
                // unlike the creative builders that hand it to GetJsonTool4.
                models2.Add(GetPauseJwCModel(
                            ComponentStructDescriptionEditor.Pause));
                // Status follows Pause in the same row, so the control row holds exactly three
                // entries: level, pause and status.
                models2.Add(GetStatusJwCModel(
                            ComponentStructDescriptionEditor.Status));
                jcmodels.Add(models2);

                // The rows are serialized directly here rather than through GetJsonTool4, so no
                // show-mode or state argument is involved.
                return MyJson.SerializeObject(jcmodels);
            }
            catch (System.Exception ex)
            {
                // The log message here names component JSON and is shared with the long-label
                // builder.
                Logger.Error("获取组件json出错", ex);
                return null;
            }
        }

        /// <summary>
        /// 组件长标题
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetJsonStructLongLabel()
        {
            try
            {
                // This builder uses the same two-row layout as the description builder: the
                // content row first, then the control row.
                var jcmodels = new List<List<JwCModel>>();
                // Label1 and Text1 are both limited to 50 characters at width 200 but use
                // different StringFormat values, 2 and 1. Only a target URL is included, with no
                // show URL.
                var models = new List<JwCModel> {
                    GetJwCModel(EContentType.TextDefault, ComponentLongLabelEditor.Label1,
                        new Dictionary<string, string>()
                        {
                            { "Width", "200" },
                            { "StringFormat", "2" },
                            { "TextMaxLength", "50" },
                        }
                    ),
                    GetJwCModel(EContentType.TextDefault, ComponentLongLabelEditor.Text1, new Dictionary<string, string>()
                    {
                        { "Width", "200" },
                        { "StringFormat", "1" },
                        { "TextMaxLength", "50" }
                    }),
                    GetJwCModel(EContentType.TextUrlSD, ComponentLongLabelEditor.TargetUrl1,  DefaultTargetUrlDic()),
                };
                // The content row is added first so that it comes before the level, pause and
                // status row in the output.
                jcmodels.Add(models);
                var models2 = new List<JwCModel>();
                // This control row matches the description builder's level, pause and status row
                // entry for entry, so a layout change to one probably belongs in the other as
                // well.
                models2.Add(GetJwCModel(EContentType.ComBoxReportSelect,
                    ComponentLongLabelEditor.ComponentLevel, new Dictionary<string, string>()
                    {
                        { "", "" }
                    }, ""));
                models2.Add(GetPauseJwCModel(
                            ComponentLongLabelEditor.Pause));
                models2.Add(GetStatusJwCModel(
                            ComponentLongLabelEditor.Status));
                jcmodels.Add(models2);
                // Serialization is direct, the same as in the description builder, giving a
                // two-element array of rows.
                return MyJson.SerializeObject(jcmodels);
            }
            catch (System.Exception ex)
            {
                // Any exception is logged with the shared component message and null is returned.
                Logger.Error("获取组件json出错", ex);
                return null;
            }
        }

        #endregion
    }
}
