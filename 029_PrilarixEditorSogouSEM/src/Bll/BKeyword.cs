/*
 * Reads keyword and tab rows for one account and deletes keywords, always through a table index
 * from DBKeyHelper.GetTableIndex. Each query method builds a select on the keyword or tab tables,
 * sets a WhereBuilder and then returns a reader, a single row, a scalar or a count. Copy turns
 * matched rows into tab-separated text, with each value passed through FormatCopyValue. Both
 * DeleteKeyword overloads collect GroupIds and queue platform delete tasks for keywords that were
 * not created locally. They then run the queued commands through BTag.ExequteCommand and finish
 * with BKeywordEditor.UpdateTagRepeat on the collected groups. A shared Progress object is polled
 * between steps, so a cancel can skip the later steps.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor.Ellanix.V4;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// These column lists and message texts are static, so every call and every thread shares
        /// them. mDeleteMessage is the text the condition-based delete passes to BTag.Report.
        /// </summary>
        static List<SqlColumn> ImportPC;
        static List<SqlColumn> ImportMobile;
        static List<SqlColumn> ImportAll;
        static List<SqlColumn> ImportData;
        static List<SqlColumn> ImportMobileData;
        static List<SqlColumn> mCopyKeyWordColumn;
        static List<Column> mDisplayColumns;
        static string mMessage1;
        static string mDeleteMessage;
        static string mMessage3;
        static string mMessage4;
        static string mMessage5;
        static string mMessage6;
        static string mMessage7;
        static string mMessage8;
        static string mMessage9;
        static string mMessage10;
        /// <summary>
        /// Returns KeywordList rows for the given ids without reading them, so the caller does the
        /// iteration. The table index is chosen from both the platform and the account, and the
        /// caller picks the columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectList(int plat, long accId, List<long> keywordIds, params SqlColumn[] columns)
        {
            DBIndex aIndex = DBKeyHelper.GetTableIndex(plat, accId);
            var command = Sem.KeywordList.Select(columns);
            command.WhereBuilder = (Sem.KeywordList.KeywordId == keywordIds.ToArray());
            return command.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// Returns one column value of one keyword, or null. A null comes back both from the
        /// account-zero guard and from a database NULL, so callers need to test only for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetKeyword(int plat, long accId, long KeywordId, Column column)
        {
            // An account id of 0 returns before any index lookup or query is made.
            if (accId == 0)
            {
                return null;
            }
            DBIndex aIndex = DBKeyHelper.GetTableIndex(plat, accId);
            var command = Sem.Keyword.Select((SqlColumn)column);
            command.WhereBuilder = (Sem.Keyword.KeywordId == KeywordId);
            var dr = command.ExecuteScalar(aIndex);
            // A database NULL is turned into a plain null so callers never have to handle
            // DBNull.Value themselves.
            if (dr == DBNull.Value)
            {
                return null;
            }
            return dr;
        }

        /// <summary>
        /// Returns the full KeywordEditor row of one keyword, using the overload of GetTableIndex
        /// that takes only the account. The result is null when no row matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aKeywordId)
        {
            DBIndex aIndex = DBKeyHelper.GetTableIndex(aAccId);
            var command = Sem.KeywordEditor.Select();
            command.WhereBuilder = (Sem.KeywordEditor.KeywordId == aKeywordId);
            var dr = command.ExecuteDataReader(aIndex).Read();
            // The rows are read only to take the first one. A null result or zero rows falls
            // through to the null return.
            if (dr != null && dr.Count() > 0)
            {
                return dr.ToList().First();
            }

            return null;
        }

        /// <summary>
        /// Returns the first TabsEditor row for a tab id, or null. IdType 11 is the same filter
        /// used by every tab query in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedTabsItem(long aAccId, int aTabsId)
        {
            DBIndex aIndex = DBKeyHelper.GetTableIndex(aAccId);
            var command = Sem.TabsEditor.Select();
            command.WhereBuilder = (Sem.TabsEditor.TabId == aTabsId & Sem.TabsEditor.IdType == 11);
            var dr = command.ExecuteDataReader(aIndex).Read();
            if (dr != null && dr.Count() > 0)
            {
                return dr.ToList().First();
            }

            return null;
        }

        /// <summary>
        /// Works like GetSelectedItem, except that First() throws InvalidOperationException when no
        /// row matches, so callers must be sure the keyword exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem GetSelectedItemNull(long aAccId, long aKeywordId)
        {
            DBIndex aIndex = DBKeyHelper.GetTableIndex(aAccId);
            var command = Sem.KeywordEditor.Select();
            command.WhereBuilder = (Sem.KeywordEditor.KeywordId == aKeywordId);
            var dr = command.ExecuteDataReader(aIndex).Read().ToList();
            return dr.First();
        }

        /// <summary>
        /// Returns the tab rows of IdType 11 whose TabId is in aTabs, as an unread reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetSelectTabItem(long aAccId, List<int> aTabs)
        {
            DBIndex aIndex = DBKeyHelper.GetTableIndex(aAccId);
            var command = Sem.TabsEditor.Select();
            command.WhereBuilder = (Sem.TabsEditor.TabId == aTabs.ToArray() & Sem.TabsEditor.IdType == 11);
            var dr = command.ExecuteDataReader(aIndex);
            return dr;
        }
        /// <summary>
        /// Returns every tab row of IdType 11 for the account, with no further filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetSelectTab(long aAccId)
        {
            DBIndex aIndex = DBKeyHelper.GetTableIndex(aAccId);
            var command = Sem.TabsEditor.Select();
            command.WhereBuilder = (Sem.TabsEditor.IdType == 11);
            var dr = command.ExecuteDataReader(aIndex);
            return dr;
        }

        /// <summary>
        /// Returns the tab rows of IdType 11 that are linked to any of the given keyword ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetSelectTab(long aAccId, List<long> ids)
        {
            DBIndex aIndex = DBKeyHelper.GetTableIndex(aAccId);
            var command = Sem.TabsEditor.Select();
            // TabsList links a tab to a keyword through its IdeaId column, so the next join
            // matches KeywordEditor rows on that column.
            command.InnerJoin(Sem.TabsList, new ColumnPair(Sem.TabsList.TabId, Sem.TabsEditor.TabId));
            command.InnerJoin(Sem.KeywordEditor, new ColumnPair(Sem.KeywordEditor.KeywordId, Sem.TabsList.IdeaId));
            command.WhereBuilder = (Sem.TabsEditor.IdType == 11 & Sem.KeywordEditor.KeywordId == ids.ToArray());
            var dr = command.ExecuteDataReader(aIndex);
            return dr;
        }

        /// <summary>
        /// Returns the tabs that every matched keyword has in common, or null. For example, keyword
        /// tabs ["a","b"] and ["b","c"] give ["b"], and a third keyword with ["c"] empties the
        /// result, so null is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetSameTabs(long accId, GetExSelectedModel Accs)
        {
            try
            {
                var command = Sem.KeywordEditor.Select(Sem.KeywordEditor.Tabs);
                // With no selection dictionary the query has no filter and covers every keyword of
                // the account. In except mode it starts from the selection condition and removes
                // this account's chosen ids. Otherwise only the chosen ids are read.
                if (Accs.GetDic != null && Accs.GetDic.Count > 0)
                {
                    if (Accs.IsExceptSelected)
                    {
                        command.WhereBuilder = Accs.Condition.Where;
                        if (Accs.GetDic.TryGetValue(accId, out var selectedIds))
                            command.WhereBuilder.And(Sem.KeywordEditor.KeywordId != selectedIds.ToArray());
                    }
                    else
                    {
                        // The dictionary indexer throws KeyNotFoundException when accId is not in
                        // it; the catch below then logs the error and returns null.
                        command.WhereBuilder = (Sem.KeywordEditor.KeywordId == Accs.GetDic[accId].ToArray());
                    }
                }
                var dataReader = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(accId));

                List<string> getAllTabs = null;
                foreach (var kw in dataReader.Read())
                {
                    // Tabs is stored as a serialized string list. A row whose list deserializes to
                    // null ends the search with null.
                    var getList = ((string)kw[Sem.KeywordEditor.Tabs]).Deserialize<List<string>>();

                    if (getList == null)
                    {
                        return null;
                    }

                    // The first row seeds the running set; each later row narrows it.
                    if (getAllTabs == null)
                    {
                        getAllTabs = new List<string>(getList);
                        continue;
                    }

                    if (getAllTabs == null && getList == null)
                    {
                        continue;
                    }
                    if (getAllTabs == null || getList == null)
                    {
                        return null;
                    }
                    // Only a non-empty intersection replaces the running set. An empty one returns
                    // null at once, since no tab can then be common to all rows.
                    var isCommonTab = getAllTabs.Intersect(getList).ToList();
                    if (isCommonTab != null && isCommonTab.Count != 0)
                    {
                        getAllTabs.Clear();
                        getAllTabs.AddRange(isCommonTab);
                    }

                    if (isCommonTab.Count == 0)
                    {
                        return null;
                    }

                }
                // When no rows match, this is still null.
                return getAllTabs;

            }

            catch (Exception se)
            {
                LogHelper.Logger.Error("BKeyword.GetSameTabs", se);
                return null;
            }


        }

        /// <summary>
        /// Counts the keywords of one group (matched through KeywordList.GroupId) whose Tag is not
        /// 0. The count runs over the joined command built by BKeywordEditor.GetJoinCommand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SelectByGroupId(long accId, long materialId, SqlColumn[] keywordColumn, EPlatform aPlat = EPlatform.Sogou)
        {
            WhereBuilder wb = new WhereBuilder();
            wb.And(Sem.KeywordList.GroupId == materialId);
            wb.And(Sem.KeywordEditor.Tag != 0);
            DBIndex _Index = DBKeyHelper.GetTableIndex(accId);
            var command = BKeywordEditor.GetJoinCommand(keywordColumn.ToList());
            command.WhereBuilder = wb;
            var iRet = command.ExecuteCount(_Index);
            return iRet;
        }

        /// <summary>
        /// This overload takes a ready DBIndex and an id array and returns the listed editor
        /// columns for those keywords as an unread reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetSelectedItem(DBIndex _Index, long[] aKeywordId)
        {
            var command = Sem.KeywordEditor.Select(
                        Sem.KeywordEditor.Keyword,
                        Sem.KeywordEditor.KeywordId,
                        Sem.KeywordEditor.Price,
                        Sem.KeywordEditor.PriceType,
                        Sem.KeywordEditor.MobileDestinationUrl,
                        Sem.KeywordEditor.MatchType,
                        Sem.KeywordEditor.Status,
            Sem.KeywordEditor.Pause,
            Sem.KeywordEditor.RepeatTag,
            Sem.KeywordEditor.LocalStatus,
            Sem.KeywordEditor.Repeat,
            Sem.KeywordEditor.MiniProgramUrl,
            Sem.KeywordEditor.PcDestinationUrl,
            Sem.KeywordEditor.LeftPriceGuide,
            Sem.KeywordEditor.MPriceGuide,
            Sem.KeywordEditor.MatchType,
            Sem.KeywordEditor.PriceType,
            Sem.KeywordEditor.Tag,
            Sem.GroupEditor.MaxPrice);
            command.WhereBuilder = (Sem.KeywordEditor.KeywordId == aKeywordId);
            var dr = command.ExecuteDataReader(_Index);
            return dr;
        }

        /// <summary>
        /// Builds tab-separated text with one line per keyword, holding the mCopyColumn values in
        /// order. It returns an empty builder if the task was cancelled before starting, and null
        /// if an exception is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress, bool _Key = false)
        {
            try
            {
                var _Builder = new StringBuilder();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Builder;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                var command = Sem.KeywordEditor.Select(mCopyColumn.ToArray());
                command.WhereBuilder = (Sem.KeywordEditor.KeywordId == list.ToArray());

                // The ?. makes the name null when the account is not in AppConfig.AccountList.
                var _AccountName = AppConfig.AccountList.Find(
                       delegate (Account.AccItem p)
                       {
                           return p.AID == acc;
                       })?.AName;
                int i = 0;
                {
                    command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
                    {
               
                        ++i;
                        // Cancellation is checked only every 100th row; returning false from the
                        // callback marks the point where the read is cancelled.
                        if (i % 100 == 0 && aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return false;
                            }
                        }

                        // Each value except the last is followed by a tab, and the last ends the
                        // line. For example, the columns Keyword, Price and MatchType with the
                        // values flower, 1.50 and 1 give "flower\t1.5\t1" plus a newline.
                        for (var v = 0; v < mCopyColumn.Count; v++)
                        {
                            if (v == mCopyColumn.Count - 1)
                            {
                                _Builder.AppendLine(FormatCopyValue(mCopyColumn[v], item));
                                break;
                            }
                            _Builder.Append(FormatCopyValue(mCopyColumn[v], item) + "\t");
                        }
                        return true;
                    }, 10000, true);
                }

                return _Builder;
            }
            catch (Exception se)
            {
                LogHelper.Logger.Error("BKeyword.Copy", se);
                return null;
            }
        }

        /// <summary>
        /// Chooses the text for one cell by the column name; any column without its own branch is
        /// written with ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatCopyValue(SqlColumn row, DataReaderItem item)
        {
            string str = row.Name;
            if (str == "IsPause")
            {
                return SDK.CommonTypeManager.GetPauseDesc(item[row.Name]);
            }
            else if (str == "LocalStatus")
            {
                // The LocalStatus column shows a match-type label read from MatchType rather than
                // its own value: 1, 3 and 4 each have a label, and any other value gets the
                // broad-match label.
                if (MyConvert.ToShort((string)item[Sem.KeywordEditor.MatchType]) == 1)
                {
                    return "普通匹配";
                }

                if (MyConvert.ToShort((string)item[Sem.KeywordEditor.MatchType]) == 3)
                {
                    return "精确匹配";
                }

                if (MyConvert.ToShort((string)item[Sem.KeywordEditor.MatchType]) == 4)
                {
                    return "短语匹配";
                }

                return "广泛匹配";
            }
            else if (str == "MatchType")
            {
                return item[row.Name].ToString();
            }
            else if (str == "Price" || str == "MBidRatio")
            {
                // The value is parsed to a double and written with at most two decimals, so
                // "1.456" becomes "1.46" and "2.00" becomes "2".
                return MyConvert.ToDouble((string)item[row.Name]).ToString("0.##");
            }
            else
            {
                return item[row.Name].ToString();
            }
        }
        /// <summary>
        /// 根据关键词ID批量删除关键词，通过关键词ID查询所属groupid，planid
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteKeyword(long acc, List<long> list, Progress aProgress = null, bool isBatch = false)
        {
            // iRet is never changed, so this overload returns 0 on every path, including success,
            // cancel and exception.
            int iRet = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return iRet;
                }
                var _Index = DBKeyHelper.GetTableIndex(acc);
                // The ids are split by AppConfig.TaskCount, and the parts are processed in
                // parallel, each with its own command.
                var tasks = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // A ConcurrentBag is used because parallel callbacks add to it at the same time.
                // It keeps duplicates, so one group may appear many times.
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(tasks, delegate (List<long> cl)
                {
                    var command = Sem.KeywordList.Select(Sem.KeywordList.PlanId, Sem.KeywordList.GroupId, Sem.KeywordEditor.RepeatTag, Sem.TaskDeleteEditor.KeywordId, Sem.KeywordEditor.LocalStatus);
                    command.InnerJoin(Sem.KeywordEditor, new ColumnPair(Sem.KeywordList.KeywordId, Sem.KeywordEditor.KeywordId));
                    command.LeftJoin(Sem.TaskDeleteEditor, new ColumnPair(Sem.KeywordList.KeywordId, Sem.TaskDeleteEditor.KeywordId));
                    {
                        command.WhereBuilder = (Sem.KeywordEditor.KeywordId == cl.ToArray());
                        command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
                        {
                            // The collected value is the GroupId; UpdateTagRepeat later receives
                            // these ids.
                            _ParentIds.Add(MyConvert.ToInt64(item[Sem.KeywordList.GroupId]));

                            var aLocalgStatus = MyConvert.ToShort(item[Sem.KeywordEditor.LocalStatus]);

                            // Keywords that were not created locally get a delete task so the
                            // removal reaches the platform.
                            if (aLocalgStatus != ELocal.Create)
                            {
                                    // Each delete task is appended to this part's command and not
                                    // run at once. Locally created keywords only add their GroupId
                                    // here.
                                    Sem.TaskDeleteEditor.AddCommand(command,
                                                                     MyConvert.ToInt64(item[Sem.KeywordList.PlanId]),
                                                                     MyConvert.ToInt64(item[Sem.KeywordList.GroupId]),
                                                                     new List<long>() { MyConvert.ToInt64(item[Sem.KeywordEditor.KeywordId]) },
                                                                     AppConfig.StatusReason,
                                                                     delegate (WhereBuilder wp)
                                                                     {
                                                                         {
                                                                             wp.And(Sem.TaskDeleteEditor.LocalStatus != ELocal.Create);
                                                                         }
                                                                     });
                            }
                            return true;
                        }, 1000);
                        // The commands gathered for this part run after its rows are read.
                        BTag.ExequteCommand(new List<Command>() { command }, _Index);
                        if (aProgress != null)
                        {
                            // Returning here ends only this part; other parts keep running, and
                            // the check after the loop then skips UpdateTagRepeat.
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return iRet;
                }
                // The repeat tags are recomputed for every group that lost a keyword, and only
                // once all parts have finished.
                BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
                return iRet;
            }
            catch (Exception e)
            {
                LogHelper.Logger.Error("BKeyword.DeleteKeyword", e);
                return iRet;
            }
        }
        /// <summary>
        /// 根据关键词ID批量删除, 通过条件查询id
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteKeyword(long acc, GetExSelectedModel list, out List<long> planId, Progress aProgress = null)
        {
            // planId is assigned before any exit, so callers always receive a list, which is empty
            // on early returns.
            planId = new List<long>();
            try
            {
                // The method exits with 0 if the task is cancelled, or if this account has no
                // selection and except mode is off, so no keyword of the account is chosen.
                if ((aProgress != null && aProgress.IsCancel) || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return 0;
                }
                var _Index = DBKeyHelper.GetTableIndex(acc);
                var _plan = new List<long>();
                var _ParentIds = new List<long>();

                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return 0;
                        }

                        var command = BKeywordEditor.GetJoinCommand(new List<SqlColumn>() { Sem.KeywordList.PlanId, Sem.KeywordList.GroupId, Sem.KeywordEditor.Tag, Sem.KeywordEditor.KeywordId, Sem.KeywordEditor.LocalStatus, Sem.KeywordEditor.RepeatTag });
                        // BTag.GetExWhere turns the selection model into the keyword condition for
                        // this account.
                        command.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, list);

                        var commands = new List<Command>();

                        {
                            int i = 0;

                            command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
                            {
                                var aLocalgStatus = MyConvert.ToShort(item[Sem.KeywordEditor.LocalStatus]);
                                
                                // Keywords already on the platform get a delete task. Keywords
                                // created only locally are removed from KeywordEditor directly,
                                // since the platform has no copy of them.
                                if (aLocalgStatus != ELocal.Create)
                                {
                                    commands.Add(
                                    Sem.TaskDeleteEditor.AddCommand(command,
                                                                     MyConvert.ToInt64(item[Sem.KeywordList.PlanId]),
                                                                     MyConvert.ToInt64(item[Sem.KeywordList.GroupId]),
                                                                     new List<long>() { MyConvert.ToInt64(item[Sem.KeywordEditor.KeywordId]) },
                                                                     AppConfig.StatusReason,
                                                                     delegate (WhereBuilder wp)
                                                                     {
                                                                         {
                                                                             wp.And(Sem.TaskDeleteEditor.LocalStatus != ELocal.Create);
                                                                         }
                                                                     }));

                                }
                                else
                                {
                                    {
                                        //删除数据库中的关键词
                                        commands.Add(Sem.KeywordEditor.Delete(Sem.KeywordEditor.KeywordId == MyConvert.ToInt64(item[Sem.KeywordEditor.KeywordId])));
                                    }

                                }
                                // Plan and group ids are collected for every row, whichever branch
                                // it took.
                                _plan.Add(MyConvert.ToInt64(item[Sem.KeywordList.PlanId]));
                                _ParentIds.Add(MyConvert.ToInt64(item[Sem.KeywordList.GroupId]));
                                if (i % 100 == 0)
                                {
                                    if (aProgress != null)
                                    {
                                        aProgress.Set(string.Empty, i, i / 10000);
                                        if (aProgress.IsCancel)
                                        {
                                            return false;
                                        }
                                    }
                                }

                                return true;
                            }, 10000, true);
                            // All queued task and delete commands run together after the read
                            // ends, including after a cancel.
                            BTag.ExequteCommand(commands, _Index, 0);
                            BTag.Report(aProgress, mDeleteMessage, ref i, 0);
                        }

                    }
                    catch (Exception e)
                    {
                        // An error inside the query is logged but not returned, so the dedupe and
                        // UpdateTagRepeat still run with whatever ids were gathered.
                        LogHelper.Logger.Error("BKeyword.DeleteKeyword", e);
                    }

                    // The ids are deduplicated, so each group is updated once and the caller gets
                    // each plan once.
                    _ParentIds = _ParentIds.Distinct().ToList();
                    _plan = _plan.Distinct().ToList();
                    planId.AddRange(_plan);

                    // On cancel, planId is already filled but 0 is returned and the group tags are
                    // not updated.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return 0;
                    }
                    BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
                }

                // 1 is returned once the group update has run; 0 is returned on any early exit or
                // outer exception.
                return 1;
            }
            catch (Exception e)
            {
                LogHelper.Logger.Error("BKeyword.DeleteKeyword", e);
                return 0;
            }

        }
    }


}
