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
        /// Applies a find-and-replace to each selected column of one creative row. Returns true
        /// only when at least one column changed; in that case parray holds the new values plus the
        /// rewritten local status. When nothing changes, parray is left untouched so the caller
        /// issues no update.
        /// </summary>
        private static bool WordEditReplace(long CampaignId, string LocalStatus, DataReaderItem dr, WordReplaceEditModel wordReplaceEditModel, Regex findex, ref ParameterArray parray)
        {
            bool modified = true;
            try
            {
                // The stored local status is a JSON list holding one validation entry per field.
                // Each changed column replaces or adds its own entry, so entries for columns that
                // were not touched are kept.
                List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                var isDone = false;
                for (int i = 0; i < wordReplaceEditModel.Columns.Count; i++)
                {
                    switch (wordReplaceEditModel.Columns[i].Name.ToLower())
                    {
                        case @"title":
                            var titleResult = WordEditHelper.WordEditReplace(dr[IdeaEditor.Title], wordReplaceEditModel.ReplaceString, findex);
                            // The "continue" applies to the for loop, not the switch, so a column
                            // with no match is skipped without adding a value or a status entry.
                            if (!titleResult.Result) { continue; }
                            parray.Add(IdeaEditor.Title, titleResult.NewValue);
                            modelList = IdeaValid.ValidColumn(IdeaEditor.Title, titleResult.NewValue).GetLocalStatusModel(modelList, IdeaEditor.Title.Name);
                            // The variable "modified" is always true here, so this line sets
                            // isDone once any column has actually been replaced.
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
                            var pcdestinationurlResult = WordEditHelper.WordEditReplaceHttp(dr[IdeaEditor.PcDestinationUrl], wordReplaceEditModel.ReplaceString, findex);
                            // When the find pattern ends with "?", the replacement leaves a
                            // trailing question mark behind. This step removes the last "?" in the
                            // new URL, and it runs before the Result check.
                            if (findex.ToString().EndsWith(@"?"))
                            {
                                // LastIndexOf returns -1 when the value has no "?", and Remove
                                // then throws. The exception is caught below, and the whole row is
                                // reported as unchanged.
                                pcdestinationurlResult.NewValue = pcdestinationurlResult.NewValue.Remove(pcdestinationurlResult.NewValue.LastIndexOf('?'), 1);
                            }
                            if (!pcdestinationurlResult.Result) { continue; }
                            parray.Add(IdeaEditor.PcDestinationUrl, pcdestinationurlResult.NewValue);
                            // Link columns are validated with the campaign id as well, because
                            // link rules can depend on the parent campaign. Text columns are
                            // validated on their value alone.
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
                // Local status is only serialised and added when something changed. This keeps an
                // unchanged row from writing a status column on its own.
                if (!isDone) { return isDone; }
                var localStatus = MyJson.SerializeObject(modelList);
                parray.Add(IdeaEditor.LocalStatus, localStatus);
                return isDone;
            }
            catch (Exception e)
            {
                // Any failure, such as a malformed status JSON or an invalid URL result, is logged
                // and treats the row as unmodified. The other rows still go ahead.
                LogHelper.Log.Error(Container.EditorRunings.ShowId(104471), e);
                return false;
            }
        }
        #endregion
        #endregion

        #region 链接

        /// <summary>
        /// 链接
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="aModel"></param>
        /// <param name="oPlanIds"></param>
        /// <param name="oGroupIds"></param>
        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _model, URLEditModel aModel,
            out List<long> oPlanIds, out List<long> oGroupIds)
        {
            // The out lists are initialised first, so callers get empty lists on an early return
            // or an error.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                {
                    return;
                }
                List<SqlColumn> listColumns = GetSelectColumns(aModel.Columns);
                var _Index = DBKeyHelper.GetTableIndex(acc);
                var _ParentIds = new List<long>();
                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel) { return; }
                var commands = new List<Command>();
                Command commandSelect = IdeaEditor.Select(listColumns.ToArray());
                commandSelect.WhereBuilder = BTag.GetExWhere(acc, IdeaEditor.IdeaId, _model);
                var i = 0;
                commandSelect.ExecuteDataReader(_Index, dr =>
                {
                    if (aProgress != null && aProgress.IsCancel) return false;
                    if (!string.IsNullOrEmpty(dr[IdeaEditor.AdgroupId]))
                    {
                        if (!_ParentIds.Contains(Convert.ToInt64(dr[IdeaEditor.AdgroupId])))
                        {
                            _ParentIds.Add(Convert.ToInt64(dr[IdeaEditor.AdgroupId]));
                        }
                    }
                    var strLocalStatus = string.Empty;
                    if (dr[IdeaEditor.LocalStatus] != null)
                    {
                        strLocalStatus = dr[IdeaEditor.LocalStatus].ToString();
                    }
                    var parray = new ParameterArray();
                    // The rewritten URLs are validated against the row's PlanId, which is passed
                    // in as the campaign id.
                    var inList = UrlEdit(Convert.ToInt64(dr[IdeaEditor.PlanId]), strLocalStatus, dr, aModel, ref parray);
                    var isModify = inList;
                    if (inList)
                    {
                        commands.Add(IdeaEditor.Update(parray,
                            new WhereBuilder(IdeaEditor.IdeaId.Equal(dr[IdeaEditor.IdeaId])), _Index));
                    }
                    // As in WordEditInsert, SystemStatus is used as the dedup key. Only the first
                    // row for each value marks its parent campaign and group.
                    if (PlanIds.Contains(Convert.ToInt64(dr[IdeaEditor.SystemStatus])))
                    {
                        isModify = false;
                    }
                    else
                    {
                        PlanIds.Add(Convert.ToInt64(dr[IdeaEditor.SystemStatus]));
                    }
                    if (isModify)
                    {
                        if (!PlanIds.Contains(Convert.ToInt64(dr[IdeaEditor.PlanId])))
                        {
                            PlanIds.Add(Convert.ToInt64(dr[IdeaEditor.PlanId]));
                        }
                        var groupController = new GroupController();
                        var plan = groupController.findPlan(Convert.ToInt64(dr[IdeaEditor.PlanId]));
                        if (plan != null)
                        {
                            plan.isModify = true;
                            plan.localState = PlanEditor.LocalState.Name;
                            commands.Add(PlanEditor.LocalState.Update(groupController.setLocalstate(plan.localState, plan.systemStatus), new WhereBuilder(PlanEditor.PlanId.Equal(dr[IdeaEditor.PlanId]))));
                        }
                        if (!GroupIds.Contains(Convert.ToInt64(dr[IdeaEditor.AdgroupId])))
                        {
                            GroupIds.Add(Convert.ToInt64(dr[IdeaEditor.AdgroupId]));
                        }
                        var group = groupController.findGroup(Convert.ToInt64(dr[IdeaEditor.AdgroupId]));
                        if (group != null)
                        {
                            group.isModify = true;
                            group.localState = GroupEditor.LocalState.Name;
                            commands.Add(GroupEditor.LocalState.Update(groupController.setLocalstate(group.localState, group.systemStatus), new WhereBuilder(GroupEditor.AdgroupId.Equal(dr[IdeaEditor.AdgroupId]))));
                        }
                    }
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);
                // Distinct is used because PlanIds mixes SystemStatus values with plan ids, and
                // both kinds can repeat. Note that oPlanIds is only set after the commands run, so
                // an exception leaves the out lists empty.
                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds.Distinct().ToList();
            }
            catch (Exception e)
            {
                LogHelper.Log.Error(Container.EditorRunings.ShowId(104543), e);
            }

        }

        /// <summary>
        /// Rewrites the PC, mobile and mini-program links of one creative following the URL edit
        /// model. A column counts as changed only when the helper succeeds and the new value
        /// differs from the stored one.
        /// </summary>
        private static bool UrlEdit(long CampaignId, string LocalStatus, DataReaderItem dr, URLEditModel aModel, ref ParameterArray parray)
        {
            bool modified = true;
            try
            {
                var isDone = false;
                List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                foreach (var item in aModel.Columns)
                {
                    switch (item.Column.Name.ToLower())
                    {
                        case @"pcdestinationurl":
                            if (aModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[IdeaEditor.PcDestinationUrl])) { continue; } }
                            var strpcdestinationurl = dr[IdeaEditor.PcDestinationUrl];
                            // PC and mobile links use the HTTP-aware helper. Mini-program links
                            // use the plain helper, because they are not web URLs.
                            var pcdestinationurlResult = URLEditHelper.URLEditHttp(strpcdestinationurl, aModel);
                            // A rewrite that produces the same string is treated as no change.
                            // This stops unchanged creatives from being marked as modified and
                            // saved.
                            if (!pcdestinationurlResult.Result || pcdestinationurlResult.NewValue.Equals(dr[IdeaEditor.PcDestinationUrl])) continue;
                            isDone = isDone | modified;
                            parray.Add(IdeaEditor.PcDestinationUrl, pcdestinationurlResult.NewValue);
                            modelList = IdeaValid.ValidColumn(IdeaEditor.PcDestinationUrl, pcdestinationurlResult.NewValue, CampaignId).GetLocalStatusModel(modelList, IdeaEditor.PcDestinationUrl.Name);
                            break;
                        case @"mobiledestinationurl":
                            if (aModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[IdeaEditor.MobileDestinationUrl])) { continue; } }
                            var strmobiledestinationurl = dr[IdeaEditor.MobileDestinationUrl];
                            var mobiledestinationurlResult = URLEditHelper.URLEditHttp(strmobiledestinationurl, aModel);
                            if (!mobiledestinationurlResult.Result || mobiledestinationurlResult.NewValue.Equals(dr[IdeaEditor.MobileDestinationUrl])) continue;
                            isDone = isDone | modified;
                            parray.Add(IdeaEditor.MobileDestinationUrl, mobiledestinationurlResult.NewValue);
                            modelList = IdeaValid.ValidColumn(IdeaEditor.MobileDestinationUrl, mobiledestinationurlResult.NewValue, CampaignId).GetLocalStatusModel(modelList, IdeaEditor.MobileDestinationUrl.Name);
                            break;
                        case @"miniprogramurl":
                            if (aModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[IdeaEditor.MiniProgramUrl])) { continue; } }
                            var strminiprogramurl = dr[IdeaEditor.MiniProgramUrl];
                            var minprogramResult = URLEditHelper.URLEdit(strminiprogramurl, aModel);
                            if (!minprogramResult.Result || minprogramResult.NewValue.Equals(dr[IdeaEditor.MiniProgramUrl])) continue;
                            isDone = isDone | modified;
                            parray.Add(IdeaEditor.MiniProgramUrl, minprogramResult.NewValue);
                            modelList = IdeaValid.ValidColumn(IdeaEditor.MiniProgramUrl, minprogramResult.NewValue, CampaignId).GetLocalStatusModel(modelList, IdeaEditor.MiniProgramUrl.Name);
                            break;
                    }
                }
                if (!isDone) { return isDone; }
                var localStatus = "";
                // An empty or null status list is stored as an empty string rather than
                // serialised. A row whose status could not be deserialised therefore gets its
                // status cleared.
                if (modelList != null && modelList.Count > 0) { localStatus = MyJson.SerializeObject(modelList); } else { localStatus = string.Empty; }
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
        /// This is a generic form of UrlEdit that reads each column by name. A column named
        /// "defaulturl" uses the plain helper; every other column uses the HTTP-aware helper.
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
                    if (str.ToLower() == @"defaulturl")
                    {
                        if (aModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[str])) { continue; } }
                        var defaultResult = URLEditHelper.URLEdit(dr[str], aModel);
                        if (!defaultResult.Result || defaultResult.NewValue.Equals(dr[str])) continue;
                        isDone = isDone | modified;
                        parray.Add(column, defaultResult.NewValue);
                        modelList = IdeaValid.ValidColumn(column, defaultResult.NewValue, CampaignId).GetLocalStatusModel(modelList, str);
                        // The "continue" here skips the HTTP path below, so the default URL is
                        // never edited twice.
                        continue;
                    }
                    if (aModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[str])) { continue; } }
                    var strValue = dr[str];
                    var pcdestinationurlResult = URLEditHelper.URLEditHttp(strValue, aModel);
                    if (!pcdestinationurlResult.Result || pcdestinationurlResult.NewValue.Equals(dr[str])) continue;
                    isDone = isDone | modified;
                    parray.Add(column, pcdestinationurlResult.NewValue);
                    modelList = IdeaValid.ValidColumn(column, pcdestinationurlResult.NewValue, CampaignId).GetLocalStatusModel(modelList, str);
                }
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
        /// Returns the mobile link from the pending update if one exists, otherwise the stored
        /// link. The pending value is held quoted, so single quotes are trimmed from it.
        /// </summary>
        private static string GetMobileDestinationUrl(string OldUrl, ParameterArray parray)
        {
            var url = OldUrl;
            var urlArray = parray.ToArray().Find(x => x.Column == IdeaEditor.MobileDestinationUrl);
            if (urlArray != null)
                url = urlArray.Values[0].ToString().Trim('\'');
            // Text such as "null", "undefined" or "False" that came from empty values is
            // normalised to an empty string, so later checks treat the value as having no link.
            if (url == null || url.Equals(@"null") || url.Equals(@"undefined") || url.Equals(@"False"))
            {
                url = string.Empty;
            }
            return url;
        }

        #endregion
    }
}
