/*
 * Builds the configuration string for a navigation editor by describing 22 editable fields as
 * control models and handing them to BuildControlConfig with the editor's Pause, ShowMode and
 * State values and a null last argument. Each field pairs a content type (String, ObjectDictionary
 * or ImageUrl) with a SEMSeniorNavigationSupremeEditor key and a dictionary of settings whose keys
 * and values come from Translate. Any exception during construction is logged and turns the result
 * into null instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.ExControl.Models;
using System.Windows.Media.Animation;
using Newtonsoft.Json;
using static Prilarix.Data.V3.HuiChuan;
namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {


        /// <summary>
        /// NoInlining keeps this method from being inlined by the JIT, so it always runs as its own
        /// call frame and shows under its own name in stack traces, including those logged by the
        /// catch block below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string BuildSeniorNavigationEditor()
        {
            // The try covers every Translate call, every dictionary and model construction and
            // BuildControlConfig itself, so a failure in any of them yields the same logged null
            // result.
            try
            {
                // Models are listed in a fixed order, which is the order the list hands them to
                // BuildControlConfig. Every plain-text field reuses the keys Translate(728),
                // Translate(768) and Translate(792). Title and Desctext add two more keys and
                // differ only in the value under 792 (1054 versus 898). Subtitles use 908 under
                // 768, while path texts use 1476. The two path URL fields and Targeturl take
                // DefaultTargetUrlDic, and Showurl alone takes DefaultShowUrlDic. The four image
                // fields share one key set, and only Pic1img uses 1382 where the others use 1738.
                // Collection initializers call Add, so if two Translate keys in one dictionary
                // return equal strings, Add throws and the catch returns null.
                return BuildControlConfig(
                    new List<JwCModel>{
                        CreateControlModel(EContentType.String, SEMSeniorNavigationSupremeEditor.Title, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(784) }, { Translate(792), Translate(1054) }, { Translate(816), Translate(756) }, { Translate(858), Translate(756) } }, ""),
                        CreateControlModel(EContentType.String, SEMSeniorNavigationSupremeEditor.Desctext,new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(784) }, { Translate(792), Translate(898) }, { Translate(816), Translate(756) }, { Translate(858), Translate(756) } }, ""),
                        CreateControlModel(EContentType.ObjectDictionary, SEMSeniorNavigationSupremeEditor.Targeturl, DefaultTargetUrlDic(), ""),
                        CreateControlModel(EContentType.ObjectDictionary, SEMSeniorNavigationSupremeEditor.Showurl, DefaultShowUrlDic(), ""),
                        CreateControlModel(EContentType.String, SEMSeniorNavigationSupremeEditor.Subtitleh1_1, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(908) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.String, SEMSeniorNavigationSupremeEditor.Subtitleh1_2, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(908) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.String, SEMSeniorNavigationSupremeEditor.Subtitleh1_3, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(908) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.String, SEMSeniorNavigationSupremeEditor.Subpathtext_1_1, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(1476) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.String, SEMSeniorNavigationSupremeEditor.Subpathtext_1_2, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(1476) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.String,  SEMSeniorNavigationSupremeEditor.Subpathtext_1_3, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(1476) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.String,  SEMSeniorNavigationSupremeEditor.Subpathtext_1_4, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(1476) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.ObjectDictionary, SEMSeniorNavigationSupremeEditor.Subpathurl_1, DefaultTargetUrlDic(), ""),
                        CreateControlModel(EContentType.String, SEMSeniorNavigationSupremeEditor.Subpathtext_2_1,new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(1476) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.String,  SEMSeniorNavigationSupremeEditor.Subpathtext_2_2, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(1476) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.String,  SEMSeniorNavigationSupremeEditor.Subpathtext_2_3, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(1476) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.String,  SEMSeniorNavigationSupremeEditor.Subpathtext_2_4, new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(1476) }, { Translate(792), Translate(1124) } }, ""),
                        CreateControlModel(EContentType.ObjectDictionary, SEMSeniorNavigationSupremeEditor.Subpathurl_2, DefaultTargetUrlDic(), ""),
                        CreateControlModel(EContentType.String, SEMSeniorNavigationSupremeEditor.Subpathh1_3,new Dictionary<string, string> { { Translate(728), Translate(756) }, { Translate(768), Translate(908) }, { Translate(792), Translate(914) } }, ""),
                        CreateControlModel(EContentType.ImageUrl, SEMSeniorNavigationSupremeEditor.Pic1img, new Dictionary<string, string> { { Translate(1228), Translate(1382) }, { Translate(1252), Translate(1382) }, { Translate(1278), Translate(1294) }, { Translate(1312), Translate(1334) }, { Translate(1344), Translate(984) } }, ""),
                        CreateControlModel(EContentType.ImageUrl, SEMSeniorNavigationSupremeEditor.Pic2img, new Dictionary<string, string> { { Translate(1228), Translate(1738) }, { Translate(1252), Translate(1738) }, { Translate(1278), Translate(1294) }, { Translate(1312), Translate(1334) }, { Translate(1344), Translate(984) } }, ""),
                        CreateControlModel(EContentType.ImageUrl, SEMSeniorNavigationSupremeEditor.Pic3img, new Dictionary<string, string> { { Translate(1228), Translate(1738) }, { Translate(1252), Translate(1738) }, { Translate(1278), Translate(1294) }, { Translate(1312), Translate(1334) }, { Translate(1344), Translate(984) } }, ""),
                        CreateControlModel(EContentType.ImageUrl, SEMSeniorNavigationSupremeEditor.Pic4img, new Dictionary<string, string> { { Translate(1228), Translate(1738) }, { Translate(1252), Translate(1738) }, { Translate(1278), Translate(1294) }, { Translate(1312), Translate(1334) }, { Translate(1344), Translate(984) } }, "")
                    },
                    SEMSeniorNavigationSupremeEditor.Pause,
                    SEMSeniorNavigationSupremeEditor.ShowMode,
                    SEMSeniorNavigationSupremeEditor.State,
                    null
                );
            }
            catch (Exception ex)
            {
                // The log entry carries a message from Translate(5344) and the exception itself,
                // so the stack trace is kept even though the caller only sees null.
                LogHelper.Instance.Logger.Error(Translate(5344), ex);
                // Null is the only failure signal, so any code using the returned configuration
                // has to handle a null string.
                return null;
            }
        }
    } // end of class ControlHelper
} // end of namespace Prilarix.HuiChuan.Client
