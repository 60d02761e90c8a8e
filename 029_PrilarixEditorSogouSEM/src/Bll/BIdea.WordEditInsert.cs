// The insert word edit of BIdea.WordReplace.cs (WordEditInsert and its row worker), moved word for word from that piece,
// which stays out of the build; 030 WordEditManager calls it.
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
    /// <summary>
    /// 创意业务
    /// </summary>
    public partial class BIdea
    {
        #region 批量文字编辑（前后加）

        /// <summary>
        /// 批量文字编辑（前后加）
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="wordInsertEditModel"></param>
        /// <param name="oPlanIds"></param>
        /// <param name="oGroupIds"></param>
        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _model, WordInsertEditModel wordInsertEditModel,
            out List<long> oPlanIds, out List<long> oGroupIds)
        {
            // The out lists are assigned before the try block so that callers always get empty
            // lists, even after an early return or an exception.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                // The method stops when the user has cancelled, or when this account has no
                // selected rows and the selection is not an "all except" selection.
                if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                {
                    return;
                }
                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                List<Command> commands = new List<Command>();//定义集合
                List<SqlColumn> listColumns = GetSelectColumns(wordInsertEditModel.Columns);
                var _Index = DBKeyHelper.GetTableIndex(acc);
                var _ParentIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                Command commandSelect = IdeaEditor.Select(listColumns.ToArray());
                commandSelect.WhereBuilder = BTag.GetExWhere(acc, IdeaEditor.IdeaId, _model);
                var i = 0;
                // The reader runs in batches of 10000. Returning false from the callback stops
                // reading after a cancel; update commands already collected are still executed
                // below.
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
                    // The row's PlanId is passed in as the campaign id used to validate link
                    // columns.
                    var inList = WordEditInsert(Convert.ToInt64(dr[IdeaEditor.PlanId]), strLocalStatus, dr, wordInsertEditModel, ref parray);
                    var isModify = inList;
                    if (inList)
                    {
                        // Each changed creative gets a single update keyed by IdeaId, holding
                        // every changed column together with the new local status.
                        commands.Add(IdeaEditor.Update(parray,
                            new WhereBuilder(IdeaEditor.IdeaId.Equal(dr[IdeaEditor.IdeaId])), _Index));
                    }
                    // This check uses the SystemStatus value as the key into PlanIds. The first
                    // row seen with a given value goes on to mark its parent campaign and group.
                    // Later rows with the same value skip the parent marking, even if the row
                    // itself changed.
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
                        // The parent campaign and group are flagged as modified both in memory and
                        // in the database. This way, lists that are already loaded and the stored
                        // local state stay consistent.
                        var groupController = new GroupController();
                        var plan = groupController.findPlan(Convert.ToInt64(dr[IdeaEditor.PlanId]));
                        if (plan != null)
                        {
                            plan.isModify = true;
                            // The local state is set to the column name of LocalState before
                            // setLocalstate works out the stored value from it together with the
                            // system status.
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
                // The out lists are assigned before the commands run. Callers therefore still
                // receive the collected ids if the batch execution throws.
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                // All updates for ideas, campaigns and groups are sent together after reading has
                // finished, not while the reader is still open.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error(Container.EditorRunings.ShowId(104585), e);
            }

        }

        /// <summary>
        /// This works like the replace overload, but it adds InsertString before or after the
        /// value, depending on Post. When IsSkipNull is set, empty fields are left unchanged rather
        /// than becoming just the inserted text.
        /// </summary>
        private static bool WordEditInsert(long CampaignId, string LocalStatus, DataReaderItem dr, WordInsertEditModel wordInsertEditModel, ref ParameterArray parray)
        {
            try
            {
                List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                var isDone = false;
                for (int i = 0; i < wordInsertEditModel.Columns.Count; i++)
                {
                    string key = wordInsertEditModel.Columns[i].Name;
                    switch (key.ToLower())
                    {
                        case @"title":
                            if (wordInsertEditModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[wordInsertEditModel.Columns[i]])) { continue; } }
                            var strtitle = dr[IdeaEditor.Title];
                            // The result can report no change, for example when there is nothing
                            // to insert, and the column is then skipped.
                            var titleResult = WordEditHelper.WordEditInsert(strtitle, wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                            if (!titleResult.Result) continue;
                            parray.Add(IdeaEditor.Title, titleResult.NewValue);
                            // The validation entry is stored under the column's own name, which
                            // must match the key the status list uses for that field.
                            modelList = IdeaValid.ValidColumn(wordInsertEditModel.Columns[i].Column, titleResult.NewValue).GetLocalStatusModel(modelList, key);
                            isDone = true;
                            break;
                        case @"description1":
                            if (wordInsertEditModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[wordInsertEditModel.Columns[i]])) { continue; } }
                            var strdescription1 = dr[IdeaEditor.Description1];
                            var description1Result = WordEditHelper.WordEditInsert(strdescription1, wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                            if (!description1Result.Result) continue;
                            parray.Add(IdeaEditor.Description1, description1Result.NewValue);
                            modelList = IdeaValid.ValidColumn(wordInsertEditModel.Columns[i].Column, description1Result.NewValue).GetLocalStatusModel(modelList, key);
                            isDone = true;
                            break;
                        case @"description2":
                            if (wordInsertEditModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[wordInsertEditModel.Columns[i]])) { continue; } }
                            var strdescription2 = dr[IdeaEditor.Description2];
                            var description2Result = WordEditHelper.WordEditInsert(strdescription2, wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                            if (!description2Result.Result) continue;
                            parray.Add(IdeaEditor.Description2, description2Result.NewValue);
                            modelList = IdeaValid.ValidColumn(wordInsertEditModel.Columns[i].Column, description2Result.NewValue).GetLocalStatusModel(modelList, key);
                            isDone = true;
                            break;
                        case @"pcdestinationurl":
                            if (wordInsertEditModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[wordInsertEditModel.Columns[i]])) { continue; } }
                            var strpcdestinationurl = dr[IdeaEditor.PcDestinationUrl];
                            var pcdestinationurlResult = WordEditHelper.WordEditInsert(strpcdestinationurl, wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                            if (!pcdestinationurlResult.Result) continue;
                            parray.Add(IdeaEditor.PcDestinationUrl, pcdestinationurlResult.NewValue);
                            modelList = IdeaValid.ValidColumn(wordInsertEditModel.Columns[i].Column, pcdestinationurlResult.NewValue, CampaignId).GetLocalStatusModel(modelList, key);
                            isDone = true;
                            break;
                        case @"mobiledestinationurl":
                            if (wordInsertEditModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[wordInsertEditModel.Columns[i]])) { continue; } }
                            var strmobiledestinationurl = dr[IdeaEditor.MobileDestinationUrl];
                            var mobiledestinationurlResult = WordEditHelper.WordEditInsert(strmobiledestinationurl, wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                            if (!mobiledestinationurlResult.Result) continue;
                            parray.Add(IdeaEditor.MobileDestinationUrl, mobiledestinationurlResult.NewValue);
                            modelList = IdeaValid.ValidColumn(wordInsertEditModel.Columns[i].Column, mobiledestinationurlResult.NewValue, CampaignId).GetLocalStatusModel(modelList, key);
                            isDone = true;
                            break;
                        case @"miniprogramurl":
                            if (wordInsertEditModel.IsSkipNull) { if (string.IsNullOrEmpty(dr[wordInsertEditModel.Columns[i]])) { continue; } }
                            var strminiprogramurl = dr[IdeaEditor.MiniProgramUrl];
                            var miniprogramurlResult = WordEditHelper.WordEditInsert(strminiprogramurl, wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                            if (!miniprogramurlResult.Result) continue;
                            parray.Add(IdeaEditor.MiniProgramUrl, miniprogramurlResult.NewValue);
                            modelList = IdeaValid.ValidColumn(wordInsertEditModel.Columns[i].Column, miniprogramurlResult.NewValue, CampaignId).GetLocalStatusModel(modelList, key);
                            isDone = true;
                            break;
                    }
                }
                if (!isDone) { return isDone; }
                var localStatus = MyJson.SerializeObject(modelList);
                parray.Add(IdeaEditor.LocalStatus, localStatus);
                return isDone;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error(Container.EditorRunings.ShowId(104471), e);
                return false;
            }
        }
        #endregion

        /// <summary> The columns the insert's rows read (ConvertToSqlColumns' and the system status), then the chosen ones. </summary>
        private static List<SqlColumn> GetSelectColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> columns = ConvertToSqlColumns(aColumns);
            columns.Insert(5, IdeaEditor.SystemStatus);
            return columns;
        }
    }

    internal static class ColumnEqualExtensions
    {
        /// <summary> column.Equal(id): the condition on a row id, as the insert's updates are keyed. </summary>
        internal static Parameter Equal(this Column aColumn, long aValue) => aColumn == aValue;
    }
}
