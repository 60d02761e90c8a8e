/*
 * Hosts the editable list of promotion plans inside a batch-add form. Plans enter the grid from
 * three dialogs (create, import, edit), and every dialog result is turned into a grid row by the
 * same mapping. Rows can then be copied, deleted or cleared. Grid events keep a selection label
 * and the shared BatchAddManager.TargetCount up to date. Through IResultFilter the surrounding
 * form reads the rows back with GetValue, which checks the count, and loads them with SetValue.
 */
using Prilarix.Control;
using Prilarix.KuaiShou.Client;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using JwLog = Prilarix.Common.JwLog;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddTarget.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddTarget : UserControl, IResultFilter<BatchAddTargetData>
    {
        #region 初始化

        public BatchAddTarget()
        {
            // InitializeComponent must run first, because Init attaches handlers to the named
            // controls it creates.
            InitializeComponent();

            // Result is created before any handler can run, so GetValue always has an instance to
            // call Fail or Success on.
            Result = new Result<BatchAddTargetData>();

            // Wires the add and import buttons and the grid's count events in code; the other
            // button handlers in this class are not attached here.
            Init();
        }

        private void Init()
        {
            this.JwButton_Add.Click += JwButton_Add_Click;
            this.JwButton_Import.Click += JwButton_Import_Click;

            Grid_BatchAdd.SelectedCountChanged += Grid_BatchAdd_SelectedCountChanged;

            Grid_BatchAdd.TotalCountChanged += Grid_BatchAdd_TotalCountChanged;
        }

        /// <summary>
        /// Copies the grid's row count into the static BatchAddManager.TargetCount, so code outside
        /// this control can read how many plans exist without holding a reference to it.
        /// </summary>
        private void Grid_BatchAdd_TotalCountChanged(int aCount)
        {
            BatchAddManager.TargetCount = aCount;
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// Only the selected count is shown; the total count passed in by the event is ignored
        /// here.
        /// </summary>
        private void Grid_BatchAdd_SelectedCountChanged(int aTotalCount, int aSelectedCount)
        {
            this.JwTextBlock_Count.Text = string.Format("已选择({0})个计划", aSelectedCount);
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Empties the grid through its own ClearDataSource call, and any exception is
                // logged rather than passed back to the UI.
                this.Grid_BatchAdd.ClearDataSource();
            }
            catch (Exception ex)
            {
                JwLog.Error("项目设置-清空报错", ex);
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The import and add dialogs both depend on accounts already chosen elsewhere in
                // the form; with no accounts, the user gets a message and no dialog opens.
                List<AccItem> tAccList = BatchAddManager.AccList;

                if (tAccList == null
                    ||
                    tAccList.Count == 0)
                {
                    JwMessageBox.Show("请先选择账户", "推广设置");
                    return;
                }

                BatchAddTargetImport tPopup = new BatchAddTargetImport();

                // PopupShowDialog returns true only when the dialog is confirmed; on cancel
                // nothing is added.
                if (ShellWindow.PopupShowDialog("导入推广计划", tPopup, Window.GetWindow(this)))
                {
                    if (tPopup.Result.Data == null)
                    {
                        return;
                    }

                    List<BatchAddTargetGridData> tList = new List<BatchAddTargetGridData>();

                    // Each imported entry becomes one row using the same mapping as Add and Edit:
                    // name, auto flag, a type label chosen from the flag, the target, and the full
                    // popup data kept on the row for later editing.
                    foreach (var tPop in tPopup.Result.Data)
                    {
                        var tGrid = new BatchAddTargetGridData();

                        tGrid.TargetName = tPop.Name;
                        tGrid.IsAutoTarget = tPop.IsAutoTarget;

                        // Only IsAutoTarget equal to true gets the automated-plan label; every
                        // other value gets the external-plan label.
                        if (tPop.IsAutoTarget == true)
                        {
                            tGrid.TargetType = "自动化创建推广计划";
                        }
                        else
                        {
                            tGrid.TargetType = "外投计划";
                        }

                        tGrid.Target = tPop.Target;

                        // Keeping the popup data on the row lets the edit dialog reopen with every
                        // field the user entered, not just the columns shown in the grid.
                        tGrid.PopupData = tPop;

                        tList.Add(tGrid);
                    }

                    // Imported rows go through AddData, while a single plan from the create dialog
                    // is inserted at position 0 so it appears at the top.
                    this.Grid_BatchAdd.AddData(tList);
                }
            }
            catch (Exception ex)
            {
                JwLog.Error("批量标题-添加计划", ex);
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same account check as import: with no accounts selected, a message is shown and
                // the create dialog never opens.
                List<AccItem> tAccList = BatchAddManager.AccList;

                if (tAccList == null
                    ||
                    tAccList.Count == 0)
                {
                    JwMessageBox.Show("请先选择账户", "推广设置");
                    return;
                }

                BatchAddTargetCreate tPopup = new BatchAddTargetCreate();

                if (ShellWindow.PopupShowDialog("新建推广计划", tPopup, Window.GetWindow(this)))
                {
                    if (tPopup.Result.Data == null)
                    {
                        return;
                    }

                    BatchAddTargetPopupData tPop = tPopup.Result.Data;

                    var tGrid = new BatchAddTargetGridData();

                    tGrid.TargetName = tPop.Name;
                    tGrid.IsAutoTarget = tPop.IsAutoTarget;

                    if (tPop.IsAutoTarget == true)
                    {
                        tGrid.TargetType = "自动化创建推广计划";
                    }
                    else
                    {
                        tGrid.TargetType = "外投计划";
                    }

                    tGrid.Target = tPop.Target;

                    tGrid.PopupData = tPop;

                    // InsertData takes a list, so the single new row is wrapped in a one-element
                    // list and placed at index 0.
                    this.Grid_BatchAdd.InsertData(new List<BatchAddTargetGridData>() { tGrid }, 0);
                }
            }
            catch (Exception ex)
            {
                JwLog.Error("批量标题-添加计划", ex);
            }
        }

        /// <summary>
        /// 编辑计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copy, edit and delete buttons find their row through the button's Tag; a missing
                // or wrong-typed Tag makes the handler return without doing anything.
                JwButton tButton = sender as JwButton;

                if (tButton == null || tButton.Tag == null)
                {
                    return;
                }

                BatchAddTargetGridData tGrid = tButton.Tag as BatchAddTargetGridData;

                if (tGrid == null)
                {
                    return;
                }

                // The dialog receives GetCopy of the row's popup data, not the row's own object;
                // the row is only updated after the dialog is confirmed.
                BatchAddTargetEdit tPopup = new BatchAddTargetEdit(tGrid.PopupData.GetCopy());

                if (ShellWindow.PopupShowDialog("编辑推广计划", tPopup, Window.GetWindow(this)))
                {
                    if (tPopup.Result.Data == null)
                    {
                        return;
                    }

                    var tPop = tPopup.Result.Data;

                    // The existing row object is updated in place, so its position in the grid
                    // stays the same.
                    tGrid.TargetName = tPop.Name;
                    tGrid.IsAutoTarget = tPop.IsAutoTarget;

                    if (tPop.IsAutoTarget == true)
                    {
                        tGrid.TargetType = "自动化创建推广计划";
                    }
                    else
                    {
                        tGrid.TargetType = "外投计划";
                    }

                    tGrid.Target = tPop.Target;

                    tGrid.PopupData = tPop;
                }
            }
            catch (Exception ex)
            {
                JwLog.Error("项目设置-编辑计划失败", ex);
            }
        }

        private void JwButton_Copy(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton tButton = sender as JwButton;

                if (tButton == null || tButton.Tag == null)
                {
                    return;
                }

                BatchAddTargetGridData tData = tButton.Tag as BatchAddTargetGridData;

                if (tData == null)
                {
                    return;
                }

                // The copy gets a new name built by StringHelper.NameAttachNum from the names of
                // all current rows, and PopupData.Name is set to match so a later edit shows the
                // same name.
                BatchAddTargetGridData tCopy = tData.GetCopy();

                List<string> tNameList = new List<string>();

                var tList = this.Grid_BatchAdd.GetAllDataList<BatchAddTargetGridData>();

                foreach (var tItem in tList)
                {
                    tNameList.Add(tItem.TargetName);
                }

                tCopy.TargetName = StringHelper.NameAttachNum(tNameList, tCopy.TargetName, "");

                tCopy.PopupData.Name = tCopy.TargetName;

                // If the original row is found, the copy goes directly after it; otherwise the
                // copy is appended at the end.
                var tIndex = tList.IndexOf(tData);

                if (tIndex >= 0)
                {
                    tList.Insert(tIndex + 1, tCopy);
                }
                else
                {
                    tList.Add(tCopy);
                }

                // The whole modified list is passed back with SetDataSource, replacing the grid's
                // contents instead of inserting one row.
                this.Grid_BatchAdd.SetDataSource(tList, JwDataGridConditionType.All);
            }
            catch (Exception ex)
            {
                JwLog.Error("项目设置-复制计划失败", ex);
            }
        }

        private void JwButton_Delete(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton tButton = sender as JwButton;

                if (tButton == null || tButton.Tag == null)
                {
                    return;
                }

                BatchAddTargetGridData tData = tButton.Tag as BatchAddTargetGridData;

                if (tData == null)
                {
                    return;
                }

                // Rows are removed by the key from GetKey, so RemoveData matches on that key
                // rather than on the object.
                this.Grid_BatchAdd.RemoveData(new string[] { tData.GetKey() });
            }
            catch (Exception ex)
            {
                JwLog.Error("项目设置-删除创意标题失败", ex);
            }
        }

        #endregion

        #region 接口实现

        public void ClearValue()
        {
            try
            {
                // Unlike the clear button, which calls ClearDataSource, this detaches the grid's
                // ItemsSource directly.
                this.Grid_BatchAdd.ItemsSource = null;
            }
            catch (Exception ex)
            {
                JwLog.Error("BatchAddTarget-ClearValue失败", ex);
            }
        }

        /// <summary>
        /// Fail and Success are called on this one shared instance each time GetValue runs.
        /// </summary>
        public Result<BatchAddTargetData> Result { get; private set; }

        /// <summary>
        /// Validation allows 1 to 50 rows. For example, 0 rows or a null list fails with a message
        /// to set at least one plan, 51 rows fails with the 50-plan limit, and 50 rows succeeds
        /// with the whole list.
        /// </summary>
        public Result<BatchAddTargetData> GetValue()
        {
            BatchAddTargetData tData = new BatchAddTargetData();

            tData.TargetList = this.Grid_BatchAdd.GetAllDataList<BatchAddTargetGridData>();

            if (tData.TargetList == null
                ||
                tData.TargetList.Count == 0)
            {
                return this.Result.Fail("至少设置一个计划");
            }

            if (tData.TargetList.Count > 50)
            {
                return this.Result.Fail("计划不能超过50个");
            }

            return this.Result.Success(tData);
        }

        /// <summary>
        /// A null argument leaves the grid unchanged; otherwise the grid is replaced with
        /// aData.TargetList.
        /// </summary>
        public void SetValue(BatchAddTargetData aData)
        {
            if (aData == null)
            {
                return;
            }

            this.Grid_BatchAdd.SetDataSource(aData.TargetList, JwDataGridConditionType.All);
        }

        #endregion
    }
}
