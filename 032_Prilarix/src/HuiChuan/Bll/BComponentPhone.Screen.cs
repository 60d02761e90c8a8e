using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // Entry points of the 033 phone screen (ComponentPhoneControl) on the built data layer. UpdateBindType starts the
    // LanmeNia piece's BindContext.UpdateBindings per chunk; UpdataEditor sets the value per chunk with .3's row helpers
    // (.2's forms of both call a progress-row API no part holds). Moved word for word from the pieces that stay out:
    // BuildEditorQuery and IsEditorTagZero from .2, UpdateLocalStatusJson and BuildEditorParameters from .3, Delete
    // from .5. .5's other members and .6 are another version's API (columns ComponentPhoneEditor lacks,
    // DataBase.DataPortion) that nothing in the running program calls.
    public partial class BComponentPhone
    {
        // The fields of the LanmeNia piece's BindContext (its UpdateBindings worker), as BComponentGoodsHologram.5 has its own.
        private sealed partial class BindContext
        {
            public Progress aProgress;
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
            public DBIndex _Index;
            public int _SuccessCount;
        }

        /// <summary>Binds the selected rows to a level and its ids (the LanmeNia piece's BindContext.UpdateBindings per chunk).</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            BindContext _Context = new BindContext { aProgress = aProgress, aBindLevel = aBindLevel, aBindIDs = aBindIDs, _Index = DBKeyHelper.GetDBIndex(accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Context.UpdateBindings);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(UpdateBindType), ex);
            }
            return _Context._SuccessCount;
        }

        /// <summary>
        /// Sets one column to one value on the selected rows, chunk by chunk: a row that already holds the value counts
        /// and is left; the others get the value, their local status for the column and the edited tag (.3's
        /// BuildEditorParameters, UpdateLocalStatusJson), then an update tag, as .6's SetValue writes a row.
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                // Every row takes the same value, so it is checked once.
                ValidResult _Valid = ComponentPhoneValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    { return; }
                    foreach (DataReaderItem item in BuildEditorQuery(ids, aColumn).ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        { return; }
                        if (BTag.CheckValue(aColumn, item[aColumn], aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                        string ccLocalStatus = UpdateLocalStatusJson(_Valid, MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentPhoneEditor.LocalStatus]), aColumn.Name);
                        long _Id = (long)item[ComponentPhoneEditor.ComponentID];
                        if (ComponentPhoneEditor.Update(BuildEditorParameters(aColumn, aValue, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus), ComponentPhoneEditor.ComponentID == _Id).ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        if (IsEditorTagZero(_Index, item))
                        {
                            BTag.InsertTag(_Index, _Id, 0, 0, ETagType.Update, ELocalMateriayType.ComponentPhone, ccLocalStatus, null);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, _Id, ELocalMateriayType.ComponentPhone, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus, 0);
                        }
                    }
                    if (aProgress != null)
                    {
                        lock (editKeyName)
                        {
                            aProgress.SetValue(MyConvert.ToInt(aProgress.Value, 0) + ids.Count);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(UpdataEditor), ex);
            }
            return _SuccessCount;
        }

        // From BComponentPhone.2.cs:
        static Command BuildEditorQuery(List<long> aId, params Column[] aColumn)
        {

            List<SqlColumn> sqlColumns = new List<SqlColumn>();

            foreach (Column item in aColumn)
            {
                sqlColumns.Add(item);
            }
            // The id, status and editor tag columns are always appended so any result can be
            // matched, validated and flag-checked.
            sqlColumns.Add(HuiChuan.ComponentPhoneEditor.ComponentID);
            sqlColumns.Add(HuiChuan.ComponentPhoneEditor.LocalStatus);
            sqlColumns.Add(HuiChuan.ComponentPhoneEditor.EditorTag);
            Command command = HuiChuan.ComponentPhoneEditor.Select(sqlColumns.ToArray());
            // With a null or empty id list, no filter is set and the command covers every row.
            if (aId != null && aId.Count > 0)
            {
                command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == aId.ToArray();
            }
            return command;
        }

        static bool IsEditorTagZero(DBIndex aDBIndex, DataReaderItem dataItem)
        {
            // A zero tag marks a row edited locally and not yet settled.
            if ((int)dataItem[HuiChuan.ComponentPhoneEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }

        // From BComponentPhone.3.cs:
        /// <summary>
        /// Keeps at most one status entry per column: any old entry for validColumn is replaced on
        /// error and dropped on success, and the list passed in is changed in place. An empty
        /// result returns "" rather than "[]".
        /// </summary>
        static string UpdateLocalStatusJson(ValidResult result, List<LocalStatusModel> statusArray, string validColumn)
        {
            if (result != null)
            {
                if (statusArray == null)
                    statusArray = new List<LocalStatusModel>();
                else
                    statusArray.RemoveAll(m => m.ColumnName == validColumn);

                statusArray.Add(new LocalStatusModel() { ColumnName = validColumn, ErrorCode = result.ErrorCode });
            }
            else
            {
                if (statusArray != null)
                {
                    statusArray.RemoveAll(m => m.ColumnName == validColumn);
                }
            }

            if (statusArray == null || statusArray.Count == 0)
                return "";
            else
                return MyJson.SerializeObject(statusArray, "");
        }

        static Parameters BuildEditorParameters(Column column, object value, int needEditorTag, string errorMessage = null)
        {
            var m = new ParameterArray();
            BTag.GetParameter(column, value, ref m, true);

            // Only a needEditorTag of 0 sets EditorTag to 2; any other value leaves EditorTag out
            // of the update.
            if (needEditorTag == 0)
            {
                m.Add(ComponentPhoneEditor.EditorTag, (int?)2, false);
            }

            // LocalStatus is always written, so a null errorMessage also goes into the update.
            m.Add(ComponentPhoneEditor.LocalStatus, errorMessage, false);

            return (Parameters)m;
        }

        // From BComponentPhone.5.cs:
        /// <summary>
        /// 删除编辑组件
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        public static int Delete(long aTargetAccount, List<long> list, Progress aProgress)
        {
            int _Count = 0;
            string _Lock = "";
            DBIndex _Index = DBKeyHelper.GetDBIndex(aTargetAccount);
            // Chunks of AppConfig.TaskCount ids, as the family's other entry points run them (.5's BSelectAllTaskHelper,
            // which no part holds).
            Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    Command _SourceCmd_ = ComponentPhoneEditor.Select(ComponentPhoneEditor.EditorTag, ComponentPhoneEditor.ComponentID, ComponentPhoneEditor.LocalStatus);
                    _SourceCmd_.WhereBuilder = ComponentPhoneEditor.ComponentID == ids.ToArray();
                    var _SourceReader = _SourceCmd_.ExecuteDataReader(_Index);

                    List<long> _AddIds = new List<long>();
                    List<long> _DeleteIds = new List<long>();
                    List<Parameters> _DeleteTag = new List<Parameters>();
                    ETagType _TagType;
                    foreach (var item in _SourceReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The read, increment and write of the progress value run under a
                            // shared lock so concurrent batches do not lose steps; the Interlocked
                            // call only touches a local copy.
                            lock (localStatusKeyName)
                            {
                                int _value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref _value);
                                aProgress.SetValue(_value);
                            }
                        }
                        // The tag column is read as a string; a value that cannot be parsed
                        // becomes 0.
                        _TagType = (ETagType)MyConvert.ToInt((string)item[ComponentPhoneEditor.EditorTag], 0);
                        if (_TagType == ETagType.Delete)
                        {
                            // A row already marked Delete needs no change but still adds to the
                            // count.
                            Interlocked.Increment(ref _Count);
                            continue;
                        }
                        else if (_TagType == ETagType.Add)
                        {
                            _AddIds.Add((long)item[ComponentPhoneEditor.ComponentID]);
                        }
                        else
                        {
                            _DeleteIds.Add((long)item[ComponentPhoneEditor.ComponentID]);
                            _DeleteTag.Add((Parameters)ParameterBuilder.PhoneComponentQueries.BuildTagParametersForId((long)item[ComponentPhoneEditor.ComponentID], ETagType.Delete, (string)item[ComponentPhoneEditor.LocalStatus]));
                        }
                    }
                    if (_AddIds != null && _AddIds.Count > 0)
                    {
                        int _Result_ = ParameterBuilder.PhoneComponentQueries.DeleteByIds(_Index, _AddIds);
                        // The database counts from parallel batches are added under a lock so no
                        // update is lost.
                        lock (_Lock) { _Count = _Count + _Result_; }
                        BComponentList.Delete(_Index, _AddIds);
                        BTag.DeleteTag(_Index, _AddIds, ELocalMateriayType.ComponentPhone, false, Tag.Id == _AddIds.ToArray());
                    }

                    if (_DeleteIds != null && _DeleteIds.Count > 0)
                    {
                        int _Result_ = ParameterBuilder.PhoneComponentQueries.SetEditorTagForIdList(_Index, _DeleteIds);
                        lock (_Lock) { _Count = _Count + _Result_; }
                        // Fewer updated rows than requested ids means some rows were not marked;
                        // this is only logged.
                        if (_DeleteIds != null && _Result_ < _DeleteIds.Count)
                        {
                            AppLogger.Logger.Error("判断出错"); //数据处理逻辑有错
                        }
                        BTag.InsertTag(_Index, _DeleteTag);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error("删除失败", ex);
                }
            });
            return _Count;
        }
    }
}
