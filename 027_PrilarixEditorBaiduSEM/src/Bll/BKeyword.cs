/*
 * Reads and updates keyword rows in per-account tables. It looks up single keywords and tab rows,
 * finds the tabs shared by a selection of keywords, copies rows as tab-separated text and marks
 * keywords as deleted. Each query first resolves a DBIndex from the platform and account id
 * through DBKeyHelper.GetTableIndex, then builds a Command with a WhereBuilder and runs it against
 * that index. The deletion methods write LocalStatus updates instead of issuing deletes, collect
 * the parent group ids and end by passing the distinct ids to BKeywordEditor.UpdateTagRepeat. The
 * batch methods log errors through SystemLog and return null, zero or a partial count instead of
 * throwing.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Threading;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix.V4;
using EPlatform = Prilarix.Common.EPlatform;
using EKSetLocalStatus = Prilarix.Editor.BaiduSEM.ETagType;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// The keys the progress reports of this class share (BTag.Report locks on them; the log
        /// names its errors by them): each field's own name, as no text of theirs is in the sources.
        /// </summary>
        internal static readonly string mProgressTitle = nameof(mProgressTitle);



        private static List<SqlColumn> mTabsColumn = new List<SqlColumn>
        {
            KeywordEditor.Tabs,
            KeywordEditor.KeywordId
        };

        private static List<SqlColumn> mStatusColumn = new List<SqlColumn>
        {
            KeywordEditor.LocalStatus,
            KeywordEditor.Status,
            KeywordEditor.Pause
        };

        private static List<SqlColumn> mMatchColumn = new List<SqlColumn>
        {
            KeywordEditor.MatchType,
            KeywordEditor.Tag,
            KeywordEditor.RepeatTag,
            KeywordEditor.MaxPrice
        };

        private static List<SqlColumn> mRepeatColumn = new List<SqlColumn>
        {
            KeywordEditor.RepeatTag,
            KeywordEditor.Repeat
        };

        private static List<SqlColumn> mRepeatTagColumn = new List<SqlColumn>
        {
            KeywordEditor.RepeatTag,
            KeywordEditor.Repeat
        };

        private static List<SqlColumn> mTagColumn = new List<SqlColumn>
        {
            KeywordEditor.Tag,
            KeywordEditor.SkinId,
            KeywordEditor.KeywordId
        };


        private static List<SqlColumn> mUpdateColumn = new List<SqlColumn>
        {
            KeywordEditor.PriceType,
            KeywordEditor.MatchType,
            KeywordEditor.Pause,
            KeywordEditor.RepeatTag,
            KeywordEditor.Tag,
            KeywordEditor.MaxPrice
        };

        private static string mKeywordName = "孙\u0093\u007f瀥";

        private static string mKeywordIdName = "参";

        private static string mPriceName = "500";

        private static string mPauseName = "暂停";

        private static string mDeleteName = "删除";

        private static string mCopyName = "复制关键词";

        private static string mCreativeTitleName = "创意标题";

        private static string mMaxPriceName = "最高出价";

        private static string mIsPauseName = "是否暂停";

        /// <summary>
        /// Maps display labels to editable KeywordEditor columns, keyed by the three label fields
        /// above. Because a collection initializer calls Add, two equal labels would throw while
        /// the type initializes.
        /// </summary>
        public static readonly Dictionary<string, Column> DisplaySelfColumn = new Dictionary<string, Column>
        {
            {
                mCreativeTitleName,
                KeywordEditor.CreativeTitle
            },
            {
                mMaxPriceName,
                KeywordEditor.MaxPrice
            },
            {
                mIsPauseName,
                KeywordEditor.Pause
            }
        };


        /// <summary>
        /// Reads the chosen columns of KeywordList rows, filtered by the given keyword ids turned
        /// into an array. The reader is returned unread, so the caller consumes it. Unlike the
        /// editor lookups below, it passes the caller's platform to GetTableIndex instead of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectList(int plat, long accId, List<long> keywordIds, params SqlColumn[] columns)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(plat, accId);

            Command _Command = KeywordList.Select(columns);
            _Command.WhereBuilder = KeywordList.KeywordId == keywordIds.ToArray();
            return _Command.ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Returns one column of one Sem.Keyword row as a raw object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetKeyword(int plat, long accId, long KeywordId, Column column)
        {
            // Account id 0 returns null at once, and no table index is resolved for it.
            if (accId == 0) return null;

            DBIndex _Index = DBKeyHelper.GetTableIndex(plat, accId);

            Command _Command = Sem.Keyword.Select((SqlColumn)column);
            _Command.WhereBuilder = Sem.Keyword.KeywordId == KeywordId;

            object _Value = _Command.ExecuteScalar(_Index);

            // A database NULL becomes null, so callers see null both when the account id is 0 and
            // when the column holds no value.
            if (_Value == DBNull.Value) return null;

            return _Value;
        }

        /// <summary>
        /// Returns the full KeywordEditor row for one keyword, or null when nothing matches. The
        /// platform is always 0 here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aKeywordId)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(0, aAccId);

            Command _Command = KeywordEditor.Select();
            _Command.WhereBuilder = KeywordEditor.KeywordId == aKeywordId;
            // Read() may return null, so the null-conditional keeps both a null and an empty
            // result on the null return path.
            List<DataReaderItem> _Item = _Command.ExecuteDataReader(_Index)
                .Read()?.ToList();

            return _Item?.Count > 0 ? _Item.First() : null;
        }

        /// <summary>
        /// Same first-row-or-null pattern as GetSelectedItem, but over TabsEditor rows with the
        /// given tab id and IdType 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedTabsItem(long aAccId, int aTabsId)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(0, aAccId);

            Command _Command = TabsEditor.Select();
            _Command.WhereBuilder = TabsEditor.TabId == aTabsId & TabsEditor.IdType == 11;
            List<DataReaderItem> _Item = _Command.ExecuteDataReader(_Index)
                .Read()?.ToList();

            return _Item?.Count > 0 ? _Item.First() : null;
        }

        /// <summary>
        /// Unlike GetSelectedItem, this has no empty-result path. First() throws
        /// InvalidOperationException when no row matches, so callers must already know the keyword
        /// exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem GetSelectedItemNull(long aAccId, long aKeywordId)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(0, aAccId);

            Command _Command = KeywordEditor.Select();
            _Command.WhereBuilder = KeywordEditor.KeywordId == aKeywordId;
            var readerItems = _Command.ExecuteDataReader(_Index)
                .Read().ToList();

            return readerItems.First();
        }

        /// <summary>
        /// Reads the TabsEditor rows with IdType 11 whose tab id is in the given list. The reader
        /// is returned unread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetSelectTabItem(long aAccId, List<int> aTabs)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(0, aAccId);

            Command _Command = TabsEditor.Select();
            _Command.WhereBuilder = TabsEditor.TabId == aTabs.ToArray() & TabsEditor.IdType == 11;
            return _Command.ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Reads every TabsEditor row with IdType 11 in the account's table, with no tab filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetSelectTab(long aAccId)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(0, aAccId);

            Command _Command = TabsEditor.Select();
            _Command.WhereBuilder = TabsEditor.IdType == 11;
            return _Command.ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Joins TabsEditor to TabsList on TabId and TabsList.IdeaId to KeywordEditor.KeywordId.
        /// Only tabs linked to the given keywords come back, and a tab appears once per linked
        /// keyword the join matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetSelectTab(long aAccId, List<long> ids)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(0, aAccId);

            Command _Command = TabsEditor.Select();
            _Command.InnerJoin(TabsList, new ColumnPair(TabsList.TabId, TabsEditor.TabId));
            _Command.InnerJoin(KeywordEditor, new ColumnPair(KeywordEditor.KeywordId, TabsList.IdeaId));
            _Command.WhereBuilder = TabsEditor.IdType == 11 & KeywordEditor.KeywordId == ids.ToArray();
            return _Command.ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Returns the tab names that every selected keyword in the account carries, each keyword's
        /// Tabs column being a JSON list of strings. It returns null when no rows are read, when
        /// any row's list is null or when the running intersection becomes empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetSameTabs(long accId, GetExSelectedModel Accs)
        {
            try
            {
                Command _Command = KeywordEditor.Select(KeywordEditor.Tabs);

                // When GetDic is null or empty, no filter is set, so every keyword row in the
                // account table is read. The ids compared are those listed for this account.
                if (Accs.GetDic != null && Accs.GetDic.Count > 0)
                    if (Accs.IsExceptSelected)
                    {
                        // Except mode starts from the selection's own condition and then removes
                        // the ids listed for this account. If the account has no entry, only the
                        // condition applies.
                        _Command.WhereBuilder = Accs.Condition.Where;
                        if (Accs.GetDic.TryGetValue(accId, out var _ExceptIds))
                            _Command.WhereBuilder.And(KeywordEditor.KeywordId != _ExceptIds.ToArray());
                    }
                    else
                        _Command.WhereBuilder = KeywordEditor.KeywordId == Accs.GetDic[accId].ToArray();

                DataReader _Reader = _Command.ExecuteDataReader(DBKeyHelper.GetTableIndex(0, accId));

                List<string> result = null;

                foreach (DataReaderItem item in _Reader.Read())
                {
                    // The cast assumes Tabs holds a string. A JSON null deserializes to a null
                    // list, which ends the method with null.
                    var kIds = MyJson.Deserialize<List<string>>((string)item[KeywordEditor.Tabs]);

                    if (kIds == null) return null;

                    // The first row seeds the result with a copy of its list, and each later row
                    // narrows it.
                    if (result == null)
                        result = new List<string>(kIds);
                    else if (result != null || kIds != null)
                    {
                        if (result == null || kIds == null) return null;

                        // Worked example: rows ["a","b"], then ["b","c"], give ["b"]. A further
                        // row ["c"] gives an empty intersection, so the method returns null
                        // instead of an empty list.
                        var a = result.Intersect(kIds).ToList();
                        if (a is {Count: > 0})
                        {
                            result.Clear();
                            result.AddRange(a);
                        }

                        if (a.Count == 0) return null;
                    }
                }

                return result;
            }
            catch (Exception Ex)
            {
                SystemLog.Error(Base.Translate(33291), Ex);
                return null;
            }
        }

        /// <summary>
        /// Counts the keywords in group materialId whose editor Tag is non-zero.
        /// BKeywordEditor.GetJoinCommand builds the command, and the filter uses both
        /// KeywordList.GroupId and KeywordEditor.Tag. keywordColumn only feeds that builder, and
        /// the result is the row count, not the rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SelectByGroupId(long accId, long materialId, SqlColumn[] keywordColumn, EPlatform aPlat = EPlatform.Baidu)
        {
            WhereBuilder _WhereBuilder = new WhereBuilder();
            _WhereBuilder.And(KeywordList.GroupId == materialId);
            _WhereBuilder.And(KeywordEditor.Tag != 0);

            // The platform enum is cast to int for the index lookup, so the default resolves
            // Baidu's table set.
            DBIndex _Index = DBKeyHelper.GetTableIndex((int)aPlat, accId);

            Command command = BKeywordEditor.GetJoinCommand(keywordColumn.ToList());

            command.WhereBuilder = _WhereBuilder;
            return command.ExecuteCount(_Index);
        }

        /// <summary>
        /// Reads a fixed column set for the given keywords, with the caller supplying the table
        /// index instead of an account id. The reader is returned unread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetSelectedItem(DBIndex _Index, long[] aKeywordId)
        {
            Command _Command = KeywordEditor.Select(KeywordEditor.Keyword,
                                                    KeywordEditor.KeywordId,
                                                    KeywordEditor.Price,
                                                    KeywordEditor.PriceType,
                                                    KeywordEditor.MobileDestinationUrl,
                                                    KeywordEditor.MatchType,
                                                    KeywordEditor.Status,
                                                    KeywordEditor.Pause,
                                                    KeywordEditor.RepeatTag,
                                                    KeywordEditor.LocalStatus,
                                                    KeywordEditor.Repeat,
                                                    KeywordEditor.MiniProgramUrl,
                                                    KeywordEditor.PcDestinationUrl,
                                                    KeywordEditor.LeftPriceGuide,
                                                    KeywordEditor.MPriceGuide,
                                                    KeywordEditor.MatchType,
                                                    KeywordEditor.PriceType,
                                                    KeywordEditor.Tag,
                                                    GroupEditor.MaxPrice);
            _Command.WhereBuilder = KeywordEditor.KeywordId == aKeywordId;

            return _Command.ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Builds one tab-separated line per selected keyword for the clipboard. Each line holds
        /// the leading copy columns, the account name, the keyword with its match suffix, the PC
        /// URL, the phrase type, the BKeywordEditor.DataMap form and the group's MaxPrice. It
        /// returns an empty builder when already cancelled and null on any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress, bool _Key = false)
        {
            try
            {
                StringBuilder _Builder = new StringBuilder();

                // Cancellation is checked only here, before the query. A cancel raised while rows
                // are streaming does not stop the copy.
                if (aProgress != null)
                    if (aProgress.IsCancel) return _Builder;

                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                Command _Command = KeywordEditor.Select(mCopyColumn.ToArray());
                _Command.WhereBuilder = KeywordEditor.KeywordId == list.ToArray();

                // If the account is not in AppConfig.AccountList, the name is null.
                // StringBuilder.Append of a null string adds nothing, so that field is left empty
                // but its tab is kept.
                string _AccountName = AppConfig.AccountList.Find(a => a.AccId == acc)?.AName;

                int i = 0;
                _Command.ExecuteDataReader(_Index, _Item =>
                    {
                        // The bound uses KeywordEditor.Keyword's Ordinal as a position in
                        // mCopyColumn. Every mCopyColumn entry up to and including that index is
                        // written, so reordering that list changes which fields are copied.
                        for (int i = 0; i <= KeywordEditor.Keyword.Ordinal; i++)
                        {
                            string _Value = GetCopyValue(mCopyColumn[i], _Item);

                            _Builder.Append(_Value).Append("\t");
                        }

                        _Builder.Append(_AccountName).Append("\t");
                        //关键词由关键词词根+单位+匹配方式组成
                        int matchType = _Item[KeywordEditor.MatchType].ObjToInt();
                        int phraseType = _Item[KeywordEditor.PhraseType].ObjToInt();
                        string _Key;
                        // For phrase type 2, a unit marker goes between the root and the match
                        // label. For example, root "鲜花" with MatchType "3" gives "鲜花[单位][短语匹配]".
                        if (phraseType == 2)
                        {
                            // Only MatchType values "1", "3" and "4" get a label. Any other value,
                            // including a missing one, adds an empty suffix.
                            _Key = _Item[KeywordEditor.Keyword] + "[单位]" + _Item[KeywordEditor.MatchType].Value switch
                            {
                                "1" => "[精确匹配]",
                                "3" => "[短语匹配]",
                                "4" => "[广泛匹配]",
                                _ => ""
                            };
                        }
                        else
                        {
                            _Key = _Item[KeywordEditor.Keyword] + _Item[KeywordEditor.MatchType].Value switch
                            {
                                "1" => "[精确匹配]",
                                "3" => "[短语匹配]",
                                "4" => "[广泛匹配]",
                                _ => ""
                            };
                        }
                        // DataMap receives the raw keyword with the integer phrase and match types
                        // read above. Its output forms the fourth field after the account name.
                        var keyword = BKeywordEditor.DataMap(_Item[KeywordEditor.Keyword], phraseType, matchType);
                        _Builder.Append(_Key).Append("\t")
                            .Append(_Item[KeywordEditor.PcDestinationUrl].Value).Append("\t")
                            .Append(_Item[KeywordEditor.PhraseType].Value).Append("\t")
                            .Append(keyword).Append("\t")
                            .Append(_Item[GroupEditor.MaxPrice].Value);

                        _Builder.AppendLine();

                        if (_Item[KeywordEditor.PcDestinationUrl].ToString().Length > 500) i++;
                        return true;
                    }, 10000);

                return _Builder;
            }
            catch (Exception Ex)
            {
                SystemLog.Error(Base.Translate(33291), Ex);
                return null;
            }
        }

        /// <summary>
        /// Marks the given keywords as deleted by setting LocalStatus and then refreshes the repeat
        /// tags of their groups. It returns how many ids were submitted, not how many rows changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteKeyword(long acc, List<long> list, Progress aProgress = null, bool isBatch = false)
        {
            int i = 0;

            try
            {
                if (aProgress != null)
                    if (aProgress.IsCancel)
                        return 0;

                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

                // The id list is split by SplitByCount with AppConfig.TaskCount, and each chunk is
                // then handled in parallel.
                List<List<long>> _List = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                // The chunks run concurrently, so group ids go into a ConcurrentBag, and a plain
                // List would not be safe for concurrent adds.
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

                // Each chunk first writes its LocalStatus update and then reads its group ids from
                // KeywordList. The group ids are still recorded, because the update does not
                // remove the list rows.
                Parallel.ForEach(_List, _Items =>
                    {
                        Command _CommandUpdate = KeywordEditor.Database.Update(KeywordEditor.LocalStatus);

                        _CommandUpdate.WhereBuilder = KeywordEditor.KeywordId == _Items.ToArray();
                        _CommandUpdate.Set(KeywordEditor.LocalStatus == (int)EKSetLocalStatus.已删除)
                            .ExecuteNonQuery(_Index);

                        Command _CommandSelect = KeywordList.Select(KeywordList.GroupId);
                        _CommandSelect.WhereBuilder = KeywordList.KeywordId == _Items.ToArray();
                        foreach (DataReaderItem _Item in _CommandSelect.ExecuteDataReader(_Index).Read())
                            _ParentIds.Add(_Item[KeywordList.GroupId].ObjToLng());

                        // The counter is shared across parallel workers, hence the interlocked add
                        // of the chunk size.
                        System.Threading.Interlocked.Add(ref i, _Items.Count);
                    });

                // A cancel during the parallel work still returns the count but skips the group
                // refresh.
                if (aProgress != null)
                    if (aProgress.IsCancel) return i;

                // Duplicate group ids from many keywords are collapsed, so each group is refreshed
                // once.
                BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.Distinct().ToList());

                return i;
            }
            catch (Exception Ex)
            {
                // Parallel.ForEach wraps worker failures in an AggregateException, which lands
                // here. The returned count then covers only the chunks that finished before the
                // failure.
                SystemLog.Error(Base.Translate(33291), Ex);
                return i;
            }
        }

        /// <summary>
        /// Deletes the keywords chosen by a selection model for one account and reports the
        /// distinct plan ids touched through planId. It returns 1 on success, or 0 when skipped,
        /// cancelled or failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteKeyword(long acc, GetExSelectedModel list, out List<long> planId, Progress aProgress = null)
        {
            planId = new List<long>();
            try
            {
                if (aProgress != null)
                    if (aProgress.IsCancel) return 0;

                //在给的参数对象里面,没有对应对象 不执行
                if (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected) return 0;
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

                var _plan = new List<long>();
                List<long> _ParentIds = new List<long>();
                bool _Failed = false;
                try
                {
                    if (aProgress != null)
                        if (aProgress.IsCancel) return 0;

                    Command command = BKeywordEditor.GetJoinCommand(new List<SqlColumn>
                    {
                        KeywordList.PlanId, KeywordList.GroupId, KeywordEditor.Tag, KeywordEditor.KeywordId, KeywordEditor.LocalStatus, KeywordEditor.RepeatTag
                    });

                    // BTag.GetExWhere builds the filter from the selection, covering both include
                    // and except modes for this account.
                    command.WhereBuilder = BTag.GetExWhere(acc, KeywordEditor.KeywordId, list);
                    List<Command> commands = new List<Command>();

                    int i = 0;

                    const int n = 10000;

                    // Each streamed row becomes its own update command instead of one shared
                    // update. The Tag value differs per row.
                    command.ExecuteDataReader(_Index, _Item =>
                    {
                        #region MyRegion

                        _ParentIds.Add(_Item[KeywordList.GroupId].ObjToLng());

                        var _Command = KeywordEditor.Database.Update(KeywordEditor.Status, KeywordEditor.LocalStatus, KeywordEditor.Tag, KeywordEditor.RepeatTag, KeywordEditor.Repeat);

                        _plan.Add(_Item[KeywordList.PlanId].ObjToLng());

                        // The stored Tag is parsed from its string form and passed to BTag.GetTag
                        // with KeywordTag.Reverse2. The result is written back as the row's new
                        // Tag.
                        var _Tag = BTag.GetTag(long.Parse((string)_Item[KeywordEditor.Tag]), KeywordTag.Reverse2);

                        string _RepeatTag = (string)_Item[KeywordEditor.RepeatTag];
                        _Command.WhereBuilder = KeywordEditor.KeywordId == _Item[KeywordEditor.KeywordId].ObjToLng();
                        // Each row gets Status 4, LocalStatus set to deleted, the recomputed Tag
                        // and a cleared Repeat. RepeatTag is written back with the value just
                        // read.
                        _Command.Set(KeywordEditor.Status == 4, KeywordEditor.LocalStatus == (int)EKSetLocalStatus.已删除, KeywordEditor.Tag == (int)_Tag, KeywordEditor.RepeatTag == _RepeatTag, KeywordEditor.Repeat == Value.Null);

#pragma warning disable CA1416 // 验证平台兼容性
                        lock (commands)
                        {
                            commands.Add(_Command);
                        }
#pragma warning restore CA1416 // 验证平台兼容性

                        // Commands are flushed in batches of n, or 10000, and progress is reported
                        // under mDeleteName after each flush. This bounds how many pending updates
                        // are held in memory.
                        if (commands.Count >= n)
                        {
                            BTag.ExequteCommand(commands, _Index, 0);
                            commands.Clear();
                            BTag.Report(aProgress, mDeleteName, ref i);
                        }

                        return true;

                        #endregion
                    }, n);

                    // This flushes the remainder that did not fill a whole batch, and the final
                    // report follows it.
                    BTag.ExequteCommand(commands, _Index);
                    BTag.Report(aProgress, mDeleteName, ref i);
                }
                catch (Exception Ex)
                {
                    SystemLog.Error(Base.Translate(33291), Ex);
                    _Failed = true;
                }

                _ParentIds = _ParentIds.Distinct().ToList();

                _plan = _plan.Distinct().ToList();

                // planId is filled before the final cancel check, so a cancelled call returns 0
                // but still exposes the plan ids touched.
                planId.AddRange(_plan);

                if (aProgress != null)
                    if (aProgress.IsCancel) return 0;

                BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds);
                // Success is reported as 1, not as a row count, and any caught failure in the
                // batch loop gives 0.
                return _Failed ? 0 : 1;
            }
            catch (Exception Ex)
            {
                SystemLog.Error(Base.Translate(33291), Ex);
                return 0;
            }
        }
    }
}
