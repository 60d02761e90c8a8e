/*
 * Builds, for a given component type, the settings string that drives its extended editor.
 * GetExtendEditorDataSource picks one of three private builders by component type. Each builder
 * lists the editable fields as JwCModel entries, each with a content type, a field identifier and
 * a string-to-string settings dictionary, and hands the list to ToEditorJson. Link fields take
 * their settings from DefaultTargetUrlDic or DefaultShowUrlDic, while text and image fields spell
 * out their limits inline. Each builder catches any exception, logs it and returns null, so a
 * caller can tell a failed build (null) from a type with no extended editor (empty string).
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// 组件的额外的控件的初始化
    /// </summary>
    public partial class ControlHelper
    {
        /// <summary>
        /// 通过组件类型获得对应的扩展编辑组件数据源
        /// </summary>
        /// <returns></returns>
        public static string GetExtendEditorDataSource(E_ComponentType _ce)
        {
            // Each listed case maps to exactly one builder. A new component type that needs an
            // extended editor must get its own case here, or it falls to the default branch and
            // gets an empty string.
            switch (_ce)
            {
                // E_ComponentType.产品单品 uses the product collection builder, whose fields come from
                // ComponentGoodsWindowEditor.
                case E_ComponentType.产品单品:
                    return GetProductCollectionDataSource();
                // E_ComponentType.服务预约 uses the fields defined by ComponentServiceBookingEditor.
                case E_ComponentType.服务预约:
                    return GetServiceBookingDataSource();
                // E_ComponentType.轮播搜索 uses the SEMTagAbstract builder. It is the only builder
                // that passes extra arguments to ToEditorJson.
                case E_ComponentType.轮播搜索:
                    return GetSEMTagAbstractDataSource();
                // 表单入口 is named explicitly but shares the default branch, so it returns the same
                // empty string as any value not listed.
                case E_ComponentType.表单入口:
                default:
                    // The result is empty, not null. Null only comes from a builder's catch block,
                    // so callers can handle "no extended editor" and "build failed" differently.
                    return string.Empty;
            }
        }

        /// <summary>
        /// 产品集 
        /// </summary>
        private static string GetProductCollectionDataSource()
        {
            // The whole build sits in one try block. A failure in any entry, in the pause
            // serialization or in ToEditorJson discards the entire result rather than returning
            // part of the list.
            try
            {
                // Seventeen entries: four repeated groups of a 170-wide text field, a 400-wide
                // text field and a link, then four image fields and a final Special pause entry.
                // The text fields here all share the MAX_LENGTH_20 and MAX_HEI_60 limits and
                // differ only in FixWidth. Each image uses the PIC_1_1 ratio, the 500 width and
                // height caps, and IsDetect set to Y, with Pot.PAUSE under IsRequired. The Special
                // entry stores the pause data source as a JSON string under Value, because the
                // dictionary only holds strings, and puts Pot.PAUSE under TableCell.
                var dataSource = new List<JwCModel>
                {
                    new JwCModel(EContentType.Text, ComponentGoodsWindowEditor.Text_text_1,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_170},
                        }),
                    new JwCModel(EContentType.Text, ComponentGoodsWindowEditor.Text_text_2,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_400},
                        }),
                    new JwCModel(EContentType.Link, ComponentGoodsWindowEditor.Url_link_1,
                        DefaultTargetUrlDic()),
                    new JwCModel(EContentType.Text, ComponentGoodsWindowEditor.Text_text_3,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_170},
                        }),
                    new JwCModel(EContentType.Text, ComponentGoodsWindowEditor.Text_text_4,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_400},
                        }),
                    new JwCModel(EContentType.Link, ComponentGoodsWindowEditor.Url_link_2,
                        DefaultTargetUrlDic()),
                    new JwCModel(EContentType.Text, ComponentGoodsWindowEditor.Text_text_5,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_170},
                        }),
                    new JwCModel(EContentType.Text, ComponentGoodsWindowEditor.Text_text_6,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_400},
                        }),
                    new JwCModel(EContentType.Link, ComponentGoodsWindowEditor.Url_link_3,
                        DefaultTargetUrlDic()),
                    new JwCModel(EContentType.Text, ComponentGoodsWindowEditor.Text_text_7,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_170},
                        }),
                    new JwCModel(EContentType.Text, ComponentGoodsWindowEditor.Text_text_8,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_400},
                        }),
                    new JwCModel(EContentType.Link, ComponentGoodsWindowEditor.Url_link_4,
                        DefaultTargetUrlDic()),
                    new JwCModel(EContentType.Image, ComponentGoodsWindowEditor.Image_url_picture_1,
                        new Dictionary<string, string>{
                            {EditModelKey.RatioType, EditModelValue.PIC_1_1},
                            {EditModelKey.MaxWei, EditModelValue.MAX_WEI_500},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_500},
                            {EditModelKey.IsDetect, EditModelValue.Y},
                            {EditModelKey.IsRequired, Pot.PAUSE},
                        }
                        ),
                    new JwCModel(EContentType.Image, ComponentGoodsWindowEditor.Image_url_picture_2,
                        new Dictionary<string, string>{
                            {EditModelKey.RatioType, EditModelValue.PIC_1_1},
                            {EditModelKey.MaxWei, EditModelValue.MAX_WEI_500},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_500},
                            {EditModelKey.IsDetect, EditModelValue.Y},
                            {EditModelKey.IsRequired, Pot.PAUSE},
                        }
                        ),
                    new JwCModel(EContentType.Image, ComponentGoodsWindowEditor.Image_url_picture_3,
                        new Dictionary<string, string>{
                            {EditModelKey.RatioType, EditModelValue.PIC_1_1},
                            {EditModelKey.MaxWei, EditModelValue.MAX_WEI_500},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_500},
                            {EditModelKey.IsDetect, EditModelValue.Y},
                            {EditModelKey.IsRequired, Pot.PAUSE},
                        }
                        ),
                    new JwCModel(EContentType.Image, ComponentGoodsWindowEditor.Image_url_picture_4,
                        new Dictionary<string, string>{
                            {EditModelKey.RatioType, EditModelValue.PIC_1_1},
                            {EditModelKey.MaxWei, EditModelValue.MAX_WEI_500},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_500},
                            {EditModelKey.IsDetect, EditModelValue.Y},
                            {EditModelKey.IsRequired, Pot.PAUSE},
                        }
                        ),
                    new JwCModel(EContentType.Special, ComponentGoodsWindowEditor.Pause, new Dictionary<string, string>
                    {
                        {EditModelKey.Value, MyJson.SerializeObject(CommonDataSource.GetPauseDataSource())},
                        {EditModelKey.TableCell, Pot.PAUSE }
                    })
                };

                // All four trailing arguments are null. Here the pause setting is an entry in the
                // list itself, whereas the SEMTagAbstract builder passes pause, show mode and
                // state through these parameters.
                return ToEditorJson(dataSource, null, null, null, null);
            }
            catch (Exception e)
            {
                // The exception is logged with it. The message names the product collection, so
                // log lines from the three builders can be told apart.
                Logger.Error("初始化 产品集 数据源 异常", e);
                // Returning null reports the failure to the caller of GetExtendEditorDataSource,
                // separate from the empty string of the default branch.
                return null;
            }
        }

        /// <summary>
        /// 服务预约 
        /// </summary>
        private static string GetServiceBookingDataSource()
        {
            // Same failure handling as the product collection builder: any exception gives a
            // logged error and null.
            try
            {
                // Four entries in this order. First come two text fields with the same length and
                // height limits but widths 372 and 370. Next is one link with the default
                // target-URL settings. Last is the Special pause entry, built exactly as in the
                // product collection, with the serialized pause data source under Value and
                // Pot.PAUSE under TableCell.
                var dataSource = new List<JwCModel>
                {
                    new JwCModel(EContentType.Text, ComponentServiceBookingEditor.Text_text_1,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_372},
                        }),
                    new JwCModel(EContentType.Text, ComponentServiceBookingEditor.Text_text_2,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_370},
                        }),
                    new JwCModel(EContentType.Link, ComponentServiceBookingEditor.Url_link_1,
                        DefaultTargetUrlDic()),
                    new JwCModel(EContentType.Special, ComponentServiceBookingEditor.Pause, new Dictionary<string, string>
                    {
                        { EditModelKey.Value, MyJson.SerializeObject(CommonDataSource.GetPauseDataSource())},
                        {EditModelKey.TableCell, Pot.PAUSE }
                    })
                };

                // As in the product collection builder, no extra arguments are passed, because the
                // pause entry is already part of the list.
                return ToEditorJson(dataSource, null, null, null, null);
            }
            catch (Exception e)
            {
                // The log message identifies the service booking builder so its failures can be
                // found apart from the other two.
                Logger.Error("初始化 服务预约 数据源 异常", e);
                // Null on failure, matching the other builders, so GetExtendEditorDataSource
                // passes it through unchanged.
                return null;
            }
        }

        /// <summary>
        /// 搜索轮播 
        /// </summary>
        private static string GetSEMTagAbstractDataSource()
        {
            // One try block covers the list and the ToEditorJson call, so any failure in either
            // gives null rather than a partial result.
            try
            {
                // Ten entries and no Special pause entry. Only the title and description fields
                // carry MinLength and WarnLength keys, both set to the same MAX_LENGTH_20 constant
                // used for MaxLength. A target link and a display link follow; the display link is
                // the only field in this file that uses DefaultShowUrlDic. Two tag groups then
                // repeat a 370-wide, 60-high heading, a 360-wide, 80-high text field and a link.
                var dataSource = new List<JwCModel>
                {
                    new JwCModel(EContentType.Text, SEMTagAbstractEditor.Title,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_280},
                            {EditModelKey.MinLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.WarnLength, EditModelValue.MAX_LENGTH_20},
                        }),
                    new JwCModel(EContentType.Text, SEMTagAbstractEditor.DescText,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_400},
                            {EditModelKey.MinLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.WarnLength, EditModelValue.MAX_LENGTH_20},
                        }),
                    new JwCModel(EContentType.Link, SEMTagAbstractEditor.TargetUrl,
                        DefaultTargetUrlDic()),
                    new JwCModel(EContentType.Link, SEMTagAbstractEditor.ShowUrl,
                        DefaultShowUrlDic()),
                    new JwCModel(EContentType.Text, SEMTagAbstractEditor.Tag1H1,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_370},
                        }),
                    new JwCModel(EContentType.Text, SEMTagAbstractEditor.Text1,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_80},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_360},
                        }),
                    new JwCModel(EContentType.Link, SEMTagAbstractEditor.TargetUrl1,
                        DefaultTargetUrlDic()),
                    new JwCModel(EContentType.Text, SEMTagAbstractEditor.Tag2H1,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_60},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_370},
                        }),
                    new JwCModel(EContentType.Text, SEMTagAbstractEditor.Text2,
                        new Dictionary<string, string>
                        {
                            {EditModelKey.MaxLength, EditModelValue.MAX_LENGTH_20},
                            {EditModelKey.MaxHei, EditModelValue.MAX_HEI_80},
                            {EditModelKey.FixWidth, EditModelValue.FIXED_WIDTH_360},
                        }),
                    new JwCModel(EContentType.Link, SEMTagAbstractEditor.TargetUrl2,
                        DefaultTargetUrlDic()),
                };

                // This is the only call in this file that fills the extra parameters. The pause,
                // show mode and state identifiers from SEMTagAbstractEditor go in the first three,
                // and the fourth stays null. The list above has no pause entry, so the pause
                // setting reaches ToEditorJson only through this argument.
                return ToEditorJson(dataSource, SEMTagAbstractEditor.Pause, SEMTagAbstractEditor.ShowMode, SEMTagAbstractEditor.State, null);
            }
            catch (Exception e)
            {
                // The log message names SEMTagAbstract so this builder's failures can be told
                // apart in the log.
                Logger.Error("初始化 SEMTagAbstract数据源 异常", e);
                // Null on failure, as in the other two builders.
                return null;
            }
        }
    }
}
