/*
 * Adds, reads, copies, deletes, moves and batch-edits idea rows of the SEMSeniorPTMixed template
 * for one account. Each entry point resolves the account's database with DBKeyHelper.GetDBIndex
 * before touching data. It then builds Command objects against the SEMSeniorPTMixedEditor,
 * SEMSeniorPTMixed or IdeaList tables and runs them through BCommandHelper or directly. Bulk
 * operations split the id list into chunks of AppConfig.TaskCount and hand each chunk to a method
 * of a context object under Parallel.ForEach; that object carries the progress, database index,
 * counters and parent ids that the workers share. Failures are logged and turned into false, 0,
 * null or the partial result gathered so far.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 创意业务逻辑处理类
    /// </summary>
    public partial class BSEMSeniorPTMixed
    {

        #region ColumnDefine






        
        /// <summary>
        /// Fixed list of the editor table's Showurl, Targeturl, Title, Desc1text and Desc2text
        /// columns, held once for the whole class.
        /// </summary>
        private static SqlColumn[] SqlColumnCache = new SqlColumn[]
        {
            SEMSeniorPTMixedEditor.Showurl,
            SEMSeniorPTMixedEditor.Targeturl,
            SEMSeniorPTMixedEditor.Title,
            SEMSeniorPTMixedEditor.Desc1text,
            SEMSeniorPTMixedEditor.Desc2text,
        };





        #endregion

        #region Add
        /// <summary>
        /// 添加创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            // Any exception ends the whole add and returns false. Command batches already flushed
            // inside the loop stay executed, so a failure can leave some ideas added.
            try
            {
                // Sum of the counts returned by BCommandHelper.IdeaAdd. It is compared with
                // _All_Count at the end to decide the result.
                int SuccessCount = 0;

                // The local status is validated once from the full column set and stamped on every
                // idea created in this call.
                string LStatus = Valid.SEMSeniorPTMixedValid.ValidColumns(aColumnDic, AccId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(AccId);
                int _All_Count = 0;

                // Built once from aColumnDic and reused as a template; each idea gets its own copy
                // below.
                ParameterArray _SEditPmtNewAddEmpty_Parameter = BuildParameters(aColumnDic);

                List<Command> _CommandList = new List<Command>();

                // aParent maps an adgroup id to its plan ids, and one idea is created per pair.
                // For example, {10:[1,2], 20:[3]} yields three ideas with three fresh local ids.
                foreach (long AdgroupId in aParent.Keys)
                {
                    foreach (long PlanId in aParent[AdgroupId])
                    {
                        // Each idea takes a new local id from AddMaterialID, so ideas created for
                        // different pairs never share an IdeaId.
                        long LocalIdeaId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        List<Parameter> _Parameters = new List<Parameter>();

                        // Copying into a fresh list keeps the per-idea IdeaId, tag, state and
                        // status parameters out of the shared template. Without the copy they
                        // would pile up from one idea to the next.
                        foreach (Parameter _parameter in _SEditPmtNewAddEmpty_Parameter.ToArray())
                        {
                            _Parameters.Add(_parameter);
                        }

                        // When the column dictionary produced no parameters, nothing is inserted
                        // and _All_Count stays 0. The method then returns true, because 0 equals
                        // 0.
                        if (_Parameters != null && _Parameters.Count > 0)
                        {
                            _Parameters.Add(SEMSeniorPTMixedEditor.IdeaId == LocalIdeaId);
                            _Parameters.Add(SEMSeniorPTMixedEditor.EditorTag == (short)ETagType.createBySelf);
                            _Parameters.Add(SEMSeniorPTMixedEditor.State == 8);
                            _Parameters.Add(SEMSeniorPTMixedEditor.LocalStatus == LStatus);

                            string title = "";
                            bool kw = false;
                            bool location = false;
                            // The title is the value whose column name matches Title and stays
                            // empty otherwise. A null value there throws on ToString and makes the
                            // whole call return false.
                            foreach(var kv in aColumnDic)
                            {
                                if (kv.Key.Column.Name == SEMSeniorPTMixedEditor.Title.Name)
                                {
                                    title = kv.Value.ToString();
                                    kw = true;
                                }

                                if (kw && location)
                                {
                                    break;
                                }
                            }
                            // IdeaAdd appends this idea's commands to the shared _CommandList: the
                            // editor insert built from _Parameters, plus a tag insert made by the
                            // given factory. It returns the count that is added to SuccessCount.
                            int successCount = BCommandHelper.IdeaAdd(_CommandList, LocalIdeaId, AdgroupId, PlanId, Model.ETemplateType.SEMSeniorPTMixed, title, LStatus, SEMSeniorPTMixedEditor.Insert(_Parameters.ToArray()), new Func<long, long, long, ETagType, string, Command>(IdeaCommandFactory.SemEditorQueries.CreateTagInsertCommand));
                            
                            // Once the pending list grows past AppConfig.LargeTaskCount it is
                            // executed as one batch. A third of the command count is passed as the
                            // progress step count.
                            if (_CommandList.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, _CommandList, _Progress, ProgressText, _CommandList.Count / 3);
                                // Clearing after the flush keeps executed commands from being run
                                // again by the next flush or the final one.
                                _CommandList.Clear();
                            }

                            SuccessCount = SuccessCount + successCount;

                            _All_Count++;

                        }

                    }
                }

                // Runs whatever is left after the loop. The call is made even when the list is
                // empty.
                BCommandHelper.ExCommand(_Index, _CommandList, _Progress, ProgressText, _CommandList.Count / 3);


                // True only when the summed success counts equal the number of adgroup and plan
                // pairs processed.
                if (SuccessCount == _All_Count)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception _e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), _e);
                return false;
            }
        }

        /// <summary>
        /// Turns each column and value pair into parameters through BTag.GetParameter, passing
        /// false as its flag, and gathers them in one ParameterArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            ParameterArray _Parameter = new ParameterArray();

            foreach (KeyValuePair<SqlColumn, object> _KeyValuePair in a)
            {
                BTag.GetParameter(_KeyValuePair.Key.Column, _KeyValuePair.Value, ref _Parameter, false);
            }

            return _Parameter;
        }


        #endregion

        #region Edit

        /// <summary>
        /// 给定创意Id 返回 指定的列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSEMSeniorPTMixed(int plat, long accId, long SEMSeniorPTMixedId, SqlColumn column)
        {

            // An account id of 0 short-circuits to null without opening a database.
            if (accId == 0)
            {
                return null;
            }
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
            // This reads the SEMSeniorPTMixed table, not the editor table, and filters by IdeaId.
            Command _SelectCommand = SEMSeniorPTMixed.Select(column);
            _SelectCommand.WhereBuilder = SEMSeniorPTMixed.IdeaId == SEMSeniorPTMixedId;

            // ExecuteScalar returns the single requested column. A database NULL is mapped to
            // null, so callers see the same null as for account 0.
            object _Object = _SelectCommand.ExecuteScalar(_DBIndex);
            if (_Object == DBNull.Value)
            {
                return null;
            }
            return _Object;
        }

        /// <summary>
        /// 获得选中项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(aAccId);
            Command _Command;
            _Command = SEMSeniorPTMixedEditor.Select();
            _Command.WhereBuilder = SEMSeniorPTMixedEditor.IdeaId == aId;
            // Read() may yield null, hence the null-conditional. The first matching row is
            // returned, or null when none matched.
            var rows = _Command.ExecuteDataReader(_DBIndex).Read()?.ToList();
            if (rows != null && rows.Count > 0)
                return rows.First();
            else
                return null;
        }
        #endregion

        #region Copy

        /// <summary>
        /// 复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // The text grows one line per idea. An exception returns whatever was appended before
            // it.
            StringBuilder all = new StringBuilder();
            try
            {
                // Cancelling before the start returns an empty builder, while cancelling during
                // the loop returns null. Callers must handle both.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return all;
                }
                DBIndex _DBIndex = DBKeyHelper.GetDBIndex(acc);
                Command _Command;

                // Columns are read, and later written out, in the order of mCopyColumn.
                _Command = SEMSeniorPTMixedEditor.Select(mCopyColumn.ToArray());

                // Comparing IdeaId with an array filters on all the given ids at once.
                _Command.WhereBuilder = SEMSeniorPTMixedEditor.IdeaId == list.ToArray();

                var Readers = _Command.ExecuteDataReader(_DBIndex).Read();

                // A missing account yields a null name, and appending null adds nothing to the
                // line.
                string accName = AppConfig.AccountList.Find(x => x.AccId == acc)?.AName;

                foreach (var Reader in Readers)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    // Advances the progress by one step per copied row.
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);

                    // A line break comes before each row, so the text starts with an empty line.
                    all.AppendLine();

                    all.Append(accName);
                    // The string from message 26018 follows the account name and every column
                    // value, so each line ends with it. For two columns a line reads: name, the
                    // string, value1, the string, value2, the string.
                    all.Append(StringResources.StringLookup.GetMessage(26018));

                    foreach (SqlColumn _SqlColumn in mCopyColumn)
                    {
                        all.Append(GetColumnText(_SqlColumn, Reader));

                        all.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }

                return all;
            }
            catch (Exception _Exception)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), _Exception);
                return all;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnText(SqlColumn aSqlColumn, DataReaderItem aDataReaderItem)
        {
            // A column whose lower-cased name equals message 25744 is rendered through
            // GetPauseDesc. Every other column uses the value's ToString.
            if (aSqlColumn.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
            {
                return SDK.CommonTypeManager.GetPauseDesc(aDataReaderItem[aSqlColumn.Name]);
            }
            return aDataReaderItem[aSqlColumn.Name].ToString();
        }
        #endregion

        #region Delete
        /// <summary>
        /// 删除SEMSeniorPTMixed
        /// </summary>
        /// <returns>删除成功的个数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteSEMSeniorPTMixed(long acc, List<long> list, Progress aProgress = null)
        {
            // The context object carries progress, the database index, the needed columns and the
            // running count into the parallel workers. The count it holds is what the method
            // returns.
            DeleteContext _Context = new DeleteContext();
            _Context.aProgress = aProgress;
            _Context._Count = 0;
            try
            {
                // A cancel before the start deletes nothing and returns 0.
                if (_Context.aProgress != null && _Context.aProgress.IsCancel)
                {
                    return _Context._Count;
                }
                _Context._Index = DBKeyHelper.GetDBIndex(acc);
                // The workers read these tag, id, status and repeat columns, plus EditorColumns,
                // for every idea they process.
                _Context._NeedColumn = new List<SqlColumn>() { SEMSeniorPTMixedEditor.EditorTag, SEMSeniorPTMixedEditor.IdeaId, SEMSeniorPTMixedEditor.LocalStatus, SEMSeniorPTMixedEditor.RepeatTag };
                _Context._NeedColumn.AddRange(EditorColumns);
                List<List<long>> spList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                
                // Each chunk is handled by SyncEditorTags on the shared context, concurrently.
                // _Count is accumulated there.
                Parallel.ForEach(spList, _Context.SyncEditorTags);

                return _Context._Count;
            }
            catch (Exception _Exception)
            {
               // On an exception the count reached so far is still returned, so callers get a
               // partial total rather than 0.
               Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(141244), _Exception);
                return _Context._Count;
            }
        }
        
        /// <summary>
        /// 删除并重新添加SEMSeniorPTMixed
        /// </summary>
        /// <returns>删除成功的个数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddSEMSeniorPTMixed(long acc, List<long> list, Progress aProgress)
        {
            // Same chunked, parallel pattern as DeleteSEMSeniorPTMixed. Here the account id is
            // kept on the context and BaseColumns plus EditorColumns are read.
            DeleteContext2 _Context = new DeleteContext2();
            _Context.aProgress = aProgress;
            _Context.AccountId = acc;
            _Context._SuccessCount = 0;
            try
            {
                if (_Context.aProgress != null && _Context.aProgress.IsCancel)
                {
                    return _Context._SuccessCount;
                }
                List<List<long>> spList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                
                _Context._Index = DBKeyHelper.GetDBIndex(_Context.AccountId);
                _Context._NeedColumns = new List<SqlColumn>();
                _Context._NeedColumns.AddRange(BaseColumns);
                _Context._NeedColumns.AddRange(EditorColumns);

                // DeleteMatchingIdeas runs once per chunk and adds to _SuccessCount on the shared
                // context.
                Parallel.ForEach(spList, _Context.DeleteMatchingIdeas);

                return _Context._SuccessCount;
            }
            catch (Exception _Exception)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(141292), _Exception);
                return _Context._SuccessCount;
            }
        }
        /// <summary>
        /// 将计划下的创意重新添加到指定单元与计划，并删除原创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReplaceIdeasByPlan(long acc, long aPlanId, long aAdgroupId, long aNewPlanId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex _DBIndex = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(BaseColumns);
                _NeedColumn.AddRange(EditorColumns);
                // Joins IdeaList with the editor table on IdeaId, so only ideas that have an
                // editor row under aPlanId are moved.
                Command all = IdeaList.Select(_NeedColumn.ToArray());
                all.InnerJoin(SEMSeniorPTMixedEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorPTMixedEditor.IdeaId));
                all.WhereBuilder = IdeaList.PlanId == aPlanId;

                List<long> _IdeasIdlist = new List<long>();

                DataReader _IdeaInAdGroup = all.ExecuteDataReader(_DBIndex);

                List<Command> _CommandList = new List<Command>();

                foreach (var _DataReaderItem in _IdeaInAdGroup.Read())
                {
                    // A cancel stops reading new rows, but the commands already queued are still
                    // executed after the loop.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }

                    // Old ids are kept so that the originals can be deleted once all copies are
                    // written.
                    _IdeasIdlist.Add((long)_DataReaderItem[SEMSeniorPTMixedEditor.IdeaId]);


                    #region Delete Idea And Add Idea

                    // Each copy gets a new local id under aAdgroupId and aNewPlanId.
                    long AddId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    // The Title value is read as a string and handed to IdeaDeleteAddByParent as
                    // its uuid argument. A NULL title makes the cast throw, which ends the move.
                    string uuid = (string)_DataReaderItem[SEMSeniorPTMixedEditor.Title];
                    // Queues the commands that recreate this row under the new parent, using the
                    // editor-from-idea and tag insert factories.
                    BCommandHelper.IdeaDeleteAddByParent(_CommandList, AddId, aAdgroupId, aNewPlanId, _DataReaderItem, new Func<long, DataReaderItem, string, Command>(IdeaCommandFactory.SemEditorQueries.CreateEditorInsertFromIdea), new Func<long, long, long, ETagType, string, Command>(IdeaCommandFactory.SemEditorQueries.CreateTagInsertCommand), uuid, 10010);
                    
                    #endregion

                    // Flushes when the pending list grows past AppConfig.LargeTaskCount, with no
                    // progress reporting, and then clears it so nothing runs twice.
                    if (_CommandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_DBIndex, _CommandList);
                        _CommandList.Clear();
                    }
                }

                // Runs the remaining queued commands before the originals are deleted.
                BCommandHelper.ExCommandNoProgress(_DBIndex, _CommandList);

                // Called once after all inserts for the account are written.
                AddMaterialID.SetUUID(acc);

                // On a cancel the ideas already copied are still moved; stop only if none was.
                if (aProgress != null && aProgress.IsCancel && _IdeasIdlist.Count == 0)
                {
                    return;
                }
                // Null progress is passed so that the caller's cancelled progress does not stop
                // the delete of ideas that were already copied.
                DeleteSEMSeniorPTMixed(acc, _IdeasIdlist,null);
                return;
            }
            catch (Exception _Exception)
            {
                // Errors are only logged. Inserts already executed remain, and the originals may
                // then not have been deleted.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), _Exception);
            }
        }
        #endregion

        #region  Editor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // The context shares the column, value, progress, validation result and success count
            // with the parallel workers.
            ColumnUpdateContext _Context = new ColumnUpdateContext();
            _Context.aProgress = aProgress;
            _Context.aColumn = aColumn;
            _Context.aValue = aValue;
            try
            {
                if (_Context.aProgress != null && _Context.aProgress.IsCancel)
                {
                    return 0;
                }

                // Validation runs once for the column and value, and its result is reused for
                // every idea.
                _Context._Valid = Valid.SEMSeniorPTMixedValid.ValidColumn(_Context.aColumn, _Context.aValue, accId);

                _Context._Index = DBKeyHelper.GetDBIndex(accId);

                List<List<long>> spList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                _Context._SuccessCount = 0;
                // ApplyColumnUpdates runs per chunk and adds to _SuccessCount.
                Parallel.ForEach(spList, _Context.ApplyColumnUpdates);

                // A cancel noticed after the run reports 0, even though some chunks may already
                // have been written.
                if (_Context.aProgress != null && _Context.aProgress.IsCancel)
                {
                    return 0;
                }
                return _Context._SuccessCount;
            }
            catch (Exception _Exception)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), _Exception);
                return 0;
            }
        }

        /// <summary>
        ///批量编辑通用
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            CommonEditContext _Context = new CommonEditContext();
            _Context.aProgress = aProgress;
            _Context.AccountId = acc;
            try
            {
                // A wrong model type gives null here. The Columns access below then throws, and
                // the edit is logged and dropped.
                _Context.wordCommonEditModel = aEditMode as WordCommonEditModel;

                if (_Context.aProgress != null && _Context.aProgress.IsCancel)
                {
                    return;
                }
                // MergeColumns is applied to the model's columns before any chunk is processed.
                MergeColumns(_Context.wordCommonEditModel.Columns);
                _Context._Index = DBKeyHelper.GetDBIndex(_Context.AccountId);
                var ideaIdL = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A ConcurrentBag lets the concurrent workers collect parent ids without locking.
                _Context._ParentIds = new ConcurrentBag<long>();
                // At most four chunks are edited at the same time.
                Parallel.ForEach(ideaIdL, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Context.ApplyCommonWordEdits);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }

        }

        /// <summary>
        /// Returns whether any column of the row changed and appends the new values to the caller's
        /// parameter array. Parameters added before an exception stay in that array even though
        /// false is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordEditCommon(long aAccessId, string aLocalStatus, DataReaderItem row, WordCommonEditModel _WordEditModel, ref ParameterArray _Parameter)
        {
            bool _Exist_Edit = true;
            try
            {
                string _LStatus = null;
                // The row's local status JSON is parsed once, updated per edited column and
                // written back as one parameter at the end.
                List<LocalStatusModel> aLStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool _HaveEdit = false;
                for (int i = 0; i < _WordEditModel.Columns.Count; i++)
                {
                    var _ColumnShow = _WordEditModel.Columns[i].Column;
                    string _ColumnName = _ColumnShow.Name;
                    // A column whose lower-cased name equals message 3716 takes its new value from
                    // WordEditCommonHttp. Any other column takes CommonString itself when
                    // WordEditCommon reports success.
                    if (_ColumnName.ToLower() == StringResources.StringLookup.GetMessage(3716))
                    {
                            // With IsSkipNull set, empty values are left alone. A database NULL
                            // makes the string cast throw instead, and the method returns false.
                            if (_WordEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[_ColumnName]))
                            {
                                _HaveEdit = _HaveEdit;
                            }
                            else
                            {
                                WordEditResult _Result = WordEditHelper.WordEditCommonHttp((string)row[_ColumnName], _WordEditModel.CommonString);

                                var _Value = _Result.NewValue;

                                if (_Result.Result)
                                {
                                    _Parameter.Add(_ColumnShow, _Value, false);
                                    // The new value is revalidated, and that column's entry in the
                                    // local status list is replaced with the result.
                                    aLStatusModel = ValidCommon.GetLocalStatusModel(Valid.SEMSeniorPTMixedValid.ValidColumn(_ColumnShow, _Value, aAccessId), aLStatusModel, _ColumnName);

                                    _HaveEdit |= _Exist_Edit;
                                }
                            }
                    }
                    else
                    {
                        if (_WordEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[_ColumnName]))
                        {
                            _HaveEdit = _HaveEdit;
                        }
                        else if (WordEditHelper.WordEditCommon((string)row[_ColumnName], _WordEditModel.CommonString).Result==true)
                        {

                            _Parameter.Add(_ColumnShow, _WordEditModel.CommonString, false);
                            aLStatusModel = ValidCommon.GetLocalStatusModel(Valid.SEMSeniorPTMixedValid.ValidColumn(_ColumnShow, _WordEditModel.CommonString, aAccessId), aLStatusModel, _ColumnName);

                            _HaveEdit |= _Exist_Edit;
                        }
                    }

                }

                // If nothing changed, no LocalStatus parameter is added, so the row's status is
                // left as it was.
                if (_HaveEdit == false)
                {
                    return _HaveEdit;
                }

                _LStatus = MyJson.SerializeObject(aLStatusModel);
                _Parameter.Add(SEMSeniorPTMixedEditor.LocalStatus, _LStatus, false);
                return _HaveEdit;
            }
            catch (Exception _Exception)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), _Exception);
                return false;
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Mirrors WordEditCommon, but each chunk goes to ApplyWordDeletes with a
            // WordDeleteEditModel.
            DeleteEditContext _Context = new DeleteEditContext();
            _Context.aProgress = aProgress;
            _Context.AccountId = acc;
            try
            {
                _Context.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (_Context.aProgress != null && _Context.aProgress.IsCancel)
                {
                    return;
                }
                MergeColumns(_Context.wordDeleteEditModel.Columns);
                _Context._Index = DBKeyHelper.GetDBIndex(_Context.AccountId);
                var ideaIdL = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                _Context._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(ideaIdL, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Context.ApplyWordDeletes);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        /// <summary>
        /// 通用批量删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordDeleteEdit(string aLStatus, DataReaderItem row, WordDeleteEditModel _WordDeleteEditModel, ref ParameterArray _Parameter)
        {
            bool _Exist_Edit = true;
            try
            {
                string _LStatus = null;
                List<LocalStatusModel> aLStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLStatus);
                bool _HaveEdit = false;
                for (int i = 0; i < _WordDeleteEditModel.Columns.Count; i++)
                {
                    var _ColumnShow = _WordDeleteEditModel.Columns[i].Column;
                    string _ColumnName = _ColumnShow.Name;

                    if (string.IsNullOrEmpty((string)row[_ColumnName]))
                    {
                        _HaveEdit = _HaveEdit;
                        continue;
                    }

                    _Parameter.Add(_ColumnShow, "", false);
                    // Validation here uses the two-argument overload, which takes no account id,
                    // for the empty value.
                    aLStatusModel = ValidCommon.GetLocalStatusModel(Valid.SEMSeniorPTMixedValid.ValidColumn(_ColumnShow, ""), aLStatusModel, _ColumnName);

                    _HaveEdit |= _Exist_Edit;
                }

                if (_HaveEdit == false)
                {
                    return _HaveEdit;
                }

                // The updated status list is serialized and added as the LocalStatus parameter
                // only when at least one column was cleared.
                _LStatus = MyJson.SerializeObject(aLStatusModel);
                _Parameter.Add(SEMSeniorPTMixedEditor.LocalStatus, _LStatus, false);
                return _HaveEdit;
            }
            catch (Exception _Exception)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), _Exception);
                return false;
            }
        }

        /// <summary>
        ///批量替换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Mirrors WordEditCommon, with a WordReplaceEditModel and ApplyWordReplacements as the
            // per-chunk worker.
            ReplaceEditContext _Context = new ReplaceEditContext();
            _Context.aProgress = aProgress;
            _Context.AccountId = acc;
            try
            {
                _Context.wordReplaceEditModel = aEditMode as WordReplaceEditModel;

                if (_Context.aProgress != null && _Context.aProgress.IsCancel)
                {
                    return;
                }
                MergeColumns(_Context.wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt and shared by all workers, so
                // it is not rebuilt per row.
                _Context._Regex = WordEditHelper.GetWordEditRegex(_Context.wordReplaceEditModel.FindString, _Context.wordReplaceEditModel.ROpt);
                _Context._Index = DBKeyHelper.GetDBIndex(_Context.AccountId);
                var ideaIdL = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                _Context._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(ideaIdL, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Context.ApplyWordReplacements);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }

        }

        #endregion

    }
}
