/*
 * BIdea runs bulk operations on an account's locally stored ideas: it reads single values and
 * shared tags, copies rows as tab-separated text, marks ideas deleted, clears and re-adds them,
 * moves a group's ideas, and sets one column across a selection. The write operations resolve the
 * account's table index, read IdeaEditor rows (often joined with IdeaList on IdeaId), and change
 * each row in a reader callback that stops when progress is cancelled. The changed rows are queued
 * as update or delete commands and run together through BTag.ExequteCommand, and the processed
 * count is then reported under Taga. Modify finishes by calling the list overload of DeleteIdea on
 * the ideas it has just rewritten. The selection-based methods return early when the account is
 * neither in the selection dictionary nor in "except selected" mode.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor.V3;
using EPlatform = Prilarix.Common.EPlatform;
using LocalIdeaStatus = Prilarix.Editor.BaiduSEM.ETagType;
using IdeaCopyType = Prilarix.Editor.BaiduSEM.ETagType;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// 创意编辑器业务逻辑层
    /// </summary>
    public partial class BIdea
    {
        /// <summary>
        /// The keys the progress reports of this class share (BTag.Report locks on them; the log
        /// names its errors by them): each field's own name, as no text of theirs is in the sources.
        /// </summary>
        internal static readonly string XNije7uAyV = nameof(XNije7uAyV);
        internal static readonly string hI5jUX6qfX = nameof(hI5jUX6qfX);

        private static List<SqlColumn> mExclusiveColumn;

        private static List<SqlColumn> mRepeatColumn;

        // The tab column DeleteTabs clears, read with the rows it marks (a choice: no file sets it).
        private static List<SqlColumn> mTemplateColumn = new List<SqlColumn> { Sem.IdeaEditor.Tabs };

        private static List<SqlColumn> mExtraColumn;

        private static string Comparison;

        private static string groupcomparison;

        // The progress key of the deletes and edits, its own name as XNije7uAyV's (a choice: no file sets it).
        private static string Taga = nameof(Taga);

        private static string Tagc;

        private static string tabs;

        private static string tabsid;

        /// <summary>
        /// 根据提供的列进行Join操作
        /// </summary>
        /// <param name="aColumns">表格创意</param>
        /// <returns></returns>
        public static Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            // Selects the given columns from IdeaEditor and inner-joins IdeaList on IdeaId, so
            // columns of either table may be listed. Ideas that have no IdeaList row are not
            // returned.
            Command command = Sem.IdeaEditor.Select(aColumns.ToArray());
            command.InnerJoin(Sem.IdeaList, new ColumnPair(Sem.IdeaEditor.IdeaId, Sem.IdeaList.IdeaId));
            return command;
        }

        /// <summary>
        /// 获取账户下单个创意的数据
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <param name="ideaId"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static object GetIdea(int plat, long accId, long ideaId, SqlColumn column)
        {
            // An account id of 0 returns null without querying. Unlike the other methods, this one
            // passes the caller's platform into the table index instead of 0.
            if (accId == 0)
            {
                return null;
            }
            DBIndex aKey = DBKeyHelper.GetTableIndex(plat, accId);
            var command = Sem.Idea.Select(column);
            command.WhereBuilder = Sem.Idea.IdeaId == ideaId;
            object result = command.ExecuteScalar(aKey);
            // A database NULL is turned into null, so callers test for null both when the account
            // is 0 and when the stored value is empty.
            if (result == DBNull.Value)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// 获取所选当前账户下创意的相同选择的公共标签(如果有一个以上创意没打标签都表示没有相同)
        /// </summary>
        /// <returns></returns>
        public static List<string> GetSameTabs(long accId, GetExSelectedModel Accs)
        {
            try
            {
                // Intersects the JSON tag lists of the chosen ideas row by row. For example, rows
                // ["a","b"] and ["b","c"] give ["b"]; a further row ["c"] empties the intersection
                // and returns null. It also returns null when no row is read, when a row's tags
                // deserialize to null, or when an error is logged.
                List<List<string>> StringList = new List<List<string>>();
                var command = Sem.IdeaEditor.Select(Sem.IdeaEditor.Tabs);
                // With no selection dictionary, or an empty one, no filter is set and every
                // IdeaEditor row in the account's table is read.
                if (Accs.GetDic != null && Accs.GetDic.Count > 0)
                {
                    // In except-selected mode the model's own condition is used, minus the ideas
                    // picked for this account. Otherwise only the picked ideas are read.
                    if (Accs.IsExceptSelected)
                    {
                        command.WhereBuilder = Accs.Condition.Where;
                        if (Accs.GetDic.TryGetValue(accId, out var _SelectedIds))
                        {
                            command.WhereBuilder.And(Sem.IdeaEditor.IdeaId != _SelectedIds.ToArray()); //不选择当前已选择的创意打过的标签
                        }
                    }
                    else
                    {
                        // If the account has no entry, this indexer throws. The catch below then
                        // logs the error and returns null.
                        command.WhereBuilder = Sem.IdeaEditor.IdeaId == Accs.GetDic[accId].ToArray();
                    }
                }
                DataReader db = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(0, accId));
                List<string> Tab = null;
                foreach (var idea in db.Read())
                {
                    var s = idea[Sem.IdeaEditor.Tabs];
                    //获取当前创意打过的标签
                    List<string> tabs = MyJson.Deserialize<List<string>>((string)idea[Sem.IdeaEditor.Tabs]);
                    // A single idea without tags means the selection has no shared tags.
                    if (tabs == null)
                    {
                        return null;
                    }                   
                    // The first row seeds the running set with a copy of its tags.
                    if (Tab == null)
                    {
                        Tab = new List<string>(tabs);
                    }
                    else if (Tab != null || tabs != null)
                    {
                        if (Tab == null || tabs == null)
                        {
                            return null;
                        }
                        else
                        {
                            // Intersect keeps Tab's order and drops duplicates, so repeated tags
                            // in a row collapse to one.
                            List<string> result = Tab.Intersect(tabs).ToList();
                            if (result != null && result.Count > 0)
                            {
                                //避免重复
                                Tab.Clear();
                                Tab.AddRange(result);
                            }
                            // An empty intersection returns null rather than an empty list. An
                            // empty list is returned only when a single row holds an empty array.
                            if (result.Count == 0)
                            {
                                return null;
                            }
                        }
                    }
                }
                return Tab;
            }
            catch (Exception e)
            {
                MyLogger.KeyFloatBarLogger.Error("GetSameTabs", e);
                return null;
            }
        }

        /// <summary>
        /// 根据AccounId和IdeaID获取对应的选择器
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aIdeaId"></param>
        /// <returns></returns>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
        {
            // Reads every column of the IdeaEditor row for the idea from the account's table,
            // which is always resolved with platform 0.
            var aKey = DBKeyHelper.GetTableIndex(0, aAccId);
            var command = Sem.IdeaEditor.Select();
            //选择条件 创意ID
            command.WhereBuilder = Sem.IdeaEditor.IdeaId == aIdeaId;
            //获取数据
            var rows = command.ExecuteDataReader(aKey).Read();
            //如果有数据则返回
            if (rows != null)
            {
                return rows.ToList().First();
            }
            return null;
        }
        public static DataReaderItem? GetSelectedTabsItem(long aAccId, int aTabsId)
        {
            // Looks up one tag row by TabId, limited to rows whose IdType is 7. It returns null
            // when the read is null or empty.
            var aKey = DBKeyHelper.GetTableIndex(0, aAccId);
            var command = Sem.TabsEditor.Select();
            //选择条件 标签ID
            command.WhereBuilder = Sem.TabsEditor.TabId == aTabsId & Sem.TabsEditor.IdType == 7;
            //获取数据
            var rows = command.ExecuteDataReader(aKey).Read();
            //如果有数据则返回
            if (rows != null && rows.Count() > 0)
            {
                return rows.ToList().First();
            }
            return null;
        }

        public static DataReader GetSelectTabItem(long aAccId, List<int> aTabs)
        {
            // Returns the open reader over all tag rows whose TabId is in aTabs and whose IdType
            // is 7. The caller reads the rows.
            var aKey = DBKeyHelper.GetTableIndex(0, aAccId);
            var command = Sem.TabsEditor.Select();
            //选择条件 标签ID
            command.WhereBuilder = Sem.TabsEditor.TabId == aTabs.ToArray() & Sem.TabsEditor.IdType == 7;
            //获取数据
            return command.ExecuteDataReader(aKey);
        }


        public static DataReader GetSelectTab(long aAccId)
        {
            // Returns a reader over every tag row with IdType 7 in the account's table.
            var aKey = DBKeyHelper.GetTableIndex(0, aAccId);
            var command = Sem.TabsEditor.Select();
            //选择条件 标签ID
            command.WhereBuilder = Sem.TabsEditor.IdType == 7;
            //获取数据
            return command.ExecuteDataReader(aKey);
        }

        /// <summary>
        /// 复制创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <param name="Title"></param>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress, bool Title = false)
        {
            try
            {
                // Builds one tab-separated line per idea: the copy columns, then the plan name,
                // the copy-type text and the account name, each line ending in "\r\n".
                // Cancellation before the start gives an empty builder, while an exception gives
                // null.
                StringBuilder _Builder = new StringBuilder();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Builder;
                }
                var aKey = DBKeyHelper.GetTableIndex(0, acc);
                var command = Sem.IdeaEditor.Select(mCopyColumn.ToArray());
                command.WhereBuilder = Sem.IdeaEditor.IdeaId == list.ToArray();
                // An account missing from AppConfig.AccountList gives a null name, which is
                // written as an empty cell.
                var _AccountName = AppConfig.AccountList.Find(s => s.AID == acc)?.AName;
                int i = 0;
                //Title
                command.ExecuteDataReader(aKey, item =>
                {
                    // The header is written together with the first row and then switched off, so
                    // an empty result has no header.
                    if (Title)
                    {
                        foreach (var sqlcolumn in mCopyColumn)
                        {
                            _Builder = _Builder.Append(sqlcolumn.DisplayName + "\t");
                        }
                        _Builder = _Builder.Append("\t" + "\t"
                            + "操作类型" + "\t"
                            + "账户名称" + "\t" + "\r\n");
                        Title = false;
                        i = 1;
                    }
                    // The check comes after the header, so cancelling on the first row leaves only
                    // the header. Returning false stops the reader.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    foreach (var sqlcolumn in mCopyColumn)
                    {
                        string result = CopyStringType(sqlcolumn, item);
                        _Builder = _Builder.Append(result + "\t");
                    }
                    //计划名称
                    DataReaderItem? Plan = GetSelectedItem(acc, (long)item[Sem.IdeaEditor.IdeaId]);
                    _Builder = _Builder.Append(((string)Plan.Value[Sem.IdeaList.PlanName]) + "\t");
                    // SetType is cast to int and then to IdeaCopyType. A null description becomes
                    // an empty cell.
                    _Builder = _Builder.Append((CommonTypeManager.CopyType((IdeaCopyType)(int)item[Sem.IdeaEditor.SetType]) ?? "") + "\t");
                    _Builder = _Builder.Append((_AccountName ?? "") + "\t" + "\r\n");
                    i++;
                    return true;
                }, 10000);
                return _Builder;
            }
            catch (Exception e)
            {
                MyLogger.KeyFloatBarLogger.Error("Copy", e);
                return null;
            }

        }

        /// <summary> Clears the idea's tabs in the read row before it is written back (the row's Tabs cell; a row without it is passed over). </summary>
        private static void DeleteTabs(DataReaderItem item)
        {
            item[Sem.IdeaEditor.Tabs] = "";
        }

        private static string CopyStringType(SqlColumn column, DataReaderItem item)
        {
            // Columns are matched by name. SetStatus is turned into a pause description, and every
            // other column is written with ToString of its cell.
            string name = column.Name;
            switch (name)
            {
                case "SetStatus":
                    return CommonTypeManager.GetPauseDesc(item[column.Name]);
                default:
                    return item[column.Name].ToString();

            }
        }

        /// <summary>
        /// 批量删除或植入创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeleteIdea(long acc, List<long> list, Progress aProgress = null, bool isBatch = false)
        {
            // result is never assigned after this line, so the method returns 0 whether it
            // succeeds, is cancelled or fails.
            int result = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return result;
                }
                //获取表索引
                var dBIndex = DBKeyHelper.GetTableIndex(0, acc);
                //需要的列
                var _NeedColumn = new List<SqlColumn> { Sem.IdeaEditor.Tag, Sem.IdeaEditor.IdeaId, Sem.IdeaEditor.LocalStatus, Sem.IdeaEditor.RepeatTag };
                // The tab column is read so that the cleared Tabs cell is part of the row written
                // back.
                _NeedColumn.AddRange(mTemplateColumn);
                // The ids are split by AppConfig.TaskCount and the pieces run in parallel. Each
                // piece has its own command list, id list and counter, so the branches share only
                // aProgress and the static fields.
                var p1 = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(p1, s =>
                {
                    Command com = GetJoinCommand(_NeedColumn);
                    com.WhereBuilder = Sem.IdeaEditor.IdeaId == s.ToArray();
                    List<Command> commands = new List<Command>();
                    List<long> _ParentIds = new List<long>();
                    int i = 0;
                    com.ExecuteDataReader(dBIndex, item =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return false;
                        }
                        DeleteTabs(item);
                        // Status rules: if LocalStatus is Add or Replace it becomes Delete, and
                        // any other non-null LocalStatus is left as is. If LocalStatus is null, a
                        // RepeatTag that parses to Add or Replace becomes Delete text; otherwise
                        // LocalStatus is set to Delete. The row is queued and counted in every
                        // case.
                        if (item[Sem.IdeaEditor.LocalStatus] != null)
                        {
                            int localstatus = (int)item[Sem.IdeaEditor.LocalStatus];
                            if (((LocalIdeaStatus)localstatus) == LocalIdeaStatus.Add || ((LocalIdeaStatus)localstatus) == LocalIdeaStatus.Replace)
                            {
                                item[Sem.IdeaEditor.LocalStatus] = (short)LocalIdeaStatus.Delete;
                            }
                        }
                        else if (((string)item[Sem.IdeaEditor.RepeatTag]).ToIntMaybe() == (int)LocalIdeaStatus.Add || ((string)item[Sem.IdeaEditor.RepeatTag]).ToIntMaybe() == (int)LocalIdeaStatus.Replace)
                        {
                            item[Sem.IdeaEditor.RepeatTag] = LocalIdeaStatus.Delete.ToStringMaybe();
                        }
                        else
                        {
                            item[Sem.IdeaEditor.LocalStatus] = (int)LocalIdeaStatus.Delete;
                        }
                        // Nothing is written yet. The updates wait in commands until the reader
                        // has finished with this piece.
                        commands.Add(Sem.IdeaEditor.UpdateRow(item));
                        _ParentIds.Add((long)item[Sem.IdeaEditor.IdeaId]);
                        //添加任务
                        i++;
                        return true;

                    });
                    // In batch mode AreYouOk is set to 205, and the ideas are removed from Idea,
                    // Href (matched on HrefId), DisplayVideoList and
                    // DisplayProductElementElementList. These removals are queued after the editor
                    // updates in the same batch.
                    if (isBatch)
                    {
                        commands.Add(Sem.IdeaList.Update(Sem.IdeaList.AreYouOk == 205).Where(Sem.IdeaList.IdeaId.In(_ParentIds)));
                        commands.Add(Sem.Idea.Delete().Where(Sem.Idea.IdeaId.In(_ParentIds)));
                        commands.Add(Sem.Href.Delete().Where(Sem.Href.HrefId.In(_ParentIds)));
                        commands.Add(Sem.DisplayVideoList.Delete().Where(Sem.DisplayVideoList.IdeaId.In(_ParentIds)));
                        commands.Add(Sem.DisplayProductElementElementList.Delete().Where(Sem.DisplayProductElementElementList.IdeaId.In(_ParentIds)));
                    }
                    // Runs once per piece, so a failure in one piece does not undo pieces that
                    // have already been written.
                    BTag.ExequteCommand(commands, dBIndex, 0);
                    // Progress is reported only when this piece read at least one row.
                    if (i != 0)
                    {
                        BTag.Report(aProgress, Taga, ref i);
                    }
                    //根据创意ID来触发刷新创意
                    if (!isBatch)
                    {
                        // Outside batch mode, AreYouOk is set to 1 for the piece's ideas. This
                        // runs on its own after the batch has been executed.
                        Command DeleteIdeaList = Sem.IdeaList.Update(Sem.IdeaList.AreYouOk == 1).Where(Sem.IdeaList.IdeaId.In(_ParentIds));
                        DeleteIdeaList.ExecuteNonQuery(dBIndex);
                    }
                    return;
                });
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions raised inside Parallel.ForEach arrive here wrapped in an
                // AggregateException.
                MyLogger.KeyFloatBarLogger.Error("DeleteIdea", ex);
                return result;
            }
        }

        /// <summary>
        /// 批量删除创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeleteIdea(long acc, GetExSelectedModel list, out List<long> planId, Progress aProgress = null)
        {
            // planId is set before the try, so the out value exists on every path. It stays empty
            // unless the writes succeed.
            planId = new List<long>();
            try
            {
                // && binds tighter than ||. The method leaves when progress is cancelled, or when
                // the account is not selected and except-selected mode is off. A null GetDic
                // throws here and ends in the catch with 0.
                if (aProgress != null && aProgress.IsCancel || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return 0;
                }
                //获取表索引
                var dBIndex = DBKeyHelper.GetTableIndex(0, acc);
                List<Command> commands = new List<Command>();
                List<long> _plan = new List<long>();
                List<long> _ParentIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                Command com = BIdeaEditor.GetJoinCommand(new List<SqlColumn> { Sem.IdeaList.PlanId, Sem.IdeaList.GroupId, Sem.IdeaEditor.Tag, Sem.IdeaEditor.IdeaId, Sem.IdeaEditor.LocalStatus, Sem.IdeaEditor.RepeatTag });
                // The filter comes from BTag.GetExWhere, built from the selection for this
                // account.
                com.WhereBuilder = BTag.GetExWhere(acc, Sem.IdeaEditor.IdeaId, list);
                int i = 0;
                com.ExecuteDataReader(dBIndex, item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    DeleteTabs(item);
                    // Uses the same status rules as the list overload of DeleteIdea.
                    if (item[Sem.IdeaEditor.LocalStatus] != null)
                    {
                        int localstatus = (int)item[Sem.IdeaEditor.LocalStatus];
                        if (((LocalIdeaStatus)localstatus) == LocalIdeaStatus.Add || ((LocalIdeaStatus)localstatus) == LocalIdeaStatus.Replace)
                        {
                            item[Sem.IdeaEditor.LocalStatus] = (short)LocalIdeaStatus.Delete;
                        }
                    }
                    else if (((string)item[Sem.IdeaEditor.RepeatTag]).ToIntMaybe() == (int)LocalIdeaStatus.Add || ((string)item[Sem.IdeaEditor.RepeatTag]).ToIntMaybe() == (int)LocalIdeaStatus.Replace)
                    {
                        item[Sem.IdeaEditor.RepeatTag] = LocalIdeaStatus.Delete.ToStringMaybe();
                    }
                    else
                    {
                        item[Sem.IdeaEditor.LocalStatus] = (int)LocalIdeaStatus.Delete;
                    }
                    commands.Add(Sem.IdeaEditor.UpdateRow(item));
                    _ParentIds.Add((long)item[Sem.IdeaEditor.IdeaId]);
                    //添加任务
                    _plan.Add((long)item[Sem.IdeaList.PlanId]);
                    i++;
                    return true;

                });
                // Rows already queued are written even if the reader stopped on cancellation.
                BTag.ExequteCommand(commands, dBIndex, 0);
                // Reports even when no row was read, which is unlike the list overload.
                BTag.Report(aProgress, Taga, ref i);
                planId.AddRange(_plan);
                // Cancellation after the write returns 0 even though rows were changed and planId
                // was filled.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return 1;
            }
            catch (Exception ex)
            {
                MyLogger.KeyFloatBarLogger.Error("DeleteIdea", ex);
                return 0;
            }
        }

        /// <summary>
        /// 创意批量植入手机端
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeleteReAddIdea(long acc, GetExSelectedModel list, out List<long> planid, Progress aProgress = null)
        {
            // Uses the same entry check and out handling as the selection overload of DeleteIdea.
            planid = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return 0;
                }
                List<long> _plan = new List<long>();
                //获取表索引
                var dBIndex = DBKeyHelper.GetTableIndex(0, acc);
                //需要的列
                List<SqlColumn> needColumn = new List<SqlColumn>();
                needColumn.AddRange(mAllColumn);
                needColumn.AddRange(mTemplateColumn);
                //获取异形创意
                Command com = BIdeaEditor.GetJoinCommand(needColumn);
                com.WhereBuilder = BTag.GetExWhere(acc, Sem.IdeaEditor.IdeaId, list);
                List<Command> _Command = new List<Command>();
                List<long> _ParentIds = new List<long>();
                int i = 0;
                com.ExecuteDataReader(dBIndex, item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    // Clears the product type, index and HasBaiduHtml flag on the row before it is
                    // written back.
                    item[Sem.IdeaEditor.ProductType] = (int)EProductType.NULL;
                    item[Sem.IdeaEditor.Index] = (int)EProductType.NULL;
                    item[Sem.IdeaEditor.HasBaiduHtml] = (int)EIsTrue.False;
                    DeleteTabs(item);
                    // For each idea, deletes from IdeaList, Idea and the product and video tables
                    // are queued before the row is written back to Idea, IdeaList and IdeaEditor.
                    // The write-back therefore follows the removal of the same id in the command
                    // list.
                    _Command.Add(Sem.IdeaList.Delete().Where(Sem.IdeaList.IdeaId == (long)item[Sem.IdeaEditor.IdeaId]));
                    _Command.Add(Sem.Idea.Delete().Where(Sem.Idea.IdeaId == (long)item[Sem.IdeaEditor.IdeaId]));
                    _Command.Add(Sem.BaiduProductElementElementList.Delete().Where(Sem.BaiduProductElementElementList.IdeaId == (long)item[Sem.IdeaEditor.IdeaId]));
                    _Command.Add(Sem.BaiduProductOffer.Delete().Where(Sem.BaiduProductOffer.IdeaId == (long)item[Sem.IdeaEditor.IdeaId]));
                    _Command.Add(Sem.BaiduVideoGoalListNew.Delete().Where(Sem.BaiduVideoGoalListNew.IdeaId == (long)item[Sem.IdeaEditor.IdeaId]));
                    _Command.Add(Sem.BaiduVideoInlineArray.Delete().Where(Sem.BaiduVideoInlineArray.IdeaId == (long)item[Sem.IdeaEditor.IdeaId]));
                    _Command.Add(Sem.BaiduVideoList.Delete().Where(Sem.BaiduVideoList.IdeaId == (long)item[Sem.IdeaEditor.IdeaId]));
                    _Command.Add(Sem.Idea.UpdateRow(item));
                    _Command.Add(Sem.IdeaList.UpdateRow(item));
                    _Command.Add(Sem.IdeaEditor.UpdateRow(item));
                    _plan.Add((long)item[Sem.IdeaList.PlanId]);
                    //添加任务
                    i++;
                    return true;

                });

                //添加到原表
                BTag.ExequteCommand(_Command, dBIndex, 0);
                BTag.Report(aProgress, Taga, ref i);

                // Called only after the batch has run and the count has been reported.
                AddMaterialID.SetUUID(acc);

                planid.AddRange(_plan);
                return 1;
            }
            catch (Exception ex)
            {
                MyLogger.KeyFloatBarLogger.Error("DeleteReAddIdea", ex);
                return 0;
            }
        }

        /// <summary>
        /// Moves every idea of group aGroupId. It reads the group's ids from IdeaList and rewrites
        /// each IdeaEditor row with keywords, slot JSON, product fields and tags cleared. The new
        /// plan and group ids are applied when given, the row is written to four tables, and
        /// DeleteIdea is then called on the same ids.
        /// </summary>
        internal static void Modify(long acc, long aGroupId, long aNewGroupId, long aNewPlanId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var dBIndex = DBKeyHelper.GetTableIndex(0, acc);
                List<SqlColumn> needColumn = new List<SqlColumn>();
                needColumn.AddRange(mAllColumn);
                needColumn.AddRange(mTemplateColumn);
                //获取单元所有创意Id
                var com = Sem.IdeaList.Select();
                com.WhereBuilder = Sem.IdeaList.GroupId == aGroupId;
                var result = com.ExecuteDataReader(dBIndex);
                List<long> _IdeaIds = new List<long>();
                foreach (var x in result.Read())
                {
                    _IdeaIds.Add((long)x[Sem.IdeaList.IdeaId]);
                }
                // Selects all IdeaEditor columns for the ids collected from IdeaList.
                Command command1 = Sem.IdeaEditor.Select();
                command1.WhereBuilder = Sem.IdeaEditor.IdeaId == _IdeaIds.ToArray();
                var _List = new List<Command>();
                int i = 0;
                command1.ExecuteDataReader(dBIndex, item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    item[Sem.IdeaEditor.ExclusiveKeywords] = "";
                    item[Sem.IdeaEditor.SlotJson] = "";
                    // A new id of zero or less keeps the current one. For example, aNewPlanId 0
                    // with aNewGroupId 55 changes only the group.
                    if (aNewPlanId > 0)
                    {
                        item[Sem.IdeaEditor.PlanId] = aNewPlanId;
                    }
                    if (aNewGroupId > 0)
                    {
                        item[Sem.IdeaEditor.GroupId] = aNewGroupId;
                    }
                    item[Sem.IdeaEditor.ProductType] = (int)EProductType.NULL;
                    item[Sem.IdeaEditor.Keyword] = "";
                    item[Sem.IdeaEditor.Index] = (int)EProductType.NULL;
                    item[Sem.IdeaEditor.HasBaiduHtml] = (int)EIsTrue.False;
                    DeleteTabs(item);
                    _List.Add(Sem.IdeaEditor.UpdateRow(item));
                    _List.Add(Sem.IdeaList.UpdateRow(item));
                    _List.Add(Sem.Idea.UpdateRow(item));
                    _List.Add(Sem.BaiduProductElementElementList.UpdateRow(item));
                    i += 1;
                    return true;
                });
                BTag.ExequteCommand(_List, dBIndex, 0);
                BTag.Report(aProgress, Taga, ref i);
                AddMaterialID.SetUUID(acc);
                // Cancellation after the write skips the closing DeleteIdea, leaving the rows
                // moved but not marked.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Gets a null progress, so this call neither reports nor stops on cancellation. It
                // runs outside batch mode, so it marks the ideas deleted and sets AreYouOk to 1.
                DeleteIdea(acc, _IdeaIds, null, false);
            }
            catch (Exception ex)
            {
                // Errors are only logged. The method returns nothing, so the caller cannot tell
                // failure from success.
                MyLogger.KeyFloatBarLogger.Error("Report；Modify", ex);
            }
        }

        /// <summary>
        /// 修改创意属性
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int UpdataEditor(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> groupid, out List<long> planid)
        {
            // Both out lists are assigned first, so they exist on every path. They are filled only
            // after the commands run.
            groupid = new List<long>();
            planid = new List<long>();
            try
            {
                List<long> _plan = new List<long>();
                List<long> _group = new List<long>();
                // A ConcurrentBag is used to collect the ids of the rows that are read.
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // Same entry rule as DeleteIdea: leave when cancelled, or when the account is
                // neither selected nor in except-selected mode.
                if (aProgress != null && aProgress.IsCancel
                    || (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected))
                {
                    return 0;
                }

                //对数据进行预验证
                var _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);

                //获取表索引
                var _Index = DBKeyHelper.GetTableIndex(0, accId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // GetExJoinCommand selects the single column for this account and selection.
                Command com = GetExJoinCommand(new List<SqlColumn> { aColumn }, accId, isExselect);
                //设置行
                List<Command> commands = new List<Command>();
                int _comcount = 0;
                int? _Status = null;
                // A pause edit also changes the status. A value that converts to 0 means Start,
                // and any other value means Stop.
                if (aColumn.Name.Equals(Sem.IdeaEditor.Pause.Name))
                {
                    if (aValue.ToShort(0) == 0)
                    {
                        //启用Idea
                        _Status = (int)IdeaStatus.Start;
                    }
                    else
                    {
                        //暂停Idea
                        _Status = (int)IdeaStatus.Stop;
                    }
                }
                com.ExecuteDataReader(_Index, ite =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    // The new value is set on the row by column name, and the row is then written
                    // to both IdeaEditor and IdeaList.
                    ite[aColumn.Name] = new DataReaderValue(aValue);
                    commands.Add(Sem.IdeaEditor.UpdateRow(ite));
                    commands.Add(Sem.IdeaList.UpdateRow(ite));
                    _ParentIds.Add(Convert.ToInt64(ite[Sem.IdeaEditor.IdeaId].Value));

                    if (_Status != null)
                    {
                        // For a pause edit, the IdeaList and Idea updates with these flags are
                        // queued before LocalStatus is set. IdeaEditor is then written a second
                        // time with the new status.
                        commands.Add(Sem.IdeaList.UpdateRow(ite, false, true));
                        commands.Add(Sem.Idea.UpdateRow(ite, false, true));                        
                        ite[Sem.IdeaEditor.LocalStatus] = _Status.Value;
                        commands.Add(Sem.IdeaEditor.UpdateRow(ite));
                    }
                    //添加任务
                    _plan.Add(Convert.ToInt64(ite[Sem.IdeaList.PlanId].Value));
                    _group.Add(Convert.ToInt64(ite[Sem.IdeaList.GroupId].Value));
                    _comcount += 1;
                    return true;

                });
                //执行修改
                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, Taga, ref _comcount);
                groupid.AddRange(_group);
                // Group and plan ids are made distinct, so each one appears once however many of
                // its ideas changed.
                groupid = groupid.Distinct().ToList();
                planid.AddRange(_plan);
                planid = planid.Distinct().ToList();
                return 1;
            }
            catch (Exception e)
            {
                MyLogger.KeyFloatBarLogger.Error("UpdataEditor", e);
                return 0;
            }
        }
    }
}
