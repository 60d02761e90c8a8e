/*
 * Removes, restores and copies iOS detail ideas in local per-account databases, driven by each
 * idea's editor tag. ProcessTargetPlans walks a map of plan ids to idea ids, fans each plan's ids
 * out to parallel ApplyIdeaChanges calls that fill shared id and tag lists, and then applies those
 * lists as writes. DeleteIdeasByPlan reads every idea of one plan and sorts it by editor tag: Add
 * ideas are removed outright, other edited ideas are restored through generated update commands,
 * and tags are cleared last. PasteSEMSeniorIosDetailByPlanId copies every idea of a source plan
 * under a target plan, rewriting image paths and the target URL parameter, validating each row and
 * inserting it in batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using SemSeniorIosDetails;
using EIdeaEditorTag = Prilarix.HuiChuan.ETagType;
namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorIosDetail
    {
        #region 删除指定计划下的所有创意
        /// <summary>
        /// 删除指定计划下的所有创意
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourcePlans"></param>
        /// <param name="_Progress"></param>
        private static void ProcessTargetPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourcePlans, Progress _Progress)
        {
            try
            {
                // Worked out once from the target account and reused for every plan and every
                // parallel worker below.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                #region MyRegion
                List<SqlColumn> _SelectColumns = new List<SqlColumn>();
                _SelectColumns.AddRange(BaseColumns);
                _SelectColumns.AddRange(DetailColumns);
                // Built once outside the loop so that all parallel workers share the same select
                // definition instead of each building its own.
                Command _SelectCommand = SemIosDetailQueries.CreateSelectWithIdeas(_SelectColumns);//添加一个_SelectCommand方便清除创意
                #endregion
                foreach (var iPlanId in sourcePlans.Keys)
                {
                    // Cancellation is checked only between plans, so writes for plans already
                    // processed stay in place when the loop stops.
                    if (_Progress != null && _Progress.IsCancel) { return; }

                    // The database index here is derived from the plan id key, not from an account
                    // id.
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(iPlanId);

                    List<long> _DeleteAddId = new List<long>();
                    List<long> _UpdateId = new List<long>();
                    List<Parameters> _UpdateTags = new List<Parameters>();

                    #region 对于同一个账户下面，分多个线程下执行。
                    // Parallel.ForEach returns only after every chunk has run, so the id and tag
                    // lists are complete before the writes below use them.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourcePlans[iPlanId], AppConfig.TaskCount), targets =>
                    {
                        ApplyIdeaChanges(targets, aTargetAcc, targetPlans, _TargetIndex, _SelectCommand, _SourceIndex, iPlanId, _DeleteAddId, _UpdateId, _UpdateTags, _Progress);
                    });
                    #endregion

                    // Ideas collected for update are tagged Delete instead of being removed, and
                    // the collected tag rows are inserted only in this branch, so tags are never
                    // written when no ids were marked.
                    if (_UpdateId.Count > 0)
                    {
                        // The Update command sets EditorTag to Delete, and the WhereBuilder on the
                        // next line limits it to the collected idea ids.
                        Command _UpdateCommand = HuiChuan.SEMSeniorIosDetailEditor.Update(
                               HuiChuan.SEMSeniorIosDetailEditor.EditorTag == (int)EIdeaEditorTag.Delete
                            );
                        _UpdateCommand.WhereBuilder = HuiChuan.SEMSeniorIosDetailEditor.IdeaId == _UpdateId.ToArray();
                        _UpdateCommand.ExecuteNonQuery(_SourceIndex);

                        HuiChuan.Tag.Insert(_UpdateTags.ToArray()
                          ).ExecuteNonQuery(_SourceIndex);
                    }

                    #region 删除指定创意
                    // Ideas collected here are removed from the detail rows, their tags and the
                    // idea list, in that order, all in the source index.
                    if (_DeleteAddId.Count > 0)
                    {
                        SemIosDetailQueries.DeleteByIds(_SourceIndex, _DeleteAddId);
                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorIosDetail, true, null);
                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so callers get no signal and plans that
                // were already written are not rolled back.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }
        #endregion
        #region 删除推广单元下所有创意
        /// <summary>
        /// 删除推广单元下所有创意
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="planId"></param>
        internal static void DeleteIdeasByPlan(long aTargetAcc, long planId, Progress _Progress)
        {
            int RemainCount = 0;
            if (_Progress != null && _Progress.IsCancel) { return; }

            // Both the idea list and the editor table for this plan are read from the account's
            // index.
            DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
            //获取所有创意ID
            List<long> _ideaIdList = new List<long>();
            // Gets the ids of every idea in the plan; these ids also drive the final tag cleanup.
            Command _ideaIdCommand = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId);
            _ideaIdCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == planId;
            DataReader _ideaIdReader = _ideaIdCommand.ExecuteDataReader(_SourceIndex);

            foreach (DataReaderItem _IdeaItem in _ideaIdReader.Read())
            {
                _ideaIdList.Add((long)_IdeaItem[HuiChuan.IdeaList.IdeaId]);
            }

            // An empty plan returns at once, before any editor lookup or tag removal.
            if (_ideaIdList == null || _ideaIdList.Count == 0)
            { return; }
            List<long> _DeleteIds = new List<long>();
            List<long> _UpdateIds = new List<long>();

            // Ideas with no editor row never appear in this reader, so they are neither deleted
            // nor restored, though their tags are still removed at the end.
            Command _EditorCommand = HuiChuan.SEMSeniorIosDetailEditor.Select(
                HuiChuan.SEMSeniorIosDetailEditor.IdeaId,
                HuiChuan.SEMSeniorIosDetailEditor.EditorTag
                );
            _EditorCommand.WhereBuilder = HuiChuan.SEMSeniorIosDetailEditor.IdeaId == _ideaIdList.ToArray();
            DataReader _Reader = _EditorCommand.ExecuteDataReader(_SourceIndex);

            // The join is prepared here, but its filter is set only once the update ids are known,
            // so it runs only when there is something to restore.
            Command _UpdateDetailCommand = HuiChuan.IdeaList.Select(ExtraColumns.ToArray());
            _UpdateDetailCommand.LeftJoin(HuiChuan.SEMSeniorIosDetail, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIosDetail.IdeaId));// 根据Idea Id查询IdeaList 和 SEMSeniorIosDetail 表的信息

            foreach (DataReaderItem _Item in _Reader.Read())
            {
                // Returning here skips every write below, because all deletes and updates run only
                // after this loop ends.
                if (_Progress != null && _Progress.IsCancel) { return; }

                #region 删除计划需要先判断创意是否有删除标记
                // Remain ideas are left untouched. Add ideas go to the delete list, and any other
                // tag goes to the restore list.
                if ((EIdeaEditorTag)(int)_Item[HuiChuan.SEMSeniorIosDetailEditor.EditorTag] != EIdeaEditorTag.Remain)
                {
                    if ((EIdeaEditorTag)(int)_Item[HuiChuan.SEMSeniorIosDetailEditor.EditorTag] == EIdeaEditorTag.Add)
                    {
                        _DeleteIds.Add((long)_Item[HuiChuan.SEMSeniorIosDetailEditor.IdeaId]);
                    }
                    else
                    {
                        _UpdateIds.Add((long)_Item[HuiChuan.SEMSeniorIosDetailEditor.IdeaId]);
                    }
                }
                #endregion
            }
            //执行标记删除的数据直接删除
            if (_DeleteIds.Count > 0)
            {
                // If the delete affects no rows, an error is logged but processing continues, and
                // the idea list rows are still removed.
                int _ReuslstCount = SemIosDetailQueries.DeleteByIds(_SourceIndex, _DeleteIds);
                if (_ReuslstCount <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }

                BSEMIdeaList.Delete(_SourceIndex, _DeleteIds);

                RemainCount = RemainCount + _ReuslstCount;
            }
            //执行标记修改的数据
            if (_UpdateIds.Count > 0)
            {
                //设置查询条件
                _UpdateDetailCommand.WhereBuilder = HuiChuan.SEMSeniorIosDetail.IdeaId == _UpdateIds.ToArray();

                // Reads the joined idea list and detail rows for the ideas that are to be
                // restored.
                DataReader _UpdateReader = _UpdateDetailCommand.ExecuteDataReader(_SourceIndex);

                List<Command> _commands = new List<Command>();

                foreach (DataReaderItem _Item in _UpdateReader.Read())
                {
                    if (_Progress != null && _Progress.IsCancel) { return; }

                    // CreateDetailUpdate may return null, and those rows are skipped without
                    // counting them.
                    Command _Command = SemIosDetailQueries.CreateDetailUpdate(_Item, (long)_Item[HuiChuan.SEMSeniorIosDetail.IdeaId]);
                    if (_Command != null)
                    {
                        _commands.Add(_Command);
                        Interlocked.Increment(ref RemainCount);
                    }
                }
                if (_commands.Count > 0)
                {
                    // All restore commands are sent in a single call instead of one per idea.
                    Operation.ExecuteNonQuery(_SourceIndex, _commands.ToArray());
                }
            }
            // Tags are removed for every idea id read from the plan, including Remain ideas and
            // ideas with no editor row; this step is skipped if cancellation returned earlier.
            BTag.DeleteTag(_SourceIndex, _ideaIdList, ELocalMateriayType.SEMSeniorIosDetail, true, null);
        }
        #endregion
        #region 创意粘贴
        /// <summary>
        /// 创意粘贴
        /// </summary>
        /// <param name="SourceAcc">来源账户名</param>
        /// <param name="sourcePlanID">来源计划ID</param>
        /// <param name="targetAcc">新创意的账户名</param>
        /// <param name="targetPlanId">新创意的计划ID</param>
        /// <param name="targetParentId"></param>
        /// <param name="parameterOperat">创意粘贴中参数设置</param>
        internal static void PasteSEMSeniorIosDetailByPlanId(long SourceAcc, long sourcePlanID, long targetAcc, long targetPlanId, long targetParentId, ParameterOperat parameterOperat = ParameterOperat.None)
        {
            try
            {
                // Reads come from the source account's index and writes go to the target account's
                // index.
                DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(SourceAcc);
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(targetAcc);

                List<SqlColumn> _SelectColumns = new List<SqlColumn>();
                _SelectColumns.AddRange(BaseColumns);
                _SelectColumns.AddRange(DetailColumns);
                // Because of the inner join, only ideas that have an editor row are copied.
                Command _SelectCommand = HuiChuan.IdeaList.Select(_SelectColumns.ToArray());
                _SelectCommand.InnerJoin(HuiChuan.SEMSeniorIosDetailEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIosDetailEditor.IdeaId));
                _SelectCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == sourcePlanID;

                #region 根据创意ID获取创意明细信息
                DataReader _Reader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> _commands = new List<Command>();

                foreach (DataReaderItem _Item in _Reader.Read())
                {
                    // Title and description are captured raw and handed to IdeaPasteByParent
                    // separately from the column map.
                    string _Title = (string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Title];
                    string _Appdesc = (string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Appdesc];
                    string _Pic1img = (string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Pic1img];
                    string _Pic2img = (string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Pic2img];
                    string _Pic3img = (string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Pic3img];
                    string _Pic4img = (string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Pic4img];
                    string _Pic5img = (string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Pic5img];
                    string _Pic6img = (string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Pic6img];
                    string _Apppic = (string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Apppic];

                    // The six picture paths are rewritten only when copying across accounts.
                    if (SourceAcc != targetAcc)
                    {
                        _Pic1img = BTag.ConvertImagePath(targetAcc, SourceAcc, _Pic1img);
                        _Pic2img = BTag.ConvertImagePath(targetAcc, SourceAcc, _Pic2img);
                        _Pic3img = BTag.ConvertImagePath(targetAcc, SourceAcc, _Pic3img);
                        _Pic4img = BTag.ConvertImagePath(targetAcc, SourceAcc, _Pic4img);
                        _Pic5img = BTag.ConvertImagePath(targetAcc, SourceAcc, _Pic5img);
                        _Pic6img = BTag.ConvertImagePath(targetAcc, SourceAcc, _Pic6img);
                    }

                    // Apppic is rewritten when Appid converts to 0, with 0 also used as the
                    // fallback value, even when source and target accounts are the same.
                    if (MyConvert.ToLong((string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Appid], 0L) == 0)
                    {
                        _Apppic = BTag.ConvertImagePath(targetAcc, SourceAcc, _Apppic);
                    }

                    string _targeturl = (string)_Item[HuiChuan.SEMSeniorIosDetailEditor.Targeturl];
                    //集客参数操作
                    if (parameterOperat == ParameterOperat.Yes)// 如果是添加集客参数
                    {
                        // The default parameter template is formatted with the target account id,
                        // so a pasted URL carries the target's parameter. With None the URL is
                        // left unchanged.
                        string _newXLPara = string.Format(DefaultValueConfig.DefaultXLPara, targetAcc);
                        _targeturl = BTag.GetAddXlParamNewUrl(_targeturl, _newXLPara);
                    }
                    else if (parameterOperat == ParameterOperat.No)// 如果是删除集客参数
                    {
                        // With No, the parameter is stripped from the URL.
                        _targeturl = BTag.GetDelXlParamNewUrl(_targeturl);//删除集客参数
                    }

                    // Builds the column map that is both validated and inserted. Title and the app
                    // fields are copied as read, while the URL and image paths use the adjusted
                    // values.
                    Dictionary<SqlColumn, object> _Colum = new Dictionary<SqlColumn, object>();
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Title, _Item[HuiChuan.SEMSeniorIosDetailEditor.Title]);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Showurl, _Item[HuiChuan.SEMSeniorIosDetailEditor.Showurl]);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Targeturl, _targeturl);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Pic1img, _Pic1img);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Pic2img, _Pic2img);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Pic3img, _Pic3img);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Pic4img, _Pic4img);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Pic5img, _Pic5img);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Pic6img, _Pic6img);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Appdesc, _Item[HuiChuan.SEMSeniorIosDetailEditor.Appdesc]);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Apptag1, _Item[HuiChuan.SEMSeniorIosDetailEditor.Apptag1]);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Apptag2, _Item[HuiChuan.SEMSeniorIosDetailEditor.Apptag2]);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Applongdesc, _Item[HuiChuan.SEMSeniorIosDetailEditor.Applongdesc]);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Appid, _Item[HuiChuan.SEMSeniorIosDetailEditor.Appid]);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Appname, _Item[HuiChuan.SEMSeniorIosDetailEditor.Appname]);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Apppic, _Apppic);
                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl, _Item[HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl]);

                    _Colum.Add(HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations, _Item[HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations]);

                    // The validation result is passed on instead of stopping the paste, so invalid
                    // rows are still inserted together with their error text.
                    string _validResult = SEMSeniorIosDetailValid.ValidColumns(_Colum, targetAcc); //使用验证类，进行验证

                    // Each pasted idea gets a new id allocated for the target account.
                    long addId = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);
                    // 不管验证成功与否，一样插入记录，记后续统一处理错误信息
                    BCommandHelper.IdeaPasteByParent(
                        _commands,
                        addId,
                        targetParentId,
                        targetPlanId,
                        _Item,
                        _Colum,
                        _validResult,
                        SemIosDetailQueries.CreateDetailInsert,
                        SemIosDetailQueries.CreateTagInsert,
                        _Title, _Appdesc,
                        10133);

                    // Flushes once the pending command count exceeds LargeTaskCount, which keeps
                    // memory bounded. The count is of commands, and IdeaPasteByParent can add more
                    // than one per idea.
                    if (_commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_TargetIndex, _commands);
                        _commands.Clear();
                    }
                }

                // Writes whatever remains after the last batch. It runs even when the list is
                // empty.
                BCommandHelper.ExCommandNoProgress(_TargetIndex, _commands);
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, and batches already flushed to the target stay
                // there.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }

        }
        #endregion
    }
}
