/*
 * Group operations on one account's local editor store: restoring selected groups from their saved
 * copies, deleting and adding groups, and building text for copying. RestoreGroup reads the
 * selected rows and finds each row's saved copy, through FindRepeatItem or GetRepeat depending on
 * delivery mode. It queues each copy's group id through RestoreGroup_Item_ToAdd and passes the
 * queue to ApplyGroupChanges, which runs every delete and insert as one command batch; DeleteGroup
 * reuses that batch for deletes alone. AddGroup and AddGroup_Auto write an editor row, a list row
 * and an Add tag for each new group id. The copy methods format rows through
 * GetColumnDisplayValue, and the shared static column lists (mRepeatColumn, mAllSource,
 * mCopyColumn) must be filled before any method that reads them runs, since each one calls ToArray
 * on its list.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using Prilarix.Common;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using BGroupList = Prilarix.LanmeNia.Bll.BGroupList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BGroup
    {
        private static List<Prilarix.Data.V3.SqlColumn> ReportColumnCache;

        /// <summary>
        /// 创建复制 & 批量删除 编辑信息字段
        /// </summary>
        public static List<Prilarix.Data.V3.SqlColumn> mCopyColumn;

        private static List<Prilarix.Data.V3.SqlColumn> ImportColumns;

        /// <summary>
        /// 显示所有数据 列源
        /// </summary>
        public static List<Prilarix.Data.V3.SqlColumn> mAllSource;
        /// <summary>
        /// 复制 列源
        /// </summary>
        public static List<Prilarix.Data.V3.SqlColumn> mRepeatColumn;

        /// <summary>
        /// ProgressTitle is the title that RestoreGroup passes to BTag.Report, both for each row
        /// read and once more after the read ends.
        /// </summary>
        private static string ProgressTitle = "108,124,104,108,118,47,120,115,108,49,47,106,110,114,97,104,110,51,108";
        private static string ProgressLock = "";
        private static string HeaderText = "109,49,103,48,109,100,107,109,46,86";
        private static string SeparatorText = "111,111,111,111";
        private static string FooterText = "111,111,111,111";

        private static string EmptyText = "112,114,122,97,54,111,100,107,116,48,125,102,104,102,49,112,111,108,97,112,125,112,117,97,116,111,104";
        private static string DefaultText = "";

        private static string CommandLabel = "92,104,101,114,116,79,112,115,100";

        /// <summary>
        /// Created once, when the type initializes, with SeparatorText as the cache name and no
        /// configuration.
        /// </summary>
        private static MemoryCache Cache = new MemoryCache(SeparatorText, null);
        /// <summary>
        /// 所有显示列
        /// </summary>
        private static Prilarix.Data.V3.Column[] GroupColumns = new Prilarix.Data.V3.Column[]
        {
            Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName,
            Prilarix.Data.V3.HuiChuan.GroupEditor.State,
            Prilarix.Data.V3.HuiChuan.GroupEditor.Pause,
            Prilarix.Data.V3.HuiChuan.GroupEditor.Budget,
            Prilarix.Data.V3.HuiChuan.GroupEditor.ObjectiveType,
            Prilarix.Data.V3.HuiChuan.GroupEditor.DeliveryMode,
            Prilarix.Data.V3.HuiChuan.GroupEditor.StartDate,
            Prilarix.Data.V3.HuiChuan.GroupEditor.EndDate,
            Prilarix.Data.V3.HuiChuan.GroupEditor.Schedule,
            Prilarix.Data.V3.HuiChuan.GroupEditor.AllRegion,
            Prilarix.Data.V3.HuiChuan.GroupEditor.Regions,
        };

        /// <summary>
        /// 显示列
        /// </summary>
        public static readonly Dictionary<string, Prilarix.Data.V3.SqlColumn> DisplayColumn;

        /// <summary>
        /// 报告详情内容 列
        /// </summary>
        public static List<Prilarix.Data.V3.SqlColumn> ColumnsReportDetails;

        /// <summary>
        /// 导出列
        /// </summary>
        public static readonly Dictionary<string, Prilarix.Data.V3.SqlColumn> ExportColumn;


        #region 获取重复素材

        /// <summary>
        /// Reads GroupEditor rows whose Repeat equals _Repeat and returns the first one, or null
        /// when the reader is null or has no rows. The columns read are _SourceList when given,
        /// otherwise mRepeatColumn. With no list passed, mRepeatColumn must already be set, because
        /// ToArray is called on it. RestoreGroup's Auto branch calls this with the Repeat value
        /// alone, so any row with the same Repeat counts as the saved copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Data.V3.DataReaderItem? FindRepeatItem(Data.V3.DBIndex _Index, long _Repeat, List<Data.V3.SqlColumn>? _SourceList = null)
        {
            var mSource = _SourceList ?? mRepeatColumn;
            var mCommand = Prilarix.Data.V3.HuiChuan.GroupEditor.Select(mSource.ToArray());
            mCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.GroupEditor.Repeat == _Repeat;
            var _reader = mCommand.ExecuteDataReader(_Index);

            if (_reader == null || _reader.Count == 0)
            {
                return null;
            }
            // With several matching rows, the first one the reader yields wins; no ordering is
            // applied here.
            return _reader.Read().First();
        }

        /// <summary>
        /// The first editor group that the given where picks out, as BGroup.RestoreGroup looks up a
        /// manual-placement group's saved copy; null when none matches. Reads the mRepeatColumn
        /// columns, as FindRepeatItem does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Data.V3.DataReaderItem? GetRepeat(Data.V3.DBIndex _Index, WhereBuilder? _Where)
        {
            // mRepeatColumn must be set before this runs; the caller's where is used as given.
            var mCommand = Prilarix.Data.V3.HuiChuan.GroupEditor.Select(mRepeatColumn.ToArray());
            mCommand.WhereBuilder = _Where;
            var _reader = mCommand.ExecuteDataReader(_Index);
            if (_reader == null || _reader.Count == 0)
            {
                return null;
            }
            return _reader.Read().First();
        }
        #endregion

        #region 批量还原

        /// <summary>
        /// Queues the group that a selected row's saved copy names for RestoreGroup's batch, which
        /// re-inserts it from its downloaded row. Only a downloaded group (an id above 0; local ids
        /// count down from -2) has a row to restore from, and each id is queued once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RestoreGroup_Item_ToAdd(Data.V3.DBIndex _Index, Data.V3.DataReaderItem? _Repeatitem, Data.V3.DataReaderItem item, long _group_Id, WhereBuilder? _Where, long _Repeat, ref List<long> _InsertKeyId)
        {
            // _Repeatitem is dereferenced through Value with no null check, so callers must pass a
            // found row; both call sites in RestoreGroup test for null first.
            long _sourceId = _Repeatitem.Value[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId].ToInt64(0);
            // The Contains check keeps the id list free of duplicates, so two selected rows that
            // share one saved copy queue that copy only once.
            if (_sourceId > 0 && !_InsertKeyId.Contains(_sourceId))
            {
                _InsertKeyId.Add(_sourceId);
            }
        }

        /// <summary>
        /// Restores the selected groups of one account and returns the affected-row total from
        /// ApplyGroupChanges. It returns 0 at once on cancel, or when the account is absent from
        /// the selection and the selection is not an except-selected one. Rows are streamed, and
        /// each one is matched to a saved copy by its DeliveryMode. Queued ids are written only
        /// after the whole read, so a cancel at any point before that returns 0 with nothing
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RestoreGroup(long acc, GetExSelectedModel list, Prilarix.Common.Progress? aProgress = null)
        {
            var _SuccessCount = 0;
            try
            {
                if ((aProgress != null && aProgress.IsCancel)
                    || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return 0;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                List<Prilarix.Data.V3.SqlColumn> sources = new List<Prilarix.Data.V3.SqlColumn>();
                // mAllSource must be set; its columns are copied into a fresh list before the
                // select command is built.
                sources.AddRange(mAllSource);
                var mCommand = Prilarix.Data.V3.HuiChuan.GroupEditor.Select(sources.ToArray());
                // GetSelectKeyHelper turns the selection model into a where on GroupId for this
                // account.
                mCommand.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId, list);

                // Passed to ApplyGroupChanges with the insert list.
                var mNeedDelkeyId = new List<long>();
                var mInsertkeyId = new List<long>();
                var count = 0;
                mCommand.ExecuteDataReader(_Index, (item) =>
                {
                    // When BTag.Report reports a cancel, the callback returns false, and this row
                    // is neither read nor queued.
                    if (BTag.Report(aProgress, ProgressTitle, ref count, 0) == false)//取消
                    {
                        return false;
                    }
                    long _group_Id = item[nameof(Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId)].ToInt64(0);
                    long _Repeat = item[nameof(Prilarix.Data.V3.HuiChuan.GroupEditor.Repeat)].ToInt64(0);

                    var _DeliveryMode = item[nameof(Prilarix.Data.V3.HuiChuan.GroupEditor.DeliveryMode)].ToInt64(0);
                    switch (_DeliveryMode)
                    {
                        // Auto groups take as their saved copy any editor row with the same Repeat
                        // value.
                        case (long)DeliveryModeType.Auto://自动版位  更新信息
                            {
                                var _Repeatitem = FindRepeatItem(_Index, _Repeat);
                                if (_Repeatitem != null)
                                {
                                    RestoreGroup_Item_ToAdd(_Index, _Repeatitem, item, _group_Id, null, _Repeat, ref mInsertkeyId);
                                }
                            }
                            break;
                        // Manual groups look for a row with both the same Repeat and a group id
                        // taken from this row's id text.
                        case (long)DeliveryModeType.Manual:
                            {
                                WhereBuilder? _group_idwhere = null;
                                // The id used is the substring of _group_Id's decimal text that
                                // starts at index 8 and is as long as MaterialUUID.Repeat's text,
                                // read back as a number. If the id text is shorter than 8 plus
                                // that length, Substring throws, and the outer catch logs the
                                // error and returns 0.
                                _group_idwhere = Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId == _group_Id.ToString().Substring(8, MaterialUUID.Repeat.ToString().Length).ToLong() & _group_idwhere;
                                _group_idwhere = Prilarix.Data.V3.HuiChuan.GroupEditor.Repeat == _Repeat & _group_idwhere;
                                var _Repeatitem = GetRepeat(_Index, _group_idwhere);
                                if (_Repeatitem != null)
                                {
                                    RestoreGroup_Item_ToAdd(_Index, _Repeatitem, item, _group_Id, _group_idwhere, _Repeat, ref mInsertkeyId);
                                }
                            }
                            break;
                        // Rows with any other delivery mode are passed over and never queued.
                        default:
                            break;
                    }
                    return true;
                }, 10000, true);
                // A cancel raised during or right after the read returns 0 here, before any
                // command runs.
                if (!BTag.Report(aProgress, ProgressTitle, ref count, 0))
                {
                    return 0;
                }
                // All queued ids go to the database in one ExecuteNonQuery batch.
                _SuccessCount += ApplyGroupChanges(_Index, ref mInsertkeyId, ref mNeedDelkeyId);
                // Repeat tags are refreshed after the batch, as DeleteGroup and AddGroup also do
                // after their writes.
                BGroupEditor.UpdateTagRepeat(_Index);
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Returns whatever was counted before the exception: 0 unless the batch had
                // already run.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144258), ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Builds one command list and runs it in a single ExecuteNonQuery call, returning its
        /// result. Each delete id gets three commands (editor row, list row, group tags); each
        /// insert batch gets two (InsertSelectEditEvent and a tag delete for the same ids). For
        /// example, deletes only gives three commands and inserts only gives two. Both lists are
        /// cleared on success, which also empties the caller's lists; on an exception the error is
        /// logged, 0 is returned and the lists keep their contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ApplyGroupChanges(Data.V3.DBIndex _Index, ref List<long> _needInsertKeyId, ref List<long> _needDeleteKeyId)
        {
            try
            {
                var _CommandList = new List<Data.V3.Command>();
                if (_needDeleteKeyId.Count > 0)//批量添加到 删除
                {
                    _CommandList.Add(BGroupEditor.DeleteCommand(_needDeleteKeyId));
                    _CommandList.Add(BGroupList.DeleteCommand(_needDeleteKeyId));
                    _CommandList.Add(BTag.DeleteTagCommand(_needDeleteKeyId, ELocalMateriayType.Group, true));
                }
                if (_needInsertKeyId.Count > 0)//批量恢复
                {
                    _CommandList.Add(BGroupEditor.InsertSelectEditEvent(_needInsertKeyId.ToArray()));
                    // Clears the old tags of the restored ids right after their rows are inserted
                    // again.
                    _CommandList.Add(BTag.DeleteTagCommand(_needInsertKeyId, ELocalMateriayType.Group, true));
                }
                var _intResult = Operation.ExecuteNonQuery(_Index, _CommandList.ToArray());
                // These calls clear the caller's list objects, since they are the same instances
                // the caller passed in.
                _needInsertKeyId.Clear();
                _needDeleteKeyId.Clear();
                _CommandList = null;
                return _intResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143708), ex);
                return 0;
            }
        }

        /// <summary>
        /// Deletes the given groups of one account, as BGroup.CopyWorkers's rebuild calls it before it
        /// re-inserts a group under a new id: the editor row, the list row and the tags, through
        /// ApplyGroupChanges' delete branch. Returns the affected-row total; 0 when cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteGroup(long acc, List<long> list, Progress? aProgress = null)
        {
            if (aProgress != null && aProgress.IsCancel) return 0;
            var _Index = DBKeyHelper.GetDBIndex(acc);
            // An empty insert list leaves only ApplyGroupChanges' delete branch active.
            var _insert = new List<long>();
            // A copy is passed so that ApplyGroupChanges clears the copy and not the caller's
            // list.
            var _delete = new List<long>(list);
            var _count = ApplyGroupChanges(_Index, ref _insert, ref _delete);
            BGroupEditor.UpdateTagRepeat(_Index);
            return _count;
        }

        /// <summary>
        /// The common-word edit of one group row, as Bll.BGroup's CommonEditWorker calls it: when
        /// the edit takes in the group name, the name becomes the common string (empty names are
        /// kept when IsSkipNull is set), Repeat is recomputed from it and its check goes into the
        /// LocalStatus list. False when nothing changed or on a failure (logged).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ApplyWordCommonEdit(string aLocalStatus, Data.V3.DataReaderItem rd, Prilarix.ExControl.WordCommonEditModel aModel, ref Data.V3.ParameterArray parameter)
        {
            try
            {
                // The row's LocalStatus JSON is parsed once; each matching column updates this
                // list, and the list is written back at most once, after the loop.
                var _StatusDetail = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool flag = false;
                foreach (var column in aModel.Columns)
                {
                    if (!column.Name.Equals(Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName.Name, StringComparison.OrdinalIgnoreCase)) continue;
                    if (aModel.IsSkipNull && string.IsNullOrEmpty((string)rd[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName])) continue;
                    // When WordEditCommon reports no edit for the current name and the common
                    // string, the column is skipped and no parameters are added.
                    if (!Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommon((string)rd[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName], aModel.CommonString).Result) continue;
                    parameter.Add(Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName, aModel.CommonString, false);
                    // Repeat is recomputed from the new name with the same ComputeRepeatTag that
                    // AddGroup uses, so duplicate lookups by Repeat follow the edited name.
                    parameter.Add(Prilarix.Data.V3.HuiChuan.GroupEditor.Repeat, BTag.ComputeRepeatTag(aModel.CommonString), false);
                    _StatusDetail = Prilarix.HuiChuan.Valid.ValidCommon.GetLocalStatusModel(Prilarix.HuiChuan.Valid.GroupValid.ValidColumn(Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName, aModel.CommonString), _StatusDetail, Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName.Name);
                    flag = true;
                }
                if (flag)
                {
                    // LocalStatus is added only when at least one column changed, so an unchanged
                    // row gets no parameters at all.
                    parameter.Add(Prilarix.Data.V3.HuiChuan.GroupEditor.LocalStatus, MyJson.SerializeObject(_StatusDetail, ""), false);
                }
                return flag;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("BGroup.ApplyWordCommonEdit", ex);
                return false;
            }
        }

        /// <summary>
        /// The word-delete edit of one group row, as Bll.BGroup's DeleteWorker calls it: when the
        /// edit takes in the group name and the name is not empty, it is cleared, Repeat is
        /// recomputed and the empty name's check goes into the LocalStatus list. False when
        /// nothing changed or on a failure (logged).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ApplyWordDeleteEdit(string aLocalStatus, Data.V3.DataReaderItem rd, Prilarix.ExControl.WordDeleteEditModel aModel, ref Data.V3.ParameterArray parameter)
        {
            try
            {
                var _StatusDetail = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool flag = false;
                foreach (var column in aModel.Columns)
                {
                    if (!column.Name.Equals(Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName.Name, StringComparison.OrdinalIgnoreCase)) continue;
                    // An already empty name is skipped, so clearing it adds no parameters and the
                    // method returns false.
                    if (string.IsNullOrEmpty((string)rd[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName])) continue;
                    parameter.Add(Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName, "", false);
                    // Repeat for an empty name comes from ComputeRepeatTag(""), so the stored
                    // Repeat matches the cleared name.
                    parameter.Add(Prilarix.Data.V3.HuiChuan.GroupEditor.Repeat, BTag.ComputeRepeatTag(""), false);
                    _StatusDetail = Prilarix.HuiChuan.Valid.ValidCommon.GetLocalStatusModel(Prilarix.HuiChuan.Valid.GroupValid.ValidColumn(Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName, ""), _StatusDetail, Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName.Name);
                    flag = true;
                }
                if (flag)
                {
                    parameter.Add(Prilarix.Data.V3.HuiChuan.GroupEditor.LocalStatus, MyJson.SerializeObject(_StatusDetail, ""), false);
                }
                return flag;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("BGroup.ApplyWordDeleteEdit", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the first editor row whose GroupName equals _GroupName exactly and whose
        /// ObjectiveType equals _ObjectiveType. The column list is passed through as given, and
        /// null when none is given. A null result means either no match or an exception, which is
        /// logged here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Data.V3.DataReaderItem? FindGroupByNameAndType(Data.V3.DBIndex _Index, string _GroupName, int _ObjectiveType, List<Data.V3.SqlColumn>? _SourceList = null)
        {
            try
            {
                var mCommand = Prilarix.Data.V3.HuiChuan.GroupEditor.Select(_SourceList?.ToArray());
                mCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName == _GroupName & Prilarix.Data.V3.HuiChuan.GroupEditor.ObjectiveType == _ObjectiveType;
                var _reader = mCommand.ExecuteDataReader(_Index);
                if (_reader == null || _reader.Count == 0)
                {
                    return null;
                }
                return _reader.Read().First();
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144294), ex);
                return null;
            }
        }
        #endregion





        #region 添加组
        /// <summary>
        /// Adds one new group with the same data to each listed account and returns true when every
        /// account succeeded. For each account it takes a new local id from AddMaterialID.GetAddID
        /// and inserts, in order, the editor row, the group list row and an Add tag. It stops at
        /// the first insert that reports a negative result, returning false, and earlier accounts
        /// keep their rows. Progress is set to the number of accounts finished so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddGroup(List<long> AccIds, MGroup data, Progress? _Progress)
        {
            var _index = 0;
            try
            {
                foreach (var acc in AccIds)
                {
                    // A cancel returns true, the same value as a full success, and the accounts
                    // done so far keep their groups.
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return true;
                    }
                    var _Group_Id = Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Group);
                    var _Index = DBKeyHelper.GetDBIndex(acc);
                    // Repeat is derived from the group name, which is how RestoreGroup and
                    // AddGroup_Auto later match groups.
                    var _Repeat = BTag.ComputeRepeatTag(data.GroupName);
                    // A new group is stored with EditorTag 1 and RepeatTag 0. StartDate and
                    // EndDate keep only their date part, and a null date stays null.
                    if (Prilarix.Data.V3.HuiChuan.GroupEditor.Insert(
                        Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName == data.GroupName,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.ObjectiveType == data.ObjectiveType.ToInt(0),
                        Prilarix.Data.V3.HuiChuan.GroupEditor.Budget == data.Budget,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId == _Group_Id,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.EditorTag == (short)1,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.RepeatTag == 0,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.Repeat == _Repeat,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.Pause == data.Pause.ToInt(0),
                        Prilarix.Data.V3.HuiChuan.GroupEditor.DeliveryMode == data.DeliveryMode,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.StartDate == data.StartDate?.Date,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.EndDate == data.EndDate?.Date,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.Schedule == data.Schedule,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.AllRegion == data.AllRegion,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.Regions == data.Regions
                        ).ExecuteNonQuery(_Index) < 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144316));
                        return false;
                    }
                    if (Prilarix.Data.V3.HuiChuan.GroupList.Insert(
                    Prilarix.Data.V3.HuiChuan.GroupList.AccountId == acc,
                    Prilarix.Data.V3.HuiChuan.GroupList.GroupId == _Group_Id,
                    Prilarix.Data.V3.HuiChuan.GroupList.GroupName == data.GroupName).ExecuteNonQuery(_Index) < 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144358));
                        return false;
                    }
                    if (BTag.InsertTag(_Index, _Group_Id, 0, 0, ETagType.Add, 
                        ELocalMateriayType.Group) < 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144396));
                        return false;
                    }
                    _index++;
                    _Progress?.SetValue(_index);
                    BGroupEditor.UpdateTagRepeat(_Index);
                    // SetUUID is called for an account only after all three inserts for it have
                    // succeeded.
                    AddMaterialID.SetUUID(acc);
                }
                return true;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144434), ex);
            }
            return false;
        }

        #region 同步模式
        /// <summary>
        /// Adds one group to one account and returns its new local id, or 0 on an exception. Before
        /// inserting, it checks whether any editor row already has the same Repeat. If one does,
        /// the group's RepeatTag and its tag's repeat text become 9020001 instead of 0. The three
        /// inserts run as one batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long AddGroup_Auto(long accId, MGroup data)
        {
            try
            {
                var _Group_Id = Common.AddMaterialID.GetAddID(accId, ELocalMateriayType.Group);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var _Repeat = BTag.ComputeRepeatTag(data.GroupName);
                var _RepeatResult = Prilarix.Data.V3.HuiChuan.GroupEditor.Select(Prilarix.Data.V3.HuiChuan.GroupEditor.Repeat);
                _RepeatResult.WhereBuilder = Prilarix.Data.V3.HuiChuan.GroupEditor.Repeat == _Repeat;
                
                // A non-null scalar means at least one existing row has this Repeat value.
                var _RepeatResultOP = _RepeatResult.ExecuteScalar(_Index);
                long repeat_tag = 0;
                if (_RepeatResultOP != null)
                {
                    repeat_tag = 9020001L;
                }

                var mCommandList = new List<Command>();

                var mCommand = Prilarix.Data.V3.HuiChuan.GroupEditor.Insert(
                        Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName == data.GroupName,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.ObjectiveType == data.ObjectiveType.ToInt(0),
                        Prilarix.Data.V3.HuiChuan.GroupEditor.Budget == data.Budget,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId == _Group_Id,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.EditorTag == (short)1,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.RepeatTag == repeat_tag,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.Repeat == _Repeat,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.DeliveryMode == data.DeliveryMode,
                        Prilarix.Data.V3.HuiChuan.GroupEditor.Pause == data.Pause.ToInt(0)                        
                        );
                mCommandList.Add(mCommand);

                var mGroupListCommand = Prilarix.Data.V3.HuiChuan.GroupList.Insert(
                    Prilarix.Data.V3.HuiChuan.GroupList.AccountId == accId,
                    Prilarix.Data.V3.HuiChuan.GroupList.GroupId == _Group_Id,
                    Prilarix.Data.V3.HuiChuan.GroupList.GroupName == data.GroupName);
                mCommandList.Add(mGroupListCommand);

                mCommandList.Add(Prilarix.Data.V3.HuiChuan.Tag.Insert(BTag.GetParameter(_Group_Id, 0, 0,
                    ETagType.Add,ELocalMateriayType.Group,"",repeat_tag.ToString())));

                // The batch counts as failed when it affects fewer rows than it has commands; with
                // three commands, a result of 2 logs an error. The new id is still returned in
                // that case.
                if (Operation.ExecuteNonQuery(_Index, mCommandList.ToArray()) 
                    < mCommandList.Count)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144454));
                }
                return _Group_Id;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144434), ex);
                return 0;
            }
        }
        #endregion
        #endregion

        #region 复制
        /// <summary>
        /// Builds copy text for the given group ids of one account, one block per row. Each block
        /// starts with a line break, then the account name, then each mCopyColumn value formatted
        /// by GetColumnDisplayValue. Every item, the account name included, is followed by
        /// separator message 26018, so two columns give line break, name, sep, v1, sep, v2, sep. On
        /// a cancel or an exception the text built so far is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress? aProgress)
        {
            var _builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _builder;
                }
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);

                var mCommand = Prilarix.Data.V3.HuiChuan.GroupEditor.Select(mCopyColumn.ToArray());
                mCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId == list.ToArray();
                var _list = mCommand.ExecuteDataReader(_Index);
                // An account missing from AppConfig gives a null name, and
                // StringBuilder.Append(null) adds nothing, so the row still starts with the
                // separator.
                var _AccountName = AppConfig.AccountList.Find(z => z.AId == acc)?.AName;
                foreach (var item in _list.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return _builder;
                        }
                        // Copy, Copy_New and CopyName all read, increment and set the progress
                        // value under the same static ProgressLock, so concurrent callers don't
                        // overwrite each other's counts.
                        lock (ProgressLock)
                        {
                            var _Value = aProgress.Value.ToInt(0);
                            Interlocked.Increment(ref _Value);
                            aProgress.SetValue(_Value);
                        }
                    }
                    _builder.AppendLine();
                    _builder.Append(_AccountName);
                    _builder.Append(StringResources.StringLookup.GetMessage(26018));
                    foreach (var source in mCopyColumn)
                    {
                        _builder.Append(GetColumnDisplayValue(source, item));
                        _builder.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return _builder;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return _builder;
            }
        }
        /// <summary>
        /// Same row format as Copy, but the rows are streamed and the where comes from
        /// getWhereFunc, called with the account, the GroupId column and the selection. With no
        /// func, the where is left null. A cancel makes the callback return false, and the text
        /// built so far is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy_New(long acc, GetExSelectedModel list, Func<long, Data.V3.SqlColumn, GetExSelectedModel, WhereBuilder>? getWhereFunc, Progress? aProgress = null)
        {
            var _builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _builder;
                }
                var _AccountName = AppConfig.AccountList.Find(z => z.AId == acc)?.AName;
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);
                var mCommand = Prilarix.Data.V3.HuiChuan.GroupEditor.Select(mCopyColumn.ToArray());
                mCommand.WhereBuilder = getWhereFunc?.Invoke(acc, Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId, list);
                mCommand.ExecuteDataReader(_Index, item =>
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                        lock (ProgressLock)
                        {
                            var _Value = aProgress.Value.ToInt(0);
                            Interlocked.Increment(ref _Value);
                            aProgress.SetValue(_Value);
                        }
                    }
                    _builder.AppendLine();
                    _builder.Append(_AccountName);
                    _builder.Append(StringResources.StringLookup.GetMessage(26018));
                    foreach (var source in mCopyColumn)
                    {
                        _builder.Append(GetColumnDisplayValue(source, item));
                        _builder.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                    return true;
                }, 10000, true);
                return _builder;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return _builder;
            }

        }
        /// <summary>
        /// Returns only the group names, each followed by a line break, for the given ids. The
        /// command still reads every mCopyColumn column; cancel and exception handling work as in
        /// Copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder CopyName(long acc, List<long> list, Progress? aProgress)
        {
            var _builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _builder;
                }
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);

                var mCommand = Prilarix.Data.V3.HuiChuan.GroupEditor.Select(mCopyColumn.ToArray());
                mCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId == list.ToArray();
                var _list = mCommand.ExecuteDataReader(_Index);
                var _AccountName = AppConfig.AccountList.Find(z => z.AId == acc)?.AName;
                foreach (var item in _list.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return _builder;
                        }
                        lock (ProgressLock)
                        {
                            var _Value = aProgress.Value.ToInt(0);
                            Interlocked.Increment(ref _Value);
                            aProgress.SetValue(_Value);
                        }
                    }
                    _builder.Append(MyConvert.ToString(item[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName]));
                    _builder.AppendLine();
                }
                return _builder;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return _builder;
            }
        }

        /// <summary>
        /// Turns one column value into copy text by comparing the column's name with localized
        /// message texts. A numeric column maps -1 to message 26010 and formats any other value
        /// with the format string in message 25998. Pause and finance-state columns go through
        /// their type helpers, two coded columns map raw values to messages, and every other column
        /// uses the value's ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnDisplayValue(Data.V3.SqlColumn source, Data.V3.DataReaderItem item)
        {
            var name = source.Name;
            if (name == StringResources.StringLookup.GetMessage(3916))
            {
                // The cast requires this column's value to be a string; its text is parsed as a
                // double with 0 as the fallback.
                var d = MyConvert.ToDouble((string)item[source.Name], 0d);
                return d == -1 ? StringResources.StringLookup.GetMessage(26010) : d.ToString(StringResources.StringLookup.GetMessage(25998));
            }
            if (name == StringResources.StringLookup.GetMessage(25744))
            {
                return CommonTypeManager.GetPauseDesc(item[source.Name]);
            }
            if (name == StringResources.StringLookup.GetMessage(144482))
            {
                var value = item[source.Name].ToString();
                if (value == StringResources.StringLookup.GetMessage(125382))
                {
                    return StringResources.StringLookup.GetMessage(322);
                }
                if (value == StringResources.StringLookup.GetMessage(125388))
                {
                    return StringResources.StringLookup.GetMessage(308);
                }
                if (value == StringResources.StringLookup.GetMessage(125394))
                {
                    return StringResources.StringLookup.GetMessage(144516);
                }
                if (value == StringResources.StringLookup.GetMessage(144510))
                {
                    return StringResources.StringLookup.GetMessage(144528);
                }
                // A value that matches none of the four texts gets message 308, the same text as
                // the second case.
                return StringResources.StringLookup.GetMessage(308);
            }
            if (name == StringResources.StringLookup.GetMessage(25850))
            {
                var value = item[source.Name].ToString();
                if (value == StringResources.StringLookup.GetMessage(125382))
                {
                    return StringResources.StringLookup.GetMessage(240);
                }
                if (value == StringResources.StringLookup.GetMessage(125388))
                {
                    return StringResources.StringLookup.GetMessage(248);
                }
                if (value == StringResources.StringLookup.GetMessage(125394))
                {
                    return StringResources.StringLookup.GetMessage(262);
                }
                // A value that matches none of the three texts gets message 240, the same text as
                // the first case.
                return StringResources.StringLookup.GetMessage(240);
            }
            if (name == StringResources.StringLookup.GetMessage(114286))
            {
                GetCommonType.GetFinanceStateDesc(item[source.Name], out string txt);
                return txt;
            }
            return item[source.Name].ToString();
        }
        #endregion
    }
}
