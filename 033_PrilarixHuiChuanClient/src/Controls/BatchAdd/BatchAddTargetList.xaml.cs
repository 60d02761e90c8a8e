/*
 * Keeps the list of targeting rows the user builds for a batch add. Rows come either from existing
 * targetings picked in ModuleTargetSelect or from new ones built in a BatchAddTarget dialog, and
 * grid buttons edit, copy, delete or clear them. The caller should set DicSelectedAccs,
 * mObjectiveType and mOptTarget before the buttons are used: with no accounts, adding, selecting
 * and editing are refused, and these values are passed to the dialogs. After each change to
 * targetList the grid is pointed at it again. GetValue fails while the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls.BatchAdd
{
    /// <summary>
    /// BatchAddAllTargetList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddTargetList : UserControlPopup, IResultFilter<List<BatchAddRuleTargetGridItem>>
    {

        /// <summary>
        /// Objective type and optimisation target are handed to both dialogs; these defaults apply
        /// if the caller never sets them.
        /// </summary>
        public EObjectiveType mObjectiveType { get; set; } = EObjectiveType.WEBSITE;
        public EOptTarget mOptTarget { get; set; } = EOptTarget.EXPOSURE; // 优化目标

        /// <summary>
        /// Keys are account IDs; the add and edit paths use a single key from here, while selection
        /// passes the whole dictionary.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();    //已选帐号

        /// <summary>
        /// The one list of grid rows that every handler, GetValue and SetValue work on.
        /// </summary>
        private List<BatchAddRuleTargetGridItem> targetList = new List<BatchAddRuleTargetGridItem>();   //定向表中数据

        public Result<List<BatchAddRuleTargetGridItem>> Result { get; private set; } = new Result<List<BatchAddRuleTargetGridItem>>();  //返回选中定向

        public BatchAddTargetList()
        {
            InitializeComponent();

            //选择推广定向
            this.Button_TargetSelected.Click += Button_TargetSelected_Click;
            //新建推广定向
            this.Button_TargetAdd.Click += Button_TargetAdd_Click;
            //清空
            this.Button_TargetClear.Click += Button_TargetClear_Click;
        }

        public Result<List<BatchAddRuleTargetGridItem>> GetValue()
        {
            // At least one targeting row is required before the popup can succeed.
            if (targetList.Count <= 0)
            {
                return this.Result.Fail("请先选择定向");
            }

            return this.Result.Success(targetList);
        }

        public void SetValue(List<BatchAddRuleTargetGridItem> aData)
        {
            // A null argument is treated the same as clearing the list.
            if (aData == null)
            {
                Clear();
                return;
            }

            // Clearing before AddRange makes repeated calls replace the rows rather than append to
            // them.
            targetList.Clear();

            targetList.AddRange(aData);

            this.DataGrid_TargetTemplate.ItemsSource = targetList;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void Clear()
        {
            targetList.Clear();

            this.DataGrid_TargetTemplate.ItemsSource = targetList;
        }


        // 新建推广定向
        private void Button_TargetAdd_Click(object sender, RoutedEventArgs e)
        {
            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("请选择账号", "选择定向");
                return;
            }

            //打开推广定向界面
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.GFQ_BATCH_ADD, 2007000L, "", "");
            // The first positive key wins; with keys {0, 12, 34} accId becomes 12, and if no key
            // is positive the loop ends holding the last key.
            var accId = 0L;
            //只取一个账户，只要确认主账户和子账户有一个ID就可
            foreach (var kv in DicSelectedAccs)
            {
                accId = kv.Key;
                if (accId > 0) break;
            }

            var selectTarget = new BatchAddTarget();
            selectTarget.AccountId = accId;
            selectTarget.ObjectiveType = this.mObjectiveType;
            selectTarget.OptTarget = this.mOptTarget;
            selectTarget.MaxHeight = 600;
            selectTarget.Width = 500;
            // Passing null starts the dialog empty, unlike the edit path, which prefills it with
            // the row being changed.
            selectTarget.SetValue(null);
            // The dialog's Result is read only when the dialog returns true.
            if (ShellWindow.PopupShowDialog("批量广告定向", selectTarget, Window.GetWindow(this)))
            {
                var targeting = selectTarget.Result.Data;
                if (targeting == null)
                {
                    return;
                }

                // A newly built targeting is appended as the last row.
                this.targetList.Add(targeting);

                this.DataGrid_TargetTemplate.ItemsSource = targetList;

                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.GFQ_BATCH_ADD, 2007001L, "", "");
            }
        }

        // 选择定向
        private void Button_TargetSelected_Click(object sender, RoutedEventArgs e)
        {
            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("请选择账号", "选择定向");
                return;
            }


            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.GFQ_BATCH_ADD, 2008000L, "", "");

            // The dialog receives all selected accounts plus the current objective type and
            // optimisation target.
            var moduleTarget = new ModuleTargetSelect(this.DicSelectedAccs, this.mObjectiveType, this.mOptTarget);
            if (ShellWindow.PopupShowDialog("定向选择", moduleTarget, Window.GetWindow(this)))
            {
                var targetingList = moduleTarget.Result.Data;

                if (targetingList == null)
                {
                    return;
                }

                // Each returned targeting is wrapped as a row, named by PlanName when it is not
                // null and otherwise by Name, with Count converted to a long and stored as text.
                targetList.AddRange(targetingList.Select(p => new BatchAddRuleTargetGridItem
                {
                    Targeting = p,
                    TargetName = (p.PlanName == null) ? p.Name : p.PlanName,
                    Count = p.Count.ToLong(0).ToString()
                }));

                // Distinct keeps first occurrences in order and drops items that
                // BatchAddRuleTargetGridItem's equality treats as equal; the result is a new list
                // assigned to the field.
                targetList = targetList.Distinct().ToList();

                this.DataGrid_TargetTemplate.SetDataSource(targetList, JwDataGridConditionType.NextPageDesc);
                
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.GFQ_BATCH_ADD, 2008001L, "", "");
            }
        }

        // 清空定向
        private void Button_TargetClear_Click(object sender, RoutedEventArgs e)
        {
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.GFQ_BATCH_ADD, 2014000L, "", "");
            // The click is tracked before the prompt, and the list is cleared only if the user
            // answers Yes.
            if (JwMessageBox.Show("清空当前定向列表", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                Clear();
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.GFQ_BATCH_ADD, 2014001L, "", "");
            }
        }

        // 修改
        private void Jw_EditButton_Click(object sender, RoutedEventArgs e)
        {
            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("请选择账号", "选择定向");
                return;
            }

            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.GFQ_BATCH_ADD, 2013000L, "", "");
            var accId = 0L;
            //只取一个账户，只要确认主账户和子账户有一个ID就可
            foreach (var kv in DicSelectedAccs)
            {
                accId = kv.Key;
                if (accId > 0) break;
            }

            var jwButton = sender as JwButton;
            if (jwButton == null)
            {
                return;
            }

            // Each grid button's Tag carries the row item it belongs to.
            var targeting = jwButton.Tag as BatchAddRuleTargetGridItem;
            if (targeting == null)
            {
                return;
            }
            var selectTarget = new BatchAddTarget();
            selectTarget.AccountId = accId;
            selectTarget.ObjectiveType = this.mObjectiveType;
            // The audiences group is made visible only when the row being edited already has
            // audiences, and this happens before SetValue fills the dialog.
            if (targeting.Targeting.Audiences != null)
            {
                selectTarget.Control_TargetCreate.JwGroupBox_Audiences.Visibility = Visibility.Visible;
            }
            selectTarget.OptTarget = this.mOptTarget;
            selectTarget.MaxHeight = 600;
            selectTarget.SetValue(targeting);
            if (ShellWindow.PopupShowDialog("批量广告定向", selectTarget, Window.GetWindow(this)))
            {
                var t = selectTarget.Result.Data;
                if (t == null)
                {
                    return;
                }

                // The position is read before Remove shifts later rows, so the edited row keeps
                // its place: a row at index 2 is removed and the result is inserted at index 2.
                var index = this.targetList.IndexOf(targeting);
                this.targetList.Remove(targeting);
                this.targetList.Insert(index, t);

                this.DataGrid_TargetTemplate.ItemsSource = targetList;

                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.GFQ_BATCH_ADD, 2013001L, "", "");
            }
        }


        // 删除
        private void Jw_ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            var jwButton = sender as JwButton;
            if (jwButton == null)
            {
                return;
            }

            var target = jwButton.Tag as BatchAddRuleTargetGridItem;
            if (target == null)
            {
                return;
            }

            // Remove drops the first item equal to the row's Tag.
            this.targetList.Remove(target);

            this.DataGrid_TargetTemplate.ItemsSource = targetList;

            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.GFQ_BATCH_ADD, 2012001L, "", "");
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_EditButtonFuZhi_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var jwButton = sender as JwButton;
                if (jwButton == null)
                {
                    return;
                }

                var target = jwButton.Tag as BatchAddRuleTargetGridItem;
                if (target == null)
                {
                    return;
                }

                // The copy is renamed by NameAttachNum, which is given the names of every existing
                // row.
                var copied = target.Copy();

                var allTargetName = new List<string>();
                foreach (var item in this.targetList)
                {
                    allTargetName.Add(item.TargetName);
                }

                copied.TargetName = StringHelper.NameAttachNum(allTargetName, copied.TargetName, "");

                var index = this.targetList.IndexOf(target);

                // The copy goes directly after its source: a source at index 3 puts the copy at 4,
                // and a source not found in the list sends the copy to the end.
                if (index >= 0)
                {
                    this.targetList.Insert(index + 1, copied);
                }
                else
                {
                    this.targetList.Add(copied);
                }
                this.DataGrid_TargetTemplate.ItemsSource = targetList;
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.GFQ_BATCH_ADD, 2011001L, "", "");
            }
            catch (Exception ex)
            {
                // Any failure while copying is logged and swallowed, so the click does not raise
                // out of the handler.
                LogHelper.Logger.Error("BatchAddAllTargetList--Jw_EditButtonFuZhi_Click#绑定数据失败", ex);
            }
        }
    }
}
