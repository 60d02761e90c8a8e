// PlanControl's delete-and-re-add (.2 wires it on the button, the menu and the hotkey), on 032 BPlan.DeleteReAddPlan.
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
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                var count = GetSelectedCount();
                if (count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "删除并重新添加");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1005001, "删除并重新添加", "点击");
                }
                CommandManager.DeleteManager.DeleReAdd_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Plan, PlanMultiLinkDb(riMW296ByvD), count, ELocalMateriayType.Plan, Prilarix.HuiChuan.Bll.BPlan.DeleteReAddPlan);
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_删除并重新添加", ex);
            }
        }
    }
}
