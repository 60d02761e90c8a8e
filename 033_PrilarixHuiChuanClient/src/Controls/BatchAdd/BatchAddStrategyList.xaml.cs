/*
 * A popup control that keeps a list of plan strategy rows in AllData and shows them in
 * DataGrid_PlanStrategy. Rows come in through SetValue, through an account-selection dialog, or
 * through a manual-add dialog. Rows can be edited, copied or removed one at a time, or cleared all
 * at once. Every path changes AllData and then assigns it to the grid's ItemsSource again. Names
 * are checked case-insensitively against existing rows when adding and editing. GetValue and
 * ResultFilter report the list, and fail while it is empty.
 */
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.BatchAdd
{
    /// <summary>
    /// BatchAddStrategyList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddStrategyList : UserControlPopup, IResultFilter<List<BatchAddRuleStrategyGridItem>>
    {
        /// <summary>
        /// 本地保存的营销目标
        /// </summary>
        public EObjectiveType mObjectiveType { get; set; } = EObjectiveType.DEFAULT;
        /// <summary>
        /// 本地优化保存的优化目标
        /// </summary>
        public EOptTarget mOptTarget { get; set; } = EOptTarget.NONE;

        /// <summary>
        /// 已经选择的推广账户
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();

        /// <summary>
        /// 保存所有数据用于验证差异
        /// </summary>
        private List<BatchAddRuleStrategyGridItem> AllData = new List<BatchAddRuleStrategyGridItem>();

        /// <summary>
        /// GetValue builds its return value through this instance's Fail and Success calls.
        /// </summary>
        public Result<List<BatchAddRuleStrategyGridItem>> Result { get; private set; } = new Result<List<BatchAddRuleStrategyGridItem>>();

        /// <summary>
        /// Wires the three top buttons: clear, manual add, and add by promotion account.
        /// </summary>
        public BatchAddStrategyList()
        {
            InitializeComponent();

            Button_PlanStrategyClear.Click += cpdClear;//嵌套数据组删除
            Button_PlanStrategyAdd.Click += cpdAdd;//手动添加
            Button_PlanStrategySelected.Click += cpdAddByAccount;//通过推广账户获取
        }

        /// <summary>
        /// Fails with a message when there are no rows; otherwise reports success with AllData.
        /// </summary>
        public Result<List<BatchAddRuleStrategyGridItem>> GetValue()
        {
            if (AllData.Count <= 0)
            {
                return Result.Fail("请至少添加1条策略");
            }

            return Result.Success(AllData);
        }
        /// <summary>
        /// A null argument empties the list through Clear and skips every step below.
        /// </summary>
        public void SetValue(List<BatchAddRuleStrategyGridItem> aData)
        {
            if (aData == null)
            {
                Clear();
                return;
            }

            if (aData.Count > 0)
            {
                foreach (var item in aData)
                {
                    // A null Link also passes this test, so it gets a single-entry url list whose
                    // targetUrl is null. An empty string leaves GroupTargetUrl untouched.
                    if (item.Link != "")
                    {
                        item.GroupTargetUrl = new List<UrlType> { new UrlType() { targetUrl = item.Link } };
                    }

                    //开始日期今天之前的改为今天
                    if (item.Schedule.StartDate < DateTime.Now)
                    {
                        // Start dates before the current moment are moved up to now. The given
                        // items are changed in place.
                        item.Schedule.StartDate = DateTime.Now;
                    }
                }
            }

            // AllData is refilled rather than replaced, so it stays a separate list from aData
            // while holding the same item objects.
            AllData.Clear();
            AllData.AddRange(aData);
            DataGrid_PlanStrategy.ItemsSource = AllData;
        }
        /// <summary>
        /// The popup host gets the same empty-list check as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        //清空列表
        public void Clear()
        {
            // Used both by SetValue(null) and by the confirmed clear button.
            AllData.Clear();
            DataGrid_PlanStrategy.ItemsSource = AllData;
        }

        #region 顶部三个核心操作按钮
        //通过推广账户获取
        private void cpdAddByAccount(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.HuiChuanStrategyAdd, 2006000, "按账户筛选添加_快捷操作", "");

            // The dialog receives the account dictionary, objective and optimisation target.
            // ObjectiveType is then also set through its property.
            var win = new ModuleStrategySelect(DicSelectedAccs, this.mObjectiveType, mOptTarget);
            win.ObjectiveType = this.mObjectiveType;
            // The submit handler returns a Result. A Fail carries the message shown for a missing
            // selection or a duplicate name.
            win.ClickSubmit += (button, send) =>
            {
                var accResult = win.Result;
                var data = accResult.Data;

                if (data == null)
                    return new Result<List<BatchAddRuleStrategyGridItem>>().Fail("请至少选择1个账户");

                // Only the first returned item is touched. It keeps siteId only when it has a
                // SiteId and no url list yet. In every other case its list is replaced by one
                // holding just Link. Example: SiteId set but GroupTargetUrl already present, so
                // the existing list is overwritten without siteId.
                if (data[0].SiteId != null && data[0].GroupTargetUrl == null)
                {
                    data[0].GroupTargetUrl = new List<UrlType>()
                    {
                        new UrlType()
                        {
                            siteId = data[0].SiteId,
                            targetUrl = data[0].Link
                        }
                    };

                }
                else
                {
                    data[0].GroupTargetUrl = new List<UrlType>()
                    {
                        new UrlType()
                        {
                            targetUrl = data[0].Link
                        }
                    };
                }


                //数据重名检查
                var dicName = new Dictionary<string, bool>();
                // Existing names are lowercased so "Plan A" and "plan a" count as the same name.
                foreach (var item in AllData)
                {
                    dicName[item.PlanStrategyName.ToLower()] = true;
                }

                var addlist = new List<BatchAddRuleStrategyGridItem>();
                // One clash rejects the whole batch before anything is appended, so AllData is
                // unchanged on failure.
                foreach (var item in data)
                {
                    if (dicName.ContainsKey(item.PlanStrategyName.ToLower()))
                    {
                        return new Result<List<BatchAddRuleStrategyGridItem>>().Fail("批量新建策略已经存在:" + item.PlanStrategyName + "新建策略失败");
                    }
                    addlist.Add(item);
                }

                this.AllData.AddRange(addlist);
                this.DataGrid_PlanStrategy.ItemsSource = AllData;

                // Only reached after a successful append, unlike the opening click event.
                TrackingManager.ClickAsync(ETrackCode.HuiChuanStrategyAdd, 2006001, "确定添加_通过账户获取", "");

                return new Result<List<BatchAddRuleStrategyGridItem>>().Success();
            };

            ShellWindow.PopupShowDialog("快捷操作_推广账户", win, Window.GetWindow(this));
        }

        //手动添加
        private void cpdAdd(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.HuiChuanStrategyAdd, 2005000, "手动添加创建策略_快捷操作", "");

            // Same flow as the account path, but the editor starts empty.
            var control = new BatchAddStrategy();
            control.mObjectiveType = this.mObjectiveType;
            control.mOptTarget = this.mOptTarget;
            control.MaxHeight = 600;
            // The objective and target are given both as properties and through SetOptTarget.
            control.SetOptTarget(this.mObjectiveType, this.mOptTarget);
            control.SetValue(new List<BatchAddRuleStrategyGridItem>());
            control.ClickSubmit += (button, send) =>
            {
                var accResult = control.Result;
                var data = accResult.Data;


                if (data == null)
                    return new Result<List<BatchAddRuleStrategyGridItem>>().Fail("请至少选择1个账户");

                // Same url-list rule as the account path: a siteId is kept only when the first
                // item has a SiteId and no list yet.
                if (data[0].SiteId != null && data[0].GroupTargetUrl == null)
                {
                    data[0].GroupTargetUrl = new List<UrlType>()
                    {
                        new UrlType()
                        {
                            siteId = data[0].SiteId,
                            targetUrl = data[0].Link
                        }
                    };

                }
                else
                {
                    data[0].GroupTargetUrl = new List<UrlType>()
                    {
                        new UrlType()
                        {
                            targetUrl = data[0].Link
                        }
                    };
                }


                //数据重名检查
                var dicName = new Dictionary<string, bool>();
                // Same case-insensitive batch rejection as the account path.
                foreach (var item in AllData)
                {
                    dicName[item.PlanStrategyName.ToLower()] = true;
                }

                var addlist = new List<BatchAddRuleStrategyGridItem>();
                foreach (var item in data)
                {
                    if (dicName.ContainsKey(item.PlanStrategyName.ToLower()))
                    {
                        return new Result<List<BatchAddRuleStrategyGridItem>>().Fail("批量新建策略已经存在:" + item.PlanStrategyName + "新建策略失败");
                    }
                    addlist.Add(item);
                }

                this.AllData.AddRange(addlist);
                this.DataGrid_PlanStrategy.ItemsSource = AllData;

                TrackingManager.ClickAsync(ETrackCode.HuiChuanStrategyAdd, 2005001, "手动添加创建成功_快捷操作", "");

                return new Result<List<BatchAddRuleStrategyGridItem>>().Success();
            };

            ShellWindow.PopupShowDialog("创建计划策略_快捷操作", control, Window.GetWindow(this));
        }
        //清空
        private void cpdClear(object sender, RoutedEventArgs e)
        {
            //跟踪
            TrackingManager.ClickAsync(ETrackCode.HuiChuanStrategyAdd, 2014000, "清空_快捷操作", "");

            // Only a Yes answer clears the list and sends the confirmation event.
            if (JwMessageBox.Show("确定清空数据？", "系统提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                Clear();
                TrackingManager.ClickAsync(ETrackCode.HuiChuanStrategyAdd, 2014001, "清空_确定_快捷操作", "");
            }
        }

        #endregion 顶部三个核心操作按钮


        #region 数据列表相关操作 编辑/复制/移除
        /// <summary>
        /// 编辑 策略
        /// </summary>
        private void cpdEditor(object sender, RoutedEventArgs e)
        {
            // Sent before the sender checks, so it is recorded even when the click does nothing.
            TrackingManager.ClickAsync(ETrackCode.HuiChuanStrategyAdd, 2013000, "编辑_快捷操作", "");

            // Row buttons carry their row item in Tag. Any other sender or Tag makes this a no-op.
            if (!(sender is Prilarix.Control.JwButton btn))
            {
                return;
            }

            var groupItem = btn.Tag as BatchAddRuleStrategyGridItem;
            if (groupItem == null)
            {
                return;
            }

            //名称不能重复
            var dicName = new Dictionary<string, bool>();
            foreach (var item in AllData)
            {
                if (item.PlanStrategyName != groupItem.PlanStrategyName)
                {
                    dicName[item.PlanStrategyName] = true;
                }
            }

            var control = new BatchAddStrategy();
            control.mObjectiveType = this.mObjectiveType;
            control.mOptTarget = this.mOptTarget;
            control.MaxHeight = 600;
            control.DicEditorName = dicName;
            // The editor works on a Copy, so the row in AllData stays unchanged unless submit
            // succeeds.
            control.SetValue(new List<BatchAddRuleStrategyGridItem>() { groupItem.Copy() });
            control.ClickSubmit += (button, send) =>
            {
                if (control.Result.Data == null)
                {
                    return new Result<List<BatchAddRuleStrategyGridItem>>().Fail("请至少选择1个账户");
                }

                //数据重名检查
                foreach (var item in AllData)
                {
                    // The edited row is skipped by Guid, and the new name is compared
                    // case-insensitively with every other row.
                    if (item.Guid != groupItem.Guid && item.PlanStrategyName.ToLower() == control.Result.Data[0].PlanStrategyName.ToLower())
                    {
                        return new Result<List<BatchAddRuleStrategyGridItem>>().Fail("批量新建策略已经存在:" + item.PlanStrategyName + "新建策略失败");
                    }
                }

                // The edited row is replaced at its old position, keeping the grid order.
                var index = AllData.IndexOf(groupItem);
                AllData.Remove(groupItem);
                AllData.Insert(index, control.Result.Data[0]);

                DataGrid_PlanStrategy.ItemsSource = AllData;

                return new Result<List<BatchAddRuleStrategyGridItem>>().Success();
            };

            ShellWindow.PopupShowDialog("编辑策略_快捷操作", control, Window.GetWindow(this));

            // Sent after PopupShowDialog returns, outside the submit handler.
            TrackingManager.ClickAsync(ETrackCode.HuiChuanStrategyAdd, 2013001, "编辑_编辑成功_快捷操作", "");
        }
        /// <summary>
        /// 复制 策略
        /// </summary>
        private void cpdCopy(object sender, RoutedEventArgs e)
        {
            // Every failure below is logged under "HuiChuan" and swallowed, so a failed copy
            // leaves no row added.
            try
            {
                if (!(sender is Prilarix.Control.JwButton btn))
                {
                    return;
                }

                var groupItem = btn.Tag as BatchAddRuleStrategyGridItem;
                if (groupItem == null)
                {
                    return;
                }
                var addData = groupItem.Copy();

                var name = new List<string>();
                foreach (var item in AllData)
                {
                    name.Add(item.PlanStrategyName);
                }

                // The copy's name is built from the original name and the current row names,
                // passed to NameAttachNum.
                addData.PlanStrategyName = StringHelper.NameAttachNum(name, addData.PlanStrategyName, "");

                //插入到原元素之后
                int index = AllData.IndexOf(groupItem);
                // The copy goes right after its source. Example: source at index 2, copy at index
                // 3. A source no longer in the list gets its copy appended at the end.
                if (index >= 0)
                {
                    AllData.Insert(index + 1, addData);
                }
                else
                {
                    AllData.Add(addData);
                }


                DataGrid_PlanStrategy.ItemsSource = AllData;

                TrackingManager.ClickAsync(ETrackCode.HuiChuanStrategyAdd, 2011001, "复制_快捷操作", "");
            }
            catch (Exception ex)
            {
                JW.Log.Log.Error("HuiChuan", ex);
            }
        }
        /// <summary>
        /// 删除 策略
        /// </summary>
        private void cpdDel(object sender, RoutedEventArgs e)
        {
            if (!(sender is Prilarix.Control.JwButton btn))
            {
                return;
            }

            var groupItem = btn.Tag as BatchAddRuleStrategyGridItem;
            if (groupItem == null)
            {
                return;
            }

            // Removal is by object reference, with no confirmation prompt.
            AllData.Remove(groupItem);
            DataGrid_PlanStrategy.ItemsSource = AllData;
            TrackingManager.ClickAsync(ETrackCode.HuiChuanStrategyAdd, 2012001, "移除_快捷操作", "");
        }
        #endregion 数据列表相关操作 编辑/复制/移除
    }
}
