/*
 * Keeps an editable list of BatchAddRuleStrategyGridItem rows in the private datalist and shows it
 * in DataGrid_PlanStrategy. Rows arrive through SetValue, a plan/group picker dialog or a
 * BatchAddStrategy entry dialog. Row and toolbar buttons edit, duplicate, delete or clear them,
 * and each path changes datalist and then binds the grid to it again. The popup's result comes
 * from GetValue, which fails while the list is empty. mObjectiveType, mOptTarget and _ftypes are
 * read when a dialog opens, so the host must set them before the buttons are clicked.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Control;
using QuaveNor.v3;
using QuaveNor.Feed.Baidu;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Common;
using EObjectiveType = QuaveNor.Baidu.Feed.EObjectiveType;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

namespace Prilarix.Baidu.Feed.Client.Controls.BatchAdd
{
    /// <summary>
    /// 批量操作 => 添加创意
    /// </summary>
    public partial class BatchAddStrategyList : UserControlPopup, IResultFilter<List<BatchAddRuleStrategyGridItem>>
    {
        /// <summary>
        /// Raised after the picker dialog adds rows and after the entry dialog closes with true;
        /// SetValue, Clear, edit, copy and delete do not raise it.
        /// </summary>
        public event Action listdataEvent;

        /// <summary>
        /// Passed unchanged to ModuleGroupSelect when picking plans/groups; this class never reads
        /// or fills it.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        private List<BatchAddRuleStrategyGridItem> datalist = new List<BatchAddRuleStrategyGridItem>();
        /// <summary>
        /// Forwarded to both dialogs; the add path also uses it to decide whether the link group
        /// boxes are shown.
        /// </summary>
        public int mObjectiveType { get; set; }
        public EOptTarget mOptTarget { get; set; } = EOptTarget.EOptTargetOCPC;
        /// <summary>
        /// Forwarded to BatchAddStrategy.SetBidType together with mObjectiveType and mOptTarget;
        /// only the add path reads it.
        /// </summary>
        public int[] _ftypes = new int[1];

        public BatchAddStrategyList()
        {
            InitializeComponent();

            Button_PlanStrategyClear.Click += Button_PlanStrategyClear_Click;
            Button_PlanStrategyAdd.Click += Button_PlanStrategyAdd_Click;
            this.Button_PlanStrategySelected.Click += Button_PlanStrategySelected_Click;
        }

        /// <summary>
        /// 获取批量操作的结果
        /// </summary>
        public Result<List<BatchAddRuleStrategyGridItem>> Result { get; private set; } = new Result<List<BatchAddRuleStrategyGridItem>>();

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddRuleStrategyGridItem>> GetValue()
        {
            // An empty list is reported as a failure, so the popup cannot yield zero rows;
            // ResultFilter routes through here.
            if (datalist.Count <= 0)
            {
                return this.Result.Fail("还未添加创意");
            }

            return this.Result.Success(datalist);
        }
        public object BatchAddStrategyListSetDate()
        {
            // Serializes the rows the grid reports through GetAllDataList, whereas the next method
            // serializes datalist directly.
            return MyJson.SerializeObject(DataGrid_PlanStrategy.GetAllDataList<BatchAddRuleStrategyGridItem>().ToArray());
        }
        public object BatchAddStrategyListSetDates()
        {
            return MyJson.SerializeObject(datalist.ToArray());
        }
        public List<BatchAddRuleStrategyGridItem> BatchAddStrategyListItemDates()
        {
            // ToList returns a new list holding the same item references, so adding or removing in
            // it leaves datalist alone, but changes to the items show up here.
            return datalist.ToList();
        }
        /// <summary>
        /// 设置所有数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<BatchAddRuleStrategyGridItem> data)
        {
            // Null is treated as a request to empty the list.
            if (data == null)
            {
                Clear();
                return;
            }

            // Copies into the existing datalist instead of keeping the caller's list, so later
            // adds and removes here do not touch the caller's list.
            datalist.Clear();
            datalist.AddRange(data);

            DataGrid_PlanStrategy.ItemsSource = datalist;
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void Clear()
        {
            datalist.Clear();
            DataGrid_PlanStrategy.ItemsSource = datalist;
        }

        /// <summary>
        /// 选择计划组
        /// </summary>
        private void Button_PlanStrategySelected_Click(object sender, RoutedEventArgs e)
        {
            // The picker receives the selected accounts plus objective and optimisation target;
            // ObjectiveType is then assigned again through the property.
            ModuleGroupSelect control = new ModuleGroupSelect(DicSelectedAccs, mObjectiveType, mOptTarget);
            control.ObjectiveType = this.mObjectiveType;

            if (ShellWindow.PopupShowDialog("选择计划/组", control, Window.GetWindow(this)))
            {
                // Data is read only after the dialog returned true; a null payload adds nothing
                // and skips the event.
                var data = control.Result.Data;
                if (data != null)
                {
                    // Each picked entry is mapped field by field into a new grid item; grid item
                    // fields not listed keep their defaults.
                    datalist.AddRange(data.Select(item => new BatchAddRuleStrategyGridItem
                    {
                        GroupStrategyName = item.GroupStrategyName,
                        Bid = item.Bid,
                        PayMode = item.PayMode,
                        OcpcBid = item.OcpcBid,
                        LpUrl = item.LpUrl,
                        AutoOptPrice = item.AutoOptPrice,
                        OptTarget = item.OptTarget,
                        Ftypes = item.Ftypes,
                    }));
                    // Distinct relies on the item type's equality and yields a new list, so
                    // datalist now points at a different instance than the grid's earlier
                    // ItemsSource; SetDataSource binds the new one.
                    datalist = datalist.Distinct().ToList();
                    DataGrid_PlanStrategy.SetDataSource(datalist, JwDataGridConditionType.CONDITION_NEW_DATA);
                    listdataEvent?.Invoke();
                }
            }
        }

        /// <summary>
        /// 添加推广
        /// </summary>
        private void Button_PlanStrategyAdd_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.MODULE_FEED_CREATIVE_BATCH_ADD, 2005000L, "十一:批量操作-批量添加创意-对话框-推广添加按钮", "");
            BatchAddStrategy control = new BatchAddStrategy();
            control.mObjectiveType = mObjectiveType;
            control.mOptTarget = mOptTarget;
            control.MaxHeight = 600;
            // The dialog is configured with this list's objective, target and feed types, and
            // SetValue with an empty list opens it with no rows.
            control.SetBidType(mObjectiveType, mOptTarget, _ftypes);
            control.SetValue(new List<BatchAddRuleStrategyGridItem>());
            // The download and link group boxes are shown only for the lead objective; every other
            // objective hides them.
            if (this.mObjectiveType != (int)EObjectiveType.EObjectiveTypeLead)
            {
                control.JwGroupBox_DownLink.Visibility = Visibility.Collapsed;
                control.JwGroupBox_Link.Visibility = Visibility.Collapsed;
            }
            else
            {
                control.JwGroupBox_DownLink.Visibility = Visibility.Visible;
                control.JwGroupBox_Link.Visibility = Visibility.Visible;
            }
            
            // Runs when the dialog submits; returning Fail sends the message back to the dialog
            // instead of adding rows.
            control.ClickSubmit += (UserControlPopup.ButtonType button, UserControlPopup send) =>
            {
                var result = control.Result.Data;
                if (result == null)
                {
                    return new Result<List<BatchAddRuleStrategyGridItem>>().Fail("未获取到填写数据, 2005000");
                }

                // Existing names are lower-cased, so a case-only difference counts as a clash:
                // with "Ad1" in the list, submitting "AD1" fails with 2005001.
                Dictionary<string, bool> dicDatalist = new Dictionary<string, bool>();
                foreach (var item in datalist)
                {
                    dicDatalist[item.GroupStrategyName.ToLower()] = true;
                }

                List<BatchAddRuleStrategyGridItem> addData = new List<BatchAddRuleStrategyGridItem>();
                // All or nothing: addData is appended only after every submitted name passes, so a
                // single clash leaves datalist unchanged. Names repeated inside the submitted
                // batch are not checked against each other.
                foreach (var item in result)
                {
                    if (dicDatalist.ContainsKey(item.GroupStrategyName.ToLower()))
                    {
                        return new Result<List<BatchAddRuleStrategyGridItem>>().Fail("已经存在创意名称: " + item.GroupStrategyName + ",请选择其它创意名称添加, 2005001");
                    }
                    addData.Add(item);
                }

                datalist.AddRange(addData);
                DataGrid_PlanStrategy.ItemsSource = datalist;

                TrackingManager.ClickAsync(ETrackCode.MODULE_FEED_CREATIVE_BATCH_ADD, 2005001L, "十一:批量操作-批量添加创意-对话框-推广添加按钮", "");

                return new Result<List<BatchAddRuleStrategyGridItem>>().Success();
            };
            // listdataEvent depends on the dialog's return value, not on whether ClickSubmit added
            // rows.
            if (ShellWindow.PopupShowDialog("兜底创意添加", control, Window.GetWindow(this)))
            {
                listdataEvent?.Invoke();
            }
        }

        //清空
        private void Button_PlanStrategyClear_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.MODULE_FEED_CREATIVE_BATCH_ADD, 2014000L, "十一:批量操作-批量编辑创意-主界面-清空按钮", TrackCodeManager.NO_ITEM_CLICK);
            // The click is tracked before and after confirmation; Clear runs only on Yes.
            if (JwMessageBox.Show("确定要清空吗?", "", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                TrackingManager.ClickAsync(ETrackCode.MODULE_FEED_CREATIVE_BATCH_ADD, 2014001L, "十一:批量操作-批量编辑创意-主界面-清空按钮-确认清空", TrackCodeManager.NO_ITEM_CLICK);
                Clear();
            }
        }

        /// <summary>
        /// 修改单个
        /// </summary>
        private void Button_PlanStrategyUpdate_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.MODULE_FEED_CREATIVE_BATCH_ADD, 2013000L, "十一:批量操作-批量编辑创意-主界面-修改按钮", TrackCodeManager.NO_ITEM_CLICK);
            // Row buttons share this handler and carry their row in Tag; any other sender or tag
            // is ignored.
            if (!(sender is JwButton button))
            {
                return;
            }
            if (!(button.Tag is BatchAddRuleStrategyGridItem item))
            {
                return;
            }

            // Names of the other rows are collected so the editor can reject a clashing rename;
            // unlike the add path this comparison is case-sensitive, and every row sharing the
            // edited row's name is left out.
            Dictionary<string, bool> dicNames = new Dictionary<string, bool>();
            foreach (var lstItem in datalist)
            {
                if (lstItem.GroupStrategyName != item.GroupStrategyName)
                {
                    dicNames[lstItem.GroupStrategyName] = true;
                }
            }

            var control = new BatchAddStrategy();
            control.mObjectiveType = mObjectiveType;
            control.mOptTarget = mOptTarget;
            control.MaxHeight = 600;
            control.DicEditorName = dicNames;
            // The editor receives item.Copy(), not the row itself; the dialog's result replaces
            // the row afterwards.
            control.SetValue(new List<BatchAddRuleStrategyGridItem>() { item.Copy() });
            if (ShellWindow.PopupShowDialog("创意编辑", control, Window.GetWindow(this)))
            {
                if (control.Result.Data == null)
                {
                    return;
                }

                // Keeps the row's position: with rows A,B,C, editing B gives index 1, B is removed
                // and the result is inserted at 1, giving A,B',C. Only the first returned item is
                // used.
                int index = datalist.IndexOf(item);
                datalist.Remove(item);
                datalist.Insert(index, control.Result.Data[0]);
                DataGrid_PlanStrategy.ItemsSource = datalist;
                TrackingManager.ClickAsync(ETrackCode.MODULE_FEED_CREATIVE_BATCH_ADD, 2013001L, "十一:批量操作-批量编辑创意-主界面-修改按钮-更新", TrackCodeManager.NO_ITEM_CLICK);
            }
        }

        private void Button_PlanStrategyCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MODULE_FEED_CREATIVE_BATCH_ADD, 2011001L, "十一:批量操作-批量编辑创意-主界面-复制按钮", TrackCodeManager.NO_ITEM_CLICK);
                if (!(sender is JwButton button))
                {
                    return;
                }
                if (!(button.Tag is BatchAddRuleStrategyGridItem item))
                {
                    return;
                }

                var strItem = item.Copy();

                List<string> liststr = new List<string>();
                foreach (var lstItem in datalist)
                {
                    liststr.Add(lstItem.GroupStrategyName);
                }
                // NameAttachNum receives every current name, the source row's included, so the
                // copy's name is worked out against all rows.
                strItem.GroupStrategyName = StringHelper.NameAttachNum(liststr, strItem.GroupStrategyName);
                int index = datalist.IndexOf(item);
                // The copy goes directly below its source; if the source is not found, it is
                // appended at the end.
                if (index >= 0)
                {
                    datalist.Insert(index + 1, strItem);
                }
                else
                {
                    datalist.Add(strItem);
                }

                DataGrid_PlanStrategy.ItemsSource = datalist;
            }
            catch(Exception ex)
            {
                // Any exception during copying is logged and swallowed, so the click may leave the
                // list unchanged.
                LogManager.GetLogger(typeof(BatchAddStrategyList)).Error("十一:批量操作-批量编辑创意-主界面-复制按钮报错", ex);
            }
        }
        /// <summary>
        /// 删除单个
        /// </summary>
        private void Button_PlanStrategyDelete_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.MODULE_FEED_CREATIVE_BATCH_ADD, 2012001L, "十一:批量操作-批量编辑创意-主界面-删除按钮", TrackCodeManager.NO_ITEM_CLICK);
            if (!(sender is JwButton button))
            {
                return;
            }
            if (!(button.Tag is BatchAddRuleStrategyGridItem strItem))
            {
                return;
            }

            // List.Remove drops the first element equal to the tagged item and does nothing if
            // none matches.
            datalist.Remove(strItem);
            DataGrid_PlanStrategy.ItemsSource = datalist;
        }

        public void DrawerClosed()
        {
            // Hands disposal to the grid when the host's drawer closes.
            DataGrid_PlanStrategy.Disposed();
        }
    }
}
