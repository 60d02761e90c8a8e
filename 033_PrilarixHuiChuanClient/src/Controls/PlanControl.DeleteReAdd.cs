// PlanControl's delete-and-re-add (.InitEvents wires it on the button, the menu and the hotkey), on 032 BPlan.DeleteReAddPlan.
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class PlanControl : MainControlContent
    {
        private void DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!BeginSelectedAction(sender, "删除并重新添加", 1005001, out int count))
                {
                    return;
                }
                CommandManager.DeleteManager.DeleReAdd_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Plan, PlanMultiLinkDb(lastGridCondition), count, ELocalMateriayType.Plan, Prilarix.HuiChuan.Bll.BPlan.DeleteReAddPlan);
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_删除并重新添加", ex);
            }
        }
    }
}
