/*
 * Creates and edits locally stored plan records in an account's database. Add_auto inserts a new
 * plan under a group with fixed bid, targeting, schedule and status values, plus its companion
 * rows, list row and tag row, in one ExecuteNonQuery call. EditNegativeWords and UpdataEditor
 * share one path: select the chosen plans, build update commands per row inside an
 * ExecuteDataReader callback, then run the queued commands through BCommandHelper.ExCommand with
 * the progress object and a row count. Cancellation on the progress object is checked before
 * reading, inside the row callback and after execution; a cancelled run returns 0. After writing,
 * the repeat tags of the affected group or parent ids are recalculated through
 * BPlanEditor.UpdateTagRepeat.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using BidType = QuaveNor.Feed.Lanmenia.Model.BidType;
using Targeting = QuaveNor.Feed.Lanmenia.Model.Targeting;
using ScheduleType = QuaveNor.Feed.Lanmenia.Model.ScheduleType;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// Builds a default plan for the given group and returns its new local id, or 0 if any step
        /// throws. The plan is stored paused, with validation results serialized into LocalStatus,
        /// so it can be completed and checked later.
        /// </summary>
        public static long Add_auto(Int64 accId, Int64 groupId, string planname, EDeliveryMode eDeliveryMode = EDeliveryMode.smart)
        {
            try
            {
                int counter = 0;
                // ValidObjective may return null when it has nothing to report, so the bid results
                // below are either appended to its list or become the list themselves.
                var result = PlanValid.ValidObjective(accId, new QuaveNor.Feed.Lanmenia.Model.Objective(), EObjectiveType.web_universal, EOptTarget.PromotionWords);
                if (result != null)
                {
                    // The bid validated here uses the same Bid, OptBid and SkipFirstStage values
                    // written to the bid row further down, so the stored status matches what is
                    // inserted.
                    result.AddRange(PlanValid.ValidBid(new BidType()
                    {
                        Bid = 0.45,
                        OptBid = 1,
                        SkipFirstStage = 1
                    }, accId, "114180", eDeliveryMode, EOptTarget.PromotionWords));
                }
                else
                {
                    result = PlanValid.ValidBid(new BidType()
                    {
                        Bid = 0.45,
                        OptBid = 1,
                        SkipFirstStage = 1
                    }, accId, "114180", eDeliveryMode, EOptTarget.PromotionWords);
                }
                // A different common validation code is added depending on whether the earlier
                // checks produced a list or returned null, so LocalStatus is never an empty or
                // null list.
                if (result != null)
                {
                    result.Add(ValidCommon.GetValidCommon(9020064, PlanEditor.ConvertInfoType.Name));
                }
                else
                {
                    result = new List<ValidResult>()
                    {
                        ValidCommon.GetValidCommon(9020066,PlanEditor.ConvertInfoType.Name)
                    };
                }
                // Every read and write below uses this account-specific database index.
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                // The new id is allocated before any insert because it keys the objective, bid,
                // targeting, plan, list and tag rows alike.
                long _PlanId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Plan);
                // The group's objective type is read as a nullable int; a missing value still
                // produces a plan, with a null Type and the fallback platform keyword.
                Command _ObjectiveCommand = GroupEditor.Select(GroupEditor.ObjectiveType);
                _ObjectiveCommand.WhereBuilder = GroupEditor.GroupId == groupId;
                var _ObjectiveType = MyConvert.ToNullableInt(_ObjectiveCommand.ExecuteScalar(_Index));
                List<Command> _List = new List<Command>();
                // Companion rows are created now, even if empty, so later edits find a row for
                // this plan id in each table.
                _List.Add(PlanEditorObjective.Insert(PlanEditorObjective.PlanId == _PlanId));
                // BidStagePrice is written here but was not part of the validated BidType above.
                _List.Add(PlanEditorBidType.Insert(PlanEditorBidType.PlanId == _PlanId,
                                                   PlanEditorBidType.Bid == 0.45,
                                                   PlanEditorBidType.OptBid == 1,
                                                   PlanEditorBidType.BidStagePrice == 1,
                                                   PlanEditorBidType.SkipFirstStage == 1));
                _List.Add(PlanEditorTargeting.Insert(PlanEditorTargeting.PlanId == _PlanId));
                // Targeting is stored as a JSON array with a single entry, not as one object.
                string _Target = MyJson.SerializeObject(new Targeting[]
                {
                    new Targeting()
                    {
                        // Platform and platformKeyword both take the same GetPlatformKeyword
                        // result, derived from the group's objective type.
                        AllRegion = ERegionType.PreciseLocation,
                        allRegionKeyword = 1,
                        Gender= EGender.Unlimited,
                        Age = "114180",
                        NetworkEnv = "124606",
                        AudienceTargeting = EAudienceTargeting.Unlimited,
                        Platform = GetPlatformKeyword(_ObjectiveType),
                        platformKeyword = GetPlatformKeyword(_ObjectiveType),
                    }
                });
                // The schedule starts now and runs to a fixed far end date. It has seven entries,
                // weeks 1 to 7, and each entry has 24 hourly flags that are all set to 1.
                ScheduleType _Schedule = new ScheduleType()
                {
                    StartDate = DateTime.Now,
                    EndDate = new DateTime(2099, 1, 1),
                    Schedule = new PlanSchedule[]
                    {
                        new PlanSchedule()
                        {
                            Week =1,
                            Hour = new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1},
                        },
                        new PlanSchedule()
                        {
                            Week =2,
                            Hour = new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1},
                        },
                        new PlanSchedule()
                        {
                            Week =3,
                            Hour = new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1},
                        },
                        new PlanSchedule()
                        {
                            Week =4,
                            Hour = new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1},
                        },
                        new PlanSchedule()
                        {
                            Week =5,
                            Hour = new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1},
                        },
                        new PlanSchedule()
                        {
                            Week =6,
                            Hour = new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1},
                        },
                        new PlanSchedule()
                        {
                            Week =7,
                            Hour = new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1},
                        }
                    }
                };

                // The plan row stores the serialized validation results as LocalStatus, a repeat
                // tag hashed from the plan name, the group's objective type and the schedule array
                // as JSON; its start and end dates come from the schedule object built above.
                _List.Add(PlanEditor.Insert(PlanEditor.PlanId == _PlanId,
                                            PlanEditor.PlanName == planname,
                                            PlanEditor.EditorTag == 1,
                                            PlanEditor.RepeatTag == 0,
                                            PlanEditor.Repeat == MyMD5.GetRepeatTag(planname),
                                            PlanEditor.LocalStatus == MyJson.SerializeObject(result),
                                            PlanEditor.Type == _ObjectiveType,
                                            PlanEditor.Pause == 1,
                                            PlanEditor.State == 4,
                                            PlanEditor.OptTarget == 3,
                                            PlanEditor.Delivery == 3,
                                            PlanEditor.TrackArgs == "1,3,cc",
                                            PlanEditor.Targetings == _Target,
                                            PlanEditor.Budget == -1,
                                            PlanEditor.StartDate == _Schedule.StartDate,
                                            PlanEditor.EndDate == _Schedule.EndDate,
                                            PlanEditor.ChargeType == 1,
                                            PlanEditor.Schedule == MyJson.SerializeObject(_Schedule.Schedule),
                                            PlanEditor.ComponentFlag == 1,
                                            PlanEditor.EnableAnxt == 0,
                                            PlanEditor.CpcBid == 12.6,
                                            PlanEditor.ConvertInfoType == Value.Null));
                // Links the new plan to its group in the plan list table.
                _List.Add(BPlanList.InsertCommand(_PlanId, groupId, planname));
                // Records an Add tag for the plan under its group, carrying the same serialized
                // validation results.
                _List.Add(BTag.InsertTagCommand(BTag.GetParameter(_PlanId, groupId, _PlanId, ETagType.Add, ELocalMateriayType.Plan, MyJson.SerializeObject(result))));
                // All inserts queued above are passed to ExecuteNonQuery in a single call, after
                // every command has been built.
                Operation.ExecuteNonQuery(_Index, _List.ToArray());
                Interlocked.Increment(ref counter);
                // The group's repeat tags are recalculated only after the insert, so the new plan
                // name takes part in the comparison.
                BPlanEditor.UpdateTagRepeat(_Index, groupId);
                counter++;
                return _PlanId;
            }
            catch (Exception ex)
            {
                // Any failure, including one during validation or id allocation, is logged and
                // reported to the caller as id 0.
                AppLogger.Logger.Error("保存自动创建报错", ex);
                return 0L; ;
            }
        }

        /// <summary>
        /// Maps a group objective type to a platform keyword resource string. Types 2 and 4 each
        /// have their own message, while null, 1 and every other value share the same fallback
        /// message, which is also returned if the lookup throws.
        /// </summary>
        private static string GetPlatformKeyword(int? aObjectiveType)
        {
            try
            {
                if (!aObjectiveType.HasValue)
                    return StringResources.StringLookup.GetMessage(32130);
                switch (aObjectiveType.Value)
                {
                    case 2:
                        return StringResources.StringLookup.GetMessage(32120);
                    case 4:
                        return StringResources.StringLookup.GetMessage(32110);
                    case 1:
                        return StringResources.StringLookup.GetMessage(32130);
                    default:
                        return StringResources.StringLookup.GetMessage(32130);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(181264), ex);
                return StringResources.StringLookup.GetMessage(32130);
            }
        }

        /// <summary>
        /// Applies a batch negative-word edit to the selected plans and returns the ids collected
        /// while building commands through aPLanIds. Updates are only queued while reading and are
        /// executed together after the read ends.
        /// </summary>
        public static int EditNegativeWords(long accId, GetExSelectedModel aIds, object aValue, Prilarix.Common.Progress aProgress, out List<long> aPLanIds)
        {
            int _SuccessCount = 0;
            aPLanIds = new List<long>();
            try
            {
                // An already cancelled run returns before opening a connection.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                // Any value that is not an MNegativeWords model makes the call a no-op with an
                // empty id list.
                var words = aValue as MNegativeWords;
                if (words == null)
                    return _SuccessCount;
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                // The reader below reads fields by position, so this column order must be kept: 0
                // and 1 are the stored word lists, 2 the group delivery mode, 4 PlanEditor.PlanId
                // and 5 PlanList.GroupId.
                List<SqlColumn> _Column = new List<SqlColumn>()
                {
                    PlanEditor.NegativeWords,
                    PlanEditor.ExactNegativeWords,
                    GroupEditor.DeliveryMode,
                    PlanEditor.LocalStatus,
                    PlanEditor.PlanId,
                    Prilarix.Data.V3.HuiChuan.PlanList.GroupId,
                    PlanEditor.EditorTag,
                    PlanEditor.RepeatTag
                };
                Command _Command = PlanEditor.Select(_Column.ToArray());
                // A ConcurrentBag collects the ids inside the reader callback, and they are copied
                // into the out list after execution.
                ConcurrentBag<long> planids = new ConcurrentBag<long>();
                _Command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, PlanEditor.PlanId, aIds);
                List<Command> _UpdateCommands = new List<Command>();
                var _progresscount = 0;
                // The callback runs once per row. Returning false stops the read on cancellation,
                // while returning true moves on to the next row.
                _Command.ExecuteDataReader(_Index, _Item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return false;
                    var _ENegativeWords = _Item.GetString(0);
                    var _EExactNegativeWords = _Item.GetString(1);
                    var _DeliveryMode = _Item.GetNullableInt(2);
                    // _AddID holds column 4 (PlanEditor.PlanId) and _PlanId holds column 5
                    // (PlanList.GroupId), as listed above.
                    var _AddID = _Item.GetInt64(4);
                    var _PlanId = _Item.GetInt64(5);
                    List<Parameter> _Parameters = new List<Parameter>();
                    // The payload holds two JSON lists: index 0 for the regular negative words and
                    // index 1 for the exact ones. A null payload means building failed, so this
                    // row gets no update and reading continues.
                    string[] _LocalStatus = BuildNegativeWordsPayload(words, _ENegativeWords, _EExactNegativeWords, out int _NegativeWordsCount, out int _ExactNegativeWordsCount);
                    if (_LocalStatus == null)
                        return true;

                    // The count columns come from the same lists that were serialized into the
                    // payload.
                    _Parameters.Add(PlanEditor.NegativeWords == _NegativeWordsCount);
                    _Parameters.Add(PlanEditor.ExactNegativeWords == _ExactNegativeWordsCount);
                    _Parameters.Add(PlanEditor.LocalStatus == _LocalStatus[0]);

                    // For standard delivery mode, StandardNegativeWords is also written as the two
                    // stored JSON strings joined with no separator. These are the values read from
                    // the row, not the newly built lists.
                    if (_DeliveryMode == (int)EDeliveryMode.standard)
                        _Parameters.Add(PlanEditor.StandardNegativeWords == string.Join("", _ENegativeWords, _EExactNegativeWords));

                    _Parameters.Add(PlanEditor.LocalStatus == _LocalStatus[0]);
                    _Parameters.Add(PlanEditor.LocalStatus == _LocalStatus[1]);

                    // Wraps the row's parameters into update commands keyed by the ids read above
                    // and appends them to _UpdateCommands.
                    BCommandHelper.AddCommand(_UpdateCommands, _Parameters, _PlanId, _AddID, Prilarix.Data.V3.HuiChuan.PlanList.PlanId == _PlanId);

                    // This count is what ExCommand receives for progress, so it counts only rows
                    // that produced commands.
                    _progresscount++;
                    planids.Add(_PlanId);
                    return true;
                }, 10000, true);
                // The queued updates run only after the whole read has finished, so no row is
                // written while the reader is still open.
                BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, CommandTagPrimary, _progresscount);
                aPLanIds.AddRange(planids);
                // A cancellation seen after execution still returns 0, even though aPLanIds has
                // already been filled.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量编辑关键词报出异常", ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Works out the new regular and exact negative-word lists for one plan and returns them as
        /// two JSON strings, regular first. On any exception both counts are set to 0 and null is
        /// returned.
        /// </summary>
        private static string[] BuildNegativeWordsPayload(MNegativeWords words, string _ENegativeWords, string _EExactNegativeWords, out int aNegativeWordsCount, out int aExactNegativeWordsCount)
        {
            try
            {
                List<string> _Sqls = new List<string>();
                List<string> editResult = null;
                // The submitted words are copied into a new list, so removing items below does not
                // change the model.
                var _EExistWords = new List<string>(words.NegativeWords.NegativeWords);
                aNegativeWordsCount = 0;
                aExactNegativeWordsCount = 0;
                List<string> _ToList = new List<string>();
                // An empty stored value is treated as an empty list.
                if (!string.IsNullOrEmpty(_ENegativeWords))
                    _ToList = MyJson.Deserialize(_ENegativeWords, new List<string>());
                // Replace mode applies to single edits or when the replace flag is set: the
                // submitted list replaces the stored one. Example: stored [a,b] and submitted
                // [b,a] match by count and membership, so the stored [a,b] is written back;
                // submitted [a] differs, so [a] is written.
                if (!words.IsMulti || words.IsNegativeWordReplace)
                {

                    if (_ToList.Count != _EExistWords.Count || !_ToList.All(_EExistWords.Contains))
                        editResult = _EExistWords;
                }
                else
                {
                    // Merge mode keeps the size before and after the union to tell whether
                    // anything changed.
                    var _ECount = _ToList.Count;
                    var _ECout = 0;
                    // Union removes duplicates, so each Remove below takes out the only copy of a
                    // word.
                    _ToList = new List<string>(_ToList.Union(_EExistWords));
                    _ECout = _ToList.Count;
                    //交集删除
                    var _ePast = words.NegativeIntersection.Except(_EExistWords);
                    if (_ePast != null && _ePast.Any())
                    {
                        foreach (var i in _ePast)
                        {
                            _ToList.Remove(i);
                        }
                    }
                    //批量删除
                    if (words.DeleteType.Contains(0) && words.DeleteWords.Any())
                    {
                        foreach (var i in words.DeleteWords)
                        {
                            if (_ToList.Contains(i))
                                _ToList.Remove(i);
                        }
                    }
                    // Continuing the example, the count 2 differs from the union count 3, so [a,c]
                    // becomes the result. In merge mode both branches below serialize the same
                    // list.
                    if (_ToList.Count != _ECount || _ToList.Count != _ECout)
                        editResult = _ToList;
                }
                if (editResult == null)
                {
                    // The count always matches the list that is serialized, so the count column
                    // and the JSON stay consistent.
                    aNegativeWordsCount = _ToList.Count;
                    _Sqls.Add(MyJson.SerializeObject(_ToList));
                }
                else
                {
                    aNegativeWordsCount = editResult.Count;
                    _Sqls.Add(MyJson.SerializeObject(editResult));
                }
                editResult = null;
                // The exact-match list repeats the same steps using the exact words,
                // ExNegativeIntersection and DeleteType 1.
                _EExistWords = new List<string>(words.ExactNegativeWords.NegativeWords);
                var _EEeNegativeWords = new List<string>();
                if (!string.IsNullOrEmpty(_EExactNegativeWords))
                    _EEeNegativeWords = MyJson.Deserialize(_EExactNegativeWords, new List<string>());
                if (!words.IsMulti || words.IsExactNegativeWordReplace)
                {

                    if (_EEeNegativeWords.Count != _EExistWords.Count || !_EEeNegativeWords.All(_EExistWords.Contains))
                        editResult = _EExistWords;
                }
                else
                {
                    var _ECount = _EEeNegativeWords.Count();
                    var _ECout = 0;
                    _EEeNegativeWords = new List<string>(_EEeNegativeWords.Union(_EExistWords));
                    _ECout = _EEeNegativeWords.Count;
                    //交集删除
                    var _ePast = words.ExNegativeIntersection.Except(_EExistWords);
                    if (_ePast != null && _ePast.Any())
                    {
                        foreach (var i in _ePast)
                        {
                            _EEeNegativeWords.Remove(i);
                        }
                    }
                    //批量删除
                    if (words.DeleteType.Contains(1) && words.DeleteWords.Any())
                    {
                        foreach (var i in words.DeleteWords)
                        {
                            if (_EEeNegativeWords.Contains(i))
                                _EEeNegativeWords.Remove(i);
                        }
                    }
                    if (_EEeNegativeWords.Count != _ECount || _EEeNegativeWords.Count != _ECout)
                        editResult = _EEeNegativeWords;
                }
                if (editResult == null)
                {
                    _Sqls.Add(MyJson.SerializeObject(_EEeNegativeWords));
                    aExactNegativeWordsCount = _EEeNegativeWords.Count;
                }
                else
                {
                    _Sqls.Add(MyJson.SerializeObject(editResult));
                    aExactNegativeWordsCount = editResult.Count;
                }
                // The order in the array is fixed: index 0 is regular and index 1 is exact, which
                // the caller relies on.
                return _Sqls.ToArray();
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量计划删除报出异常", ex);
                aExactNegativeWordsCount = 0;
                aNegativeWordsCount = 0;
                return null;
            }
        }

        /// <summary>
        /// Applies one column edit to every selected plan. Per-row work is done by
        /// _State.ProcessColumn, which shares the validation result, database index, command list,
        /// id bags and progress count stored on the state object.
        /// </summary>
        public static int UpdataEditor(long accId, GetExSelectedModel aId, Column aColumn, object aValue, Prilarix.Common.Progress aProgress, out List<long> planIds, ConcurrentDictionary<long, List<long>> aEditDic = null)
        {
            EditorUpdateState _State = new EditorUpdateState();
            _State.aProgress = aProgress;
            _State.aColumn = aColumn;
            _State.aValue = aValue;
            planIds = new List<long>();
            try
            {
                if (_State.aProgress != null && _State.aProgress.IsCancel)
                    return 0;
                // Validation of the column and value is computed once for the whole batch, before
                // any row is read.
                _State._Valid = PlanValid.ValidColumn(_State.aColumn, _State.aValue, accId);
                _State._Index = DBKeyHelper.GetDBIndex(accId);
                _State._ParentIds = new ConcurrentBag<long>();
                _State._planIds = new ConcurrentBag<long>();
                // The edited column comes first, followed by fixed context columns; EnableAnxt is
                // aliased so it can be read by name.
                List<SqlColumn> Columns = new List<SqlColumn>()
                {
                    _State.aColumn,
                    Prilarix.Data.V3.HuiChuan.PlanList.GroupId,Prilarix.Data.V3.HuiChuan.PlanList.PlanId,PlanEditor.LocalStatus,GroupEditor.DeliveryMode,PlanEditor.EditorTag,PlanEditor.OptTarget,
                    PlanEditor.EnableAnxt.As("EnableAnxt"),
                };
                _State.aCommands = new List<Command>();
                Command _command = PlanEditor.Select(Columns.ToArray());
                _command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, PlanEditor.PlanId, aId);
                _State.progressCount = 0;
                // Each row of the selection is passed to ProcessColumn through the shared state
                // instead of a local lambda.
                _command.ExecuteDataReader(_State._Index, _State.ProcessColumn, 10000, true);
                // The commands that ProcessColumn queued run only after the read completes, using
                // the progress count it kept.
                BCommandHelper.ExCommand(_State._Index, _State.aCommands, _State.aProgress, CommandTagPrimary, _State.progressCount);
                planIds.AddRange(_State._planIds);
                int _SuccessCount = 0;
                if (_State.aProgress != null && _State.aProgress.IsCancel)
                    return 0;
                // The repeat tags of the collected parent ids are recalculated only when the run
                // was not cancelled.
                BPlanEditor.UpdateTagRepeat(_State._Index, _State._ParentIds.ToList());
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Any exception is logged and returns 0; planIds keeps whatever was added before
                // the failure.
                AppLogger.Logger.Error("批量计划修改报出异常", ex);
                return 0;
            }
        }
    }
}
