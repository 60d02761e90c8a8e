/*
 * Builds field descriptions for two editor tables by listing each field as a content model and
 * passing that list to MergeServerMark, whose string result is returned. Each model pairs a
 * content type (plain input or url) with a field key from the editor table and a dictionary of
 * string parameter values. Title and description fields get a five-entry dictionary, other input
 * fields a three-entry one, and url fields use the default target or show url dictionaries. Both
 * methods catch every exception, log it under the method name and return null, so callers must
 * handle a null result.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.Login.V3;
using QuaveNor.v3;
using Prilarix.SDKV3.Ellanix;
using log4net;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Timers;
using System.Transactions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Media.Effects;
using static Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using static System.Net.Mime.MediaTypeNames;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {


        /// <summary>
        /// NoInlining keeps this method from being inlined by the JIT, so it keeps its own stack
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ConvertEditorByTable3()
        {
            try
            {
                // Used for the title and description fields; beyond the three entries it shares
                // with the line dictionary it adds dtcm as "0" and s_id as "-99", all stored as
                // strings.
                Dictionary<string, string> ConvertPlanDetailQueryParameterDestValue = new Dictionary<string, string>
                {
                    { Table_116_offline_scan_apply.etcm, ""},
                    { Table_116_offline_scan_apply.mark_otype, "1" },
                    { Table_116_offline_scan_apply.mark_constraint, "0" },
                    { Table_116_offline_scan_apply.dtcm, "0" },
                    { Table_116_offline_scan_apply.s_id, "-99" }
                };

                // Same first three entries as the dictionary above but without dtcm and s_id.
                Dictionary<string, string> ConvertPlanDetailQueryParameterLineValue = new Dictionary<string, string>
                {
                    { Table_116_offline_scan_apply.etcm, ""},
                    { Table_116_offline_scan_apply.mark_otype, "1" },
                    { Table_116_offline_scan_apply.mark_constraint, "0" }
                };
                // Five fields in order: title, description, target url, show url and the single
                // H11 line; each url entry calls its default dictionary method again instead of
                // sharing one result.
                List<JwCModel> tuples = new List<JwCModel>
                {
                    CreateContentModel(EContentType.input, SEMSeniorHunterEditor.Title, ConvertPlanDetailQueryParameterDestValue, ""),
                    CreateContentModel(EContentType.input, SEMSeniorHunterEditor.DescText, ConvertPlanDetailQueryParameterDestValue, ""),
                    CreateContentModel(EContentType.url, SEMSeniorHunterEditor.TargetUrl, DefaultTargetUrlDic(), ""),
                    CreateContentModel(EContentType.url, SEMSeniorHunterEditor.ShowUrl, DefaultShowUrlDic(), ""),
                    CreateContentModel(EContentType.input, SEMSeniorHunterEditor.H11, ConvertPlanDetailQueryParameterLineValue, "")
                };
                // The same editor table's Pause, ShowMode and State keys are passed with the list,
                // and null as the last argument; the result is returned as is.
                return MergeServerMark(tuples, SEMSeniorHunterEditor.Pause, SEMSeniorHunterEditor.ShowMode, SEMSeniorHunterEditor.State, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ConvertEditorByTable3", ex);
                // Null marks failure here; the exception is logged but not rethrown.
                return null;
            }
        }

        /// <summary>
        /// Same structure as ConvertEditorByTable3 but for the sub-chain editor table, which adds
        /// three numbered text and target groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ConvertEditorByTable2()
        {
            try
            {
                Dictionary<string, string> ConvertPlanDetailQueryParameterDestValue = new Dictionary<string, string>
                {
                    { Table_116_offline_scan_apply.etcm, ""},
                    { Table_116_offline_scan_apply.mark_otype, "1" },
                    { Table_116_offline_scan_apply.mark_constraint, "0" },
                    { Table_116_offline_scan_apply.dtcm, "0" },
                    { Table_116_offline_scan_apply.s_id, "-99" }
                };

                // One instance is shared by six models: H11, H21, H31 and Text1 to Text3.
                Dictionary<string, string> ConvertPlanDetailQueryParameterLineValue = new Dictionary<string, string>
                {
                    { Table_116_offline_scan_apply.etcm, ""},
                    { Table_116_offline_scan_apply.mark_otype, "1" },
                    { Table_116_offline_scan_apply.mark_constraint, "0" }
                };

                // Thirteen fields: the same four header fields, then three groups of heading, text
                // and target url numbered 1 to 3, in that order.
                List<JwCModel> tuples = new List<JwCModel>
                {
                    CreateContentModel(EContentType.input, SEMSeniorSubChainEditor.Title, ConvertPlanDetailQueryParameterDestValue, ""),
                    CreateContentModel(EContentType.input, SEMSeniorSubChainEditor.DescText, ConvertPlanDetailQueryParameterDestValue, ""),
                    CreateContentModel(EContentType.url, SEMSeniorSubChainEditor.TargetUrl, DefaultTargetUrlDic(), ""),
                    CreateContentModel(EContentType.url, SEMSeniorSubChainEditor.ShowUrl, DefaultShowUrlDic(), ""),
                    CreateContentModel(EContentType.input, SEMSeniorSubChainEditor.H11, ConvertPlanDetailQueryParameterLineValue, ""),
                    CreateContentModel(EContentType.input, SEMSeniorSubChainEditor.Text1, ConvertPlanDetailQueryParameterLineValue, ""),
                    CreateContentModel(EContentType.url, SEMSeniorSubChainEditor.Target1, DefaultTargetUrlDic(), ""),
                    CreateContentModel(EContentType.input, SEMSeniorSubChainEditor.H21, ConvertPlanDetailQueryParameterLineValue, ""),
                    CreateContentModel(EContentType.input, SEMSeniorSubChainEditor.Text2, ConvertPlanDetailQueryParameterLineValue, ""),
                    CreateContentModel(EContentType.url, SEMSeniorSubChainEditor.Target2, DefaultTargetUrlDic(), ""),
                    CreateContentModel(EContentType.input, SEMSeniorSubChainEditor.H31, ConvertPlanDetailQueryParameterLineValue, ""),
                    CreateContentModel(EContentType.input, SEMSeniorSubChainEditor.Text3, ConvertPlanDetailQueryParameterLineValue, ""),
                    CreateContentModel(EContentType.url, SEMSeniorSubChainEditor.Target3, DefaultTargetUrlDic(), ""),
                };
                // Same merge call as in ConvertEditorByTable3, using the sub-chain table's Pause,
                // ShowMode and State keys.
                return MergeServerMark(tuples, SEMSeniorSubChainEditor.Pause, SEMSeniorSubChainEditor.ShowMode, SEMSeniorSubChainEditor.State, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ConvertEditorByTable2", ex);
                return null;
            }
        }
    }
}
