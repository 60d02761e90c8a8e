// Names FastAdd.ChangeFields (row edits, copy to the list), FastAdd.ImportColumns (the import grid's columns, CSV header read) and
// FastAdd.ImportUpdate (the file import, the idea write-back) call and no part holds, written from their calls; where a built
// member does the work, a one-line hand-on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using CsvHelper;
using Prilarix.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Control;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAdd
    {
        // The row list and the grid and toolbar after an import (.ImportUpdate): the built row list and its refreshes.
        private List<MFastAdd> FastAddItems => importRows;
        private void RefreshImportGrid() => RefreshImportList();
        private void RefreshButtons() => UpdatebtnBachAddfd();

        // LessOneHundred (.ImportUpdate, after an import): the import button stays usable while the list holds fewer than one
        // hundred rows (the limit is the name's; a choice).
        private void LessOneHundred() => SetButtonEnabled(importRows.Count < 100);

        // ReadImportKeys (.ImportUpdate): one key per row of the file (account, group and plan name: a repeat is the same plan
        // twice, a choice), read as the built import reads the file.
        private List<string> ReadImportKeys(string fileName)
            => ExportHelper.GetFastAdd(fileName).Select(o => string.Join(",", o.AccountId, o.GroupName, o.PlanName)).ToList();

        // A cell's button (.ImportColumns's product-id column, Tag the column): that row's edit of the column.
        private void MyBTN_Click(object sender, RoutedEventArgs e)
        {
            var element = sender as FrameworkElement;
            if (element?.DataContext is MFastAdd row) OpenBatchAddBtn(element.Tag as string, new List<MFastAdd> { row });
        }

        // A header's find/replace button (Tag the column): the column's edit over the checked rows.
        private void ExGridMemColumnHeader_Click(object sender, RoutedEventArgs e)
            => OpenBatchAddBtn((sender as FrameworkElement)?.Tag as string, checkedRows);

        // A cell's clear button (Tag the column): the row's text in that column emptied, and the row checked again.
        private void Clear(object sender, RoutedEventArgs e)
        {
            var element = sender as FrameworkElement;
            if (!(element?.DataContext is MFastAdd row)) return;
            var property = typeof(MFastAdd).GetProperty(element.Tag as string ?? "");
            if (property == null || property.PropertyType != typeof(string) || !property.CanWrite) return;
            property.SetValue(row, string.Empty);
            row.Verify();
        }
    }

    // EStatusInfo (.ChangeFields's idea switch, written to IdeaEdit.PauseStatus): running 0, paused 1, as PauseStatus reads them.
    internal enum EStatusInfo
    {
        启用 = 0,
        暂停 = 1
    }

    // PKM506dwcF (.ChangeFields's copy of a row to the list): the copy's group and plan, new edits from the row's texts as
    // ExportHelper.FormatList reads a group (budget -1 for no limit, pause "暂停"); the group's id is the account's group of
    // that name, if any; the plan is new (its name is made unique after).
    internal static partial class PKM506dwcF
    {
        internal static void CreateGroup(long accountId, MFastAdd item, out GroupEdit groupEdit)
        {
            groupEdit = new GroupEdit
            {
                AccountId = accountId,
                GroupId = BGroup.SelectIdValueByName(accountId, item.GroupName),
                GroupName = item.GroupName,
                Pause = item.GroupPause == "暂停",
                Budget = ToBudget(item.GroupBudget),
                ObjectiveType = item.VObjective,
                DeliveryMode = item.VDeliveryMode
            };
        }

        internal static void PymaCreatePlan(long accountId, MFastAdd item, out PlanEdit plan)
        {
            plan = new PlanEdit
            {
                GroupId = BGroup.SelectIdValueByName(accountId, item.GroupName).GetValueOrDefault(),
                PlanName = item.PlanName,
                Type = item.VObjective,
                OptTarget = item.VOptTarget,
                ChargeType = item.BidType,
                Budget = ToBudget(item.PlanBudget),
                Paused = item.PlanPause == "暂停",
                EnableAnxt = item.VAnxT == "开启",
                EnableChengxt = item.VChengxT == "冲突" ? null : item.VChengxT == "开启",
                TrackArgs = item.TrackArgs
            };
        }

        // The budget texts .ChangeFields and ExportHelper.FormatList write: "无限额"/"不限成本" (or empty) is -1, else the number.
        private static double ToBudget(string aText)
            => string.IsNullOrEmpty(aText) || aText == "无限额" || aText == "不限成本" ? -1 : MyConvert.ToDouble(aText);
    }

    // WmsServerDal.MkKvClickUrlByAccountId (.ChangeFields, a row's new link): the account's approved idea logo (Key its id,
    // Value its name), as UCAddPlan reads it; none when the account has none.
    internal static class WmsServerDal
    {
        internal static KeyValueItem MkKvClickUrlByAccountId(long accountId) => UCAddPlan.GetApprovedLogo(accountId);
    }

    // IdeaLogoHelper.ConvertHash (.ImportUpdate): a logo's id from its name in the account (UCAddPlan.GetLogoId).
    internal static class IdeaLogoHelper
    {
        internal static long ConvertHash(long accountId, string logoName) => UCAddPlan.GetLogoId(accountId, logoName);
    }

    // ImportHandler (.ImportUpdate's file import): the rows of a fast-add file as the built import reads them (ExportHelper's
    // CSV form), the progress moved on per row and its Tag the rows that failed (none fail there: a bad row is kept
    // and Verify marks it); a row's industries as FastAddManager turns them into ids.
    internal static class ImportHandler
    {
        internal static int GetLineCount(string fileName)
        {
            int count = 0;
            using (var sr = new StreamReader(fileName, Encoding.Default))
            using (var csv = new CsvReader(sr, CSVConfig.GetConfig()))
            {
                csv.Read();
                csv.ReadHeader();
                while (csv.Read()) count++;
            }
            return count;
        }

        internal static List<MFastAdd> Import(Progress aProgress, string fileName, int aCount)
        {
            var list = ExportHelper.GetFastAdd(fileName);
            aProgress.SetValue(list.Count);
            aProgress.Tag = Math.Max(0, aCount - list.Count);
            return list;
        }

        internal static int[] ConvertIndustry(long accountId, string industry) => FastAddManager.ConvertIndustry(accountId, industry);
    }

    // ModuleProgress.TaskAddType / TaskType (.ImportUpdate's progress kinds) and Progress.Init: the kinds name the progress's key.
    internal static class ModuleProgress
    {
        internal enum TaskAddType { FastAdded }
        internal enum TaskType { Import }
    }

    internal static class ModuleProgressExtensions
    {
        internal static void Init(this Progress aProgress, ModuleProgress.TaskAddType aAddType, ModuleProgress.TaskType aType)
            => aProgress.Key = aAddType + "." + aType;
    }

    // JwActivity (.ImportColumns's CSV header read): the wait over a progress whose work (ProgressRunMain) is set just after the
    // call, so it runs once the caller returns; RemoveWaitPage ends it; OpenMessageWindow is the message box.
    internal class JwActivity
    {
        internal static readonly JwActivity Main = new JwActivity();

        internal static void DisplayWaitPage(Progress aProgress, string aText, ProgressRunEventHandler aRun)
        {
            if (aRun != null) aProgress.SetStartRunFunction(aRun);
            aProgress.SetText(aText);
            Application.Current.Dispatcher.BeginInvoke(new Action(() => aProgress.RunAsync()));
        }

        internal void RemoveWaitPage(Progress aProgress) => aProgress.SetComplete();

        internal static void OpenMessageWindow(string aText) => MessageHelper.Show(aText, "提示", false);
    }
}
