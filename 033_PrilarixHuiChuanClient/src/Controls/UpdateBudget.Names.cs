using System;
using System.Windows;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client
{
    internal static partial class ProgressHelper
    {
        // ProgressHelper.Show(title, tip, action, owner) (UpdateBudget): the progress popup, as ProgressRun shows it.
        internal static void Show(string title, string tip, Action<CustomProgress> aSubmitAction, Window owner) => new Prilarix.Common.Progress(title).ProgressRun(title, tip, aSubmitAction);
    }
}
