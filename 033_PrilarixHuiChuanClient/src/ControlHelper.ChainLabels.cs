/*
 * Builds, for four chain and label component editors, a JSON description of a two-column layout.
 * Each method fills a list of column lists with JwCModel entries made by TextGetModel,
 * CommonColumnGetModel and StatusColumnGetModel. The first column holds the component's content
 * texts and link URLs, and the second holds a level, pause and status column. The nested list is
 * then serialized with MyJson.SerializeObject. No state is shared between the methods, and each
 * call builds new lists. Any exception is logged with an error code specific to the method, and
 * null is returned, so callers have to handle a null result.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        #region Length Long Chain

        /// <summary>
        /// Returns the layout for the long-chain component, whose first column has one text entry
        /// followed by one URL entry.
        /// </summary>
        private static string LengthLongChain()
        {
            try
            {
                // The outer list index is the column position and each inner list's order is the
                // entry order within that column, so this serializes as an array of arrays, e.g.
                // [[text, url], [level, pause, status]].
                var cols = new List<List<JwCModel>>();
                // The text entry is aligned left and top and uses the multi-line show-all
                // overflow, while the URL entry takes its options from DefaultTargetUrlDic instead
                // of an inline dictionary.
                var col1 = new List<JwCModel>
                {
                    TextGetModel(EContentType.文本, ComponentLongChainEditor.Text,
                        new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.URL, ComponentLongChainEditor.Click_url, DefaultTargetUrlDic()),
                };

                // Adding col1 first makes the content column the first element of the serialized
                // array; swapping the Add calls would swap the columns.
                cols.Add(col1);

                var col2 = new List<JwCModel>();
                // The level entry uses the 取值列名 content type with the default color and passes an
                // extra string argument to TextGetModel, which the text entries do not.
                col2.Add(TextGetModel(EContentType.取值列名, ComponentLongChainEditor.ComponentLevel, new Dictionary<string, string> { { JwCModel.COLOR, JwCModel.DefaultColor } }, "请选择组件层级"));
                col2.Add(CommonColumnGetModel(ComponentLongChainEditor.Pause));
                col2.Add(StatusColumnGetModel(ComponentLongChainEditor.Status));
                cols.Add(col2);

                // Serialization runs inside the try block, so a failure while serializing also
                // ends in the catch and yields null, not a partial string.
                return MyJson.SerializeObject(cols);
            }
            catch (Exception ex)
            {
                // Each method logs with its own code, 0000011 through 0000014 in file order, which
                // is the only way to tell which layout failed.
                LogHelper.HuichuanWriteLog.Error("错误0000011", ex);
              
                // On failure the result is null rather than an empty string or an empty JSON
                // array.
                return null;
            }
           
        }
        #endregion
        #region Length Label Long Chain
        /// <summary>
        /// Returns the layout for the short label chain, whose first column has seven entries: a
        /// leading text, then three text and URL pairs for the three rows.
        /// </summary>
        private static string ShortLabelChain()
        {
            try
            {

           

            var cols = new List<List<JwCModel>>();

            // Each URL entry follows the text it belongs to, so the order text_1, link_1, url_1,
            // link_2, url_2, link_3, url_3 must be kept when adding or removing rows.
            var col1 = new List<JwCModel>
            {
                TextGetModel(EContentType.文本, ComponentShortlabelchainEditor.Text_text_1,
                    new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),

                TextGetModel(EContentType.文本, ComponentShortlabelchainEditor.Text_link_1,
                    new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),

                TextGetModel(EContentType.URL, ComponentShortlabelchainEditor.Url_link_1, DefaultTargetUrlDic()),

                // 第二行

                 TextGetModel(EContentType.文本, ComponentShortlabelchainEditor.Text_link_2,
                    new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),

                TextGetModel(EContentType.URL, ComponentShortlabelchainEditor.Url_link_2, DefaultTargetUrlDic()),

                // 第三行

                 TextGetModel(EContentType.文本, ComponentShortlabelchainEditor.Text_link_3,
                    new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),

                TextGetModel(EContentType.URL, ComponentShortlabelchainEditor.Url_link_3, DefaultTargetUrlDic()),

            };

            cols.Add(col1);

            // This second column is built from ComponentLongChainEditor members, not
            // ComponentShortlabelchainEditor ones, so it is identical to the one in
            // LengthLongChain.
            var col2 = new List<JwCModel>
            {
                TextGetModel(EContentType.取值列名, ComponentLongChainEditor.ComponentLevel, new Dictionary<string, string> { { JwCModel.COLOR, JwCModel.DefaultColor } }, "请选择组件层级"),
                CommonColumnGetModel(ComponentLongChainEditor.Pause),
                StatusColumnGetModel(ComponentLongChainEditor.Status),
            };

            // As in the other methods, the content column comes first and this column second.
            cols.Add(col2);

            return MyJson.SerializeObject(cols);
        }
            catch (Exception ex)
            {
                // A failure here is logged under code 0000012.
                LogHelper.HuichuanWriteLog.Error("错误0000012", ex);

                // On failure the method returns null, like the other methods in this file.
                return null;
            }
    }
        #endregion
        #region HotGuideChainEditor
        /// <summary>
        /// Returns the hot-guide layout, whose first column holds fifteen entries in three groups:
        /// six texts then a URL, three texts then a URL, and three texts then a URL.
        /// </summary>
        private static string HotGuide()
        {
            try
            {
                var cols = new List<List<JwCModel>>();

                // Every text entry here uses the same left, top and show-all overflow options, and
                // each group's URL closes that group, so adding a text to a group means inserting
                // it before that group's URL.
                var col1 = new List<JwCModel>
                {
                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_1, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_2, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_3, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_4, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_5, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_6, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),

                    TextGetModel(EContentType.URL, ComponentHotGuideEditor.Url_link_1, DefaultTargetUrlDic()),

                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_7, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_8, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_9, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),

                    TextGetModel(EContentType.URL, ComponentHotGuideEditor.Url_link_2, DefaultTargetUrlDic()),

                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_10, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_11, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.文本, ComponentHotGuideEditor.Text_text_12, new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),

                    TextGetModel(EContentType.URL, ComponentHotGuideEditor.Url_link_3, DefaultTargetUrlDic()),
                 
                };

                cols.Add(col1);

                // The trailing column again uses ComponentLongChainEditor's level, pause and
                // status members, matching the other three methods.
                var col2 = new List<JwCModel>
                {
                    TextGetModel(EContentType.取值列名, ComponentLongChainEditor.ComponentLevel, new Dictionary<string, string> { { JwCModel.COLOR, JwCModel.DefaultColor } }, "请选择组件层级"),
                    CommonColumnGetModel(ComponentLongChainEditor.Pause),
                    StatusColumnGetModel(ComponentLongChainEditor.Status),
                };

                cols.Add(col2);

                // With fifteen entries in the first column and three in the second, the serialized
                // result has two arrays of lengths 15 and 3.
                return MyJson.SerializeObject(cols);
            }
            catch (Exception ex)
            {
                // A failure here is logged under code 0000013.
                LogHelper.HuichuanWriteLog.Error("错误0000013", ex);

                return null;
            }
        }

        #endregion
        #region LongLabelChainEditor
        /// <summary>
        /// Returns the long-label layout, whose first column has two text entries and one URL.
        /// </summary>
        private static string LongLabel()
        {
            try
            {
                var cols = new List<List<JwCModel>>();

                // The second text is the only entry in this file that uses
                // OverflowMultiLineHideSome instead of OverflowMultiLineShowAll, so its overflow
                // setting differs from the first text's.
                var col1 = new List<JwCModel>
                {
                    TextGetModel(EContentType.文本, ComponentLongLabelChainEditor.Text_text_1,
                        new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineShowAll } }),
                    TextGetModel(EContentType.文本, ComponentLongLabelChainEditor.Text_text_2,
                        new Dictionary<string, string> { { JwCModel.ALIGN, JwCModel.AlignLeft }, { JwCModel.VERTICAL_ALIGN, JwCModel.VerticalAlignTop }, { JwCModel.OVERFLOW, JwCModel.OverflowMultiLineHideSome } }),
                    TextGetModel(EContentType.URL, ComponentLongLabelChainEditor.Url_link_1, DefaultTargetUrlDic()),
                };

                cols.Add(col1);

                // This is the same level, pause and status column as in the other methods, built
                // from ComponentLongChainEditor members.
                var col2 = new List<JwCModel>
                {
                    TextGetModel(EContentType.取值列名, ComponentLongChainEditor.ComponentLevel, new Dictionary<string, string> { { JwCModel.COLOR, JwCModel.DefaultColor } }, "请选择组件层级"),
                    CommonColumnGetModel(ComponentLongChainEditor.Pause),
                    StatusColumnGetModel(ComponentLongChainEditor.Status),
                };

                cols.Add(col2);

                // The result is a JSON array of two arrays, with lengths 3 and 3.
                return MyJson.SerializeObject(cols);
            }
            catch (Exception ex)
            {
                // A failure here is logged under code 0000014 before null is returned.
                LogHelper.HuichuanWriteLog.Error("错误0000014", ex);

                return null;
            }
        }
        #endregion
    }
}
