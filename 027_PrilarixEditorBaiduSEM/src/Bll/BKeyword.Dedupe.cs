/*
 * Finds and removes duplicate keywords for one account, and runs bulk edits, re-add marking and
 * change snapshots over a selected set of keywords. DeleteRepeatKeyword picks the candidate
 * keyword ids and then calls GetRepeat with a comparison column. GetRepeat groups rows by plan,
 * group and repeat text, and AddBasePhash tracks the best value in each group. RemoveRepeatKeymain
 * or NoRemoveRepeatKeymain then picks the keywords to hand to TagKeywords, which issues the delete
 * commands. The other public methods stream the selected rows and add a Tag insert per row, plus
 * an update where one applies. They return the distinct plan and group ids that were touched.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using QuaveNor;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// 删除重复关键词
        /// </summary>
        public static int DeleteRepeatKeyword(long acc, WhereBuilder where, GetExSelectedModel list, int _type, bool isSave,EMaterialType aSeting, Progress aProgress = null)
        {
            // This holds the number of rows that match the filter, counted before any dedupe. It
            // is what the method returns, not the number of keywords removed.
            int nCount = 0;
            try
            {

                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                Prilarix.Data.V3.DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                List<long> keyid = new List<long>();

                // An optional extra condition from the selection model for this account, matched
                // by its ID. It is ANDed onto the caller's filter below.
                SearchIndex exSearch = list.mIndexs.Find((p) => p.ID == acc);

                Command _command = Prilarix.Data.V3.Sem.KeywordEditor.Select();
                // The join onto KeywordList is what makes ParentId readable in the row callback.
                _command.InnerJoin(Prilarix.Data.V3.Sem.KeywordList, new ColumnPair(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
                    Prilarix.Data.V3.Sem.KeywordList.KeywordId));
                _command.WhereBuilder = @where;
                if (exSearch != null && exSearch.Where != null)
                {
                    _command.WhereBuilder.And(exSearch.Where);
                }
                nCount = _command.ExecuteCount(_Index);
                List<long> parentids = new List<long>();
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // Rows are streamed in blocks of 10000. Only the keyword id and parent id of each
                // row are kept for the later steps.
                _command.ExecuteDataReader(_Index, (item) =>
                {
                    long id = item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId];
                    keyid.Add(id);
                    _ParentIds.Add(item[Prilarix.Data.V3.Sem.KeywordList.ParentId]);
                    return true;
                }, 10000, true);

                // Parent ids are made distinct here, so that UpdateTagRepeat gets each parent
                // once.
                parentids = _ParentIds.Distinct().ToList();


                try
                {

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return 0;
                    }

                    // For PcQuality, MobileQuality and Price, an even _type keeps the lowest value
                    // (isMin true) and the next odd one keeps the highest. Types 6 to 10 use
                    // report columns and always pass isMin true. Any other value skips the dedupe,
                    // but the tag refresh below still runs.
                    switch (_type)
                    {
                        case 0:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordEditor.PcQuality, keyid, isSave, aSeting, true);
                            break;
                        case 1:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordEditor.PcQuality, keyid, isSave, aSeting, false);
                            break;
                        case 2:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordEditor.MobileQuality, keyid, isSave, aSeting, true);
                            break;
                        case 3:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordEditor.MobileQuality, keyid, isSave, aSeting, false);
                            break;
                        case 4:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordEditor.Price, keyid, isSave, aSeting, true);
                            break;
                        case 5:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordEditor.Price, keyid, isSave, aSeting, false);
                            break;
                        case 6:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordReportAllConvertStatis.Display, keyid, isSave, aSeting, true);
                            break;
                        case 7:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordReportAllConvertStatis.Click, keyid, isSave, aSeting, true);
                            break;
                        case 8:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordReportAllConvertStatis.Cost, keyid, isSave, aSeting, true);
                            break;
                        case 9:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordReportAllConvertStatis.CTR, keyid, isSave, aSeting, true);
                            break;
                        case 10:
                            GetRepeat(_Index, Prilarix.Data.V3.Sem.KeywordReportAllConvertStatis.CPC, keyid, isSave, aSeting, true);
                            break;
                        default:

                            break;

                    }
                }
                catch (Exception ex)
                {
                    // An error during dedupe is logged and swallowed, so the tag refresh still
                    // happens for the parents already gathered.
                    Log4netHelper.CreateLogger().Error("}", ex);
                }
                // A cancel after the dedupe skips the repeat-tag refresh but still reports the
                // counted rows.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return nCount;
                }
                BKeywordEditor.UpdateTagRepeat(_Index, parentids);
                return nCount;
            }
            catch (Exception ex)
            {
                // Any other failure is logged, and the count reached so far is returned instead of
                // being thrown.
                Log4netHelper.CreateLogger().Error("BaseData", ex);
                return nCount;
            }
        }
        /// <summary>
        /// 查询重复关键词
        /// </summary>
        public static int GetRepeat(DBIndex _Index, SqlColumn sql, List<long> ids, bool isSave, EMaterialType aSeting,bool isMin=true)
        {
            int nCount = 0;
            // This maps each phrase key to the ids of the keywords that currently hold the best
            // value for it.
            ConcurrentDictionary<string, List<long>> _PhrashDic = new ConcurrentDictionary<string, List<long>>();
            ConcurrentDictionary<long, List<long>> _PhrashSaveDic = new ConcurrentDictionary<long, List<long>>();
            // This maps each phrase key to that best value, kept as a string.
            ConcurrentDictionary<string, string> _PhrashKeyDic = new ConcurrentDictionary<string, string>();
            Command _command = BKeywordEditor.GetJoinCommands(new List<SqlColumn>()
                    { Prilarix.Data.V3.Sem.KeywordEditor.Keyword,
                        Prilarix.Data.V3.Sem.KeywordList.PlanId,
                    Prilarix.Data.V3.Sem.KeywordList.GroupId,
                    Prilarix.Data.V3.Sem.KeywordEditor.Tag,
                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                    Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
                    Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus,
                    Prilarix.Data.V3.Sem.KeywordEditor.RepeatTag,
                    sql.Column });
            // Only the keyword ids gathered by the caller are read back, this time with the
            // comparison column.
            _command.WhereBuilder = Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == ids.ToArray();

            Dictionary<string, List<MSimpleKeyword>> _OriSource = new Dictionary<string, List<MSimpleKeyword>>();

            _command.ExecuteDataReader(_Index, (items) =>
            {
                long id = items[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId];
                long planid = items[Prilarix.Data.V3.Sem.KeywordList.PlanId];
                long groupid = items[Prilarix.Data.V3.Sem.KeywordList.GroupId];
                long Tag = items[Prilarix.Data.V3.Sem.KeywordEditor.Tag];
                int LocalStatus = items[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus];
                string Repeat = items[Prilarix.Data.V3.Sem.KeywordEditor.Repeat];
                string keyValue = items[Prilarix.Data.V3.Sem.KeywordEditor.RepeatTag];
                // A missing or non-numeric comparison value becomes 0.
                double display = MyConvert.ToDouble(items[sql.Column], 0);
                MSimpleKeyword key = new MSimpleKeyword(id, Repeat, planid, groupid, display, Tag, LocalStatus, keyValue);
                // The grouping key is plan id, group id and repeat text joined by "|". For
                // example, plan 12, group 34 and text "shoes" give "12|34|shoes". Keywords only
                // count as duplicates inside the same plan and group.
                StringBuilder sb = new StringBuilder();
                sb.Append(planid);
                sb.Append("|");
                sb.Append(groupid);
                sb.Append("|");
                sb.Append(Repeat);
                string phrase = sb.ToString();
                // SetDic files the full keyword row under its phrase, and the two removal methods
                // later read rows from here.
                _OriSource.SetDic(phrase, key);
                // The double is turned into a string so that AddBasePhash can first test for an
                // exact match before comparing numerically.
                AddBasePhash(display + "", id, phrase, _PhrashDic.GetOrAdd(phrase, _ => new List<long>()), _PhrashKeyDic, isMin);
                return true;
            }, 10000, true);
            // The isMin path goes to NoRemoveRepeatKeymain, and the highest-value path goes to
            // RemoveRepeatKeymain.
            if (isMin)
            {
                NoRemoveRepeatKeymain(_Index, _OriSource, _PhrashDic, isSave);
                return nCount;
            }
            else
            {
                RemoveRepeatKeymain(_Index, _OriSource, _PhrashDic, isSave);
                return nCount;
            }
        }
        /// <summary>
        /// 消费不是最高的关键词
        /// </summary>
        private static void RemoveRepeatKeymain(DBIndex _Index, Dictionary<string, List<MSimpleKeyword>> _OriSource,
             ConcurrentDictionary<string, List<long>> _PhrashDic, bool isSave)
        {

            // For each phrase, the ids holding the best value are kept. Every other keyword in
            // that phrase with Tag 1 is sent to TagKeywords. A phrase with a single keyword keeps
            // it, because that keyword is its own best.
            foreach (var item in _PhrashDic.Keys)
            {
                List<long> _NeedSave;

                if (_OriSource.TryGetValue(item, out List<MSimpleKeyword> _list))
                {
                    _NeedSave = _PhrashDic[item];
                    // If several keywords tie for the best value and isSave is false, only the
                    // first tied id survives. With isSave true, all the tied ids are kept.
                    if (!isSave && _PhrashDic[item].Count > 1)
                    {
                        long sLongId = _NeedSave[0];
                        // This lookup can only return the row whose id is _NeedSave[0], so sLongId
                        // ends up as that first id either way.
                        MSimpleKeyword _Minkey = _list.FindAll(p => p.Tag == 1).ToList().Find(q => q.keywordId == _NeedSave[0]);
                        if (_Minkey != null)
                        {
                            sLongId = _Minkey.keywordId;
                        }
                        _NeedSave = new List<long>() { sLongId };
                    }
                    // Only rows with Tag 1 are eligible for removal. Rows with other Tag values
                    // stay in place whatever their value.
                    List<MSimpleKeyword> _id = _list.FindAll(p => p.Tag == 1 && (!_NeedSave.Contains(p.keywordId)));
                    if (_id != null && _id.Count > 0)
                    {
                        TagKeywords(_Index, _id);
                    }
                }
            }
        }
        /// <summary>
        /// 如果重复了 只留最高消费 ，其他全部可以删
        /// </summary>
        private static void NoRemoveRepeatKeymain(DBIndex _Index, Dictionary<string, List<MSimpleKeyword>> _OriSource,
                ConcurrentDictionary<string, List<long>> _PhrashDic, bool isSave)
        {

            // Only the phrase keys of _PhrashDic are used here, not the ids stored under them. The
            // choice depends only on the Tag 1 rows in read order.
            foreach (var item in _PhrashDic.Keys)
            {
                if (_OriSource.TryGetValue(item, out List<MSimpleKeyword> _list))
                {
                    List<MSimpleKeyword> _id = _list.FindAll(p => p.Tag == 1).ToList();
                    if (_id != null && _id.Count > 0)
                    {
                        // A phrase with exactly one Tag 1 row has that row passed to TagKeywords.
                        if (_id.Count == 1)
                        {
                            TagKeywords(_Index, _id);
                        }
                        else
                        {
                            // With several Tag 1 rows, the first one read is kept and the rest are
                            // passed on. With isSave true, none of them are.
                            if (!isSave)
                            {
                                _id.RemoveAt(0);
                                TagKeywords(_Index, _id);
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// 标记关键词
        /// </summary>
        private static void TagKeywords(DBIndex _Index, List<MSimpleKeyword> _id)
        {
            // ids grows across the loop, so each Tag delete covers every Tag 1 keyword seen so
            // far, not only the current one.
            List<long> ids = new List<long>() { };
            List<Command> commands = new List<Command>();
            foreach (MSimpleKeyword item in _id)
            {
                switch (item.Tag)
                {
                    // Tag 1 rows are removed outright. Their editor row is deleted, along with
                    // their Tag rows of DataTypes 5.
                    case 1:
                        ids.Add(item.keywordId);

                        commands.Add(Prilarix.Data.V3.Sem.KeywordEditor.Delete(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == item.keywordId));
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Delete(Prilarix.Data.V3.Sem.Tag.Id == ids.ToArray()
                            & Prilarix.Data.V3.Sem.Tag.DataTypes == 5));
                        // Like the other bulk methods here, the shared list is passed with a size
                        // of 10000 after each row, and once more without it after the loop.
                        BTag.ExequteCommand(commands, _Index, 10000);
                        break;
                    default:
                        // Any other Tag marks the keyword as deleted and records a Delete tag
                        // carrying its plan, group and local status, without removing the row.
                        commands.Add(BKeywordEditor.UpdateToDeleteCommand(new List<long>() { item.keywordId }));
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter(item.keywordId, item.GroupId, item.PlanId, ETagType.Delete, ELocalMateriayType.Keyword, item.LocalStatus, "")));
                        BTag.ExequteCommand(commands, _Index, 10000);
                        break;

                }

            }
            BTag.ExequteCommand(commands, _Index);
        }

        /// <summary>
        /// 比较后压入容器
        /// </summary>
        private static void AddBasePhash(string value, long key, string phrash, List<long> _ParentIds, ConcurrentDictionary<string, string> _PhrashCode, bool isMin)
        {
            try
            {
                // A null value is treated as "0", so it still takes part in the comparison.
                if (value == null)
                {
                    value = "0";
                }
                string old = string.Empty;
                if (_PhrashCode.ContainsKey(phrash))
                {
                    old = _PhrashCode[phrash];
                }
                // The first keyword for a phrase, or one whose value string equals the current
                // best, is added to the best list next to the existing ids.
                if (!_PhrashCode.ContainsKey(phrash) || old.Equals(value))
                {
                    _ParentIds.Add(key);

                    _PhrashCode[phrash] = value;
                    return;
                }

                // Values that cannot be parsed compare as 0.
                double compare = MyConvert.ToDouble(old, 0);
                double curen = MyConvert.ToDouble(value, 0);
                // boolnew is true when the stored best is larger. If it equals isMin, the current
                // value wins, so isMin true keeps the lowest and isMin false keeps the highest.
                // For example, with isMin true and values 5, 3, 3, the list goes to [a], then [b],
                // then [b, c].
                bool boolnew = compare > curen;
                string newvalue = old;
                if (boolnew == isMin)
                {
                    newvalue = value;
                }
                // When the best value changes, the list is reset to just the new keyword.
                if (!newvalue.Equals(old))
                {
                    _PhrashCode[phrash] = newvalue;

                    _ParentIds.Clear();
                    _ParentIds.Add(key);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged, and the keyword is left out of the best list.
                Log4netHelper.CreateLogger().Error("PriceComparePhrash", ex);
            }
        }
        /// <summary>
        /// 删除重名关键词
        /// </summary>
        public static int DeleteReAddKeyword(long acc, GetExSelectedModel list, out List<long> planid, Progress aProgress = null)
        {
            int nCount = 0;
            planid = new List<long>();
            try
            {

                // Nothing is done when the run is cancelled, or when this account is not among the
                // selected ones and the selection is not an exclusion.
                if ((aProgress != null && aProgress.IsCancel) || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return 0;
                }
                List<long> _plan = new List<long>();
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

                List<SqlColumn> sql = new List<SqlColumn>();
                // The read uses the columns in mAllColumn plus those in swgp053rnW, so that
                // BTag.InsertCommand can copy the row into its Tag record.
                sql.AddRange(mAllColumn);
                sql.AddRange(swgp053rnW);
                Command _CommandAll = BKeywordEditor.GetJoinCommand(sql);
                // BTag.GetExWhere turns the selection model into the filter on keyword id for this
                // account.
                _CommandAll.WhereBuilder = BTag.GetExWhere(acc, Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, list);

                List<Command> _Command = new List<Command>();
                int i = 0;

                _CommandAll.ExecuteDataReader(_Index, (item) =>
                {
                    // Returning false from the callback stops the read when the user cancels.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    long id = item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId];
                    long planId = item[Prilarix.Data.V3.Sem.KeywordList.PlanId];
                    long groupId = item[Prilarix.Data.V3.Sem.KeywordList.GroupId];
                    _plan.Add(planId);
                    Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType aLocalMateriayType = BTag.CreateMateriayType((int)EMaterialType.KeywordEditor);
                    // Each row gets a Tag insert built from its current data, followed by its
                    // re-add update.
                    _Command.Add(BTag.InsertCommand(item, aLocalMateriayType));
                    _Command.Add(BKeywordEditor.UpdateReAdd(id));
                    BTag.ExequteCommand(_Command, _Index, 10000);
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(_Command, _Index);
                // i starts at 0 and is passed by reference to Report, together with ProgressLock.
                BTag.Report(aProgress, ProgressLock, ref i);
                AddMaterialID.SetUUID(acc);

                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Plan ids are gathered once per keyword and made distinct before being handed
                // back. On a cancel after the read, planid stays empty.
                _plan = _plan.Distinct().ToList();

                planid.AddRange(_plan);

                return nCount;

            }
            catch (Exception ex)
            {

                // Errors are logged, and the caller gets 0 with planid empty or partly filled.
                Log4netHelper.CreateLogger().Error("1", ex);
                return nCount;
            }

        }

        /// <summary>
        /// 批量修改文件夹
        /// </summary>
        public static int UpdataEditor(long accId, Data.V3.Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> groupid, out List<long> planid)
        {
            groupid = new List<long>();
            planid = new List<long>();
            try
            {

                List<long> _plan = new List<long>();
                List<long> _group = new List<long>();
                // This uses the same cancel and selection checks as DeleteReAddKeyword, so an
                // account that is not selected returns 0 with empty out lists.
                if ((aProgress != null && aProgress.IsCancel) || (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected))
                {
                    return 0;
                }
                bool _Valid = KeywordValid.ValidColumn(aColumn, aValue, accId);

                DBIndex _Index = DBKeyHelper.GetTableIndex(0, accId);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Only the edited column is requested explicitly. GroupId, PlanId and ParentId are
                // read from the rows as well.
                Command _Command = SelectKeywords(new List<SqlColumn>() { aColumn }, accId, isExselect);
                List<Command> commands = new List<Command>();
                int? _Status = null;
                // Only an edit to Pause also sets a status, passed on to UpdateMaterialsInfobyIDs.
                // For example, aValue "1" gives 402, while 0 or a non-numeric value gives 401.
                if (aColumn.Name.Equals(Prilarix.Data.V3.Sem.KeywordEditor.Pause.Name))
                {
                    // 401 关键词正常，402 关键词暂停
                    if (MyConvert.ToShort(aValue, 0) == 0)
                    {
                        _Status = 401;
                    }
                    else
                    {
                        _Status = 402;
                    }
                }
                int i = 0;
                // Each row records its plan, group and parent, and adds a Tag snapshot before its
                // update command, so the Tag insert comes before the update.
                _Command.ExecuteDataReader(_Index, (items) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    long groupId = items[Prilarix.Data.V3.Sem.KeywordList.GroupId];
                    long planId = items[Prilarix.Data.V3.Sem.KeywordList.PlanId];
                    _plan.Add(planId);
                    _group.Add(groupId);
                    _ParentIds.Add(items[Prilarix.Data.V3.Sem.KeywordList.ParentId]);
                    Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType aLocalMateriayType = BTag.CreateMateriayType((int)EMaterialType.KeywordEditor);
                    commands.Add(BTag.InsertCommand(items, aLocalMateriayType));
                    commands.Add(UpdateMaterialsInfobyIDs(items, aValue, aColumn, _Status, groupId, planId));
                    BTag.ExequteCommand(commands, _Index, 10000);
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, ProgressLock, ref i);
                groupid.AddRange(_group);
                planid.AddRange(_plan);
                // The out lists are filled and made distinct before the cancel check, so a
                // cancelled run returns 0 with the ids already touched.
                groupid = groupid.Distinct().ToList();
                planid = planid.Distinct().ToList();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Editing the keyword text can create or break duplicates, so only this column
                // triggers a repeat-tag refresh over the parents of the edited rows.
                if (aColumn.Name.Equals(Prilarix.Data.V3.Sem.KeywordEditor.Keyword.Name))
                {
                    BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
                }

                // 1 means the run finished, and 0 means it was cancelled or failed.
                return 1;
            }
            catch (Exception ex)
            {
                Log4netHelper.CreateLogger().Error("1", ex);
                return 0;
            }
        }
        public static int UpdataTabsEditor(long accId, Data.V3.Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> groupid, out List<long> planid)
        {
            groupid = new List<long>();
            planid = new List<long>();
            try
            {

                List<long> _plan = new List<long>();
                List<long> _group = new List<long>();
                // The flow matches UpdataEditor, but each row only gets a Tag snapshot. The column
                // value itself is not written here.
                if ((aProgress != null && aProgress.IsCancel) || (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected))
                {
                    return 0;
                }
                bool _Valid = KeywordValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, accId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                // aColumn serves only to build the select, so the value in aValue is never applied
                // to the rows.
                Command _Command = SelectKeywords(new List<SqlColumn>() { aColumn }, accId, isExselect);
                List<Command> commands = new List<Command>();
                int i = 0;

                _Command.ExecuteDataReader(_Index, (items) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    long groupId = items[Prilarix.Data.V3.Sem.KeywordList.GroupId];
                    long planId = items[Prilarix.Data.V3.Sem.KeywordList.PlanId];
                    _plan.Add(planId);
                    _group.Add(groupId);
                    Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType aLocalMateriayType = BTag.CreateMateriayType((int)EMaterialType.KeywordEditor);
                    commands.Add(BTag.InsertCommand(items, aLocalMateriayType));
                    BTag.ExequteCommand(commands, _Index, 10000);
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, ProgressLock, ref i);

                groupid.AddRange(_group);
                groupid = groupid.Distinct().ToList();
                planid.AddRange(_plan);
                planid = planid.Distinct().ToList();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Returns 1 when finished and 0 on cancel or error, with the out lists holding the
                // distinct plan and group ids.
                return 1;
            }
            catch (Exception ex)
            {
                Log4netHelper.CreateLogger().Error("1", ex);
                return 0;
            }
        }
    }
}
