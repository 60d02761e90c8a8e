// The names the HuiChuan client's idea screen (IdeaControl) and its popups (IdeaEditControl, IdeaCreateControl,
// ModuleCopyNumIdea) give the sign-in check, the notice popup, the task runs, the result state, the image load and
// the group and plan lists, handing on to what the client has.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Ellanix;
using HcData = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    // Sign-in stand-in: PublicFunManager.LoginAccountExpired() (IdeaControl) stops each action unless the
    // signed-in account is still valid; no part holds the client's sign-in, so it refuses, as SignedManager does.
    internal static class PublicFunManager
    {
        internal static bool LoginAccountExpired() => Component.SignedManager.SingnedAccountCount();
    }

    // PopupMessageManager.PopupMsg_Left(text, title, autoClose) (IdeaControl): the notice popup, as MessageBoxX shows it.
    internal static class PopupMessageManager
    {
        internal static void PopupMsg_Left(string text, string title, bool autoClose) => MessageBoxX.Show(text, title, autoClose);
    }

    // AvalonProgressHelper.ExecuteWrapper(getKeys, createTask, title) (IdeaControl): one task per selected account behind
    // the progress popup, as OperationHelper.RunSelectedTask runs them.
    internal static class AvalonProgressHelper
    {
        internal static IResult ExecuteWrapper<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, Progress> createTask, string title)
            => Prilarix.HuiChuan.Client.Helpers.OperationHelper.RunSelectedTask(getKeys, key => createTask(key), title);
    }

    // EWorkTaskStyle.IDEA (IdeaCreateControl, the first argument of SelectedIndex): where the sibling idea screens pass
    // the HuiChuan platform (IdeaControl's (int)EPlatform.huichuan); value chosen: that platform.
    internal enum EWorkTaskStyle { IDEA = QuaveNor.EPlatform.HuiChuan }

    // BitmapLoader (IdeaEditControl; IdeaCreateControl's content upload): the logo image, as IdeaCreateControl loads it
    // (ImageHelper.GetBitmapImage), and the idea content with its images uploaded (OperationHelper.UploadIdeaContent).
    internal static class BitmapLoader
    {
        internal static BitmapImage LoadImage(string file) => Prilarix.Control.ImageHelper.GetBitmapImage(file);

        internal static QuaveNor.Feed.Lanmenia.Model.IdeaContent ToIdeaContent(long accountId, ModuleIdeaContentValue content, out string message)
            => Prilarix.HuiChuan.Client.Helpers.OperationHelper.UploadIdeaContent(accountId, content, out message);
    }

    // AccountInfoHelper (IdeaCreateControl's group and plan pickers): the account's groups of one objective, and one
    // group's plans, as ModuleCopyNumIdea reads them (BPlan.SelectByGroups).
    internal static class AccountInfoHelper
    {
        internal static List<KeyValueItem> GetGroupItems(long accId, int objectiveType) => CacheDataHelper.ReadGroups(accId, HcData.Group.ObjectiveType == objectiveType);

        internal static List<KeyValueItem> GetPlanItems(long accId, long groupId)
        {
            var items = new List<KeyValueItem>();
            DataReader reader = Prilarix.HuiChuan.Bll.BPlan.SelectByGroups(accId, groupId, HcData.PlanList.PlanId, HcData.PlanList.PlanName);
            if (reader != null)
            {
                foreach (DataReaderItem row in reader.Read())
                {
                    items.Add(new KeyValueItem { Key = MyConvert.ToString(row[HcData.PlanList.PlanId]), Value = MyConvert.ToString(row[HcData.PlanList.PlanName]) });
                }
            }
            return items;
        }
    }

    // CacheDataHelper.GetAccountList(accId) (ModuleCopyNumIdea's tree): the account's groups (Key the group id, Value
    // its name), which the popup lists with their plans.
    internal static class CacheDataHelper
    {
        internal static List<KeyValueItem> GetAccountList(long accId) => ReadGroups(accId, null);

        internal static List<KeyValueItem> ReadGroups(long accId, WhereBuilder where)
        {
            var items = new List<KeyValueItem>();
            Command command = HcData.GroupList.Select(HcData.GroupList.GroupId, HcData.GroupList.GroupName);
            command.InnerJoin(HcData.Group, new ColumnPair(HcData.GroupList.GroupId, HcData.Group.GroupId));
            if (where != null)
            {
                command.WhereBuilder = where;
            }
            DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader != null)
            {
                foreach (DataReaderItem row in reader.Read())
                {
                    items.Add(new KeyValueItem { Key = MyConvert.ToString(row[HcData.GroupList.GroupId]), Value = MyConvert.ToString(row[HcData.GroupList.GroupName]) });
                }
            }
            return items;
        }
    }

    // HuiChuanEditor.MethodName() (SelectManager's logs): the name of the calling method.
    internal static class HuiChuanEditor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MethodName() => new StackFrame(1).GetMethod().Name;
    }

    // PlanBll.GetIdsByAccId(accId) (IdeaControl's title edit; FastAdd's KeyValueBll.GetKeyValues): the account's plans,
    // Key the plan id and Tag (and Value) its name, which the edit matches against the word in the title's angle brackets.
    internal static class PlanBll
    {
        internal static List<KeyValueItem> GetIdsByAccId(long accId)
        {
            var items = new List<KeyValueItem>();
            Command command = HcData.PlanList.Select(HcData.PlanList.PlanId, HcData.PlanList.PlanName);
            DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader != null)
            {
                foreach (DataReaderItem row in reader.Read())
                {
                    items.Add(new KeyValueItem { Key = MyConvert.ToString(row[HcData.PlanList.PlanId]), Value = MyConvert.ToString(row[HcData.PlanList.PlanName]), Tag = MyConvert.ToString(row[HcData.PlanList.PlanName]) });
                }
            }
            return items;
        }
    }

    // WildcardangledBracketHelper.WildcardangledBracket(title) (IdeaControl): the wildcard word in the title's angle
    // brackets (<>, as the HuiChuan validators read wildcards), or empty when the title has none.
    internal static class WildcardangledBracketHelper
    {
        internal static string WildcardangledBracket(string title)
        {
            int start = title?.IndexOf('<') ?? -1;
            int end = start >= 0 ? title.IndexOf('>', start + 1) : -1;
            return end > start ? title.Substring(start + 1, end - start - 1) : string.Empty;
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    // CommandManagerHuichuan (ProceduralIdeaControl): the progress popup, as AcResultHelper.RunProgress opens it; the
    // grid's delayed column save; the edit permission its batch jobs ask first, which stays closed.
    internal static class CommandManagerHuichuan
    {
        internal static void StartProgress(string title, string tip, Action<CustomProgress> action) => new Progress(title).ProgressRun(title, tip, action);

        internal static void SaveColumnConfig(ColumnConfigEnum configType, System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.DataGridColumn> columns) => Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.SaveColumnConfig(configType, columns);

        internal static bool CheckCanOperate() => Prilarix.HuiChuan.Client.Common.EditorPermission.Check();
    }

    // ConstStatusDesc.SucessDesc (ProceduralIdeaControl's error filter): the local status of a row published without
    // error. Value chosen: "0", the text the sibling idea screens (Idea_VerPicControl) compare LocalStatus with.
    internal static class ConstStatusDesc
    {
        internal const string SucessDesc = "0";
    }
}
