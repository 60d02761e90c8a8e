/*
 * Builds layout descriptions for two component editors, a WeChat goods window and a service
 * booking, and returns them as JSON strings. Each layout is a list of rows, and each row is a list
 * of JwCModel entries; a JwCModel pairs a content type with a column's title and a Cid formed as
 * "<type>_<column name>". GetWeixinMerchantWindow and GetServiceBooking fill a content row through
 * GetTemplateModel, then add a second row with a level dropdown, a pause checkbox and a status
 * label, and serialize both rows with MyJson. OpeationStyle builds the same two-row shape from a
 * caller's content row and optional columns, and serializes the result the same way.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        /// <summary>
        /// 微信商品橱窗
        /// </summary>
        private static string GetWeixinMerchantWindow()
        {
            // Any exception while building or serializing is logged and turned into a null return,
            // so callers must treat null as "no layout" instead of catching.
            try
            {
                // The outer list holds the rows of the editor in display order; the first row
                // added becomes the content area and the second becomes the settings area.
                List<List<Prilarix.ExControl.Models.JwCModel>> list = new List<List<Prilarix.ExControl.Models.JwCModel>>();

                // Content row for the goods window: four repeats of a URL field followed by two
                // 12-size grey texts, left then right aligned, and finally four 120×120 images.
                // All four images are top-left aligned with a left margin of 10. For example,
                // Text_text_1 with ExText gives a Cid of "ExText_" plus that column's Name.
                List<Prilarix.ExControl.Models.JwCModel> list1 = new List<Prilarix.ExControl.Models.JwCModel>() {
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExText, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Text_text_1,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExText.KeyFontSize, "12"},{ Prilarix.ExControl.Models.ExText.KeyForeground, "#666666"},{ Prilarix.ExControl.Models.ExText.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Left.ToString()}}),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExText, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Text_text_2,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExText.KeyFontSize, "12"},{ Prilarix.ExControl.Models.ExText.KeyForeground, "#666666"},{ Prilarix.ExControl.Models.ExText.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Right.ToString()}}),

                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExUrl, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Url_link_1,DefaultTargetUrlDic()),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExText, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Text_text_3,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExText.KeyFontSize, "12"},{ Prilarix.ExControl.Models.ExText.KeyForeground, "#666666"},{ Prilarix.ExControl.Models.ExText.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Left.ToString()}}),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExText, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Text_text_4,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExText.KeyFontSize, "12"},{ Prilarix.ExControl.Models.ExText.KeyForeground, "#666666"},{ Prilarix.ExControl.Models.ExText.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Right.ToString()}}),

                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExUrl, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Url_link_2,DefaultTargetUrlDic()),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExText, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Text_text_5,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExText.KeyFontSize, "12"},{ Prilarix.ExControl.Models.ExText.KeyForeground, "#666666"},{ Prilarix.ExControl.Models.ExText.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Left.ToString()}}),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExText, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Text_text_6,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExText.KeyFontSize, "12"},{ Prilarix.ExControl.Models.ExText.KeyForeground, "#666666"},{ Prilarix.ExControl.Models.ExText.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Right.ToString()}}),

                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExUrl, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Url_link_3,DefaultTargetUrlDic()),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExText, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Text_text_7,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExText.KeyFontSize, "12"},{ Prilarix.ExControl.Models.ExText.KeyForeground, "#666666"},{ Prilarix.ExControl.Models.ExText.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Left.ToString()}}),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExText, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Text_text_8,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExText.KeyFontSize, "12"},{ Prilarix.ExControl.Models.ExText.KeyForeground, "#666666"},{ Prilarix.ExControl.Models.ExText.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Right.ToString()}}),

                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExUrl, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Url_link_4,DefaultTargetUrlDic()),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExImage, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_1,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExImage.KeyHeight, "120"},{ Prilarix.ExControl.Models.ExImage.KeyWidth, "120"},{ Prilarix.ExControl.Models.ExImage.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Left.ToString()},{ Prilarix.ExControl.Models.ExImage.KeyMarginThicknessV2, "10,0,0,0"},{ Prilarix.ExControl.Models.ExImage.KeyVerticalAlignment, System.Windows.VerticalAlignment.Top.ToString()}}),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExImage, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_2,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExImage.KeyHeight, "120"},{ Prilarix.ExControl.Models.ExImage.KeyWidth, "120"},{ Prilarix.ExControl.Models.ExImage.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Left.ToString()},{ Prilarix.ExControl.Models.ExImage.KeyMarginThicknessV2, "10,0,0,0"},{ Prilarix.ExControl.Models.ExImage.KeyVerticalAlignment, System.Windows.VerticalAlignment.Top.ToString()}}),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExImage, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_3,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExImage.KeyHeight, "120"},{ Prilarix.ExControl.Models.ExImage.KeyWidth, "120"},{ Prilarix.ExControl.Models.ExImage.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Left.ToString()},{ Prilarix.ExControl.Models.ExImage.KeyMarginThicknessV2, "10,0,0,0"},{ Prilarix.ExControl.Models.ExImage.KeyVerticalAlignment, System.Windows.VerticalAlignment.Top.ToString()}}),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExImage, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_4,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExImage.KeyHeight, "120"},{ Prilarix.ExControl.Models.ExImage.KeyWidth, "120"},{ Prilarix.ExControl.Models.ExImage.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Left.ToString()},{ Prilarix.ExControl.Models.ExImage.KeyMarginThicknessV2, "10,0,0,0"},{ Prilarix.ExControl.Models.ExImage.KeyVerticalAlignment, System.Windows.VerticalAlignment.Top.ToString()}}),
                };

                // The content row is added before the settings row, so index 0 of the serialized
                // array is always the content row.
                list.Add(list1);
                List<Prilarix.ExControl.Models.JwCModel> list2 = new List<Prilarix.ExControl.Models.JwCModel>();
                // The dropdown's title is forced to "系统商品橱窗" through the title argument instead of
                // the column's own Title, and KeyItemDesc is set to "6".
                list2.Add(GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExDropdown, Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentLevel,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExDropdown.KeyItemDesc, "6"}},"系统商品橱窗"));
                // The pause checkbox carries the pause options serialized as JSON under KeySourse,
                // so the dialog receives them as a string and not as an object.
                list2.Add(GetPauseCheckBox(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Pause));
                // The status entry is a label with no ContentPropertys, so its properties
                // serialize as null.
                list2.Add(GetStatusText(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Status));
                list.Add(list2);
                // The nested lists serialize as a JSON array of two arrays, content row first and
                // settings row second.
                return MyJson.SerializeObject(list);
            }
            catch (System.Exception e)
            {

                // The log entry has an empty message and only the exception, so the method name
                // does not appear in the log.
                Common.Log.Error("", e);
                return null;
            }
        }
        /// <summary>
        /// 服务预约
        /// </summary>
        private static string GetServiceBooking()
        {
            try
            {
                // Same two-row layout as the goods window, but the content row is much shorter.
                List<List<Prilarix.ExControl.Models.JwCModel>> list = new List<List<Prilarix.ExControl.Models.JwCModel>>();

                // The content row holds only three entries: a left text, a right text and one URL
                // field, all taken from the service booking editor's columns.
                List<Prilarix.ExControl.Models.JwCModel> list1 = new List<Prilarix.ExControl.Models.JwCModel>() {
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExText, Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Text_text_1,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExText.KeyFontSize, "12"},{ Prilarix.ExControl.Models.ExText.KeyForeground, "#666666"},{ Prilarix.ExControl.Models.ExText.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Left.ToString()}}),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExText, Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Text_text_2,new Dictionary<string, string> { { Prilarix.ExControl.Models.ExText.KeyFontSize, "12"},{ Prilarix.ExControl.Models.ExText.KeyForeground, "#666666"},{ Prilarix.ExControl.Models.ExText.KeyHorizontalAlignment, System.Windows.HorizontalAlignment.Right.ToString()}}),
                    GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExUrl, Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Url_link_1,DefaultTargetUrlDic()),

                };

                list.Add(list1);
                List<Prilarix.ExControl.Models.JwCModel> list2 = new List<Prilarix.ExControl.Models.JwCModel>();
                // The settings row reuses the ComponentLongChainEditor columns and the same
                // "系统商品橱窗" dropdown title as the goods window, so both layouts produce identical
                // settings rows.
                list2.Add(GetTemplateModel(Prilarix.ExControl.Models.EContentType.ExDropdown, Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentLevel, new Dictionary<string, string> { { Prilarix.ExControl.Models.ExDropdown.KeyItemDesc, "6" } }, "系统商品橱窗"));
                list2.Add(GetPauseCheckBox(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Pause));
                list2.Add(GetStatusText(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Status));
                list.Add(list2);
                // If serialization throws here, the catch below logs the exception and the method
                // returns null.
                return MyJson.SerializeObject(list);
            }
            catch (System.Exception e)
            {

                // This catch matches the goods window method: it logs the exception with an empty
                // message and returns null to the caller.
                Common.Log.Error("", e);
                return null;
            }
        }

        /// <summary>
        /// Builds one layout entry. The Cid is the content type enum name joined to the column name
        /// with an underscore, so two entries built from the same type and column get the same Cid.
        /// When dic is omitted, ContentPropertys stays null.
        /// </summary>
        private static Prilarix.ExControl.Models.JwCModel GetTemplateModel(Prilarix.ExControl.Models.EContentType contentType, Prilarix.Data.V3.Column column, Dictionary<string, string> dic = null,string title="")
        {
            // A null or empty title falls back to column.Title. For example, passing "系统商品橱窗"
            // overrides the column's title, while passing the default "" keeps it.
            var jwC = new Prilarix.ExControl.Models.JwCModel()
            {
                ContentType = contentType,
                Title = (string.IsNullOrEmpty(title) ? column.Title : title),
                Cid = $"{contentType}_{column.Name}",
                ContentPropertys = dic
            };

            return jwC;
        }
        /// <summary>
        /// 组件不自动打开
        /// </summary>
        private static Prilarix.ExControl.Models.JwCModel GetPauseCheckBox(Prilarix.Data.V3.SqlColumn column)
        {
            // The Cid prefix comes from typeof(ExCheckBox).Name, not from the EContentType value,
            // so it follows the class name. The checkbox choices come from
            // CommonDataSource.GetPauseDataSource and are serialized to JSON under KeySourse.
            var jwC = new Prilarix.ExControl.Models.JwCModel()
            {
                ContentType = Prilarix.ExControl.Models.EContentType.ExCheckBox,
                Title = column.Title,
                Cid = $"{typeof(Prilarix.ExControl.Models.ExCheckBox).Name}_{column.Name}",
                ContentPropertys = new Dictionary<string, string>() { { Prilarix.ExControl.Models.ExCheckBox.KeySourse, Prilarix.Common.MyJson.SerializeObject(Prilarix.HuiChuan.Client.Common.CommonDataSource.GetPauseDataSource()) } }
            };

            return jwC;
        }
        /// <summary>
        /// 显示模式
        /// </summary>
        private static Prilarix.ExControl.Models.JwCModel GetShowModelCheckBox(Prilarix.Data.V3.SqlColumn column)
        {
            // Builds the same checkbox shape as the pause builder, but its options come from
            // GetShowModelDataSource. Neither method in this file calls it; only OpeationStyle
            // builds the same entry inline.
            var jwC = new Prilarix.ExControl.Models.JwCModel()
            {
                ContentType = Prilarix.ExControl.Models.EContentType.ExCheckBox,
                Title = column.Title,
                Cid = $"{typeof(Prilarix.ExControl.Models.ExCheckBox).Name}_{column.Name}",
                ContentPropertys = new Dictionary<string, string>() { { Prilarix.ExControl.Models.ExCheckBox.KeySourse, Prilarix.Common.MyJson.SerializeObject(Prilarix.HuiChuan.Client.Common.CommonDataSource.GetShowModelDataSource()) } }
            };

            return jwC;
        }
        /// <summary>
        /// 状态
        /// </summary>
        private static Prilarix.ExControl.Models.JwCModel GetStatusText(Prilarix.Data.V3.SqlColumn column)
        {
            // The content type is ExLabel, but the Cid prefix is still the ExCheckBox type name.
            // Any lookup by Cid must therefore expect that prefix for status labels too.
            var jwC = new Prilarix.ExControl.Models.JwCModel()
            {
                ContentType = Prilarix.ExControl.Models.EContentType.ExLabel,
                Title = column.Title,
                Cid = $"{typeof(Prilarix.ExControl.Models.ExCheckBox).Name}_{column.Name}"
            };

            return jwC;
        }
        /// <summary>
        /// H5客服
        /// </summary>
        private static Prilarix.ExControl.Models.JwCModel GetTelPhoneCheckBox(Prilarix.Data.V3.SqlColumn column)
        {
            // The title is the fixed text "客服功能" and not column.Title, so only the column's Name
            // affects this entry, through its Cid.
            var jwC = new Prilarix.ExControl.Models.JwCModel()
            {
                ContentType = Prilarix.ExControl.Models.EContentType.ExCheckBox,
                Title = "客服功能",
                Cid = $"{typeof(Prilarix.ExControl.Models.ExCheckBox).Name}_{column.Name}",
                ContentPropertys = new Dictionary<string, string>() { { Prilarix.ExControl.Models.ExCheckBox.KeySourse, Prilarix.Common.MyJson.SerializeObject(Prilarix.HuiChuan.Client.Common.CommonDataSource.GetTelPhoneDataSource()) } }
            };

            return jwC;
        }
        /// <summary>
        /// 样式处理
        /// </summary>
        private static string OpeationStyle(List<Prilarix.ExControl.Models.JwCModel> jwCs, Prilarix.Data.V3.SqlColumn pauseColumn = null, Prilarix.Data.V3.SqlColumn showModelColumn = null,
            Prilarix.Data.V3.SqlColumn statusColumn = null, Prilarix.Data.V3.SqlColumn telPhoneColumn = null)
        {
            // The returned JSON always holds the caller's jwCs as its first row, even when no
            // optional column is given.
            List<List<Prilarix.ExControl.Models.JwCModel>> list = new List<List<Prilarix.ExControl.Models.JwCModel>>();
            // Inserting at index 0 of an empty list places jwCs first, just as Add would.
            list.Insert(0, jwCs);

            // The settings row is built only when both pauseColumn and statusColumn are given. If
            // either is null, showModelColumn and telPhoneColumn are ignored and the output has a
            // single row.
            if (pauseColumn != null && statusColumn != null)
            {
                List<Prilarix.ExControl.Models.JwCModel> list1 = new List<Prilarix.ExControl.Models.JwCModel>();

                if (pauseColumn != null)
                {
                    // Same shape as the GetPauseCheckBox output, built inline here.
                    list1.Add(new Prilarix.ExControl.Models.JwCModel()
                    {
                        ContentType = Prilarix.ExControl.Models.EContentType.ExCheckBox,
                        Title = pauseColumn.Title,
                        Cid = $"{typeof(Prilarix.ExControl.Models.ExCheckBox).Name}_{pauseColumn.Name}",
                        ContentPropertys = new Dictionary<string, string>() { { Prilarix.ExControl.Models.ExCheckBox.KeySourse, Prilarix.Common.MyJson.SerializeObject(Prilarix.HuiChuan.Client.Common.CommonDataSource.GetPauseDataSource()) } }
                    });
                }
                // The show-mode checkbox goes after the pause checkbox, before the status label,
                // and only when its column is given.
                if (showModelColumn != null)
                {
                    list1.Add(new Prilarix.ExControl.Models.JwCModel()
                    {
                        ContentType = Prilarix.ExControl.Models.EContentType.ExCheckBox,
                        Title = showModelColumn.Title,
                        Cid = $"{typeof(Prilarix.ExControl.Models.ExCheckBox).Name}_{showModelColumn.Name}",
                        ContentPropertys = new Dictionary<string, string>() { { Prilarix.ExControl.Models.ExCheckBox.KeySourse, Prilarix.Common.MyJson.SerializeObject(Prilarix.HuiChuan.Client.Common.CommonDataSource.GetShowModelDataSource()) } }
                    });
                }
                // The status label always goes after pause and show mode. It takes the ExCheckBox
                // Cid prefix and has no properties, the same as GetStatusText.
                if (statusColumn != null)
                {
                    list1.Add(new Prilarix.ExControl.Models.JwCModel()
                    {
                        ContentType = Prilarix.ExControl.Models.EContentType.ExLabel,
                        Title = statusColumn.Title,
                        Cid = $"{typeof(Prilarix.ExControl.Models.ExCheckBox).Name}_{statusColumn.Name}"
                    });
                }

                // The telephone checkbox, when present, goes last in the settings row. Its title
                // is the fixed "客服功能".
                if (telPhoneColumn != null)
                {
                    var jwC = new Prilarix.ExControl.Models.JwCModel()
                    {
                        ContentType = Prilarix.ExControl.Models.EContentType.ExCheckBox,
                        Title = "客服功能",
                        Cid = $"{typeof(Prilarix.ExControl.Models.ExCheckBox).Name}_{telPhoneColumn.Name}",
                        ContentPropertys = new Dictionary<string, string>() { { Prilarix.ExControl.Models.ExCheckBox.KeySourse, Prilarix.Common.MyJson.SerializeObject(Prilarix.HuiChuan.Client.Common.CommonDataSource.GetTelPhoneDataSource()) } }
                    };
                    list1.Add(jwC);
                }
                // Example: with pause and status columns given and no show-mode or telephone
                // column, this row has two entries, pause checkbox then status label. With all
                // four given, it has four entries.
                list.Add(list1);
            }

            // Unlike the two editor builders, this method has no try/catch, so a serialization
            // error reaches the caller as an exception instead of a null return.
            return MyJson.SerializeObject(list);
        }
    }
}
