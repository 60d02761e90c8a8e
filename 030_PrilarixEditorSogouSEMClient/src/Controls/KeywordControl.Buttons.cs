/*
 * Holds the click handlers for the keyword grid's toolbar buttons. Most of them check the grid
 * selection first, show a notice and return if nothing is selected, then pass selection accessors
 * such as GetKeywordSelectedModel and CountSelected to a manager class (DeleteManager,
 * ParaEditManager, CopyManager), along with a refresh callback where one is needed. Errors are
 * caught and written to EditorLog.Error. The repeat-keyword handlers load the stored
 * DelRepeatKeywordSetting, turn its TargetType into a filter binder on JwDataGrid_Keyword, and
 * then refresh the grid. The link-setting handler keeps its last applied track settings in
 * _lastTrackSetting between calls.
 */
using System;
using FloiIq8FKMFc6DEuZB;
using puTnbee9a9KWkFtmbF;
using SddgIi0c6XpxN7suH0;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Client.Controls.Add;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using static puTnbee9a9KWkFtmbF.rfeWg67BMn8jntMLi3;
using static SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u;
using Prilarix.Editor.SogouSEM.Client.Common;
using CsvHelper.Configuration;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class KeywordControl : MainControlContent
    {
        #region 添加
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender is converted with "as", so a sender that is not this dictionary type
                // gives KeywordAdd a null argument.
                KeywordAdd retAdd = new KeywordAdd(sender as ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>);
                // The AIdeaAdd subscription is attached before the dialog is shown, so anything
                // the add form raises while it is open reaches this control.
                retAdd.AIdeaAdd += AIdeaAdd;
                // The dialog's owner is the window that hosts this control. The returned result is
                // not checked here.
                ShellWindow.PopupShowDialog(GVAXKhmUFR(17832), retAdd, Window.GetWindow(this));
            }
            catch (Exception ec)
            {
                EditorLog.Error(GVAXKhmUFR(11102), ec);
            }
        }
        #endregion

        #region 删除
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelection())
                {
                    F2eBgvq0Ox0Wut4L4c.ShowNotice(eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(6470), eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(6038), false);
                    return;
                }
                if (JwMessageBox.Show(GVAXKhmUFR(10914), GVAXKhmUFR(6038), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // GetKeywordSelectedModel and CountSelected are passed as method references,
                    // not as their results, so DeleteManager decides when the selection is read.
                    DeleteManager.DeleteKeyword(GetKeywordSelectedModel, CountSelected);
                }
            }
            catch (Exception ec)
            {
                EditorLog.Error(GVAXKhmUFR(11034), ec);
            }
        }
        #endregion

        #region 批量上传出价 需求不要出价
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_UploadPrice_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This reads the grid's SelectedCount directly, where other handlers call
                // HasSelection. Either way, an empty selection stops here before the upload window
                // opens.
                if (JwDataGrid_Keyword.SelectedCount == 0)
                {
                    F2eBgvq0Ox0Wut4L4c.ShowNotice(eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(6470), eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(6038), false);
                    return;
                }
                // GetGridSelectedIds is passed without being called, so UploadWindow reads the
                // selected ids itself.
                UploadWindow ret = new UploadWindow(GetGridSelectedIds, ELocalMateriayType.Keyword, false);
                ShellWindow.PopupShowDialog(GVAXKhmUFR(7672), ret, Window.GetWindow(this));
            }
            catch (Exception ec)
            {
                EditorLog.Error(GVAXKhmUFR(11138), ec);
            }
        }
        #endregion

        #region 批量管理
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_BatchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelection())
                {
                    F2eBgvq0Ox0Wut4L4c.ShowNotice(eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(10222), eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(6038), false);
                    return;
                }
                // RefreshDataCallback lets ParaEditManager refresh the grid after the batch edit,
                // since this handler returns as soon as the call is made.
                ParaEditManager.OpenBatchAdd(GetKeywordSelectedModel, CountSelected,
                        ELocalMateriayType.Keyword, RefreshDataCallback);
            }
            catch (Exception ec)
            {
                EditorLog.Error(GVAXKhmUFR(10242), ec);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_LinkSetting_Click(object sender, RoutedEventArgs e)
        {
            // This handler tests the count directly and shows a message box instead of the
            // ShowNotice used by the other handlers. A count of zero or less stops before the
            // tracking event is sent.
            var nCount = CountSelected();
            if (nCount <= 0)
            {
                JwMessageBox.Show(GVAXKhmUFR(17846));
                return;
            }

            // The first tracking event is sent before the dialog opens, so it is recorded even if
            // the user cancels.
            TrackingManager.ClickAsync(ETrackCode.Button,
             1011000L, GVAXKhmUFR(17862),
             GVAXKhmUFR(17560));

            string url = GVAXKhmUFR(17886);
            var moduleParam = new SetTrackUrl(ELocalMateriayType.Keyword, _lastTrackSetting);
            // Only a true result applies the template. On any other result, _lastTrackSetting and
            // the grid stay unchanged.
            var result = ShellWindow.PopupShowDialog(url, moduleParam, Window.GetWindow(this));
            if (result)
            {
                // nCount is the value CountSelected returned before the dialog opened. The selection
                // is not counted again after the dialog closes.
                ParaEditManager.ApplyTrackTemplate(GetKeywordSelectedModel, nCount,
                        ELocalMateriayType.Keyword, moduleParam.Result.Data, RefreshDataCallback, null);
                // The settings just applied are kept in _lastTrackSetting. The next SetTrackUrl dialog is
                // built from this field, so it opens with the last values used.
                _lastTrackSetting = moduleParam.Result.Data;

                // The second tracking event depends on the module's own result state, not on the
                // dialog result. A dialog that returned true can still skip it, although the
                // template has already been applied.
                if (moduleParam.Result.State == ModuleResultEnum.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.Button,
                     1011001L, GVAXKhmUFR(17904),
                     GVAXKhmUFR(17560));
                }
                // The rows are refreshed whatever the state is, once the dialog has returned true.
                RefreshRows();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_StatusOn_Click(object sender, RoutedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_StatusOff_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        #region 删除重复关键词

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_RepeatKeywordConfig_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleRepeatKeywordConfig retDelForm = new ModuleRepeatKeywordConfig();
                var bupdate = ShellWindow.PopupShowDialog(GVAXKhmUFR(17938), retDelForm, Window.GetWindow(this));
                if (bupdate)
                {
                    // The settings are loaded only after the config dialog returns true, so the
                    // filter reflects whatever is stored when it closes.
                    DelRepeatKeywordSetting SettingModel = SettingManager.LoadDelRepeatKeywordSetting();
                    // The template binder is the default. Account, Plan and Group each swap in
                    // their own range binder. For example, TargetType Plan gives
                    // RepeatKeywordInPlan, and any other type keeps the template binder.
                    string dataBinder = ERepeatKeywordRange.RepeatKeywordTemplate.GetAttachBinderData();
                    if (SettingModel.TargetType == EMaterialType.Account)
                    {
                        dataBinder = ERepeatKeywordRange.RepeatKeywordInAccount.GetAttachBinderData();
                    }
                    else if (SettingModel.TargetType == EMaterialType.Plan)
                    {
                        dataBinder = ERepeatKeywordRange.RepeatKeywordInPlan.GetAttachBinderData();
                    }
                    else if (SettingModel.TargetType == EMaterialType.Group)
                    {
                        dataBinder = ERepeatKeywordRange.RepeatKeywordInGroup.GetAttachBinderData();
                    }

                    // The same filter key is used by the search handler below, so both handlers
                    // set one shared custom filter on the grid.
                    JwDataGrid_Keyword.SetFilterCustomWhere(GVAXKhmUFR(17956), dataBinder,
                        GetRpeatSearchWhere(SettingModel));

                    // RefreshData is called here, while the search handler calls RefreshRows after
                    // setting the same filter.
                    RefreshData();
                }
            }
            catch (Exception ec)
            {
                EditorLog.Error(GVAXKhmUFR(17970), ec);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_RepeatKeywordSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //如果点击之前 还没有选择过删除设置
                DelRepeatKeywordSetting SettingModel = SettingManager.LoadDelRepeatKeywordSetting();
                // When no setting is stored, the handler returns before touching the grid filter,
                // so the current rows stay as they are.
                if (SettingModel == null)
                {
                    F2eBgvq0Ox0Wut4L4c.ShowNotice(eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(18038), eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(6038), false);
                    return;
                }

                // This is the same TargetType-to-binder mapping as in the config handler. A change
                // to one should be matched in the other.
                string dataBinder = ERepeatKeywordRange.RepeatKeywordTemplate.GetAttachBinderData();
                if (SettingModel.TargetType == EMaterialType.Account)
                {
                    dataBinder = ERepeatKeywordRange.RepeatKeywordInAccount.GetAttachBinderData();
                }
                else if (SettingModel.TargetType == EMaterialType.Plan)
                {
                    dataBinder = ERepeatKeywordRange.RepeatKeywordInPlan.GetAttachBinderData();
                }
                else if (SettingModel.TargetType == EMaterialType.Group)
                {
                    dataBinder = ERepeatKeywordRange.RepeatKeywordInGroup.GetAttachBinderData();
                }

                // The where clause comes from GetRpeatSearchWhere, so the same settings always
                // produce the same grid filter as the config handler.
                JwDataGrid_Keyword.SetFilterCustomWhere(GVAXKhmUFR(17956), dataBinder, GetRpeatSearchWhere(SettingModel));

                RefreshRows();
            }
            catch (Exception ec)
            {
                EditorLog.Error(GVAXKhmUFR(10088), ec);
            }
        }

        #endregion

        #region 全选
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Selection is delegated entirely to the grid. No count or notice is involved.
            JwDataGrid_Keyword.SetSelectedAll();
        }
        #endregion

        #region 复制
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelection())
                {
                    F2eBgvq0Ox0Wut4L4c.ShowNotice(eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(6470), eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(6038), false);
                    return;
                }
                // The selection is counted once, and that count is both checked and passed to
                // CopyManager.
                int nCount = CountSelected();
                // The limit is inclusive. 5000 selected keywords are copied, while 5001 shows a
                // notice and returns without copying.
                if (nCount > 5000)
                {
                    F2eBgvq0Ox0Wut4L4c.ShowNotice(eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(10528), eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(6038), false);
                    return;
                }
                // GetSelectedSearchKeys and GetKeysByAccount are passed as method references, so
                // CopyManager gathers the keys itself.
                CopyManager.CopyKeyword(GetSelectedSearchKeys, GetKeysByAccount, nCount, true, 0);
            }
            catch (Exception ec)
            {
                EditorLog.Error(GVAXKhmUFR(10642), ec);
            }


        }


        #endregion

        #region 删除重复关键词
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_DeleteRepeat_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The scope comes from the clicked JwButtonBoxItem's Tag. If the sender is some
                // other type, the "as" gives null, reading Tag throws, and the catch below logs
                // it.
                var scope = (sender as JwButtonBoxItem).Tag;
                // The Tag goes through MyConvert.ToInt with 0 as its second argument, and the
                // resulting integer is cast to EDelRepeatKeywordType.
                DeleteRepeatKeyword((EDelRepeatKeywordType)MyConvert.ToInt(scope, 0));
            }
            catch (Exception ec)
            {
                EditorLog.Error(GVAXKhmUFR(18068), ec);
            }
        }

        /// <summary>
        /// Collects everything DeleteManager.DeleteRepeatKeyword needs from the stored setting and
        /// the grid: the where clause, the keep-all-in-group flag, the grid's total count and the
        /// current selection. A missing setting stops with a notice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteRepeatKeyword(EDelRepeatKeywordType searchType)
        {
            try
            {
                DelRepeatKeywordSetting SettingModel = SettingManager.LoadDelRepeatKeywordSetting();
                if (SettingModel == null)
                {
                    F2eBgvq0Ox0Wut4L4c.ShowNotice(eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(18136), eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(6038), false);
                    return;
                }

                var where = GetRpeatSearchWhere(SettingModel);
                // IsSaveAllInGroup is passed separately, even though the full SettingModel is
                // passed in the same call.
                bool isSaveAllInGroup = SettingModel.IsSaveAllInGroup;


                // This is the grid's TotalCount, not the selected count, so the delete works
                // against the whole grid total.
                int totalCount = JwDataGrid_Keyword.TotalCount;

                // GetKeywordSelectedModel is called here, unlike in the other handlers where it is
                // passed as a reference. The selection is therefore captured at this moment and
                // handed over as a value.
                var selectedModel = GetKeywordSelectedModel();
                DeleteManager.DeleteRepeatKeyword(totalCount, where, selectedModel, searchType, isSaveAllInGroup, SettingModel);
            }
            catch (Exception ec)
            {
                EditorLog.Error(GVAXKhmUFR(11034), ec);
            }
        }
        #endregion
    }
}
