// The Sogou batch add that ModuleBatchAdd's submit starts (BatchAddManager.BatchAdd(info, type)) and that no
// part held: written from its caller, after the Baidu client's BatchAddManager (part 028), on the built 029
// BBatchWorkData (the plan, group, keyword and idea batch adds) and BatchCheckParent (names to ids).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;

namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager
{
    using Progress = Prilarix.Common.Progress;

    /// <summary>
    /// 批量添加: each document line is one row in the column order of BatchColumnSource (Select_* rows go
    /// to every selected parent; Contain_* rows name their account, plan and group first).
    /// </summary>
    public class BatchAddManager
    {
        /// <summary> 清除批量添加首位数字 </summary>
        static string mBatchRegex = @"^[0-9]*[.]";

        public static void BatchAdd(BatchEditSelectInfo _Info, ELocalMateriayType mType)
        {
            string title = "批量添加";
            Progress _Progress = new Progress(title);
            List<long> _Accs = new List<long>();
            Controls.Progress.CustomProgress.Run(_Progress, title, "添加中...", customprogress =>
            {
                _Accs = Add(_Progress, _Info, mType, out int rowCount);
                if (_Progress.IsCancel) { customprogress.Close(); return; }
                // BBatchWorkData counts in Tag the rows whose insert or update changed nothing.
                int fail = MyConvert.ToInt(_Progress.Tag, 0);
                customprogress.ShowResult(Math.Max(rowCount - fail, 0), fail, _Progress.GetLogPath(), "", true, "", title, false);
            });
            if (_Accs == null || _Accs.Count == 0) { return; }
            InvokeHelper.Invoke(() => DeleteManager.Refresh?.Invoke(mType, _Accs));
        }

        /// <summary> Returns the accounts worked on; rowCount is the number of rows handed to BBatchWorkData. </summary>
        internal static List<long> Add(Progress progress, BatchEditSelectInfo info, ELocalMateriayType mType, out int rowCount)
        {
            rowCount = 0;
            try
            {
                var rows = (info.Document ?? new string[0])
                    .Select(line => Regex.Replace(line, mBatchRegex, "").Trim())
                    .Where(line => line.Length > 0)
                    .Select(line => line.Split(info.SplitType)).ToList();
                // acc → plan → group → rows; a plan add keys its rows under plan 0 and group 0.
                var targets = new Dictionary<long, Dictionary<long, Dictionary<long, List<string[]>>>>();
                int start;
                if (info.BatchType == EBatchEditSelectType.Select)
                {
                    start = 0;
                    foreach (var acc in info.SelectParent.Keys)
                    {
                        if (mType == ELocalMateriayType.Plan) { Target(targets, acc, 0, 0).AddRange(rows); continue; }
                        foreach (var plan in info.SelectParent[acc])
                        {
                            if (mType == ELocalMateriayType.Group) { Target(targets, acc, plan.Key, 0).AddRange(rows); continue; }
                            foreach (var group in plan.Value) Target(targets, acc, plan.Key, group).AddRange(rows);
                        }
                    }
                }
                else
                {
                    // Contain rows: account name, then the plan name (groups, keywords, ideas), then the group name (keywords, ideas).
                    start = mType == ELocalMateriayType.Plan ? 1 : mType == ELocalMateriayType.Group ? 2 : 3;
                    foreach (var row in rows)
                    {
                        long acc = row.Length > start ? BatchCheckParent.CheckAccount(row[0]) : 0;
                        long plan = start > 1 && acc != 0 ? BatchCheckParent.CheckPlan(acc, row[1]) : 0;
                        long group = start > 2 && plan != 0 ? BatchCheckParent.CheckGroup(acc, plan, row[2]) : 0;
                        if (acc == 0 || (start > 1 && plan == 0) || (start > 2 && group == 0))
                        {
                            BBatchWorkData.FailValue(progress);
                            continue;
                        }
                        Target(targets, acc, plan, group).Add(row);
                    }
                }
                int total = targets.Values.SelectMany(p => p.Values).SelectMany(g => g.Values).Sum(r => r.Count);
                rowCount = total;
                // BBatchWorkData steps each row twice: once when sorting new from existing, once when writing it.
                progress.SetTotalValue(total * 2);
                foreach (var acc in targets)
                    foreach (var plan in acc.Value)
                        foreach (var group in plan.Value)
                        {
                            if (progress.IsCancel) { return targets.Keys.ToList(); }
                            var items = group.Value;
                            switch (mType)
                            {
                                case ELocalMateriayType.Plan:
                                    BBatchWorkData.PlanBatchAdd(progress, acc.Key, items.Select(r => new PlanBatchAddModel
                                    { AccountId = acc.Key, PlanName = Cell(r, start), Pause = GetPause(Cell(r, start + 1)) }).ToList(), info.TypeOfAdd);
                                    break;
                                case ELocalMateriayType.Group:
                                    BBatchWorkData.GroupBatchAdd(progress, acc.Key, plan.Key, items.Select(r => new GroupBatchAddModel
                                    {
                                        AccountId = acc.Key, PlanId = plan.Key, GroupName = Cell(r, start),
                                        MaxPrice = MyConvert.ToDouble(Cell(r, start + 1)), Pause = GetPause(Cell(r, start + 2))
                                    }).ToList(), info.TypeOfAdd);
                                    break;
                                case ELocalMateriayType.Keyword:
                                    BBatchWorkData.KeywordBatchAdd(progress, acc.Key, plan.Key, group.Key, items.Select(r => new KeywordBatchAddModel
                                    {
                                        AccountId = acc.Key, PlanId = plan.Key, GroupId = group.Key, Keyword = Cell(r, start),
                                        MatchType = GetMatchType(Cell(r, start + 1)), Price = MyConvert.ToDouble(Cell(r, start + 2)),
                                        PcDestinationUrl = Cell(r, start + 3), MobileDestinationUrl = Cell(r, start + 4), Pause = GetPause(Cell(r, start + 5))
                                    }).ToList(), info.TypeOfAdd);
                                    break;
                                case ELocalMateriayType.Idea:
                                    BBatchWorkData.IdeaBatchAdd(progress, acc.Key, plan.Key, group.Key, items.Select(r => new IdeaBatchAddModel
                                    {
                                        AccountId = acc.Key, PlanId = plan.Key, GroupId = group.Key, Title = Cell(r, start),
                                        Description1 = Cell(r, start + 1), Description2 = Cell(r, start + 2),
                                        PcDestinationUrl = Cell(r, start + 3), PcDisplayUrl = Cell(r, start + 4),
                                        MobileDestinationUrl = Cell(r, start + 5), MobileDisplayUrl = Cell(r, start + 6), Pause = GetPause(Cell(r, start + 7))
                                    }).ToList(), info.TypeOfAdd);
                                    break;
                            }
                        }
                return targets.Keys.ToList();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("BatchAddManager.Add", ex);
                return new List<long>();
            }
        }

        private static List<string[]> Target(Dictionary<long, Dictionary<long, Dictionary<long, List<string[]>>>> targets, long acc, long plan, long group)
        {
            if (!targets.TryGetValue(acc, out var plans)) targets[acc] = plans = new Dictionary<long, Dictionary<long, List<string[]>>>();
            if (!plans.TryGetValue(plan, out var groups)) plans[plan] = groups = new Dictionary<long, List<string[]>>();
            if (!groups.TryGetValue(group, out var rows)) groups[group] = rows = new List<string[]>();
            return rows;
        }

        /// <summary> A missing trailing cell reads as empty. </summary>
        private static string Cell(string[] row, int index) => row.Length > index ? row[index].Trim() : string.Empty;

        /// <summary> Only the pause text (暂停) pauses; any other text, an empty cell too, is enabled. </summary>
        private static EPause GetPause(string aValue) => aValue == EPause.pause.GetAttachBinderData() ? EPause.pause : EPause.enable;

        /// <summary> The match type as the keyword table stores it: its number, or the Sogou name of the choice. </summary>
        private static int GetMatchType(string aValue)
        {
            if (int.TryParse(aValue, out int type)) return type;
            var item = QuaveNor.MatchTypeManager.AllMatchTypes.Find(m => m.sgType != -1 && m.sgDesc == aValue);
            return item?.type ?? 0;
        }
    }
}
