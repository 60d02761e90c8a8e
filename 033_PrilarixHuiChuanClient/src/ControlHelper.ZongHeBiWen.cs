/*
 * Both methods build a list of field models for one editor and return the string that JsonGetMove
 * makes from it, one for SEMSeniorAtlasEditor keys and one for SEMSeniorTitleAtlasEditor keys.
 * Each entry comes from ModelItem with a content type (text, URL, picture or list), a key
 * constant, a dictionary of settings and an empty final argument. The two methods share no state.
 * Each builds its own dictionaries on every call, so editing a value in one method leaves the
 * other unchanged. On any exception both log it and return null, so callers must handle a null
 * result.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.ExControl.Models;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client;

public partial class ControlHelper
{
    /// <summary>
    /// Builds nine entries in this order: title and description text, target and show URLs, three
    /// pictures and two lists. The two text entries differ only in their "attr3" value, and the
    /// three picture entries carry identical settings, with "picAttr1" and "ratio" both set to the
    /// same "245:193" string.
    /// </summary>
    private static string ZONG_HE()
    {
        // The try covers building every dictionary, the two CommonDataSource calls, both
        // MyJson.SerializeObject calls and JsonGetMove itself, so a throw from any of them ends in
        // the catch below.
        try
        {
            // The list entries get their choices as a string: each call reads the current pause
            // and show-mode sources from CommonDataSource and serializes them into
            // "ListDataSource", while "ListShowField" gives "desctext" as the field name for that
            // list.
            return JsonGetMove(new List<JwCModel>
            {
                ModelItem(EContentType.Text, SEMSeniorAtlasEditor.Title, new Dictionary<string,string>
                {
                    ["size"] = "15",
                    ["color"] = "value1",
                    ["attr3"] = "value2",
                    ["attr4"] = "15",
                    ["attr5"] = "15",
                }, ""),
                ModelItem(EContentType.Text, SEMSeniorAtlasEditor.Desctext, new Dictionary<string,string>
                {
                    ["size"] = "15",
                    ["color"] = "value1",
                    ["attr3"] = "value3",
                    ["attr4"] = "15",
                    ["attr5"] = "15",
                }, ""),
                ModelItem(EContentType.Url, SEMSeniorAtlasEditor.Targeturl, DefaultTargetUrlDic(), ""),
                ModelItem(EContentType.Url, SEMSeniorAtlasEditor.Showurl, DefaultShowUrlDic(), ""),
                ModelItem(EContentType.Pic, SEMSeniorAtlasEditor.Pic1img, new Dictionary<string,string>
                {
                    ["picAttr1"] = "245:193",
                    ["ratio"] = "245:193",
                    ["picAttr3"] = "picValue1",
                    ["picAttr4"] = "picValue2",
                    ["picAttr5"] = "desctext",
                }, ""),
                ModelItem(EContentType.Pic, SEMSeniorAtlasEditor.Pic2img, new Dictionary<string,string>
                {
                    ["picAttr1"] = "245:193",
                    ["ratio"] = "245:193",
                    ["picAttr3"] = "picValue1",
                    ["picAttr4"] = "picValue2",
                    ["picAttr5"] = "desctext",
                }, ""),
                ModelItem(EContentType.Pic, SEMSeniorAtlasEditor.Pic3img, new Dictionary<string,string>
                {
                    ["picAttr1"] = "245:193",
                    ["ratio"] = "245:193",
                    ["picAttr3"] = "picValue1",
                    ["picAttr4"] = "picValue2",
                    ["picAttr5"] = "desctext",
                }, ""),
                ModelItem(EContentType.List, SEMSeniorAtlasEditor.Pause, new Dictionary<string,string>
                {
                    ["ListDataSource"] = MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), ""),
                    ["ListShowField"] = "desctext",
                }, ""),
                ModelItem(EContentType.List, SEMSeniorAtlasEditor.ShowMode, new Dictionary<string,string>
                {
                    ["ListDataSource"] = MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource(), ""),
                    ["ListShowField"] = "desctext",
                }, "")
            }, null, null, null, null);
        }
        catch (Exception ex)
        {
            // The exception is logged and not rethrown, so the failure shows only in the log and
            // in the null returned.
            LogHelper.Log.Error("Failed to build the picture set style fields", ex);
            // Null is the only failure result, and no partial list is returned even if some
            // entries were built before the throw.
            return null;
        }
    }

    /// <summary>
    /// Same shape as ZONG_HE but keyed by SEMSeniorTitleAtlasEditor, with three subtitle text
    /// entries inserted after the two URLs, for twelve entries in all. The subtitle entries carry
    /// only three settings, with a fixed "#666666" color, where the title and description carry
    /// five.
    /// </summary>
    private static string BI_WEN()
    {
        // As in ZONG_HE, the try covers every step, including data source serialization and the
        // final JsonGetMove call.
        try
        {
            // The title, description, URL, picture and list entries repeat ZONG_HE's values
            // exactly. A change meant for both editors has to be made here too, because nothing is
            // shared between the two lists.
            return JsonGetMove(new List<JwCModel>
            {
                ModelItem(EContentType.Text, SEMSeniorTitleAtlasEditor.Title, new Dictionary<string,string>
                {
                    ["size"] = "15",
                    ["color"] = "value1",
                    ["attr3"] = "value2",
                    ["attr4"] = "15",
                    ["attr5"] = "15",
                }, ""),
                ModelItem(EContentType.Text, SEMSeniorTitleAtlasEditor.Desctext, new Dictionary<string,string>
                {
                    ["size"] = "15",
                    ["color"] = "value1",
                    ["attr3"] = "value3",
                    ["attr4"] = "15",
                    ["attr5"] = "15",
                }, ""),
                ModelItem(EContentType.Url, SEMSeniorTitleAtlasEditor.Targeturl, DefaultTargetUrlDic(), ""),
                ModelItem(EContentType.Url, SEMSeniorTitleAtlasEditor.Showurl, DefaultShowUrlDic(), ""),
                ModelItem(EContentType.Text, SEMSeniorTitleAtlasEditor.Subtitleh1_1, new Dictionary<string,string>
                {
                    ["size"] = "15",
                    ["color"] = "#666666",
                    ["attr3"] = "value4",
                }, ""),
                ModelItem(EContentType.Text, SEMSeniorTitleAtlasEditor.Subtitleh1_2, new Dictionary<string,string>
                {
                    ["size"] = "15",
                    ["color"] = "#666666",
                    ["attr3"] = "value4",
                }, ""),
                ModelItem(EContentType.Text, SEMSeniorTitleAtlasEditor.Subtitleh1_3, new Dictionary<string,string>
                {
                    ["size"] = "15",
                    ["color"] = "#666666",
                    ["attr3"] = "value4",
                }, ""),
                ModelItem(EContentType.Pic, SEMSeniorTitleAtlasEditor.Pic1img, new Dictionary<string,string>
                {
                    ["picAttr1"] = "245:193",
                    ["ratio"] = "245:193",
                    ["picAttr3"] = "picValue1",
                    ["picAttr4"] = "picValue2",
                    ["picAttr5"] = "desctext",
                }, ""),
                ModelItem(EContentType.Pic, SEMSeniorTitleAtlasEditor.Pic2img, new Dictionary<string,string>
                {
                    ["picAttr1"] = "245:193",
                    ["ratio"] = "245:193",
                    ["picAttr3"] = "picValue1",
                    ["picAttr4"] = "picValue2",
                    ["picAttr5"] = "desctext",
                }, ""),
                ModelItem(EContentType.Pic, SEMSeniorTitleAtlasEditor.Pic3img, new Dictionary<string,string>
                {
                    ["picAttr1"] = "245:193",
                    ["ratio"] = "245:193",
                    ["picAttr3"] = "picValue1",
                    ["picAttr4"] = "picValue2",
                    ["picAttr5"] = "desctext",
                }, ""),
                ModelItem(EContentType.List, SEMSeniorTitleAtlasEditor.Pause, new Dictionary<string,string>
                {
                    ["ListDataSource"] = MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), ""),
                    ["ListShowField"] = "desctext",
                }, ""),
                ModelItem(EContentType.List, SEMSeniorTitleAtlasEditor.ShowMode, new Dictionary<string,string>
                {
                    ["ListDataSource"] = MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource(), ""),
                    ["ListShowField"] = "desctext",
                }, "")
            }, null, null, null, null);
        }
        catch (Exception ex)
        {
            // The log message differs from ZONG_HE's, so the log shows which of the two builds
            // failed.
            LogHelper.Log.Error("Failed to build the subtitled picture set style fields", ex);
            // Returns null on failure, matching ZONG_HE, so both methods can be handled the same
            // way by callers.
            return null;
        }
    }
}
