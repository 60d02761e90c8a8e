using System;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using BatchExecutor = Prilarix.KuaiShou.Client.Common.ClientHelper;
using EActionState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    // The handlers GroupControl.Setup's InitEvent and Button_Add_OnClick name and no piece holds, each
    // handing on to the operation of the other pieces whose job its name says.
    public partial class GroupControl : MainControlContent
    {
        private void m_ButtonPause_Click(object sender, RoutedEventArgs e) => SetSelectedGroupsPutStatus(EPutStatus.Pause);

        private void Button_UnitEnable_Click(object sender, RoutedEventArgs e) => SetSelectedGroupsPutStatus(EPutStatus.Enable);

        private void m_ButtonRestore_Click(object sender, RoutedEventArgs e) => SetSelectedGroupsPutStatus(EPutStatus.Enable);

        private void m_ButtonPublish_Click(object sender, RoutedEventArgs e) => EditGroup_Click(sender, e);

        // The group's targeting (its keywords among it) is edited in the group edit form.
        private void m_EditCoreWordBag_Click(object sender, RoutedEventArgs e) => EditGroup_Click(sender, e);

        private void m_ButtonCopy_Click(object sender, RoutedEventArgs e) => CopyGroups_Click(sender, e);

        // ModuleCopyNumGroup takes the accounts of every selected group.
        private void m_ButtonCopyManyAccount_Click(object sender, RoutedEventArgs e) => CopyGroups_Click(sender, e);

        private void Button_CopyPlan_Click(object sender, RoutedEventArgs e) => CopyGroups_Click(sender, e);

        // Key/value edits of the groups: the new name per group id (RenameGroups).
        private void m_ButtonKeyValue_Click(object sender, RoutedEventArgs e) => BatchRename_Click(sender, e);

        // Runs the grid's search again with its current text, filters and template.
        private void Button_SearchGroup_Click(object sender, RoutedEventArgs e) => FreshGroupGrid();

        private SearchIndex[] OnGetSearchIndex(ExGridDataCondition condition) => DataGrid_Group_DataLoading(condition);

        private IJwDataGridItem[] LoadData(ExGridDataCondition condition) => DataGrid_Group_DataLoadingBottom(condition);

        private void m_TrackingFilterEvent(object tag) => JwDataGridTemplateColumn_GotFocus(tag);

        private void m_TrackingSortChangedEvent(object tag) => ColumnSort_Track(tag);

        private void JwDataGrid_CcJw_TrackingTextSearchEvent(object tag) => ColumnSetting_Track(tag);

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e) => Border_MouseLeftButtonUp(sender, e);

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e) => JwButtonImage_OpenSearch_Click(sender, e);

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e) => JwButtonImage_TopSearchDelete_Click(sender, e);

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e) => JwButtonImage_TopSearch_Click(sender, e);

        private IResult GroupCreateControl_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b) => CreateGroup(a, b);

        /// <summary>
        /// The checks before a put-status change of the selected groups (PauseGroups_Click's): the
        /// edit permission, a selection of at most 20 groups, and their accounts.
        /// </summary>
        private bool CanSetSelectedGroupsPutStatus()
        {
            if (!ControlPermission.Instance.HasPermission(EPermissionOper.编辑))
            {
                return false;
            }
            if (JwDataGrid_Group.SelectedCount <= 0)
            {
                JwMessageBox.Show("请选中广告组");
                return false;
            }
            if (JwDataGrid_Group.SelectedCount > 20)
            {
                JwMessageBox.Show("为了防止超时，请批量操作广告组数量不能超过20！");
                return false;
            }
            return CheckSelectedAccounts();
        }

        /// <summary>
        /// Pauses or enables the selected groups at once: PauseGroups_Click's checks, then the
        /// put-status edit of GroupControl.EditProgress with the given status.
        /// </summary>
        private void SetSelectedGroupsPutStatus(EPutStatus status)
        {
            try
            {
                if (!CanSetSelectedGroupsPutStatus())
                {
                    return;
                }
                BatchExecutor.Execute<long>(GetSelectedIndexes, selected => UserOpenFilterCheck_UseOperateStatusEx3(selected, status), "广告组操作", false);
                RefreshGroupData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl_PutStatus Error", ex);
            }
        }

        /// <summary>
        /// 智能放量 (the target's IntelliExtend) of the selected groups, in the order of the batch
        /// edits of GroupControl.BatchEdits.
        /// </summary>
        private void m_ButtonBroaden_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!BatchExecutor.CheckUserPermission(EPermissionOper.Edit))
                    return;

                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择需要批量修改的计划!");
                    return;
                }

                if (!this.IsShareAccessToken()) return;

                ModuleIntelli formContent = new ModuleIntelli();
                formContent.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ButtonIntelli_Click);
                ShellWindow.PopupShowDialog("修改智能放量", formContent, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                LogHelper.Log.Error("保存修改智能放量异常", exception);
            }
        }

        IResult ButtonIntelli_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleIntelli formContent = (ModuleIntelli)b;
            var intelli = formContent.Result.Data;

            IResult r = BatchExecutor.RunWithProgress<long>(GetSelectedIndexes,
                index => editAddEdit(new SelectedIndex<GroupEdit>(index.plat, index.accId, index.keys.Select(k => new GroupEdit { AccountId = index.accId, GroupId = k, Target = new QuaveNor.Feed.Kuaishou.Model.Target { IntelliExtend = intelli } }).ToList())),
                "正在批量修改...", false);

            if (r.State == EActionState.Succeed)
            {
                return formContent.Result;
            }
            return r;
        }
    }
}
