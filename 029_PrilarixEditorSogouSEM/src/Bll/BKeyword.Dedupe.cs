/*
 * Removes duplicate keywords from an account's editor tables, and also deletes a group's keywords,
 * re-adds selected keywords, copies a group's keywords to another group and applies a one-column
 * edit to selected keywords. Deduplication runs DeleteRepeatKeyword, then GetRepeat, which groups
 * rows by trimmed keyword text and uses AnalystKeyWord to track, per text, the ids holding the
 * lowest or highest value of a chosen column. DedupleFromMin or DedupleFromMax then picks the rows
 * to drop and passes them to DeleteRuple. In DeleteRuple and DeleteKeywordByParent, rows with Tag
 * 1 are deleted outright together with their Tag rows of DataTypes 5, while other rows are marked
 * deleted and get a Delete tag record. Most bulk methods queue commands, flush them through
 * BTag.ExequteCommand every 500 rows while reporting progress, and test the Progress cancel flag
 * before and after their loops.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Common;

using System.Data;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Common;
using QuaveNor;

namespace Prilarix.Editor.SogouSEM.Bll {
  public partial class BKeyword {
    #region 去重方法
    /// <summary>
    /// 删除重复关键词
    /// </summary>
    /// <param name="acc"></param>
    /// <param name="where"></param>
    /// <param name="_type"></param>
    /// <param name="isSave"></param>
    /// <param name="aProgress"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int DeleteRepeatKeyword(long acc, WhereBuilder where, GetExSelectedModel list, EDelRepeatKeywordType _type
      , bool isSave, EMaterialType aSeting, Progress aProgress = null) {
      // Returns the number of rows matching the filter, counted before any deduplication, not the
      // number removed. It is 0 when cancelled at the start or when a failure occurs before the
      // count, and otherwise keeps that count even if a later step throws.
      int result = 0;
      try {
        if (aProgress != null && aProgress.IsCancel) {
          return 0;
        }
        DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
        // Picks the per-account extra filter from the selection model; when the account has no
        // entry with a Where, only the caller's filter applies.
        var listIndex = list.mIndexs.Find(m => m.Key == acc && m.Where != null);
        Command commandC = Sem.KeywordEditor.Select();
        commandC.InnerJoin(Sem.KeywordList, new ColumnPair(Sem.KeywordEditor.KeywordId, Sem.KeywordList.KeywordId));
        commandC.WhereBuilder = where;
        if (listIndex != null && listIndex.Where != null) {
          commandC.WhereBuilder.And(listIndex.Where);
        }
        // ExecuteCount runs the joined query once for the return value; the reader below runs it a
        // second time to collect the ids.
        result = commandC.ExecuteCount(_Index);
        List<long> _ParentIds = new List<long>();
        ConcurrentBag<long> _blag = new ConcurrentBag<long>();
        // Collects every matching keyword id: GetRepeat reads exactly these keywords, and their
        // repeat flags are refreshed at the end.
        commandC.ExecuteDataReader(_Index, item => {
          _blag.Add(Prilarix.Common.MyConvert.ToLong(item[Sem.KeywordEditor.KeywordId], 0));
          return true;
        }, 10000, true);
        // Distinct drops any id the join returns more than once, so each keyword reaches GetRepeat
        // and UpdateTagRepeat a single time.
        _ParentIds = _blag.Distinct().ToList();
        {
          try {
            #region 4种排序方法
            if (aProgress != null && aProgress.IsCancel) {
              return 0;
            }
            // Delete*Min modes leave isMin true, so for each keyword text the rows holding the
            // lowest value of the column are the deletion candidates. Save*Max modes pass false,
            // so the highest-valued rows are kept and the rest deleted. The report modes compare
            // KeywordReportConvertStatis columns. An unlisted mode deletes nothing here, but the
            // repeat flags are still refreshed.
            switch (_type) {
              case EDelRepeatKeywordType.DeletePcQualityMin: GetRepeat(_Index, Sem.KeywordEditor.PcQuality, _ParentIds, isSave, aSeting); break;
              case EDelRepeatKeywordType.SavePcQualityMax: GetRepeat(_Index, Sem.KeywordEditor.PcQuality, _ParentIds, isSave, aSeting, false); break;
              case EDelRepeatKeywordType.DeleteMobileQualityMin: GetRepeat(_Index, Sem.KeywordEditor.MobileQuality, _ParentIds, isSave, aSeting); break;
              case EDelRepeatKeywordType.SaveMobileQualityMax: GetRepeat(_Index, Sem.KeywordEditor.MobileQuality, _ParentIds, isSave, aSeting, false); break;
              case EDelRepeatKeywordType.DeletePriceMin: GetRepeat(_Index, Sem.KeywordEditor.Price, _ParentIds, isSave, aSeting); break;
              case EDelRepeatKeywordType.SavePriceMax: GetRepeat(_Index, Sem.KeywordEditor.Price, _ParentIds, isSave, aSeting, false); break;
              case EDelRepeatKeywordType.DeleteDisplayMin: GetRepeat(_Index, Sem.KeywordReportConvertStatis.Display, _ParentIds, isSave, aSeting); break;
              case EDelRepeatKeywordType.DeleteClickMin: GetRepeat(_Index, Sem.KeywordReportConvertStatis.Click, _ParentIds, isSave, aSeting); break;
              case EDelRepeatKeywordType.DeleteCostMin: GetRepeat(_Index, Sem.KeywordReportConvertStatis.Cost, _ParentIds, isSave, aSeting); break;
              case EDelRepeatKeywordType.DeleteCtrMin: GetRepeat(_Index, Sem.KeywordReportConvertStatis.CTR, _ParentIds, isSave, aSeting); break;
              case EDelRepeatKeywordType.DeleteCpcMin: GetRepeat(_Index, Sem.KeywordReportConvertStatis.CPC, _ParentIds, isSave, aSeting); break;
            }
          } catch (Exception ae) {
            // A failure while deduplicating is logged and swallowed, so the flow still reaches
            // UpdateTagRepeat unless the operation is cancelled.
            PSApplication.Logger.Error("去重异常", ae);
          }
          #endregion 4种排序方法
          // Cancelling at this point skips the repeat-flag refresh, and deletions already run stay
          // in place.
          if (aProgress != null && aProgress.IsCancel) {
            return result;
          }
          // Refreshes the repeat marks for every id collected above, including rows that were just
          // deleted or marked deleted.
          BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds);
        }
        return result;
      } catch (Exception ex) {
        PSApplication.Logger.Error("去重异常", ex);
        return result;
      }
    }

    /// <summary>
    /// 获取重复词
    /// </summary>
    /// <param name="_Index"></param>
    /// <param name="sql">排序方式</param>
    /// <param name="ids">关键词id</param>
    /// <param name="isSave">匹配模式  完全</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetRepeat(DBIndex _Index, SqlColumn sql, List<long> ids, bool isSave, EMaterialType aSeting, bool isMin = true) {
      // Always returns 0. The real work is the deletions made by DedupleFromMin or DedupleFromMax
      // once every row has been read.
      int result = 0;
      // _PhrashDic maps each trimmed keyword text to the ids that share its current extreme value,
      // and _PhrashKeyDic holds that extreme value as a string; AnalystKeyWord keeps the two in
      // step.
      ConcurrentDictionary<string, List<long>> _PhrashDic = new ConcurrentDictionary<string, List<long>>();
      ConcurrentDictionary<long, List<long>> _PhrashSaveDic = new ConcurrentDictionary<long, List<long>>();
      ConcurrentDictionary<string, string> _PhrashKeyDic = new ConcurrentDictionary<string, string>();
      Command commandC = BKeywordEditor.GetJoinCommands(new List<SqlColumn> {
        Sem.KeywordEditor.Keyword,
        Sem.KeywordList.PlanId,
        Sem.KeywordList.GroupId,
        Sem.KeywordEditor.Tag,
        Sem.KeywordEditor.Repeat,
        Sem.KeywordEditor.KeywordId,
        Sem.KeywordEditor.LocalStatus,
        Sem.KeywordEditor.RepeatTag,
        sql.Column
      });
      // Reads only the keywords whose ids were collected by DeleteRepeatKeyword.
      commandC.WhereBuilder = Sem.KeywordEditor.KeywordId == ids.ToArray();
      Dictionary<string, List<MSimpleKeyword>> _OriSource = new Dictionary<string, List<MSimpleKeyword>>();
      commandC.ExecuteDataReader(_Index, item => {
        // The trimmed text is the grouping key, so keywords that differ only in outer whitespace
        // count as duplicates. Plan and group are not part of the key, so duplicates are matched
        // across the whole id set.
        string phrash = MyConvert.ToString(item[Sem.KeywordEditor.Keyword]).Trim();
        long planid = MyConvert.ToLong(item[Sem.KeywordList.PlanId], 0);
        long groupid = MyConvert.ToLong(item[Sem.KeywordList.GroupId], 0);
        long tag = MyConvert.ToLong(item[Sem.KeywordEditor.Tag], 0);
        long repeat = MyConvert.ToLong(item[Sem.KeywordEditor.Repeat], 0);
        long keywordId = MyConvert.ToLong(item[Sem.KeywordEditor.KeywordId], 0);
        short LocalStatus = MyConvert.ToShort(item[Sem.KeywordEditor.LocalStatus], 0);
        short RepeatTag = MyConvert.ToShort(item[Sem.KeywordEditor.RepeatTag], 0);
        MSimpleKeyword simpleKeyword = new MSimpleKeyword {
          keywordId = keywordId,
          PlanId = planid,
          GroupId = groupid,
          StandarPhrash = phrash,
          Tag = tag,
          Repeat = repeat,
          LocalStatus = LocalStatus,
          RepeatTag = RepeatTag
        };
        #region 获取重复词
        long idq = keywordId;

        // The compared column falls back to 0 when it cannot be read, so a missing report value
        // ties with a real zero.
        double value = MyConvert.ToDouble(item[sql], 0d);
        // _OriSource keeps every row for each text, while _PhrashDic keeps only the ids at the
        // extreme; the deduplication steps compare the two.
        if (!_OriSource.ContainsKey(phrash)) {
          _OriSource[phrash] = new List<MSimpleKeyword>();
        }
        _OriSource[phrash].Add(simpleKeyword);
        string key = phrash;
        // The number is passed in its default string form; AnalystKeyWord compares these strings
        // to detect ties and parses them back to double otherwise.
        AnalystKeyWord(value + "", idq, key, _PhrashDic.GetOrAdd(key, _ => new List<long>()), _PhrashKeyDic, isMin);
        #endregion
        return true;
      }, 10000, true);
      // Both branches run only after the reader has finished, so every row of a text has been seen
      // before anything is deleted.
      if (isMin) {
        DedupleFromMin(_Index, _OriSource, _PhrashDic, isSave);
        return result;
      }
      DedupleFromMax(_Index, _OriSource, _PhrashDic, isSave);
      return result;
    }

    /// <summary>
    /// 从大到小排序去重
    /// </summary>
    /// <param name="_Index"></param>
    /// <param name="_OriSource">数据原始列表</param>
    /// <param name="_PhrashDic">去掉脚词后的剩余词</param>
    /// <param name="isSave">匹配模式</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void DedupleFromMax(DBIndex _Index, Dictionary<string, List<MSimpleKeyword>> _OriSource, ConcurrentDictionary<string, List<long>> _PhrashDic, bool isSave) {
      // For each text, _PhrashDic holds the ids of the rows sharing the highest value, and every
      // other row of that text is deleted. Example: values 5, 7, 7 for ids a, b, c give the list
      // [b, c]; with isSave both b and c are kept and a is deleted, otherwise only one of b and c
      // is kept.
      foreach (string item in _PhrashDic.Keys) {
        if (_OriSource.TryGetValue(item, out List<MSimpleKeyword> keywords)) {
          var _NeedSave = _PhrashDic[item];
          // Without isSave, a tie at the top keeps a single row: the first id seen, unless some
          // row of this text has Tag 1, in which case the first such row is kept regardless of its
          // value.
          if (!isSave && _PhrashDic[item].Count > 1) {
            long id = _NeedSave[0];
            var sameStantdar = keywords.FindAll(m => m.StandarPhrash == item).ToList().Find(m => m.Tag == 1);
            if (sameStantdar != null) {
              id = sameStantdar.keywordId;
            }
            _NeedSave = new List<long> { id };
          }
          // Rows not in the keep list are deleted. A text whose only row is itself the maximum
          // yields an empty list, and no command is sent.
          List<MSimpleKeyword> _DeleteKeyword = keywords.FindAll(m => !_NeedSave.Contains(m.keywordId));
          if (_DeleteKeyword != null && _DeleteKeyword.Count != 0) {
            DeleteRuple(_Index, _DeleteKeyword);
          }
        }
      }
    }
    /// <summary>
    /// 从小到大排序去重
    /// </summary>
    /// <param name="_Index"></param>
    /// <param name="_OriSource">数据原始列表</param>
    /// <param name="_PhrashDic">去掉脚词后的剩余词</param>
    /// <param name="isSave">匹配模式</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void DedupleFromMin(DBIndex _Index, Dictionary<string, List<MSimpleKeyword>> _OriSource, ConcurrentDictionary<string, List<long>> _PhrashDic, bool isSave) {
      // For each text, _PhrashDic holds the ids sharing the lowest value, and only those rows are
      // candidates. Example: values 3, 3, 8 give two candidates; with isSave nothing is deleted,
      // otherwise the first candidate in read order survives and the other is deleted, while the
      // row with 8 is kept either way. A single lowest row is deleted whatever isSave says,
      // including when it is the text's only row.
      foreach (string item in _PhrashDic.Keys) {
        if (_OriSource.TryGetValue(item, out List<MSimpleKeyword> keywords)) {
          // FindAll keeps the order of _OriSource, so RemoveAt(0) takes the earliest-read
          // candidate off the delete list.
          List<MSimpleKeyword> _DeleteKeyword = keywords.FindAll(m => _PhrashDic[item].Contains(m.keywordId)).ToList();
          if (_DeleteKeyword != null && _DeleteKeyword.Count != 0) {
            if (_DeleteKeyword.Count == 1) {
              DeleteRuple(_Index, _DeleteKeyword);
              continue;
            }
            if (!isSave) {
              _DeleteKeyword.RemoveAt(0);
              DeleteRuple(_Index, _DeleteKeyword);
            }
          }
        }
      }
    }

    /// <summary>
    /// 去重保存
    /// </summary>
    /// <param name="e"></param>
    /// <param name="i"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void DeleteRuple(DBIndex e, List<MSimpleKeyword> i) {
      // Rows with Tag 1 are removed from the editor table together with their Tag rows of
      // DataTypes 5. Any other row is marked deleted by UpdateToDeleteCommand and gets an inserted
      // Tag record of type Delete that carries its group, plan and local status.
      List<long> deletes = new List<long>();
      List<Command> list_command = new List<Command>();
      foreach (MSimpleKeyword dekeyword in i) {
        if (dekeyword.Tag == 1) {
          // The deletes list accumulates across items, so each Tag delete covers every Tag 1 id
          // seen so far in this call, not only the current one.
          deletes.Add(dekeyword.keywordId);
          list_command.Add(Sem.KeywordEditor.Delete(Sem.KeywordEditor.KeywordId == dekeyword.keywordId));
          list_command.Add(Sem.Tag.Delete(Sem.Tag.Id == deletes.ToArray() & Sem.Tag.DataTypes == 5));
          // All commands share list_command, and each item passes 10000 to BTag.ExequteCommand;
          // the call with 0 after the loop hands over whatever the list still holds.
          BTag.ExequteCommand(list_command, e, 10000);
          continue;
        } else {
          list_command.Add(BKeywordEditor.UpdateToDeleteCommand(new List<long> { dekeyword.keywordId }));
          list_command.Add(Sem.Tag.Insert(BTag.GetParameter(dekeyword.keywordId, dekeyword.GroupId, dekeyword.PlanId, ETagType.Delete, ELocalMateriayType.Keyword, dekeyword.LocalStatus, "")));
          BTag.ExequteCommand(list_command, e, 10000);
        }
      }
      BTag.ExequteCommand(list_command, e, 0);
    }
    /// <summary>
    /// 分析关键词 算出最大
    /// </summary>
    /// <param name="item"></param>
    /// <param name="idq"></param>
    /// <param name="key"></param>
    /// <param name="_ZAddKeyId"></param>
    /// <param name="_PhrashKeyDic"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void AnalystKeyWord(string item, long idq, string key, List<long> _ZAddKeyId,
        ConcurrentDictionary<string, string> _PhrashKeyDic, bool isMin) {
      // Keeps, for one text, the extreme value and the ids that reach it. An equal value string
      // adds the id; a value beyond the extreme (smaller when isMin, otherwise not smaller)
      // replaces the list with this id alone; anything else is ignored. Example with isMin and
      // values 5, 3, 3, 7 for ids a, b, c, d: the list becomes [a], then [b], then [b, c], and 7
      // leaves [b, c].
      try {
        if (item == null) {
          item = "101.01";
        }
        string value = string.Empty;
        if (_PhrashKeyDic.ContainsKey(key)) {
          value = _PhrashKeyDic[key];
        }
        // The first id for a text sets the stored value. String equality counts as a tie, so the
        // numeric parse below runs only when the strings differ.
        if (!_PhrashKeyDic.ContainsKey(key) || value.Equals(item)) {
          _ZAddKeyId.Add(idq);
          _PhrashKeyDic[key] = item;
        } else {
          // A string that cannot be parsed is read as 0.
          double oldvalue = MyConvert.ToDouble(value, 0);
          double newvalue = MyConvert.ToDouble(item, 0);
          // ismin is true when the new value is strictly smaller; matching it against isMin
          // selects the new value as the extreme for the chosen direction.
          bool ismin = oldvalue > newvalue;
          string needValue = value;
          if (ismin == isMin) {
            needValue = item;
          }
          // Only a changed extreme resets the list, which the current id then starts afresh.
          if (!needValue.Equals(value)) {
            _PhrashKeyDic[key] = needValue;
            _ZAddKeyId.Clear();
            _ZAddKeyId.Add(idq);
          }
        }
      } catch (Exception ex) {
        // Errors are logged and not rethrown, so one bad row does not stop the reader.
        PSApplication.Logger.Error("获取重复词异常", ex);
      }
    }

    #endregion
    #region 删除关键词
    /// <summary>
    /// Deletes every keyword of one group, selected by KeywordList.GroupId, and always returns 0.
    /// Rows with Tag 1 are removed together with their DataTypes 5 Tag rows. Other rows are marked
    /// deleted and get a Delete Tag record stamped with ELocalStatus.Add instead of the row's own
    /// local status.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int DeleteKeywordByParent(long acc, long aSourceGroupId, Progress aProgress = null) {
      int result = 0;
      try {
        if (aProgress != null && aProgress.IsCancel) {
          return 0;
        }
        DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
        Command commandC = BKeywordEditor.GetJoinCommand(new List<SqlColumn> {
          Sem.KeywordList.PlanId,
          Sem.KeywordList.GroupId,
          Sem.KeywordEditor.Tag,
          Sem.KeywordEditor.KeywordId,
          Sem.KeywordEditor.LocalStatus,
          Sem.KeywordEditor.RepeatTag
        });
        commandC.WhereBuilder = Sem.KeywordList.GroupId == aSourceGroupId;
        var commands = new List<Command>();
        var i = 0;
        commandC.ExecuteDataReader(_Index, item => {
          long planid = MyConvert.ToLong(item[Sem.KeywordList.PlanId], 0);
          long groupid = MyConvert.ToLong(item[Sem.KeywordList.GroupId], 0);
          long tag = MyConvert.ToLong(item[Sem.KeywordEditor.Tag], 0);
          long keywordId = MyConvert.ToLong(item[Sem.KeywordEditor.KeywordId], 0);
          if (tag == 1) {
            commands.Add(Sem.KeywordEditor.Delete(Sem.KeywordEditor.KeywordId == keywordId));
            commands.Add(Sem.Tag.Delete(Sem.Tag.Id == keywordId & Sem.Tag.DataTypes == 5));
          } else {
            commands.Add(BKeywordEditor.UpdateToDeleteCommand(new List<long> { keywordId }));
            commands.Add(Sem.Tag.Insert(BTag.GetParameter(keywordId, groupid, planid, ETagType.Delete, ELocalMateriayType.Keyword, ELocalStatus.Add, "")));
          }
          i++;
          // Commands are flushed and progress is reported every 500 rows; this method itself tests
          // the cancel flag only before and after the loop.
          if (i % 500 == 0) {
            BTag.ExequteCommand(commands, _Index, 0);
            BTag.Report(aProgress, YeZ0k3PYMf, ref i, 0);
          }
          return true;
        }, 10000, true);
        // Flushes the rows left over after the last full batch of 500 and reports progress once
        // more.
        BTag.ExequteCommand(commands, _Index, 0);
        BTag.Report(aProgress, YeZ0k3PYMf, ref i, 0);
        // After a cancel the deletions stay in place, but the group's repeat flags are not
        // refreshed.
        if (aProgress != null && aProgress.IsCancel) {
          return result;
        }
        BKeywordEditor.UpdateTagRepeat(_Index, aSourceGroupId);
        return result;
      } catch (Exception ex) {
        PSApplication.Logger.Error("去重异常", ex);
        return result;
      }
    }
    #endregion
    #region 从其他层级天界关键词
    /// <summary>
    /// Re-creates the selected keywords of an account as ReAdd rows. When the account's entry in
    /// AllAccountAndUser has HaveWord 0, each row is deleted and inserted again with its fields
    /// copied, LocalStatus ReAdd and a fresh AddDate. The out planid lists the distinct plans of
    /// all rows read, whether re-added or not, and stays empty when the call is cancelled or fails.
    /// The return value is always 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int DeleteReAddKeyword(long acc, GetExSelectedModel list, out List<long> planid, Progress aProgress = null) {
      int result = 0;
      planid = new List<long>();
      try {
        // && binds tighter than ||, so the method returns early when cancelled, or when the
        // account is not in the selection and the selection is not in except mode.
        if (aProgress != null && aProgress.IsCancel || !list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected) {
          return 0;
        }
        List<long> _plan = new List<long>();
        DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
        List<SqlColumn> sqls = new List<SqlColumn>();
        sqls.AddRange(mAllColumn);
        sqls.AddRange(PWw0QR5Ie7);
        Command commandC = BKeywordEditor.GetJoinCommand(sqls);
        commandC.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, list);
        var _Command = new List<Command>();
        var i = 0;
        commandC.ExecuteDataReader(_Index, item => {
          long planId = MyConvert.ToLong(item[Sem.KeywordEditor.PlanId], 0);
          long groupId = MyConvert.ToLong(item[Sem.KeywordEditor.GroupId], 0);
          string keyword = MyConvert.ToString(item[Sem.KeywordEditor.Keyword]);
          double price = MyConvert.ToDouble(item[Sem.KeywordEditor.Price], 0);
          short pcQuality = MyConvert.ToShort(item[Sem.KeywordEditor.PcQuality], 0);
          short pausefromurl = MyConvert.ToShort(item[Sem.KeywordEditor.PauseFromUrl], 0);
          short mobileQuality = MyConvert.ToShort(item[Sem.KeywordEditor.MobileQuality], 0);
          short pausefrommaterial = MyConvert.ToShort(item[Sem.KeywordEditor.PauseFromMaterial], 0);
          short pause = MyConvert.ToShort(item[Sem.KeywordEditor.Pause], 0);
          long tag = MyConvert.ToLong(item[Sem.KeywordEditor.Tag], 0);
          long keywordId = MyConvert.ToLong(item[Sem.KeywordEditor.KeywordId], 0);
          short localstatus = MyConvert.ToShort(item[Sem.KeywordEditor.LocalStatus], 0);
          _plan.Add(planId);
          // The account lookup runs once per row. When no entry matches, or HaveWord is not 0, the
          // row is only counted and its plan recorded.
          var tempx = MyModel.Instance.AllAccountAndUser.Find(m => m.Acc == acc);
          if (tempx != null && tempx.HaveWord == 0) {
            localstatus = ELocalStatus.ReAdd;
            // The delete is queued ahead of the insert, so in command order the old row is removed
            // before its copy is written.
            _Command.Add(
Sem.KeywordEditor.Delete(Sem.KeywordEditor.KeywordId == keywordId));
            _Command.Add(
              Sem.KeywordEditor.Insert(
                Sem.KeywordEditor.GroupId.Set(groupId),
                Sem.KeywordEditor.PlanId.Set(planId),
                Sem.KeywordEditor.UserId.Set(MyModel.Instance.AllAccountAndUser.Find(m => m.Acc == acc).UserId),
                false, false,
                Sem.KeywordEditor.Acc.Set(acc),
                Sem.KeywordEditor.Keyword.Set(keyword),
                Sem.KeywordEditor.Price.Set(price),
                Sem.KeywordEditor.PauseFromUrl.Set(pausefromurl),
                Sem.KeywordEditor.PcQuality.Set(pcQuality),
                Sem.KeywordEditor.MobileQuality.Set(mobileQuality),
                Sem.KeywordEditor.PauseFromMaterial.Set(pausefrommaterial),
                Sem.KeywordEditor.Pause.Set(pause),
                Sem.KeywordEditor.Tag.Set(tag), Sem.KeywordEditor.LocalStatus.Set(localstatus), Sem.KeywordEditor.KeywordId.Set(keyword, 0), Sem.KeywordEditor.AddDate.Set(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                ));
          }
          i++;
          if (i % 500 == 0) {
            BTag.ExequteCommand(_Command, _Index, 0);
            BTag.Report(aProgress, iT00Hn96sV, ref i, 0);
          }
          return true;
        }, 10000, true);
        BTag.ExequteCommand(_Command, _Index, 0);
        BTag.Report(aProgress, iT00Hn96sV, ref i, 0);
        // SetUUID runs for the account after the final flush, before the cancel check, so it also
        // runs when the operation is cancelled.
        AddMaterialID.SetUUID(acc);
        if (aProgress != null && aProgress.IsCancel) {
          return 0;
        }
        _plan = _plan.Distinct().ToList();
        planid.AddRange(_plan);
        return result;
      } catch (Exception ex) {
        PSApplication.Logger.Error("从其他层级添加关键词异常", ex);
        return result;
      }
    }
    #endregion

    #region 其他接口
    /// <summary>
    /// 保存
    /// </summary>
    /// <param name="acc"></param>
    /// <param name="aOldGroupId"></param>
    /// <param name="aNewGroupId"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SaveKeyword(long acc, long aOldGroupId, long aNewGroupId, long aNewPlanId) {
      // Copies a group's keywords into a new group and plan, setting the current user, LocalStatus
      // Add and a Tag from BTag.TagUpdateAdd, after first calling DeleteKeyword on the originals.
      // There is no batching, progress or exception handling here, so errors reach the caller.
      DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
      // The (long) cast unboxes the reader value directly, so the KeywordId column must come back
      // as Int64.
      var lists = Sem.KeywordList.Select(Sem.KeywordList.KeywordId).Where(Sem.KeywordList.GroupId == aOldGroupId).ExecuteDataReader(_Index).Read().Select(m => (long)m[Sem.KeywordList.KeywordId]).ToList();
      // Unlike the overload that takes a Progress, DeleteKeyword runs before the rows to copy are
      // read, so the select sees the editor rows as DeleteKeyword leaves them.
      DeleteKeyword(acc, lists, null, false);
      List<Command> _Command = new List<Command>();
      Command commandC = Sem.KeywordEditor.Select(mAllColumn.ToArray()).Where(Sem.KeywordEditor.KeywordId == lists.ToArray());
      commandC.WhereBuilder = Sem.KeywordEditor.KeywordId == lists.ToArray();
      _Command = new List<Command>();
      commandC.ExecuteDataReader(_Index, item => {
        // Price falls back to 101.01 when it cannot be read, and the new KeywordId value is built
        // from the trimmed keyword text.
        _Command.Add(
          Sem.KeywordEditor.Insert(
            Sem.KeywordEditor.GroupId.Set(aNewGroupId),
            Sem.KeywordEditor.UserId.Set(MyModel.Instance.User.UserId),
            Sem.KeywordEditor.PlanId.Set(aNewPlanId),
            false, false,
            Sem.KeywordEditor.Acc.Set(acc),
            Sem.KeywordEditor.Keyword.Set(MyConvert.ToString(item[Sem.KeywordEditor.Keyword])),
            Sem.KeywordEditor.Repeat.Set(MyConvert.ToInt(item[Sem.KeywordEditor.Repeat], 0)),
            Sem.KeywordEditor.Price.Set(MyConvert.ToDouble(item[Sem.KeywordEditor.Price], 101.01d)),
            Sem.KeywordEditor.PauseFromUrl.Set(MyConvert.ToShort(item[Sem.KeywordEditor.PauseFromUrl], 0)),
            Sem.KeywordEditor.MobileQuality.Set(MyConvert.ToShort(item[Sem.KeywordEditor.MobileQuality], 0)),
            Sem.KeywordEditor.MobileQualityNumber.Set(MyConvert.ToShort(item[Sem.KeywordEditor.MobileQualityNumber], 0)),
            Sem.KeywordEditor.PauseFromMaterial.Set(MyConvert.ToShort(item[Sem.KeywordEditor.PauseFromMaterial], 0)),
            Sem.KeywordEditor.Pause.Set(MyConvert.ToShort(item[Sem.KeywordEditor.Pause], 0)),
            Sem.KeywordEditor.Tag.Set(BTag.TagUpdateAdd(MyConvert.ToLong(item[Sem.KeywordEditor.Tag], 0))),
            Sem.KeywordEditor.LocalStatus.Set(ELocalStatus.Add),
            Sem.KeywordEditor.OfflineId.Set(MyConvert.ToInt(item[Sem.KeywordEditor.OfflineId], 0)),
            Sem.KeywordEditor.KeywordId.Set(MyConvert.ToString(item[Sem.KeywordEditor.Keyword]).Trim()),
            Sem.KeywordEditor.AddDate.Set(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
          ));
        return true;
      }, 10000, true);
      // All inserts are sent in one call after the reader finishes.
      BTag.ExequteCommand(_Command, _Index, 0);
    }
    /// <summary>
    /// Copies the group's keywords to the new group and plan like the other overload, but in
    /// 500-row batches with progress reporting. The originals are deleted only after the copy, so a
    /// cancel leaves both the copies and the originals in place. Exceptions are logged, not
    /// rethrown.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SaveKeyword(long acc, long aOldGroupId, long aNewGroupId, long aNewPanId, Progress aProgress) {
      try {
        if (aProgress != null && aProgress.IsCancel) {
          return;
        }
        var i = 0;
        DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
        var lists = Sem.KeywordList.Select(Sem.KeywordList.KeywordId).Where(Sem.KeywordList.GroupId == aOldGroupId).ExecuteDataReader(_Index).Read().Select(m => (long)m[Sem.KeywordList.KeywordId]).ToList();
        Command commandC = Sem.KeywordEditor.Select(mAllColumn.ToArray()).Where(Sem.KeywordEditor.KeywordId == lists.ToArray());
        commandC.WhereBuilder = Sem.KeywordEditor.KeywordId == lists.ToArray();
        List<Command> _Command = new List<Command>();
        commandC.ExecuteDataReader(_Index, item => {
          _Command.Add(
            Sem.KeywordEditor.Insert(
              Sem.KeywordEditor.GroupId.Set(aNewGroupId),
              Sem.KeywordEditor.UserId.Set(MyModel.Instance.User.UserId),
              Sem.KeywordEditor.PlanId.Set(aNewPanId),
              false, false,
              Sem.KeywordEditor.Acc.Set(acc),
              Sem.KeywordEditor.Keyword.Set(MyConvert.ToString(item[Sem.KeywordEditor.Keyword])),
              Sem.KeywordEditor.Repeat.Set(MyConvert.ToInt(item[Sem.KeywordEditor.Repeat], 0)),
              Sem.KeywordEditor.Price.Set(MyConvert.ToDouble(item[Sem.KeywordEditor.Price], 101.01d)),
              Sem.KeywordEditor.PauseFromUrl.Set(MyConvert.ToShort(item[Sem.KeywordEditor.PauseFromUrl], 0)),
              Sem.KeywordEditor.MobileQuality.Set(MyConvert.ToShort(item[Sem.KeywordEditor.MobileQuality], 0)),
              Sem.KeywordEditor.MobileQualityNumber.Set(MyConvert.ToShort(item[Sem.KeywordEditor.MobileQualityNumber], 0)),
              Sem.KeywordEditor.PauseFromMaterial.Set(MyConvert.ToShort(item[Sem.KeywordEditor.PauseFromMaterial], 0)),
              Sem.KeywordEditor.Pause.Set(MyConvert.ToShort(item[Sem.KeywordEditor.Pause], 0)),
              Sem.KeywordEditor.Tag.Set(BTag.TagUpdateAdd(MyConvert.ToLong(item[Sem.KeywordEditor.Tag], 0))),
              Sem.KeywordEditor.LocalStatus.Set(ELocalStatus.Add),
              Sem.KeywordEditor.OfflineId.Set(MyConvert.ToInt(item[Sem.KeywordEditor.OfflineId], 0)),
              Sem.KeywordEditor.KeywordId.Set(MyConvert.ToString(item[Sem.KeywordEditor.Keyword]).Trim()),
              Sem.KeywordEditor.AddDate.Set(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
            ));
          i = i + 1;
          if (i % 500 == 0) {
            BTag.ExequteCommand(_Command, _Index, 0);
            BTag.Report(aProgress, a5u079h9Pa, ref i, 0);
          }
          return true;
        }, 10000, true);
        BTag.ExequteCommand(_Command, _Index, 0);
        BTag.Report(aProgress, a5u079h9Pa, ref i, 0);
        // SetUUID runs before the cancel check, so it happens even when the operation is
        // cancelled.
        AddMaterialID.SetUUID(acc);
        if (aProgress != null && aProgress.IsCancel) {
          return;
        }
        DeleteKeyword(acc, lists, null, false);
      } catch (Exception ex) {
        PSApplication.Logger.Error("继承失败", ex);
      }
    }
    #endregion
    #region 修改单一关键词 批量修改
    /// <summary>
    /// 修改单一关键词
    /// </summary>
    /// <param name="accId"></param>
    /// <param name="aColumn"></param>
    /// <param name="aValue"></param>
    /// <param name="aProgress"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int UpdataEditor(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> groupids, out List<long> planids) {
      // Sets one column to one value for every selected keyword of the account, stamping
      // LastModifyDate and updating Tag through BTag.TagUpdate, in 500-row batches. Returns 1 on
      // completion, and 0 when cancelled, when the account is outside the selection, or on error.
      // groupids and planids receive the distinct groups and plans touched, and they are filled
      // even when a cancel after the loop makes the method return 0.
      groupids = new List<long>();
      planids = new List<long>();
      try {
        List<long> _planIds = new List<long>();
        List<long> _groupIds = new List<long>();
        if ((aProgress != null && aProgress.IsCancel) || !isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected) {
          return 0;
        }
        var checkresult = KeywordValid.ValidColumn(aColumn, aValue, accId);
        DBIndex _Index = DBKeyHelper.GetTableIndex(accId);
        ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
        if (aProgress != null && aProgress.IsCancel) {
          return 0;
        }
        List<SqlColumn> sqlColumns = new List<SqlColumn> { aColumn };
        // ReferenceEquals adds PriceType only when the exact Price column instance is passed.
        if (ReferenceEquals(aColumn, Sem.KeywordEditor.Price)) {
          sqlColumns.Add(Sem.KeywordEditor.PriceType);
        }
        // The callback reads KeywordId, GroupId, PlanId, LocalStatus and Tag, so the query built
        // by GetCommand must return these as well as the listed columns.
        Command commandC = GetCommand(sqlColumns, accId, isExselect);
        List<Command> _Command = new List<Command>();
        int? status = null;
        // Only a Pause edit sets status: a value of 0 gives 401 and any other value gives 402. For
        // every other column status stays null, and it is passed together with the row's current
        // LocalStatus.
        if (aColumn.Name.Equals(Sem.KeywordEditor.Pause.Name)) {
          if (MyConvert.ToShort(aValue, 0) == 0) {
            status = 401;
          } else {
            status = 402;
          }
        }
        int i = 0;
        commandC.ExecuteDataReader(_Index, item => {
          long keywordId = MyConvert.ToLong(item[Sem.KeywordEditor.KeywordId], 0);
          long g_groupid = MyConvert.ToLong(item[Sem.KeywordList.GroupId], 0);
          long g_planid = MyConvert.ToLong(item[Sem.KeywordList.PlanId], 0);
          _planIds.Add(g_planid);
          _groupIds.Add(g_groupid);
          _ParentIds.Add(keywordId);
          List<Command> listCommand = new List<Command>();
          // Each row gets its own update keyed by KeywordId. LastModifyDate takes DateTime.Now
          // through MyConvert.ToString, unlike the fixed yyyy-MM-dd HH:mm:ss format used for
          // AddDate elsewhere in this class.
          listCommand.Add(Sem.KeywordEditor.Update(Sem.KeywordEditor.LocalStatus.Set(status, MyConvert.ToShort(item[Sem.KeywordEditor.LocalStatus], 0)), aColumn.Set(aValue), Sem.KeywordEditor.LastModifyDate.Set(MyConvert.ToString(DateTime.Now)),
              Sem.KeywordEditor.Tag.Set(BTag.TagUpdate(MyConvert.ToLong(item[Sem.KeywordEditor.Tag], 0)))).Where(Sem.KeywordEditor.KeywordId == keywordId));
          _Command.AddRange(listCommand);
          i++;
          if (i % 500 == 0) {
            BTag.ExequteCommand(_Command, _Index, 0);
            BTag.Report(aProgress, a5u079h9Pa, ref i, 0);
          }
          return true;
        }, 10000, true);
        BTag.ExequteCommand(_Command, _Index, 0);
        BTag.Report(aProgress, a5u079h9Pa, ref i, 0);
        groupids.AddRange(_groupIds);
        planids.AddRange(_planIds);
        // Every row adds its group and plan, so duplicates are removed once after the loop.
        groupids = groupids.Distinct().ToList();
        planids = planids.Distinct().ToList();
        if (aProgress != null && aProgress.IsCancel) {
          return 0;
        }
        // Only an edit to the Keyword column triggers UpdateTagRepeat, and only for the ids just
        // updated.
        if (aColumn.Name.Equals(Sem.KeywordEditor.Keyword.Name)) {
          BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
        }
        return 1;
      } catch (Exception ex) {
        PSApplication.Logger.Error("单一关键词修改异常", ex);
        return 0;
      }
    }
    #endregion
  }
}
