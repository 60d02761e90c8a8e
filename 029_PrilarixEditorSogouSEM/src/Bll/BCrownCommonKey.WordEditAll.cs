// The word edits of BCrownCommonKeyAll.cs (WordEditCommon/Delete/Replace/Insert and their row workers), moved word for word
// from that piece, which stays out of the build; 030 WordEditManager calls them.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.v3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKey
    {
        // The editor's log, under the name these methods use.
        private static readonly log4net.ILog log = LogHelper.Log;

        // The extra columns these word edits' selects read beyond mAllColumns: their rows read only the Id,
        // the chosen columns and the row model, all in mAllColumns, so none (a hidden column list, written so).
        private static readonly List<SqlColumn> ExtraEditColumns = new List<SqlColumn>();

        internal static void SetModelColumnValue(MCrownCommonKey aModel, Column aColumn, string aValue) => SetColumnValue(aModel, aColumn, aValue);

        /// <summary>
        /// Deletes the text of every chosen column in the selected rows of this account, then
        /// re-validates each changed row and stores its local status. It returns at once when the
        /// run is cancelled or the account is not part of the selection, unless the selection is
        /// "everything except the chosen rows".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc,GetExSelectedModel _model, WordDeleteEditModel wordDeleteEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            // The out lists are assigned first so that callers always receive empty lists, even on
            // an early return or a caught exception.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                // An account counts as selected either when it is a key of GetDic or when
                // IsExceptSelected is set, because then every account outside the exclusions takes
                // part.
                if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                    return;
                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<Command> commands = new List<Command>();
                // cols refers to the shared mAllColumns list and is not a copy. AddRange therefore
                // extends the static list itself, and the extra columns are appended again on
                // every call.
                List<SqlColumn> cols = BCrownCommonKey.mAllColumns;
                cols.AddRange(ExtraEditColumns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);

                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                // The reader is filled from the same column list, so every column named in the
                // edit model and LocalStatus must be included in it, or dr[column] cannot be read.
                Command command = Sem.CrownCommonKeyEditor.Select(cols.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownCommonKeyEditor.Id, _model);
                int i = 0;
                // The callback runs once per row, and the 10000 passed after it goes to
                // ExecuteDataReader together with the callback. Returning false means the row was
                // left unchanged.
                command.ExecuteDataReader(_Index, (dr) =>
                {

                    bool _result = true;
                    try
                    {
                        long oId = dr.Get<long>(Sem.CrownCommonKeyEditor.Id);
                        bool flag = false;
                        using (ParameterArray pa = new ParameterArray())
                        {
                            Model.MCrownCommonKey oldMaterial = CreateMCrownCommonKey(dr, Sem.CrownCommonKeyEditor.Id);
                            // Only columns that already hold text are cleared, so a row whose
                            // chosen columns are all empty is left untouched and gets no new
                            // status.
                            foreach (SqlColumn column in wordDeleteEditModel.Columns)
                            {
                                string name = column.Name.ToLower();
                                // The cast to string expects each chosen column to be a text
                                // column. A value of another type throws, and the catch below logs
                                // it for that row.
                                if (string.IsNullOrEmpty((string)dr[column.Column]))
                                {
                                    continue;
                                }
                                pa.Add(column.Column, "", false);
                                // The in-memory copy is given the same edit as the parameters, so
                                // validation sees the row as it will be stored.
                                oldMaterial.SetValue(column.Column, string.Empty);
                                flag = true;
                            }
                            if (!flag)
                                return flag;
                            // The validation result goes through serialize, deserialize into
                            // LocalStatusModel and serialize again. This keeps only the
                            // LocalStatusModel fields and leaves out null members in the stored
                            // JSON.
                            var localstatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(oldMaterial, oId))));
                            pa.Add(Sem.CrownCommonKeyEditor.LocalStatus, localstatus, false);
                        }
                        return flag;
                    }
                    catch (System.Exception ex)
                    {
                        // A failure on one row is logged and the loop moves on to the next row.
                        // _result stays true for that row.
                        log.Error(DNFM.获取修改方式_失败, ex);
                    }
                    return _result;
                }, 10000);
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                // commands is never filled in this method, so whatever is written to the database
                // comes from ExecuteDataReader and the callback's results, not from this call.
                BTag.ExequteCommand(commands, _Index, 0);
                // i is only ever 0 at this point, so the number reported is whatever Report makes
                // of a zero count.
                BTag.Report(aProgress, XkNwJ525Uu, ref i);
            }
            catch (System.Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// This does the same per-row delete as the lambda in WordEditDelete, but writes into a
        /// ParameterArray supplied by the caller. It returns false when no column changed or when
        /// an exception was logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool DeleteRowValues(long oId, DataReaderItem dr, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray pa)
        {
            try
            {
                bool flag = false;
                Model.MCrownCommonKey oldMaterial = CreateMCrownCommonKey(dr, Sem.CrownCommonKeyEditor.Id);
                foreach (SqlColumn column in wordDeleteEditModel.Columns)
                {
                    if (string.IsNullOrEmpty((string)dr[column.Column]))
                    {
                        continue;
                    }
                    pa.Add(column.Column, "", false);
                    oldMaterial.SetValue(column.Column, string.Empty);
                    flag = true;
                }
                if (!flag)
                    return flag;
                var localstatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(oldMaterial, oId))));
                pa.Add(Sem.CrownCommonKeyEditor.LocalStatus, localstatus, false);
                return flag;
            }
            catch (System.Exception ex)
            {
                log.Error(DNFM.获取修改方式_失败, ex);
                return false;
            }
        }

        /// <summary>
        /// Replaces matches of FindString with ReplaceString in the chosen columns of every
        /// selected row. The regex is built once from the find text and the options and is then
        /// reused for all rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel _model,WordReplaceEditModel wordReplaceEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                    return;
                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<Command> commands = new List<Command>();
                List<SqlColumn> cols = BCrownCommonKey.mAllColumns;
                cols.AddRange(ExtraEditColumns);
                // Building the Regex once outside the row loop avoids recompiling the pattern for
                // every row.
                Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<long> _ParentIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                Command command = Sem.CrownCommonKeyEditor.Select(cols.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownCommonKeyEditor.Id, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, (dr) =>
                {
                    bool _result = true;
                    try
                    {
                        long oId = dr.Get<long>(Sem.CrownCommonKeyEditor.Id);
                        bool flag = false;
                        using (ParameterArray pa = new ParameterArray())
                        {
                            Model.MCrownCommonKey oldMaterial = CreateMCrownCommonKey(dr, Sem.CrownCommonKeyEditor.Id);
                            foreach (SqlColumn column in wordReplaceEditModel.Columns)
                            {
                                string name = column.Name.ToLower();
                                // WordEditReplace reports Result false when nothing matched. Such
                                // columns are skipped, so a row is written only when at least one
                                // column actually changed.
                                WordEditResult wordEdit = WordEditHelper.WordEditReplace((string)dr[column.Column], wordReplaceEditModel.ReplaceString, _Regex);
                                if (!wordEdit.Result)
                                {
                                    continue;
                                }
				
                                pa.Add(column.Column, wordEdit.NewValue, false);
                                oldMaterial.SetValue(column.Column, wordEdit.NewValue);
                                flag = true;
                            }
                            if (!flag)
                                return flag;
                            var localstatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(oldMaterial, oId))));
                            pa.Add(Sem.CrownCommonKeyEditor.LocalStatus, localstatus, false);
                        }
                        return flag;
                    }
                    catch (System.Exception ex)
                    {
                        log.Error(DNFM.获取修改方式_失败, ex);
                    }
                    return _result;
                }, 10000);
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, XkNwJ525Uu, ref i);
            }
            catch (System.Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// This is the per-row replace step used with a ParameterArray supplied by the caller. It
        /// mirrors the loop inside WordEditReplace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ReplaceRowValues(long oId, DataReaderItem dr, WordReplaceEditModel wordReplaceEditModel, Regex _Regex, ref ParameterArray pa)
        {
            try
            {
                bool flag = false;
                Model.MCrownCommonKey oldMaterial = CreateMCrownCommonKey(dr, Sem.CrownCommonKeyEditor.Id);
                foreach (SqlColumn column in wordReplaceEditModel.Columns)
                {
                    WordEditResult wordEdit = WordEditHelper.WordEditReplace((string)dr[column.Column], wordReplaceEditModel.ReplaceString, _Regex);
                    if (!wordEdit.Result)
                    {
                        continue;
                    }
                    pa.Add(column.Column, wordEdit.NewValue, false);
                    oldMaterial.SetValue(column.Column, wordEdit.NewValue);
                    flag = true;
                }
                if (!flag)
                    return flag;
                var localstatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(oldMaterial, oId))));
                pa.Add(Sem.CrownCommonKeyEditor.LocalStatus, localstatus, false);
                return flag;
            }
            catch (System.Exception ex)
            {
                log.Error(DNFM.获取修改方式_失败, ex);
                return false;
            }
        }

        /// <summary>
        /// Inserts InsertString into the chosen columns of every selected row. Post is passed on to
        /// WordEditInsert to pick where the text goes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc,GetExSelectedModel _model, WordInsertEditModel wordInsertEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                    return;
                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<Command> commands = new List<Command>();
                List<SqlColumn> cols = BCrownCommonKey.mAllColumns;
                cols.AddRange(ExtraEditColumns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<long> _ParentIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                Command command = Sem.CrownCommonKeyEditor.Select(cols.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownCommonKeyEditor.Id, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, (dr) =>
                {
                    bool _result = true;
                    try
                    {
                        long oId = dr.Get<long>(Sem.CrownCommonKeyEditor.Id);
                        bool flag = false;
                        using (ParameterArray pa = new ParameterArray())
                        {
                            Model.MCrownCommonKey oldMaterial = CreateMCrownCommonKey(dr, Sem.CrownCommonKeyEditor.Id);
                            foreach (SqlColumn column in wordInsertEditModel.Columns)
                            {
                                string name = column.Name.ToLower();
								//插入的时候，若跳过插入内容为空单元格的选项被勾选，且单元的内容值为空，则跳过
                                if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)dr[column.Column]))
                                {
                                    continue;
                                }
                                // Empty cells only reach this call when IsSkipNull is off. In that
                                // case inserting into an empty cell can still give a new value.
                                WordEditResult wordEdit = WordEditHelper.WordEditInsert((string)dr[column.Column], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                                if (!wordEdit.Result)
                                {
                                    continue;
                                }
                                pa.Add(column.Column, wordEdit.NewValue, false);
                                oldMaterial.SetValue(column.Column, wordEdit.NewValue);
                                flag = true;
                            }
                            if (!flag)
                                return flag;
                            var localstatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(oldMaterial, oId))));
                            pa.Add(Sem.CrownCommonKeyEditor.LocalStatus, localstatus, false);
                        } return flag;
                    }
                    catch (System.Exception ex)
                    {
                        log.Error(DNFM.获取修改方式_失败, ex);
                    }
                    return _result;
                }, 10000);
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, XkNwJ525Uu, ref i);
            }
            catch (System.Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// This is the per-row insert step used with a ParameterArray supplied by the caller. It
        /// honours IsSkipNull in the same way as WordEditInsert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool InsertRowValues(long oId, DataReaderItem dr, WordInsertEditModel wordInsertEditModel, ref ParameterArray pa)
        {
            try
            {
                bool flag = false;
                Model.MCrownCommonKey oldMaterial = CreateMCrownCommonKey(dr, Sem.CrownCommonKeyEditor.Id);
                foreach (SqlColumn column in wordInsertEditModel.Columns)
                {
                    //插入的时候，若跳过插入内容为空单元格的选项被勾选，且单元的内容值为空，则跳过
                    if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)dr[column.Column]))
                    {
                        continue;
                    }
                    WordEditResult wordEdit = WordEditHelper.WordEditInsert((string)dr[column.Column], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                    if (!wordEdit.Result)
                    {
                        continue;
                    }
                    pa.Add(column.Column, wordEdit.NewValue, false);
                    oldMaterial.SetValue(column.Column, wordEdit.NewValue);
                    flag = true;
                }
                if (!flag)
                    return flag;
                var localstatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(oldMaterial, oId))));
                pa.Add(Sem.CrownCommonKeyEditor.LocalStatus, localstatus, false);
                return flag;
            }
            catch (System.Exception ex)
            {
                log.Error(DNFM.获取修改方式_失败, ex);
                return false;
            }
        }
    }
}

namespace Prilarix.Editor.SogouSEM.Bll
{
    internal static class CrownCommonKeyModelExtensions
    {
        /// <summary> model.SetValue(column, value) as the word edits call it: BCrownCommonKey.SetColumnValue. </summary>
        internal static void SetValue(this MCrownCommonKey aModel, Column aColumn, string aValue) => BCrownCommonKey.SetModelColumnValue(aModel, aColumn, aValue);
    }
}
