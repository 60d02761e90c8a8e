/*
 * Builds the editor-control configuration JSON for three goods components: goods chain, goods
 * content details and goods hologram. Each method fills a list with two inner lists of JwCModel
 * entries and serializes it with MyJson. The first inner list holds the text, URL and image fields
 * of that component's own editor table. The second holds the level, pause and status entries, and
 * in all three methods these come from ComponentLongChainEditor cast to ComponentTable. Any
 * exception is logged through Client.作品数据.日志, and the method returns null instead of JSON.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl.Models;
using log4net;
using System;
using System.Collections.Generic;

namespace Prilarix.LanmeNia.Client
{
    public partial class ControlHelper
    {
        #region 生成商品链控件配置Json
        /// <summary>
        /// 生成商品链控件配置Json
        /// </summary>
        private static string GenerateGoodsChainControlJson()
        {
            // The try covers list building, the ComponentTable casts and serialization, so any
            // failure in them ends in the catch below rather than reaching the caller.
            try
            {
                // Outer list of groups; the order of Add calls fixes the JSON shape as an array of
                // two arrays, with index 0 for the field entries and index 1 for the editor
                // entries.
                List<List<JwCModel>> source = new List<List<JwCModel>>();

                // Eleven entries in order: Text_text_1 to Text_text_9, then Url_link_1, then
                // Image_url_picture_1. Every text entry carries the same three keys (关键帧设置, 内容,
                // 混合模式) under group 常规. Only the values differ: text 1 uses 正常_标题 for 混合模式, and
                // texts 5 and 7 use 正常_描述.
                List<JwCModel> componentNumberList = new List<JwCModel>() {
                    {CreateJwCModel(EContentType.Text, ComponentGoodsCardEditor.Text_text_1, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.正常_标题 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsCardEditor.Text_text_2, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.正常 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsCardEditor.Text_text_3, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.填写_按钮上的义字_如果立即购买_购物车 },{ Strings.混合模式, Strings.正常 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsCardEditor.Text_text_4, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.填写_按钮上的义字_如果立即购买_购物车 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsCardEditor.Text_text_5, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.填写_按钮上的义字_如果立即购买_购物车 },{ Strings.混合模式, Strings.正常_描述 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsCardEditor.Text_text_6, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.填写_按钮上的义字_如果立即购买_购物车 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsCardEditor.Text_text_7, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.填写_按钮上的义字_如果立即购买_购物车 },{ Strings.混合模式, Strings.正常_描述 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsCardEditor.Text_text_8, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.填写_按钮上的义字_如果立即购买_购物车 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsCardEditor.Text_text_9, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.填写_按钮上的义字_如果立即购买_购物车 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Url, ComponentGoodsCardEditor.Url_link_1, DefaultTargetUrlDic(), Strings.常规)},
                    {CreateJwCModel(EContentType.图片, ComponentGoodsCardEditor.Image_url_picture_1, new Dictionary<string, string>{ {Strings.图片设置, Strings.样式1 },
                       { Strings.背景图片, Strings.样式1 },{ Strings.填充模式, Strings.平铺 },{ Strings.图片混合模式, Strings.正常_图片 },{ Strings.滤镜效果, Strings.无 } } , Strings.常规)},
                };
                // Group 0 is added first, so it serializes as the first inner array.
                source.Add(componentNumberList);

                // Group 1 holds entries taken from the shared long-chain editor table rather than
                // ComponentGoodsCardEditor.
                List<JwCModel> componentEditorList = new List<JwCModel>();

                // The cast needs ComponentLongChainEditor to be a ComponentTable. If it is another
                // type, InvalidCastException goes to the catch, and the whole method returns null
                // with nothing partly serialized. The level entry uses group 极简编辑器_区域控制 instead of
                // 常规.
                componentEditorList.Add(CreateJwCModel(EContentType.Level, ((ComponentTable)ComponentLongChainEditor).ComponentLevel, new Dictionary<string, string>
                                               { { Strings.关键帧设置_组键, Strings.组键设置 } }, Strings.极简编辑器_区域控制));
                // The pause and status entries are built by their own helpers from the same table,
                // and they are added after the level entry in that fixed order.
                componentEditorList.Add(CreatePause(((ComponentTable)ComponentLongChainEditor).Pause));
                componentEditorList.Add(CreateStatus(((ComponentTable)ComponentLongChainEditor).Status));
                source.Add(componentEditorList);
                // Serializes both groups at once; for this component the result is an outer array
                // holding 11 entries, then 3.
                return MyJson.SerializeObject(source);
            }
            catch (Exception e)
            {
                // Logs with a method-specific message so the three generators can be told apart in
                // the log.
                Client.作品数据.日志.Error(Strings.GenerateGoodsChainControlJson失败, e);
                // A null return is the only failure signal, so callers have to check for null
                // before using the JSON.
                return null;
            }
        }
        #endregion

        #region 生成商品详情控件配置Json
        /// <summary>
        /// 生成商品详情控件配置Json
        /// </summary>
        private static string GenerateGoodsContentDetailsControlJson()
        {
            try
            {
                // Same two-group layout as the goods chain method, differing only in the component
                // table and its field list.
                List<List<JwCModel>> source = new List<List<JwCModel>>();
                #region 编号
                // Eight entries, in order: Text_text_1, Text_text_2, Url_link_1, Text_text_3,
                // Text_text_4, Url_link_2, Image_url_picture_1, Image_url_picture_2. All four text
                // entries use 正常 for 混合模式, and both images carry the same five-key dictionary.
                List<JwCModel> componentNumberList = new List<JwCModel>() {
                    {CreateJwCModel(EContentType.Text, ComponentGoodsContentDetailsEditor.Text_text_1, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.填写_按钮上的义字_如果立即购买_购物车 },{ Strings.混合模式, Strings.正常 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsContentDetailsEditor.Text_text_2, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.填写_按钮上的义字_如果立即购买_购物车 },{ Strings.混合模式, Strings.正常 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Url, ComponentGoodsContentDetailsEditor.Url_link_1, DefaultTargetUrlDic(), Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsContentDetailsEditor.Text_text_3, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.填写_按钮上的义字_如果立即购买_购物车 },{ Strings.混合模式, Strings.正常 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsContentDetailsEditor.Text_text_4, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.填写_按钮上的义字_如果立即购买_购物车 },{ Strings.混合模式, Strings.正常 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Url, ComponentGoodsContentDetailsEditor.Url_link_2, DefaultTargetUrlDic(), Strings.常规)},
                    {CreateJwCModel(EContentType.图片, ComponentGoodsContentDetailsEditor.Image_url_picture_1, new Dictionary<string, string>{ {Strings.图片设置, Strings.样式1 },
                       { Strings.背景图片, Strings.样式1 },{ Strings.填充模式, Strings.平铺 },{ Strings.图片混合模式, Strings.正常_图片 },{ Strings.滤镜效果, Strings.无 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.图片, ComponentGoodsContentDetailsEditor.Image_url_picture_2, new Dictionary<string, string>{ {Strings.图片设置, Strings.样式1 },
                       { Strings.背景图片, Strings.样式1 },{ Strings.填充模式, Strings.平铺 },{ Strings.图片混合模式, Strings.正常_图片 },{ Strings.滤镜效果, Strings.无 } } , Strings.常规)},
                };
                // Index 0 of the serialized array: the eight ComponentGoodsContentDetailsEditor
                // field entries in the order listed.
                source.Add(componentNumberList);
                #endregion

                #region 编辑
                List<JwCModel> componentEditorList = new List<JwCModel>();

                // The editor group again reads from ComponentLongChainEditor, not from
                // ComponentGoodsContentDetailsEditor. A failed cast is caught below and yields
                // null.
                componentEditorList.Add(CreateJwCModel(EContentType.Level, ((ComponentTable)ComponentLongChainEditor).ComponentLevel, new Dictionary<string, string>
                                               { { Strings.关键帧设置_组键, Strings.组键设置 } }, Strings.极简编辑器_区域控制));
                componentEditorList.Add(CreatePause(((ComponentTable)ComponentLongChainEditor).Pause));
                componentEditorList.Add(CreateStatus(((ComponentTable)ComponentLongChainEditor).Status));
                source.Add(componentEditorList);
                #endregion
                // For this component the output is an outer array holding 8 entries, then 3.
                return MyJson.SerializeObject(source);
            }
            catch (Exception e)
            {
                // Uses its own failure message key, distinct from the other two generators.
                Client.作品数据.日志.Error(Strings.GenerateGoodsContentDetailsControlJson失败, e);
                return null;
            }
        }
        #endregion

        #region GenerateGoodsHologramControlJson
        /// <summary>
        /// Builds the hologram component's configuration in the same two-group shape as the other
        /// generators, returning null after logging if any step throws.
        /// </summary>
        private static string GenerateGoodsHologramControlJson()
        {
            try
            {
                List<List<JwCModel>> source = new List<List<JwCModel>>();
                #region 编号
                // Seven entries: Text_text_1 to Text_text_5, then Url_link_1, then
                // Image_url_picture_1. The 混合模式 value alternates: odd-numbered texts use 正常, and
                // texts 2 and 4 use 填写_按钮上的义字_如果立即购买_购物车.
                List<JwCModel> componentNumberList = new List<JwCModel>() {
                    {CreateJwCModel(EContentType.Text, ComponentGoodsHologramEditor.Text_text_1, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.正常 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsHologramEditor.Text_text_2, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.填写_按钮上的义字_如果立即购买_购物车 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsHologramEditor.Text_text_3, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.正常 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsHologramEditor.Text_text_4, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.填写_按钮上的义字_如果立即购买_购物车 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Text, ComponentGoodsHologramEditor.Text_text_5, new Dictionary<string, string>{ {Strings.关键帧设置, Strings.标题编辑 },
                       { Strings.内容, Strings.商品链 },{ Strings.混合模式, Strings.正常 } } , Strings.常规)},
                    {CreateJwCModel(EContentType.Url, ComponentGoodsHologramEditor.Url_link_1, DefaultTargetUrlDic(), Strings.常规)},
                    {CreateJwCModel(EContentType.图片, ComponentGoodsHologramEditor.Image_url_picture_1, new Dictionary<string, string>{ {Strings.图片设置, Strings.样式1 },
                       { Strings.背景图片, Strings.样式1 },{ Strings.填充模式, Strings.平铺 },{ Strings.图片混合模式, Strings.正常_图片 },{ Strings.滤镜效果, Strings.无 } } , Strings.常规)},
                };
                // Index 0 of the serialized array: the hologram field entries.
                source.Add(componentNumberList);
                #endregion

                #region 编辑
                List<JwCModel> componentEditorList = new List<JwCModel>();

                // As in the other two methods, the level, pause and status entries come from the
                // long-chain editor table, in level, pause, status order.
                componentEditorList.Add(CreateJwCModel(EContentType.Level, ((ComponentTable)ComponentLongChainEditor).ComponentLevel, new Dictionary<string, string>
                                               { { Strings.关键帧设置_组键, Strings.组键设置 } }, Strings.极简编辑器_区域控制));
                componentEditorList.Add(CreatePause(((ComponentTable)ComponentLongChainEditor).Pause));
                componentEditorList.Add(CreateStatus(((ComponentTable)ComponentLongChainEditor).Status));
                source.Add(componentEditorList);
                #endregion
                // For this component the output is an outer array holding 7 entries, then 3.
                return MyJson.SerializeObject(source);
            }
            catch (Exception e)
            {
                // Logs the exception with the hologram-specific message, then falls through to the
                // null return.
                Client.作品数据.日志.Error(Strings.GenerateGoodsHologramControlJson失败, e);
                return null;
            }
        }
        #endregion
    }
}
