using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class BatchAddMain
    {
        // BatchAddDrawer.SetValue: the accounts the drawer was opened with, as SetAccounts takes them.
        internal void SetSendAccountName(Dictionary<long, string> aAccs) => SetAccounts(aAccs);

        // BatchAddDrawer.AddDrafts: the draft's data, the lenient build GetValue_Get makes (no section has to succeed).
        internal ModuleBatchAdd GetBatchAddTempData() => GetValue_Get();
    }

    // 28817.UITransRuntime() (BatchAddMain's log texts): a hidden text, answering the client's placeholder ("#" and its number).
    internal static class UITransRuntimeExtensions
    {
        internal static string UITransRuntime(this int aId) => GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(aId);
    }
}
