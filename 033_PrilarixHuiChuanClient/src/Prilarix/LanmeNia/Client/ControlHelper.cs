
/*
 * Builds default content definitions for three goods editor components (card, content details,
 * hologram) and returns each as a serialized JSON string. Each private static builder creates a
 * list of JwCModel entries, one per editable slot, and passes the whole list to
 * MyJson.SerializeObject. Each entry pairs a content type and a component key with a
 * string-to-string settings dictionary. Text slots carry text, color and size; image slots carry
 * width, height, allowed extensions, a maximum file size and a tip; link slots take their settings
 * from DefaultTargetUrlDic; each list ends with a table slot fed by the shared pause data source.
 * Any exception raised while building or serializing is logged and the builder returns null.
 */
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.LanmeNia.Client.Common;
using QuaveNor;
using QuaveNor.Model;
using log4net;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

using Point = System.Windows.Point;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using System.Drawing.Printing;
using System.Drawing;

namespace Prilarix.LanmeNia.Client
{
    public partial class ControlHelper
    {
        /// <summary>
        /// Builds the card editor default from twelve entries in this order: nine text slots, one
        /// link, one 300 by 160 image and the pause table. Text slots 1 and 4 share the #e3a31d
        /// style at size 15, slot 2 is the largest at size 18 in black, slots 3 and 5 are size 13
        /// in greys, and slots 6 to 9 are all #ffffff at size 15.
        /// </summary>
        private static string DefaultGoodsCardEditorContentData()
        {
            // A single try covers the whole list, so an exception in any slot discards every slot
            // instead of returning a partial list. This includes DefaultTargetUrlDic, the pause
            // data source and the cast of the Pause key.
            try
            {
                // Every setting, numbers included, is stored as a string because the dictionaries
                // are Dictionary<string, string>. Most keys come from nameof on ContainerText and
                // DW3ContainerImage members, so renaming one of those members also changes the key
                // written to the JSON.
                return MyJson.SerializeObject(new List<JwCModel>
            {
                new JwCModel(EContentType.Text,ComponentGoodsCardEditor.Text_text_1, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#e3a31d"},
                    {nameof(DWV3Browser.ContainerText.Size),"15"},
                }),
                new JwCModel(EContentType.Text,ComponentGoodsCardEditor.Text_text_2, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#000000"},
                    {nameof(DWV3Browser.ContainerText.Size),"18"},
                }),
                new JwCModel(EContentType.Text,ComponentGoodsCardEditor.Text_text_3, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#3d3d3d"},
                    {nameof(DWV3Browser.ContainerText.Size),"13"},
                }),
                new JwCModel(EContentType.Text,ComponentGoodsCardEditor.Text_text_4, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#e3a31d"},
                    {nameof(DWV3Browser.ContainerText.Size),"15"},
                }),
                new JwCModel(EContentType.Text,ComponentGoodsCardEditor.Text_text_5, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#7d7d7d"},
                    {nameof(DWV3Browser.ContainerText.Size),"13"},
                }),
                new JwCModel(EContentType.Text,ComponentGoodsCardEditor.Text_text_6, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#ffffff"},
                    {nameof(DWV3Browser.ContainerText.Size),"15"},
                }),
                new JwCModel(EContentType.Text,ComponentGoodsCardEditor.Text_text_7, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#ffffff"},
                    {nameof(DWV3Browser.ContainerText.Size),"15"},
                }),
                new JwCModel(EContentType.Text,ComponentGoodsCardEditor.Text_text_8, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#ffffff"},
                    {nameof(DWV3Browser.ContainerText.Size),"15"},
                }),
                new JwCModel(EContentType.Text,ComponentGoodsCardEditor.Text_text_9, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#ffffff"},
                    {nameof(DWV3Browser.ContainerText.Size),"15"},
                }),
                new JwCModel(EContentType.URL,ComponentGoodsCardEditor.Url_link_1, DefaultTargetUrlDic()),
                new JwCModel(EContentType.PIC,ComponentGoodsCardEditor.Image_url_picture_1, new Dictionary<string,string>{
                    {nameof(DW3ContainerImage.width),"300"},
                    {nameof(DW3ContainerImage.height),"160"},
                    {nameof(DW3ContainerImage.fileType),".png,.jpg,.jpeg,.gif" },
                    {nameof(DW3ContainerImage.maxFileSize),"1024"},
                    {"tips","播放暂停"},
                }),
                new JwCModel(EContentType.Table,((ComponentTable)ComponentGoodsCardEditor.Pause),new Dictionary<string,string>{
                    { "data",MyJson.SerializeObject(Common.CommonDataSource.GetPauseDataSource()) },
                    { "btn","播放暂停" }
                }),
            });
            }
            catch (Exception ex)
            {
                // MethodBase.GetCurrentMethod() puts this method's name in the log entry, which
                // tells apart the three otherwise identical handlers.
                Log.Error($"【 {MethodBase.GetCurrentMethod()} 】执行异常", ex);
                // default for string is null, so callers get null rather than an empty JSON array
                // and must check for it before parsing.
                return default;
            }
        }

        /// <summary>
        /// Builds the content details default from nine entries: text 1, text 2, link 1, text 3,
        /// text 4, link 2, then two 181 by 135 images and the pause table. Texts 1 and 3 are the
        /// prominent ones (#e3a31d and #3d3d3d, both size 15), while texts 2 and 4 are the muted
        /// #a3a3a3 at size 13.
        /// </summary>
        private static string DefaultGoodsContentDetailsEditorContentData()
        {
            try
            {
                // The pause table's data is serialized separately before it goes into the
                // dictionary. In the final output it is therefore a JSON string nested inside the
                // outer JSON, and a reader must deserialize that value a second time to get its
                // rows.
                return MyJson.SerializeObject(new List<JwCModel>
            {
                new JwCModel(EContentType.Text,ComponentGoodsContentDetailsEditor.Text_text_1, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#e3a31d"},
                    {nameof(DWV3Browser.ContainerText.Size),"15"},
                }),
                new JwCModel(EContentType.Text,ComponentGoodsContentDetailsEditor.Text_text_2, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#a3a3a3"},
                    {nameof(DWV3Browser.ContainerText.Size),"13"},
                }),
                new JwCModel(EContentType.URL,ComponentGoodsContentDetailsEditor.Url_link_1, DefaultTargetUrlDic()),
                new JwCModel(EContentType.Text,ComponentGoodsContentDetailsEditor.Text_text_3, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#3d3d3d"},
                    {nameof(DWV3Browser.ContainerText.Size),"15"},
                }),
                new JwCModel(EContentType.Text,ComponentGoodsContentDetailsEditor.Text_text_4, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#a3a3a3"},
                    {nameof(DWV3Browser.ContainerText.Size),"13"},
                }),
                new JwCModel(EContentType.URL,ComponentGoodsContentDetailsEditor.Url_link_2, DefaultTargetUrlDic()),
                new JwCModel(EContentType.PIC,ComponentGoodsContentDetailsEditor.Image_url_picture_1, new Dictionary<string,string>{
                    {nameof(DW3ContainerImage.width),"181"},
                    {nameof(DW3ContainerImage.height),"135"},
                    {nameof(DW3ContainerImage.fileType),".png,.jpg,.jpeg,.gif" },
                    {nameof(DW3ContainerImage.maxFileSize),"1024"},
                    {"tips","播放暂停"},
                }),
                new JwCModel(EContentType.PIC,ComponentGoodsContentDetailsEditor.Image_url_picture_2, new Dictionary<string,string>{
                    {nameof(DW3ContainerImage.width),"181"},
                    {nameof(DW3ContainerImage.height),"135"},
                    {nameof(DW3ContainerImage.fileType),".png,.jpg,.jpeg,.gif" },
                    {nameof(DW3ContainerImage.maxFileSize),"1024"},
                    {"tips","播放暂停"},
                }),
                new JwCModel(EContentType.Table,((ComponentTable)ComponentGoodsContentDetailsEditor.Pause),new Dictionary<string,string>{
                    { "data",MyJson.SerializeObject(Common.CommonDataSource.GetPauseDataSource()) },
                    { "btn","播放暂停" }
                }),
            });
            }
            catch (Exception ex)
            {
                // Logs the exception with this method's name so the failure can be traced to the
                // details builder.
                Log.Error($"【 {MethodBase.GetCurrentMethod()} 】执行异常", ex);
                // A null here means none of the nine slots were produced, not that some were
                // skipped.
                return default;
            }
        }
        /// <summary>
        /// Builds the hologram default from eight entries: five text slots, one link, one 181 by
        /// 135 image and the pause table. Only text 1 is emphasized (#000000, size 18); texts 2 to
        /// 5 are size 13, with text 3 in #3d3d3d and the others in #a3a3a3.
        /// </summary>
        private static string DefaultGoodsHologramEditorContentData()
        {
            // As in the other builders, one try covers every slot, so the result is either all
            // eight entries or null.
            try
            {
                // The Pause key is cast to ComponentTable for the table entry, and a failed cast
                // lands in the catch below. The image tips value and the table btn value are the
                // same literal in all three builders, so changing that label means editing it in
                // each place.
                return MyJson.SerializeObject(new List<JwCModel>
            {
                new JwCModel(EContentType.Text, ComponentGoodsHologramEditor.Text_text_1, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#000000"},
                    {nameof(DWV3Browser.ContainerText.Size),"18"},
                }),
                new JwCModel(EContentType.Text, ComponentGoodsHologramEditor.Text_text_2, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#a3a3a3"},
                    {nameof(DWV3Browser.ContainerText.Size),"13"},
                }),
                new JwCModel(EContentType.Text, ComponentGoodsHologramEditor.Text_text_3, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#3d3d3d"},
                    {nameof(DWV3Browser.ContainerText.Size),"13"},
                }),
                new JwCModel(EContentType.Text, ComponentGoodsHologramEditor.Text_text_4, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#a3a3a3"},
                    {nameof(DWV3Browser.ContainerText.Size),"13"},
                }),
                new JwCModel(EContentType.Text, ComponentGoodsHologramEditor.Text_text_5, new Dictionary<string, string> {
                    {nameof(DWV3Browser.ContainerText.Text),"base"},
                    {nameof(DWV3Browser.ContainerText.Color),"#a3a3a3"},
                    {nameof(DWV3Browser.ContainerText.Size),"13"},
                }),
                new JwCModel(EContentType.URL, ComponentGoodsHologramEditor.Url_link_1, DefaultTargetUrlDic()),
                new JwCModel(EContentType.PIC, ComponentGoodsHologramEditor.Image_url_picture_1, new Dictionary<string,string>{
                    {nameof(DW3ContainerImage.width),"181"},
                    {nameof(DW3ContainerImage.height),"135"},
                    {nameof(DW3ContainerImage.fileType),".png,.jpg,.jpeg,.gif" },
                    {nameof(DW3ContainerImage.maxFileSize),"1024"},
                    {"tips","播放暂停"},
                }),
                new JwCModel(EContentType.Table,((ComponentTable)ComponentGoodsHologramEditor.Pause),new Dictionary<string,string>{
                    { "data",MyJson.SerializeObject(Common.CommonDataSource.GetPauseDataSource()) },
                    { "btn","播放暂停" }
                }),
            });
            }
            catch (Exception ex)
            {
                // Logs the exception with this method's name so the failure can be traced to the
                // hologram builder.
                Log.Error($"【 {MethodBase.GetCurrentMethod()} 】执行异常", ex);
                // Returns null, the string default, so the caller must handle a missing hologram
                // default before parsing it.
                return default;
            }
        }
    }
}
