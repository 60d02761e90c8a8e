// The names FastAdd.BatchModify (the batch delivery/app/package/template-mode edits) and FastAdd.ConvertGoal (the batch conversion
// goal, track and filter edits) call that no built file holds, handing on to what the client already does.
using System;
using System.Collections.Generic;
using System.Windows;
using log4net;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAdd
    {
        // .BatchModify's template-mode edit hands each account's result on as .ConvertGoal's goal edit does: the whitelisted accounts'
        // conversion info to BatchModifyConvertInfo, the others' chosen goal to BatchModifyTransfromGoal.
        private void BatchModify_TemplateMode(List<MFastAdd> rows, PlanConvertInfoType value) => BatchModifyConvertInfo(rows, value);

        private void SelectTemplateMode(List<MFastAdd> rows, KeyValueItem value) => BatchModifyTransfromGoal(rows, value);

        // .BatchModify's prefill of an account's box with its one selected row: the row's current goal, as .ConvertGoal prefills ModuleConvert.
        private void SetPreValueBox(ModuleAccVideo box, MFastAdd row)
        {
            var goal = GetConvertGoalItem(row);
            if (goal != null)
                box.SetValue(goal);
        }
    }

    // FastAdd.BatchModify's error box (text, title, cancel button): 017's JwMessageBox.ShowError(title, text, cancel).
    internal static class JwxMessageBox
    {
        internal static MessageBoxResult ShowError(string aText, string aTitle, bool aShowCancel) => JwMessageBox.ShowError(aTitle, aText, aShowCancel);
    }

    // FastAdd.BatchModify: the objective's default targeting when the rows of an account hold different packages (FastAdd.EditDialogs's
    // BLocalTargetingTemplate.GetDefaultTargeting, on BPlan).
    internal static class EObjectiveTypeTargetingExtensions
    {
        internal static Targeting GetTargeting(this EObjectiveType objectiveType) => Prilarix.HuiChuan.Bll.BPlan.GetDefaultTargeting(objectiveType);
    }
}

namespace Prilarix.HuiChuan.Client
{
    // __ZLog.Log (FastAdd.ConvertGoal): the client's shared logger.
    internal static class __ZLog
    {
        internal static ILog Log => HuiChuan.Client.Log.Logger;
    }
}

namespace Prilarix.HuiChuan.Model
{
    internal static partial class Global
    {
        // Global.AppMessageBox(text, caption, cancel) (FastAdd.ConvertGoal's failure messages): JwMessageBox.Show(text, caption, cancel).
        internal static MessageBoxResult AppMessageBox(string aText, string aCaption, bool aShowCancel) => JwMessageBox.Show(aText, aCaption, aShowCancel);
    }
}
