/*
 * Runs bulk delete and wizard-style edit operations on panorama idea rows stored in an account's
 * local database, chosen with DBIndexV3.DB(acc). Each public method builds a per-batch delegate
 * and hands the id list to SplitCmdHelper, which feeds it batches sized by
 * AppConfig.LargeTaskCount. Inside a batch the delegate reads the joined editor rows, decides per
 * row from its editor tag or from an Apply*Edit result, queues commands or ids, and flushes the
 * queue through BCommandHelper.ExCommand whenever it grows past LargeTaskCount and once more at
 * the end. Counters shared between batches are updated with Interlocked or a lock.
 * aProgress.IsCancel is checked before each query, per row and between write steps, so a cancelled
 * batch stops with whatever it already wrote still in place.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using CsvHelper.Configuration.Attributes;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using log4net;
using Microsoft.Win32;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorPanorama
    {
        /// <summary>
        /// 删除
        /// </summary>
        protected virtual int Delete(long ss, long acc, List<long> ids, Progress aProgress)
        {
            // Counts ids handled, not rows written: rows already tagged Delete are counted without
            // any write, locally added rows are physically removed, and every other row is flagged
            // as deleted and gets a tag record.
            int _Count = 0;
            try
            {
                // A cancel before any work returns 0 without touching the database.
                if (aProgress != null && aProgress.IsCancel) return 0;
                DBIndex _Index = DBIndexV3.DB(acc);
                // Only the id and the editor tag plus the base columns are read, because this path
                // never rewrites row contents and only needs enough to classify each row and build
                // its tag record.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>() { SEMSeniorPanoramaEditor.IdeaId, SEMSeniorPanoramaEditor.EditorTag };
                _NeedColumn.AddRange(BaseColumns2);
                // One invocation per batch; gg holds that batch's ids and every list below is
                // local to the batch.
                Action<List<long>> soa = new Action<List<long>>(delegate (List<long> gg)
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        Command cmdSource = CommandHost.PanoramaEditorQueries.SelectIdeasJoined(_NeedColumn);
                        // Restricts the joined query to the ids of this batch.
                        cmdSource.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == gg.ToArray();
                        List<long> deletingIds = new List<long>();
                        List<long> IdS = new List<long>();
                        List<Parameters> parameterss = new List<Parameters>();
                        foreach (DataReaderItem dr in cmdSource.ExecuteDataReader(_Index).Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            BCommandHelper.ReportProgress(aProgress, 1, LocalizedLabel);
                            // The tag is read here as a string and converted, whereas the edit
                            // methods below cast the same column straight to int.
                            ETagType eTag = (ETagType)MyConvert.ToInt((string)dr[SEMSeniorPanoramaEditor.EditorTag], 0);
                            // Already-deleted rows are counted as success, so deleting the same
                            // selection twice reports the full count the second time without
                            // writing again.
                            if (eTag == ETagType.Delete)//避免删除两次
                            {
                                Interlocked.Increment(ref _Count);
                                continue;
                            }
                            else if (eTag == ETagType.Add)//未保存的直接编辑表中删除即可
                            {
                                deletingIds.Add((long)dr[SEMSeniorPanoramaEditor.IdeaId]);
                                continue;
                            }
                            else
                            {
                                // Saved or edited rows are kept; parameterss collects one tag
                                // record per row, built from the row with the Delete tag, and is
                                // inserted after the status update succeeds.
                                IdS.Add((long)dr[SEMSeniorPanoramaEditor.IdeaId]);
                                parameterss.Add((Parameters)CommandHost.PanoramaEditorQueries.TagFilter(dr, ETagType.Delete));
                            }
                        }
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        // Physical removal happens only when at least one unsaved row was found in
                        // this batch.
                        if (deletingIds != null && deletingIds.Count > 0)
                        {
                            int rr = CommandHost.PanoramaEditorQueries.DeleteByIds(_Index, deletingIds);
                            // The lock on LocalizedLabel serialises the addition because several
                            // batches add to _Count.
                            lock (LocalizedLabel)
                            {
                                _Count += rr;
                            }

                            // The idea list rows and their tag entries are removed after the
                            // editor rows, using the same id list.
                            BSEMIdeaList.Delete(_Index, deletingIds);

                            BTag.DeleteTag(_Index, deletingIds, ELocalMateriayType.SEMSeniorPanorama, true);//删除标记

                        }

                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        // Flagging runs after the physical deletes, and a cancel between the two
                        // steps leaves the unsaved rows removed but the saved ones unflagged.
                        if (IdS != null && IdS.Count > 0)
                        {
                            // MarkDeleted returns the number of rows it changed, and that number,
                            // not IdS.Count, is added to the result.
                            int s1 = CommandHost.PanoramaEditorQueries.MarkDeleted(_Index, IdS);//更改为删除状态
                            lock (LocalizedLabel)
                            {
                                _Count += s1;
                            }
                            // A shortfall is only logged; tag records are still inserted for every
                            // id in IdS.
                            if (IdS != null && s1 < IdS.Count)
                            {
                                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                            }

                            //对创意的历史操作标记删除
                            BTag.InsertTag(_Index, parameterss);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception in a batch is logged and swallowed, so other batches still
                        // run and _Count keeps whatever this batch had added before failing.
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(140042), ex);
                    }
                });
                // _Count is read right after this call, so the result holds what the batches added
                // by the time it returns.
                SplitCmdHelper.ExcuteDeleteASync(ids, soa, AppConfig.LargeTaskCount, aProgress, 10, 99);//实现分批取数据库数据再分批操作
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(140042), ex);
            }
            return _Count;
        }

        /// <summary>
        /// 对创意进行删除操作
        /// </summary>
        public int Delete(long acc, List<long> ids, Progress aProgress)
        {
            // Deletes by first queuing commands that copy each row under a newly allocated
            // temporary id with a tag record, then deleting the original batch through
            // DeleteSEMSeniorPanorama.
            DBIndex _Index = DBIndexV3.DB(acc);
            int _SuccessCount = 0;
            List<SqlColumn> _NeedColumns = new List<SqlColumn>();
            _NeedColumns.AddRange(BaseColumns2);
            _NeedColumns.AddRange(EditorColumns);
            // Runs once per batch; _List collects commands for this batch only.
            Action<List<long>> soa = delegate (List<long> List)
            {
                if (aProgress != null && aProgress.IsCancel) return;

                Command cmdSelect = CommandHost.PanoramaEditorQueries.SelectIdeasJoined(_NeedColumns);
                // With a null or empty batch no IdeaId filter is set on the query.
                if (List != null && List.Count > 0)
                    cmdSelect.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == List.ToArray();
                DataReader _Dr = cmdSelect.ExecuteDataReader(_Index);
                List<Command> _List = new List<Command>();
                foreach (DataReaderItem dr in _Dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // A fresh id is taken for every row read, so n rows consume n ids from
                    // AddMaterialID before SetUUID is called.
                    long tempAid = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    string title = (string)dr[SEMSeniorPanoramaEditor.Title];

                    // IdeaDeleteAdd appends the insert and tag commands for this row to _List,
                    // using the two query builders passed in.
                    BCommandHelper.IdeaDeleteAdd(_List, tempAid, dr, CommandHost.PanoramaEditorQueries.InsertEditorFromItem, CommandHost.PanoramaEditorQueries.InsertTag, title);

                    // Success is counted when the commands are queued, before ExCommand runs them.
                    Interlocked.Increment(ref _SuccessCount);
                    // Flushes mid-batch once the queue passes LargeTaskCount, then clears it so
                    // the final flush below only sends the remainder.
                    if (_List.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, _List, aProgress, LocalizedLabel, _List.Count / 3);
                        _List.Clear();
                    }
                }
                // The final flush runs even when _List is empty, in which case the last argument
                // is 0.
                BCommandHelper.ExCommand(_Index, _List, aProgress, LocalizedLabel, _List.Count / 3);

                // Called once per batch, after every GetAddID call for the batch.
                AddMaterialID.SetUUID(acc);

                // A cancel here leaves the copies inserted while the originals remain.
                if (aProgress != null && aProgress.IsCancel) return;
                // The batch's own id list is passed with no Progress, so this delete reports no
                // progress of its own.
                DeleteSEMSeniorPanorama(acc, List, null);//先批量添加，再批量删除
            };
            SplitCmdHelper.ExcuteSelectASync(ids, soa, AppConfig.LargeTaskCount, aProgress, 0.375, 10);//实现分批取数据库数据再分批操作
            return _SuccessCount;
        }

        /// <summary>
        /// Sets one column to aValue on each selected row, skipping rows whose current value
        /// already matches, and queues an update plus a tag record for each changed row.
        /// </summary>
        private int WordCommon(Progress aProgress, long acc, Data.V3.Column aColumn, object aValue, List<long> ids)
        {
            DBIndex _Index = DBIndexV3.DB(acc);
            // One ValidResult is shared by every row in every batch and passed into
            // BuildColumnStatusJson.
            ValidResult _Valid = new ValidResult();
            int _SuccessCount = 0;
            Action<List<long>> soa = delegate (List<long> List)
            {
                if (aProgress != null && aProgress.IsCancel) return;
                // BuildIdeaEditorQuery selects rows for this batch together with the column being
                // edited.
                DataReader _DataReading = BuildIdeaEditorQuery(aColumn, List).ExecuteDataReader(_Index);
                List<Command> _Command = new List<Command>();
                foreach (DataReaderItem data in _DataReading.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    object oldValue = data[aColumn];
                    // If either the old or the new value is null the row is treated as changed and
                    // is updated.
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        // Unchanged rows only advance progress; they add no command and no
                        // success.
                        BCommandHelper.ReportProgress(aProgress, 1, ExecuteTag);//没有修改任何内容
                    }
                    else
                    {
                        // The row's stored LocalStatus JSON is deserialised so the status for this
                        // column can be rebuilt into desc.
                        List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>((string)data[SEMSeniorPanoramaEditor.LocalStatus]);
                        string desc = BuildColumnStatusJson(_Valid, list, aColumn.Name);
                        var cmd = ((Table)SEMSeniorPanoramaEditor).Update();
                        // BuildEditorParameters gets the tag exactly as stored; the conversion of
                        // 0 to Update below affects only the tag record passed to IdeaEdit.
                        cmd.Parameters = new[] { BuildEditorParameters(aColumn, aValue, (int)data[SEMSeniorPanoramaEditor.EditorTag], desc, null) };//标记编辑状态为已修改
                        cmd.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == (string)data[IdeaList.IdeaId];
                        int EditorTag = (int)data[SEMSeniorPanoramaEditor.EditorTag];
                        // A tag of 0 is recorded as Update; any other tag, such as Add, is passed
                        // through unchanged.
                        if (EditorTag == 0)
                        {
                            EditorTag = (int)ETagType.Update;
                        }
                        long idid = (long)data[IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(_Command, cmd, idid, data, (ETagType)EditorTag, desc, CommandHost.PanoramaEditorQueries.InsertTag);
                        if (_Command.Count > AppConfig.LargeTaskCount)
                        {
                            // Successes are derived from the queue length divided by two, so 10
                            // changed rows that queued 20 commands add 10; the count is correct
                            // only while IdeaEdit queues exactly two commands per row.
                            BCommandHelper.ExCommand(_Index, _Command, aProgress, ExecuteTag, _Command.Count / 2);
                            _SuccessCount += _Command.Count / 2;
                            _Command.Clear();
                        }
                    }
                }
                // Counts the commands left after the last mid-batch flush the same way; an empty
                // queue adds 0.
                BCommandHelper.ExCommand(_Index, _Command, aProgress, ExecuteTag, _Command.Count / 2);
                _SuccessCount += _Command.Count / 2;
            };
            SplitCmdHelper.ExcuteSelectASync(ids, soa, AppConfig.LargeTaskCount, aProgress, 0.75, 10 + 0.75);//实现分批取数据库数据再分批操作
            return _SuccessCount;
        }
        /// <summary>
        /// 向导编辑
        /// </summary>
        public int WordEdit(long acc, Progress aProgress, List<long> ids, WordEditModel wordEditModel)
        {
            // Picks the branch from the runtime type of wordEditModel; a model that is none of the
            // three handled types returns 0 and does nothing.
            DBIndex _Index = DBIndexV3.DB(acc);
            int _SuccessCount = 0;
            // Collects the plan id of every changed row across all batches; a ConcurrentBag is
            // used because batches add to it.
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            if (wordEditModel is WordCommonEditModel)
            {
                WordCommonEditModel wordCommonEditModel = wordEditModel as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel) return 0;
                Action<List<long>> soa = delegate (List<long> list)
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // The same base and editor columns are read in all three branches, so the
                    // Apply*Edit helpers and the command builders see the same row shape.
                    List<SqlColumn> columns = new List<SqlColumn>();
                    columns.AddRange(BaseColumns2);
                    columns.AddRange(EditorColumns);
                    DataReader dataReader = CommandHost.PanoramaEditorQueries.SelectEditor(_Index, columns.ToArray(), SEMSeniorPanoramaEditor.IdeaId == list.ToArray());
                    List<Command> _Command = new List<Command>();
                    foreach (var dr in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        ParameterArray parameterArray = new ParameterArray();
                        string Status = (string)dr[SEMSeniorPanoramaEditor.LocalStatus];
                        // ApplyCommonEdit fills parameterArray with the column changes for this
                        // row and returns false when nothing changes, so such rows queue no
                        // commands.
                        if (ApplyCommonEdit(acc, Status, dr, wordCommonEditModel, ref parameterArray))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            long planid = (long)dr[IdeaList.PlanId];
                            long Groupid = (long)dr[IdeaList.GroupId];
                            _ParentIds.Add(planid);
                            // The title passed on is derived by GetParameterValueForColumn from
                            // the row's current title and the new parameters.
                            string title = GetParameterValueForColumn((string)dr[SEMSeniorPanoramaEditor.Title], parameterArray, IdeaList.Title);
                            string oldTitle = "";
                            // The new LocalStatus is derived from the current status and the
                            // parameters just built.
                            string newStatus = GetParameterValue(Status, parameterArray);

                            // With NeedBackup the change is written as inserted records through
                            // BuildInsertCommands instead of updating the row in place.
                            if (wordCommonEditModel.NeedBackup)
                            {
                                BuildInsertCommands(acc, _Command, parameterArray, dr, title, oldTitle, newStatus);
                            }
                            else
                            {
                                ETagType eTag = (ETagType)(int)dr[SEMSeniorPanoramaEditor.EditorTag];
                                // A row with tag 0 gets EditorTag 2 written and Update in its tag
                                // record; rows with any other tag keep the tag they have, so
                                // unsaved additions stay Add.
                                if ((int)dr[SEMSeniorPanoramaEditor.EditorTag] == 0)
                                {
                                    parameterArray.Add(SEMSeniorPanoramaEditor.EditorTag, 2);//设置编辑状态为编辑未保存
                                    eTag = ETagType.Update;
                                }
                                string dt = (string)dr[SEMSeniorPanoramaEditor.Title];
                                // IdeaWordEdit queues the update built by BuildUpdateById and the
                                // tag insert for this row.
                                BCommandHelper.IdeaWordEdit(_Command, (long)dr[SEMSeniorPanoramaEditor.IdeaId], dr,
                                    parameterArray, eTag, newStatus, CommandHost.PanoramaEditorQueries.BuildUpdateById, CommandHost.PanoramaEditorQueries.InsertTag, dt);
                            }
                            // Flushes the queue mid-batch once it passes LargeTaskCount; the last
                            // argument is a third of the queue length.
                            if (_Command.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, _Command, aProgress, ExecuteTag, _Command.Count / 3);
                                _Command.Clear();
                            }
                        }
                    }
                    // Sends whatever is left in this batch's queue.
                    BCommandHelper.ExCommand(_Index, _Command, aProgress, ExecuteTag, _Command.Count / 3);
                };
                // _SuccessCount is incremented per changed row with Interlocked, so it counts
                // rows, not commands.
                SplitCmdHelper.ExcuteSelectASync(ids, soa, AppConfig.LargeTaskCount, aProgress, 0.75, 10 + 0.75);//实现分批取数据库数据再分批操作
            }
            else if (wordEditModel is WordDeleteEditModel)
            {
                // The delete branch repeats the common branch, with ApplyDeleteEdit deciding per
                // row what to change.
                WordDeleteEditModel wordDeleteEditModel = wordEditModel as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel) return 0;
                Action<List<long>> soa = delegate (List<long> list)
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    List<SqlColumn> columns = new List<SqlColumn>();
                    columns.AddRange(BaseColumns2);
                    columns.AddRange(EditorColumns);
                    DataReader dataReader = CommandHost.PanoramaEditorQueries.SelectEditor(_Index, columns.ToArray(), SEMSeniorPanoramaEditor.IdeaId == list.ToArray());
                    List<Command> _Command = new List<Command>();
                    foreach (DataReaderItem dr in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        ParameterArray parameterArray = new ParameterArray();
                        string Status = (string)dr[SEMSeniorPanoramaEditor.LocalStatus];
                        // Unlike the other two Apply helpers, ApplyDeleteEdit is not given the
                        // account id.
                        if (ApplyDeleteEdit(Status, dr, wordDeleteEditModel, ref parameterArray))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            long planid = (long)dr[IdeaList.PlanId];
                            long Groupid = (long)dr[IdeaList.GroupId];
                            _ParentIds.Add(planid);
                            string title = GetParameterValueForColumn((string)dr[SEMSeniorPanoramaEditor.Title], parameterArray, IdeaList.Title);
                            string oldTitle = "";
                            string newStatus = GetParameterValue(Status, parameterArray);

                            // Backup handling is the same as in the common branch: insert records
                            // instead of updating in place.
                            if (wordDeleteEditModel.NeedBackup)
                            {

                                BuildInsertCommands(acc, _Command, parameterArray, dr, title, oldTitle, newStatus);
                            }
                            else
                            {

                                ETagType eTag = (ETagType)(int)dr[SEMSeniorPanoramaEditor.EditorTag];
                                // Rows with tag 0 become edited-but-unsaved here too, and other
                                // tags are kept.
                                if ((int)dr[SEMSeniorPanoramaEditor.EditorTag] == 0)
                                {
                                    parameterArray.Add(SEMSeniorPanoramaEditor.EditorTag, 2);//设置编辑状态为编辑未保存
                                    eTag = ETagType.Update;
                                }
                                string dt = (string)dr[SEMSeniorPanoramaEditor.Title];
                                BCommandHelper.IdeaWordEdit(_Command, (long)dr[SEMSeniorPanoramaEditor.IdeaId], dr,
                                    parameterArray, eTag, newStatus, CommandHost.PanoramaEditorQueries.BuildUpdateById, CommandHost.PanoramaEditorQueries.InsertTag, dt);
                            }

                            // Same mid-batch flush rule as the other branches.
                            if (_Command.Count > AppConfig.LargeTaskCount)
                            {

                                BCommandHelper.ExCommand(_Index, _Command, aProgress, ExecuteTag, _Command.Count / 3);
                                _Command.Clear();
                            }
                        }
                    }
                    // Final flush for this batch; an empty queue is still passed.
                    BCommandHelper.ExCommand(_Index, _Command, aProgress, ExecuteTag, _Command.Count / 3);

                };
                // Same batching call as the other branches, so all three report progress the same
                // way.
                SplitCmdHelper.ExcuteSelectASync(ids, soa, AppConfig.LargeTaskCount, aProgress, 0.75, 10 + 0.75);//实现分批取数据库数据再分批操作
            }
            else if (wordEditModel is WordReplaceEditModel)
            {
                WordReplaceEditModel wordReplaceEditModel = wordEditModel as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel) return 0;
                // The pattern is compiled once and shared by every batch; an invalid SearchReg
                // makes the Regex constructor throw here, before any batch runs, and without
                // IsUseRegex null is passed to ApplyReplaceEdit.
                Regex _Regex = wordReplaceEditModel.IsUseRegex ? new Regex(wordReplaceEditModel.SearchReg) : null;
                Action<List<long>> soa = delegate (List<long> list)
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    List<SqlColumn> columns = new List<SqlColumn>();
                    columns.AddRange(BaseColumns2);
                    columns.AddRange(EditorColumns);
                    DataReader dataReader = CommandHost.PanoramaEditorQueries.SelectEditor(_Index, columns.ToArray(), SEMSeniorPanoramaEditor.IdeaId == list.ToArray());
                    List<Command> _Command = new List<Command>();
                    foreach (DataReaderItem dr in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        ParameterArray parameterArray = new ParameterArray();
                        string Status = (string)dr[SEMSeniorPanoramaEditor.LocalStatus];
                        // ApplyReplaceEdit returns false when the search finds nothing to replace
                        // in this row, so the row is skipped.
                        if (ApplyReplaceEdit(acc, Status, dr, wordReplaceEditModel, _Regex, ref parameterArray))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            long planid = (long)dr[IdeaList.PlanId];
                            long Groupid = (long)dr[IdeaList.GroupId];
                            _ParentIds.Add(planid);
                            string title = GetParameterValueForColumn((string)dr[SEMSeniorPanoramaEditor.Title], parameterArray, IdeaList.Title);
                            string oldTitle = "";
                            // The status is read from the row again here; it is the same value as
                            // Status above.
                            string newStatus = GetParameterValue((string)dr[SEMSeniorPanoramaEditor.LocalStatus], parameterArray);
                            if (wordReplaceEditModel.NeedBackup)
                            {
                                BuildInsertCommands(acc, _Command, parameterArray, dr, title, oldTitle, newStatus);
                            }
                            else
                            {
                                // Tag handling matches the other branches: 0 becomes 2 in the row
                                // and Update in the tag record.
                                ETagType eTag = (ETagType)(int)dr[SEMSeniorPanoramaEditor.EditorTag];
                                if ((int)dr[SEMSeniorPanoramaEditor.EditorTag] == 0)
                                {
                                    parameterArray.Add(SEMSeniorPanoramaEditor.EditorTag, 2);//设置编辑状态为编辑未保存
                                    eTag = ETagType.Update;
                                }
                                string dt = (string)dr[SEMSeniorPanoramaEditor.Title];
                                BCommandHelper.IdeaWordEdit(_Command, (long)dr[SEMSeniorPanoramaEditor.IdeaId], dr,
                                    parameterArray, eTag, newStatus, CommandHost.PanoramaEditorQueries.BuildUpdateById, CommandHost.PanoramaEditorQueries.InsertTag, dt);
                            }
                            // Same mid-batch flush rule as the other branches.
                            if (_Command.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, _Command, aProgress, ExecuteTag, _Command.Count / 3);
                                _Command.Clear();
                            }
                        }
                    }
                    // Final flush for this batch.
                    BCommandHelper.ExCommand(_Index, _Command, aProgress, ExecuteTag, _Command.Count / 3);
                };
                SplitCmdHelper.ExcuteSelectASync(ids, soa, AppConfig.LargeTaskCount, aProgress, 0.75, 10 + 0.75);//实现分批取数据库数据再分批操作
            }
            // Holds the number of rows whose Apply*Edit call returned true, whichever branch ran.
            return _SuccessCount;
        }
    }
}
