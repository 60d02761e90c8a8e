/*
 * Runs bulk edits on crown-list editor rows, each stored in a per-account database chosen by
 * DBKeyHelper.GetTableIndex: marking rows deleted, restoring them from another table, and pasting
 * them (copy or cut) into target plan/group pairs. Each operation streams rows through
 * ExecuteDataReader with a per-row callback. The callback adds Commands to a list and hands the
 * list to BTag.ExequteCommand with 10000 inside the loop; after the reader finishes, the list is
 * handed over once more with no limit. Exceptions are logged and not rethrown, so callers see
 * empty outputs or 0 instead.
 */
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Media.Animation;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownList
    {
        /// <summary>
        /// 删除创意中的“关键词属性”
        /// </summary>
        /// <param name="aAcc"></param>
        public static void DeleteParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, out List<long> oGroupIds, out List<long> oPlanIds)
        {
            // Out parameters are assigned first so they hold empty lists on the early return and
            // in the catch path.
            oGroupIds = new List<long>();
            oPlanIds = new List<long>();
            try
            {
                // && binds tighter than ||, so this returns when progress is cancelled, or when
                // the account is not a selection key and the model is not in except-selected mode.
                if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected)) return;

                DBIndex _Index = DBKeyHelper.GetTableIndex(aAcc);

                //字段
                var _Column = new List<SqlColumn>();
                // The select needs both the base columns and the extra edit columns, because
                // DataReaderToCrownList and the RepeatStatus copy read from the same reader row.
                _Column.AddRange(mAllColumns);
                _Column.AddRange(ExtraEditColumns);

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var command = Sem.CrownListEditor.Select(_Column.ToArray());
                // The inner join on Id keeps only rows that have an AdvancedStylesList entry,
                // which is where the PlanId and GroupId read below come from.
                command.InnerJoin(Sem.AdvancedStylesList, new ColumnPair(Sem.CrownListEditor.Id, Sem.AdvancedStylesList.Id));
                command.WhereBuilder = BTag.GetExWhere(aAcc, Sem.CrownListEditor.Id, _model);
                int i = 0;
                List<Command> commands = new List<Command>();

                List<long> groupIds = new List<long>();

                List<long> planIds = new List<long>();

                command.ExecuteDataReader(_Index, e =>
                {
                    bool Change = true;
                    try
                    {
                        // The row is turned into a model tagged as a delete, and that model is
                        // serialized with nulls omitted into LocalStatus, so the row keeps a JSON
                        // snapshot of itself.
                        MCrownList mInfo = BCrownListEditor.DataReaderToCrownList(e, Sem.CrownListEditor.Id, AddMaterialID.AddedIDTag); ;
                        mInfo.EditType = ETypeTag.Delete;
                        Parameters paras = new Parameters();
                        paras.Add(Sem.BrokerageKeyword.Status, 1004);
                        paras.Add(Sem.BrokerageKeyword.LocalStatus, MyJson.SerializeObjectIgnoreNull(mInfo));
                        paras.Add(Sem.BrokerageKeyword.RepeatStatus, e[Sem.BrokerageKeyword.RepeatStatus]);
                        // Ids are collected once per row, so duplicates pile up here and are only
                        // removed after the loop.
                        planIds.Add((long)e[Sem.AdvancedStylesList.PlanId]);
                        groupIds.Add((long)e[Sem.AdvancedStylesList.GroupId]);

                        Command command2 = Sem.CrownListEditor.Update(paras, Sem.CrownListEditor.Id == (long)e[Sem.CrownListEditor.Id]);

                        commands.Add(command2);
                        // Runs inside the callback with a 10000 argument, so a large selection
                        // does not keep every update in memory until the end.
                        BTag.ExequteCommand(commands, _Index, 10000);
                        BTag.Report(aProgress, QSsim42dZd, ref i, 1000);

                    }
                    catch (Exception ex)
                    {
                        // The catch is per row: a row that fails is logged and the reader moves on
                        // to the next one.
                        App.logger.Error("CrownList.DeleteParameter.e1", ex);
                    }
                    return Change;
                }, 10000, true);

                // Runs after the reader with no limit, so updates still waiting in the list are
                // executed.
                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, QSsim42dZd, ref i);

                // Deduplicated outputs: for example, rows in plans 5, 5 and 7 give oPlanIds = [5,
                // 7].
                oPlanIds = planIds.Distinct().ToList();
                oGroupIds = groupIds.Distinct().ToList();
            }
            catch (Exception ex)
            {
                App.logger.Error("CrownList.DeleteParameter.e2", ex);
            }
        }

        /// <summary>
        /// 删除URL中的“,”符号
        /// </summary>
        /// <param name="e"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        private static bool DeleteComma(DataReaderItem e, List<SqlColumn> columns, long Acc, ref ParameterArray para)
        {
            // Change is the value OR-ed into mComma whenever a URL column is rewritten, so the
            // result is true once any column changed.
            bool Change = true;
            try
            {
                bool mComma = false;
                // The row is also loaded as a model so that rewritten URLs can be written onto it
                // and the validation below sees the new values.
                MCrownList mCrownListInfo = DataReaderToCrownList(e, Sem.CrownListEditor.Id, "");
                foreach (var item in columns)
                {
                    // Only columns whose Name ends with the decimal text of ColunmType.Url's
                    // integer value are treated as URL columns.
                    if (item.Name.EndsWith(((int)ColunmType.Url).ToString()))
                    {
                        var oColumnResult = TrackURLSplit.GetDelNewUrl((string)e[item.Column]);

                        if (!oColumnResult.Result)
                        {
                            mComma |= false;
                        }

                        // A column goes into para only when the cleaned URL differs from the
                        // stored value; unchanged columns add nothing.
                        if (oColumnResult.NewValue.Equals((string)e[item]))
                        {
                            mComma |= false;
                        }
                        else
                        {
                            // The new value goes into both the update parameters and the model, so
                            // the saved column and the validated model stay in step.
                            para.Add(item.Column, oColumnResult.NewValue, false);
                            SetValueByName(mCrownListInfo, item.Column, oColumnResult.NewValue);
                            mComma |= Change;
                        }
                    }
                }

                // If no column changed, para gets no LocalStatus and the caller receives false.
                if (!mComma) return mComma;
                // Validation output is serialized, read back as List<LocalStatusModel> and
                // serialized again with nulls omitted, so LocalStatus is stored in that list's
                // JSON shape.
                string mLocalStatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownListValid.ValidModel(mCrownListInfo, Acc), "")), "");
                para.Add(Sem.CrownListEditor.LocalStatus, mLocalStatus, false);

                return mComma;
            }
            catch (Exception ex)
            {
                App.logger.Error("CrownList.DeleteComma.e1", ex);
                // Parameters added before an exception stay in para even though false is returned.
                return false;
            }
        }


        /// <summary>
        /// Keeps at most one error entry for ValidColumn. With a result, any old entry for that
        /// column is replaced by one holding e.ErrorCode, and a null list becomes a new list.
        /// Without a result, entries for that column are removed and a null list is returned as
        /// null. Example: [{Title,3}] with e.ErrorCode 5 for Title gives [{Title,5}].
        /// </summary>
        private static List<LocalStatusModel> GetValidResult(ValidResult e, List<LocalStatusModel> oError, string ValidColumn)
        {
            if (e != null)
            {
                if (oError == null)
                {
                    oError = new List<LocalStatusModel>();
                }
                else
                {
                    oError.RemoveAll(z => z.ColumnName == ValidColumn);//移除报错列表中单行描述
                }
                oError.Add(new LocalStatusModel
                {
                    ColumnName = ValidColumn,
                    ErrorCode = e.ErrorCode
                });
            }
            else
            {
                if (oError != null)
                {
                    oError.RemoveAll(z => z.ColumnName == ValidColumn);//移除报错列表中单行描述
                }
            }
            return oError;
        }

        /// <summary>
        /// Returns 1 after the reader finishes, and 0 on cancellation, on an unselected account or
        /// on an exception.
        /// </summary>
        public static int Restore(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress)
        {
            oPlanIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)) return 0;

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);

                List<long> planIds = new List<long>();

                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                var sourceCommand = BCrownListEditor.GetJoinSelectCommand(new List<SqlColumn> { Sem.AdvancedStylesList.GroupId, Sem.AdvancedStylesList.PlanId, Sem.CrownListEditor.Id, Sem.CrownListEditor.Tag });
                sourceCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownListEditor.Id, list);

                // The source select is built once, and its WhereBuilder is replaced for each row
                // in the callback.
                var _SelectSourceCommand = Sem.AdvancedStylesList.Select(VDEiM1qMIl.ToArray());
                _SelectSourceCommand.InnerJoin(Sem.CrownList, new ColumnPair(Sem.AdvancedStylesList.Id, Sem.CrownList.Id));

                List<Command> commands = new List<Command>();
                int i = 0;
                sourceCommand.ExecuteDataReader(_Index, e =>
                {
                    bool Change = true;
                    // The database to read from is picked per row from the row's AccountId, not
                    // from acc.
                    DBIndex _SourceIndex = DBKeyHelper.GetTableIndex((long)e[Sem.CrownListEditor.AccountId]);
                    long mPlanId = (long)e[Sem.AdvancedStylesList.PlanId];
                    planIds.Add(mPlanId);

                    try
                    {
                        SqlWhere _Where = Sem.CrownList.Id == mPlanId;

                        DataReaderItem _DataReaderItem;
                        _SelectSourceCommand.WhereBuilder = _Where;
                        // Reads one matching row into _DataReaderItem, which then supplies the
                        // values for the editor update.
                        _SourceIndex.SelectDataReaderItem(_SelectSourceCommand, out _DataReaderItem);
                        // GetEditorUpdateParameter builds the update from the read row and the
                        // editor row's Tag; the target Id is taken from the Id field's string
                        // form.
                        commands.Add(Sem.CrownListEditor.Update(BTrackListEditor.GetEditorUpdateParameter(_DataReaderItem, (short)e[Sem.CrownListEditor.Tag]), Sem.CrownListEditor.Id == long.Parse(e[Sem.CrownListEditor.Id].ToString())));
                        BTag.ExequteCommand(commands, _Index, 10000);
                        BTag.Report(aProgress, QSsim42dZd, ref i, 1000);
                    }
                    catch (Exception ex)
                    {
                        App.logger.Error("CrownList.Restore.e1", ex);
                    }
                    return Change;
                }, 10000, true);

                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, QSsim42dZd, ref i);

                oPlanIds = planIds.Distinct().ToList();

                return 1;
            }
            catch (Exception ex)
            {
                App.logger.Error("CrownList.Restore.e2", ex);
                return 0;
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        public static void Paste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
        {
            // Only Copy and Cut do anything; any other CopyCutPasteType value returns without
            // work.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    Copy(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;

                case CopyCutPasteType.Cut:
                    Cut(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
            }
        }

        private static void Copy(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel) return;

                DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);

                // sourceDic maps each source account to the editor Ids selected in it; each
                // account is read from its own database.
                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel) return;

                    DBIndex _SourceIndex = DBKeyHelper.GetTableIndex(item);

                    var _SelectSourceCommand = Sem.CrownListEditor.Select(mAllColumns.ToArray());

                    // The Id column is compared against the array of Ids listed for this account.
                    _SelectSourceCommand.WhereBuilder = Sem.CrownListEditor.Id == sourceDic[item].ToArray();

                    int i = 0;
                    _SelectSourceCommand.ExecuteDataReader(_SourceIndex, e =>
                    {
                        bool Change = true;

                        // Every source row is inserted into every target plan/group pair, using
                        // the account id read from that row.
                        InsertNewRecord((long)e[Sem.CrownListEditor.AccountId], e, targetPlans, "", aTargetAcc);

                        return Change;

                    }, 10000, true);

                }
            }
            catch (Exception ex)
            {
                App.logger.Error("CrownList.Copy", ex);
            }
        }

        /// <summary>
        /// For each plan key and each group in its list, three commands are added: an editor insert
        /// under a newly allocated id, an AdvancedStylesList link to that group and plan, and an
        /// Add tag record. Example: {10:[1,2], 11:[3]} allocates three ids and adds nine commands.
        /// </summary>
        private static void InsertNewRecord(long AccountId, DataReaderItem mCrownList, Dictionary<long, List<long>> Plans, string mLocalStatus = "", long aTargetAcc = 0L)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(AccountId);

                foreach (long item in Plans.Keys)
                {
                    List<Command> commandList = new List<Command>();

                    // Plans with a null or empty group list are skipped.
                    if (Plans[item] == null || Plans[item].Count == 0)
                        continue;
                    foreach (var groupId in Plans[item])
                    {
                        // A new id is allocated for each group, so every copy gets its own id.
                        long AddCrownListId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                        commandList.Add(Sem.CrownListEditor.Insert(BCrownListEditor.GetEditorInsertParameter(mCrownList, AddCrownListId, mLocalStatus)));
                        commandList.Add(BAdvancedStylesList.InsertCommand(AddCrownListId, groupId, item));
                        // RepeatStatus is cast to string; any exception in this method ends the
                        // work on all remaining plans through the single catch.
                        commandList.Add(BTag.InsertTagCommand(AddCrownListId, groupId, item, ETagType.Add, ELocalMateriayType.CrownList, mLocalStatus, (string)mCrownList[Sem.CrownListEditor.RepeatStatus]));
                        BTag.ExequteCommand(commandList, _TargetIndex, 10000);
                    }

                    // The list is rebuilt for each plan, so this executes whatever is left for the
                    // current plan.
                    BTag.ExequteCommand(commandList, _TargetIndex);
                }
            }
            catch (Exception ex)
            {
                App.logger.Error("CopyExcute.InsertNewRecord", ex);
            }
        }

        private static void Cut(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel) return;

                DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);

                List<SqlColumn> _Columns = new List<SqlColumn>();
                _Columns.AddRange(mAllColumns);
                _Columns.AddRange(ExtraEditColumns);
                // The join select is built once from mAllColumns, and its filter is replaced for
                // each source account.
                var _SelectSourceCommand = BCrownListEditor.GetJoinSelectCommand(mAllColumns);

                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel) return;

                    List<Command> commands = new List<Command>();

                    DBIndex _SourceIndex = DBKeyHelper.GetTableIndex(item);

                    _SelectSourceCommand.WhereBuilder = Sem.CrownListEditor.Id == sourceDic[item].ToArray();

                    int i = 0;

                    _SelectSourceCommand.ExecuteDataReader(_SourceIndex, e =>
                    {
                        bool Change = true;


                        // The target account is passed as AccountId, so the target's database and
                        // id allocation are used for the new rows.
                        InsertNewRecord(aTargetAcc, e, targetPlans, "", aTargetAcc);
                        Parameters mParamet = new Parameters();
                        // After the copy is inserted, the source row is set to Default status,
                        // DeleteAdd tag and RepeatStatus "0".
                        mParamet.Add(Sem.CrownListEditor.Status, (int)EStatus.Default);
                        mParamet.Add(Sem.CrownListEditor.Tag, (int)ETagType.DeleteAdd);
                        mParamet.Add(Sem.CrownListEditor.RepeatStatus, "0");

                        commands.Add(Sem.CrownListEditor.Update(mParamet, (Sem.CrownListEditor.Id == (long)e[Sem.CrownListEditor.Id])));

                        // These updates run against the source account's database, not the
                        // target's.
                        BTag.ExequteCommand(commands, _SourceIndex, 10000);
                        BTag.Report(_Progress, Ykbi1AYpci, ref i, 1000);
                        return Change;
                    }, 10000, true);

                    BTag.ExequteCommand(commands, _SourceIndex);
                    BTag.Report(_Progress, Ykbi1AYpci, ref i);
                }
            }
            catch (Exception ex)
            {
                App.logger.Error("CutExcute.Paste.e2", ex);
            }
        }

        /// <summary>
        /// Duplicates every editor row linked to srcGroupID into the same plan and group, within
        /// the same account.
        /// </summary>
        internal static void Copy(long src_AccountId, long srcGroupID, Progress aProgress)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(src_AccountId);

            Command sourceCommand = BCrownListEditor.GetJoinSelectCommand(new List<SqlColumn> { Sem.AdvancedStylesList.GroupId, Sem.AdvancedStylesList.PlanId, Sem.CrownListEditor.Id, Sem.CrownListEditor.Tag });
            sourceCommand.WhereBuilder = (Sem.AdvancedStylesList.GroupId == srcGroupID);

            int i = 0;
            List<Command> commands = new List<Command>();

            sourceCommand.ExecuteDataReader(_Index, e =>
            {
                bool Change = true;
                // Each row is copied into its own PlanId with srcGroupID as the only group, and
                // LocalStatus is left at the default "".
                InsertNewRecord(src_AccountId, e, new Dictionary<long, List<long>> { { (long)e[Sem.AdvancedStylesList.PlanId], new List<long> { srcGroupID } } });

                return Change;
            }, 10000, true);

            BTag.ExequteCommand(commands, _Index);
            BTag.Report(aProgress, QSsim42dZd, ref i);

        }
    }
}
