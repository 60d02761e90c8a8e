/*
 * Backs the batch-add popup: it loads rows from an Excel file into `importRows`, lets the user
 * sort, filter, duplicate, delete and re-match them, and hands the outcome back through the result
 * filter. `importRows` is the shared working list that every button handler edits and then rebinds
 * to `DataGrid_Import`. `mDataSour` is the list that `GetData` binds. `mFastAddInfo` is set by
 * `SetValue` and returned by `GetValue` once `Add` has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using System.IO;
using Microsoft.Win32;
using System.ComponentModel;
using Prilarix.Baidu.Feed.Client.Controls.Group;
using Prilarix.Baidu.Feed.Client.Controls.Plan;
using Prilarix.SDKV3.Ellanix;
using Prilarix.Baidu.Feed.Client.Common;
using System.Security.Policy;
using log4net.Util;
using Prilarix.Login.V3;
using JwMessageBoxResult = System.Windows.MessageBoxResult;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        #region 实现IResultFilter

        /// <summary>
        /// Checks row states before submitting: selected rows are used, or all rows when nothing is
        /// selected. Any row in `LocalErro` blocks the submit unless some other row is neither
        /// `LocalErro` nor `Published` and the user confirms the prompt. Example: rows [LocalErro,
        /// Published] give `hasFail` true and `validFail` true, so no prompt is shown and the
        /// method fails; rows [LocalErro, any other state] prompt, and OK goes on to `Add`.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<MFastAddInfo> GetValue()
        {
            try
            {
                var isContinue = false;
                var hasFail = false;
                // Starts true and stays true only while every row is either `LocalErro` or
                // `Published`.
                var validFail = true;

                // With no selection, the whole grid is submitted.
                var data = DataGrid_Import.GetSelectedDataList<MFastAdd>();
                if (data.Count == 0)
                {
                    data = DataGrid_Import.GetAllDataList<MFastAdd>();
                }

                foreach (var item in data)
                {
                    if (item.Status == (int)EBachAddState.LocalErro)
                        hasFail = true;
                    else if (item.Status != (int)EBachAddState.Published)
                        validFail = false;
                }

                isContinue = false;
                if (hasFail && !validFail)
                {
                    // The message box is shown on the UI thread, and `isContinue` is written back
                    // through the closure before the check below reads it.
                    this.Invoke(() =>
                    {
                        isContinue = JwMessageBox.Show("数据存在未校验的情况，是否继续？", JwMessageBoxButton.OKCancel) == JwMessageBoxResult.OK;
                    });
                }

                if (hasFail && !isContinue)
                {
                    // Rows with no `LocalErro` never reach this return and go straight to `Add`.
                    return this.Result.Fail(string.Empty);
                }

                if (Add(data))
                {
                    // True when every row in the whole list has reached Published. It checks
                    // every row, not only the submitted subset.
                    var isAllSucceed = !importRows.Any(x => x.Status != (int)EBachAddState.Published);
                    // This flag is stored on the same info object that is returned to the caller.
                    mFastAddInfo.IsAllSucceed = isAllSucceed;
                    return this.Result.Success(this.mFastAddInfo);
                }
                else
                {
                    return this.Result.Fail("");
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a failed result, so callers always get a
                // `Result`.
                LogHelper.Instance.Error("GetValue", ex);
                return this.Result.Fail("GetValue");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            // Routes the popup's generic result request to the typed `GetValue`.
            return GetValue();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetValue(MFastAddInfo data)
        {
            // A null argument keeps whatever info object was set before.
            if (data == null)
                return;
            this.mFastAddInfo = data;
        }
        #endregion
        #region 列表数据相关

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private MFastAdd[] Search(JwDataGridCondition condition)
        {
            try
            {
                var key = 0;
                var subject = ESubject.Unknown;

                // The plan picker runs through `InvokeHelper`, and `key`/`subject` are captured
                // from inside the delegate. If the picker returns null, `key` stays 0 and the
                // unfiltered branch below is used.
                InvokeHelper.Invoke(() =>
                {
                    var selectedPlanWithDevice = PlanCommon.Show(GlobalStatus.Token.Users.UserId, PlanCommon.Condition.OnlyOwn);
                    if (selectedPlanWithDevice != null)
                    {
                        PlanListItemWithIdeaType p = selectedPlanWithDevice as PlanListItemWithIdeaType;
                        key = p.Plan.PlanId;
                        subject = p.Plan.Subject;
                    }
                }, null, true);
                if (key > 0)
                {
                    // With fewer than two rows there is nothing to order, so the filtered rows are
                    // returned as they are.
                    if (importRows.Count < 2)
                    {
                        return importRows.FindAll(x => x.PlanId == key).ToArray();
                    }

                    // With no sort direction, rows fall back to their `Idx` order. Otherwise the
                    // string overload of `OrderBy`/`OrderByDescending` sorts by the column named
                    // in the condition.
                    if (condition.Sort.SortDirection == null)
                    {
                        return importRows.FindAll(x => x.PlanId == key).OrderBy(y => y.Idx).ToArray();
                    }
                    else if (condition.Sort.SortDirection == ListSortDirection.Ascending)
                    {
                        return importRows.FindAll(x => x.PlanId == key).OrderBy(condition.Sort.ColumnSortName).ToArray();
                    }
                    else
                    {
                        return importRows.FindAll(x => x.PlanId == key).OrderByDescending(condition.Sort.ColumnSortName)
                           .ToArray();
                    }
                }

                // Same ordering rules as above, applied to every imported row.
                if (importRows.Count < 2)
                {
                    return importRows.ToArray();
                }

                if (condition.Sort.SortDirection == null)
                {
                    return importRows.OrderBy(y => y.Idx).ToArray();
                }
                else if (condition.Sort.SortDirection == ListSortDirection.Ascending)
                {
                    return importRows.OrderBy(condition.Sort.ColumnSortName).ToArray();
                }
                else
                {
                    return importRows.OrderByDescending(condition.Sort.ColumnSortName).ToArray();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("Search", ex);
                // On failure the whole list is returned unsorted, so the grid still shows data.
                return importRows.ToArray();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool OnConditionChange(List<KeyValueItem> newValue, List<KeyValueItem> oldValue)
        {
            // Accepts every condition change unconditionally.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnItemViewChange(KeyValueItem item)
        {
            // Each filter item maps to one raw `Status` value (0, -100, 1 or 2), and any other key
            // shows all rows. Filtering uses `FindAll`, which builds a new list, so `importRows`
            // itself is not narrowed.
            if (item.Key == Properties.Resources.FilterItem1)
            {
                DataGrid_Import.SetDataSource(this.importRows.FindAll(x => x.Status == 0));
            }
            else if (item.Key == Properties.Resources.FilterItem2)
            {
                DataGrid_Import.SetDataSource(this.importRows.FindAll(x => x.Status == -100));
            }
            else if (item.Key == Properties.Resources.FilterItem3)
            {
                DataGrid_Import.SetDataSource(this.importRows.FindAll(x => x.Status == 1));
            }
            else if (item.Key == Properties.Resources.FilterItem4)
            {
                DataGrid_Import.SetDataSource(this.importRows.FindAll(x => x.Status == 2));
            }
            else
            {
                DataGrid_Import.SetDataSource(this.importRows);
            }
        }
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnExportTemple_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Although named as an export, this handler opens a file-picker and imports rows
                // from the chosen Excel file.
                TrackingManager.ClickAsync(ETrackCode.FeedModule, 3001005, "闪电落地页_导出数据");

                var _FilePath = "";
                var dialog = new Microsoft.Win32.OpenFileDialog
                {
                    DefaultExt = ".xlsx",
                    Filter = "Excel 文件(*.xlsx;*.xls)|*.xlsx;*.xls"
                };

                if (dialog.ShowDialog() == false)
                {
                    return;
                }
                _FilePath = dialog.FileName;

                if (!System.IO.File.Exists(_FilePath))
                    JwMessageBox.Show("无法读取该文件，原文件可能已被删除或移走");


                EnableBtnsOnCuttingBoard(false);
                // `MFastAdd.GetList` runs on a pool thread. Its two callbacks update the progress
                // bar through `Invoke`, first making it determinate and visible, then setting each
                // reported value.
                ThreadHelper.Pool(() =>
                {
                    var data = MFastAdd.GetList(_FilePath,
                    () => { this.Invoke(() => { prs_Import.IsIndeterminate = false; prs_Import.Visibility = Visibility.Visible; }); },
                    (i) => { this.Invoke(() => { prs_Import.Value = i; prs_Import.Visibility = Visibility.Visible; }); });

                    // The parsed list replaces the working list wholesale instead of being merged
                    // into it.
                    this.importRows = data;
                });

                mDataSour = importRows;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("闪电落地页导出模板", ex);
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetData()
        {
            // Binds whatever `mDataSour` currently references.
            DataGrid_Import.SetDataSource(mDataSour);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnFastAllAddGetTemple_Click(object sender, RoutedEventArgs e)
        {
            // Tracking is recorded before the `try`, so it happens even when copying fails.
            TrackingManager.ClickAsync(ETrackCode.FeedModule, 3001004, "闪电落地页_修改模板");
            try
            {
                // The template is resolved against the process's current directory, not the
                // executable's folder.
                var xlsxTempFilePath = System.IO.Path.Combine(Environment.CurrentDirectory, "Template", FileName.FastAddXlsxUrl);
                if (!System.IO.File.Exists(xlsxTempFilePath))
                {
                    JwMessageBox.Show("找不到模板文件，请下载新的软件版本");
                    return;
                }
                var dialog = new Microsoft.Win32.SaveFileDialog
                {
                    FileName = "设置推广组数据",
                    DefaultExt = ".xlsx",
                    Filter = "Excel 文件(*.xlsx;*.xls)|*.xlsx;*.xls"
                };

                if (dialog.ShowDialog() == false)
                {
                    return;
                }

                // Overwrite is true, so an existing file at the chosen path is replaced.
                File.Copy(xlsxTempFilePath, dialog.FileName, true);
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("快速批量拓词修改模板", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCopyPlan_Click(object sender, RoutedEventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Despite the handler name, this duplicates each selected row and appends the
                // copies to `importRows`.
                var selectedData = DataGrid_Import.GetSelectedDataList<MFastAdd>();
                if (selectedData == null || selectedData.Count == 0) return;

                // The selection keys are captured before the grid is rebound, because
                // `SetDataSource` inside the loop would otherwise lose them.
                var selectedKeys = DataGrid_Import.GetSelectedKeysList();
                foreach (var item in selectedData)
                {
                    var newItem = item.Copy();
                    // The plan-name list is rebuilt for every copy, so the second copy of a row
                    // sees the first copy's new name and gets a different suffix from
                    // `NameAttachNum`.
                    var planList = new List<string>();
                    foreach (var newPlan in importRows)
                    {
                        planList.Add(newPlan.planname);
                    }
                    // The new name is written both to the row's `planname` and to its nested
                    // `Plan`, keeping the two in step.
                    newItem.Plan.PlanName = newItem.planname = Prilarix.Baidu.Feed.Client.Common.StringHelper.NameAttachNum(planList, newItem.planname);
                    importRows.Add(newItem);
                    DataGrid_Import.SetDataSource(importRows);
                    // The copy is verified with the control's current subject and bid-type modes
                    // after it is in the list.
                    newItem.Verify(this.subjectMode, this.bidTypeMode);
                }
                DataGrid_Import.SetSelectedKeys(selectedKeys.ToArray());
                RefreshDataItem();

            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("闪电落地页复制行", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnDeleteSelectItems_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removal relies on the grid handing back the same objects that are held in
                // `importRows`.
                foreach (var item in DataGrid_Import.GetSelectedDataList<MFastAdd>())
                {
                    importRows.Remove(item);
                }
                DataGrid_Import.SetDataSource(importRows);
                RefreshDataItem();
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("闪电落地页删除", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSimilarIdeaMatch_Click(object sender, RoutedEventArgs e)
        {
            // Opens the idea-matching dialog for the selected rows and merges the matched rows
            // back into the list.
            var selectedData = DataGrid_Import.GetSelectedDataList<MFastAdd>();
            if (selectedData.Count == 0)
            {
                JwMessageBox.Show("请先选择需要操作的行.");
                return;
            }

            var window = new ModuleIdeaMatchByTag(selectedData);

            // The group box label depends on idea type: rows that all share `Custom` get the
            // custom label, and any mix of types, or any non-custom type, gets the other label.
            if (selectedData.Count == 1)
            {
                if (selectedData.FirstOrDefault().ideatype == EIdeatype.Custom)
                {
                    window.JwGroupBox_IdeaType.ItemsText = "自定义类型(只显示解析的创意)";
                }
                else
                {
                    window.JwGroupBox_IdeaType.ItemsText = "流动性提词(展示第一条)";
                }
            }
            else
            {
                var ideatype = selectedData.FirstOrDefault().ideatype;
                if (selectedData.FindAll(x => x.ideatype != ideatype).Count > 0)
                {
                    window.JwGroupBox_IdeaType.ItemsText = "流动性提词(展示第一条)";
                }
                else if (ideatype == EIdeatype.Custom)
                {
                    window.JwGroupBox_IdeaType.ItemsText = "自定义类型(只显示解析的创意)";
                }
                else
                {
                    window.JwGroupBox_IdeaType.ItemsText = "流动性提词(展示第一条)";
                }
            }

            var ret = ShellWindow.PopupShowDialog("提词匹配", window, Window.GetWindow(this));
            if (ret == true)
            {
                var olddata = DataGrid_Import.GetAllDataList<MFastAdd>();
                var newdata = new List<MFastAdd>();
                var _data = window.Result.Data;
                // Only the first returned row's `ideatype` decides which branch runs, so the
                // result list must be non-empty here.
                if (_data[0].ideatype == 0)
                {
                    // Only selected rows flagged `changeIdea` are replaced. The others stay, and
                    // every returned row is appended.
                    foreach (var item in DataGrid_Import.GetSelectedDataList<MFastAdd>().Where(x => x.changeIdea).ToList())
                    {
                        importRows.Remove(item);
                    }
                    importRows.AddRange(_data);
                    foreach (var item in _data)
                    {
                        var title = new List<string>();
                        if (item.IdeaGridItems.Count > 0)
                        {
                            // `IdeaTitle` of the first grid item is parsed as a JSON array of
                            // strings, and a null parse counts as zero titles.
                            title = MyJson.Deserialize<List<string>>(item.IdeaGridItems[0].IdeaTitle);
                        }

                        if (item.ideatype == 0)
                        {
                            var titleCount = title == null ? 0 : title.Count;
                            // Example: 3 idea grid items and 2 parsed titles produce "3图推荐+2标题推荐".
                            item.ideacontent = $"{item.IdeaGridItems.Count}图推荐+{titleCount}标题推荐";
                        }


                    }
                    DataGrid_Import.SetDataSource(importRows);
                }
                else if (_data[0].ideatype == EIdeatype.Custom)
                {
                    // For custom-type results the list is not changed, and the returned data is
                    // only passed to `ExceptionalProcessing` for logging.
                    ExceptionalProcessing.Log1WithNlog(window.Result.Data, () => window.Result.ResultData.List, MatchPlatform.Baidu, "不相似提词");
                }

            }
        }
    }
}
