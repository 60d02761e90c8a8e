/*
 * Gives the plan list its command handlers: copying selected plans to accounts, exporting the
 * visible grid columns to a CSV file, and opening the advanced update and replace dialogs, plus
 * the selection helpers they share. Each click handler first checks MessageWindow.IsCanExecute,
 * then checks that something is selected in JwDataGrid_Plan, then shows a popup or progress
 * dialog. Keyboard command handlers call the matching button handler with null sender and
 * arguments. Exceptions are caught and logged in every handler, so a failure only writes to the
 * log.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.EasyCopy.Models;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 推广计划
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// 复制推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_CopyNum_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When MessageWindow says no action may run now, the click is ignored without a
                // message.
                if (!MessageWindow.IsCanExecute())
                {
                    return;
                }
                var selectedKeys = SelectedKeys();
                // A null result and an empty list are both treated as nothing selected, and the
                // user gets a warning.
                if (selectedKeys == null || selectedKeys.Count == 0)
                {
                    MessageWindow.ShowError(Prilarix.HuiChuan.Client.Language.MessageConstants.DataNotSelectedWarn, Prilarix.HuiChuan.Client.Language.MessageConstants.Warn, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Click, 1006002L, "Click_Exports_Plan_ExGrid", "S_Plan");
                // One account id is added per selected row, with no de-duplication, so two plans
                // in the same account give that account id twice, in row order.
                List<long> arr = new List<long>();
                foreach (var item in selectedKeys)
                {
                    arr.Add(item.accId);
                }

                ModuleCopyNumPlan copy = new ModuleCopyNumPlan(arr)
                {
                    Width = 450,
                    Height = 300
                };
                // The submit handler is empty, so the copy happens inside the module and the
                // dialog's result is what this method acts on.
                copy.ClickSubmit += new UserControlPopup.ButtonClickEventHandler((src) =>
                {
                });
                // The module is told how many grid rows are selected so it can show that count.
                copy.SetShow(JwDataGrid_Plan.SelectedCount);
                if (ShellWindow.PopupShowDialog("复制计划", copy, Window.GetWindow(this)))
                {
                    // Runs only when the dialog returns true. Each collected account id becomes
                    // one SelectedIndex with the literal 8 and an empty list, and the delegate is
                    // skipped when it is null.
                    NaUW2r1mi03?.Invoke(arr.Select((c) => new SelectedIndex<long>(8, c, new List<long>())).ToList());
                    TrackingManager.ClickAsync(ETrackCode.Click, 1006003L, "Click_Exports_Plan_OK", "S_Plan");
                }
                // Runs whether the dialog was confirmed or cancelled, so the grid reloads after
                // either outcome.
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("推广计划复制计划失败", ex);
            }
        }

        /// <summary>
        /// 推广计划已复制设置
        /// </summary>
        /// <param name="accId">账户id</param>
        /// <param name="idList">已复制ids</param>
        /// <param name="value">复制计划自定义设置</param>
        /// <returns>进度条</returns>
        private Progress CopyDealWith(int idx, long accId, List<long> idList, MEasyCopyValue value)
        {
            // The incoming idx is always replaced by 1. The lambda captures this local, so the
            // counter goes 1, 2, 3 across the plans: with three ids, CopyPlan gets positions 1, 2
            // and 3 with a total of 3.
            idx = 1;
            var sp = new Prilarix.Common.Progress();
            // No plan is copied in this method. The loop is stored as the progress object's start
            // function and runs only when that function is invoked.
            sp.StartRunFunction = (src, args) =>
            {
                foreach (var pid in idList)
                {
                    // Plans are copied one at a time in list order, each with the same target
                    // account, progress object and custom settings.
                    Prilarix.HuiChuan.Client.Controls.EasyCopy.EasyCopyHelper.CopyPlan(pid, accId, sp, idList.Count, idx++, value);
                }
            };

            return sp;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="cash">搜索缓存</param>
        /// <returns>数据</returns>
        private PlanItem[] PlanPagingExecute(SearchCache cash)
        {
            try
            {
                // Reads the rows of the given search cache as PlanItem objects.
                return cash.GetIndexs<PlanItem>();
            }
            catch (Exception e)
            {
                LogHelper.Error("批量查询分页数据出错-推广计划页面", e);
                // On any exception the error is logged and null is returned, so callers must
                // handle a null array as well as an empty one.
                return null;
            }
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            int _Count;
            string _FileName;
            List<ExGridDataColumn> _ColumnsList;
            List<string> _specialColumns;
            string _title;
            try
            {
                if (!MessageWindow.IsCanExecute())
                {
                    return;
                }
                // SelectedCount is used only to test for zero here; the export itself reads every
                // index in PlanRelaData, not just the selected rows.
                _Count = SelectedCount(); ;
                if (_Count == 0)
                {
                    MessageWindow.ShowError(Prilarix.HuiChuan.Client.Language.MessageConstants.DataNotSelectedWarn, Prilarix.HuiChuan.Client.Language.MessageConstants.Warn, false);
                    return;
                }

                // The tracking code depends on where the command came from: a menu item records
                // one code, any other sender (a button or null) records the other.
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.Click, 1014000L, "Click_Editor_Step1_Plan", "S_Export_File");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.Click, 1002000L, "Click_Exports_Plan", "S_Plan");
                }
                // The dialog opens in the last export folder, and the suggested name is built from
                // that folder, the base name and the .csv extension.
                var path = AppConfig.Method.GetExportPathEvent();
                _FileName = string.Empty;
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.InitialDirectory = path;
                dlg.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(path, "推广计划", ".csv");
                dlg.DefaultExt = ".csv";
                dlg.Filter = "CSV逗号分隔文件(*.csv)|*.csv";
                dlg.RestoreDirectory = true;
                var ff = dlg.ShowDialog();
                // Only an explicit false from the dialog counts as cancel and stops the export.
                if (ff == false)
                {
                    return;
                }

                System.IO.FileInfo file = new System.IO.FileInfo(dlg.FileName);
                // The chosen file's folder is saved as the next export folder before any data is
                // written.
                AppConfig.Method.SetExportPathEvent(file.DirectoryName);

                _FileName = dlg.FileName;
                _ColumnsList = new List<ExGridDataColumn>();

                var columns = JwDataGrid_Plan.GetJwColumns();
                // When the grid reports no columns the method stops after the file was chosen, and
                // no file is written.
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }
                foreach (var item in columns)
                {
                    // Keeps only visible columns and leaves out the auto-update tag and local
                    // status columns. Names are lower-cased on both sides, so matching ignores
                    // case.
                    if (item.Visibility == Visibility.Visible
                        && !item.Column.Name.ToLower().Equals(Data.V3.HuiChuan.PlanEditor.EditorTag.Name.ToLower()) // 自动更新
                        && !item.Column.Name.ToLower().Equals(Data.V3.HuiChuan.PlanEditor.LocalStatus.Name.ToLower()) // 本地状态
                        )
                    {
                        _ColumnsList.Add(item);
                    }
                }

                // These column names are passed to the exporter as special columns.
                _specialColumns = new List<string> { "编辑计划_自定义", "编辑计划_预算", "编辑创意_优先投放地域", "编辑计划_实验" };

                _title = "推广计划";
                // The data is gathered and written inside the progress dialog's callback while a
                // wait message is shown.
                ProgressInfoWindow.ShowProgressDialog(_title, "数据导出中，请稍后...", (p) =>
                {
                    // The cache covers every index in PlanRelaData with the editor tag column,
                    // sorted by created time newest first.
                    var planCacheItem = new Data.V3.SearchCache(PlanRelaData.Instance._prIndexs, new Data.V3.SqlColumn[] { Data.V3.HuiChuan.PlanEditor.EditorTag })
                    {
                        Sort = new Data.V3.SqlColumnSorts(new[] { Data.V3.HuiChuan.PlanEditor.Attentions.CreatedTime.Sort.DESC })
                    };

                    // Asks for as many last entries as there are plan indexes, one per plan at
                    // most.
                    var lastplaninfo = planCacheItem.GetLastIndexList(PlanRelaData.Instance._prIndexs.Count).Results().ToList();

                    var _lastplanItem = new Dictionary<long, MLessEditPlanItem>();
                    // Groups the entries by database id. Each group is created with its database
                    // and then keyed by the first element of the entry's key, cast to long.
                    foreach (var temp in lastplaninfo)
                    {
                        if (!_lastplanItem.ContainsKey(temp.DBIndex.ID))
                        {
                            _lastplanItem.Add(temp.DBIndex.ID, new MLessEditPlanItem(temp.GetDatabase()));
                        }
                        // The indexer assigns rather than adds, so a repeated key inside one
                        // database replaces the earlier entry instead of throwing.
                        _lastplanItem[temp.DBIndex.ID].Dict[(long)temp.Key.FirstOrDefault()] = temp;
                    }

                    // The current plan rows are read with the index names from GetIndexNames and
                    // grouped the same way as the previous entries.
                    var planInfo = planCacheItem.GetIndexs<PlanItem>(GetIndexNames());
                    var _planItem = new Dictionary<long, MLessEditPlanItem>();
                    foreach (var temp in planInfo)
                    {
                        if (!_planItem.ContainsKey(temp.DBIndex.ID))
                        {
                            _planItem.Add(temp.DBIndex.ID, new MLessEditPlanItem(temp.GetDatabase()));
                        }
                        _planItem[temp.DBIndex.ID].Dict[(long)temp.Key.FirstOrDefault()] = temp;
                    }
                    // The exporter gets the filtered columns, the previous data, the current data
                    // and the target path; the three boolean flags are passed as literals.
                    ExcelUtils.ExportPlan(_ColumnsList, _lastplanItem, _planItem, _FileName, true, true, false, _specialColumns);
                });
            }
            catch (Exception x)
            {
                LogHelper.Error("导出报表失败-推广计划", x);
            }
        }

        /// <summary>
        /// 打开新建编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewEdit_Open(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Passes null sender and args, so the add handler sees neither a menu item nor
                // event data.
                this.Button_NewAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 开启、暂停推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Plan_Enabled_Open(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Sends the enable or pause command to the enabled button handler with null
                // arguments.
                this.Button_Enabled_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 编辑推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Plan_Edit_Open(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Sends the edit command to the edit button handler with null arguments.
                this.Button_Edit_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 复制推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Plan_Copy_Open(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Goes to Button_Copy_Click, not to Button_CopyNum_Click above.
                this.Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 删除推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Plan_Delete_Open(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Sends the delete command to the delete button handler with null arguments.
                this.Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 还原推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Plan_Restore_Open(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Sends the restore command to the restore button handler with null arguments.
                this.Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 上传推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Plan_Upload_Open(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Sends the upload command to the upload button handler with null arguments.
                this.Button_Upload_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 全选推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectAll_Open(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Selects every row in the grid directly; no other handler is called.
                this.JwDataGrid_Plan.SelectAll();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 选中状态时显示编辑按钮
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void CheckedRow_Changed(int arg1, int arg2)
        {
            try
            {
                // The edit button is enabled only when the first count is positive; 0 or a
                // negative value disables it. The second argument is not read.
                if (arg1 <= 0)
                {
                    this.PlanEdit.IsEnabled = (false);
                }
                else
                {
                    this.PlanEdit.IsEnabled = (true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("推广计划选中状态设置失败", ex);
            }
        }


        /// <summary>
        /// 选中的key
        /// </summary>
        List<PlanItem> SelectedKeys__()
        {
            var keys = this.JwDataGrid_Plan.GetSelectedKeys();
            List<PlanItem> ids = new List<PlanItem>();
            // Returns null, not an empty list, when nothing is selected, so callers must check for
            // null.
            if (keys == null || keys.Count == 0)
            {
                return null;
            }

            foreach (var item in keys)
            {
                // The as cast adds null for any key that is not a PlanItem, so the list can
                // contain null entries.
                ids.Add(item as PlanItem);
            }
            return ids;
        }

        /// <summary>
        /// 获取选中的ids
        /// </summary>
        /// <returns>账户id-推广组id</returns>
        private Dictionary<long, List<long>> SelectedIds()
        {
            List<Prilarix.Data.V3.SearchKey> _Keys = new List<Prilarix.Data.V3.SearchKey>();
            // The grid is read inside InvokeHelper.Invoke. If that delegate does not run, _Keys
            // stays the empty list created above and that is what Convert receives.
            InvokeHelper.Invoke(() =>
            {
                _Keys = this.JwDataGrid_Plan.GetSelectedKeys();
            });

            return Convert(_Keys);
        }

        /// <summary>
        /// 获取选中dbkey
        /// </summary>
        /// <returns>选中keys</returns>
        private Data.V3.SearchKey GetSelectKey()
        {
            var nm = this.JwDataGrid_Plan.GetSelectedKeys();

            // Returns a key only when exactly one row is selected: with none or with two or more
            // rows selected the result is null.
            if (nm == null || nm.Count != 1)
            {
                return null;
            }
            return nm[0];
        }

        /// <summary>
        /// 获取选中dbkey
        /// </summary>
        /// <returns>选中keys</returns>
        private List<Data.V3.SearchKey> GetSelectKeys()
        {
            var nm = this.JwDataGrid_Plan.GetSelectedKeys();

            // Returns null instead of an empty list when nothing is selected, and otherwise the
            // grid's own list.
            if (nm == null || nm.Count == 0)
            {
                return null;
            }
            return nm;
        }

        /// <summary>
        /// 更换计划名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SenorUpdate_OnOfExecuted(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the advanced update popup for plans without checking the selection, and
                // passes RestoreTempPopup to the module.
                var md = new Modules.ModuleSeniorUpdate(ELocalMateriayType.Plan, RestoreTempPopup);
                ShellWindow.PopupShowDialog("高级修改", md, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("更换计划名称", ex);
            }
        }

        /// <summary>
        /// 计划高级替换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeniorReplace_OnOfExecuted(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedCount = SelectedCount();
                // The advanced replace needs at least one selected row; with none it warns and
                // returns before tracking is recorded.
                if (selectedCount == 0)
                {
                    MessageWindow.ShowError(Prilarix.HuiChuan.Client.Language.MessageConstants.DataNotSelectedWarn, Prilarix.HuiChuan.Client.Language.MessageConstants.Warn, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Click, 1010000L, "Click_Editor_Step1_Set_Plan", "S_Export_File");

                // The module gets the selection count, the selected-key helper, the grid, the
                // multi-link database built from lastGridCondition, the plan name replace function
                // and the restore callback.
                var md = new ModuleSeniorReplace(ELocalMateriayType.Plan, selectedCount, Prilarix.HuiChuan.Common.GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Plan, PlanMultiLinkDb(lastGridCondition), Bll.BPlan.SeniorReplaceName, RestoreTempPopup);
                var ok = ShellWindow.PopupShowDialog("高级替换", md, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("计划高级替换", ex);
            }
        }
    }
}
