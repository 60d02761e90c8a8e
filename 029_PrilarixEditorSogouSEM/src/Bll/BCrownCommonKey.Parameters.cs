/*
 * Adds or strips tracking parameters on the URL columns of crown common key rows, and deletes,
 * restores and copy-pastes those rows between accounts. Each operation reads rows through an
 * ExecuteDataReader callback and turns each row into ParameterArray entries or Commands. The bulk
 * operations queue commands and run them with BTag.ExequteCommand against the account's DBIndex.
 * The two tracker methods write changed URL columns into a ref ParameterArray, mirror each change
 * into a model, and revalidate that model to rebuild LocalStatus. Progress.IsCancel is checked
 * before work starts, and exceptions are logged through log4net and swallowed, so callers get
 * false, 0 or empty lists instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.Editor.SogouSEM.Helper;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 人群皇冠词包bll
    /// </summary>
    public partial class BCrownCommonKey
    {
        /// <summary>
        /// 打点方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool UpdateLocalTrackerParameter(DataReaderItem dataItem, List<SqlColumn> columns, string trackParameter, string aExtra1, string aExtra2, string aExtra3, MUrlParam urlParam, long accId, ref ParameterArray parameters)
        {
            bool ret = true;
            try
            {
                bool bUpdate = false;
                // Built from the same row so that validation at the end sees the new URLs;
                // UpdateModelURL copies each accepted change into it.
                MCrownCommonKey SourceItem = DataReaderToModel(dataItem, CrownCommonKeyEditor.Id, string.Empty);
                foreach (SqlColumn item in columns)
                {
                    // Only columns whose name ends in "URL" are edited, and PicOnlineUrl is left
                    // untouched even though it passes the suffix test.
                    if (item.Name.EndsWith("URL") && (item.Name != CrownCommonKeyEditor.PicOnlineUrl.Name))
                    {
                        string oldValue = (string)dataItem[item.Column];
                        // Null or empty URLs are skipped, so no tracking parameter is ever added
                        // to a blank field.
                        if (!string.IsNullOrEmpty(oldValue))
                        {
                            Prilarix.ExControl.Controls.ExWordEdit.URLEditResult result = null;
                            // Tracking is applied only when urlParam.Type contains 0; Position 0
                            // uses GetNewUrl and Position 1 uses GetNewUrlWithPara.
                            if (urlParam.Type.Contains(0))
                            {
                                if (urlParam.Position == 0) result = TrackURLSplit.GetNewUrl(oldValue, trackParameter);
                                else if (urlParam.Position == 1) result = TrackURLSplit.GetNewUrlWithPara(oldValue, trackParameter);

                                // A failed result ends the whole column loop, so later URL columns
                                // are not processed, while columns already added stay in
                                // parameters and still trigger the status step.
                                if (!result.Result) break;
                                else
                                {
                                    // A URL that comes back unchanged adds no parameter and does
                                    // not mark the row as updated.
                                    if (result.NewValue.Equals((string)dataItem[item]))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        parameters.Add(item.Column, result.NewValue, false);
                                        UpdateModelURL(SourceItem, item.Column, result.NewValue);
                                        // ret is never changed, so any column whose value changed
                                        // sets bUpdate to true.
                                        bUpdate = bUpdate || ret;
                                    }
                                }
                            }
                        }
                    }
                }
                // When no column changed, the method returns false and leaves LocalStatus
                // untouched.
                if (!bUpdate) return bUpdate;
                // The validation result is serialized without nulls, read back as a
                // LocalStatusModel list and serialized again, so the stored JSON holds only
                // LocalStatusModel fields, with null ones omitted.
                var newStatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(SourceItem, accId), string.Empty)), string.Empty);
                parameters.Add(CrownCommonKeyEditor.LocalStatus, newStatus, false);
                return bUpdate;
            }
            catch (Exception ex)
            {
                // On failure the method returns false, but entries already added to the ref
                // parameters remain there.
                log4net.LogManager.GetLogger("BCrownCommonKey").Error("BCrownCommonKey 更新异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 还原打点方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ResetTrackParameter(DataReaderItem dataItem, List<SqlColumn> columns, long accId, ref ParameterArray parameters)
        {
            bool ret = true;
            try
            {
                bool bUpdate = false;
                MCrownCommonKey SourceItem = DataReaderToModel(dataItem, CrownCommonKeyEditor.Id, string.Empty);
                foreach (SqlColumn item in columns)
                {
                    if (item.Name.EndsWith("URL") && (item.Name != CrownCommonKeyEditor.PicOnlineUrl.Name))
                    {
                        // Unlike the tracker method, this strips tracking from every URL column,
                        // including empty ones.
                        Prilarix.ExControl.Controls.ExWordEdit.URLEditResult result = TrackURLSplit.GetDelNewUrl((string)dataItem[item.Column]);
                        // Only values that the strip actually changed are written and mirrored
                        // into the model.
                        if (!result.NewValue.Equals((string)dataItem[item]))
                        {
                            parameters.Add(item.Column, result.NewValue, false);
                            UpdateModelURL(SourceItem, item.Column, result.NewValue);
                            bUpdate = bUpdate || ret;
                        }
                    }
                }
                // Nothing changed means no LocalStatus recomputation and a false result.
                if (!bUpdate) return bUpdate;
                var newStatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(SourceItem, accId), string.Empty)), string.Empty);
                parameters.Add(CrownCommonKeyEditor.LocalStatus, newStatus, false);
                return bUpdate;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("BCrownCommonKey").Error("BCrownCommonKey 还原异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 删除皇冠词包参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, out List<long> oGroupIds, out List<long> oPlanIds)
        {
            // The out lists are assigned first so early returns and caught exceptions still hand
            // back empty lists.
            oGroupIds = new List<long>();
            oPlanIds = new List<long>();

            try
            {
                // Stops on cancel, or when the account is not a key of the selection and the
                // selection is not in except mode; in except mode every account proceeds.
                if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected))
                {
                    return;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(aAcc);
                List<SqlColumn> _Column = new List<SqlColumn>();
                // The read covers all standard columns plus the extra edit columns, so the
                // parameters built per row include both.
                _Column.AddRange(mAllColumns);
                _Column.AddRange(ExtraEditColumns);

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command _SelectSourceCommand = CrownCommonKeyEditor.Select(_Column.ToArray());
                // The join with AdvancedStylesList makes GroupId and PlanId available on every row
                // for the out lists.
                _SelectSourceCommand.InnerJoin(AdvancedStylesList, new ColumnPair(CrownCommonKeyEditor.Id, AdvancedStylesList.Id));
                _SelectSourceCommand.WhereBuilder = BTag.GetExWhere(aAcc, CrownCommonKeyEditor.Id, _model);
                int i = 0;

                List<Command> commands = new List<Command>();
                List<long> groupIds = new List<long>();
                List<long> planIds = new List<long>();

                _SelectSourceCommand.ExecuteDataReader(_Index, delegate (DataReaderItem e)
                {
                    // Converts the row into parameters, then queues a Url column cleared to null,
                    // marked as an SEM update.
                    DataReaderItemToParameter(commands, out ParameterArray pars, e, _Column, -1);
                    pars.Add(CrownCommonKeyEditor.Url, null, RestoreType.SEM, RestoreMark.Update, true);
                    // The row's tag is removed alongside the parameter change.
                    commands.Add(BTag.DeleteTagCommand(e, ETagType.None));
                    groupIds.Add((long)e[AdvancedStylesList.GroupId]);
                    planIds.Add((long)e[AdvancedStylesList.PlanId]);
                    // Returning true keeps the reader moving to the next row.
                    return true;
                }, 10000, true);

                // Every command queued by the callback runs here in one call, after the whole read
                // finishes.
                BTag.ExequteCommand(commands, _Index, 0);

                BTag.Report(aProgress, XkNwJ525Uu, ref i, 0);

                // Duplicates are removed; for example, rows with plan ids 5, 5 and 7 give [5, 7].
                oPlanIds = planIds.Distinct().ToList<long>();
                oGroupIds = groupIds.Distinct().ToList<long>();
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed; if it happens before the assignments above,
                // the out lists stay empty.
                log4net.LogManager.GetLogger("BCrownCommonKey").Error("BCrownCommonKey 删除参数异常", ex);
            }
        }


        /// <summary>
        /// Replaces the status entry for aColumn. Example: input [{A,1},{B,2}], a result with
        /// ErrorCode 3 and column A give [{B,2},{A,3}]; a null result for A gives [{B,2}]. A null
        /// result with a null list returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel> AddValidStatus(Prilarix.Editor.SogouSEM.Common.ValidResult aResult, List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel> aInput, string aColumn)
        {
            if (aResult != null)
            {
                if (aInput == null) aInput = new List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>();
                else aInput.RemoveAll(i => i.ColumnName == aColumn);
                aInput.Add(new Prilarix.Editor.SogouSEM.Common.LocalStatusModel() { ColumnName = aColumn, ErrorCode = aResult.ErrorCode });
            }
            else
            {
                if (aInput != null) aInput.RemoveAll(i => i.ColumnName == aColumn);
            }
            return aInput;
        }

        /// <summary>
        /// 还原皇冠词包参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress)
        {
            // Initialised first so that every return path leaves an empty or filled list.
            oPlanIds = new List<long>();

            try
            {
                // Returns 0 without touching data on cancel, or when the account is neither
                // selected nor covered by an except-mode selection.
                if ((aProgress != null && aProgress.IsCancel) || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return 0;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);

                List<long> planIds = new List<long>();

                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                // The join supplies group, plan, id and tag for each selected row; the selection
                // filter is applied on the next line.
                Command _JoinCommand = BCrownCommonKeyEditor.GetJoinSelectCommand(new List<SqlColumn>() { AdvancedStylesList.GroupId, AdvancedStylesList.PlanId, CrownCommonKeyEditor.Id, CrownCommonKeyEditor.Tag });
                _JoinCommand.WhereBuilder = BTag.GetExWhere(acc, CrownCommonKeyEditor.Id, list);
                Command _SelectSourceCommand = AdvancedStylesList.Select(AdKwXOncrf.ToArray());
                _SelectSourceCommand.InnerJoin(CrownCommonKey, new ColumnPair(AdvancedStylesList.Id, CrownCommonKey.Id));
                List<Command> commands = new List<Command>();
                int i = 0;
                _JoinCommand.ExecuteDataReader(_Index, delegate (DataReaderItem e)
                {
                    ParameterArray pars = new ParameterArray() { ignoreInvalidColumn = false , filter = new ParameterFilter() { TableFilter = new List<string>() { CrownCommonKeyEditor.TableName }, ColumnFilter = new List<string>() { CrownCommonKeyEditor.Id.Name } } };
                    DataReaderItemToParameter(commands, out pars, e, AdvancedStylesList.TableName, _AdvancedStylesListColumns, i * dataCount);
                    DataReaderItemToParameter(commands, out pars, e, CrownCommonKeyEditor.TableName, AdKwXOncrf.Skip(2).ToList<SqlColumn>(), i * dataCount);

                    // The update is limited to the current row by its own Id.
                    Command updateCommand = CrownCommonKeyEditor.Update(pars);
                    updateCommand.WhereBuilder = CrownCommonKeyEditor.Id == (long) e[CrownCommonKeyEditor.Id];
                    commands.Add(updateCommand);
                    // i counts processed rows and is passed to Report after execution.
                    i++;

                    // The row's tag is removed in the same batch as its update.
                    commands.Add(BTag.DeleteTagCommand(e, ETagType.None));

                    planIds.Add((long)e[AdvancedStylesList.PlanId]);
                    return true;
                }, 10000, true);

                BTag.ExequteCommand(commands, _Index, 0);

                BTag.Report(aProgress, XkNwJ525Uu, ref i, 0);

                oPlanIds = planIds.Distinct().ToList<long>();
                // 1 signals success; every cancel or failure path returns 0.
                return 1;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("BCrownCommonKey").Error("BCrownCommonKey 删除参数异常", ex);
                return 0;
            }
        }
        #region 粘贴逻辑
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Prilarix.Editor.SogouSEM.Common.CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
        {
            // Only Copy and Cut are dispatched; any other edit type does nothing.
            switch (editType)
            {
                case Prilarix.Editor.SogouSEM.Common.CopyCutPasteType.Copy:
                    Copy(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
                case Prilarix.Editor.SogouSEM.Common.CopyCutPasteType.Cut:
                    Cut(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Copy(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                // Checked again for each source account and each target copy, so a cancel stops
                // between copies.
                if (_Progress != null && _Progress.IsCancel) return;

                DBKeyHelper.GetTableIndex(aTargetAcc);
                // Keys are source accounts, and each value lists the row ids to copy from that
                // account.
                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel) return;
                    // Source rows are read from the source account's index, while inserts go to
                    // the target account's index.
                    DBIndex sourceIndex = DBKeyHelper.GetTableIndex(item);
                    Command _SelectSourceCommand = CrownCommonKeyEditor.Select(mAllColumns.ToArray());
                    // Limits the read to the ids listed for this source account.
                    _SelectSourceCommand.WhereBuilder = CrownCommonKeyEditor.Id == sourceDic[item].ToArray<long>();
                    _SelectSourceCommand.ExecuteDataReader(sourceIndex, delegate (DataReaderItem e) {
                        // Each source row is inserted once for every target unit of every target plan.
                        foreach (var planItem in targetPlans.SelectMany(p => p.Value, (p, u) => new { Plan = p.Key, Unit = u }))
                        {
                            // Returning false stops the reader, so cancel takes effect before the
                            // next copy is written.
                            if (_Progress != null && _Progress.IsCancel) return false;
                            // A fresh id is drawn from the target account for every copy, so no
                            // copy reuses the source row's id.
                            long id = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddIDBatch(aTargetAcc, ELocalMateriayType.Idea);
                            DataReaderItemToParameter(out ParameterArray pars, e, mAllColumns);
                            // The copied Id is removed before the new id is added, so the
                            // parameter set keeps a single Id.
                            pars.Remove(CrownCommonKeyEditor.Id);
                            pars.Add(CrownCommonKeyEditor.Id, id);
                            // LocalStatus is recomputed by validating the source row's model
                            // against the target account, not copied from the source.
                            pars.Add(CrownCommonKeyEditor.LocalStatus, CrownCommonKeyValid.ValidModel(MDBHelper.IDataReaderItemToModel<MCrownCommonKey>(e, ""), aTargetAcc).ToLocalStatusString(), RestoreType.SEM, RestoreMark.Active, true);
                            // Status, tag and pause are reset so each copy starts as a copied,
                            // pending, available item.
                            pars.Add(CrownCommonKeyEditor.Status, EStatusType.UniApproval, RestoreType.SEM, RestoreMark.Active, true);
                            pars.Add(CrownCommonKeyEditor.Tag, ETagType.Copy, RestoreType.SEM, RestoreMark.Active, true);
                            pars.Add(CrownCommonKeyEditor.Pause, EStatusType.Available, RestoreType.SEM, RestoreMark.Active, true);

                            // The insert, its AdvancedStylesList link to the target unit and plan,
                            // and a copy tag carrying the same LocalStatus string are built
                            // together for each copy.
                            List<Command> commands = new List<Command>()
                            {
                                CrownCommonKeyEditor.Insert(pars.ToArray()),
                                BAdvancedStylesList.InsertCommand(id, planItem.Unit, planItem.Plan),
                                BTag.InsertTagCommand(id, planItem.Unit, planItem.Plan, ETagType.Copy, ELocalMateriayType.CrownCommonKey, pars[CrownCommonKeyEditor.LocalStatus].Value.ToString(), null)
                            };

                            // Each copy's three commands are run against the target account's
                            // index.
                            BTag.ExequteCommand(commands, DBKeyHelper.GetTableIndex(aTargetAcc), 0);
                        }
                        // Returning true lets the reader continue with the next source row.
                        return true;
                    }, 10000, true);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed; copies already executed before the failure
                // stay in the target account.
                log4net.LogManager.GetLogger("BCrownCommonKey").Error("BCrownCommonKey 粘贴异常", ex);
            }
        }
        #endregion
    }
}
