/*
 * A batch ad-group list for a popup: it holds the rows in _aData and shows them in
 * Grid_BatchAddGroup. Rows arrive from an existing-group picker (ModuleGroupSelect), from a
 * creation dialog (BatchAddGroupCreate) or through SetValue. They can then be edited, deleted or
 * cleared per account or in full. Both the picker and the creation dialog need DicSelectedAccs to
 * be filled by the caller first. GetValue, reached also through ResultFilter, hands back the list,
 * or a failure when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Popups;
using Prilarix.Control;
using QuaveNor.Toutiao;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd
{
    /// <summary>
    /// BatchAddGroup.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddGroup : UserControlPopup, IResultFilter<List<BatchAddGroupGridItem>>
    {
        /// <summary>
        /// Backing list for the grid rows; every handler reads or changes this list, and the picker
        /// path replaces it with a new list instance.
        /// </summary>
        List<BatchAddGroupGridItem> _aData = new List<BatchAddGroupGridItem>();
        /// <summary>
        /// 批量创建计划专用传入使用
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        /// <summary>
        /// 落地类型（广告组）
        /// </summary>
        public EBatchAddLanding mLandingType { get; set; }
        /// <summary>
        /// 推广目的
        /// </summary>
        public EMarketingPurpose mMarketingPurpose { get; set; } = EMarketingPurpose.FANS;
        /// <summary>
        /// 广告组类型
        /// </summary>
        public ECampaignType mGroupType { get; set; }

        public BatchAddGroup()
        {
            // The XAML has to be loaded first, because BindEvent reaches named buttons that only
            // exist after InitializeComponent.
            InitializeComponent();

            BindEvent();
        }

        private void BindEvent()
        {
            this.BatchAddGroup_AddGroup.Click += BatchAddGroup_AddGroup_Click;
            this.BatchAddGroup_SelectGroup.Click += BatchAddGroup_SelectGroup_Click;
        }

        /// <summary>
        /// 批量选择计划
        /// </summary>
        private void BatchAddGroup_SelectGroup_Click(object a, RoutedEventArgs b)
        {
            // Without selected accounts neither the picker nor the creation dialog has anything to
            // work on, so the user is told to choose accounts first.
            if (DicSelectedAccs == null || DicSelectedAccs.Count == 0)
            {
                JwMessageBox.Show("请先批量选择账户", "提示");
                return;
            }

            // The picker gets the selected accounts plus the landing type, marketing purpose and
            // group type, so it can narrow the groups it lists.
            ModuleGroupSelect Dialog = new ModuleGroupSelect(DicSelectedAccs, mLandingType, mMarketingPurpose, mGroupType);
            // Rows are taken only when the dialog returns true, which is the confirmed case.
            if (ShellWindow.PopupShowDialog("批量选择计划", Dialog, Window.GetWindow(this)))
            {
                List<BatchAddGroupGridItem> lstGroups = Dialog.Result.Data;

                if (lstGroups != null)
                {
                    foreach (var item in lstGroups)
                    {
                        // Each picked row is copied into a new item, so later edits in this grid
                        // do not change the picker's own objects.
                        var temp = new BatchAddGroupGridItem();
                        temp.AccId = item.AccId;
                        temp.AccName = item.AccName;
                        temp.GroupId = item.GroupId;
                        temp.GroupName = item.GroupName;
                        temp.OptStatus = item.OptStatus;
                        temp.Budget = item.Budget;
                        temp.BudgetType = item.BudgetType;
                        // The display budget is the number when it is positive, otherwise the
                        // budget type's description; for example Budget 300 shows "300", and
                        // Budget 0 shows BudgetType.ToDesc().
                        temp.VBudget = (item.Budget > 0) ? item.Budget.ToString() : item.BudgetType.ToDesc();
                        temp.VOptStatus = item.OptStatus.ToDesc();
                        temp.GroupType = item.GroupType;
                        temp.LandingType = item.LandingType;

                        _aData.Add(temp);
                    }

                    // Distinct relies on the item type's equality to drop repeated rows, and the
                    // result is a new list that becomes _aData.
                    _aData = _aData.Distinct().ToList();
                    this.Grid_BatchAddGroup.SetDataSource(_aData);
                }
            }
        }

        /// <summary>
        /// 清空列表
        /// </summary>
        private void BatchAddProject_Clear_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Clearing everything cannot be undone, so the user must confirm with Yes before
                // Clear() with the default accid of 0 runs.
                if (JwMessageBox.Show("清空后数据不可恢复，是否继续？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Clear();
                }
            }
            catch (Exception l)
            {
                Logger.Error("清空批量计划创建数据", l);
            }
        }

        /// <summary>
        /// 批量添加广告组
        /// </summary>
        private void BatchAddGroup_AddGroup_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if(DicSelectedAccs==null || DicSelectedAccs.Count == 0)
                {
                    JwMessageBox.Show("请先批量选择账户", "提示");
                    return;
                }

                // Builds one seed row per selected account, holding only its id and name; the
                // creation dialog receives these rows through SetValue below.
                List<BatchAddGroupGridItem> lstParams = new List<BatchAddGroupGridItem>();
                foreach (var kv in this.DicSelectedAccs)
                {
                    lstParams.Add(new BatchAddGroupGridItem() { AccId = kv.Key, AccName = kv.Value });
                }

                BatchAddGroupCreate _PopDlg = new BatchAddGroupCreate();
                _PopDlg.mLandingType = mLandingType;
                // Runs when the dialog is submitted; the Result it returns carries either success
                // or the failure message.
                _PopDlg.ClickSubmit += new ButtonClickEventHandler((button, send) =>
                {
                    if (_PopDlg.Result.Data == null || _PopDlg.Result.Data.Count == 0)
                    {
                        return new Result<List<BatchAddGroupGridItem>>().Fail("请设置广告组批量创建数据");
                    }

                    // Collects the lower-cased names of the groups already in the grid, grouped by
                    // account, so new names can be checked per account without regard to case.
                    Dictionary<long, List<string>> dicGroupNames = new Dictionary<long, List<string>>();
                    foreach (var item in _aData)
                    {
                        if (!dicGroupNames.ContainsKey(item.AccId))
                            dicGroupNames[item.AccId] = new List<string>();

                        dicGroupNames[item.AccId].Add(item.GroupName.ToLower());
                    }

                    List<BatchAddGroupGridItem> lstGroups = new List<BatchAddGroupGridItem>();
                    foreach (var item in _PopDlg.Result.Data)
                    {
                        foreach (string gname in item.GroupNames)
                        {
                            // A name clashes only when it matches an existing row under the same
                            // account; for example, if account 100 already has "Spring" and the
                            // new name is "spring" for account 100, the submit fails and nothing
                            // is added.
                            if(dicGroupNames.ContainsKey(item.AccId)
                                && dicGroupNames[item.AccId].Contains(gname.ToLower()))
                            {
                                return new Result<List<BatchAddGroupGridItem>>().Fail($"广告组名称[{gname}]重复，请检查");
                            }

                            // Each entered name becomes its own row, which also takes the
                            // control's current marketing purpose, landing type and group type.
                            var dataItem = new BatchAddGroupGridItem()
                            {
                                AccId = item.AccId,
                                AccName = item.AccName,
                                GroupName = gname,
                                OptStatus = item.OptStatus,
                                BudgetType = item.BudgetType,
                                Budget = item.Budget,
                                VOptStatus = item.OptStatus.ToDesc(),
                                VBudget = (item.Budget > 0) ? item.Budget.ToString() : item.BudgetType.ToDesc(),//广告组是自定义，-1，-2，是不限和跟随外层，外部不限，组传-1
                                MarketingPurpose = mMarketingPurpose,
                                LandingType = mLandingType,
                                GroupType = this.mGroupType
                            };
                            lstGroups.Add(dataItem);
                        }
                    }

                    // New rows are appended only after every name has passed the check, so a
                    // failure part-way leaves _aData untouched.
                    this._aData.AddRange(lstGroups);
                    this.Grid_BatchAddGroup.ItemsSource = this._aData;

                    return new Result<List<BatchAddGroupGridItem>>().Success();
                });
                _PopDlg.SetValue(lstParams);

                ShellWindow.PopupShowDialog("批量添加广告组", _PopDlg, Window.GetWindow(this));
            }
            catch (Exception l)
            {
                Logger.Error("广告组批量创建弹框", l);
            }
        }

        /// <summary>
        /// 编辑广告组
        /// </summary>
        private void BatchAddGroupEdit_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // The row being edited comes from the clicked button's Tag; if the sender or the
                // Tag is not the expected type, the handler does nothing.
                JwButton button = a as JwButton;
                if (button == null || button.Tag == null)
                    return;
                BatchAddGroupGridItem aItem = button.Tag as BatchAddGroupGridItem;
                if (aItem == null)
                    return;

                // The dialog gets a fresh copy of the editable fields, so cancelling leaves the
                // grid row as it was.
                var popup = new BatchAddGroupEdit(new BatchAddGroupGridItem()
                {
                    Budget = aItem.Budget,
                    BudgetType = aItem.BudgetType,
                    GroupName = aItem.GroupName,
                    OptStatus = aItem.OptStatus
                });
                if (ShellWindow.PopupShowDialog("广告组编辑", popup, Window.GetWindow(this)))
                {
                    if (popup.Result.Data == null)
                        return;

                    // The confirmed values are written back onto the same row object, and the
                    // display texts are rebuilt from them.
                    aItem.GroupName = popup.Result.Data.GroupName;
                    aItem.VOptStatus = popup.Result.Data.OptStatus.ToDesc();
                    aItem.OptStatus = popup.Result.Data.OptStatus;
                    aItem.Budget = popup.Result.Data.Budget;
                    aItem.BudgetType = popup.Result.Data.BudgetType;
                    // Same display rule as when rows are added: a positive budget shows as the
                    // number, anything else as the budget type's description.
                    aItem.VBudget = (aItem.Budget > 0) ? aItem.Budget.ToString() : aItem.BudgetType.ToDesc();
                }
            }
            catch (Exception l)
            {
                Logger.Error("批量编辑广告组", l);
            }
        }

        /// <summary>
        /// 批量删除广告组
        /// </summary>
        private void BatchAddGroupDel_Click(object a, RoutedEventArgs b)
        {
            try
            {
                JwButton bt = a as JwButton;
                if (bt == null || bt.Tag == null)
                    return;
                BatchAddGroupGridItem aItem = bt.Tag as BatchAddGroupGridItem;
                if (aItem == null)
                    return;

                // The row to remove is the object in the button's Tag; List.Remove takes out its
                // first match by equality.
                _aData.Remove(aItem);
                this.Grid_BatchAddGroup.ItemsSource = _aData;
            }
            catch (Exception l)
            {
                Logger.Error("批量删除广告组", l);
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void ClearValue()
        {
            try
            {
                // Unbinds the grid and empties the list, so ClearValue resets the control to
                // having no rows.
                this.Grid_BatchAddGroup.ItemsSource = null;
                this._aData.Clear();
            }
            catch (Exception l)
            {
                Logger.Error("广告组批量计划创建数据清除", l);
            }
        }

        /// <summary>
        /// Hides the base Result with a typed one; GetValue reuses this instance for both failure
        /// and success.
        /// </summary>
        public new Result<List<BatchAddGroupGridItem>> Result { get; private set; } = new Result<List<BatchAddGroupGridItem>>();

        public override IResult ResultFilter()
        {
            // Reports the list through GetValue, so an empty list comes back as a failure.
            return GetValue();
        }

        public Result<List<BatchAddGroupGridItem>> GetValue()
        {
            // Having no rows is treated as invalid input rather than an empty success.
            if(_aData.Count <= 0)
            {
                return Result.Fail("未配置广告组数据");
            }
            else
            {
                return Result.Success(_aData);
            }
        }

        /// <summary>
        /// 拉取数据
        /// </summary>
        public void SetValue(List<BatchAddGroupGridItem> aData)
        {
            //先清除再设置值
            if (aData == null)
            {
                // A null argument means clear everything, through Clear() with the default accid
                // of 0.
                Clear();
                return;
            }

            // The incoming items are copied into the existing list, so later changes to the
            // caller's list do not affect the grid, although the row objects themselves are
            // shared.
            _aData.Clear();
            _aData.AddRange(aData);
            this.Grid_BatchAddGroup.ItemsSource = _aData;
        }

        /// <summary>
        /// 清除数据  -1清空所有账户下数据
        /// </summary>
        public void Clear(long accid = 0)
        {
            // A positive accid removes only that account's rows; 0, the default, or a negative
            // value such as -1 clears all rows.
            if (accid > 0)
            {
                // Matches are gathered first and removed afterwards, because removing from _aData
                // while iterating it with foreach would throw.
                List<BatchAddGroupGridItem> removelist = new List<BatchAddGroupGridItem>();
                foreach (var item in _aData)
                {
                    if (item.AccId == accid)
                    {
                        removelist.Add(item);
                    }
                }
                foreach (var item in removelist)
                {
                    _aData.Remove(item);
                }

                // The grid is rebound only when something was actually removed.
                if(removelist.Count > 0)
                {
                    this.Grid_BatchAddGroup.ItemsSource = _aData;
                }
            }
            else
            {
                _aData.Clear();
                this.Grid_BatchAddGroup.ItemsSource = _aData;
            }
        }
    }
}
