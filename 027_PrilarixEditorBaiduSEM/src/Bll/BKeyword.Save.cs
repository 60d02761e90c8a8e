/*
 * Copies, deletes and de-duplicates keywords in the local editor store by reading rows through
 * `ExecuteDataReader` callbacks. Each callback calls `BTag.Report` with a running counter, adds
 * per-row `Command` objects to a shared list and hands that list to `BTag.ExequteCommand` with
 * 10000. A further call with 0 after the read covers commands still queued. `PlaformAccountSave`
 * and `MatchSave` insert copies under newly issued keyword ids. `Delete` either removes rows or
 * marks them deleted, and `DeleteSimilar` groups rows by a repeat key and passes all but one row
 * of each group to `Delete`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using System.Collections.Concurrent;
using QuaveNor;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BKeyword
    {

        /// <summary>
        /// 平台添加保存
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="aNewGroupId"></param>
        /// <param name="aNewPlanId"></param>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        public bool PlaformAccountSave(Prilarix.Common.Progress aProgress, long acc, long aNewGroupId, long aNewPlanId, DBIndex aIndex)
        {
            Command command = KeywordEditor.GetNewCommand(KeywordEditor.LocalStatus == "A");
            int i = 0;
            List<Command> commands = new List<Command>();
            var counts= command.ExecuteDataReader(aIndex, aItem => {
                i++;
                // A false result from `Report` ends the read early, so rows after that point are
                // not copied.
                if (!BTag.Report(aProgress, mProgressTitle, ref i, 10000))
                {
                    return false;
                }
                // Rows whose `Tag` is 1 are treated as already existing and produce no commands.
                if ((int)aItem[KeywordEditor.Tag] == 1)
                {
                    return true;//已经存在
                }
                // Each copied row gets a fresh keyword id issued for account `acc`, so the copy
                // never reuses the source id.
                long id = Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Keyword);
                // Three commands are queued per row: the editor row, an Add tag placed under the
                // new group and plan, and the list row carrying the keyword text.
                commands.Add(KeywordEditor.Insert(BKeywordEditor.GetInsertParameter(aItem, id,"",false)));
                commands.Add(BTag.TagCommand(BKeywordEditor.GetTagParameter(aItem, id, aNewGroupId, aNewPlanId, ETagType.Add)));
                commands.Add(KeywordList.Insert(BKeywordList.GetInsertPara(id, aNewGroupId, aNewPlanId,(string)aItem[KeywordEditor.Keyword])));
                BTag.ExequteCommand(commands, aIndex, 10000);
                return true;
            }, 10000,true);
            BTag.ExequteCommand(commands, aIndex, 0);
            // The method returns false only when the reader result is -1.
            return counts != -1;
        }

        /// <summary>
        /// 匹配模式保存
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aSeting"></param>
        /// <param name="acc"></param>
        /// <param name="aNewGroupId"></param>
        /// <param name="aNewPlanId"></param>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        public bool MatchSave(Prilarix.Common.Progress aProgress, EMaterialType aSeting, long acc, long aNewGroupId, long aNewPlanId, DBIndex aIndex)
        {
            // The rows to copy come from `GetMatchCommand` for account `acc`.
            Command command = KeywordEditor.GetMatchCommand(acc);
            int i = 0;
            List<Command> commands = new List<Command>();
            List<long> _plan = new List<long>();
            var counts = command.ExecuteDataReader(aIndex, aItem => {
                i++;
                if (!BTag.Report(aProgress, mProgressTitle, ref i, 10000))
                {
                    return false;
                }
                // Tag 3 is the value written back to the source row at the next step, so a source
                // handled in an earlier run is skipped here instead of being copied twice.
                if ((int)aItem[KeywordEditor.Tag] == 1 || (int)aItem[KeywordEditor.Tag] == 3)
                {
                    return true;//已经存在
                }
                long id = Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Keyword);
                // Marks the source keyword with Tag 3 before its copy is queued.
                commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)aItem[KeywordList.KeywordId], new Parameters[] { new Parameter[] { KeywordEditor.Tag == 3 } }));
                // Records a Delete tag for the source row, so the source is tracked as deleted
                // while a copy is added.
                commands.Add(Tag.Insert(BKeywordEditor.GetTagParameter(aItem, ETagType.Delete)));
                commands.Add(KeywordEditor.Insert(BKeywordEditor.GetInsertParameter(aItem, id, "", false)));
                // Unlike `PlaformAccountSave`, the copy stays in the source row's own group and
                // plan rather than a passed-in target.
                commands.Add(BTag.TagCommand(BKeywordEditor.GetTagParameter(aItem, id, (long)aItem[KeywordList.GroupId], (long)aItem[KeywordList.PlanId], ETagType.Add)));
                _plan.Add((long)aItem[KeywordList.PlanId]);
                commands.Add(BKeywordList.InsertCommand(id, (long)aItem[KeywordList.GroupId], (long)aItem[KeywordList.PlanId], (string)aItem[KeywordEditor.Keyword]));

                if (BTag.ExequteCommand(commands, aIndex, 10000))
                {
                    // Plan ids gathered from the rows are reduced to distinct values after each
                    // successful hand-over.
                    _plan = _plan.Distinct().ToList();
                }
                return true;
            }, 10000, true);
            BTag.ExequteCommand(commands, aIndex, 0);
            // As in `PlaformAccountSave`, the result is false only when the reader returns -1.
            return counts != -1;
        }

     
      
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="isBatch"></param>
        /// <param name="aIndex"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool Delete(Prilarix.Common.Progress aProgress,bool isBatch,DBIndex aIndex,params long[] ids)
        {
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            try
            {
                // A progress object that is already cancelled stops the method before any query
                // runs, and it still returns true.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return true;
                }
                Command command = BKeywordEditor.GetJoinCommand(new List<SqlColumn>() { KeywordList.PlanId, KeywordList.GroupId, KeywordEditor.Tag, KeywordEditor.KeywordId, KeywordEditor.LocalStatus, KeywordEditor.RepeatTag });
                // Restricts the joined query to the given keyword ids. An empty `ids` array is
                // passed through unchanged.
                command.WhereBuilder = KeywordEditor.KeywordId == ids;
                List<Command> commands = new List<Command>();
                int i = 0;
                command.ExecuteDataReader(aIndex, re => {
                    i++;
                    if (!BTag.Report(aProgress, mProgressTitle, ref i, 10000))
                    {
                        return false;
                    }
                    _ParentIds.Add((long)re[KeywordList.GroupId]);
                    // The tag is read as a string and converted to an `ETagType`, with 0 passed as
                    // the fallback value.
                    ETagType type = (ETagType)MyConvert.ToInt((string)re[KeywordEditor.Tag], 0);
                    // In batch mode, a row that was only added locally is removed outright from
                    // the editor, list and tag tables instead of being marked deleted.
                    if (isBatch && type == ETagType.Add)
                    {
                         commands.Add(BKeywordEditor.DeleteCommand(new List<long>() { (long)re[KeywordEditor.KeywordId] }));
                         commands.Add(BKeywordList.DeleteCommand(new List<long>() { (long)re[KeywordEditor.KeywordId] }));
                         commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)re[KeywordEditor.KeywordId] }, ELocalMateriayType.Keyword, true, null));
                         BTag.ExequteCommand(commands, aIndex, 10000);
                         return true;
                    }
                    // Rows already tagged Delete are left as they are. Outside batch mode,
                    // Add-tagged rows are also skipped.
                    if (type == ETagType.Delete || (!isBatch && type == ETagType.Add))
                    {
                        return true;
                    }
                    // Every other row is switched to the deleted state and gets a Delete tag
                    // record.
                    commands.Add(BKeywordEditor.UpdateToDeleteCommand(new List<long>() { (long)re[KeywordEditor.KeywordId] }));
                    commands.Add(Tag.Insert(BKeywordEditor.GetTagParameter(re, ETagType.Delete)));
                    BTag.ExequteCommand(commands, aIndex, 10000);
                    return true;
                }, 10000,true);
                BTag.ExequteCommand(commands,aIndex,0);
                // A last report with 0 is sent once the read and final hand-over are done.
                BTag.Report(aProgress, mProgressTitle, ref i, 0);
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so callers receive true on every path.
                LogHelper.Log.Error("Delete keyword error", ex);
            }
            return true;
        }


        /// <summary>
        /// 删除相似
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="isMin"></param>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        public bool DeleteSimilar(Prilarix.Common.Progress aProgress,bool isMin,DBIndex aIndex)
        {
            // `_PhrashDic` maps each repeat key to the ids `PhraseEditor` puts in its list.
            // `_PhrashSaveDic` maps each keyword id to [plan id, group id, tag]. `_OriSource`
            // keeps every row read under its key.
            ConcurrentDictionary<string, List<long>> _PhrashDic = new ConcurrentDictionary<string, List<long>>();
            ConcurrentDictionary<string, string> _PhrashKeyDic = new ConcurrentDictionary<string, string>();
            ConcurrentDictionary<long,List<long>> _PhrashSaveDic = new ConcurrentDictionary<long, List<long>>();
            Dictionary<string, List<MSimpleKeyword>> _OriSource = new Dictionary<string, List<MSimpleKeyword>>();
            // The stored setting chooses the scope of similarity, and `Keyword` is used when no
            // value is returned.
            EMaterialType aSeting = SystemSetingCache.KeySetting("DeleteSimilarBasic").GetValue(EMaterialType.Keyword);
            // The scope selects which text column is handed to `PhraseEditor`: keyword text, group
            // name or plan name.
            SqlColumn sql = aSeting == EMaterialType.Keyword ? (SqlColumn)KeywordEditor.Keyword :(aSeting == EMaterialType.Group ? (SqlColumn)KeywordList.GroupName : (SqlColumn)KeywordList.PlanName);
            // Rows tagged 1 are excluded before grouping.
            var counts = Command.Select(sql, KeywordEditor.Repeat, KeywordEditor.Tag, KeywordEditor.KeywordId, KeywordList.PlanId, KeywordList.GroupId, KeywordEditor.LocalStatus).Where(KeywordEditor.Tag != 1L).ExecuteDataReader(aIndex, item => {
                string phrase=(string)item[KeywordEditor.Repeat];
                // For plan or group scope, the id is appended to the repeat value. For example,
                // repeat value "shoes" in plan 12 gives the key "shoes12", so rows only match
                // within the same plan or group.
                if(aSeting==EMaterialType.Plan)
                {
                    phrase += (string)item[KeywordList.PlanId];
                }
                else if(aSeting==EMaterialType.Group)
                {
                    phrase += (string)item[KeywordList.GroupId];
                }
                if (!_PhrashDic.ContainsKey(phrase))
                {
                   _PhrashDic[phrase] = new List<long>();
                }
                if(!_OriSource.ContainsKey(phrase))
                {
                    _OriSource[phrase] = new List<MSimpleKeyword>();
                }
                _OriSource[phrase].Add(new MSimpleKeyword
                {
                    GroupId=(long)item[KeywordList.GroupId],
                    PlanId=(long)item[KeywordList.PlanId],
                    keywordId=(long)item[KeywordEditor.KeywordId],
                    Tag=(long)item[KeywordEditor.Tag],
                    LocalStatus=(string)item[KeywordEditor.LocalStatus]
                });
                _PhrashSaveDic[(long)item[KeywordEditor.KeywordId]] = new List<long>() { (long)item[KeywordList.PlanId], (long)item[KeywordList.GroupId], (long)item[KeywordEditor.Tag] };
                // Only ids that `PhraseEditor` places in the key's list take part in the
                // keep-or-delete step. Rows missing from that list stay in `_OriSource` but are
                // never deleted.
                PhraseEditor((string)item[sql.Column], (long)item[KeywordEditor.KeywordId], phrase, _PhrashDic[phrase], _PhrashKeyDic, isMin);
                return true;
            },10000, true);
            foreach(var item in _PhrashDic)
            {
                // Keys with a single id have nothing to de-duplicate.
                if(item.Value.Count>1)
                {
                    var phrashDic = _PhrashDic;
                    // Keeps the one id with the highest tag. For ids 5 (tag 0) and 7 (tag 2), id 7
                    // is kept. The sort is stable, so ties keep the id that appears first in the
                    // list.
                    List<long> _NeedSave= item.Value.Where(aItem => phrashDic[item.Key].Contains(aItem)).OrderByDescending(aItem=>_PhrashSaveDic[aItem][2]).Select(aItem=>aItem).Take(1).ToList();
                    // Every other listed row under the same key becomes a deletion candidate.
                    List<long> _NeedDelete = _OriSource[item.Key].Where(aItem => phrashDic[item.Key].Contains(aItem.keywordId)).
                                       Where(aItem=> !_NeedSave.Contains(aItem.keywordId)).Select(aItem => aItem.keywordId).ToList();

                    if(_NeedDelete.Count>0)
                    {
                        // Deletion runs in non-batch mode, so candidates tagged Add or Delete are
                        // left unchanged and the rest are marked deleted.
                        Delete(aProgress, false, aIndex, _NeedDelete.ToArray());
                    }
                  
                }
            }
            // The result is true regardless of what the read or the deletions did.
            return true;
        }
    }
}
