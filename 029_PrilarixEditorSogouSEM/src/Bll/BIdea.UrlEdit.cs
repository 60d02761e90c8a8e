// The URL edit of BIdea.WordReplace.cs (UrlEdit and its row worker), moved word for word from that piece,
// which stays out of the build; 030 UrlEditManager calls it.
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

// Convert.ToInt64/ToString of a row cell (a DataReaderValue): the data layer's MyConvert, as the built pieces read cells.
using Convert = Prilarix.Common.MyConvert;
namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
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
    }
}
