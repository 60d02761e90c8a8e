/*
 * Applies a batch text edit to plan rows, by regex replace, by insert or by delete, selecting
 * plans either by account ids or by plan ids. Each public method starts tagging and a database
 * index, then reads PlanEditor rows inside Progress.Run and handles one row per callback. For each
 * row, an edit helper fills a ParameterArray with the changed columns, and a row with no change is
 * skipped. If NeedBackup is set, the edit goes to SaveBackup; otherwise the plan is marked as
 * updated and an update plus a Tag insert are queued and run through BTag.ExequteCommand. The
 * commands list is created once per run and shared by every row callback, and edited ids and names
 * are collected into lists as rows are processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 计划
    /// </summary>
    public partial class BPlan
    {
        /// <summary>
        /// 替换计划
        /// </summary>
        public static bool CompileWordToPlanAll(List<long> accountIds, WordReplaceEditModel wordReplaceEditModel, Progress aProgress)
        {
            List<int> siteIds = accountIds.ToListInt();
            // BTag.Start receives the caller's progress first, and DBHelper.Start then yields the
            // index that every later ExequteCommand and SaveBackup call is given.
            BTag.Start(aProgress);
            var _Index = DBHelper.Start(accountIds);
            Progress progress = new Progress();
            int i = 0;
            List<long> PlanIds = new List<long>();
            List<KeyValueItem> Names = new List<KeyValueItem>();
            // All reading and writing happens inside this Run delegate; the method itself returns
            // true whatever number of plans changed.
            progress.Run(() =>
            {
                // The regex is built once per run, not once per row. Source is used as a pattern,
                // so characters such as "." or "(" act as regex syntax, and a pattern that does
                // not parse makes the Regex constructor throw before any row is read.
                Regex _Regex = new Regex(wordReplaceEditModel.Source, RegexOptions.IgnoreCase);
                // Declared outside the row callback, so every row's commands are added to this
                // same list and each ExequteCommand call receives it.
                List<Command> commands = new List<Command>();
                BTag.ReadDatas(PlanEditor.Table.Select(PlanEditor.PlanId, PlanEditor.PlanName, PlanEditor.Acknowledgement, PlanEditor.DynamicData, PlanEditor.LocalStatus, PlanEditor.Tag, PlanEditor.RepeatTag), accountIds, item =>
                {
                    // Report advances i against ReportTotal; when it returns false the callback
                    // returns false too, the value used to stop reading.
                    if (!BTag.Report(aProgress, ReportTotal, ref i)) return false;
                    var _ParameterArray = new ParameterArray();
                    string planstatus = (string)item[PlanEditor.LocalStatus];
                    // GetReplaceEdit fills _ParameterArray with the edited columns; false means
                    // nothing changed, and returning true skips the plan while reading continues.
                    if (!GetReplaceEdit(planstatus, item, wordReplaceEditModel, _Regex, ref _ParameterArray)) return true;
                    // In the backup branch no tag column or Tag row is queued here; the computed
                    // name and the merged local status are handed to SaveBackup with the
                    // parameters instead.
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        var p = GetPlanName(item[PlanEditor.PlanName] + "", _ParameterArray);

                        var ps = MergeLocalStatus(item[PlanEditor.LocalStatus] + "", _ParameterArray);
                        SaveBackup(_Index, _ParameterArray, (long)item[PlanEditor.PlanId], p, ps);
                    }
                    else
                    {
                        // The stored tag is cast to ETagType as is. Only a tag of 0 is changed:
                        // for example, a plan with tag 0 gets its Tag column set to 2 and the Tag
                        // row is written with ETagType.Update, while a plan with tag 2 keeps its
                        // tag type.
                        var _ItemTag = (ETagType)(int)item[PlanEditor.Tag];//初始标签
                        if ((int)item[PlanEditor.Tag] == 0)
                        {
                            _ParameterArray.Add(PlanEditor.Tag, 2, false);
                            _ItemTag = ETagType.Update;
                            // PlanIds collects only the plans moved off tag 0 by this run.
                            PlanIds.Add((long)item[PlanEditor.PlanId]);
                        }
                        // GetPlanName takes the stored name and the edited parameters; the result
                        // is what is recorded in Names for this plan.
                        string old = GetPlanName(item[PlanEditor.PlanName] + "", _ParameterArray);
                        // ToLong with a default of 0 means an id that cannot be converted is
                        // recorded as 0.
                        var kvf = new KeyValueItem((long)(Prilarix.Common.MyConvert.ToLong(item[PlanEditor.PlanId], 0)), old.ToString(), null);
                        Names.Add(kvf);
                        // The update is filtered by comparing PlanId with the row's id read as a
                        // string; the Tag insert that follows records the chosen tag type, the
                        // row's original local status and its repeat tag.
                        commands.Add(BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)item[PlanEditor.PlanId], _ParameterArray));
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BPlanEditor.GetEditorTagParameter((long)item[PlanEditor.PlanId], _ItemTag, planstatus, (long)item[PlanEditor.RepeatTag])));
                    }
                    // Runs for every row that was not skipped, in both the backup and the normal
                    // branch.
                    BTag.ExequteCommand(commands, _Index);
                    return true;
                });
            });

            return true;
        }




        /// <summary>
        /// 按ID替换计划名称
        /// </summary>
        public static bool CompileWordToPlan(List<long> PlanIds, WordReplaceEditModel wordReplaceEditModel, Progress aProgress)
        {
            // Same flow as CompileWordToPlanAll, except rows come from ReadDataIDs over the given
            // plan ids converted to strings instead of from account ids.
            BTag.Start(aProgress);
            var _Index = DBHelper.Start(PlanIds);
            Progress progress = new Progress();
            int i = 0;
            List<KeyValueItem> Names = new List<KeyValueItem>();
            progress.Run(() =>
            {
                Regex _Regex = new Regex(wordReplaceEditModel.Source, RegexOptions.IgnoreCase);
                List<Command> commands = new List<Command>();
                BTag.ReadDataIDs(PlanEditor.Table.Select(PlanEditor.PlanId, PlanEditor.PlanName, PlanEditor.Acknowledgement, PlanEditor.DynamicData, PlanEditor.LocalStatus, PlanEditor.Tag, PlanEditor.RepeatTag), PlanIds.ToStringEach(), item =>
                {
                    if (!BTag.Report(aProgress, ReportTotal, ref i)) return false;
                    var _ParameterArray = new ParameterArray();
                    string localstatus = (string)item[PlanEditor.LocalStatus];
                    if (!GetReplaceEdit(localstatus, item, wordReplaceEditModel, _Regex, ref _ParameterArray)) return true;
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        var p = GetPlanName(item[PlanEditor.PlanName] + "", _ParameterArray);

                        var ps = MergeLocalStatus(item[PlanEditor.LocalStatus] + "", _ParameterArray);
                        SaveBackup(_Index, _ParameterArray, (long)item[PlanEditor.PlanId], p, ps);
                    }
                    else
                    {
                        var _ItemTag = (ETagType)(int)item[PlanEditor.Tag];//初始标签
                        if ((int)item[PlanEditor.Tag] == 0)
                        {
                            _ParameterArray.Add(PlanEditor.Tag, 2, false);
                            _ItemTag = ETagType.Update;
                            // PlanIds here is the caller's input list, so ids of plans moved off
                            // tag 0 are appended to that same list.
                            PlanIds.Add((long)item[PlanEditor.PlanId]);
                        }
                        string old = GetPlanName(item[PlanEditor.PlanName] + "", _ParameterArray);
                        var kvf = new KeyValueItem((long)(Prilarix.Common.MyConvert.ToLong(item[PlanEditor.PlanId], 0)), old.ToString(), null);
                        Names.Add(kvf);
                        Command _Command = BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)item[PlanEditor.PlanId], _ParameterArray);
                        commands.Add(_Command);
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BPlanEditor.GetEditorTagParameter((long)item[PlanEditor.PlanId], _ItemTag, localstatus, (long)item[PlanEditor.RepeatTag])));
                        // In this method ExequteCommand is called only in the non-backup branch,
                        // so a backup-only row triggers no command execution here.
                        BTag.ExequteCommand(commands, _Index);
                    }
                    return true;
                });
            });
            return true;
        }



        /// <summary>
        /// 替换批量添加新词后的计划
        /// </summary>
        public static bool CompileWordToPlan(List<long> PlanIds, WordInsertEditModel wordInsertEditModel, Progress aProgress)
        {
            // Insert variant: no regex is built; GetEdit2 decides from the WordInsertEditModel
            // which columns change.
            BTag.Start(aProgress);
            var _Index = DBHelper.Start(PlanIds);
            Progress progress = new Progress();
            int i = 0;
            List<KeyValueItem> Names = new List<KeyValueItem>();
            progress.Run(() =>
            {

                List<Command> commands = new List<Command>();
                BTag.ReadDataIDs(PlanEditor.Table.Select(PlanEditor.PlanId, PlanEditor.PlanName, PlanEditor.Acknowledgement, PlanEditor.DynamicData, PlanEditor.LocalStatus, PlanEditor.Tag, PlanEditor.RepeatTag), PlanIds.ToStringEach(), item =>
                {
                    if (!BTag.Report(aProgress, ReportTotal, ref i)) return false;
                    var _ParameterArray = new ParameterArray();
                    string localstatus = (string)item[PlanEditor.LocalStatus];
                    // The null check runs per row after Report; it returns false, the same value
                    // used when Report declines to continue, rather than the true that skips a
                    // single plan.
                    if (wordInsertEditModel == null)
                    {
                        return false;

                    }
                    // As with the replace helpers, false from GetEdit2 means this plan needs no
                    // change and it is skipped.
                    if (!GetEdit2(localstatus, item, wordInsertEditModel, ref _ParameterArray)) return true;
                    if (wordInsertEditModel.NeedBackup)
                    {
                        var p = GetPlanName(item[PlanEditor.PlanName] + "", _ParameterArray);

                        var ps = MergeLocalStatus(item[PlanEditor.LocalStatus] + "", _ParameterArray);
                        SaveBackup(_Index, _ParameterArray, (long)item[PlanEditor.PlanId], p, ps);
                    }
                    else
                    {
                        var _ItemTag = (ETagType)(int)item[PlanEditor.Tag];//初始标签
                        if ((int)item[PlanEditor.Tag] == 0)
                        {
                            _ParameterArray.Add(PlanEditor.Tag, 2, false);
                            _ItemTag = ETagType.Update;
                            PlanIds.Add((long)item[PlanEditor.PlanId]);
                        }
                        string old = GetPlanName(item[PlanEditor.PlanName] + "", _ParameterArray);
                        var kvf = new KeyValueItem((long)(Prilarix.Common.MyConvert.ToLong(item[PlanEditor.PlanId], 0)), old.ToString(), null);
                        Names.Add(kvf);
                        commands.Add(BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)item[PlanEditor.PlanId], _ParameterArray));
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BPlanEditor.GetEditorTagParameter((long)item[PlanEditor.PlanId], _ItemTag, localstatus, (long)item[PlanEditor.RepeatTag])));
                        BTag.ExequteCommand(commands, _Index);
                    }
                    return true;
                });
            });
            return true;

        }




        /// <summary>
        /// Delete variant: GetDeleteEdit builds the parameters from the WordDeleteEditModel, and
        /// execution follows both branches.
        /// </summary>
        public static bool CompileWordToPlanDelete(List<long> PlanIds, WordDeleteEditModel wordDeleteEditModel, Progress aProgress)
        {
            BTag.Start(aProgress);
            var _Index = DBHelper.Start(PlanIds);
            Progress progress = new Progress();
            int i = 0;
            List<KeyValueItem> Names = new List<KeyValueItem>();
            progress.Run(() =>
            {

                List<Command> commands = new List<Command>();
                BTag.ReadDataIDs(PlanEditor.Table.Select(PlanEditor.PlanId, PlanEditor.PlanName, PlanEditor.Acknowledgement, PlanEditor.DynamicData, PlanEditor.LocalStatus, PlanEditor.Tag, PlanEditor.RepeatTag), PlanIds.ToStringEach(), item =>
                {
                    i++;
                    if (!BTag.Report(aProgress, ReportTotal, ref i)) return false;
                    var _ParameterArray = new ParameterArray();

                    string localstatus = (string)item[PlanEditor.LocalStatus];
                    // Here true is returned when GetDeleteEdit finds nothing to change. That skips
                    // this plan while reading continues, like the replace and insert
                    // methods.
                    if (!GetDeleteEdit(localstatus, item, wordDeleteEditModel, ref _ParameterArray)) return true;
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        // The name and status are read with direct string casts rather than + "",
                        // so a null value stays null here instead of becoming an empty string.
                        var p = GetPlanName((string)item[PlanEditor.PlanName], _ParameterArray);

                        var ps = MergeLocalStatus((string)item[PlanEditor.LocalStatus], _ParameterArray);
                        SaveBackup(_Index, _ParameterArray, (long)item[PlanEditor.PlanId], p, ps);
                    }
                    else
                    {
                        var _ItemTag = (ETagType)(int)item[PlanEditor.Tag];//初始标签
                        if ((int)item[PlanEditor.Tag] == 0)
                        {
                            _ParameterArray.Add(PlanEditor.Tag, 2, false);
                            _ItemTag = ETagType.Update;
                            PlanIds.Add((long)item[PlanEditor.PlanId]);
                        }
                        string old = GetPlanName((string)item[PlanEditor.PlanName], _ParameterArray);
                        // The id is cast to string before conversion, and ToLong falls back to 0L
                        // when it cannot be parsed.
                        var kvf = new KeyValueItem(Prilarix.Common.MyConvert.ToLong((string)item[PlanEditor.PlanId], 0L), old.ToString(), null);
                        Names.Add(kvf);
                        commands.Add(BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)item[PlanEditor.PlanId], _ParameterArray));
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BPlanEditor.GetEditorTagParameter((long)item[PlanEditor.PlanId], _ItemTag, localstatus, (long)item[PlanEditor.RepeatTag])));
                    }
                    // Called after either branch, with the extra numeric argument also passed by
                    // the delete and copy paths.
                    BTag.ExequteCommand(commands, _Index, 10000);
                    return true;
                });
            });
            return true;
        }



    }
}
