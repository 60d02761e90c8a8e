/*
 * Runs the keyword grid's actions for adding tracking parameters and for finding and deleting
 * duplicate keywords. Adding a tracking parameter needs a selected account, then a dialog whose
 * result goes to the parameter edit manager before the grid reloads. The duplicate actions load
 * the saved duplicate-deletion setting and turn it into a where clause with GetRpeatSearchWhere.
 * That clause either becomes a named custom filter on JwDataGrid_Keyword or goes to the delete
 * manager. Each handler catches and logs its own exceptions, so a failure never reaches the WPF
 * event system.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Common.Extensions;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// KeywordControl.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordControl : MainControlContent
    {
        private MConditionTemplate _trackTemplate;

        /// <summary>
        /// 增加跟踪参数命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_SetTrackName_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // An account node must be selected first, because the account id read next comes
                // from that selection.
                if (!IsSelected())
                {
                    JwMessageBox.Show("请选择账户节点");
                    return;
                }

                var accountId = GetAccountId();

                var url = "ModuleSetTrackName";

                // The dialog fills this object, and its Result.Data is passed on as the parameter
                // to add.
                var urlParm = new ModuleUrlParam();

                var repeatParamAdd = false;
                if (ShellWindow.PopupShowDialog(url, urlParm, Window.GetWindow(this)))
                {
                    // The selected-model and account-id getters are passed as delegates, so the
                    // manager can query them itself. It may set repeatParamAdd through ref.
                    CommandManager.ParaEditManager.AddParameter(GetExeSelectedModel,
                        accountId, ELocalMateriayType.chuc_super_link, RefreshAfterEdit, urlParm.Result.Data, ref repeatParamAdd, GetAccountId);

                    ReloadData();
                }

                // The tip dialog opens whenever the flag is still false. That includes a cancelled
                // naming dialog, because the flag then keeps its initial false.
                if (!repeatParamAdd)
                {
                    new TrackParaTip()
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    }.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("增加跟踪参数命名", ex);
            }
        }
        /// <summary>
        /// 编辑计划链接样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaiduSem_EditPlanLinkStyle_OnClick(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// 编辑单元链接样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaiduSem_EditUnitLinkStyle_OnClick(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// 清除重复关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_ClearRepeatKeyword_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var module = new ModuleRepeatKeywordConfig();
                if (ShellWindow.PopupShowDialog("ModuleRepeatKeywordConfig", module, Window.GetWindow(this)))
                {
                    // The setting is read only after the config dialog returns true, so the filter
                    // uses whatever the setting store holds at that point.
                    var repeatKeywordSetting = SettingManager.LoadDelRepeatKeywordSetting();
                    //清除重复关键词
                    var filterCondition = ERpeatKeyword.关键词全部重复.GetAttachBinderData();

                    // Both duplicate handlers apply the same filter name and the same condition
                    // taken from 关键词全部重复, so they build the same grid filter from a given setting.
                    JwDataGrid_Keyword.SetFilterCustomWhere("删除重复", filterCondition, GetRpeatSearchWhere(repeatKeywordSetting));
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("清除重复关键词", ex);
            }
        }

        /// <summary>
        /// 添加重复检索条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSearchRepeatKeyWord_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {          
                var repeatKeywordSetting = SettingManager.LoadDelRepeatKeywordSetting();

                // Without a saved rule there is no where clause to build, so the user is told to
                // set one first.
                if (repeatKeywordSetting==null)
                {
                    Box.Info("请先设置重复关键词删除规则！");
                    return;
                }
                
                //清除重复关键词
                var filterCondition = ERpeatKeyword.关键词全部重复.GetAttachBinderData();

                JwDataGrid_Keyword.SetFilterCustomWhere("删除重复", filterCondition, GetRpeatSearchWhere(repeatKeywordSetting));
                ReloadData();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("添加重复检索条件", ex);
            }
        }


        /// <summary>
        /// The result value is passed unchanged to DeleteRepeatKeyword, along with the setting, its
        /// where clause and the grid's total count.
        /// </summary>
        private void DelRepeatKey(int result)
        {
            try
            {
                var repeatKeywordSetting = SettingManager.LoadDelRepeatKeywordSetting();

                if ( repeatKeywordSetting == null )
                {
                    Box.Info("请先设置重复关键词删除规则！");
                    return;
                }

                var where = this.GetRpeatSearchWhere(repeatKeywordSetting);
                // IsSaveAllInGroup is passed to the delete call as a separate argument, even
                // though the whole setting is passed as well.
                var isSaveAll = repeatKeywordSetting.IsSaveAllInGroup;

                // The grid's total row count is passed as the size for the delete call, rather
                // than the count of selected rows.
                var size = JwDataGrid_Keyword.TotalCount;
                var getModel = this.GetExeSelectedModel();

                CommandManager.DeleteManager.DeleteRepeatKeyword(size, where, getModel, result, isSaveAll, repeatKeywordSetting);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("添加重复检索条件", ex);
            }
        }
    }
}
