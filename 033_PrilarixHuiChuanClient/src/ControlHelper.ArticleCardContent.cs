/*
 * Builds the content strings for two editor layouts, the senior article-details editor and the
 * senior card editor, from field and setting values held in the HcTables classes. Each builder
 * makes one JwCModel per editor field through CreateModel, passing a content type, the table field
 * and a settings dictionary whose keys and values are read from StringTable. It then passes that
 * list, together with the table's Pause, ShowMode and State values and a trailing null, to
 * BuildContent, whose string is returned unchanged. Both builders open with the same title,
 * description, target URL and show URL entries, and they differ in their sub-entries and image
 * settings. Any exception along that chain is logged and turned into a null return, so callers
 * must treat null as a failed build.
 */
using System;
using System.Collections.Generic;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl.Models;
using HcTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this builder into its caller, so it stays a
        /// distinct frame in stack traces, including the trace of any exception logged by the catch
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string BuildSemSeniorArticleDetailsContent()
        {
            // The try covers every StringTable lookup, every static HcTables field read, each
            // CreateModel call and BuildContent itself, so a failure in any of them ends in the
            // catch instead of reaching the caller.
            try
            {
                // Twelve models in fixed order. Title and description carry five settings each and
                // differ only in the value under key 792 (1054 for the title, 898 for the
                // description). The target and show URLs take the shared default dictionaries. Two
                // groups follow, each with a sub-title, a sub-description and a sub-path URL,
                // where the text entries carry three settings with 914 under key 768. The list
                // ends with two images that have identical settings. Each CreateModel gets an
                // empty string as its last argument.
                return BuildContent(
                    new List<JwCModel>() 
                    {
                        CreateModel(EContentType.text, HcTables.SEMSeniorArticleDetailsEditor.Title, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(784) },{ StringTable.Get(792), StringTable.Get(1054) },{ StringTable.Get(816), StringTable.Get(756) },{ StringTable.Get(858), StringTable.Get(756) }}, ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorArticleDetailsEditor.Desctext, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(784) },{ StringTable.Get(792), StringTable.Get(898) },{ StringTable.Get(816), StringTable.Get(756) },{ StringTable.Get(858), StringTable.Get(756) }}, ""),
                        CreateModel(EContentType.targetUrl, HcTables.SEMSeniorArticleDetailsEditor.Targeturl, DefaultTargetUrlDic(), ""),
                        CreateModel(EContentType.targetUrl, HcTables.SEMSeniorArticleDetailsEditor.Showurl, DefaultShowUrlDic(), ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorArticleDetailsEditor.Subtitleh1_1, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(914) },{ StringTable.Get(792), StringTable.Get(1054) }}, ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorArticleDetailsEditor.Subdesch1_1, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(914) },{ StringTable.Get(792), StringTable.Get(1054) }}, ""),
                        CreateModel(EContentType.targetUrl, HcTables.SEMSeniorArticleDetailsEditor.Subpathurl_1, DefaultTargetUrlDic(), ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorArticleDetailsEditor.Subtitleh1_2, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(914) },{ StringTable.Get(792), StringTable.Get(1054) }}, ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorArticleDetailsEditor.Subdesch1_2, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(914) },{ StringTable.Get(792), StringTable.Get(1054) }}, ""),
                        CreateModel(EContentType.targetUrl, HcTables.SEMSeniorArticleDetailsEditor.Subpathurl_2, DefaultTargetUrlDic(), ""),
                        CreateModel(EContentType.imgShow, HcTables.SEMSeniorArticleDetailsEditor.Pic1img, new Dictionary<string, string>(){{ StringTable.Get(1228), StringTable.Get(1738) },{ StringTable.Get(1252), StringTable.Get(1738) },{ StringTable.Get(1278), StringTable.Get(1294) },{ StringTable.Get(1312), StringTable.Get(1334) },{ StringTable.Get(1344), StringTable.Get(984) }}, ""),
                        CreateModel(EContentType.imgShow, HcTables.SEMSeniorArticleDetailsEditor.Pic2img, new Dictionary<string, string>(){{ StringTable.Get(1228), StringTable.Get(1738) },{ StringTable.Get(1252), StringTable.Get(1738) },{ StringTable.Get(1278), StringTable.Get(1294) },{ StringTable.Get(1312), StringTable.Get(1334) },{ StringTable.Get(1344), StringTable.Get(984) }}, "")
                    }, 
                    HcTables.SEMSeniorArticleDetailsEditor.Pause,
                    HcTables.SEMSeniorArticleDetailsEditor.ShowMode,
                    HcTables.SEMSeniorArticleDetailsEditor.State, 
                    null
                );
            }
            catch (System.Exception e)
            {
                // The exception object goes to the logger along with the message read from entry
                // 5420, so the cause is kept. The card builder uses entry 5490, which keeps the
                // two failures apart in the log.
                AppLog.Logger.Error(StringTable.Get(5420), e);
                // Null, not an empty string, is the failure signal here. A caller that uses the
                // result without checking it will hit a null reference.
                return null;
            }
        }

        /// <summary>
        /// Same NoInlining attribute as the article builder, for the same reason: this method stays
        /// its own frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string BuildSemSeniorCardContent()
        {
            // Same guard as the article builder: any throw from the lookups, the model creation or
            // BuildContent is caught below.
            try
            {
                // Fourteen models. The first four entries match the article builder's title,
                // description, target URL and show URL exactly. Each of the two groups swaps the
                // sub-description for a sub-path text and a sub-price before its sub-path URL. The
                // sub-title uses 908 under key 768 and 1124 under key 792. Sub-path text uses 784
                // and 1054, and sub-price uses 908 and 1054. The two images use 1382 instead of
                // 1738 under keys 1228 and 1252, and their other settings are unchanged.
                return BuildContent(
                    new List<JwCModel>() 
                    {
                        CreateModel(EContentType.text, HcTables.SEMSeniorCardEditor.Title, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(784) },{ StringTable.Get(792), StringTable.Get(1054) },{ StringTable.Get(816), StringTable.Get(756) },{ StringTable.Get(858), StringTable.Get(756) }}, ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorCardEditor.Desctext, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(784) },{ StringTable.Get(792), StringTable.Get(898) },{ StringTable.Get(816), StringTable.Get(756) },{ StringTable.Get(858), StringTable.Get(756) }}, ""),
                        CreateModel(EContentType.targetUrl, HcTables.SEMSeniorCardEditor.Targeturl, DefaultTargetUrlDic(), ""),
                        CreateModel(EContentType.targetUrl, HcTables.SEMSeniorCardEditor.Showurl, DefaultShowUrlDic(), ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorCardEditor.Subtitleh1_1, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(908) },{ StringTable.Get(792), StringTable.Get(1124) }}, ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorCardEditor.Subpathtext_1, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(784) },{ StringTable.Get(792), StringTable.Get(1054) }}, ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorCardEditor.Subpriceh1_1, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(908) },{ StringTable.Get(792), StringTable.Get(1054) }}, ""),
                        CreateModel(EContentType.targetUrl, HcTables.SEMSeniorCardEditor.Subpathurl_1, DefaultTargetUrlDic(), ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorCardEditor.Subtitleh1_2, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(908) },{ StringTable.Get(792), StringTable.Get(1124) }}, ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorCardEditor.Subpathtext_2, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(784) },{ StringTable.Get(792), StringTable.Get(1054) }}, ""),
                        CreateModel(EContentType.text, HcTables.SEMSeniorCardEditor.Subpriceh1_2, new Dictionary<string, string>(){{ StringTable.Get(728), StringTable.Get(756) },{ StringTable.Get(768), StringTable.Get(908) },{ StringTable.Get(792), StringTable.Get(1054) }}, ""),
                        CreateModel(EContentType.targetUrl, HcTables.SEMSeniorCardEditor.Subpathurl_2, DefaultTargetUrlDic(), ""),
                        CreateModel(EContentType.imgShow, HcTables.SEMSeniorCardEditor.Pic1img, new Dictionary<string, string>(){{ StringTable.Get(1228), StringTable.Get(1382) },{ StringTable.Get(1252), StringTable.Get(1382) },{ StringTable.Get(1278), StringTable.Get(1294) },{ StringTable.Get(1312), StringTable.Get(1334) },{ StringTable.Get(1344), StringTable.Get(984) }}, ""),
                        CreateModel(EContentType.imgShow, HcTables.SEMSeniorCardEditor.Pic2img, new Dictionary<string, string>(){{ StringTable.Get(1228), StringTable.Get(1382) },{ StringTable.Get(1252), StringTable.Get(1382) },{ StringTable.Get(1278), StringTable.Get(1294) },{ StringTable.Get(1312), StringTable.Get(1334) },{ StringTable.Get(1344), StringTable.Get(984) }}, "")
                    }, 
                    HcTables.SEMSeniorCardEditor.Pause,
                    HcTables.SEMSeniorCardEditor.ShowMode,
                    HcTables.SEMSeniorCardEditor.State, 
                    null
                );
            }
            catch (System.Exception e)
            {
                // Logs with this builder's own message entry and the exception, mirroring the
                // article builder's handling.
                AppLog.Logger.Error(StringTable.Get(5490), e);
                // Returns null on any failure, so callers of this builder need the same null check
                // as for the article builder.
                return null;
            }
        }
    }
}
