/*
 * Runs three bulk operations on the plans of one account's local database: applying a single bid
 * setting to many plans, removing selected plans, and copying selected plans' bid values into temp
 * tables before removing them. Each method resolves a DBIndex from acc, streams plan rows through
 * a Command callback, and writes back through BPlanEditor, BPlanList, BTag and BCommandHelper.
 * When a Progress is given, it is checked for cancellation before the work, inside the row
 * callbacks and after the work, and a cancelled check returns 0. DeleteReAddPlan ends by calling
 * DeletePlan with the same selection. Errors are logged and caught instead of thrown.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BPlan
    {
        /// <summary>
        /// Splits the plan ids into sub-lists and handles them in parallel. For each plan row it
        /// asks TryApplyBidPrice to build the edit parameters, writes the plan edit row by row, and
        /// writes the chunk's collected tag rows in one call.
        /// </summary>
        public static int PlanbidEdit(Progress aProgress, long acc, List<long> list, object itemPrice)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Round-tripping through JSON turns the loosely typed itemPrice into a BidType.
                // Only TagStatus and TagId are read from it here.
                BidType _newBid = MyJson.Deserialize<BidType>(MyJson.SerializeObject(itemPrice, string.Empty));
                // Each sub-list becomes one query run on its own parallel worker.
                List<List<long>> list2 = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                int count = 0;
                // Every worker builds its own Command and list3, so the only state the workers
                // share is aProgress and the captured locals read from it.
                Parallel.ForEach(list2, delegate (List<long> items)
                {
                    if (items != null && items.Count != 0)
                    {
                        Command command = ((Table)PlanEditor).Select(BaseSourceColumns.ToArray());
                        command.WhereBuilder = (PlanEditor.PlanId == (Value)items.ToArray());
                        List<Parameters> list3 = new List<Parameters>();
                        // The callback returns false on cancellation or error and true otherwise,
                        // including for rows that TryApplyBidPrice rejects.
                        command.ExecuteDataReader(_Index, delegate (DataReaderItem x)
                        {
                            try
                            {
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    return false;
                                }
                                ParameterArray extendParameter = new ParameterArray();
                                ParameterArray parameter = new ParameterArray();
                                // The price item leaves the meal and common-item settings null and
                                // IsEditMeal false. TryApplyBidPrice fills parameter and
                                // extendParameter by ref, and a false result skips only this row.
                                if (!TryApplyBidPrice(x, new MEditPriceItem
                                {
                                    AllItemMealTypes = null,
                                    CanEdit = true,
                                    NumberType = ENumberType.Default,
                                    CommonPItem = null,
                                    ItemMealTypes = null,
                                    IsEditMeal = false,
                                    AllReplaceCommonPItems = null,
                                    ItemMealTypesString = null,
                                    AutoNoDis = false,
                                    NoDis = false
                                }, (string)x[PlanEditor.LocalStatus], ref parameter, ref extendParameter))
                                {
                                    return true;
                                }
                                // Tag rows are collected here and written by BTag.InsertTag after
                                // this chunk's reader finishes, while the plan edit below is
                                // written for each row right away.
                                list3.AddRange(MLocalSetter.SetLocalTagValue((long)x[PlanEditor.PlanId], _newBid.TagStatus, string.Empty, ELocalMateriayType.Plan, _newBid.TagId));
                                BPlanEditor.PlanEditor(_Index, (long)x[PlanEditor.PlanId], extendParameter, parameter);
                                return true;
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(103880), ex);
                                return false;
                            }
                        });
                        BTag.InsertTag(_Index, list3);
                    }
                });
                // A cancellation seen after the parallel loop still returns 0, even though some
                // chunks may already have written their edits.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return count;
            }
            catch (Exception ex)
            {
                // Exceptions thrown in a worker outside the row callback reach this handler
                // wrapped in an AggregateException by Parallel.ForEach.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }

        /// <summary>
        /// Reads the selected plans and splits them by EditorTag. Rows that match the Plan type are
        /// deleted together with their bid, objective, list, tag and child idea data. All other
        /// rows go through UpdateToDelete and have their local tag cleared. Returns the summed
        /// affected-row counts.
        /// </summary>
        public static int DeletePlan(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Command command = ((Table)PlanEditor).Select((SqlColumn)PlanList.GroupId, (SqlColumn)PlanEditor.EditorTag, (SqlColumn)PlanEditor.PlanId, (SqlColumn)PlanEditor.LocalStatus, (SqlColumn)PlanEditor.RepeatTag);
                command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, (SqlColumn)PlanEditor.PlanId, list);
                // The looked-up string instance is the Monitor lock object that guards the updates
                // to _Count.
                string _Lock = StringResources.StringLookup.GetMessage(129016);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                List<long> _NeedDelteIds = new List<long>();
                List<long> _UpdateIds = new List<long>();
                List<Parameters> _TagParameter = new List<Parameters>();
                command.ExecuteDataReader(_Index, delegate (DataReaderItem x)
                {
                    try
                    {
                        // RepeatTag is compared as text against "1". The row's GroupId is kept for
                        // UpdateTagRepeat at the end, and the row still goes on to be classified
                        // below.
                        if (x[PlanEditor.RepeatTag].ToString().Equals(1.ToString()))
                        {
                            _ParentIds.Add((long)x[PlanList.GroupId]);
                        }
                        // EditorTag is compared as text against the enum's numeric value. A
                        // matching row goes only into _NeedDelteIds. Every other row goes into
                        // _UpdateIds and also gets a tag Parameters with empty status and id.
                        if (x[PlanEditor.EditorTag].ToString().Equals(((int)ELocalMateriayType.Plan).ToString()))
                        {
                            _NeedDelteIds.Add((long)x[PlanEditor.PlanId]);
                            return true;
                        }
                        _UpdateIds.Add((long)x[PlanEditor.PlanId]);
                        _TagParameter.Add(MLocalSetter.SetLocalTagValue((long)x[PlanEditor.PlanId], string.Empty, string.Empty, ELocalMateriayType.Plan));
                        return true;
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129172), ex);
                        return false;
                    }
                }, 10000, true);
                if (_NeedDelteIds != null && _NeedDelteIds.Count > 0)
                {
                    // Deletebid and DeleteObj run only when Delete reports affected rows.
                    // BPlanList.Delete and DeletePlanTags run whatever the count is.
                    int affectRow = BPlanEditor.Delete(_Index, _NeedDelteIds);
                    if (affectRow > 0)
                    {
                        BPlanEditor.Deletebid(_Index, _NeedDelteIds);
                    }
                    if (affectRow > 0)
                    {
                        BPlanEditor.DeleteObj(_Index, _NeedDelteIds);
                    }
                    string text = _Lock;
                    bool lockTaken = default(bool);
                    try
                    {
                        Monitor.Enter(text, ref lockTaken);
                        _Count += affectRow;
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(text);
                        }
                    }
                    BPlanList.Delete(_Index, _NeedDelteIds);
                    BPlanEditor.DeletePlanTags(_Index, _NeedDelteIds);
                    // Runs one IdeaList query per deleted plan to gather its idea ids, then passes
                    // them to ChildrenEditorDelete.
                    foreach (long item in _NeedDelteIds)
                    {
                        List<long> ids = new List<long>();
                        Command command2 = ((Table)IdeaList).Select((SqlColumn)IdeaList.IdeaId);
                        command2.WhereBuilder = (IdeaList.PlanId == (Value)item);
                        DataReader dataReader = command2.ExecuteDataReader(_Index);
                        foreach (DataReaderItem item2 in from x in dataReader.Read()
                                                         select x)
                        {
                            ids.Add((long)item2[IdeaList.IdeaId]);
                        }
                        ChildrenEditorDelete(_Index, ids);
                    }
                }
                if (_UpdateIds != null && _UpdateIds.Count > 0)
                {
                    // If UpdateToDelete reports fewer rows than the ids it was given, an error is
                    // logged and processing goes on.
                    int num = BPlanEditor.UpdateToDelete(_Index, _UpdateIds);
                    string text = _Lock;
                    bool lockTaken = default(bool);
                    try
                    {
                        Monitor.Enter(text, ref lockTaken);
                        _Count += num;
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(text);
                        }
                    }
                    if (_UpdateIds != null && num < _UpdateIds.Count)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                    }
                    // Reads the PlanId and EditorTag values from each tag Parameters by field
                    // name. If a field is missing, Find returns null and the access throws into
                    // the outer catch.
                    foreach (Parameters item3 in _TagParameter)
                    {
                        int recordID = MyConvert.ToInt(item3.Items.Find((Parameter x) => x.Field == PlanEditor.PlanId.Name).Values[0], 0);
                        long tag = MyConvert.ToInt(item3.Items.Find((Parameter x) => x.Field == PlanEditor.EditorTag.Name).Values[0], 0);
                        List<long> ids = new List<long>();
                        Command command3 = ((Table)IdeaList).Select((SqlColumn)IdeaList.IdeaId);
                        command3.WhereBuilder = (IdeaList.PlanId == (Value)tag);
                        DataReader dataReader = command3.ExecuteDataReader(_Index);
                        foreach (DataReaderItem item4 in from x in dataReader.Read()
                                                         select x)
                        {
                            ids.Add((long)item4[IdeaList.IdeaId]);
                        }
                    }
                    // All cleared-tag rows are written in a single call.
                    BTag.InsertTag(_Index, _TagParameter);
                }
                // A cancellation seen here returns 0 even though the deletions have already run,
                // and it skips UpdateTagRepeat.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                BPlanEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
                return _Count;
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this handler returns the count gathered before the
                // failure, not 0.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144572), ex);
                return _Count;
            }
        }

        /// <summary>
        /// For each selected plan, queues two temp-table inserts holding its current bid value,
        /// runs them in batches, and then deletes the plans through DeletePlan.
        /// </summary>
        public static int DeleteReAddPlan(long acc, GetExSelectedModel list, Progress aProgress)
        {
            int _Id = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> list2 = new List<SqlColumn>();
                list2.AddRange(mAllSource);
                list2.AddRange(BaseSourceColumns);
                List<Command> _Commands = new List<Command>();
                Command command = ((Table)PlanEditor).Select(list2.ToArray());
                command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, (SqlColumn)PlanEditor.PlanId, list);
                // The inner joins drop plans that lack a group, group editor, bid type or
                // objective row. The left joins keep plans that have no conversion material.
                command.InnerJoin((Table)GroupList, new ColumnPair[] { new ColumnPair(PlanList.GroupId, GroupList.GroupId) });
                command.InnerJoin((Table)GroupEditor, new ColumnPair[] { new ColumnPair(GroupList.GroupId, GroupEditor.GroupId) });
                command.InnerJoin((Table)PlanEditorBidType, new ColumnPair[] { new ColumnPair(PlanEditor.PlanId, PlanEditorBidType.PlanId) });
                command.InnerJoin((Table)PlanEditorObjective, new ColumnPair[] { new ColumnPair(PlanEditor.PlanId, PlanEditorObjective.PlanId) });
                command.LeftJoin((Table)MaterialAdConvert, new ColumnPair[] { new ColumnPair(MaterialAdConvert.Id, PlanEditorObjective.AdConvertId) });
                command.LeftJoin((Table)MaterialConvertMonitor, new ColumnPair[] { new ColumnPair(PlanEditorObjective.ConvertType, MaterialConvertMonitor.Id) });
                int proGressCount = 0;
                command.ExecuteDataReader(_Index, delegate (DataReaderItem source)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    // Each row queues two commands, so the batch reaches 100 after 50 rows and is
                    // sent while the 51st row is handled. proGressCount then moves from 0 to 100
                    // and is passed as the progress offset of the next batch.
                    if (_Commands == null)
                    {
                        _Commands = new List<Command>();
                    }
                    else if (_Commands.Count >= 100)
                    {
                        BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandLockKey, new int?(proGressCount));
                        proGressCount += _Commands.Count;
                        _Commands.Clear();
                    }

                    ParameterArray columnName = new ParameterArray();
                    ParameterArray columnName2 = new ParameterArray();
                    // A BidType of 1 copies the plan's Bid, and any other value copies OptBid. The
                    // values are read from PlanBidType columns but stored under PlanEditorBidType
                    // columns.
                    if ((int)source[PlanEditor.BidType] == 1)
                    {
                        columnName.Add(PlanEditorBidType.Bid, source[PlanBidType.Bid]);
                    }
                    else
                    {
                        columnName.Add(PlanEditorBidType.OptBid, source[PlanBidType.OptBid]);
                    }
                    // columnName2 copies only the bid pair, before LocalStatus is added. The ad
                    // editor temp insert therefore has no LocalStatus, while the operate record
                    // insert has one.
                    columnName2.AddRange(columnName);
                    columnName.Add(PlanEditor.LocalStatus, source[PlanEditor.LocalStatus]);
                    Command item = ((Table)SqlDefine._def_t_sys_operate_record_temp).Insert();
                    item.Parameters = columnName;
                    _Commands.Add(item);
                    Command item2 = ((Table)SqlDefine._def_t_ad_editor_temp).Insert();
                    item2.Parameters = columnName2;
                    _Commands.Add(item2);

                    return true;
                }, 10000, true);
                AddMaterialID.SetUUID(acc);
                // Sends whatever is left after the last full batch. For example, 130 rows are sent
                // as batches at rows 51 and 101 and then 60 commands here.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandLockKey, new int?(proGressCount));
                // DeletePlan gets no Progress, so a cancellation cannot stop the deletion once it
                // starts, and its returned count is not used.
                DeletePlan(acc, list, null);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _Id;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144258), ex);
                return _Id;
            }
        }
    }
}
