/*
 * Builds the editor table style string by describing each editable field as a JwCModel and passing
 * the whole list to BuildTableStyle. Each field pairs an EContentType with a field constant from
 * HuiChuanSDK.SEMSeniorServerBookEditor and a settings dictionary whose keys and values come from
 * ResourceText lookups. The URL fields take their settings from DefaultTargetUrlDic or
 * DefaultShowUrlDic, and the two combo boxes carry their choices as JSON. Any exception while
 * building the list or the style is logged and turns into a null result.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.SDKV3.Ellanix;
using QuaveNor.v3;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Window = System.Windows.Window;
using HuiChuanSDK = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        #region 默认逻辑
        /// <summary>
        /// 默认表样式
        /// </summary>
        /// <returns></returns>
        private static string GetServerBookEditorStyle()
        {
            // The resource lookups, the JSON serialization, every CreateModel call and
            // BuildTableStyle all run inside this try, so a throw at any of these steps yields
            // null instead of propagating; callers must be ready to receive a null style.
            try
            {
                // Sixteen models are built in a fixed sequence: title and description text, the
                // target and show URLs, three sub-path groups of heading, sub-heading and URL
                // (suffixes _1 to _3), the image, then the pause and show-mode combo boxes. Title
                // and description share the same five keys and differ only in the value stored
                // under key 792 (1054 versus 898). All six sub-path text fields use an identical
                // three-key dictionary, and all three sub-path URLs reuse DefaultTargetUrlDic.
                // Each combo box stores its serialized data source under key 928. Each entry
                // passes an empty string as the last CreateModel argument.
                var models = new List<JwCModel>
                {
                    CreateModel(EContentType.Text, HuiChuanSDK.SEMSeniorServerBookEditor.Title, new Dictionary<string, string>
                    {
                        { ResourceText.Get(728), ResourceText.Get(756) },
                        { ResourceText.Get(768), ResourceText.Get(784) },
                        { ResourceText.Get(792), ResourceText.Get(1054) },
                        { ResourceText.Get(816), ResourceText.Get(756) },
                        { ResourceText.Get(858), ResourceText.Get(756) }
                    }, ""),
                    CreateModel(EContentType.Text, HuiChuanSDK.SEMSeniorServerBookEditor.Desctext, new Dictionary<string, string>
                    {
                        { ResourceText.Get(728), ResourceText.Get(756) },
                        { ResourceText.Get(768), ResourceText.Get(784) },
                        { ResourceText.Get(792), ResourceText.Get(898) },
                        { ResourceText.Get(816), ResourceText.Get(756) },
                        { ResourceText.Get(858), ResourceText.Get(756) }
                    }, ""),
                    CreateModel(EContentType.Url, HuiChuanSDK.SEMSeniorServerBookEditor.Targeturl, DefaultTargetUrlDic(), ""),
                    CreateModel(EContentType.Url, HuiChuanSDK.SEMSeniorServerBookEditor.Showurl, DefaultShowUrlDic(), ""),
                    CreateModel(EContentType.Text, HuiChuanSDK.SEMSeniorServerBookEditor.Subpathh1_1, new Dictionary<string, string>
                    {
                        { ResourceText.Get(728), ResourceText.Get(756) },
                        { ResourceText.Get(768), ResourceText.Get(908) },
                        { ResourceText.Get(792), ResourceText.Get(914) }
                    }, ""),
                    CreateModel(EContentType.Text, HuiChuanSDK.SEMSeniorServerBookEditor.Subpathh1_1_1, new Dictionary<string, string>
                    {
                        { ResourceText.Get(728), ResourceText.Get(756) },
                        { ResourceText.Get(768), ResourceText.Get(908) },
                        { ResourceText.Get(792), ResourceText.Get(914) }
                    }, ""),
                    CreateModel(EContentType.Url, HuiChuanSDK.SEMSeniorServerBookEditor.Subpathurl_1, DefaultTargetUrlDic(), ""),
                    CreateModel(EContentType.Text, HuiChuanSDK.SEMSeniorServerBookEditor.Subpathh1_2, new Dictionary<string, string>
                    {
                        { ResourceText.Get(728), ResourceText.Get(756) },
                        { ResourceText.Get(768), ResourceText.Get(908) },
                        { ResourceText.Get(792), ResourceText.Get(914) }
                    }, ""),
                    CreateModel(EContentType.Text, HuiChuanSDK.SEMSeniorServerBookEditor.Subpathh1_2_1, new Dictionary<string, string>
                    {
                        { ResourceText.Get(728), ResourceText.Get(756) },
                        { ResourceText.Get(768), ResourceText.Get(908) },
                        { ResourceText.Get(792), ResourceText.Get(914) }
                    }, ""),
                    CreateModel(EContentType.Url, HuiChuanSDK.SEMSeniorServerBookEditor.Subpathurl_2, DefaultTargetUrlDic(), ""),
                    CreateModel(EContentType.Text, HuiChuanSDK.SEMSeniorServerBookEditor.Subpathh1_3, new Dictionary<string, string>
                    {
                        { ResourceText.Get(728), ResourceText.Get(756) },
                        { ResourceText.Get(768), ResourceText.Get(908) },
                        { ResourceText.Get(792), ResourceText.Get(914) }
                    }, ""),
                    CreateModel(EContentType.Text, HuiChuanSDK.SEMSeniorServerBookEditor.Subpathh1_3_1, new Dictionary<string, string>
                    {
                        { ResourceText.Get(728), ResourceText.Get(756) },
                        { ResourceText.Get(768), ResourceText.Get(908) },
                        { ResourceText.Get(792), ResourceText.Get(914) }
                    }, ""),
                    CreateModel(EContentType.Url, HuiChuanSDK.SEMSeniorServerBookEditor.Subpathurl_3, DefaultTargetUrlDic(), ""),
                    CreateModel(EContentType.Image, HuiChuanSDK.SEMSeniorServerBookEditor.Picimg, new Dictionary<string, string>
                    {
                        { ResourceText.Get(1228), ResourceText.Get(1382) },
                        { ResourceText.Get(1252), ResourceText.Get(1382) },
                        { ResourceText.Get(1278), ResourceText.Get(1294) },
                        { ResourceText.Get(1312), ResourceText.Get(1334) },
                        { ResourceText.Get(1344), ResourceText.Get(984) }
                    }, ""),
                    CreateModel(EContentType.ComboBox, HuiChuanSDK.SEMSeniorServerBookEditor.Pause, new Dictionary<string, string>
                    {
                        { ResourceText.Get(928), MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") },
                        { ResourceText.Get(954), ResourceText.Get(984) }
                    }, ""),
                    CreateModel(EContentType.ComboBox, HuiChuanSDK.SEMSeniorServerBookEditor.ShowMode, new Dictionary<string, string>
                    {
                        { ResourceText.Get(928), MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource(), "") },
                        { ResourceText.Get(954), ResourceText.Get(984) }
                    }, "")
                };
                // Only the model list is supplied here. The other four BuildTableStyle arguments
                // are null, and whatever string it produces is returned unchanged.
                return BuildTableStyle(models, null, null, null, null);
            }
            catch (Exception ex)
            {
                // The exception object is passed to the logger along with the fixed message, so
                // the cause of the failure is kept in the log even though the caller only sees
                // null.
                MyLogHelper.Log.Error("查询失败", ex);
                // Null is the only failure signal. No partial style is returned, even when some
                // models were created before the throw.
                return null;
            }
        }
        #endregion
    }
}
