// The handlers and members PlanControl.InitEvents.cs wires and no piece holds, written in the form of the
// family's GroupControl (the same menus, on the same managers and the 032 BPlan entry points).
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static Prilarix.Data.V3.HuiChuan;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using BPlan = Prilarix.HuiChuan.Bll.BPlan;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class PlanControl : MainControlContent
    {
        #region 导出
        private int _Count;
        private string _FileName;
        private List<ExGridDataColumn> _ColumnsList;
        private string _title;
        #endregion

        #region 快捷键
        // The hotkey names .InitEvents binds (7570 add, 7670 delete-and-re-add, 7614 copy, 7640 cut, 7580 delete, 7626 paste,
        // 7596 restore, 7548 select all), as the senior screens bind the same names; the screen's add is its batch add.
        private void Hotkey1_Executed(object sender, ExecutedRoutedEventArgs e) => RunHotkey(BatchAddExist_Click);
        private void Hotkey3_Executed(object sender, ExecutedRoutedEventArgs e) => RunHotkey(DeleteReAdd_Click);
        private void Hotkey4_Executed(object sender, ExecutedRoutedEventArgs e) => RunHotkey(Copy_Click);
        private void Hotkey5_Executed(object sender, ExecutedRoutedEventArgs e) => RunHotkey(Cut_Click);
        private void Hotkey6_Executed(object sender, ExecutedRoutedEventArgs e) => RunHotkey(Delete_Click);
        private void Hotkey7_Executed(object sender, ExecutedRoutedEventArgs e) => RunHotkey(Paste_Click);
        private void Hotkey8_Executed(object sender, ExecutedRoutedEventArgs e) => RunHotkey(Restore_Click);
        private void Hotkey9_Executed(object sender, ExecutedRoutedEventArgs e) => RunHotkey((s, a) => JwDataGrid_Plan.SelectAll());

        private void RunHotkey(RoutedEventHandler handler)
        {
            try
            {
                handler(null, null);
            }
            catch (Exception ex)
            {
                MainLog.Error(ex);
            }
        }
        #endregion

        #region 工具按钮
        // Button_Tool1..Tool9: buttons with no caption in the view; no file shows what they do.
        private void Tool1_Click(object sender, RoutedEventArgs e) { }
        private void Tool2_Click(object sender, RoutedEventArgs e) { }
        private void Tool3_Click(object sender, RoutedEventArgs e) { }
        private void Tool4_Click(object sender, RoutedEventArgs e) { }
        private void Tool5_Click(object sender, RoutedEventArgs e) { }
        private void Tool6_Click(object sender, RoutedEventArgs e) { }
        private void Tool7_Click(object sender, RoutedEventArgs e) { }
        private void Tool8_Click(object sender, RoutedEventArgs e) { }
        private void Tool9_Click(object sender, RoutedEventArgs e) { }
        #endregion

        #region 表格事件
        private void OnSelectedKeysChanged(List<string> keys)
        {
            try
            {
                PlanEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_选中项变化", ex);
            }
        }

        private void OnSelectedCountChanged(int count, int total)
        {
            try
            {
                // The edit panel is enabled only while at least one row is selected.
                PlanEdit.IsEnabled = count > 0;
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_选中数量变化", ex);
            }
        }

        private void OnTrackingTextSearch(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.TA, 2001001, "搜索", "点击");
        }

        private void OnTrackingSortChanged(object sender)
        {
            string sortName = string.Empty;
            if (sender is JwDataGridColumnSort sort)
            {
                sortName = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.TA, 2003001, "排序_" + sortName + "_", "点击");
        }

        private void OnTrackingFilter(object sender)
        {
            if (sender is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.TA, 2002001, "筛选_" + column.ColumnName + "_", "点击");
            }
        }

        private int GetSelectedCount()
        {
            return JwDataGrid_Plan.SelectedCount;
        }

        // The start that every action on the chosen plans shares: the edit gate, the notice when no row is chosen,
        // and the click tracked as the context menu's or as the button's.
        private bool BeginSelectedAction(object sender, string action, int buttonCode, out int count, string buttonAction = "点击")
        {
            count = 0;
            if (!DialogHelper.JudgeEdit())
            {
                return false;
            }
            count = GetSelectedCount();
            if (count == 0)
            {
                PopupNotice.Show("请选择要操作的数据", "提示", false);
                return false;
            }
            if (sender is MenuItem)
            {
                TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", action);
            }
            else
            {
                TrackingManager.ClickAsync(ETrackCode.TA, buttonCode, action, buttonAction);
            }
            return true;
        }

        private List<SearchKey> GetSelectedSearchKeys()
        {
            return JwDataGrid_Plan.GetSelectedKeys();
        }

        private Dictionary<long, List<long>> GetSelectedDic()
        {
            List<SearchKey> keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                keys = JwDataGrid_Plan.GetSelectedKeys();
            });
            return Convert(keys);
        }

        private void RefreshGridEditor(bool isLoad)
        {
            RefreshControl();
            if (isLoad)
            {
                PlanEdit.LoadData(JwDataGrid_Plan.GetSelectedKeysList());
            }
        }

        private void RefreshGrid() => RefreshGridEditor(true);

        private void RefreshControl()
        {
            InvokeHelper.BeginInvoke(() =>
            {
                try
                {
                    JwDataGrid_Plan.FreshChontrol();
                }
                catch (Exception ex)
                {
                    MainLog.Error("FreshChontrol", ex);
                }
            });
        }
        #endregion

        #region 按钮操作
        private void SelectAll_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "全选");
            JwDataGrid_Plan.SelectAll();
        }

        private void CopyName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = GetSelectedCount();
                if (count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                if (count > 5000)
                {
                    PopupNotice.Show("数据选择暂时不能超过5000条", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "复制名称");
                CommandManager.CopyManager.CopyPlan(GetSelectedSearchKeys, Convert, count, true);
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_复制名称", ex);
            }
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!BeginSelectedAction(sender, "删除", 1005000, out int count))
                {
                    return;
                }
                CommandManager.DeleteManager.Delete_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Plan, PlanMultiLinkDb(lastGridCondition), count, ELocalMateriayType.Plan, BPlan.DeletePlan);
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_删除", ex);
            }
        }

        private void Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!BeginSelectedAction(sender, "恢复", 1009000, out int count))
                {
                    return;
                }
                CommandManager.RestoreManager.Restore_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Plan, PlanMultiLinkDb(lastGridCondition), count, ELocalMateriayType.Plan, BPlan.RestorePlan);
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_恢复", ex);
            }
        }

        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            CopyOrCut(sender, CopyCutPasteType.Copy);
        }

        private void Cut_Click(object sender, RoutedEventArgs e)
        {
            CopyOrCut(sender, CopyCutPasteType.Cut);
        }

        /// <summary>
        /// Copy and cut only record the selection (with its type); rows move when the paste runs.
        /// </summary>
        private void CopyOrCut(object sender, CopyCutPasteType type)
        {
            try
            {
                if (!BeginSelectedAction(sender, type == CopyCutPasteType.Cut ? "剪切" : "复制", type == CopyCutPasteType.Cut ? 1007000 : 1006000, out int count))
                {
                    return;
                }
                CommandManager.CopyManager.CopyMateriay(GetSelectedSearchKeys, Convert, count, BPlan.mCopyColumn, ELocalMateriayType.Plan, type, BPlan.Copy);
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_复制_", ex);
            }
        }

        private void Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "粘贴");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1008000, "粘贴", "点击");
                }
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                // Pasting only proceeds when the clipboard model holds plans.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.Plan)
                {
                    return;
                }
                ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
                // Plans are pasted into the groups picked in the target tree (account → group).
                moduleBatchCopy.SetType(ELocalMateriayType.Plan, ELocalMateriayType.Group);
                moduleBatchCopy.SetWarning("粘贴会将【推广计划】及其下属内容复制到所选推广组");
                moduleBatchCopy.ClickSubmit += (pp, bb) =>
                {
                    Dictionary<long, Dictionary<long, List<long>>> selectParent = moduleBatchCopy.Result.Data;
                    var cacheModel = CopyCutPasteHelper.GetModel();
                    var sourceDic = Convert(cacheModel.Indexs);
                    int maxCount = sourceDic.Values.Sum(p => p.Count) * selectParent.Keys.Count;

                    string title = "批量粘贴";
                    Progress progress = new Progress(title, null);
                    DialogHelper.ProgressWindowShow(progress, title, "正在粘贴中，请稍候...", (customprogress) =>
                    {
                        customprogress.ReportProgress(0, maxCount);
                        progress.SetValue(0);
                        progress.TotalValue = maxCount;
                        Parallel.ForEach(selectParent.Keys, (acc) =>
                        {
                            if (progress.IsCancel)
                            {
                                return;
                            }
                            BPlan.Paste(acc, selectParent[acc].Keys.ToList(), cacheModel.EditType, sourceDic, progress);
                        });
                        if (progress.IsCancel)
                        {
                            return;
                        }
                        customprogress.SendComplete();
                    }, null, 100);

                    var acclist = selectParent.Keys.ToList();
                    if (cacheModel.EditType == CopyCutPasteType.Cut)
                    {
                        acclist.AddRange(sourceDic.Keys);
                        acclist = acclist.Distinct().ToList();
                    }
                    TrackingManager.ClickAsync(ETrackCode.TA, 1008001, "批量粘贴", "点击");
                    CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Plan, acclist);
                    return moduleBatchCopy.Result;
                };
                ShellWindow.PopupShowDialog("批量粘贴", moduleBatchCopy, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_粘贴", ex);
            }
        }

        private void Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!BeginSelectedAction(sender, "上传", 1001000, out _, "上传按钮"))
                {
                    return;
                }
                var model = new UploadWindow(GetSelectedDic, ELocalMateriayType.Plan, false);
                ShellWindow.PopupShowDialog("上传", model, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_上传", ex);
            }
        }

        /// <summary>
        /// 快速复制: each selected plan copied the given number of times into its own group
        /// (EasyCopyHelper.PlanCopy with no target groups), as GroupControl's numbered copy.
        /// </summary>
        private void EasyCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                var sourceItems = GetSelectedKeys();
                if (sourceItems == null || sourceItems.Count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.TA, 1006002, "复制计划", "批量复制编号");
                var module = new ModuleCopyNumGroup();
                module.SetShow(JwDataGrid_Plan.SelectedCount);
                module.ClickSubmit += (btn, data) =>
                {
                    var copyValue = module.Result.Data;
                    var idx = 1;
                    var result = DialogHelper.ProgressWindowShow<long>(GetSelectedKeys, (item) =>
                    {
                        var sp = new Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            foreach (var id in item.keys)
                            {
                                EasyCopyHelper.PlanCopy(item.accId, id, null, copyValue.Num, sp);
                                p.SetValue(idx++);
                            }
                            return ProgressState.Success;
                        };
                        return sp;
                    }, "批量复制", null, null);
                    ReloadTreePlanEvent?.Invoke(GetSelectedKeys());
                    return result.State == 0 ? module.Result : result;
                };
                if (ShellWindow.PopupShowDialog("复制", module, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_快速复制", ex);
            }
        }

        /// <summary>
        /// 启用程序化: one run per selected account, setting the plans' EnableChengxt through BPlan.UpdataEditor.
        /// </summary>
        private Progress CreateEnableChengxtProgress(SelectedIndex<long> item)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                var ids = new GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { item.accId, item.keys } } };
                BPlan.UpdataEditor(item.accId, ids, PlanEditor.EnableChengxt, 1, sp, out List<long> planIds);
                return ProgressState.Success;
            };
            return sp;
        }

        /// <summary>
        /// 导出: the visible columns of the selected plans to a CSV file, as GroupControl's export.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!BeginSelectedAction(sender, "导出", 1002000, out _Count))
                {
                    return;
                }
                string filePath = AppConfig.Method.GetExportPathEvent();
                _FileName = string.Empty;
                Microsoft.Win32.SaveFileDialog save = new Microsoft.Win32.SaveFileDialog();
                save.InitialDirectory = filePath;
                save.FileName = FileHelper.FileAttachNum_FileName(filePath, "推广计划", ".csv");
                save.DefaultExt = ".csv";
                save.Filter = "CSV文件|*.csv";
                save.RestoreDirectory = true;
                if (save.ShowDialog() == false)
                {
                    return;
                }
                AppConfig.Method.SetExportPathEvent(new FileInfo(save.FileName).DirectoryName);
                _FileName = save.FileName;
                _ColumnsList = new List<ExGridDataColumn>();
                var jwColumns = JwDataGrid_Plan.GetJwColumns();
                if (jwColumns == null || jwColumns.Count <= 0)
                {
                    return;
                }
                foreach (var item in jwColumns)
                {
                    // The editor-tag and local-status marker columns are always left out.
                    if (item.Visibility == Visibility.Visible && !item.Column.Name.ToLower().Equals(PlanEditor.EditorTag.Name.ToLower())
                        && !item.Column.Name.ToLower().Equals(PlanEditor.LocalStatus.Name.ToLower()))
                    {
                        _ColumnsList.Add(item);
                    }
                }
                _title = "推广计划";
                DialogHelper.ProgressWindowShow(_title, "正在导出中。。。", ExportExecute, null, 0);
            }
            catch (Exception ex)
            {
                MainLog.Error("计划_导出", ex);
            }
        }

        private void ExportExecute(CustomProgress customprogress)
        {
            int count_old = _Count;
            int written = 0;
            customprogress.ReportProgress(0, count_old);
            using (FileStream fs = new FileStream(_FileName, FileMode.Create))
            using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
            using (CsvHelper.CsvWriter csv = new CsvHelper.CsvWriter(sw, CSVConfig.GetConfig(",")))
            {
                if (_ColumnsList == null || _ColumnsList.Count == 0)
                {
                    return;
                }
                foreach (var column in _ColumnsList)
                {
                    csv.WriteField(Prilarix.HuiChuan.Client.ImportExport.Export.AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.Plan, column));
                }
                csv.NextRecord();
                foreach (var row in JwDataGrid_Plan.GetDataRow(JwDataGrid_Plan.GetSelectedKeys().ToArray()))
                {
                    written++;
                    foreach (var column in _ColumnsList)
                    {
                        object val = row[column.Column];
                        csv.WriteField(val == null ? string.Empty : Prilarix.HuiChuan.Client.ImportExport.Export.AccountExportHelper.GetPlanContent(column.Column, val));
                    }
                    customprogress.ReportProgress(written, count_old, written);
                    csv.NextRecord();
                }
            }
            customprogress.ExportSuccess(written, count_old - written, _FileName, _title, "推广计划导出");
            TrackingManager.ClickAsync(ETrackCode.TA, 1002003, "导出完成", "点击");
        }
        #endregion
    }
}
