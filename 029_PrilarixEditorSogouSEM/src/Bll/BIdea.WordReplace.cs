/*
 * Applies batch text replacement and batch link edits to one ad creative row, and resolves its
 * effective mobile URL. Each edit method reads current values from the data reader row, computes
 * new values through the word or URL edit helpers, and appends each changed column to the shared
 * parameter array. Each changed value is also re-validated, and the outcome is merged into a
 * per-column status list deserialized from the row's LocalStatus JSON. That list is written back
 * as LocalStatus only when at least one column changed. GetMobileDestinationUrl reads a pending
 * mobile URL from a parameter array that those edits may already have filled.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 创意业务
    /// </summary>
    public partial class BIdea
    {
        #region 批量文字编辑

        #region 批量文字编辑（替换）

        /// <summary>
        /// Returns true when at least one selected column was rewritten; parray then holds the new
        /// column values plus the updated LocalStatus.
        /// </summary>
        private static bool WordEditReplace(long CampaignId, string LocalStatus, DataReaderItem dr, WordReplaceEditModel wordReplaceEditModel, Regex findex, ref ParameterArray parray)
        {
            // Never changes from true, so each "isDone |= modified" simply marks that a column was
            // written.
            bool modified = true;
            try
            {
                // Holds the existing validation status per column; each changed column replaces
                // its own entry through GetLocalStatusModel.
                List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                var isDone = false;
                for (int i = 0; i < wordReplaceEditModel.Columns.Count; i++)
                {
                    // Names are matched in lower case, so "Title" and "title" both hit the first
                    // case; names not listed here are ignored.
                    switch (wordReplaceEditModel.Columns[i].Name.ToLower())
                    {
                        case @"title":
                            var titleResult = WordEditHelper.WordEditReplace(dr[IdeaEditor.Title], wordReplaceEditModel.ReplaceString, findex);
                            // Inside the switch, continue moves on to the next selected column, so
                            // a column whose replacement reports no result adds nothing to parray.
                            if (!titleResult.Result) { continue; }
                            parray.Add(IdeaEditor.Title, titleResult.NewValue);
                            // Only the text columns are validated without CampaignId; the URL
                            // columns below pass it in.
                            modelList = IdeaValid.ValidColumn(IdeaEditor.Title, titleResult.NewValue).GetLocalStatusModel(modelList, IdeaEditor.Title.Name);
                            isDone |= modified;
                            break;
                        case @"description1":
                            var description1Result = WordEditHelper.WordEditReplace(dr[IdeaEditor.Description1], wordReplaceEditModel.ReplaceString, findex);
                            if (!description1Result.Result) { continue; }
                            parray.Add(IdeaEditor.Description1, description1Result.NewValue);
                            modelList = IdeaValid.ValidColumn(IdeaEditor.Description1, description1Result.NewValue).GetLocalStatusModel(modelList, IdeaEditor.Description1.Name);
                            isDone |= modified;
                            break;
                        case @"description2":
                            var description2Result = WordEditHelper.WordEditReplace(dr[IdeaEditor.Description2], wordReplaceEditModel.ReplaceString, findex);
                            if (!description2Result.Result) { continue; }
                            parray.Add(IdeaEditor.Description2, description2Result.NewValue);
                            modelList = IdeaValid.ValidColumn(IdeaEditor.Description2, description2Result.NewValue).GetLocalStatusModel(modelList, IdeaEditor.Description2.Name);
                            isDone |= modified;
                            break;
                        case @"pcdestinationurl":
                            // URL columns go through the Http variant of the replace helper,
                            // unlike the text columns.
                            var pcdestinationurlResult = WordEditHelper.WordEditReplaceHttp(dr[IdeaEditor.PcDestinationUrl], wordReplaceEditModel.ReplaceString, findex);
                            // When the search pattern ends in '?', one '?' is removed from the new
                            // URL, the last one: for example "a?b?" becomes "a?b". This happens
                            // before Result is checked.
                            if (findex.ToString().EndsWith(@"?"))
                            {
                                pcdestinationurlResult.NewValue = pcdestinationurlResult.NewValue.Remove(pcdestinationurlResult.NewValue.LastIndexOf('?'), 1);
                            }
                            if (!pcdestinationurlResult.Result) { continue; }
                            parray.Add(IdeaEditor.PcDestinationUrl, pcdestinationurlResult.NewValue);
                            modelList = IdeaValid.ValidColumn(IdeaEditor.PcDestinationUrl, pcdestinationurlResult.NewValue, CampaignId).GetLocalStatusModel(modelList, IdeaEditor.PcDestinationUrl.Name);
                            isDone |= modified;
                            break;
                        case @"mobiledestinationurl":
                            var mobiledestinationurlResult = WordEditHelper.WordEditReplaceHttp(dr[IdeaEditor.MobileDestinationUrl], wordReplaceEditModel.ReplaceString, findex);
                            if (findex.ToString().EndsWith(@"?"))
                            {
                                mobiledestinationurlResult.NewValue = mobiledestinationurlResult.NewValue.Remove(mobiledestinationurlResult.NewValue.LastIndexOf('?'), 1);
                            }
                            if (!mobiledestinationurlResult.Result) { continue; }
                            parray.Add(IdeaEditor.MobileDestinationUrl, mobiledestinationurlResult.NewValue);
                            modelList = IdeaValid.ValidColumn(IdeaEditor.MobileDestinationUrl, mobiledestinationurlResult.NewValue, CampaignId).GetLocalStatusModel(modelList, IdeaEditor.MobileDestinationUrl.Name);
                            isDone |= modified;
                            break;
                        case @"miniprogramurl":
                            var miniprogramurlResult = WordEditHelper.WordEditReplace(dr[IdeaEditor.MiniProgramUrl], wordReplaceEditModel.ReplaceString, findex);
                            if (!miniprogramurlResult.Result) { continue; }
                            parray.Add(IdeaEditor.MiniProgramUrl, miniprogramurlResult.NewValue);
                            modelList = IdeaValid.ValidColumn(IdeaEditor.MiniProgramUrl, miniprogramurlResult.NewValue, CampaignId).GetLocalStatusModel(modelList, IdeaEditor.MiniProgramUrl.Name);
                            isDone |= modified;
                            break;
                    }
                }
                // With no column changed, nothing is added to parray, not even LocalStatus.
                if (!isDone) { return isDone; }
                var localStatus = MyJson.SerializeObject(modelList);
                parray.Add(IdeaEditor.LocalStatus, localStatus);
                return isDone;
            }
            catch (Exception e)
            {
                // Any exception is logged under a message id and reported as no change, though
                // values added to parray before the failure stay there.
                LogHelper.Log.Error(Container.EditorRunings.ShowId(104471), e);
                return false;
            }
        }
        #endregion
        #endregion

        #region 链接

        /// <summary>
        /// Applies the link edit settings to each selected column and returns true when any value
        /// changed. The defaulturl column uses URLEdit and every other column uses URLEditHttp.
        /// </summary>
        private static bool UrlEditColumns(long CampaignId, string LocalStatus, DataReaderItem dr, URLEditModel aModel, ref ParameterArray parray)
        {
            bool modified = true;
            try
            {
                var isDone = false;
                List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                foreach (var item in aModel.Columns)
                {
                    var column = item.Column;
                    var str = column.Name;
                    // The dr lookup and GetLocalStatusModel use the column name as given; only
                    // this comparison ignores case.
                    if (str.ToLower() == @"defaulturl")
                    {
                        // With IsSkipNull set, empty or null cells are left untouched rather than
                        // edited.
                        if (aModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[str])) { continue; } }
                        var defaultResult = URLEditHelper.URLEdit(dr[str], aModel);
                        // A value equal to the original counts as no change, so it is neither
                        // written nor re-validated.
                        if (!defaultResult.Result || defaultResult.NewValue.Equals(dr[str])) continue;
                        isDone = isDone | modified;
                        parray.Add(column, defaultResult.NewValue);
                        modelList = IdeaValid.ValidColumn(column, defaultResult.NewValue, CampaignId).GetLocalStatusModel(modelList, str);
                        continue;
                    }
                    if (aModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[str])) { continue; } }
                    var strValue = dr[str];
                    // Every column other than defaulturl is treated as an HTTP link.
                    var pcdestinationurlResult = URLEditHelper.URLEditHttp(strValue, aModel);
                    if (!pcdestinationurlResult.Result || pcdestinationurlResult.NewValue.Equals(dr[str])) continue;
                    isDone = isDone | modified;
                    parray.Add(column, pcdestinationurlResult.NewValue);
                    // Every link column is validated with CampaignId.
                    modelList = IdeaValid.ValidColumn(column, pcdestinationurlResult.NewValue, CampaignId).GetLocalStatusModel(modelList, str);
                }
                // Same rule as the replace method: LocalStatus is written only when some column
                // actually changed.
                if (!isDone) { return isDone; }
                var localStatus = MyJson.SerializeObject(modelList);
                parray.Add(IdeaEditor.LocalStatus, localStatus);
                return isDone;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error(Container.EditorRunings.ShowId(104605), e);
                return false;
            }
        }

        /// <summary>
        /// Returns the mobile URL the creative will have after pending edits: the value queued in
        /// parray if there is one, otherwise OldUrl.
        /// </summary>
        private static string GetMobileDestinationUrl(string OldUrl, ParameterArray parray)
        {
            var url = OldUrl;
            // Only the first parameter for MobileDestinationUrl is found, and only its first value
            // is used.
            var urlArray = parray.ToArray().Find(x => x.Column == IdeaEditor.MobileDestinationUrl);
            if (urlArray != null)
                url = urlArray.Values[0].ToString().Trim('\'');
            // Null and the literal strings "null", "undefined" and "False" are all normalized to
            // an empty string, so callers never receive them.
            if (url == null || url.Equals(@"null") || url.Equals(@"undefined") || url.Equals(@"False"))
            {
                url = string.Empty;
            }
            return url;
        }

        #endregion
    }
}
