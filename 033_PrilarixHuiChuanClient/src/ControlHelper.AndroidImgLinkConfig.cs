/*
 * Builds the field configuration strings for two editors, the Android detail editor and the
 * image-link editor. Each private builder assembles an ordered list of JwCModel entries and hands
 * it to BuildConfig, together with that editor's Pause, ShowMode and State, then returns
 * BuildConfig's string result. Each entry pairs an EContentType with one editor property and an
 * option dictionary. That dictionary is built from GetDesStr lookups, comes from
 * DefaultTargetUrlDic or DefaultShowUrlDic for URL fields, or is null. Both builders read only
 * static editor objects and keep no state of their own, so they can be called in any order. Any
 * exception inside a builder is logged and becomes a null return.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        /// <summary>
        /// Assembles fourteen models in this order: title, target URL, show URL, description, two
        /// tags, long description, six picture slots and an app id. Apptag1 and Apptag2 get
        /// identical three-entry option sets, and all six picture slots get identical five-entry
        /// sets. Appdesc and Applongdesc share their first two pairs and differ only in the third
        /// value. Appid passes null as its option dictionary instead of an empty one.
        /// </summary>
        private static string BuildAndroidDetailConfig()
        {
            // The try spans every GetDesStr lookup, every CreateModel call, the casts and
            // BuildConfig itself. A failure in any of them therefore ends in the catch below
            // rather than reaching the caller.
            try
            {
                // Every literal dictionary here is a new instance per call, so models with equal
                // contents still do not share one object. The collection initializers call Add. If
                // two key lookups in one dictionary ever returned the same string, Add would throw
                // ArgumentException, the catch below would take it, and the whole builder would
                // return null. The editor is cast to SEMSeniorTable three times to read Pause,
                // ShowMode and State. A failed cast would raise InvalidCastException, which is
                // also caught. The last BuildConfig argument is passed as null.
                return BuildConfig(new List<JwCModel>
                {
                    CreateModel(
                        EContentType.combobox,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Title,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(728), GetDesStr(756) },
                            { GetDesStr(768), GetDesStr(784) },
                            { GetDesStr(792), GetDesStr(1054) },
                            { GetDesStr(816), GetDesStr(756) },
                            { GetDesStr(858), GetDesStr(756) }
                        },String.Empty),
                    CreateModel(
                        EContentType.targeturl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl,
                        DefaultTargetUrlDic(),String.Empty),
                    CreateModel(
                        EContentType.targeturl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Showurl,
                        DefaultShowUrlDic(),String.Empty),
                    CreateModel(
                        EContentType.combobox,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(728), GetDesStr(756) },
                            { GetDesStr(768), GetDesStr(784) },
                            { GetDesStr(792), GetDesStr(1198) },
                        },String.Empty),
                    CreateModel(
                        EContentType.combobox,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(728), GetDesStr(756) },
                            { GetDesStr(768), GetDesStr(1206) },
                            { GetDesStr(792), GetDesStr(1212) },
                        },String.Empty),
                    CreateModel(
                        EContentType.combobox,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(728), GetDesStr(756) },
                            { GetDesStr(768), GetDesStr(1206) },
                            { GetDesStr(792), GetDesStr(1212) },
                        },String.Empty),
                    CreateModel(
                        EContentType.combobox,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(728), GetDesStr(756) },
                            { GetDesStr(768), GetDesStr(784) },
                            { GetDesStr(792), GetDesStr(1220) },
                        },String.Empty),
                    CreateModel(
                        EContentType.imgurl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic1img,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(1228), GetDesStr(1242) },
                            { GetDesStr(1252), GetDesStr(1268) },
                            { GetDesStr(1278), GetDesStr(1294) },
                            { GetDesStr(1312), GetDesStr(1334) },
                            { GetDesStr(1344), GetDesStr(984) },
                        },String.Empty),
                    CreateModel(
                        EContentType.imgurl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic2img,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(1228), GetDesStr(1242) },
                            { GetDesStr(1252), GetDesStr(1268) },
                            { GetDesStr(1278), GetDesStr(1294) },
                            { GetDesStr(1312), GetDesStr(1334) },
                            { GetDesStr(1344), GetDesStr(984) },
                        },String.Empty),
                    CreateModel(
                        EContentType.imgurl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic3img,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(1228), GetDesStr(1242) },
                            { GetDesStr(1252), GetDesStr(1268) },
                            { GetDesStr(1278), GetDesStr(1294) },
                            { GetDesStr(1312), GetDesStr(1334) },
                            { GetDesStr(1344), GetDesStr(984) },
                        },String.Empty),
                    CreateModel(
                        EContentType.imgurl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic4img,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(1228), GetDesStr(1242) },
                            { GetDesStr(1252), GetDesStr(1268) },
                            { GetDesStr(1278), GetDesStr(1294) },
                            { GetDesStr(1312), GetDesStr(1334) },
                            { GetDesStr(1344), GetDesStr(984) },
                        },String.Empty),
                    CreateModel(
                        EContentType.imgurl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic5img,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(1228), GetDesStr(1242) },
                            { GetDesStr(1252), GetDesStr(1268) },
                            { GetDesStr(1278), GetDesStr(1294) },
                            { GetDesStr(1312), GetDesStr(1334) },
                            { GetDesStr(1344), GetDesStr(984) },
                        },String.Empty),
                    CreateModel(
                        EContentType.imgurl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic6img,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(1228), GetDesStr(1242) },
                            { GetDesStr(1252), GetDesStr(1268) },
                            { GetDesStr(1278), GetDesStr(1294) },
                            { GetDesStr(1312), GetDesStr(1334) },
                            { GetDesStr(1344), GetDesStr(984) },
                        },String.Empty),
                    CreateModel(
                        EContentType.appid,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appid,
                        null,String.Empty),
                },((SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor).Pause, ((SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor).ShowMode, ((SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor).State, null);
            }
            catch (Exception ex)
            {
                // The log message text comes from GetDesStr(4512), while the image-link builder
                // uses GetDesStr(4574). This lets the log show which builder failed, and the
                // exception object is attached for the stack trace.
                LogHelper.Logger.Error(GetDesStr(4512), ex);
                // The method returns null instead of rethrowing, so a caller gets no exception and
                // must check for null before using the result.
                return null;
            }
        }

        /// <summary>
        /// Assembles nine models in this order: title, description, target URL, show URL, first
        /// sub-chain, its target URL, second sub-chain, its target URL, and one image. Each
        /// sub-chain combobox sits directly before its own target-URL model, so the pairs line up
        /// by position in the list. Title and Desc use five-entry sets that differ only in the
        /// third value. Both sub-chains share one three-entry option set.
        /// </summary>
        private static string BuildImgLinkConfig()
        {
            // The try has the same scope as in the Android builder: lookups, model creation, casts
            // and BuildConfig are all covered, and any failure ends in the catch below.
            try
            {
                // The call has the same shape as the Android builder, but Pause, ShowMode and
                // State are read from SEMSeniorImgLinkEditor. The Image option set uses the same
                // five keys as the Android picture slots. Its first two values differ from theirs
                // and its last three match.
                return BuildConfig(new List<JwCModel>
                {
                    CreateModel(
                        EContentType.combobox,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Title,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(728), GetDesStr(756) },
                            { GetDesStr(768), GetDesStr(784) },
                            { GetDesStr(792), GetDesStr(1054) },
                            { GetDesStr(816), GetDesStr(756) },
                            { GetDesStr(858), GetDesStr(756) }
                        },String.Empty),
                    CreateModel(
                        EContentType.combobox,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Desc,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(728), GetDesStr(756) },
                            { GetDesStr(768), GetDesStr(784) },
                            { GetDesStr(792), GetDesStr(898) },
                            { GetDesStr(816), GetDesStr(756) },
                            { GetDesStr(858), GetDesStr(756) }
                        },String.Empty),
                    CreateModel(
                        EContentType.targeturl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl,
                        DefaultTargetUrlDic(),String.Empty),
                    CreateModel(
                        EContentType.targeturl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Showurl,
                        DefaultShowUrlDic(),String.Empty),
                    CreateModel(
                        EContentType.combobox,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain1,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(728), GetDesStr(756) },
                            { GetDesStr(768), GetDesStr(1206) },
                            { GetDesStr(792), GetDesStr(784) },
                        },String.Empty),
                    CreateModel(
                        EContentType.targeturl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl1,
                        DefaultTargetUrlDic(),String.Empty),
                    CreateModel(
                        EContentType.combobox,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain2,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(728), GetDesStr(756) },
                            { GetDesStr(768), GetDesStr(1206) },
                            { GetDesStr(792), GetDesStr(784) },
                        },String.Empty),
                    CreateModel(
                        EContentType.targeturl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl2,
                        DefaultTargetUrlDic(),String.Empty),
                    CreateModel(
                        EContentType.imgurl,
                        Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Image,
                        new Dictionary<string, string>
                        {
                            { GetDesStr(1228), GetDesStr(1372) },
                            { GetDesStr(1252), GetDesStr(1382) },
                            { GetDesStr(1278), GetDesStr(1294) },
                            { GetDesStr(1312), GetDesStr(1334) },
                            { GetDesStr(1344), GetDesStr(984) },
                        },String.Empty)
                },((SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor).Pause, ((SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor).ShowMode, ((SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor).State, null);
            }
            catch (Exception ex)
            {
                // GetDesStr(4574) gives the message specific to this builder, and the caught
                // exception is logged with it.
                LogHelper.Logger.Error(GetDesStr(4574), ex);
                // As in the Android builder, a failure is reported to the caller only as a null
                // return, so a null result must be checked before use.
                return null;
            }
        }
    }
}
