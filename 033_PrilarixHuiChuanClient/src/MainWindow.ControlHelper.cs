/*
 * Builds the script text for four editor components (short chain, short label chain, hot guide and
 * long label chain) by listing one JwCModel per editor field and handing that list to CombJs. Each
 * builder creates its models through CreateModel with a content type, a field key from the
 * matching editor class and a style dictionary. Every text field uses font size "24" and font
 * family "宋体", aligned right or left. Every link field takes DefaultTargetUrlDic(). Each list ends
 * with a pause field. Any exception is logged and the builder returns null, so callers must handle
 * a null script.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using Prilarix.ExControl.Models;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        // 短链组件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildShortChainJs()
        {
            // Building the lists also runs CreateModel, DefaultTargetUrlDic and the pause data
            // serialization, so a failure in any of them, as well as in CombJs, lands in the catch
            // below.
            try
            {
                // Three fields in order: one left-aligned text, its click URL, then the pause
                // setting. A List keeps this insertion order when it reaches CombJs.
                List<JwCModel> components = new List<JwCModel>
    {
        CreateModel(EContentType.Text, ComponentShortChainEditor.Text, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Url, ComponentShortChainEditor.Click_url, DefaultTargetUrlDic()),
        CreateModel(EContentType.Pause, ComponentShortChainEditor.Pause, new Dictionary<string, string>
        {
            { nameof(PauseEditer.TbPauseColor), MyJson.SerializeObject(Common.CommonDataSource.GetPauseDataSource()) },
            { nameof(PauseEditer.TbPauseNormalColor), "Black" }
        })
    };
                // CombJs gets the whole ordered list and its string is returned unchanged; a null
                // from CombJs would pass straight through.
                return CombJs(components);
            }
            catch (Exception ex)
            {
                // NoInlining keeps this method as its own frame, so the logged stack trace names
                // this builder.
                AppLogger.Logger.Error("Error in short chain FuncBase 短链组件生成异常！", ex);
                // Null marks a failed build; the exception is not rethrown.
                return null;
            }
        }

        // 短标签链组件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildShortLabelChainJs()
        {
            // As in the other builders, anything thrown while the component list is built is
            // caught here, not only errors from CombJs.
            try
            {
                // Eight fields: a right-aligned leading text, then three text-and-URL pairs
                // (Text_link_n followed by Url_link_n, n = 1 to 3), then the pause setting. The
                // pause color list is fetched and serialized to JSON each time this runs.
                List<JwCModel> components = new List<JwCModel>
    {
        CreateModel(EContentType.Text, ComponentShortlabelchainEditor.Text_text_1, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "right" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Text, ComponentShortlabelchainEditor.Text_link_1, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Url, ComponentShortlabelchainEditor.Url_link_1, DefaultTargetUrlDic()),
        CreateModel(EContentType.Text, ComponentShortlabelchainEditor.Text_link_2, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Url, ComponentShortlabelchainEditor.Url_link_2, DefaultTargetUrlDic()),
        CreateModel(EContentType.Text, ComponentShortlabelchainEditor.Text_link_3, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Url, ComponentShortlabelchainEditor.Url_link_3, DefaultTargetUrlDic()),
        CreateModel(EContentType.Pause, ComponentShortlabelchainEditor.Pause, new Dictionary<string, string>
        {
            { nameof(PauseEditer.TbPauseColor), MyJson.SerializeObject(Common.CommonDataSource.GetPauseDataSource())},
            { nameof(PauseEditer.TbPauseNormalColor), "Black" }
        })
    };
                // Same hand-off as the other builders: the ordered list goes to CombJs and its
                // result is returned.
                return CombJs(components);
            }
            catch (Exception ex)
            {
                // Logs the exception with the short label chain message; the caller only sees
                // null.
                AppLogger.Logger.Error("Error in short label chain FuncBase 短标签链生成异常！", ex);
                // Callers must treat null as a build failure.
                return null;
            }
        }

        // 热门引导组件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildHotGuideJs()
        {
            // The list below is the largest of the four. A typo in any key or editor field
            // surfaces only at run time, and then only if it throws.
            try
            {
                // Sixteen fields: texts 1 to 3 aligned right, texts 4 to 6 aligned left, then
                // Url_link_1; texts 7 to 9, then Url_link_2; texts 10 to 12, then Url_link_3; and
                // last the pause setting. So each URL follows a group of three texts: 6 + 1 + 3 +
                // 1 + 3 + 1 + 1 = 16.
                List<JwCModel> components = new List<JwCModel>
    {
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_1, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "right" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_2, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "right" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_3, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "right" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_4, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_5, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },{ nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_6, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Url, ComponentHotGuideEditor.Url_link_1, DefaultTargetUrlDic()),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_7, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_8, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_9, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Url, ComponentHotGuideEditor.Url_link_2, DefaultTargetUrlDic()),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_10, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_11, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Text, ComponentHotGuideEditor.Text_text_12, new Dictionary<string, string>
        {
            { nameof(TextEditer.FontSize), "24" },
            { nameof(TextEditer.TextAlign), "left" },
            { nameof(TextEditer.FontFamily), "宋体" }
        }),
        CreateModel(EContentType.Url, ComponentHotGuideEditor.Url_link_3, DefaultTargetUrlDic()),
        CreateModel(EContentType.Pause, ComponentHotGuideEditor.Pause, new Dictionary<string, string>
        {
            { nameof(PauseEditer.TbPauseColor), MyJson.SerializeObject(Common.CommonDataSource.GetPauseDataSource())},
            { nameof(PauseEditer.TbPauseNormalColor), "Black" }
        })
    };
                // Passes all sixteen models to CombJs in the order listed above.
                return CombJs(components);
            }
            catch (Exception ex)
            {
                // Logs the hot guide failure with the exception attached before falling back to
                // null.
                AppLogger.Logger.Error("Error in hot guide FuncBase 热门引导生成异常！", ex);
                // Null is the only failure signal returned.
                return null;
            }
        }

        // 长标签链组件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildLongLabelChainJs()
        {
            // Failures in CreateModel, DefaultTargetUrlDic, the pause serialization or CombJs are
            // all handled by the catch below.
            try
            {
                // Four fields: a right-aligned leading text, a left-aligned second text, one link
                // URL and the pause setting. This is the same layout as the short label chain with
                // only one text-and-URL pair.
                List<JwCModel> components = new List<JwCModel>
    {
                CreateModel(EContentType.Text, ComponentLongLabelChainEditor.Text_text_1, new Dictionary<string, string>
                {
                    { nameof(TextEditer.FontSize), "24" },
                    { nameof(TextEditer.TextAlign), "right" },
                    { nameof(TextEditer.FontFamily), "宋体" }
                }),
                CreateModel(EContentType.Text, ComponentLongLabelChainEditor.Text_text_2, new Dictionary<string, string>
                {
                    { nameof(TextEditer.FontSize), "24" },
                    { nameof(TextEditer.TextAlign), "left" },{ nameof(TextEditer.FontFamily), "宋体" }
                }),
                CreateModel(EContentType.Url, ComponentLongLabelChainEditor.Url_link_1, DefaultTargetUrlDic()),
                CreateModel(EContentType.Pause, ComponentLongLabelChainEditor.Pause,new Dictionary<string, string>
                {
                    { nameof(PauseEditer.TbPauseColor), MyJson.SerializeObject(Common.CommonDataSource.GetPauseDataSource())},
                    { nameof(PauseEditer.TbPauseNormalColor), "Black" }
                })
    };
                // The four-model list goes to CombJs and its string is returned.
                return CombJs(components);
            }
            catch (Exception ex)
            {
                // Logs the long label chain failure together with the exception.
                AppLogger.Logger.Error("Error in long label chain FuncBase 长标签链生成异常！", ex);
                // Returns null so the caller can tell the script was not built.
                return null;
            }
        }
    }
}
