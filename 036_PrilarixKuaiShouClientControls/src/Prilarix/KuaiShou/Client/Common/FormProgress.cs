using System.Windows;
using Prilarix.KuaiShou.Client.Controls;

namespace Prilarix.Common
{
    /// <summary>
    /// Runs one progress in a group and shows it in the KuaiShou client's progress popup
    /// (GroupControl.SelectHandlers), as ClientHelper's runs do.
    /// </summary>
    internal static class FormProgress
    {
        internal static void Show(IProgress progress)
        {
            var group = new ProgressGroup("发布数据");
            group.AddChild(new IProgress[] { progress });
            group.StartRunFunction = p => progress.RunAsync();
            var form = new TaskProgress(group, string.Empty, false);
            group.RunAsync();
            ShellWindow.PopupShowDialog("发布数据", form, Application.Current.MainWindow);
        }
    }
}
