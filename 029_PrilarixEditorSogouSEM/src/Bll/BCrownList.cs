/*
 * Reads and changes crown-list records for one account at a time. Every method first gets a table
 * index from DBKeyHelper and runs its queries and commands against that index. Most methods follow
 * one pattern: check the Progress cancel flag, build a column list, stream rows through an
 * ExecuteDataReader callback that turns each row into an MCrownList, collect the commands the
 * model produces, and send them in batches through BTag.ExequteCommand, reporting progress after
 * each batch and once more at the end. The static column lists are shared by all methods.
 * MoveByGroup ends by calling the id-list Delete overload on the rows it moved.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 引擎端皇冠展位业务类
    /// </summary>
    public partial class BCrownList
    {
        private static List<SqlColumn> mSelectColumns;

        /// <summary>
        /// 删除原创语查询列
        /// </summary>
        private static List<SqlColumn> mDeleteSourceColumns;

        /// <summary>
        /// 特殊查询的列
        /// </summary>


        /// <summary>
        /// 查询插入languageId字段
        /// </summary>
        private static List<SqlColumn> mLanguageColumns;

        /// <summary>
        /// 修改成敏感词替换后的列
        /// </summary>
        private static List<Column> mSensitiveColumns;
        private static string mText1;
        private static string mText2;
        private static string mText3;
        private static string mText4;
        private static string mText5;


        /// <summary>
        /// 根据组ID查询记录
        /// </summary>
        /// <param name="key"></param>
        /// <param name="group"></param>
        /// <param name="sqlColumns"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        public static DataReader SelectByGroup(long key, long group, List<SqlColumn> sqlColumns, EPlatform aType = EPlatform.Sogou)
        {
            // The table index is derived from both the platform code and the key, with Sogou as
            // the default platform; the other methods use the overload that takes only the
            // account.
            var _Index = DBKeyHelper.GetTableIndex((int)aType, key);

            // A new list is built so that adding the Id column does not change the caller's
            // sqlCommands list.
            var columns = new List<SqlColumn>();
            columns.AddRange(sqlColumns);
            //默认显示创意ID
            columns.Add(Sem.CrownListEditor.Id);
            // The query selects from AdvancedStylesList filtered by GroupId, and the returned
            // reader is left for the caller to read.
            var sqlCommand = Sem.AdvancedStylesList.Select(columns.ToArray());
            sqlCommand.WhereBuilder = Sem.AdvancedStylesList.GroupId == group;
            return sqlCommand.ExecuteDataReader(_Index);
        }

        /// <summary>
        /// 内容复制
        /// </summary>
        /// <param name="acc">账户</param>
        /// <param name="list">创意ID列表</param>
        /// <param name="aProgress">进度条控件</param>
        /// <param name="Title">是否输出标题行</param>
        /// <returns></returns>
        public static System.Text.StringBuilder Copy(long acc, List<long> list, Progress aProgress, bool Title = false)
        {
            // Any exception is logged and turns into a null result, while an early cancel returns
            // an empty builder, so callers have to treat null and empty differently.
            try
            {
                StringBuilder _Builder = new StringBuilder();
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return _Builder;
                    }
                }
                // This uses the account-only GetTableIndex overload, so the platform given to
                // SelectByGroup plays no part here.
                var _Index = DBKeyHelper.GetTableIndex(acc);
                var sqlCommand = Data.V3.Sem.CrownListEditor.Select(mCopyColumns.ToArray());
                // Only rows whose Id appears in the given id list are read.
                sqlCommand.WhereBuilder = Data.V3.Sem.CrownListEditor.Id == list.ToArray();

                // The account name is looked up by comparing Aid with the account number as a
                // string; it is null when no account matches and is used only in progress reports.
                string _AccountName = AppConfig.AccountList.Find(m => m.Aid == acc.ToString())?.AName;
                // i is the running counter that BTag.Report updates through ref.
                int i = 0;
                // The callback runs once per row; returning false from it stops the read, which is
                // how cancellation is honoured partway through.
                sqlCommand.ExecuteDataReader(_Index, drr =>
                {
                    //如果是取消，则结束查询
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                    }
                    string _Value;
                    // The header is written inside the row callback and Title is then cleared, so
                    // it appears once, before the first row, and not at all when no row matches.
                    if (Title)
                    {
                        foreach (var key in DisplayColumn.Keys)
                        {
                            _Builder.Append(key + "\t");
                        }
                        Title = false;
                    }
                    // Cells follow the order of mCopyColumns, and a column is written only if it
                    // is also a value in DisplayColumn, while the header follows the order of
                    // DisplayColumn's keys.
                    foreach (var column in mCopyColumns)
                    {
                        if (DisplayColumn.Values.Contains(column))
                        {
                            _Value = GetColumnValue(column, drr);
                            // An empty or null value is written as a single space, so the cell
                            // still holds text between the tab separators.
                            if (string.IsNullOrEmpty(_Value))
                            {
                                _Builder.Append(" " + "\t");
                            }
                            else
                            {
                                _Builder.Append(_Value + "\t");
                            }
                        }
                    }
                    // Each record ends with CRLF, and every cell, including the last one, is
                    // followed by a tab.
                    _Builder.Append("\r\n");
                    if (aProgress != null)
                    {
                        // Progress is reported once per row with mode 2, unlike the mode 0 used by
                        // the delete and update methods.
                        BTag.Report(aProgress, _AccountName, ref i, 2);
                    }
                    return true;
                }, 10000, true);
                return _Builder;
            }
            catch (Exception ex)
            {
                LogHelper.Error(CrownListX.HuangGuan + ReadWordX.DuQuShu + PrivilegeX.FuZhi, ex);
                return null;
            }
        }


        /// <summary>
        /// 简易删除
        /// </summary>
        /// <param name="acc">账户</param>
        /// <param name="list">创意ID集合</param>
        /// <param name="isBatch">是否批量更新</param>
        public static int Delete(long acc, List<long> list, Progress aProgress = null, bool isBatch = false)
        {
            // IntDef is never changed, so this overload returns 0 on every path, including
            // success.
            int IntDef = 0;
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return IntDef;
                    }
                }

                // The where columns are Tag, Id, LocalStatus and RepeatStatus plus
                // mSpecialColumns, the same base set the other delete and update methods use.
                var _Index = DBKeyHelper.GetTableIndex(acc);
                //where条件下所有列
                var _NeedColumn = new List<SqlColumn>
                {
                    Sem.CrownListEditor.Tag, Sem.CrownListEditor.Id,
                    Sem.CrownListEditor.LocalStatus, Sem.CrownListEditor.RepeatStatus
                };
                _NeedColumn.AddRange(mSpecialColumns);
                // The ids are split into chunks according to AppConfig.TaskCount and the chunks
                // run in parallel; an exception inside any chunk reaches the catch below.
                var _SearchListSpliter = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(_SearchListSpliter, item =>
                {
                    // Each chunk loads its records by Id through ReAdd.ClientGetMod, using only
                    // the columns listed above.
                    var _Model = ReAdd.ClientGetMod(_Index, _NeedColumn, SearchStringX.Id, item);
                    // In batch mode each loaded model is set to Pause 1 and every column in
                    // mSensitiveColumns is set to an empty string.
                    if (isBatch)
                    {
                        _Model.Pause = 1;
                        foreach (var key in mSensitiveColumns)
                        {
                            _Model.AddColumn(key, "");
                        }
                    }
                });
                return IntDef;
            }
            catch (Exception ex)
            {
                LogHelper.Error(HStringX.BatchDeleteError, ex);
                return IntDef;
            }
        }

        /// <summary>
        /// 简易删除
        /// </summary>
        /// <param name="acc">账户</param>
        /// <param name="list">创意ID集合</param>
        public static int Delete(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }

                // The method returns before touching the database when this account has no entry
                // in the selection, unless the selection is in except mode, where any account may
                // still have matching rows.
                if (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)
                {
                    return 0;
                }
                var _Index = DBKeyHelper.GetTableIndex(acc);

                List<long> planIds = new List<long>();
                List<long> groupIds = new List<long>();
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }
                var _Where = new List<SqlColumn>
                {
                    Sem.CrownListEditor.Tag, Sem.CrownListEditor.Id,
                    Sem.CrownListEditor.LocalStatus, Sem.CrownListEditor.RepeatStatus
                };
                _Where.AddRange(mSpecialColumns);
                // The joined select command is built from the where columns, and BTag.GetExWhere
                // turns the selection for this account into a filter on the Id column.
                var sqlCommand = BCrownListEditor.GetJoinSelectCommand(_Where);

                sqlCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownListEditor.Id, list);
                List<Command> commands = new List<Command>();
                int i = 0;
                sqlCommand.ExecuteDataReader(_Index, drr =>
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                    }
                    // The model is built from the row and that row's Id.
                    var recordModel = new MCrownList(drr, drr[Sem.CrownListEditor.Id]);
                    planIds.Add(recordModel.PlanId);
                    groupIds.Add(recordModel.GroupId);
                    // Delete commands build up across rows and are sent once their count passes
                    // ConstantCount._CommandBatchCommandCount, which keeps each batch and the
                    // pending list bounded.
                    commands.AddRange(recordModel.CommandDelete());
                    if (commands.Count > ConstantCount._CommandBatchCommandCount)
                    {
                        BTag.ExequteCommand(commands, _Index);
                        BTag.Report(aProgress, _AccObjName, ref i, 0);
                        commands.Clear();
                    }
                    return true;
                }, 10000, true);
                // This final send covers the rows left over after the last full batch; it also
                // runs when the read was stopped by a cancel.
                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, _AccObjName, ref i, 0);
                // A cancel noticed at this point still returns 0, even though the commands above
                // have already been run.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }

                // 1 means the whole selection was read and its delete commands were run.
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Error(CrownListX.HuangGuan + _Opacc_DelX.ShanChu, ex);
                return 0;
            }
        }

        /// <summary>
        /// 根据组删除记录
        /// </summary>
        /// <param name="acc">账户ID</param>
        /// <param name="aSourceGroupId">组ID</param>
        /// <returns></returns>
        public static int DeleteByParent(long acc, long aSourceGroupId, Progress aProgress = null)
        {
            // Every path, including success, returns IntDef, which stays 0.
            int IntDef = 0;
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }
                var _Index = DBKeyHelper.GetTableIndex(acc);

                var _Where = new List<SqlColumn>
                {
                    Sem.CrownListEditor.Tag, Sem.CrownListEditor.Id,
                    Sem.CrownListEditor.LocalStatus, Sem.CrownListEditor.RepeatStatus
                };
                _Where.AddRange(mSpecialColumns);
                var sqlCommand = BCrownListEditor.GetJoinSelectCommand(_Where);

                // Rows are chosen by the source group's id through AdvancedStylesList.GroupId
                // instead of by a selection.
                sqlCommand.WhereBuilder = Sem.AdvancedStylesList.GroupId == aSourceGroupId;
                List<Command> commands = new List<Command>();
                int i = 0;
                sqlCommand.ExecuteDataReader(_Index, drr =>
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                    }
                    // The model is built from the row alone, without passing the Id separately as
                    // the selection-based methods do.
                    var model = new MCrownList(drr);
                    commands.AddRange(model.CommandDelete());
                    if (commands.Count > ConstantCount._CommandBatchCommandCount)
                    {
                        BTag.ExequteCommand(commands, _Index);
                        BTag.Report(aProgress, _AccObjName, ref i, 0);
                        commands.Clear();
                    }
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, _AccObjName, ref i, 0);
                // A cancel after the deletes skips the repeat-tag update for the group.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return IntDef;
                    }
                }
                //更新重复标记
                BCrownListEditor.UpdateTagRepeat(_Index, aSourceGroupId);
                return IntDef;
            }
            catch (Exception ex)
            {
                LogHelper.Error(CrownListX.HuangGuan + _Opacc_DelX.ShanChu, ex);
                return IntDef;
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="acc">账户</param>
        /// <param name="list">列表</param>
        /// <returns></returns>
        public static int DeleteReAdd(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress = null)
        {
            // oPlanIds is set first because an out parameter must be assigned before any return,
            // so early returns and failures hand back an empty list.
            oPlanIds = new List<long>();
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }
                if (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)
                {
                    return 0;
                }
                List<long> planIds = new List<long>();
                var _Index = DBKeyHelper.GetTableIndex(acc);
                var _Where = new List<SqlColumn>();
                // Unlike the delete methods, this restore reads the full column set plus the
                // special columns before building commands.
                _Where.AddRange(mAllColumns);
                _Where.AddRange(mSpecialColumns);
                var sqlCommand = BCrownListEditor.GetJoinSelectCommand(_Where);
                sqlCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownListEditor.Id, list);
                List<Command> _Command = new List<Command>();
                int i = 0;
                sqlCommand.ExecuteDataReader(_Index, drr =>
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                    }
                    var recordModel = new MCrownList(drr, drr[Sem.CrownListEditor.Id]);
                    planIds.Add(recordModel.PlanId);
                    // The record's SourceId is passed to CommandDelete, unlike the plain delete
                    // paths.
                    _Command.AddRange(recordModel.CommandDelete(recordModel.SourceId));

                    // This method flushes at a fixed 2500 commands instead of using
                    // ConstantCount._CommandBatchCommandCount.
                    if (_Command.Count > 2500)
                    {
                        BTag.ExequteCommand(_Command, _Index);
                        BTag.Report(aProgress, _AccObjName, ref i, 0);
                        _Command.Clear();
                    }
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(_Command, _Index);
                BTag.Report(aProgress, _AccObjName, ref i, 0);
                // AddMaterialID.SetUUID is called for the account after all restore commands have
                // run.
                AddMaterialID.SetUUID(acc);
                // Plan ids are collected once per row, so duplicates are removed before they are
                // handed back.
                oPlanIds = planIds.Distinct().ToList();
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Error(CrownListX.HuangGuan + Data.V3.X.RecoverX.HuiFu, ex);
                return 0;
            }
        }

        /// <summary>
        /// 将原组下的记录移动到新组，并删除原记录
        /// </summary>
        /// <param name="acc">账户ID</param>
        /// <param name="nGroupId">原组ID</param>
        /// <param name="aNewGroupId">新组ID</param>
        /// <param name="aNewPlanId">新计划ID</param>
        internal static void MoveByGroup(long acc, long nGroupId, long aNewGroupId, long aNewPlanId, Progress aProgress)
        {
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                var _Index = DBKeyHelper.GetTableIndex(acc);

                List<SqlColumn> Columns = new List<SqlColumn>();
                Columns.AddRange(mAllColumns);
                Columns.AddRange(mSpecialColumns);
                // The ids of the records in the source group are gathered from AdvancedStylesList
                // first, then used to read the full CrownListEditor rows.
                var adSqlCommand = Sem.AdvancedStylesList.Select();
                adSqlCommand.WhereBuilder = Sem.AdvancedStylesList.GroupId == nGroupId;
                DataReader adDr = adSqlCommand.ExecuteDataReader(_Index);
                List<long> ids = new List<long>();
                foreach (var drr in adDr.Read())
                {
                    ids.Add(drr[Sem.AdvancedStylesList.Id]);
                }
                // Select with no arguments reads every column of each matched row.
                var sqlCommand = Data.V3.Sem.CrownListEditor.Select();
                sqlCommand.WhereBuilder = Data.V3.Sem.CrownListEditor.Id == ids.ToArray();
                List<Command> commands = new List<Command>();
                int i = 0;
                sqlCommand.ExecuteDataReader(_Index, drr =>
                {
                    //如果是取消，则结束查询
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                    }
                    var recordModel = new MCrownList(drr);

                    // Each record produces the commands that place it under the new plan and the
                    // new group.
                    commands.AddRange(recordModel.CommandMove(aNewPlanId, aNewGroupId));

                    if (commands.Count > ConstantCount._CommandBatchCommandCount)
                    {
                        BTag.ExequteCommand(commands, _Index);
                        BTag.Report(aProgress, _AccObjName, ref i, 0);
                        commands.Clear();
                    }
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, _AccObjName, ref i, 0);
                // SetUUID runs after the move commands and before the originals are deleted.
                AddMaterialID.SetUUID(acc);
                // A cancel here skips the later Delete call, so the moved copies exist while the
                // records in the source group stay in place; that Delete call passes no progress
                // and uses non-batch mode.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                //删除原始数据
                Delete(acc, ids);
            }
            catch (Exception ex)
            {
                LogHelper.Error(CrownListX.HuangGuan + PrivilegeX.YiDong, ex);
            }
        }

        /// <summary>
        /// 批量修改属性
        /// </summary>
        /// <param name="accId">修改的账号id</param>
        /// <param name="aColumn">指定修改的字段</param>
        /// <param name="aValue">指定修改的字段的值或连接的值</param>
        /// <param name="aProgress">进度条</param>
        /// <param name="isExselect">选中对象组成的类</param>
        /// <param name="oGroupIds">组输出Id</param>
        /// <param name="oPlanIds">计划输出Id</param>
        /// <returns></returns>
        public static int UpdataEditor(long accId, Column aColumn, object aValue, Progress aProgress
            , GetExSelectedModel isExselect, out List<long> oGroupIds, out List<long> oPlanIds)
        {
            // Both out lists are assigned first, so every early return and failure hands back
            // empty lists.
            oGroupIds = new List<long>();
            oPlanIds = new List<long>();
            try
            {
                List<long> planIds = new List<long>();
                List<long> groupIds = new List<long>();
                // A concurrent bag collects parent ids from RepeatTextReadState across rows.
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                //对应账户中没有所选对象
                if ((aProgress != null && aProgress.IsCancel) || (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected))
                {
                    return 0;
                }
                // Cancellation is checked again after the index is resolved, before the query is
                // built.
                var _Index = DBKeyHelper.GetTableIndex(accId);

                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }
                // When the edited field is Pause, only the base columns, the special columns and
                // that field are read; for any other field the list is replaced by mAllColumns
                // plus the special columns.
                var _Where = new List<SqlColumn>
                {
                    Sem.CrownListEditor.Tag, Sem.CrownListEditor.Id,
                    Sem.CrownListEditor.LocalStatus, Sem.CrownListEditor.RepeatStatus
                };
                _Where.AddRange(mSpecialColumns);

                // The cast throws if aColumn is not a SqlColumn, and that ends in the catch, which
                // returns 0.
                _Where.Add((SqlColumn)aColumn);
                //改变话术内容修改数组为全表
                if (aColumn.Name != Sem.CrownListEditor.Pause.Name)
                {
                    _Where = new List<SqlColumn>(mAllColumns);
                    _Where.AddRange(mSpecialColumns);
                }

                // GetCommand builds the query from the column list, the account and the selection.
                Command sqlCommand = GetCommand(_Where, accId, isExselect);
                List<Command> commands = new List<Command>();
                int _comcount = 0;
                // A status is set only when Pause is edited: a value that converts to 0, such as
                // "0", gives ViaAudit, and any other number, such as "1", gives OutManual. For
                // other fields _Status stays null and ReStatus is left unchanged.
                int? _Status = null;
                if (aColumn.Name.Equals(Sem.CrownListEditor.Pause.Name))
                {
                    if (MyConvert.ToShort(aValue, 0) == 0)
                    {
                        _Status = (int)ReadStatus.ViaAudit;
                    }
                    else
                    {
                        _Status = (int)ReadStatus.OutManual;
                    }

                }
                sqlCommand.ExecuteDataReader(_Index, drr =>
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                    }
                    var recordModel = new MCrownList(drr, drr[Sem.CrownListEditor.Id]);
                    planIds.Add(recordModel.PlanId);
                    groupIds.Add(recordModel.GroupId);
                    if (_Status.HasValue)
                    {
                        recordModel.ReStatus = _Status.Value;
                    }
                    //改变展位字段 添加现有图片模型
                    if (aColumn.Name.Equals(SearchStringX.Mode_im))
                    {
                        // aValue must be a JSON object string; if it has no "content" key the
                        // dictionary indexer throws, and the outer catch returns 0.
                        var _ImgModel = MyJson.Deserialize<Dictionary<string, object>>((string)aValue);
                        //避免子项为空直接返回
                        if (_ImgModel["content"] == null)
                        {
                            // Returning false ends the whole read, not just this row, and the test
                            // does not depend on the row, so the first row stops the edit for
                            // every record. The commands already collected are still sent
                            // afterwards.
                            return false;
                        }
                        recordModel.Mode_im02 = _ImgModel;
                    }
                    // The shared _ParentIds bag is passed to RepeatTextReadState for each record.
                    recordModel.RepeatTextReadState(_ParentIds);
                    //敏感词检测
                    if (LanguageValid.IsAllowPopup)
                    {
                        // The callback given to the sensitive-word check is empty, so nothing from
                        // it is collected here.
                        LanguageValid.IfSensitiveValid(recordModel, (Dictionary<string, object> e, long o) => { });
                    }

                    // The commands list and _comcount are passed by ref-style sharing to
                    // AddUpdateCommand, together with the status and the progress; the send after
                    // the read covers whatever is still in commands.
                    AddUpdateCommand(_Index, _Status, recordModel, commands, ref _comcount, aProgress);
                    return true;
                }, 10000, true);

                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, _AccObjName, ref _comcount, 0);
                // Group and plan ids are added once per row, so they are made distinct before
                // being returned.
                oGroupIds = groupIds.Distinct().ToList();
                oPlanIds = planIds.Distinct().ToList();
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Error(CrownListX.HuangGuan + OperationX.OpXgShuXg, ex);
                return 0;
            }
        }


        //通过改变ID更改script.language字段的值
        private static List<int> GetLanguageIds(object aValue, TabEditModel aModel)
        {
            // The current ids come from aValue as a JSON integer list, with an empty list as the
            // fallback.
            List<int> result = MyJson.Deserialize<List<int>>(aValue, new List<int>());
            List<int> aInputIDS = aModel.Tabs;
            // The default of a single 0 is what mode 3 and any unknown mode return.
            List<int> language = new List<int> { 0 };

            if (result == null)
            {
                result = new List<int>();
            }
            switch (aModel.EditMode)
            {
                // Mode 0 merges the current ids with the tab ids, removes duplicates and drops 0;
                // for example, current [0,2] and tabs [2,5] give [0,2,2,5], then [0,2,5], then
                // [2,5].
                case 0:
                    result.AddRange(aInputIDS);
                    language = result.Distinct().ToList();
                    language.RemoveAll(q => q == 0);
                    break;
                // Mode 1 removes each tab id once from the current ids, since List.Remove deletes
                // only the first match; for example, [2,5,5,7] minus [5] gives [2,5,7]. Zeros are
                // kept in this mode.
                case 1:
                    foreach (var item in aInputIDS)
                    {
                        result.Remove(item);
                    }
                    language = result;
                    break;
                // Mode 2 returns aModel.Tabs itself, so the result is the same list object as the
                // model's Tabs.
                case 2:
                    language = aInputIDS;
                    break;
                case 3:
                default:
                    break;
            }
            return language;
        }

    }
}
