/*
 * Holds a grid of plans to be created in bulk, filled from three dialogs: import, create and edit.
 * Import adds one row per returned plan under that plan's own account. Create repeats every
 * returned plan for each account in BatchAddManager.AccList. Each dialog first gets the names of
 * the plans already in the grid. Every row stores display strings for status and budget, plus the
 * dialog's data object, which Edit later reopens. GetValue hands the rows on and rejects zero rows
 * or more than 50; SetValue replaces the rows, and every change to the grid's total is copied to
 * BatchAddManager.PlanCount.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Feed.Kuaishou;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules {
    /// <summary>
    /// 批量新建 - 计划模块
    /// </summary>
    public partial class BatchAddPlan : UserControl, IResultFilter<BatchAddPlanData> {
        #region 公开方法

        /// <summary>
        /// 清除控件选择的值
        /// </summary>
        public void ClearValue() {
            try {
                // Drops the grid's ItemsSource to detach its rows. Any exception is logged and
                // swallowed, so the caller gets no error back.
                Grid_BatchAdd.ItemsSource = null;
            } catch (Exception ex) {
                LOG.Error("清除控件选择的值失败", ex);
            }
        }

        #endregion


        #region 构造

        /// <summary>
        /// 批量新建 - 计划模块
        /// </summary>
        public BatchAddPlan() {
            InitializeComponent();
            // Init must run after InitializeComponent, because the named controls it subscribes to
            // exist only once the XAML has loaded.
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init() {
            JwButton_Add.Click += JwButton_Add_Click;
            JwButton_Import.Click += JwButton_Import_Click;
            Grid_BatchAdd.SelectedCountChanged += Grid_BatchAdd_SelectedCountChanged;
            Grid_BatchAdd.TotalCountChanged += Grid_BatchAdd_TotalCountChanged;
        }

        /// <summary>
        /// 列表中的总数修改事件
        /// </summary>
        /// <param name="aCount"></param>
        private void Grid_BatchAdd_TotalCountChanged(int aCount) {
            // Keeps BatchAddManager.PlanCount equal to the number of rows in the grid each time
            // that number changes.
            BatchAddManager.PlanCount = aCount;
        }

        /// <summary>
        /// 当表格里的选中修改事件
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void Grid_BatchAdd_SelectedCountChanged(int arg1, int arg2) {
            // Only the second count from the event is shown in the label; the first is ignored
            // here.
            JwTextBlock_Count.Text = string.Format("共有{0}个计划会创建", arg2);
        }

        /// <summary>
        /// 清除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e) {
            try {
                // Errors are logged and swallowed, so a failed clear leaves the grid as it was
                // without telling the user.
                Grid_BatchAdd.ClearDataSource();
            } catch (Exception ex) {
                LOG.Error("清除按钮事件 失败", ex);
            }
        }
        /// <summary>
        /// 导入按钮
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Import_Click(object a, RoutedEventArgs b) {
            try {
                var dicAcc = BatchAddManager.AccList;
                // With no accounts chosen the dialog is never opened. The user gets a message and
                // the grid is left unchanged.
                if (dicAcc == null || dicAcc.Count == 0) {
                    JwMessageBox.Show("账户为空", "提示");
                    return;
                }

                var popup = new BatchAddPlanImport();
                // Uses indexer assignment rather than Add, so two rows with the same plan name
                // give one key instead of throwing.
                var dic = new Dictionary<string, bool>();
                var list = Grid_BatchAdd.GetAllDataFlow<BatchAddPlanGridData>();
                foreach (var cur in list) {
                    dic[cur.PlanName] = true;
                }
                popup.DicEditorName = dic;
                // Only an explicit true result goes on; false or null, for example a closed
                // dialog, leaves the grid untouched.
                var dialogRes = ShellWindow.PopupShowDialog("导入计划", popup, Window.GetWindow(this));
                if (dialogRes == true) {
                    // An empty or null result list ends here without adding rows.
                    if (popup.Result.Data == null || popup.Result.Data.Count == 0) {
                        return;
                    }

                    var pList = new List<BatchAddPlanGridData>();
                    // Each imported plan becomes exactly one row that keeps its own account and
                    // plan id, unlike Create, which repeats plans across accounts.
                    foreach (var cur in popup.Result.Data) {
                        var item = new BatchAddPlanGridData();
                        item.AccId = cur.AccId;
                        item.AccName = cur.AccName;
                        item.PlanId = cur.Id;
                        item.PlanName = cur.Name;
                        item.PutStatus = cur.PutStatus;
                        item.DayBudget = cur.DayBudget;
                        item.DayBudgetSchedule = cur.DayBudgetSchedule;
                        // A status other than On or Off leaves VStatus unset on the new row.
                        switch (cur.PutStatus) {
                            case EPutStatus.On:
                                item.VStatus = "开";
                                break;
                            case EPutStatus.Off:
                                item.VStatus = "关";
                                break;
                        }
                        // A non-empty schedule wins over DayBudget. For example, a schedule of any
                        // length with DayBudget 500 shows 自定义, no schedule with DayBudget 0 shows
                        // 不限, and no schedule with DayBudget 500 shows 日预算.
                        if (cur.DayBudgetSchedule != null && cur.DayBudgetSchedule.Length > 0) {
                            item.VBudget = "自定义";
                        } else if (cur.DayBudget == 0) {
                            item.VBudget = "不限";
                        } else {
                            item.VBudget = "日预算";
                        }
                        // Keeping the dialog's object lets Edit reopen this row with the values it
                        // was created from.
                        item.PopupData = cur;
                        pList.Add(item);
                    }
                    // AddData appends the new rows after the existing ones rather than replacing
                    // them.
                    Grid_BatchAdd.AddData(pList);
                }
            } catch (Exception ex) {
                LOG.Error("导入计划", ex);
            }
        }

        /// <summary>
        /// 新建按钮
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Add_Click(object a, RoutedEventArgs b) {
            try {
                var dicAcc = BatchAddManager.AccList;
                if (dicAcc == null || dicAcc.Count == 0) {
                    JwMessageBox.Show("账户为空", "提示");
                    return;
                }

                var popup = new BatchAddPlanCreate();

                var dic = new Dictionary<string, bool>();
                var list = Grid_BatchAdd.GetAllDataFlow<BatchAddPlanGridData>();
                foreach (var cur in list) {
                    dic[cur.PlanName] = true;
                }
                popup.DicEditorName = dic;
                var dialogRes = ShellWindow.PopupShowDialog("新建计划", popup, Window.GetWindow(this));
                if (dialogRes == true) {
                    if (popup.Result.Data == null || popup.Result.Data.Count == 0) {
                        return;
                    }

                    var pList = new List<BatchAddPlanGridData>();

                    // Builds the cross product of accounts and plans with accounts as the outer
                    // loop. For example, 3 accounts and 2 plans give 6 rows, ordered account by
                    // account, and the rows for one plan share its name and its PopupData object.
                    foreach (var curAcc in BatchAddManager.AccList) {
                        foreach (var cur in popup.Result.Data) {
                            var item = new BatchAddPlanGridData();
                            // An Aid that cannot be converted gives AccId 0. PlanId is not set for
                            // created rows, unlike imported ones.
                            item.AccId = MyConvert.ToLong(curAcc.Aid, 0L);
                            item.AccName = curAcc.AName;
                            item.PlanName = cur.Name;
                            item.PutStatus = cur.PutStatus;
                            item.DayBudget = cur.DayBudget;
                            item.DayBudgetSchedule = cur.DayBudgetSchedule;
                            switch (cur.PutStatus) {
                                case EPutStatus.On:
                                    item.VStatus = "开";
                                    break;
                                case EPutStatus.Off:
                                    item.VStatus = "关";
                                    break;
                            }
                            if (cur.DayBudgetSchedule != null && cur.DayBudgetSchedule.Length > 0) {
                                item.VBudget = "自定义";
                            } else if (cur.DayBudget == 0) {
                                item.VBudget = "不限";
                            } else {
                                item.VBudget = "日预算";
                            }
                            item.PopupData = cur;
                            pList.Add(item);
                        }
                    }
                    Grid_BatchAdd.AddData(pList);
                }

            } catch (Exception ex) {
                LOG.Error("导入计划", ex);
            }
        }

        /// <summary>
        /// 编辑点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit(object sender, RoutedEventArgs e) {
            try {
                var btn = sender as JwButton;
                if (btn == null || btn.Tag == null) {
                    return;
                }
                var item = btn.Tag as BatchAddPlanGridData;
                if (item == null) {
                    return;
                }
                // The dialog works on a copy, so cancelling leaves this row's PopupData unchanged.
                var popup = new BatchAddPlanEdit(item.PopupData.GetCopy());

                var dic = new Dictionary<string, bool>();
                var list = Grid_BatchAdd.GetAllDataFlow<BatchAddPlanGridData>();
                foreach (var cur in list) {
                    // The row's own name is left out of the set so that keeping the same name is
                    // allowed. Since the check is by name, other rows with that name, such as the
                    // same plan created for another account, are left out too.
                    if (cur.PlanName != item.PlanName) {
                        dic[cur.PlanName] = true;
                    }
                }
                popup.DicEditorName = dic;
                var dialogRes = ShellWindow.PopupShowDialog("编辑计划", popup, Window.GetWindow(this));
                if (dialogRes == true) {
                    if (popup.Result.Data == null) {
                        return;
                    }
                    var res = popup.Result.Data;
                    // Updates the existing row object in place. AccId, AccName and PlanId keep
                    // their old values.
                    item.PlanName = res.Name;
                    item.PutStatus = res.PutStatus;
                    item.DayBudget = res.DayBudget;
                    item.DayBudgetSchedule = res.DayBudgetSchedule;
                    switch (res.PutStatus) {
                        case EPutStatus.On:
                            item.VStatus = "开";
                            break;
                        case EPutStatus.Off:
                            item.VStatus = "关";
                            break;
                    }
                    // Uses the same budget-label rules as Import and Create, so an edited row is
                    // labelled the same way as a new one.
                    if (res.DayBudgetSchedule != null && res.DayBudgetSchedule.Length > 0) {
                        item.VBudget = "自定义";
                    } else if (res.DayBudget == 0) {
                        item.VBudget = "不限";
                    } else {
                        item.VBudget = "日预算";
                    }
                    // The row now holds the dialog's result object, which the next edit will copy
                    // again.
                    item.PopupData = res;
                }
            } catch (Exception ex) {
                LOG.Error("编辑按钮失败", ex);
            }
        }


        /// <summary>
        /// 删除点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Delete(object sender, RoutedEventArgs e) {
            try {
                var btn = sender as JwButton;
                if (btn == null || btn.Tag == null) {
                    return;
                }
                var item = btn.Tag as BatchAddPlanGridData;
                if (item == null) {
                    return;
                }
                // Removes the row by the key from GetKey, not by object reference.
                Grid_BatchAdd.RemoveData(new string[] { item.GetKey() });
            } catch (Exception ex) {
                LOG.Error("计划列表 删除事件失败", ex);
            }
        }

        #endregion

        #region 接口

        /// <summary>
        /// 设置 - 保存的Result
        /// </summary>
        public Result<BatchAddPlanData> Result { get; private set; } = new Result<BatchAddPlanData>();

        /// <summary>
        /// 得到控件的数据
        /// </summary>
        /// <returns></returns>
        public Result<BatchAddPlanData> GetValue() {
            var res = new BatchAddPlanData();
            // Reads every row through GetAllDataList; the result is not limited to selected rows.
            res.PlanList = Grid_BatchAdd.GetAllDataList<BatchAddPlanGridData>();
            if (res.PlanList == null || res.PlanList.Count == 0) {
                return Result.Fail("未选中计划!");
            }
            // The limit is inclusive: 50 rows pass and 51 rows fail.
            if (res.PlanList.Count > 50) {
                return Result.Fail("最多能打开50个计划");
            }

            return Result.Success(res);
        }

        /// <summary>
        /// 设置控件的数据
        /// </summary>
        public void SetValue(BatchAddPlanData aData) {
            // A null argument is ignored, so the current rows stay in place.
            if (aData == null) {
                return;
            }
            // Replaces the grid's rows with the given list instead of appending, unlike AddData in
            // the dialog handlers.
            Grid_BatchAdd.SetDataSource(aData.PlanList, Prilarix.Control.JwDataGridConditionType.No);
        }
        #endregion


    }
}
