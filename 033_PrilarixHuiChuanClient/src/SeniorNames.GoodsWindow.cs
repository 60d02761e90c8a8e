// The names the HuiChuan client's goods-window component screen (ComponentGoodsWindowControl) gives its tips, sign-in
// check, progress runs, advanced-search title, grid keys and export result.
using System;
using System.Collections.Generic;
using Prilarix.Common;
namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentGoodsWindowControl
    {
        // TipHelper.ShowTip(content, title, showCancel): the message box, as MessageHelper.ShowTip shows it.
        private static class TipHelper
        {
            internal static bool? ShowTip(string content, string title, bool showCancel) => MessageHelper.ShowTip(content, title, showCancel);
        }

        // Sign-in stand-in: OperateHelper.CheckOperate() stops each action unless an account is signed in;
        // it refuses, as ClientHelper.CheckLogin does.
        private static class OperateHelper
        {
            internal static bool CheckOperate() => Prilarix.HuiChuan.Client.ClientHelper.CheckLogin();

            // RunProgress(items, createTask, title, tip) (the paste): one task per target behind the progress popup, as
            // TaskListProgressHepler.OpenProgress runs them.
            internal static IResult RunProgress<T>(List<long> items, Func<long, Progress> createTask, string title, string tip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);

            // RunCustomProgress(title, tip, action, owner, n) (the export): the progress popup, as
            // OperationHelper.ShowCustomProgress opens it.
            internal static void RunCustomProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner, int n) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, n);
        }

        // LanguageHelper.AdvancedFilter: the advanced-search popup's title, as the sibling component screens give it.
        private static class LanguageHelper
        {
            internal const string AdvancedFilter = "高级搜索管理";
        }
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // SystemPage (the goods-window screen and its view): the keys of the view's image and star columns, the grid's
    // search key and the plan filter's title. Each is a choice: the keys their names, the plan filter's title the one
    // the sibling component screens give (广告组).
    public static partial class SystemPage
    {
        public const string CardImg = "CardImg";
        public const string StarImg = "StarImg";
        public const string GetIdeaWindow = "ComponentGoodsWindow";
        public const string PlanFilter = "广告组";
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.ShowExportResult(success, failed, file, title, tip) (the goods-window export): the result, as OpenResult shows it.
        internal void ShowExportResult(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
