using System;
using System.Windows;
using System.Windows.Markup;
using log4net;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client
{
    // MyLogger.Instance.Error (GroupEdit): the client's shared log.
    internal static partial class MyLogger
    {
        internal static ILog Instance => Log.Logger;
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // GroupEdit's text keys (TextKeys.X, in its view as {x:Static Code:TextKeys.X}): each key is its own name (a choice).
    public static class TextKeys
    {
        public const string PlanText_Name = nameof(PlanText_Name);
        public const string PlanText_Bid = nameof(PlanText_Bid);
        public const string PlanText_OptimizationTarget = nameof(PlanText_OptimizationTarget);
        public const string PlanText_DeliveryRegion = nameof(PlanText_DeliveryRegion);
        public const string Pause = nameof(Pause);
        public const string HuiChuanTxt_DeliverySchedule = nameof(HuiChuanTxt_DeliverySchedule);
        public const string NotSet = nameof(NotSet);
        public const string NoValue = nameof(NoValue);
        public const string SelectScheduleEmptyTips = nameof(SelectScheduleEmptyTips);
        public const string BaiduTxt_Region = nameof(BaiduTxt_Region);
        public const string SelectRegionTips = nameof(SelectRegionTips);
        public const string FrameText_ProcessHandle = nameof(FrameText_ProcessHandle);
        public const string SetScheduleText = nameof(SetScheduleText);
        public const string ModifyScheduleText = nameof(ModifyScheduleText);
        public const string SetRegionText = nameof(SetRegionText);
        public const string SetNoEditText = nameof(SetNoEditText);
        public const string NegativeWord = nameof(NegativeWord);
    }

    // {Code:Tran Key=...} (GroupEdit's view): the text behind a key, as LanguageHelper.Tran gives it.
    public class TranExtension : MarkupExtension
    {
        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) => global::Prilarix.HuiChuan.Client.Controls.Edit.GroupEdit.LanguageHelper.Tran(Key);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ShellWindow
    {
        // ShellWindow.ShowInfo(text, button, showCancel) (GroupEdit): the information box with the given button text.
        internal static void ShowInfo(string aText, string aButton, bool aShowCancel) =>
            JwMessageBox.Show(aText, string.Empty, aShowCancel ? JwMessageBoxButton.OKCancel : JwMessageBoxButton.OK, aButton, JwMessageBoxImage.Information);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    // _Progress.RunCustomProgressAction(progress, key, title, work) (GroupEdit's edit): the progress popup, as CustomProgressDialog.Start opens it.
    internal static class GroupEditProgress
    {
        internal static void RunCustomProgressAction(this Progress aSelf, Progress aProgress, string aKey, string aTitle, Action<CustomProgress> aAction) =>
            CustomProgressDialog.Start(aProgress, aKey, aTitle, aAction);
    }

    public partial class GroupEdit
    {
        // LanguageHelper.Tran(key) / GetLangauge(text) (GroupEdit and its view): a hidden text, answering the project's
        // placeholder ("#" and its key); nested, so that the screens that use the Bll's LanguageHelper beside this namespace keep theirs.
        internal static class LanguageHelper
        {
            internal static string Tran(string aKey) => "#" + aKey;
            internal static string GetLangauge(string aKey) => "#" + aKey;
        }

        // GetWindow(this): the window that holds the panel, owner of its popups.
        private static Window GetWindow(DependencyObject aElement) => Window.GetWindow(aElement);
    }
}
