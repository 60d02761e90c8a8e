/*
 * Applies one kind of bulk text or link edit to a batch of idea rows. Each runner's Process method
 * stops early if the shared progress is cancelled, reads the listed ids with the configured
 * columns, and advances the progress under the shared BatchTag lock. It then lets the matching
 * Apply*Edit method fill a ParameterArray. When that method returns true, the row's group id goes
 * into the shared bag, and the change is either backed up via InsertParametersWithTag or written
 * straight to the row followed by a tag insert or update. The URL runner has no backup branch, and
 * every runner's public fields must be assigned before its Process method runs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using AdIdeaData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Model;
using QuaveNor.v3;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAndroid
    {
        private sealed partial class CommonEditRunner
        {
            /// <summary>
            /// Handles one batch of idea ids for a common edit; rows are handled one at a time, so
            /// a row that ApplyCommonEdit rejects is simply skipped and the loop moves on.
            /// </summary>
            internal void ProcessCommonEdit(List<long> list)
            {
                // Checked before the query so a batch queued after cancellation costs no database
                // read at all.
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // Only the columns in _Columns are fetched, and every later item[...] lookup
                // depends on them being in that set; the filter compares IdeaId against the whole
                // id array of this batch.
                foreach (var item in IdeaRepository.SelectReader(_Index, _Columns.ToArray(), HuiChuanTables.SEMSeniorAndroidEditor.IdeaId == list.ToArray()).Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;
                        // The lock on BatchTag makes the read, add-one and write of the progress
                        // value a single step against any other runner locking the same object;
                        // for example Value 41 is read, becomes 42, and SetValue(42) is stored,
                        // with 0 passed as the fallback when Value does not convert.
                        lock (BatchTag)
                        {
                            var val = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref val);
                            aProgress.SetValue(val);
                        }
                    }
                    #region 批量修改
                    // A fresh ParameterArray per row keeps one row's edited columns from leaking
                    // into the next row's update.
                    var parameters = new ParameterArray();
                    var localStatus = (string)item[HuiChuanTables.SEMSeniorAndroidEditor.LocalStatus];
                    // The array is passed by ref, so whatever instance ApplyCommonEdit leaves in
                    // it is what the update or backup below receives; a false result means nothing
                    // is written or tagged for this row.
                    if (ApplyCommonEdit(AccountId, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        var planId = (long)item[HuiChuanTables.IdeaList.PlanId];
                        var groupId = (long)item[HuiChuanTables.IdeaList.GroupId];
                        // ConcurrentBag keeps duplicates, so a group with three edited ideas is
                        // added three times; anything reading the bag sees those repeats.
                        _ParentIds.Add(groupId);
                        // Title and description are resolved from the row value and the edited
                        // parameters, and they feed only the backup call; the direct-update branch
                        // does not use them.
                        var title = GetColumnParameterValue((string)item[HuiChuanTables.SEMSeniorAndroidEditor.Title], parameters, HuiChuanTables.IdeaList.Title);
                        var desc1 = GetColumnParameterValue((string)item[HuiChuanTables.SEMSeniorAndroidEditor.AppDesc], parameters, HuiChuanTables.SEMSeniorAndroidEditor.AppDesc);
                        // The tag remark is derived from the row's current local status together
                        // with the edited parameters, and the same value goes to whichever tag
                        // call runs.
                        var remark1 = GetParameterValue(localStatus, parameters);
                        // With backup on, the row itself is not updated here; the parameters,
                        // resolved texts and ids all go to InsertParametersWithTag instead.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertParametersWithTag(_Index, parameters, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], title, desc1, remark1, planId, groupId);
                        }
                        else
                        {
                            // This is the tag as read before the update, and that old value is
                            // what UpdateTag receives below, even when the update writes 2 into
                            // the same column.
                            var editorTag = (int)item[HuiChuanTables.SEMSeniorAndroidEditor.EditorTag];
                            if (editorTag == 0) // 如果是不匹配状态，批量编辑也要强制修改
                                parameters.Add(HuiChuanTables.SEMSeniorAndroidEditor.EditorTag, 2, false);
                            // The EditorTag change, when added, rides in the same parameter set,
                            // so the edit and the tag column are written by one UpdateWhere call
                            // filtered on this row's id.
                            IdeaRepository.UpdateWhere(_Index, HuiChuanTables.SEMSeniorAndroidEditor.IdeaId == (string)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], new Parameters[] { parameters });

                            // IsUntagged chooses between creating a tag record (type Update, with
                            // the RepeatTag column) and updating the existing one (with the old
                            // editor tag and the Repeat column).
                            if (IsUntagged(_Index, item))
                            {
                                BTag.InsertTag(_Index, IdeaRepository.BuildTagParameters((long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], planId, groupId, ETagType.Update, remark1, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.RepeatTag]));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], ELocalMateriayType.SEMSeniorAndroid, editorTag, remark1, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.Repeat]);
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        private sealed class DeleteEditRunner
        {
            /// <summary>
            /// Callers assign these fields before calling ProcessDeleteEdit; only aProgress may be
            /// null, since _Columns, _ParentIds and the model are dereferenced without checks.
            /// </summary>
            public Progress aProgress;
            public DBIndex _Index;
            /// <summary>
            /// Must include LocalStatus, Title, AppDesc, IdeaId, EditorTag, RepeatTag and Repeat
            /// from the editor table and PlanId and GroupId from the idea list, because the loop
            /// reads all of them.
            /// </summary>
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Same flow as the common edit, but ApplyDeleteEdit decides the change from the local
            /// status, the row and the delete model alone, with no account id or accumulator.
            /// </summary>
            internal void ProcessDeleteEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (var item in IdeaRepository.SelectReader(_Index, _Columns.ToArray(), HuiChuanTables.SEMSeniorAndroidEditor.IdeaId == list.ToArray()).Read())
                {
                    if (aProgress != null)
                    {
                        // Cancelling mid-batch returns at once; rows already updated or backed up
                        // in this batch stay written, and the rest of the batch is not touched.
                        if (aProgress.IsCancel)
                            return;
                        lock (BatchTag)
                        {
                            var val = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref val);
                            aProgress.SetValue(val);
                        }
                    }
                    #region 批量修改（文本删除）
                    var parameters = new ParameterArray();
                    var localStatus = (string)item[HuiChuanTables.SEMSeniorAndroidEditor.LocalStatus];
                    // Only rows where the delete model changes something go on to the bag, backup
                    // or update steps.
                    if (ApplyDeleteEdit(localStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        var planId = (long)item[HuiChuanTables.IdeaList.PlanId];
                        var groupId = (long)item[HuiChuanTables.IdeaList.GroupId];
                        _ParentIds.Add(groupId);
                        var title = GetColumnParameterValue((string)item[HuiChuanTables.SEMSeniorAndroidEditor.Title], parameters, HuiChuanTables.IdeaList.Title);
                        var desc1 = GetColumnParameterValue((string)item[HuiChuanTables.SEMSeniorAndroidEditor.AppDesc], parameters, HuiChuanTables.SEMSeniorAndroidEditor.AppDesc);
                        var remark1 = GetParameterValue(localStatus, parameters);
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            InsertParametersWithTag(_Index, parameters, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], title, desc1, remark1, planId, groupId);
                        }
                        else
                        {
                            var editorTag = (int)item[HuiChuanTables.SEMSeniorAndroidEditor.EditorTag];
                            if (editorTag == 0) // 如果是不匹配状态，批量编辑也要强制修改
                                parameters.Add(HuiChuanTables.SEMSeniorAndroidEditor.EditorTag, 2, false);
                            IdeaRepository.UpdateWhere(_Index, HuiChuanTables.SEMSeniorAndroidEditor.IdeaId == (string)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], new Parameters[] { parameters });

                            if (IsUntagged(_Index, item))
                            {
                                BTag.InsertTag(_Index, IdeaRepository.BuildTagParameters((long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], planId, groupId, ETagType.Update, remark1, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.RepeatTag]));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], ELocalMateriayType.SEMSeniorAndroid, editorTag, remark1, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.Repeat]);
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        private sealed class ReplaceEditRunner
        {
            public Progress aProgress;
            /// <summary>
            /// Passed by value to ApplyReplaceEdit for each row, so nothing that method does can
            /// change this field between rows.
            /// </summary>
            public long Accumulator;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// One Regex instance is handed to ApplyReplaceEdit for every row of the batch; Regex
            /// matching can be used from several threads at once.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Replace run over one id batch; apart from the regex and accumulator handed to
            /// ApplyReplaceEdit, every step matches the common edit.
            /// </summary>
            internal void ProcessReplaceEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (var item in IdeaRepository.SelectReader(_Index, _Columns.ToArray(), HuiChuanTables.SEMSeniorAndroidEditor.IdeaId == list.ToArray()).Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;
                        lock (BatchTag)
                        {
                            var val = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref val);
                            aProgress.SetValue(val);
                        }
                    }
                    #region 批量修改（字符替换）
                    var parameters = new ParameterArray();
                    var localStatus = (string)item[HuiChuanTables.SEMSeniorAndroidEditor.LocalStatus];
                    if (ApplyReplaceEdit(Accumulator, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        var planId = (long)item[HuiChuanTables.IdeaList.PlanId];
                        var groupId = (long)item[HuiChuanTables.IdeaList.GroupId];
                        _ParentIds.Add(groupId);
                        var title = GetColumnParameterValue((string)item[HuiChuanTables.SEMSeniorAndroidEditor.Title], parameters, HuiChuanTables.IdeaList.Title);
                        var desc1 = GetColumnParameterValue((string)item[HuiChuanTables.SEMSeniorAndroidEditor.AppDesc], parameters, HuiChuanTables.SEMSeniorAndroidEditor.AppDesc);
                        // Reads the same LocalStatus column already held in localStatus, so the
                        // remark matches what the other runners compute.
                        var remark1 = GetParameterValue((string)item[HuiChuanTables.SEMSeniorAndroidEditor.LocalStatus], parameters);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            InsertParametersWithTag(_Index, parameters, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], title, desc1, remark1, planId, groupId);
                        }
                        else
                        {
                            var editorTag = (int)item[HuiChuanTables.SEMSeniorAndroidEditor.EditorTag];
                            if (editorTag == 0) // 如果是不匹配状态，批量编辑也要强制修改
                                parameters.Add(HuiChuanTables.SEMSeniorAndroidEditor.EditorTag, 2, false);
                            IdeaRepository.UpdateWhere(_Index, HuiChuanTables.SEMSeniorAndroidEditor.IdeaId == (string)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], new Parameters[] { parameters });

                            if (IsUntagged(_Index, item))
                            {
                                BTag.InsertTag(_Index, IdeaRepository.BuildTagParameters((long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], planId, groupId, ETagType.Update, remark1, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.RepeatTag]));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], ELocalMateriayType.SEMSeniorAndroid, editorTag, remark1, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.Repeat]);
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        private sealed class InsertEditRunner
        {
            public Progress aProgress;
            /// <summary>
            /// Given to ApplyInsertEdit by value for every row of the batch, in the same way as the
            /// replace runner's accumulator.
            /// </summary>
            public long Accumulator;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Insert run over one id batch; ApplyInsertEdit decides per row whether text is added
            /// and which columns change.
            /// </summary>
            internal void ProcessInsertEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (var item in IdeaRepository.SelectReader(_Index, _Columns.ToArray(), HuiChuanTables.SEMSeniorAndroidEditor.IdeaId == list.ToArray()).Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;
                        lock (BatchTag)
                        {
                            var val = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref val);
                            aProgress.SetValue(val);
                        }
                    }
                    #region 批量修改（文本插入）
                    var parameters = new ParameterArray();
                    var localStatus = (string)item[HuiChuanTables.SEMSeniorAndroidEditor.LocalStatus];
                    // A false result leaves the row, its tag and the group-id bag untouched.
                    if (ApplyInsertEdit(Accumulator, localStatus, item, wordInsertEditModel, ref parameters))
                    {
                        var planId = (long)item[HuiChuanTables.IdeaList.PlanId];
                        var groupId = (long)item[HuiChuanTables.IdeaList.GroupId];
                        // Like the other runners, this one adds the group id to the bag.
                        _ParentIds.Add(groupId);
                        var title = GetColumnParameterValue((string)item[HuiChuanTables.SEMSeniorAndroidEditor.Title], parameters, HuiChuanTables.IdeaList.Title);
                        var desc1 = GetColumnParameterValue((string)item[HuiChuanTables.SEMSeniorAndroidEditor.AppDesc], parameters, HuiChuanTables.SEMSeniorAndroidEditor.AppDesc);
                        // Same LocalStatus column as localStatus above, read again from the row.
                        var remark1 = GetParameterValue((string)item[HuiChuanTables.SEMSeniorAndroidEditor.LocalStatus], parameters);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            InsertParametersWithTag(_Index, parameters, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], title, desc1, remark1, planId, groupId);
                        }
                        else
                        {
                            var editorTag = (int)item[HuiChuanTables.SEMSeniorAndroidEditor.EditorTag];
                            if (editorTag == 0) // 如果是不匹配状态，批量编辑也要强制修改
                                parameters.Add(HuiChuanTables.SEMSeniorAndroidEditor.EditorTag, 2, false);
                            IdeaRepository.UpdateWhere(_Index, HuiChuanTables.SEMSeniorAndroidEditor.IdeaId == (string)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], new Parameters[] { parameters });

                            if (IsUntagged(_Index, item))
                            {
                                BTag.InsertTag(_Index, IdeaRepository.BuildTagParameters((long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], planId, groupId, ETagType.Update, remark1, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.RepeatTag]));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], ELocalMateriayType.SEMSeniorAndroid, editorTag, remark1, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.Repeat]);
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        private sealed class UrlEditRunner
        {
            public Progress aProgress;
            public long Accumulator;
            /// <summary>
            /// The URL edit model is given to ApplyUrlEdit for each row along with the accumulator
            /// and local status.
            /// </summary>
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Unlike the text runners, a URL edit always writes to the row directly; there is no
            /// NeedBackup check and no title or description step.
            /// </summary>
            internal void ProcessUrlEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (var item in IdeaRepository.SelectReader(_Index, _Columns.ToArray(), HuiChuanTables.SEMSeniorAndroidEditor.IdeaId == list.ToArray()).Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;
                        lock (BatchTag)
                        {
                            var val = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref val);
                            aProgress.SetValue(val);
                        }
                    }
                    #region 批量修改（链接）
                    var parameters = new ParameterArray();
                    var localStatus = (string)item[HuiChuanTables.SEMSeniorAndroidEditor.LocalStatus];
                    if (ApplyUrlEdit(Accumulator, localStatus, item, aModel, ref parameters))
                    {
                        var planId = (long)item[HuiChuanTables.IdeaList.PlanId];
                        var groupId = (long)item[HuiChuanTables.IdeaList.GroupId];
                        _ParentIds.Add(groupId);
                        // Computed before the EditorTag parameter is added, so the remark reflects
                        // only the URL changes.
                        var remark1 = GetParameterValue(localStatus, parameters);
                        var editorTag = (int)item[HuiChuanTables.SEMSeniorAndroidEditor.EditorTag];
                        if (editorTag == 0) // 如果是不匹配状态，批量编辑也要强制修改
                            parameters.Add(HuiChuanTables.SEMSeniorAndroidEditor.EditorTag, 2, false);
                        // The URL change and any forced EditorTag value are written together by
                        // this single filtered update.
                        IdeaRepository.UpdateWhere(_Index, HuiChuanTables.SEMSeniorAndroidEditor.IdeaId == (string)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], new Parameters[] { parameters });

                        if (IsUntagged(_Index, item))
                        {
                            BTag.InsertTag(_Index, IdeaRepository.BuildTagParameters((long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], planId, groupId, ETagType.Update, remark1, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.RepeatTag]));
                        }
                        else
                        {
                            // As in the other runners, the pre-update editor tag and the Repeat
                            // column are passed when a tag already exists.
                            BTag.UpdateTag(_Index, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.IdeaId], ELocalMateriayType.SEMSeniorAndroid, editorTag, remark1, (long)item[HuiChuanTables.SEMSeniorAndroidEditor.Repeat]);
                        }
                    }
                    #endregion
                }
            }
        }

        private sealed partial class CommonEditHolder
        {
            /// <summary>
            /// These fields carry the same names and types that ProcessCommonEdit reads: progress,
            /// account id, index, common-edit model and the group-id bag.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
