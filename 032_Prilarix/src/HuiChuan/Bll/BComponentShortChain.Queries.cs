/*
 * Applies pending changes recorded in the short-chain editor table for a batch of component ids,
 * then counts the results and advances progress. ProcessShortChainIds reads each editor row's tag
 * and takes one of three paths. Tag 0 rows are counted as done. Tag 1 rows are deleted from both
 * the editor table and the component list. Rows with any other tag are rewritten from the
 * component list joined to the short-chain table, and the batch's tags are then deleted.
 * ComponentShortChainQueries holds static helpers that build or run commands on the editor table
 * and parameter sets for the tag table; some return unexecuted commands so callers can batch them.
 */
using ComponentShortChainData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Threading;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 站内短链
    /// </summary>
    public partial class BComponentShortChain
    {
        private sealed partial class ComponentShortChainWorker
        {
            /// <summary>
            /// 上传
            /// </summary>
            /// <param name="ids"></param>
            internal void ProcessShortChainIds(List<long> ids)
            {
                // A cancelled run returns before any query, so nothing in this batch is read or
                // written, the tag cleanup at the end included.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Only the id and tag columns are needed here, because the full row data for
                // rewrites comes later from the joined query.
                var _Command = Prilarix.Data.V3.HuiChuan.ComponentShortChainEditor
                    .Select(
                        Prilarix.Data.V3.HuiChuan.ComponentShortChainEditor.ComponentID,
                        Prilarix.Data.V3.HuiChuan.ComponentShortChainEditor.EditorTag);
                {
                    // With null or empty ids no filter is set, so the select covers every row in
                    // the editor table.
                    if (ids != null && ids.Count > 0)
                    {
                        _Command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentShortChainEditor.ComponentID == ids.ToArray();
                    }
                }
                // The reader runs against the worker's database index; the same index is used for
                // every write below, so all steps hit one database.
                var _DataReader = _Command.ExecuteDataReader(_Index);

                // Built now but only filtered and executed if some rows need rewriting. It is a
                // left join, so component list rows without a short-chain match still come back,
                // with empty short-chain columns.
                var _IdsCommand = Prilarix.Data.V3.HuiChuan.ComponentList
                    .Select(BComponentShortChain.DefaultColumns.ToArray());
                _IdsCommand.LeftJoin(
                    Prilarix.Data.V3.HuiChuan.ComponentShortChain,
                    new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId, Prilarix.Data.V3.HuiChuan.ComponentShortChain.ComponentID));

                // _EditorIds collects tag 1 rows (deleted below), _NewIds collects every other
                // non-zero tag (rewritten below), and _BatchSuccess counts this call's successes
                // for the progress bar separately from the shared total.
                var _EditorIds = new List<long>();
                var _NewIds = new List<long>();
                var _BatchSuccess = 0;
                foreach (var _NewReader in _DataReader.Read())
                {
                    // Cancelling during the read loop also returns before any delete or update, so
                    // a batch is either fully skipped or processed past this point.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // The tag column is cast directly to int, so a null or non-integer value here
                    // throws rather than falling into the else branch.
                    var _EditorTag = (int)_NewReader[Prilarix.Data.V3.HuiChuan.ComponentShortChainEditor.EditorTag];
                    if (_EditorTag == 0)
                    {
                        // Tag 0 rows need no database work and count as successes at once; the
                        // Interlocked add keeps concurrent increments of the shared counter from
                        // being lost.
                        Interlocked.Increment(ref _SuccessCount);
                        _BatchSuccess++;
                    }
                    else if (_EditorTag == 1)
                    {// 新增
                        _EditorIds.Add((long)_NewReader[Prilarix.Data.V3.HuiChuan.ComponentShortChainEditor.ComponentID]);
                    }
                    else
                    {
                        // Any tag other than 0 or 1, for example 2, lands here and is treated as a
                        // row to rewrite from the short-chain data.
                        _NewIds.Add((long)_NewReader[Prilarix.Data.V3.HuiChuan.ComponentShortChainEditor.ComponentID]);
                    }
                }

                var _EditorsSuccessCount = 0;
                if (_EditorIds.Count > 0)
                {
                    // The returned count is the number of editor rows actually deleted, and that
                    // count, not the list size, is what gets added to the success totals.
                    _EditorsSuccessCount = ComponentShortChainQueries.DeleteEditorsByIds(_Index, _EditorIds);
                    // A zero result is only logged; the component list delete and the counting
                    // below still run.
                    if (_EditorsSuccessCount <= 0)
                    {
                        AppLogger.Logger.Error("删失败");
                    }

                    // The same ids are removed from the component list too, whether or not the
                    // editor delete matched any rows.
                    BComponentList.Delete(_Index, _EditorIds);
                    Interlocked.Add(ref _SuccessCount, _EditorsSuccessCount);
                    _BatchSuccess += _EditorsSuccessCount;
                }

                var _InsertSuccessCount = 0;
                if (_NewIds.Count > 0)
                {
                    // The filter is on the short-chain table's id, so component list rows whose
                    // left join found no short-chain row are excluded here.
                    _IdsCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentShortChain.ComponentID == _NewIds.ToArray();
                    var _NewReader2 = _IdsCommand.ExecuteDataReader(_Index);

                    var _InsertsCommands = new List<Command>();
                    foreach (var _NewReader in _NewReader2.Read())
                    {
                        // Each returned row becomes one update that overwrites the editor row with
                        // the same id; null results are skipped.
                        var _Command2 = ComponentShortChainQueries.BuildEditorUpdateFromRow(_NewReader, (long)_NewReader[Prilarix.Data.V3.HuiChuan.ComponentShortChain.ComponentID]);
                        if (_Command2 != null)
                        {
                            _InsertsCommands.Add(_Command2);
                        }
                    }

                    if (_InsertsCommands.Count > 0)
                    {
                        // All updates go in one ExecuteNonQuery call, and the affected-row total
                        // it returns becomes the success count for this path; with two updates
                        // each matching one row, 2 is added.
                        _InsertSuccessCount = Operation.ExecuteNonQuery(_Index, _InsertsCommands.ToArray());
                        Interlocked.Add(ref _SuccessCount, _InsertSuccessCount);
                        _BatchSuccess += _InsertSuccessCount;
                    }

                    // Progress is only advanced inside this branch, so a batch with no rows to
                    // rewrite leaves the progress value unchanged even if it counted successes.
                    if (aProgress != null)
                    {
                        // The read, add and set on the progress value happen under one lock. For
                        // example, if the value is 40 and this batch had 5 successes, it becomes
                        // 45. A non-numeric value is read as 0.
                        lock (BComponentShortChain.CopyTagName)
                        {
                            var _OldV = MyConvert.ToInt(aProgress.Value, 0);
                            _OldV += _BatchSuccess;
                            aProgress.SetValue(_OldV);
                        }
                    }
                }
                // Tags for the whole input list are removed at the end, including ids that had tag
                // 0 or matched no editor row.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentShortChain);
            }
        }
    }
}


namespace ComponentShortChainData
{
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using Prilarix.HuiChuan;
    using Prilarix.HuiChuan.Model;
    using System.Collections.Generic;
    using System.Linq;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    /// <summary>
    /// Static helpers for the short-chain editor table and its tag rows. Methods returning
    /// Parameter[] or Command leave execution to the caller; the others run at once against the
    /// given DBIndex.
    /// </summary>
    internal class ComponentShortChainQueries
    {
        /// <summary>
        /// 标签参数
        /// </summary>
        /// <param name="aNewReader"></param>
        /// <returns></returns>
        public static Parameter[] BuildTagMatchParameters(DataReaderItem aNewReader,
            ETagType aTags)
        {
            // Builds the match for an existing tag row: the id, local status and repeat status
            // come from the editor row, and plan and group are 0 as for every component
            // group.
            return new Parameter[]
            {
                HuiChuan.Tag.Id == (string)aNewReader[HuiChuan.ComponentShortChainEditor.ComponentID],
                HuiChuan.Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentShortChain,
                HuiChuan.Tag.Tags == (int)aTags,
                HuiChuan.Tag.LocalStatus == (string)aNewReader[HuiChuan.ComponentShortChainEditor.LocalStatus],
                HuiChuan.Tag.RepeatStatus == (string)aNewReader[HuiChuan.ComponentShortChainEditor.Repeat],
                HuiChuan.Tag.GroupID == 0,
                HuiChuan.Tag.PlanID == 0,
            };
        }

        public static Command SelectEditorWithComponents(List<SqlColumn> aSqlColumns)
        {
            // The inner join drops editor rows with no matching component list row; the command is
            // returned unexecuted so the caller can add a filter first.
            var _Command = HuiChuan.ComponentShortChainEditor
                .Select(aSqlColumns.ToArray());
            _Command.InnerJoin(
                Prilarix.Data.V3.HuiChuan.ComponentList,
                new ColumnPair(HuiChuan.ComponentShortChainEditor.ComponentID, Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId));
            return _Command;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="aDBIndex"></param>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static int MarkEditorsAsReviewed(DBIndex aDBIndex, List<long> aIds)
        {
            // Rows are not removed; their editor tag is set to the delete value and ComponentID
            // filtering limits this to the given ids. The return value is the number of affected
            // rows.
            var _Command = HuiChuan.ComponentShortChainEditor
                    .Update(HuiChuan.ComponentShortChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            _Command.WhereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == aIds.ToArray();
            return _Command.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="aDBIndex"></param>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static int DeleteEditorsByIds(DBIndex aDBIndex, List<long> aIds)
        {
            // Rows are physically removed. ProcessShortChainIds counts the returned affected-row
            // count as successes.
            var _Command = HuiChuan.ComponentShortChainEditor
                    .Delete(HuiChuan.ComponentShortChainEditor.ComponentID == aIds.ToArray());
            return _Command.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="aDBIndex"></param>
        /// <param name="aNewReader"></param>
        /// <param name="aComponentID"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="aColumns"></param>
        /// <returns></returns>
        public static int InsertEditorFromRow(DBIndex aDBIndex,
            DataReaderItem aNewReader, long aComponentID,
            string aLocalStatus,
            Dictionary<SqlColumn, object> aColumns = null)
        {
            // Runs the insert at once. aLocalStatus, when not null, replaces the local status
            // copied from the source row.
            var _Command = HuiChuan.ComponentShortChainEditor
                .Insert(BuildEditorParameters(
                    aNewReader, aComponentID,
                    aLocalStatus,
                    aColumns));
            return _Command.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="aDBIndex"></param>
        /// <param name="aOldParameters"></param>
        /// <param name="aNewID"></param>
        /// <returns></returns>
        public static int InsertEditorRow(DBIndex aDBIndex, DataReaderItem aOldParameters, long aNewID,
            Dictionary<SqlColumn, object> aColumns = null)
        {
            // Same as InsertEditorFromRow but always keeps the source row's local status, since no
            // override is passed.
            var _Command = HuiChuan.ComponentShortChainEditor
                .Insert(BuildEditorParameters(
                    aOldParameters, aNewID, aColumns: aColumns));
            return _Command.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="aOldParameters"></param>
        /// <param name="aNewID"></param>
        /// <returns></returns>
        public static Command CreateEditorInsert(DataReaderItem aOldParameters, long aNewID,
            string aLocalStatus = null, Dictionary<SqlColumn, object> aColumns = null)
        {
            // Returns the insert without running it, so several can be collected and executed
            // together.
            var _Command = HuiChuan.ComponentShortChainEditor
                .Insert(BuildEditorParameters(
                    aOldParameters, aNewID,
                    aLocalStatus, aColumns));
            return _Command;
        }

        public static Parameter[] BuildEditorParameters(
            DataReaderItem aReader, long aNewID, string aLocalStatus = null, Dictionary<SqlColumn, object> aColumns = null)
        {
            // Overrides are re-keyed by their underlying Column so they can be looked up with the
            // editor table's columns. Only ComponentLevel and ComponentBindings are read from
            // them; any other key is ignored.
            Dictionary<Column, object> _Columns = null;
            if (aColumns != null)
            {
                _Columns = aColumns.ToDictionary(x => x.Key.Column, y => y.Value);
            }

            // The source row's local status is used unless an override is given. An empty-string
            // override still replaces it, because only null is skipped.
            var _LocalStatus = (string)aReader[HuiChuan.ComponentShortChainEditor.LocalStatus];
            if (aLocalStatus != null)
            {
                _LocalStatus = aLocalStatus;
            }

            object _O;
            // Every column except the id is copied from aReader under the new id. The editor tag
            // is always set to add. As an example, aColumns holding ComponentLevel "3" gives level
            // 3 via MyConvert.ToInt, an unconvertible value gives 0, and no entry keeps the row's
            // own level. _O is reused for both lookups.
            return new Parameter[]
            {
                   HuiChuan.ComponentShortChainEditor.ComponentID == aNewID,
                   HuiChuan.ComponentShortChainEditor.ComponentTemplateId == (string)aReader[HuiChuan.ComponentShortChainEditor.ComponentTemplateId],
                   HuiChuan.ComponentShortChainEditor.ComponentLevel == (_Columns != null && _Columns.TryGetValue(HuiChuan.ComponentShortChainEditor.ComponentLevel, out _O) ? MyConvert.ToInt(_O, 0) : (int)aReader[HuiChuan.ComponentShortChainEditor.ComponentLevel]),
                   HuiChuan.ComponentShortChainEditor.ComponentBindings == (_Columns != null && _Columns.TryGetValue(HuiChuan.ComponentShortChainEditor.ComponentBindings, out _O) ? MyConvert.ToString(_O) : (string)aReader[HuiChuan.ComponentShortChainEditor.ComponentBindings]),
                   HuiChuan.ComponentShortChainEditor.Text == (string)aReader[HuiChuan.ComponentShortChainEditor.Text],
                   HuiChuan.ComponentShortChainEditor.Click_url == (string)aReader[HuiChuan.ComponentShortChainEditor.Click_url],
                   HuiChuan.ComponentShortChainEditor.Pause == (string)aReader[HuiChuan.ComponentShortChainEditor.Pause],
                   HuiChuan.ComponentShortChainEditor.Status == (string)aReader[HuiChuan.ComponentShortChainEditor.Status],
                   HuiChuan.ComponentShortChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                   HuiChuan.ComponentShortChainEditor.NegativeReason == (string)aReader[HuiChuan.ComponentShortChainEditor.NegativeReason],
                   HuiChuan.ComponentShortChainEditor.LocalStatus == _LocalStatus,
                   HuiChuan.ComponentShortChainEditor.Repeat == (string)aReader[HuiChuan.ComponentShortChainEditor.Repeat],
            };
        }

        public static Command BuildEditorUpdateFromRow(DataReaderItem aNewReader, long aNewID)
        {
            // Copies the short-chain row's values into the editor row, and the id column itself is
            // rewritten from the source row. Pause and status are parsed to short with 0 as
            // fallback. The editor tag is reset to default and the local status is cleared to an
            // empty string.
            var _Command = HuiChuan.ComponentShortChainEditor
                    .Update(
                        HuiChuan.ComponentShortChainEditor.ComponentID == (string)aNewReader[HuiChuan.ComponentShortChain.ComponentID],
                        HuiChuan.ComponentShortChainEditor.ComponentTemplateId == (string)aNewReader[HuiChuan.ComponentShortChain.ComponentTemplateId],
                        HuiChuan.ComponentShortChainEditor.ComponentLevel == (string)aNewReader[HuiChuan.ComponentShortChain.ComponentLevel],
                        HuiChuan.ComponentShortChainEditor.ComponentBindings == (string)aNewReader[HuiChuan.ComponentShortChain.ComponentBindings],
                        HuiChuan.ComponentShortChainEditor.Text == (string)aNewReader[HuiChuan.ComponentShortChain.Text],
                        HuiChuan.ComponentShortChainEditor.Click_url == (string)aNewReader[HuiChuan.ComponentShortChain.Click_url],
                        HuiChuan.ComponentShortChainEditor.NegativeReason == (string)aNewReader[HuiChuan.ComponentShortChain.NegativeReason],
                        HuiChuan.ComponentShortChainEditor.Pause == MyConvert.ToShort((string)aNewReader[HuiChuan.ComponentShortChain.Pause], 0),
                        HuiChuan.ComponentShortChainEditor.Status == MyConvert.ToShort((string)aNewReader[HuiChuan.ComponentShortChain.Status], 0),
                        HuiChuan.ComponentShortChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                        HuiChuan.ComponentShortChainEditor.LocalStatus == "");
            // The row to overwrite is selected by aNewID, which may differ from the id being
            // written into the ComponentID column.
            _Command.WhereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == aNewID;
            return _Command;
        }

        public static void UpdateEditors(
            DBIndex aDBIndex, WhereBuilder aWhereBuilder, params Parameters[] aParameters)
        {
            var _Command = HuiChuan.ComponentShortChainEditor
                    .Update();
            // A null parameter array leaves the command's own parameters in place instead of
            // assigning null.
            if (aParameters != null)
            {
                _Command.Parameters = aParameters;
            }
            // A null filter leaves the update unfiltered, so it applies to every row in the editor
            // table.
            if (aWhereBuilder != null)
            {
                _Command.WhereBuilder = aWhereBuilder;
            }

            // The affected-row count is discarded, so callers cannot tell whether any row matched.
            _Command.ExecuteNonQuery(aDBIndex);
        }

        public static DataReader SelectEditors(
            DBIndex aDBIndex, SqlColumn[] aSqlColumns, WhereBuilder aWhereBuilder = null)
        {
            // Without a filter every editor row is returned; the caller owns the returned reader
            // and iterates it.
            var _Command = HuiChuan.ComponentShortChainEditor
                    .Select(aSqlColumns);
            if (aWhereBuilder != null)
            {
                _Command.WhereBuilder = aWhereBuilder;
            }

            return _Command.ExecuteDataReader(aDBIndex);
        }

        public static Parameter[] BuildEditorParametersById(DBIndex aDBIndex, long aOldID, long aNewID)
        {
            // All rows for the old id are read into an array; only the first is used below.
            var _NewReader = ComponentShortChainQueries.SelectEditors(aDBIndex, null,
                       HuiChuan.ComponentShortChainEditor.ComponentID == aOldID
                       ).Read().ToArray();
            // First throws InvalidOperationException when no row has the old id. Otherwise the
            // first row is copied under the new id with the add tag.
            var _Parameters = ComponentShortChainQueries.BuildEditorParameters(_NewReader.First(), aNewID);
            return _Parameters;
        }

        public static int MarkEditorsAsReviewedByIds(DBIndex aDBIndex, List<long> aIds)
        {
            // Has the same effect as MarkEditorsAsReviewed: it sets the delete tag on the given
            // ids and returns the affected-row count.
            var _Command = HuiChuan.ComponentShortChainEditor
                    .Update(HuiChuan.ComponentShortChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            _Command.WhereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == aIds.ToArray();
            return _Command.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aID"></param>
        /// <param name="aTags"></param>
        /// <param name="aLocalStatus"></param>
        /// <returns></returns>
        public static Parameter[] BuildTagParameters(
            long aID, ETagType aTags, string aLocalStatus = "")
        {
            // The repeat status is always 0 (plan and group 0, as for every component tag), and the local status
            // defaults to an empty string.
            return new Parameter[]
            {
                HuiChuan.Tag.Id == aID,
                HuiChuan.Tag.PlanID == 0,
                HuiChuan.Tag.GroupID == 0,
                HuiChuan.Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentShortChain,
                HuiChuan.Tag.Tags == (int)aTags,
                HuiChuan.Tag.LocalStatus == aLocalStatus,
                HuiChuan.Tag.RepeatStatus == 0,
            };
        }
    }
}
