/*
 * Builds JSON control descriptions for two app editors, an Android app detail editor and an iOS
 * app editor, as part of ControlHelper. Each method makes a list of field definitions with
 * CreateModel. Each definition pairs a content type with a column name from the Tables alias and
 * an attribute dictionary whose keys and values come from EncryptedStrings.Get by index. The list
 * then goes to BuildControlJson. Both methods have the same shape: one try block, with any
 * exception logged through AppLog and turned into a null return, so callers must check for null
 * rather than catch.
 */
using Prilarix.Common;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Collections.Generic;
using Tables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it runs in its own stack frame
        /// and appears by name in stack traces, such as the one logged below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetAndroidAppDetailControls()
        {
            // Building the attribute dictionaries and serializing the control list both happen
            // inside this try. A failure in any EncryptedStrings lookup, CreateModel call, pause
            // data serialization or BuildControlJson call lands in the same handler.
            try
            {
                // Twelve models in a fixed list order: four Content text fields, six Img fields
                // with identical five-entry attributes, a Hidden Appid with no attributes, and a
                // Pause field. The four Content entries share their first attribute pair. Desc and
                // Longdesc share the second pair while Tag1 and Tag2 use another, and only the
                // third value tells Desc from Longdesc. The Pause entry carries the pause data
                // source, serialized to JSON by MyJson, as one attribute value. The four trailing
                // nulls leave BuildControlJson's remaining arguments unset.
                return BuildControlJson(new List<JwCModel>() {
                    CreateModel(EContentType.Content, Tables.ComponentAndroidAppDetailEditor.Desc, new Dictionary<string, string>() { { EncryptedStrings.Get(728), EncryptedStrings.Get(756) }, { EncryptedStrings.Get(768), EncryptedStrings.Get(784) }, { EncryptedStrings.Get(792), EncryptedStrings.Get(1198) } }, ""),
                    CreateModel(EContentType.Content, Tables.ComponentAndroidAppDetailEditor.Longdesc, new Dictionary<string, string>() { { EncryptedStrings.Get(728), EncryptedStrings.Get(756) }, { EncryptedStrings.Get(768), EncryptedStrings.Get(784) }, { EncryptedStrings.Get(792), EncryptedStrings.Get(1220) } }, ""),
                    CreateModel(EContentType.Content, Tables.ComponentAndroidAppDetailEditor.Tag1, new Dictionary<string, string>() { { EncryptedStrings.Get(728), EncryptedStrings.Get(756) }, { EncryptedStrings.Get(768), EncryptedStrings.Get(1206) }, { EncryptedStrings.Get(792), EncryptedStrings.Get(1212) } }, ""),
                    CreateModel(EContentType.Content, Tables.ComponentAndroidAppDetailEditor.Tag2, new Dictionary<string, string>() { { EncryptedStrings.Get(728), EncryptedStrings.Get(756) }, { EncryptedStrings.Get(768), EncryptedStrings.Get(1206) }, { EncryptedStrings.Get(792), EncryptedStrings.Get(1212) } }, ""),
                    CreateModel(EContentType.Img, Tables.ComponentAndroidAppDetailEditor.Pic1img, new Dictionary<string, string>() { { EncryptedStrings.Get(1228), EncryptedStrings.Get(1242) }, { EncryptedStrings.Get(1252), EncryptedStrings.Get(1268) }, { EncryptedStrings.Get(1278), EncryptedStrings.Get(1294) }, { EncryptedStrings.Get(1312), EncryptedStrings.Get(1334) }, { EncryptedStrings.Get(1344), EncryptedStrings.Get(984) } }, ""),
                    CreateModel(EContentType.Img, Tables.ComponentAndroidAppDetailEditor.Pic2img, new Dictionary<string, string>() { { EncryptedStrings.Get(1228), EncryptedStrings.Get(1242) }, { EncryptedStrings.Get(1252), EncryptedStrings.Get(1268) }, { EncryptedStrings.Get(1278), EncryptedStrings.Get(1294) }, { EncryptedStrings.Get(1312), EncryptedStrings.Get(1334) }, { EncryptedStrings.Get(1344), EncryptedStrings.Get(984) } }, ""),
                    CreateModel(EContentType.Img, Tables.ComponentAndroidAppDetailEditor.Pic3img, new Dictionary<string, string>() { { EncryptedStrings.Get(1228), EncryptedStrings.Get(1242) }, { EncryptedStrings.Get(1252), EncryptedStrings.Get(1268) }, { EncryptedStrings.Get(1278), EncryptedStrings.Get(1294) }, { EncryptedStrings.Get(1312), EncryptedStrings.Get(1334) }, { EncryptedStrings.Get(1344), EncryptedStrings.Get(984) } }, ""),
                    CreateModel(EContentType.Img, Tables.ComponentAndroidAppDetailEditor.Pic4img, new Dictionary<string, string>() { { EncryptedStrings.Get(1228), EncryptedStrings.Get(1242) }, { EncryptedStrings.Get(1252), EncryptedStrings.Get(1268) }, { EncryptedStrings.Get(1278), EncryptedStrings.Get(1294) }, { EncryptedStrings.Get(1312), EncryptedStrings.Get(1334) }, { EncryptedStrings.Get(1344), EncryptedStrings.Get(984) } }, ""),
                    CreateModel(EContentType.Img, Tables.ComponentAndroidAppDetailEditor.Pic5img, new Dictionary<string, string>() { { EncryptedStrings.Get(1228), EncryptedStrings.Get(1242) }, { EncryptedStrings.Get(1252), EncryptedStrings.Get(1268) }, { EncryptedStrings.Get(1278), EncryptedStrings.Get(1294) }, { EncryptedStrings.Get(1312), EncryptedStrings.Get(1334) }, { EncryptedStrings.Get(1344), EncryptedStrings.Get(984) } }, ""),
                    CreateModel(EContentType.Img, Tables.ComponentAndroidAppDetailEditor.Pic6img, new Dictionary<string, string>() { { EncryptedStrings.Get(1228), EncryptedStrings.Get(1242) }, { EncryptedStrings.Get(1252), EncryptedStrings.Get(1268) }, { EncryptedStrings.Get(1278), EncryptedStrings.Get(1294) }, { EncryptedStrings.Get(1312), EncryptedStrings.Get(1334) }, { EncryptedStrings.Get(1344), EncryptedStrings.Get(984) } }, ""),
                    CreateModel(EContentType.Hidden, Tables.ComponentAndroidAppDetailEditor.Appid, null, ""),
                    CreateModel(EContentType.Pause, Tables.ComponentAndroidAppDetailEditor.Pause, new Dictionary<string, string>() { { EncryptedStrings.Get(928), MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") }, { EncryptedStrings.Get(954), EncryptedStrings.Get(984) } }, "")
                }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // The message index here differs from the one in the iOS handler, so the two
                // failures can be told apart in the log.
                AppLog.Logger.Error(EncryptedStrings.Get(3560), ex);
                // Null tells the caller that building failed, instead of handing back a partial or
                // empty control list.
                return null;
            }
        }

        /// <summary>
        /// Same NoInlining setting as the Android builder, so this method also keeps its own frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetIosAppControls()
        {
            try
            {
                // Six models, fewer than in the Android detail editor. Appname is a Content field
                // whose attributes differ from the tags' only in the third value. Desc, Tag1 and
                // Tag2 carry the same attributes as their Android counterparts. There are no image
                // fields, and Appid is ReadOnly rather than Hidden. The Pause entry is built
                // exactly as in the Android list.
                return BuildControlJson(new List<JwCModel>() {
                    CreateModel(EContentType.Content, Tables.ComponentIosAppEditor.Appname, new Dictionary<string, string>() { { EncryptedStrings.Get(728), EncryptedStrings.Get(756) }, { EncryptedStrings.Get(768), EncryptedStrings.Get(1206) }, { EncryptedStrings.Get(792), EncryptedStrings.Get(920) } }, ""),
                    CreateModel(EContentType.Content, Tables.ComponentIosAppEditor.Desc, new Dictionary<string, string>() { { EncryptedStrings.Get(728), EncryptedStrings.Get(756) }, { EncryptedStrings.Get(768), EncryptedStrings.Get(784) }, { EncryptedStrings.Get(792), EncryptedStrings.Get(1198) } }, ""),
                    CreateModel(EContentType.Content, Tables.ComponentIosAppEditor.Tag1, new Dictionary<string, string>() { { EncryptedStrings.Get(728), EncryptedStrings.Get(756) }, { EncryptedStrings.Get(768), EncryptedStrings.Get(1206) }, { EncryptedStrings.Get(792), EncryptedStrings.Get(1212) } }, ""),
                    CreateModel(EContentType.Content, Tables.ComponentIosAppEditor.Tag2, new Dictionary<string, string>() { { EncryptedStrings.Get(728), EncryptedStrings.Get(756) }, { EncryptedStrings.Get(768), EncryptedStrings.Get(1206) }, { EncryptedStrings.Get(792), EncryptedStrings.Get(1212) } }, ""),
                    CreateModel(EContentType.ReadOnly, Tables.ComponentIosAppEditor.Appid, null, ""),
                    CreateModel(EContentType.Pause, Tables.ComponentIosAppEditor.Pause, new Dictionary<string, string>() { { EncryptedStrings.Get(928), MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") }, { EncryptedStrings.Get(954), EncryptedStrings.Get(984) } }, "")
                }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // Logs its own message index together with the exception, then returns null just
                // like the Android builder.
                AppLog.Logger.Error(EncryptedStrings.Get(3634), ex);
                return null;
            }
        }
    }
}
