/*
 * Produces, for four record layouts, a column-definition string by building a list of JwCModel
 * entries with CreateColumn and passing it to BuildColumnsJson with four null arguments. Each
 * entry pairs a content kind (label, url, upload, textBox, dropDown or select) with a field from
 * an editor type and a settings dictionary whose keys and values come from Strings.Table lookups.
 * Select columns embed their choice lists as JSON serialized from CommonDataSource at call time.
 * Every method wraps the whole build in a try block, logs any exception through LogModel.ilogger
 * and returns null instead of throwing. No state is kept between calls, so each call rebuilds
 * every dictionary and list from scratch.
 */
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using ComponentTable = Prilarix.Data.V3.Huichuan.ComponentTable;
using CsvHelper;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        
        /// <summary>
        /// Builds the seventeen-column iOS detail layout: Title, two url columns, six upload
        /// columns (Pic1img to Pic6img), five further labels, a free-text Appid, then the Pause and
        /// ShowMode selects.
        /// </summary>
        private static string GetSemSeniorIosDetailColumns()
        {
            // The try block covers dictionary construction, data-source serialization and
            // BuildColumnsJson. A duplicate key in any initializer makes Dictionary.Add throw
            // ArgumentException, and that exception ends up in the catch below rather than
            // reaching the caller.
            try
            {
                // Each upload column gets its own newly built dictionary with the same five
                // entries, so a change to one must be repeated in all six to keep them alike.
                // Title carries five settings, while the other labels carry only the three keys at
                // 728, 768 and 792, and the value at 728 is 756 in every one of them.
                return BuildColumnsJson(new List<JwCModel>()
        {
            CreateColumn(EContentType.label, SEMSeniorIosDetailEditor.Title,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(784) }, { Strings.Table.Get(792), Strings.Table.Get(1054) }, { Strings.Table.Get(816), Strings.Table.Get(756) }, { Strings.Table.Get(858), Strings.Table.Get(756) }}, ""),
            CreateColumn(EContentType.url,SEMSeniorIosDetailEditor.Targeturl, DefaultTargetUrlDic(),""),
            CreateColumn(EContentType.url,SEMSeniorIosDetailEditor.Showurl, DefaultShowUrlDic(),""),
            CreateColumn(EContentType.upload,SEMSeniorIosDetailEditor.Pic1img,new Dictionary<string, string> { { Strings.Table.Get(1228), Strings.Table.Get(1242) }, { Strings.Table.Get(1252), Strings.Table.Get(1268) }, { Strings.Table.Get(1278), Strings.Table.Get(1294) }, { Strings.Table.Get(1312), Strings.Table.Get(1334) }, { Strings.Table.Get(1344), Strings.Table.Get(984) }},""),
            CreateColumn(EContentType.upload,SEMSeniorIosDetailEditor.Pic2img,new Dictionary<string, string> { { Strings.Table.Get(1228), Strings.Table.Get(1242) }, { Strings.Table.Get(1252), Strings.Table.Get(1268) }, { Strings.Table.Get(1278), Strings.Table.Get(1294) }, { Strings.Table.Get(1312), Strings.Table.Get(1334) }, { Strings.Table.Get(1344), Strings.Table.Get(984) }},""),
            CreateColumn(EContentType.upload,SEMSeniorIosDetailEditor.Pic3img,new Dictionary<string, string> { { Strings.Table.Get(1228), Strings.Table.Get(1242) }, { Strings.Table.Get(1252), Strings.Table.Get(1268) }, { Strings.Table.Get(1278), Strings.Table.Get(1294) }, { Strings.Table.Get(1312), Strings.Table.Get(1334) }, { Strings.Table.Get(1344), Strings.Table.Get(984) }},""),
            CreateColumn(EContentType.upload,SEMSeniorIosDetailEditor.Pic4img,new Dictionary<string, string> { { Strings.Table.Get(1228), Strings.Table.Get(1242) }, { Strings.Table.Get(1252), Strings.Table.Get(1268) }, { Strings.Table.Get(1278), Strings.Table.Get(1294) }, { Strings.Table.Get(1312), Strings.Table.Get(1334) }, { Strings.Table.Get(1344), Strings.Table.Get(984) }},""),
            CreateColumn(EContentType.upload,SEMSeniorIosDetailEditor.Pic5img,new Dictionary<string, string> { { Strings.Table.Get(1228), Strings.Table.Get(1242) }, { Strings.Table.Get(1252), Strings.Table.Get(1268) }, { Strings.Table.Get(1278), Strings.Table.Get(1294) }, { Strings.Table.Get(1312), Strings.Table.Get(1334) }, { Strings.Table.Get(1344), Strings.Table.Get(984) }},""),
            CreateColumn(EContentType.upload,SEMSeniorIosDetailEditor.Pic6img,new Dictionary<string, string> { { Strings.Table.Get(1228), Strings.Table.Get(1242) }, { Strings.Table.Get(1252), Strings.Table.Get(1268) }, { Strings.Table.Get(1278), Strings.Table.Get(1294) }, { Strings.Table.Get(1312), Strings.Table.Get(1334) }, { Strings.Table.Get(1344), Strings.Table.Get(984) }},""),

            CreateColumn(EContentType.label, SEMSeniorIosDetailEditor.Appdesc,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(784) }, { Strings.Table.Get(792), Strings.Table.Get(1198) } }, ""),
            CreateColumn(EContentType.label,SEMSeniorIosDetailEditor.Apptag1,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(1206) }, { Strings.Table.Get(792), Strings.Table.Get(1212) }}, ""),
            CreateColumn(EContentType.label,SEMSeniorIosDetailEditor.Apptag2,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(1206) }, { Strings.Table.Get(792), Strings.Table.Get(1212) }}, ""),
            CreateColumn(EContentType.label,SEMSeniorIosDetailEditor.Applongdesc,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(784) }, { Strings.Table.Get(792), Strings.Table.Get(1220) }}, ""),
            CreateColumn(EContentType.label,SEMSeniorIosDetailEditor.Appname,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(1206) }, { Strings.Table.Get(792), Strings.Table.Get(920) }},""),
            CreateColumn(EContentType.textBox,SEMSeniorIosDetailEditor.Appid,null,""),
            CreateColumn(EContentType.select, SEMSeniorIosDetailEditor.Pause,new Dictionary<string, string> { { Strings.Table.Get(928), MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") }, { Strings.Table.Get(954), Strings.Table.Get(984) }}, ""),
            CreateColumn(EContentType.select,SEMSeniorIosDetailEditor.ShowMode,new Dictionary<string, string> { { Strings.Table.Get(928), MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource(), "") }, { Strings.Table.Get(954), Strings.Table.Get(984) } }, ""),

        }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // The exception is logged together with a message from the string table and then
                // swallowed.
                LogModel.ilogger.Error(Strings.Table.Get(3064), ex);
                // Callers get null instead of an exception, so they must check for null before
                // using the result.
                return null;
            }
        }
        
        /// <summary>
        /// Builds the seven-column Android layout. It differs from the iOS one: AppDesc carries the
        /// same five settings as Title, there are no upload or tag columns, and Appid is a dropDown
        /// rather than a textBox.
        /// </summary>
        private static string GetSemSeniorAndroidColumns()
        {
            try
            {
                // Pause and ShowMode serialize their CommonDataSource lists on every call, so the
                // embedded choices reflect the data source at the moment the layout is built. The
                // empty string passed as the last CreateColumn argument is the same for every
                // column here.
                return BuildColumnsJson(new List<JwCModel>()
        {
            CreateColumn(EContentType.label, SEMSeniorAndroidEditor.Title,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(784) }, { Strings.Table.Get(792), Strings.Table.Get(1054) }, { Strings.Table.Get(816), Strings.Table.Get(756) }, { Strings.Table.Get(858), Strings.Table.Get(756) }}, ""),
            CreateColumn(EContentType.label,SEMSeniorAndroidEditor.AppDesc,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(784) }, { Strings.Table.Get(792), Strings.Table.Get(1198) }, { Strings.Table.Get(816), Strings.Table.Get(756) }, { Strings.Table.Get(858), Strings.Table.Get(756) }}, ""),
            CreateColumn(EContentType.url,SEMSeniorAndroidEditor.Targeturl, DefaultTargetUrlDic(),""),
            CreateColumn(EContentType.url,SEMSeniorAndroidEditor.Showurl, DefaultShowUrlDic(),""),
            CreateColumn(EContentType.dropDown,SEMSeniorAndroidEditor.Appid,null,""),
            CreateColumn(EContentType.select, SEMSeniorAndroidEditor.Pause,new Dictionary<string, string> { { Strings.Table.Get(928), MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") }, { Strings.Table.Get(954), Strings.Table.Get(984) }}, ""),
            CreateColumn(EContentType.select,SEMSeniorAndroidEditor.ShowMode,new Dictionary<string, string> { { Strings.Table.Get(928), MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource(), "") }, { Strings.Table.Get(954), Strings.Table.Get(984) } }, "")
        }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // Failure handling matches the iOS builder and uses its own message index from the
                // table.
                LogModel.ilogger.Error(Strings.Table.Get(3122), ex);
                // A null result means the Android layout could not be built.
                return null;
            }
        }
        
        /// <summary>
        /// Builds the five-column Android app component layout: Desc, Tag1 and Tag2 as labels,
        /// Appid as a dropDown, and Pause as a select. It has no ShowMode column.
        /// </summary>
        private static string GetComponentAndroidAppColumns()
        {
            try
            {
                // Desc, Tag1 and Tag2 carry exactly the same settings as the iOS Appdesc, Apptag1
                // and Apptag2 columns. Editing one set without the other makes the layouts
                // diverge.
                return BuildColumnsJson(new List<JwCModel>()
        {
            CreateColumn(EContentType.label, ComponentAndroidAppEditor.Desc,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(784) }, { Strings.Table.Get(792), Strings.Table.Get(1198) }}, ""),
            CreateColumn(EContentType.label,ComponentAndroidAppEditor.Tag1,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(1206) }, { Strings.Table.Get(792), Strings.Table.Get(1212) }}, ""),
            CreateColumn(EContentType.label,ComponentAndroidAppEditor.Tag2,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(1206) }, { Strings.Table.Get(792), Strings.Table.Get(1212) }}, ""),
            CreateColumn(EContentType.dropDown,ComponentAndroidAppEditor.Appid,null,""),
            CreateColumn(EContentType.select, ComponentAndroidAppEditor.Pause,new Dictionary<string, string> { { Strings.Table.Get(928), MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") }, { Strings.Table.Get(954), Strings.Table.Get(984) }}, "")
        }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // Any exception is logged with this method's own message index and then swallowed.
                LogModel.ilogger.Error(Strings.Table.Get(3176), ex);
                // Callers see null on failure, just as with the other builders.
                return null;
            }
        }
        
        /// <summary>
        /// Builds the three-column long-chain component layout: a Text label, a Click_url url
        /// column and the Pause select.
        /// </summary>
        private static string GetComponentLongChainColumns()
        {
            try
            {
                // Click_url reuses DefaultTargetUrlDic, the same settings source as the Targeturl
                // columns above. The Text label uses 1212 as its value under key 768, unlike the
                // other labels, and 1870 under key 792.
                return BuildColumnsJson(new List<JwCModel>()
        {
            CreateColumn(EContentType.label, ComponentLongChainEditor.Text,new Dictionary<string, string> { { Strings.Table.Get(728), Strings.Table.Get(756) }, { Strings.Table.Get(768), Strings.Table.Get(1212) }, { Strings.Table.Get(792), Strings.Table.Get(1870) }}, ""),
            CreateColumn(EContentType.url,ComponentLongChainEditor.Click_url, DefaultTargetUrlDic(),""),
            CreateColumn(EContentType.select, ComponentLongChainEditor.Pause,new Dictionary<string, string> { { Strings.Table.Get(928), MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") }, { Strings.Table.Get(954), Strings.Table.Get(984) }}, "")
        }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // The exception is logged with this method's own message index and not rethrown.
                LogModel.ilogger.Error(Strings.Table.Get(3238), ex);
                // Null again signals that the layout could not be built.
                return null;
            }
        }
    }
}
