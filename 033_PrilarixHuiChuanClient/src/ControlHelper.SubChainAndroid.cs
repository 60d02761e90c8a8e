/*
 * Builds the JSON widget descriptions for two creative editors: a sub-chain text editor and an
 * Android app detail editor. Each method fills a list of JwCModel entries, one per field. Each
 * entry has a content type, a title taken from the Data.V3.HuiChuan definitions, and either length
 * limits in a WidgetRequite or settings in a string dictionary. The whole list is then turned into
 * one string through JwCModelHelper.ToJsonString. Both methods share the same failure path: any
 * exception while building or serializing is logged with the method name and null is returned
 * instead of a string. The URL, pause and show-mode widgets are built the same way in both lists
 * from the shared DefaultTargetUrlDic, DefaultShowUrlDic and CommonDataSource helpers.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;

using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// 创意编辑公共方法
    /// </summary>
    public partial class ControlHelper
    {
        #region 智能创意文案
        /// <summary>
        /// Describes the sub-chain editor as fifteen widgets. First come a required title capped at
        /// 32 and a required description capped at 24, then the target and show URLs. Three
        /// repeated groups of heading (32), body text (640) and target URL follow, and the pause
        /// and show-mode selectors close the list. Returns the serialized list, or null when
        /// anything throws.
        /// </summary>
        private static string GetSEMSeniorSubChainEditor()
        {
            // The whole build sits inside the try, so a failure in DefaultTargetUrlDic,
            // DefaultShowUrlDic, a data source call or the serializer ends in the catch below
            // rather than reaching the caller.
            try
            {
                // Entries are passed to the serializer in the order listed here. The three
                // heading/text/target groups differ only in their titles, so another group is
                // added by copying one block of three and pointing it at new title members. The
                // two selectors at the end pair AbstractSelectedControl.DataSource with the
                // serialized CommonDataSource list and map AbstractSelectedControl.Key to
                // AbstractSelectedControl.Value.
                return JwCModelHelper.ToJsonString(new List<JwCModel> {
                    new JwCModel
                    {
                        // Only the first two text widgets set IsRequire; the later headings and
                        // bodies give just MaxCount with CountCanExceed and leave IsRequire unset.
                        // Each URL widget calls DefaultTargetUrlDic or DefaultShowUrlDic afresh
                        // instead of sharing one dictionary object between entries.
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.Title,
                        Requite = new WidgetRequite{ MaxCount=32,IsRequire=true,CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.DescText,
                        Requite = new WidgetRequite{ MaxCount=24,IsRequire=true,CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Url,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.TargetUrl,
                        Items = DefaultTargetUrlDic(),
                    },
                    new JwCModel
                    {
                        EType = EContentType.Url,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.ShowUrl,
                        Items = DefaultShowUrlDic(),
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.H11,
                        Requite = new WidgetRequite{ MaxCount=32,CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.Text1,
                        Requite = new WidgetRequite{ MaxCount=640,CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Url,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target1,
                        Items = DefaultTargetUrlDic(),
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.H21,
                        Requite = new WidgetRequite{ MaxCount=32,CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.Text2,
                        Requite = new WidgetRequite{ MaxCount=640,CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Url,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target2,
                        Items = DefaultTargetUrlDic(),
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.H31,
                        Requite = new WidgetRequite{ MaxCount=32,CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.Text3,
                        Requite = new WidgetRequite{ MaxCount=640,CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Url,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target3,
                        Items = DefaultTargetUrlDic(),
                    },
                    new JwCModel
                    {
                        EType = EContentType.Select,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.Pause,
                        Items = new Dictionary<string, string>
                        {
                            {AbstractSelectedControl.DataSource, MyJson.SerializeObject(CommonDataSource.GetPauseDataSource()) },
                            {AbstractSelectedControl.Key, AbstractSelectedControl.Value },
                        },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Select,
                        Title = Data.V3.HuiChuan.SEMSeniorSubChainEditor.ShowMode,
                        Items = new Dictionary<string, string>
                        {
                            {AbstractSelectedControl.DataSource, MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource()) },
                            {AbstractSelectedControl.Key, AbstractSelectedControl.Value },
                        },
                    },
                });
            }
            catch (System.Exception ex)
            {
                // The log label is built with nameof, so renaming the class or method keeps the
                // logged text in step with the code.
                LogHelper.Log.Error($"{nameof(ControlHelper)}.{nameof(GetSEMSeniorSubChainEditor)}方法", ex);
                // Callers get null, not an empty JSON array, on any failure and must check for it
                // before using the editor description.
                return null;
            }
        }


        #endregion


        #region 安卓APP
        /// <summary>
        /// Describes the Android app detail editor as sixteen widgets. These are a required title
        /// (32), the target and show URLs, an app description (40), two tags of 4 each, a long
        /// description (80), six image slots, an app id widget, and the pause and show-mode
        /// selectors. Returns the serialized list, or null when anything throws.
        /// </summary>
        private static string GetSEMSeniorAndroidDetailEditor()
        {
            // As in the sub-chain editor, every step is inside the try so that any exception
            // becomes a logged null return.
            try
            {
                // Image widgets carry their rules as a string dictionary rather than a
                // WidgetRequite, so IsRequire, MaxSize and Size are written as text: "true", a
                // size figure of 3000 matching the 3000KB in the tip, and the same 1080 by 1920
                // figure the tip shows. All six image entries hold identical settings and differ
                // only in title, so a change to the allowed size or tip has to be made in each of
                // the six.
                return JwCModelHelper.ToJsonString(new List<JwCModel> {
                    new JwCModel
                    {
                        // Among the text widgets only the title sets IsRequire; the two tag
                        // widgets have the smallest MaxCount of either editor at 4. The Appid
                        // widget is the one entry here whose Items is set explicitly to null, so
                        // it carries nothing beyond its type and title.
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Title,
                        Requite = new WidgetRequite{ MaxCount=32, IsRequire=true, CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Url,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl,
                        Items = DefaultTargetUrlDic(),
                    },
                    new JwCModel
                    {
                        EType = EContentType.Url,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Showurl,
                        Items = DefaultShowUrlDic(),
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc,
                        Requite = new WidgetRequite{ MaxCount=40, CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1,
                        Requite = new WidgetRequite{ MaxCount=4,CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2,
                        Requite = new WidgetRequite{ MaxCount=4, CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Text,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc,
                        Requite = new WidgetRequite{ MaxCount=80, CountCanExceed=true },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Img,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic1img,
                        Items = new Dictionary<string, string>
                        {
                            {"IsRequire", "true"},
                            {"MaxSize", "3000 "},
                            {"Size", "1080*1920"},
                            {"tip", "支持JPG、PNG，大小≤3000KB，1080x1920(横版图片不低于720x1080)" },
                        },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Img,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic2img,
                        Items = new Dictionary<string, string>
                        {
                            {"IsRequire", "true"},
                            {"MaxSize", "3000 "},
                            {"Size", "1080*1920"},
                            {"tip", "支持JPG、PNG，大小≤3000KB，1080x1920(横版图片不低于720x1080)" },
                        },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Img,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic3img,
                        Items = new Dictionary<string, string>
                        {
                            {"IsRequire", "true"},
                            {"MaxSize", "3000 "},
                            {"Size", "1080*1920"},
                            {"tip", "支持JPG、PNG，大小≤3000KB，1080x1920(横版图片不低于720x1080)" },
                        },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Img,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic4img,
                        Items = new Dictionary<string, string>
                        {
                            {"IsRequire", "true"},
                            {"MaxSize", "3000 "},
                            {"Size", "1080*1920"},
                            {"tip", "支持JPG、PNG，大小≤3000KB，1080x1920(横版图片不低于720x1080)" },
                        },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Img,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic5img,
                        Items = new Dictionary<string, string>
                        {
                            {"IsRequire", "true"},
                            {"MaxSize", "3000 "},
                            {"Size", "1080*1920"},
                            {"tip", "支持JPG、PNG，大小≤3000KB，1080x1920(横版图片不低于720x1080)" },
                        },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Img,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pic6img,
                        Items = new Dictionary<string, string>
                        {
                            {"IsRequire", "true"},
                            {"MaxSize", "3000 "},
                            {"Size", "1080*1920"},
                            {"tip", "支持JPG、PNG，大小≤3000KB，1080x1920(横版图片不低于720x1080)" },
                        },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Appid,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appid,
                        Items= null,
                    },
                    new JwCModel
                    {
                        EType = EContentType.Select,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Pause,
                        Items = new Dictionary<string, string>
                        {
                            {AbstractSelectedControl.DataSource, MyJson.SerializeObject(CommonDataSource.GetPauseDataSource()) },
                            {AbstractSelectedControl.Key, AbstractSelectedControl.Value },
                        },
                    },
                    new JwCModel
                    {
                        EType = EContentType.Select,
                        Title = Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.ShowMode,
                        Items = new Dictionary<string, string>
                        {
                            {AbstractSelectedControl.DataSource, MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource()) },
                            {AbstractSelectedControl.Key, AbstractSelectedControl.Value },
                        },
                    },
                });
            }
            catch (System.Exception ex)
            {
                // Same logging pattern as the sub-chain editor, labelled with this method's name.
                LogHelper.Log.Error($"{nameof(ControlHelper)}.{nameof(GetSEMSeniorAndroidDetailEditor)}方法", ex);
                // A null result here means no part of the Android editor description was produced;
                // callers cannot get a partly built list.
                return null;
            }
        }


        #endregion

    }
}
