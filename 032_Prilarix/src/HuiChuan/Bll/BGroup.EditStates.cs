using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Schema = Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BGroup
    {
        // ScheduleEditorState's second half, RegionUpdater, RegionFilter, NegativeWordUpdater, ErrorFilter and
        // ColumnMatcher, moved word for word from BGroup.PlanItems.cs (BGroup.EditorUpdates's edits create them; .PlanItems's
        // PlanItemProcessor waits on BPlan.ClearPlanGroup).
        private sealed partial class ScheduleEditorState
        {
            internal bool UpdateItem(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                MSchedule model = aValue as MSchedule;
                if (aValue != null)
                {
                    DateTime t = MyConvert.ToDateTime((string)item[Schema.HuiChuan.GroupEditor.StartDate]);
                    DateTime t2 = MyConvert.ToDateTime((string)item[Schema.HuiChuan.GroupEditor.EndDate]);
                    // The comparison is on serialized text, so any difference in JSON formatting
                    // counts as a change even if the schedule is the same.
                    bool sameSchedule = MyJson.SerializeObject(model.Schedules, "").Equals((string)item[Schema.HuiChuan.GroupEditor.Schedule]);
                    // Only the date part is compared, so a time-of-day difference alone never
                    // triggers an update.
                    bool sameStartDate = model.BeginDate.Date == t.Date;
                    bool sameEndDate = model.EndDate.Date == t2.Date;
                    if (sameSchedule && sameStartDate && sameEndDate)
                    {
                        _progresscount++;
                        return true;
                    }
                }
                List<LocalStatusModel> models = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Schema.HuiChuan.GroupEditor.LocalStatus]);
                string localstatus = UpdateLocalStatus(_Valid, models, Schema.HuiChuan.GroupEditor.StartDate.Name);
                groupIds.Add((long)item[Schema.HuiChuan.GroupEditor.GroupId]);
                ParameterArray parameterArray = new ParameterArray();
                parameterArray.Add(Schema.HuiChuan.GroupEditor.Schedule, MyJson.SerializeObject(model.Schedules, ""));
                parameterArray.Add(Schema.HuiChuan.GroupEditor.StartDate, model.BeginDate.Date);
                parameterArray.Add(Schema.HuiChuan.GroupEditor.EndDate, model.EndDate);
                if ((int)item[Schema.HuiChuan.GroupEditor.EditorTag] == 0)
                {
                    parameterArray.Add(Schema.HuiChuan.GroupEditor.EditorTag, 2);
                }
                parameterArray.Add(Schema.HuiChuan.GroupEditor.LocalStatus, localstatus);
                _UpdateCommands.Add(BCommandHelper.GetUpdataCommand(Schema.HuiChuan.GroupEditor, parameterArray, Schema.HuiChuan.GroupEditor.GroupId == (string)item[Schema.HuiChuan.GroupEditor.GroupId]));
                IsEditorTagActive(_Index, item);
                if ((int)item[Schema.HuiChuan.GroupEditor.EditorTag] == 0)
                {
                    _UpdateCommands.Add(BGroupEditor.InsertTagCommand((long)item[Schema.HuiChuan.GroupEditor.GroupId], ETagType.Update, localstatus, (string)item[Schema.HuiChuan.GroupEditor.RepeatTag]));
                }
                else
                {
                    _UpdateCommands.Add(BGroupEditor.UpdateTagCommand((long)item[Schema.HuiChuan.GroupEditor.GroupId], (ETagType)MyConvert.ToInt((string)item[Schema.HuiChuan.GroupEditor.EditorTag]), localstatus, (string)item[Schema.HuiChuan.GroupEditor.RepeatTag]));
                }
                _progresscount++;
                // Commands are flushed in batches once 10000 accumulate, and the progress count
                // restarts from zero after each flush; commands left below the limit are not run
                // here.
                if (_UpdateCommands.Count >= 10000)
                {
                    BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, CommandLabel, _progresscount);
                    _UpdateCommands.Clear();
                    _progresscount = 0;
                }
                return true;
            }
        }

        private sealed class RegionUpdater
        {
            public Progress aProgress;
            public object aValue;
            public List<long> groupIds;
            public ValidResult _Valid;
            public List<Command> updataCommands;
            public DBIndex _Index;
            public int progressCount;

            internal bool UpdateRegion(DataReaderItem item)
            {
                RegionFilter regionFilter = new RegionFilter();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                Command updataCommand = Schema.HuiChuan.GroupEditor.Update();
                regionFilter._RegionModel = aValue as RegionEditModel;
                MRegion mRegion = new MRegion();
                // A null or empty stored value deserializes to null, so it is treated as no
                // regions.
                int[] regions = MyJson.Deserialize<int[]>((string)item[Schema.HuiChuan.GroupEditor.Regions]);
                mRegion.regions = ((regions == null) ? new int[0] : regions);
                MRegion mRegion2 = new MRegion();
                mRegion2.allRegion = regionFilter._RegionModel.rtype;
                List<LocalStatusModel> olds = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Schema.HuiChuan.GroupEditor.LocalStatus]);
                groupIds.Add((long)item[Schema.HuiChuan.GroupEditor.GroupId]);
                string localstatus = UpdateLocalStatus(_Valid, olds, Schema.HuiChuan.GroupEditor.Regions.Name);
                if (regionFilter._RegionModel.IsMember)
                {
                    if (regionFilter._RegionModel.replace)
                    {
                        mRegion2.regions = regionFilter._RegionModel.regions;
                    }
                    else
                    {
                        List<int> list = new List<int>(mRegion.regions);
                        // Regions listed in same_regions are dropped from the existing list before
                        // the new regions are appended, so a region present in both is not kept
                        // twice from the old side.
                        list.RemoveAll(regionFilter.ContainsSameRegion);
                        List<int> list2 = new List<int>();
                        list2.AddRange(list);
                        // The incoming regions are appended only when the group already had
                        // regions; a group whose stored list is empty ends up with an empty list
                        // in this merge branch.
                        if (regionFilter._RegionModel.regions != null && mRegion.regions.Length != 0)
                        {
                            list2.AddRange(regionFilter._RegionModel.regions);
                        }
                        mRegion2.regions = list2.ToArray();
                    }
                }
                else
                {
                    mRegion2.regions = regionFilter._RegionModel.regions;
                }
                ParameterArray parameterArray = new ParameterArray();
                parameterArray.Add(Schema.HuiChuan.GroupEditor.Regions, mRegion2.regions);
                parameterArray.Add(Schema.HuiChuan.GroupEditor.AllRegion, mRegion2.allRegion);
                // A tag of 0 means the group has no pending edit; it is marked 2 so the row is
                // recorded as edited locally.
                if ((int)item[Schema.HuiChuan.GroupEditor.EditorTag] == 0)
                {
                    parameterArray.Add(Schema.HuiChuan.GroupEditor.EditorTag, 2);
                }
                parameterArray.Add(Schema.HuiChuan.GroupEditor.LocalStatus, localstatus);
                updataCommand.Parameters = new Parameters[]
                {
                    parameterArray
                };
                updataCommand.WhereBuilder = (Schema.HuiChuan.GroupEditor.GroupId == (string)item[Schema.HuiChuan.GroupEditor.GroupId]);
                updataCommands.Add(updataCommand);
                IsEditorTagActive(_Index, item);
                // The tag read here comes from the row as loaded, not from the parameter set
                // above, so a row that was 0 gets a new tag record inserted while any other row
                // gets its existing tag updated.
                if ((int)item[Schema.HuiChuan.GroupEditor.EditorTag] == 0)
                {
                    updataCommands.Add(BGroupEditor.InsertTagCommand((long)item[Schema.HuiChuan.GroupEditor.GroupId], ETagType.Update, localstatus, (string)item[Schema.HuiChuan.GroupEditor.RepeatTag]));
                }
                else
                {
                    updataCommands.Add(BGroupEditor.UpdateTagCommand((long)item[Schema.HuiChuan.GroupEditor.GroupId], (ETagType)MyConvert.ToInt((string)item[Schema.HuiChuan.GroupEditor.EditorTag]), localstatus, (string)item[Schema.HuiChuan.GroupEditor.RepeatTag]));
                }
                progressCount++;
                if (updataCommands.Count >= 10000)
                {
                    BCommandHelper.ExCommand(_Index, updataCommands, aProgress, CommandLabel, progressCount);
                    updataCommands.Clear();
                    progressCount = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// Holds the edit model so ContainsSameRegion can be passed as a RemoveAll predicate.
        /// </summary>
        private sealed class RegionFilter
        {
            public RegionEditModel _RegionModel;

            internal bool ContainsSameRegion(int region)
            {
                return _RegionModel.same_regions.Contains(region);
            }
        }

        private sealed class NegativeWordUpdater
        {
            public Progress aProgress;
            public MNegativeWords words;
            public List<long> groupIds;
            public List<Command> _UpdateCommand;
            public int _progresscount;
            public DBIndex _Index;

            internal bool ProcessItem(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                if ((int)item[Schema.HuiChuan.GroupEditor.DeliveryMode] == 2)
                {
                    BCommandHelper.ReportProgress(aProgress, 1, CommandLabel);
                    return true;
                }
                // Null and empty stored values are both normalised to an empty string so the
                // equality check below can tell whether the merge produced a change.
                string negativeWords = "";
                if (!string.IsNullOrEmpty((string)item[Schema.HuiChuan.GroupEditor.NegativeWords]))
                {
                    negativeWords = (string)item[Schema.HuiChuan.GroupEditor.NegativeWords];
                }
                string negativeQuerys = "";
                if (!string.IsNullOrEmpty((string)item[Schema.HuiChuan.GroupEditor.NegativeQuerys]))
                {
                    negativeQuerys = (string)item[Schema.HuiChuan.GroupEditor.NegativeQuerys];
                }
                int wordsCount;
                int querysCount;
                string[] result = BuildNegativeWordsJson(words, negativeWords, negativeQuerys, out wordsCount, out querysCount);
                if (negativeWords.Equals(result[0]) && negativeQuerys.Equals(result[1]))
                {
                    BCommandHelper.ReportProgress(aProgress, 1, CommandLabel);
                    return true;
                }
                List<LocalStatusModel> models = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Schema.HuiChuan.GroupEditor.LocalStatus]);
                // Both columns are validated in turn: the words result is folded into the status
                // list first, then the queries result is applied on top, so the stored status
                // reflects both checks.
                models = MyJson.Deserialize<List<LocalStatusModel>>(UpdateLocalStatus(Valid.GroupValid.ValidColumn(Schema.HuiChuan.GroupEditor.NegativeWords, result[0]), models, Schema.HuiChuan.GroupEditor.NegativeWords.Name));
                string localstatus = UpdateLocalStatus(Valid.PlanValid.ValidColumn(Schema.HuiChuan.GroupEditor.NegativeQuerys, result[1], null, null), models, Schema.HuiChuan.GroupEditor.NegativeQuerys.Name);
                groupIds.Add((long)item[Schema.HuiChuan.GroupEditor.GroupId]);
                ParameterArray parameterArray = new ParameterArray();
                parameterArray.Add(Schema.HuiChuan.GroupEditor.NegativeWords, result[0]);
                parameterArray.Add(Schema.HuiChuan.GroupEditor.NegativeQuerys, result[1]);
                parameterArray.Add(Schema.HuiChuan.GroupEditor.NegativeWordsCount, wordsCount);
                parameterArray.Add(Schema.HuiChuan.GroupEditor.NegativeQuerysCount, querysCount);
                if ((int)item[Schema.HuiChuan.GroupEditor.EditorTag] == 0)
                {
                    parameterArray.Add(Schema.HuiChuan.GroupEditor.EditorTag, 2);
                }
                parameterArray.Add(Schema.HuiChuan.GroupEditor.LocalStatus, localstatus);
                _UpdateCommand.Add(BCommandHelper.GetUpdataCommand(Schema.HuiChuan.GroupEditor, parameterArray, Schema.HuiChuan.GroupEditor.GroupId == (string)item[Schema.HuiChuan.GroupEditor.GroupId]));
                _progresscount++;
                // Unlike the schedule and region editors, the insert-or-update choice here follows
                // the return value of IsEditorTagActive rather than the row's tag value.
                if (!IsEditorTagActive(_Index, item))
                {
                    _UpdateCommand.Add(BGroupEditor.InsertTagCommand((long)item[Schema.HuiChuan.GroupEditor.GroupId], ETagType.Update, localstatus, (string)item[Schema.HuiChuan.GroupEditor.RepeatTag]));
                }
                else
                {
                    _UpdateCommand.Add(BGroupEditor.UpdateTagCommand((long)item[Schema.HuiChuan.GroupEditor.GroupId], (ETagType)MyConvert.ToInt((string)item[Schema.HuiChuan.GroupEditor.EditorTag]), localstatus, (string)item[Schema.HuiChuan.GroupEditor.RepeatTag]));
                }
                if (_UpdateCommand.Count >= 10000)
                {
                    BCommandHelper.ExCommand(_Index, _UpdateCommand, aProgress, CommandLabel, _progresscount);
                    _UpdateCommand.Clear();
                    _progresscount = 0;
                }
                return true;
            }
        }

        private sealed class ErrorFilter
        {
            public ValidResult error;

            internal bool MatchesError(LocalStatusModel e)
            {
                return e.ColumnName == error.ColumnName;
            }
        }

        /// <summary>
        /// MatchesColumn and MatchesColumnName compare the same way; both match a status entry by
        /// column name only.
        /// </summary>
        private sealed class ColumnMatcher
        {
            public string ValidColumn;

            internal bool MatchesColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool MatchesColumnName(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}
