using System;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Helpers;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    // KeywordEdit's check runs under CustomProgressHelper.ShowProgress(progress, title, tip, work): the client's progress form.
    internal static class CustomProgressHelper
    {
        internal static void ShowProgress(Progress progress, string title, string tip, Action<CustomProgress> action) =>
            OperationHelper.ShowCustomProgress(progress, title, tip, action);
    }
}
