// ReportMaterialControl's UIHelper calls that no part holds: ExecuteProgress (the export's progress popup, as
// UIHelper.ShowCustomProgress opens it) and CheckPermission (the client's permission check, as the sibling screens
// ask it through DialogHelper.Power).
using System;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client.Common
{
    internal static partial class UIHelper
    {
        internal static void ExecuteProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => ShowCustomProgress(title, tip, action, owner, delayTime);

        internal static bool CheckPermission(Prilarix.HuiChuan.EPermissionOper oper) => DialogHelper.Power(oper);
    }
}
