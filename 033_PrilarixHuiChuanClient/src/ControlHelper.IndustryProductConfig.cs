/*
 * Builds the control-configuration strings for three SEM editors in the partial ControlHelper
 * class: the industry brand site, product details and panorama editors. Each builder follows the
 * same path. It creates one JwCModel per editor field through NewJwCModel, passing a content type,
 * the field, an attribute dictionary and a final string. It then hands the list, together with
 * that editor's Pause, ShowMode and State values and a trailing null, to BuildCidData and returns
 * the resulting string. Any exception raised while building the list or inside BuildCidData is
 * logged and turned into a null return, so callers must handle null as the failure signal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Prilarix.ExControl.Models;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {

       #region 
        /// <summary>
        /// SEM高级版-企业品牌站-控件配置
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private static string BuildIndustrySeniorConfig()
        {
            // Because of NoInlining, this method stays as its own frame in the stack trace of any
            // logged exception. The result is either BuildCidData's string or null. The initial
            // empty string is never returned, because the try path overwrites it and the catch
            // path returns null.
            string localItem = "";
            // The try block covers the dictionary initializers as well as BuildCidData. A
            // collection initializer calls Dictionary.Add, which throws on a duplicate key. If two
            // indices passed to RCI7UiLdhuU in one dictionary yielded equal key strings, that
            // exception would end in the catch below and return null.
            try
            {
                // There are six entries: Title and Desctext as Text, Targeturl and Showurl as
                // Link, Picimg as Picture and Telphone as Telephone. Title and Desctext share the
                // key indices 728, 768, 792, 816 and 858. They differ only in the values for 768
                // (784 vs 1206) and 792 (1054 vs 1794). The two Link entries take their attributes
                // from DefaultTargetUrlDic and DefaultShowUrlDic rather than inline dictionaries.
                // Telphone is the only entry here with a one-key dictionary (3766 to 3786) and a
                // non-empty final argument (index 3820).
                localItem = BuildCidData(new List<JwCModel>
                {
                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(784) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1054)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(816), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(858), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        } }, ""),

                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1206) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1794)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(816), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(858), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        } }, ""),

                    NewJwCModel(EContentType.Link, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl, DefaultTargetUrlDic(), ""),
                    NewJwCModel(EContentType.Link, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl, DefaultShowUrlDic(), ""),
                    NewJwCModel(EContentType.Picture, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1228), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1382) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1252), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1382) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1278), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1294)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1312), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1334)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1344), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(984)
                        } }, ""),

                    NewJwCModel(EContentType.Telephone, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone,   new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(3766), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(3786) }
                    } , GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(3820))
                }, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Pause,
                Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.ShowMode,
                Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.State, null);

                // This is reached only when BuildCidData returned without throwing, so localItem
                // holds whatever it produced.
                return localItem;
            }
            catch (Exception ex)
            {
                // The message index 4964 belongs to this builder, so log entries can be traced
                // back to the industry configuration. The exception object is passed along so its
                // stack trace is kept.
                Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(4964), ex);
                // Null, not an empty string, tells callers that no configuration could be built.
                return null;
            }
        }

        /// <summary>
        /// SEM高级版-产品详情-控件配置
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private static string BuildProductDetailsConfig()
        {
            // This follows the same shape as BuildIndustrySeniorConfig and the same
            // null-on-failure rule. The list is longer and has no Telephone entry.
            string localItem = "";
            // The try block also wraps every NewJwCModel call and dictionary initializer in the
            // list below, not only BuildCidData.
            try
            {
                // There are thirteen entries in this order: Title and Desctext, Targeturl and
                // Showurl, six Subpathh1 Text fields in three pairs, Subpathurl_1 as a Link and
                // Picimg_1 as a Picture. Each Subpathh1 pair keeps only three keys (728, 768 and
                // 792), with 768 set to 908 throughout. The first of each pair sets 792 to 914 and
                // the second sets it to 1870; for example, Subpathh1_1_2_1 gets 914 and
                // Subpathh1_1_2_2 gets 1870. Subpathurl_1 reuses DefaultTargetUrlDic. Picimg_1
                // differs from the industry picture only in the value for 1228 (1372 instead of
                // 1382).
                localItem = BuildCidData(new List<JwCModel>
                {
                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Title, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(784) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1054)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(816), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(858), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        } }, ""),

                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Desctext, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(784) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(898)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(816), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(858), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        } }, ""),

                    NewJwCModel(EContentType.Link, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Targeturl, DefaultTargetUrlDic(), ""),
                    NewJwCModel(EContentType.Link, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Showurl, DefaultShowUrlDic(), ""),
                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(908) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(914)
                        } }, ""),
                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(908) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1870)
                        } }, ""),

                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(908) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(914)
                        } }, ""),
                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(908) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1870)
                        } }, ""),

                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(908) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(914)
                        } }, ""),
                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(908) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1870)
                        } }, ""),

                    NewJwCModel(EContentType.Link, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1, DefaultTargetUrlDic(), ""),
                    NewJwCModel(EContentType.Picture, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Picimg_1, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1228), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1372) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1252), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1382) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1278), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1294)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1312), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1334)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1344), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(984)
                        } }, "")
                }, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Pause,
                Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.ShowMode,
                Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.State, null);

                // The string is returned exactly as BuildCidData produced it, with no further
                // check in this method.
                return localItem;
            }
            catch (Exception ex)
            {
                // The separate message index 5034 marks failures of the product-details builder in
                // the log.
                Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(5034), ex);
                // As in the other builders, any failure during construction collapses to a null
                // result.
                return null;
            }
        }

        /// <summary>
        /// SEM高级版-全景站-控件配置
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private static string BuildPanoramaConfig()
        {
            // This is the smallest variant: five entries with the same Text, Link and Picture
            // layout as the first five of the industry builder. The same logging and null return
            // apply on failure.
            string localItem = "";
            // An exception from any NewJwCModel call, any dictionary Add or BuildCidData is caught
            // below.
            try
            {
                // Title and Desctext both set 768 to 784, and they differ only in 792 (808 vs
                // 1220). Picimg uses its own values for 1228 and 1252 (1946 and 1956). It keeps
                // the 1278, 1312 and 1344 values (1294, 1334 and 984) that all three picture
                // entries share. Pause, ShowMode and State come from SEMSeniorPanoramaEditor,
                // matching the fields used in the list.
                localItem = BuildCidData(new List<JwCModel>
                {
                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor.Title, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(784) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(808)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(816), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(858), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        } }, ""),

                    NewJwCModel(EContentType.Text, Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor.Desctext, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(784) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1220)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(816), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(858), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
                        } }, ""),

                    NewJwCModel(EContentType.Link, Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor.Targeturl, DefaultTargetUrlDic(), ""),
                    NewJwCModel(EContentType.Link, Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor.Showurl, DefaultShowUrlDic(), ""),
                    NewJwCModel(EContentType.Picture, Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor.Picimg, new Dictionary<string,string> {
                        { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1228), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1946) }, { GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1252), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1956) }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1278), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1294)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1312), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1334)
                        }, {
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1344), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(984)
                        } }, "")

                }, Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor.Pause,
                Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor.ShowMode,
                Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor.State, null);

                // When this line is reached, localItem holds BuildCidData's result for the
                // panorama editor.
                return localItem;
            }
            catch (Exception ex)
            {
                // The message index 5104 is specific to the panorama builder, so its failures stay
                // apart from the other two in the log.
                Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(5104), ex);
                // A null return here lets the caller skip or handle the panorama configuration
                // without an exception reaching it.
                return null;
            }
        }
        #endregion
    }
}
