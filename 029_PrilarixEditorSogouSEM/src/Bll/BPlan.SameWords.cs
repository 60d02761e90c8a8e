/*
 * Applies negative and exact negative keyword edits to plans, and works out the keywords or
 * regions that a group of plans has in common. EditNegativeWordsNew reads the current word lists
 * of the selected plans and passes each to GetPlanInterupt, which returns the new lists as JSON.
 * For each plan that changed, it queues an update command and a tag command, and runs them in
 * batches. The GetSame* methods fold the JSON lists of several plans into one intersection.
 * GetSameRegion and GetSameRegionNew also work out an rtype that says how the plans' regions
 * relate to the account's regions. PasteFromGrid writes selected plan columns into a delimited
 * text buffer. Most methods catch exceptions, log them with log4net and return a default value.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using QuaveNor;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace Prilarix.Editor.SogouSEM.Bll
{   
    public partial class BPlan
    {
        /// <summary>
        /// The result is built in _message, which is never changed, so a finished run returns 0. If
        /// the user cancels inside the loop, the method returns reCount instead: the number of
        /// changed plans queued since the last flush, whose commands have not been run. oPlanIds
        /// receives only the ids of changed plans whose Tag was 0, and it is assigned only when the
        /// whole run finishes, so an early return leaves it as the empty list created on the next
        /// lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int EditNegativeWordsNew(long accId, GetExSelectedModel _IsExselect, object aValue, Progress aProgress, out List<long> oPlanIds) {
            int _message = 0;
            // oPlanIds is set before the try block so that every return path, including the catch,
            // leaves it non-null.
            oPlanIds = new List<long>();
            try {
                // && binds tighter than ||, so apart from cancellation, an account is skipped only
                // when it is missing from GetDic and IsExceptSelected is also false.
                if ((aProgress != null && aProgress.IsCancel) || !_IsExselect.GetDic.Keys.Contains(accId) && !_IsExselect.IsExceptSelected) {
                    return 0;
                }
                List<long> _PlansIds = new List<long>();
                // aValue carries the requested edit; any other type ends the call with 0 before
                // the database is touched.
                MNegativeWords _MNegativeWords = aValue as MNegativeWords;
                if (_MNegativeWords == null) {
                    return _message;
                }
                DBIndex db = DBKeyHelper.GetTableIndex(accId);

                // Only the two word columns are requested here, but the loop also reads
                // LocalStatus, Tag, PlanId and RepeatTag from each row, so the command
                // GetExSelectCommand builds must return those columns too.
                var _Command = GetExSelectCommand(_IsExselect, new List<SqlColumn>() { Sem.PlanEditor.NegativeWords, Sem.PlanEditor.ExactNegativeWords}, accId);

                DataReader reader = _Command.ExecuteDataReader(db);

                int reCount = 0;

                List<Command> cmds = new List<Command>();
                foreach (DataReaderItem itemReader in reader.Read()) {
                    //用户取消
                    if (aProgress != null && aProgress.IsCancel) {
                        return reCount;
                    }
                    // Both strings default to empty so that the Equals checks after
                    // GetPlanInterupt compare against a non-null value when the column holds
                    // nothing.
                    string strNegativeWords = "";
                    string strExactNegativeWords = "";

                    //json数据库不存null
                    if (!string.IsNullOrEmpty((string)itemReader[Sem.PlanEditor.NegativeWords])) {
                        strNegativeWords = (string)itemReader[Sem.PlanEditor.NegativeWords];
                    }

                    if (!string.IsNullOrEmpty((string)itemReader[Sem.PlanEditor.ExactNegativeWords])) {
                        strExactNegativeWords = (string)itemReader[Sem.PlanEditor.ExactNegativeWords];
                    }

                    int reN, reE;
                    // newWords[0] is the negative word list as JSON and newWords[1] is the exact
                    // list; reN and reE are their element counts, which are written to the count
                    // columns.
                    string[] newWords = GetPlanInterupt(_MNegativeWords, strNegativeWords, strExactNegativeWords, out reN, out reE);
                    // A plan whose two JSON strings come back unchanged produces no command and
                    // only moves progress forward by one.
                    if (strNegativeWords.Equals(newWords[0]) && strExactNegativeWords.Equals(newWords[1])) {
                        BCommandHelper.ReportProgress(aProgress, 1, Tnl3TnXapm);
                    }
                    else {
                        //这间计划 否定关键词 或 精确否定关键词 发生了变化
                        //设置更改标签
                        List<LocalStatusModel> LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(
                       (string)itemReader[Sem.PlanEditor.LocalStatus]);

                        //设置对应项值改动
                        LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(BuildLocalStatus(
                            GroupValid.ValidColumn(Sem.PlanEditor.NegativeWords, newWords[0], null, null, null),
                            LocalStatus, Sem.PlanEditor.NegativeWords.Name));

                        // The two BuildLocalStatus calls are chained. The first call records the
                        // NegativeWords change and is deserialized back into LocalStatus. The
                        // second call adds the ExactNegativeWords change on top of that, and its
                        // string result is what gets stored.
                        string _LocalStatus = BuildLocalStatus(
                            PlanValid.ValidColumn(Sem.PlanEditor.ExactNegativeWords, newWords[1], null, null),
                            LocalStatus, Sem.PlanEditor.ExactNegativeWords.Name);
                        //构造参数表
                        ParameterArray parameters = new ParameterArray();
                        parameters.Add(Sem.PlanEditor.NegativeWords, newWords[0]);
                        parameters.Add(Sem.PlanEditor.ExactNegativeWords, newWords[1]);
                        parameters.Add(Sem.PlanEditor.NegativeWordsCount, reN);
                        parameters.Add(Sem.PlanEditor.ExactNegativeWordsCount, reE);

                        // An untagged plan (Tag 0) is given Tag 2 in the same update; plans that
                        // already have a tag keep it.
                        if ((int)itemReader[Sem.PlanEditor.Tag] == 0) {
                            parameters.Add(Sem.PlanEditor.Tag, 2);
                        }
                        parameters.Add(Sem.PlanEditor.LocalStatus, _LocalStatus);
                        // The update is keyed on the row's PlanId, so each changed plan costs
                        // exactly one update command here plus one tag command below.
                        cmds.Add(BCommandHelper.GetUpdataCommand(Sem.PlanEditor, parameters, Sem.PlanEditor.PlanId == (string)itemReader[Sem.PlanEditor.PlanId]));
                        // reCount counts changed plans since the last flush and is handed to
                        // ExCommand with each batch.
                        reCount++;
                        // Untagged plans get a new tag of type Update and are reported back
                        // through oPlanIds. Tagged plans have their tag command rebuilt from the
                        // stored Tag value, with 0 as the fallback when it cannot be converted.
                        bool _isAdd = true;
                        if ((int)itemReader[Sem.PlanEditor.Tag] != 0) {
                            _isAdd = false;
                        }
                        if (_isAdd) {
                            cmds.Add(BPlanEditor.InsertTagCommand((long)itemReader[Sem.PlanEditor.PlanId], ETagType.Update, _LocalStatus, (int)itemReader[Sem.PlanEditor.RepeatTag]));

                            _PlansIds.Add((long)itemReader[Sem.PlanEditor.PlanId]);
                        }
                        else {
                            cmds.Add(BPlanEditor.InsertTagCommand((long)itemReader[Sem.PlanEditor.PlanId], (ETagType)MyConvert.ToInt((string)itemReader[Sem.PlanEditor.Tag], 0), _LocalStatus, (int)itemReader[Sem.PlanEditor.RepeatTag]));
                        }
                        // Every changed plan adds two commands, so a batch is flushed after about
                        // 5000 changed plans. For example, 12000 changed plans give flushes at
                        // 5000 and 10000 plans, and the last 2000 are run after the loop.
                        if (cmds.Count >= 10000) {
                            BCommandHelper.ExCommand(db, cmds, aProgress, Tnl3TnXapm, reCount);
                            cmds.Clear();
                            reCount = 0;
                        }
                    }
                }
                // Runs whatever is left in the final partial batch. This step runs even when no
                // plan changed.
                BCommandHelper.ExCommand(db, cmds, aProgress, Tnl3TnXapm, reCount);

                oPlanIds = _PlansIds;
                // A cancel during the final flush still returns 0, but oPlanIds has already been
                // filled by then.
                if (aProgress != null && aProgress.IsCancel) return 0;
                return _message;
            }
            catch (Exception _exp) {
                // The logger is named after the current method, and the message is the assembly's
                // full name; the caller still gets 0.
                LogManager.GetLogger(MethodBase.GetCurrentMethod().Name).Error(Assembly.GetExecutingAssembly().FullName + " ", _exp);
                return _message;
            }
        }

        /// <summary>
        /// Works out the new negative and exact negative lists for one plan from the stored JSON
        /// and the requested MNegativeWords, using the same steps for each list. In replace mode
        /// (IsMulti false, or the matching replace flag set), the requested words become the new
        /// list. In merge mode, the current words are combined with the requested ones. The method
        /// returns a two-element array of JSON strings, or null after logging if anything throws,
        /// with both counts set to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string[] GetPlanInterupt(MNegativeWords ms, string Item_NegativeWords, string Item_ExactNegativeWords, out int a_Count, out int e_Count) {
            try {
                List<string> retNewWords = new List<string>();
                List<string> retEXNewWords = null;
                // retNegWord is a copy of the requested words, so later steps do not change the
                // list held by ms.
                List<string> retNegWord = new List<string>(ms.NegativeWords.words);
                a_Count = 0;
                e_Count = 0;
                List<string> Item_NegativeWordsList = new List<string>();
                List<string> Item_ExactNegativeWordsList = new List<string>();

                if (!string.IsNullOrEmpty(Item_NegativeWords)) {
                    Item_NegativeWordsList = MyJson.Deserialize<List<string>>(Item_NegativeWords, new List<string>());
                }
                // Replace mode keeps the current list when it has the same count as the requested
                // list and every current word is among the requested words. Otherwise, the
                // requested list becomes the new list.
                if (!ms.IsMulti || ms.IsNegativeWordReplace) {
                    if (Item_NegativeWordsList.Count != retNegWord.Count || !Item_NegativeWordsList.All(retNegWord.Contains)) {
                        retEXNewWords = retNegWord;
                    }
                }
                else {
                    int S1 = Item_NegativeWordsList.Count;
                    int S2 = 0;
                    // Union also drops duplicates, so S2 is the size of the distinct merged list
                    // before any removals.
                    Item_NegativeWordsList = Item_NegativeWordsList.Union(retNegWord).ToList();
                    S2 = Item_NegativeWordsList.Count;
                    // Words that were in NegativeIntersection (the words the plans shared) but are
                    // missing from the request are removed. For example, current ["a","b"],
                    // request ["b","c"] and NegativeIntersection ["a","b"] give the union
                    // ["a","b","c"], remove "a", and leave ["b","c"].
                    List<string> not_Lists = ms.NegativeIntersection.Except(retNegWord).ToList();
                    if (not_Lists != null && not_Lists.Any()) {
                        foreach (string item in not_Lists) {
                            Item_NegativeWordsList.Remove(item);
                        }
                    }
                    // DeleteWords is one list shared by both kinds; DeleteType value 0 makes it
                    // apply to the negative list and value 1 (below) to the exact list.
                    if (ms.DeleteType.Contains(0) && ms.DeleteWords.Any()) {
                        foreach (var item in ms.DeleteWords) {
                            if (Item_NegativeWordsList.Contains(item)) {
                                Item_NegativeWordsList.Remove(item);
                            }
                        }
                    }
                    // The list counts as changed when its final size differs from either the
                    // original size S1 or the merged size S2. In the example above, S1 = 2, S2 = 3
                    // and the final size is 2, so it differs from S2 and the new list is used.
                    if (Item_NegativeWordsList.Count != S1 || Item_NegativeWordsList.Count != S2) {
                        retEXNewWords = Item_NegativeWordsList;
                    }
                }
                // When nothing changed, the current list is serialized again; in merge mode this
                // is the list after union and removals, not the stored text.
                if (retEXNewWords == null) {
                    a_Count = Item_NegativeWordsList.Count;
                    retNewWords.Add(MyJson.SerializeObject(Item_NegativeWordsList, ""));
                }
                else {
                    a_Count = retEXNewWords.Count;
                    retNewWords.Add(MyJson.SerializeObject(retEXNewWords, ""));
                }

                // Both lists are reset so that the exact list runs through the same steps, using
                // ExNegativeIntersection and DeleteType 1 in place of their negative counterparts.
                retEXNewWords = null;
                retNegWord = new List<string>(ms.ExactNegativeWords.words);
                Item_ExactNegativeWordsList = new List<string>();
                if (!string.IsNullOrEmpty(Item_ExactNegativeWords)) {
                    Item_ExactNegativeWordsList = MyJson.Deserialize<List<string>>(Item_ExactNegativeWords, new List<string>());
                }
                if (!ms.IsMulti || ms.IsExactNegativeWordReplace) {
                    if (Item_ExactNegativeWordsList.Count != retNegWord.Count ||
                        !Item_ExactNegativeWordsList.All(retNegWord.Contains)) {
                        retEXNewWords = retNegWord;
                    }
                }
                else {
                    int S1 = Item_ExactNegativeWordsList.Count;
                    int S2 = 0;
                    Item_ExactNegativeWordsList = Item_ExactNegativeWordsList.Union(retNegWord).ToList();
                    S2 = Item_ExactNegativeWordsList.Count;
                    List<string> not_Lists = ms.ExNegativeIntersection.Except(retNegWord).ToList();
                    if (not_Lists != null && not_Lists.Any()) {
                        foreach (string item in not_Lists) {
                            Item_ExactNegativeWordsList.Remove(item);
                        }
                    }
                    if (ms.DeleteType.Contains(1) && ms.DeleteWords.Any()) {
                        foreach (var item in ms.DeleteWords) {
                            if (Item_ExactNegativeWordsList.Contains(item)) {
                                Item_ExactNegativeWordsList.Remove(item);
                            }
                        }
                    }
                    if (Item_ExactNegativeWordsList.Count != S1 || Item_ExactNegativeWordsList.Count != S2) {
                        retEXNewWords = Item_ExactNegativeWordsList;
                    }
                }
                if (retEXNewWords == null) {
                    retNewWords.Add(MyJson.SerializeObject(Item_ExactNegativeWordsList, ""));
                    e_Count = Item_ExactNegativeWordsList.Count;
                }
                else {
                    retNewWords.Add(MyJson.SerializeObject(retEXNewWords, ""));
                    e_Count = retEXNewWords.Count;
                }
                return retNewWords.ToArray();
            }
            catch (Exception Exp) {
                LogManager.GetLogger(MethodBase.GetCurrentMethod().Name).Error(Assembly.GetExecutingAssembly().FullName + " ", Exp);
                a_Count = 0;
                e_Count = 0;
                return null;
            }
        }

        /// <summary>
        /// For each account in aDic, the method selects the given columns for that account's plan
        /// ids from the account's own database. Each row becomes one line of _Builder, with every
        /// value followed by spltChar, so each line ends with a separator. The progress counter
        /// runs on across all accounts. A cancel or an exception leaves the text appended so far in
        /// the builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder) {
            try {
                List<long> keys = aDic.Keys.ToList();
                int __Count = 0;
                for (int i = 0; i < keys.Count; i++) {
                    long AId = keys[i];
                    DBIndex db = DBKeyHelper.GetTableIndex(AId);
                    List<long> PlanIds = aDic[AId];
                    var _Command = Sem.PlanEditor.Select(sqlColumns.ToArray());
                    _Command.WhereBuilder = Sem.PlanEditor.PlanId == PlanIds.ToArray();
                    DataReader reader = _Command.ExecuteDataReader(db);
                    foreach (DataReaderItem adr in reader.Read()) {
                        if (aProgress != null) {
                            if (aProgress.IsCancel)
                                return;
                            System.Threading.Interlocked.Increment(ref __Count);
                            aProgress.SetValue(__Count);
                        }
                        foreach (SqlColumn pColumn in sqlColumns) {
                            _Builder.Append(GetValue(pColumn, adr));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception Exp) {
                LogManager.GetLogger(MethodBase.GetCurrentMethod().Name).Error(Assembly.GetExecutingAssembly().FullName + " ", Exp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataReaderItem? PlanTargetReportExport(DBIndex db, long planId, List<SqlColumn> columns = null) {
            // PlanId, LocalStatus and Tag are always selected, and any extra columns are added
            // after them.
            List<SqlColumn> _cols = new List<SqlColumn> { Sem.PlanEditor.PlanId, Sem.PlanEditor.LocalStatus, Sem.PlanEditor.Tag };
            if (columns != null) {
                _cols.AddRange(columns);
            }
            var cmd = Sem.PlanEditor.Select(_cols.ToArray());
            // Rows are matched on Repeat rather than PlanId, and only the first match is returned.
            // A null or empty reader gives null. There is no try/catch, so errors reach the
            // caller.
            cmd.WhereBuilder = Sem.PlanEditor.Repeat == planId;
            var reader = cmd.ExecuteDataReader(db);
            if (reader == null || reader.Count == 0) {
                return null;
            }
            return reader.Read().First();
        }

        //取出所选计划共同的精确否定关键词
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetSameExWord(long accId, GetExSelectedModel _model) {
            // The first row that has a list seeds the result, and each later row shrinks it with
            // Intersect, which also removes duplicates. The callback returns false when a row's
            // column does not deserialize to a list, or when the common set would become empty; in
            // that second case the earlier set is kept. The result stays null when no row was
            // handled, and is null after a logged exception.
            try {
                List<string> _SameExWords = null;
                var temp = new List<List<string>>();
                var _Command2 = Sem.PlanEditor.Select(Sem.PlanEditor.ExactNegativeWords);
                _Command2.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
                _Command2.WhereBuilder = BTag.GetExWhere(accId, Sem.PlanEditor.PlanId, _model);
                DBIndex adb = DBKeyHelper.GetTableIndex(accId);
                _SameExWords = null;
                _Command2.ExecuteDataReader(adb, item => {
                    var exWords = MyJson.Deserialize<List<string>>((string)item[Sem.PlanEditor.ExactNegativeWords]);
                    if (exWords == null) {
                        return false;
                    }
                    if (_SameExWords == null) {
                        _SameExWords = new List<string>(exWords);
                    }
                    else if (_SameExWords != null || exWords != null) {
                        if (_SameExWords == null || exWords == null) {
                            return false;
                        }
                        var _oWords = _SameExWords.Intersect(exWords).ToList();
                        if (_oWords != null && _oWords.Count != 0) {
                            _SameExWords.Clear();
                            _SameExWords.AddRange(_oWords);
                        }
                        if (_oWords.Count == 0) {
                            return false;
                        }
                    }
                    return true;
                }, 10000, true);
                return _SameExWords;
            }
            catch (Exception exp) {
                LogManager.GetLogger(MethodBase.GetCurrentMethod().Name).Error(Assembly.GetExecutingAssembly().FullName + " ", exp);
                return null;
            }
        }

        /// <summary>
        /// Same steps as the selection-model GetSameExWord, applied to the NegativeWords column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetSameNeWord(long accId, GetExSelectedModel _model) {
            try {
                List<string> _SameNeWords = null;
                var temp = new List<List<string>>();
                var _Command2 = Sem.PlanEditor.Select(Sem.PlanEditor.NegativeWords);
                _Command2.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
                _Command2.WhereBuilder = BTag.GetExWhere(accId, Sem.PlanEditor.PlanId, _model);
                DBIndex db = DBKeyHelper.GetTableIndex(accId);
                _SameNeWords = null;
                _Command2.ExecuteDataReader(db, item => {

                    var exWords = MyJson.Deserialize<List<string>>((string)item[Sem.PlanEditor.NegativeWords]);
                    if (exWords == null) {
                        return false;
                    }
                    if (_SameNeWords == null) {
                        _SameNeWords = new List<string>(exWords);
                    }
                    else if (_SameNeWords != null || exWords != null) {
                        if (_SameNeWords == null || exWords == null) {
                            return false;
                        }
                        var _oWords = _SameNeWords.Intersect(exWords).ToList();
                        if (_oWords != null && _oWords.Count != 0) {
                            _SameNeWords.Clear();
                            _SameNeWords.AddRange(_oWords);
                        }
                        if (_oWords.Count == 0) {
                            return false;
                        }
                    }
                    return true;
                }, 10000, true);
                return _SameNeWords;
            }
            catch (Exception exp) {
                LogManager.GetLogger(MethodBase.GetCurrentMethod().Name).Error(Assembly.GetExecutingAssembly().FullName + " ", exp);
                return null;
            }
        }

        /// <summary>
        /// This overload filters on the given plan ids instead of the selection model, and reads
        /// every row before looping. It returns null as soon as a row's list does not deserialize,
        /// or when the common set would become empty. With no rows, it returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetSameExWord(long accId, List<long> keys) {
            try {
                var temp = new List<List<string>>();
                var _Command2 = Sem.PlanEditor.Select(Sem.PlanEditor.ExactNegativeWords);
                _Command2.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
                _Command2.WhereBuilder = Sem.PlanEditor.PlanId == keys.ToArray();
                DataReader rtable = _Command2.ExecuteDataReader(DBKeyHelper.GetTableIndex(accId));

                List<string> _SameWords = null;
                foreach (DataReaderItem item in rtable.Read()) {
                    var itemExWords = item[Sem.PlanEditor.ExactNegativeWords];
                    List<string> exWords = MyJson.Deserialize<List<string>>((string)item[Sem.PlanEditor.ExactNegativeWords]);
                    if (exWords == null)
                        return null;
                    if (_SameWords == null) {
                        _SameWords = new List<string>(exWords);
                    }
                    else if (_SameWords != null || exWords != null) {
                        if (_SameWords == null || exWords == null) {
                            return null;
                        }
                        List<string> _oWords = _SameWords.Intersect(exWords).ToList();
                        if (_oWords != null && _oWords.Count != 0) {
                            _SameWords.Clear();
                            _SameWords.AddRange(_oWords);
                        }
                        if (_oWords.Count == 0) {
                            return null;
                        }
                    }
                }
                return _SameWords;
            }
            catch (Exception exp) {
                LogManager.GetLogger(MethodBase.GetCurrentMethod().Name).Error(Assembly.GetExecutingAssembly().FullName + " ", exp);
                return null;
            }
        }

        /// <summary>
        /// Same steps as the id-list GetSameExWord, applied to the NegativeWords column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetSameNeWord(long accId, List<long> keys) {
            try {
                var temp = new List<List<string>>();
                var _Command2 = Sem.PlanEditor.Select(Sem.PlanEditor.NegativeWords);
                _Command2.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
                _Command2.WhereBuilder = Sem.PlanEditor.PlanId == keys.ToArray();
                DataReader R_Table = _Command2.ExecuteDataReader(DBKeyHelper.GetTableIndex(accId));

                List<string> _SameWords = null;
                foreach (DataReaderItem item in R_Table.Read()) {
                    List<string> exWords = MyJson.Deserialize<List<string>>((string)item[Sem.PlanEditor.NegativeWords]);
                    if (exWords == null)
                        return null;
                    if (_SameWords == null) {
                        _SameWords = new List<string>(exWords);
                    }
                    else if (_SameWords != null || exWords != null) {
                        if (_SameWords == null || exWords == null) {
                            return null;
                        }
                        List<string> _oWords = _SameWords.Intersect(exWords).ToList();
                        if (_oWords != null && _oWords.Count != 0) {
                            _SameWords.Clear();
                            _SameWords.AddRange(_oWords);
                        }
                        if (_oWords.Count == 0) {
                            return null;
                        }
                    }
                }
                return _SameWords;
            }
            catch (Exception exp) {
                LogManager.GetLogger(MethodBase.GetCurrentMethod().Name).Error(Assembly.GetExecutingAssembly().FullName + " ", exp);
                return null;
            }

        }

        /// <summary> ModuleRegion's form: the plans given by their ids in the one account. </summary>
        public static RegionEditModel GetSameRegion(long accId, List<long> keys) =>
            GetSameRegion(accId, keys, new GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { accId, keys } } });

        /// <summary>
        /// For a plan with RegionType 0, the account's regions (aliased AccountRegion) are used as
        /// its effective list, and the plan's own stored list is used as the origin. For any other
        /// type, both come from the plan. A single -1 entry (no limit) sets rtype 2 with no common
        /// regions and returns false. Otherwise, the effective lists are intersected. rtype becomes
        /// 1 when a later RegionType 0 plan is folded in, or when a plan's origin list is not
        /// wholly inside the common set. For example, with type 1 plans [1,2] and [1,3], the common
        /// set is [1] and the second plan's origin has 2 entries, so rtype 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegionEditModel GetSameRegion(long accId, List<long> keys, GetExSelectedModel list) {
            try {
                int _Rtype = 0;
                List<int> _SameRegions = null;
                DBIndex db = DBKeyHelper.GetTableIndex(accId);
                // The two inner joins connect each plan, through PlanList, to its account row, so
                // the account's RegionTarget is available in every row.
                var _Command = Sem.PlanEditor.Select(Sem.PlanEditor.RegionTarget, Sem.PlanEditor.RegionType, Sem.Account.RegionTarget.As("AccountRegion"));
                _Command.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
                _Command.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
                _Command.WhereBuilder = BTag.GetExWhere(accId, Sem.PlanEditor.PlanId, list);
                _Command.ExecuteDataReader(DBKeyHelper.GetTableIndex(accId));
                _SameRegions = null;
                _Rtype = 0;
                _Command.ExecuteDataReader(db, (DataReaderItem item) => {
                    int planRegionType = ((int)item[Sem.PlanEditor.RegionType]);
                    string _RegionTarget = "";
                    string _RegionTargetOrigin = "";
                    if (planRegionType == 0) {
                        _RegionTarget = (string)item["AccountRegion"];
                        _RegionTargetOrigin = (string)item[Sem.PlanEditor.RegionTarget];
                    }
                    else {
                        _RegionTarget = (string)item[Sem.PlanEditor.RegionTarget];
                        _RegionTargetOrigin = _RegionTarget;
                    }
                    var regionList = MyJson.Deserialize<List<int>>(_RegionTarget);
                    var regionListOrigin = MyJson.Deserialize<List<int>>(_RegionTargetOrigin);
                    if (regionList.Count == 1 && regionList.Contains(-1)) {
                        _SameRegions = null;
                        _Rtype = 2;
                        // 如果是不限，则直接返回
                        return false;
                    }
                    if (_SameRegions == null) {
                        _SameRegions = new List<int>(regionList);
                    }
                    else if (_SameRegions != null || regionList != null) {
                        if (_SameRegions == null || regionList == null) {
                            return false;
                        }
                        List<int> _oWords = _SameRegions.Intersect(regionList).ToList();
                        if (_oWords != null && _oWords.Count != 0) {
                            _SameRegions.Clear();
                            _SameRegions.AddRange(_oWords);
                        }
                        if (_oWords.Count == 0) {
                            return false;
                        }
                        if (planRegionType == 0) {
                            _Rtype = 1;
                        }
                    }
                    // Once rtype is 1, later rows only keep narrowing the common set and skip the
                    // origin comparison.
                    if (_Rtype == 1) {
                        return true;
                    }
                    if (regionListOrigin == null || regionListOrigin.Count != regionList.Count)
                        _Rtype = 1;
                    else {
                        List<int> _Words = _SameRegions.Intersect(regionListOrigin).ToList();
                        if (_Words.Count != regionListOrigin.Count)
                            _Rtype = 1;
                    }
                    return true;
                }, 10000, true);
                return new RegionEditModel() {
                    rtype = _Rtype,
                    same_regions = _SameRegions?.ToArray(),
                };
            }
            catch (Exception exp) {
                LogManager.GetLogger(MethodBase.GetCurrentMethod().Name).Error(Assembly.GetExecutingAssembly().FullName + " ", exp);
                return null;
            }

        }

        /// <summary>
        /// Unlike GetSameRegion, this version reads the account regions once through BAccount and
        /// sets rtype from how many plans use each region type, not by comparing lists. rtype is 0
        /// when every plan has type 0, 1 when every plan has type 1, and otherwise stays 2. With no
        /// rows, ci is 0, so both checks match and rtype ends as 1 with no common regions. An empty
        /// intersection between plans returns null for the whole call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegionEditModel GetSameRegionNew(long accId, List<long> keys) {

            try {
                string _RegionTargetOrigin = "";
                string accountRegionStr = BAccount.GetAccountRegion(accId);

                // If Exist finds -1 in the account list, the whole account string becomes "[-1]",
                // so every RegionType 0 plan takes the no-limit branch below.
                bool notLimit = MyJson.Deserialize<List<int>>(accountRegionStr).Exist(o => o == -1);
                if (notLimit) {
                    accountRegionStr = "[-1]";
                }
                var _Command = Sem.PlanEditor.Select();
                _Command.WhereBuilder = Sem.PlanEditor.PlanId == keys.ToArray();
                DataReader reader = _Command.ExecuteDataReader(DBKeyHelper.GetTableIndex(accId));
                List<int> _SameRegions = null;
                int _Rtype = 2;
                int ci = 0;
                int _RegionCount = 0;
                int _AccountCount = 0;
                List<RegionTreeItem> list = MyJson.Deserialize<List<RegionTreeItem>>(_RegionTargetOrigin);
                foreach (DataReaderItem item in reader.Read()) {
                    ci++;
                    int planRegionType = ((int)item[Sem.PlanEditor.RegionType]);
                    if (planRegionType == 0) {
                        _AccountCount++;
                    }
                    if (planRegionType == 1) {
                        _RegionCount++;
                    }
                    string _RegionTarget = "";
                    if (planRegionType == 0) {
                        _RegionTarget = accountRegionStr;
                    }
                    else {
                        _RegionTarget = (string)item[Sem.PlanEditor.RegionTarget];
                    }
                    // No-limit plans add nothing to the common set but are still counted in ci and
                    // in the type counters.
                    var regionList = MyJson.Deserialize<List<int>>(_RegionTarget);
                    if (regionList.Count == 1 && regionList.Contains(-1)) {
                        // 直接是不限
                    }
                    else {

                        // For each tree item in list that the plan covers and that has children,
                        // the children's values are appended. A plan that selects a parent region
                        // is then treated as covering its children when it is intersected with
                        // plans that select those children directly.
                        foreach (var item2 in list) {
                            if (regionList.Contains(item2.value.Value) && item2.children != null) {
                                foreach (var item3 in item2.children) {
                                    regionList.Add(item3.value.Value);
                                }
                            }
                        }
                        // The first non-empty list seeds the common set, and later lists shrink it
                        // with Intersect.
                        if (regionList != null && regionList.Count != 0) {
                            if (_SameRegions == null) {
                                _SameRegions = new List<int>(regionList);
                            }
                            else if (_SameRegions != null || regionList != null) {
                                if (_SameRegions == null || regionList == null) {
                                    return null;
                                }
                                List<int> _oWords = _SameRegions.Intersect(regionList).ToList();
                                if (_oWords != null && _oWords.Count != 0) {
                                    _SameRegions.Clear();
                                    _SameRegions.AddRange(_oWords);
                                }
                                if (_oWords.Count == 0) {
                                    return null;
                                }
                            }
                        }
                    }


                }
                // ci counts every row read, so these checks succeed only when all rows share one
                // type. The second check runs last, so it wins when both are true.
                if (_AccountCount == ci) {
                    _Rtype = 0;
                }
                if (_RegionCount == ci) {
                    _Rtype = 1;
                }
                // isM is set to true and replace to false on every result from this method,
                // whatever the plans contained.
                return new RegionEditModel() {
                    rtype = _Rtype,
                    same_regions = _SameRegions?.ToArray(),
                    isM = true,
                    replace = false
                };
            }
            catch (Exception exp) {
                LogManager.GetLogger(MethodBase.GetCurrentMethod().Name).Error(Assembly.GetExecutingAssembly().FullName + " ", exp);
                return null;
            }




        }
    }
}
