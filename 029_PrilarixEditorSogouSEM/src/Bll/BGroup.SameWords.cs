/*
 * Reads ad-group rows from the database picked for an account and derives values from them. These
 * values are the negative or exact negative words that a set of groups have in common, one group's
 * settings, the group that repeats another within a plan, and a delimited text copy of chosen
 * columns. Each query gets its database from DBKeyHelper.GetTableIndex with an account id, builds
 * a Command on Sem.GroupEditor or Sem.GroupList, sets WhereBuilder and then executes it. The four
 * word methods and PasteFromGrid catch exceptions and log them under the method name. The word
 * methods then return null, and PasteFromGrid stops appending.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// Static, so one array is shared by every caller and thread in the process; the setter
        /// stores the reference it is given.
        /// </summary>
        public static Column[] SelectedColumn
        {
            get
            {
                return TNsj95gTML;
            }
            set
            {
                TNsj95gTML = value;
            }
        }

        /// <summary>
        /// 单词屏蔽
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="_model"></param>
        /// <returns></returns>
        public static List<string> GetSameExWord(long accId, GetExSelectedModel _model)
        {
            try
            {
                // The inner join keeps only editor rows that have a matching GroupList row, and
                // BTag.GetExWhere supplies the filter built from the account and the selection
                // model.
                Command cmd = Sem.GroupEditor.Select(Sem.GroupEditor.ExactNegativeWords);
                cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));

                cmd.WhereBuilder = BTag.GetExWhere(accId, Sem.GroupEditor.GroupId, _model);
                DBIndex dbIndexEditor = DBKeyHelper.GetTableIndex(accId);

                List<string> _SameExWords = null;
                // The running result starts as null. Each row's ExactNegativeWords value is passed
                // with it to Excute, and whatever Excute returns becomes the new running result.
                // If no row matches, null comes back.
                cmd.ExecuteDataReader(dbIndexEditor, item =>
                {
                    _SameExWords = Excute(_SameExWords, item[Sem.GroupEditor.ExactNegativeWords]);
                    return true;
                }, 10000, true);
                return _SameExWords;
            }
            catch (Exception ex)
            {
                Logger.Error(MethodBase.GetCurrentMethod().Name, ex);
                // A failure returns null, which looks the same to the caller as a query that
                // matched nothing.
                return null;
            }
        }

        /// <summary>
        /// Returns the same five joins on every call: plans to plan editor and account, and groups
        /// to plans, group editor and conversion statistics. The list order follows the order of
        /// the Add calls, and the parameters do not change the result.
        /// </summary>
        public static JoinTable[] GetGroupJoins(int plat, DBIndex dBIndex)
        {
            List<JoinTable> table = new List<JoinTable>();
            table.Add(new JoinTable(Sem.PlanList, TableJoin.InnerJoin, Sem.PlanEditor));
            table.Add(new JoinTable(Sem.PlanList, TableJoin.InnerJoin, Sem.Account));
            table.Add(new JoinTable(Sem.GroupList, TableJoin.LeftJoin, Sem.PlanList));
            table.Add(new JoinTable(Sem.GroupList, TableJoin.LeftJoin, Sem.GroupEditor));
            table.Add(new JoinTable(Sem.GroupList, TableJoin.InnerJoin, Sem.GroupReportConvertStatis));
            return table.ToArray();
        }

        /// <summary>
        /// 单词屏蔽
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="_model"></param>
        /// <returns></returns>
        public static List<string> GetSameNeWord(long accId, GetExSelectedModel _model)
        {
            try
            {
                // Same query shape as the exact-word version, but it reads NegativeWords and folds
                // each row through NeExcute.
                Command cmd = Sem.GroupEditor.Select(Sem.GroupEditor.NegativeWords);
                cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));

                cmd.WhereBuilder = BTag.GetExWhere(accId, Sem.GroupEditor.GroupId, _model);
                DBIndex dbIndexEditor = DBKeyHelper.GetTableIndex(accId);
                List<string> _SameNeWords = null;
                cmd.ExecuteDataReader(dbIndexEditor, item =>
                {
                    _SameNeWords = NeExcute(_SameNeWords, item[Sem.GroupEditor.NegativeWords]);
                    return true;
                }, 10000, true);
                return _SameNeWords;
            }
            catch (Exception ex)
            {
                Logger.Error(MethodBase.GetCurrentMethod().Name, ex);
                return null;
            }
        }

        /// <summary>
        /// 单词屏蔽
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<string> GetSameExWord(long accId, List<long> keys)
        {
            try
            {
                Command cmd = Sem.GroupEditor.Select(Sem.GroupEditor.ExactNegativeWords);
                cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId));
                // Matches every group id in keys. A null keys throws here, and the catch below
                // turns that into a null result.
                cmd.WhereBuilder = Sem.GroupEditor.GroupId == keys.ToArray();
                DataReader groups = cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(accId));
                List<string> list = null;
                foreach (DataReaderItem item in groups.Read())
                {
                    // Each row holds a JSON list of words. Example: rows ["a","b","c"],
                    // ["b","c","d"] and ["c","x"] give ["a","b","c"], then ["b","c"], then ["c"].
                    // A row whose value deserializes to null makes the whole result null at once.
                    List<string> list2 = MyJson.Deserialize<List<string>>((string)item[Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWords]);
                    if (list2 == null)
                    {
                        return null;
                    }
                    // The first row is copied rather than aliased, so the Clear and AddRange below
                    // never touch the deserialized list.
                    if (list == null)
                    {
                        list = new List<string>(list2);
                        continue;
                    }
                    if (list == null && list2 == null)
                    {
                        continue;
                    }
                    if (list == null || list2 == null)
                    {
                        return null;
                    }
                    // Intersect also removes duplicates, so after a second row the words are
                    // distinct. A single row is returned as stored, duplicates included.
                    List<string> list3 = list.Intersect(list2).ToList();
                    if (list3 != null && list3.Count != 0)
                    {
                        list.Clear();
                        list.AddRange(list3);
                    }
                    // No common word ends the scan with null. No rows at all also gives null,
                    // because list is never assigned.
                    if (list3.Count == 0)
                    {
                        return null;
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                Logger.Error(MethodBase.GetCurrentMethod().Name, ex);
                return null;
            }
        }

        /// <summary>
        /// Same intersection as the exact-word overload, applied to NegativeWords. Example: rows
        /// ["x","y"] and ["y"] give ["y"], while rows ["x"] and ["z"] give null.
        /// </summary>
        public static List<string> GetSameNeWord(long accId, List<long> keys)
        {
            try
            {
                Command cmd = Sem.GroupEditor.Select(Sem.GroupEditor.NegativeWords);
                cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId));
                cmd.WhereBuilder = Sem.GroupEditor.GroupId == keys.ToArray();
                DataReader groups = cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(accId));
                List<string> list = null;
                foreach (DataReaderItem item in groups.Read())
                {
                    // A null list in any row makes the result null, whatever the other rows hold.
                    List<string> list2 = MyJson.Deserialize<List<string>>((string)item[Prilarix.Data.V3.Sem.GroupEditor.NegativeWords]);
                    if (list2 == null)
                    {
                        return null;
                    }
                    if (list == null)
                    {
                        list = new List<string>(list2);
                        continue;
                    }
                    if (list == null && list2 == null)
                    {
                        continue;
                    }
                    if (list == null || list2 == null)
                    {
                        return null;
                    }
                    List<string> list3 = list.Intersect(list2).ToList();
                    if (list3 != null && list3.Count != 0)
                    {
                        list.Clear();
                        list.AddRange(list3);
                    }
                    if (list3.Count == 0)
                    {
                        return null;
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                Logger.Error(MethodBase.GetCurrentMethod().Name, ex);
                return null;
            }
        }

        /// <summary>
        /// Fetches one group's editor fields together with its plan's BidPrefer. The plan value
        /// comes through the chain GroupEditor to GroupList to PlanEditor, so a group lacking
        /// either row is not found.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aGroupId)
        {
            DBIndex dbIndex = DBKeyHelper.GetTableIndex(aAccId);

            Command cmd = Sem.GroupEditor.Select(
                Sem.GroupEditor.GroupName,
                Sem.PlanEditor.BidPrefer,
                Sem.GroupEditor.Pause,
                Sem.GroupEditor.NegativeWords,
                Sem.GroupEditor.ExactNegativeWords,
                Sem.GroupEditor.MaxPrice,
                Sem.GroupEditor.Status,
                Sem.GroupEditor.PriceRatio,
                Sem.GroupEditor.PcPriceRatio,
                Sem.GroupEditor.LocalStatus,
                Sem.GroupEditor.RepeatTag
                );
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            cmd.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanEditor.PlanId));
            cmd.WhereBuilder = Sem.GroupEditor.GroupId == aGroupId;

            var aList = cmd.ExecuteDataReader(dbIndex).Read();
            // Null is returned only when Read itself gives null. An empty sequence makes First
            // throw, and this method has no catch.
            return aList != null ? aList.ToList().First() : null;
        }

        /// <summary>
        /// Finds a group in the given plan whose Repeat column equals groupId. GroupId, LocalStatus
        /// and Tag are always selected, and any extra columns passed in are appended after them.
        /// </summary>
        internal static DataReaderItem? GetRepeatGroup(DBIndex aDBIndex, long planId, long groupId, List<SqlColumn> sqlColumns = null)
        {
            List<SqlColumn> _sqlColumns = new List<SqlColumn>() { Sem.GroupEditor.GroupId, Sem.GroupEditor.LocalStatus, Sem.GroupEditor.Tag };
            if (sqlColumns != null)
            {
                _sqlColumns.AddRange(sqlColumns);
            }
            Command cmd = Sem.GroupEditor.Select(_sqlColumns.ToArray());
            cmd.WhereBuilder = (Sem.GroupEditor.Repeat == groupId);
            // The plan condition refers to a GroupList column, which the join added on the next
            // line makes available when the command runs.
            cmd.WhereBuilder.And(Sem.GroupList.PlanId == planId);
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            var aDataReader = cmd.ExecuteDataReader(aDBIndex);
            // Checking Count first keeps First from running on an empty reader. When several
            // groups match, only the first one read is returned.
            if (aDataReader == null || aDataReader.Count == 0)
            {
                return null;
            }
            return aDataReader.Read().First();
        }

        /// <summary>
        /// Writes one line per group into _Builder, grouped by account in the order of the
        /// dictionary's keys. Each column value from GetCopyValue is followed by spltChar, so every
        /// line ends with a separator. Example: columns A and B with '\t' give "a\tb\t" and then a
        /// newline.
        /// </summary>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                var aids = aDic.Keys.ToList<long>();
                // The counter is not reset for each account, so progress counts rows across all
                // accounts. Example: 3 rows in the first account and 2 in the second report values
                // 1 to 5.
                int aLoop = 0;
                for (int j = 0; j < aids.Count; j++)
                {
                    long accId = aids[j];
                    // Each account's group ids are read from that account's own database.
                    DBIndex dbIndex = DBKeyHelper.GetTableIndex(accId);
                    List<long> aTempKey = aDic[accId];
                    Command cmd2 = Sem.GroupList.Select(sqlColumns.ToArray());
                    cmd2.WhereBuilder = Sem.GroupList.GroupId == aTempKey.ToArray();

                    var dr2 = cmd2.ExecuteDataReader(dbIndex).Read();
                    foreach (var n in dr2)
                    {
                        #region 进度条
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                // Cancelling returns at once and leaves the lines already appended
                                // in the builder.
                                return;
                            }
                            else 
                            {
                                Interlocked.Increment(ref aLoop);
                                aProgress.SetValue(aLoop);
                            }
                        }
                        #endregion

                        foreach (var itemg in sqlColumns)
                        {
                            _Builder.Append(GetCopyValue(itemg, n));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error the builder keeps whatever was appended before it, and the caller
                // is not told.
                Logger.Error(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        public static DataReaderItem? GetOneGroup(long accId, long groupId)
        {
            // An account id of 0 returns null without running any query.
            if (accId == 0)
            {
                return null;
            }
            DBIndex aDBIndex = DBKeyHelper.GetTableIndex(accId);
            // Selecting with no columns named reads the group-editor row for groupId.
            Command cmd = Sem.GroupEditor.Select();
            cmd.WhereBuilder = Sem.GroupEditor.GroupId == groupId;

            var aDataReader = cmd.ExecuteDataReader(aDBIndex);
            if (aDataReader == null)
            {
                return null;
            }
            // A reader with no rows makes First throw, because only a null reader is checked
            // above.
            return aDataReader.Read().First();
        }
    }
}
