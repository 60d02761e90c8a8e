/*
 * Keeps a popup tree of selected accounts, each with the strategy names assigned to it, and
 * returns that account-to-names map as the control's result. SetDicAccount fills the tree with
 * bare account nodes. The preview item's name-changed handler rebuilds it with strategy names as
 * child nodes, and the delete and account-removed paths reuse that handler. Account nodes carry
 * edit and delete buttons; edit and the audience button fill the shared ModuleSmartAddRule and
 * raise StrategyAddChangedEvent. Removal paths also clear selection flags and entries in
 * SmartAddPreviewItemData's static collections, then ask the preview item to recount hit
 * strategies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// SmartAddStrategyList.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddStrategyList : UserControlPopup, IResultFilter<Dictionary<long, List<string>>>
    {
        #region 私有变量
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(SmartAddStrategyList));

        /// <summary>
        /// Flat list of tree items backing the tree, holding account nodes followed by their
        /// strategy children; it is cleared and refilled on every render.
        /// </summary>
        List<JwTreeViewItemV2> listStrategyData = new List<JwTreeViewItemV2>();
        List<AccountStrategyName> strategyUpdateData = new List<AccountStrategyName>();
        public int JwTreeViewKeyCount = 1;

        /// <summary>
        /// Raised with the prepared rule by the audience (add) and edit buttons, so a listener can
        /// open the strategy editor.
        /// </summary>
        public event Action<ModuleSmartAddRule> StrategyAddChangedEvent = null;
        ModuleSmartAddRule _moduleSmartAddRule;
        /// <summary>
        /// Must be set before the audience or edit buttons are clicked, since both handlers write
        /// to it without a null check.
        /// </summary>
        public ModuleSmartAddRule _ModuleSmartAddRule
        {
            get { return _moduleSmartAddRule; }
            set { _moduleSmartAddRule = value; }
        }

        /// <summary>
        /// Account id to display name; the source of every account node and of the names shown for
        /// them.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        /// <summary>
        /// Account id to strategy names, returned by GetValue; after a render it has an entry,
        /// possibly empty, for every selected account.
        /// </summary>
        public Dictionary<long, List<string>> StrategyNameList = new Dictionary<long, List<string>>();
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public SmartAddStrategyList()
        {
            InitializeComponent();

            // Subscribes to the static preview item's events, so this control reacts to edits and
            // removals made in the preview list.
            ConnectLiveViewModel();
        }

        private void ConnectLiveViewModel()
        {
            //受众弹窗点击
            this.JwButton_Audience.Click += JwButton_Audience_Click;
            //编辑后重新渲染树
            SmartAddPreviewItemData.SmartAddPreviewItem.StrategyNameChangedEvent += SmartAddPreviewItemData_StrategyNameChangedEvent;
            //一键清空
            this.JwButton_Empty_Click.Click += JwButton_Empty_Click_Click;
            //预览列表移除账户划词绑定
            SmartAddPreviewItemData.SmartAddPreviewItem.AccountChangeEvent += Remove_Account;
        }
        /// <summary>
        /// 预览列表移除账户触发的事件
        /// </summary>
        /// <param name="obj"></param>
        private void Remove_Account(long obj)
        {
            //将账户划词中存储的策略移除
            foreach (SmartAddStrategyData child in SmartAddPreviewItemData.StrategyData.FindAll(a => a.AccountId == MyConvert.ToLong(obj)))
            {
                child.IsSelected = false;
            }
            SmartAddPreviewItemData.StrategyByAccountIdDataItems.Remove(MyConvert.ToLong(obj));
            StrategyNameList.Remove(MyConvert.ToLong(obj));
            // The account stays in DicSelectedAccs, so the re-render adds it back with an empty
            // list. For example, with accounts 1 and 2 holding ["s1"] and ["s2"], removing 2
            // leaves {1:["s1"], 2:[]}, and account 2 is shown without strategies.
            SmartAddPreviewItemData_StrategyNameChangedEvent(StrategyNameList);
        }

        /// <summary>
        /// 一键清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Empty_Click_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (JwMessageBox.Show("确定要清空吗？", "一键清空", JwMessageBoxButton.Ok) == MessageBoxResult.Yes)
                {
                    //清除选择账户的策略
                    SetDicAccount(DicSelectedAccs, true);
                    StrategyNameList = new Dictionary<long, List<string>>();
                    //清空字典
                    SmartAddPreviewItemData.StrategyByAccountIdDataItems = new Dictionary<long, List<SmartAddStrategyData>>();
                    //清空预览列表展现数据
                    foreach (SmartAddStrategyData child in SmartAddPreviewItemData.StrategyData)
                    {
                        child.IsSelected = false;
                    }
                    //重新统计命中策略个数
                    SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("一键清空出现错误！", ex);
            }
        }
        /// <summary>
        /// 编辑从预览列表编辑策略失去焦点后更新当前划词
        /// </summary>
        /// <param name="data"></param>
        private void SmartAddPreviewItemData_StrategyNameChangedEvent(Dictionary<long, List<string>> data)
        {
            // Mutates the caller's dictionary so every selected account has an entry; this
            // dictionary then becomes StrategyNameList itself, not a copy.
            foreach (KeyValuePair<long, string> item in DicSelectedAccs)
            {
                if (!data.ContainsKey(item.Key))
                {
                    data.Add(item.Key, new List<string>());
                }
            }
            StrategyNameList = data;
            listStrategyData.Clear();
            foreach (KeyValuePair<long, List<string>> child in data)
            {
                string acc_name;
                // An id not found in DicSelectedAccs leaves acc_name null, so that node is built
                // with a null name.
                DicSelectedAccs.TryGetValue(child.Key, out acc_name);
                listStrategyData.Add(CreateTreeviewItem(child.Key.ToString(), acc_name));
                foreach (string childItem in child.Value)
                {
                    // Strategy nodes use the name as both key and text, with the account id as
                    // parent key; two equal names under one account give two items with the same
                    // key.
                    listStrategyData.Add(CreateTreeviewItem(childItem, childItem, child.Key.ToString()));
                }
            }
            //更新选中账户、单元到划词控件，并更新图表树
            InvokeHelper.BeginInvoke(JwUnionBoxSelectedTree_Audience, new Action(() =>
            {
                // The array is taken when the dispatched action runs, not when it is queued, so
                // listStrategyData must not change in between.
                JwUnionBoxSelectedTree_Audience.ItemsSource = listStrategyData.ToArray();
                this.JwUnionBoxSelectedTree_Audience.SetExpandAll();
            }), "");

            //重新统计命中策略个数
            SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
        }
        /// <summary>
        /// 构造划词树
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private JwTreeViewItemV2 CreateTreeviewItem(string key, string name, string p_key = null)
        {
            JwTreeViewItemV2 treeViewItem = new JwTreeViewItemV2();
            treeViewItem = new JwTreeViewItemV2(new KeyValueUnionItem(key, name, p_key), null);
            // Only account nodes, those without a parent key, get the edit and delete buttons and
            // start expanded.
            if (!string.IsNullOrEmpty(p_key))
            {
                return treeViewItem;
            }
            StackPanel items = new StackPanel() { Orientation = Orientation.Horizontal };

            // FindResource throws if the image or style key is missing from the resource scope.
            JwButton btnEdit = new JwButton()
            {
                ToolTip = "编辑",
                Image = FindResource("img_smart_edit") as BitmapImage,
                Style = FindResource("jw_btn_image_only") as Style,
                Tag = treeViewItem
                
            };
            btnEdit.Click += btnEdit_Click;

            JwButton btnDel = new JwButton()
            {
                ToolTip = "删除",
                Image = FindResource("img_smart_del") as BitmapImage,
                Style = FindResource("jw_btn_image_only") as Style,
                Tag = treeViewItem
                
            };
            btnDel.Click += btnDel_Click;


            items.Children.Add(btnEdit);
            items.Children.Add(btnDel);

            treeViewItem.TailControl = items;
            treeViewItem.IsExpanded = true;


            return treeViewItem;
        }
        #region 点击事件

        /// <summary>
        /// 受众选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Audience_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.SmartAdd, 1002000L,
                    "开通账户",
                    "");
            // The rule is filled before the empty-account check, so it is changed even when the
            // message box returns early.
            _ModuleSmartAddRule.DistributionLevel = EDistributionLevel.Strategy;
            _ModuleSmartAddRule.Operation = EOperation.Add;
            _ModuleSmartAddRule.DicAccounts = DicSelectedAccs;
            _ModuleSmartAddRule.IsSubmitEdit = false;
            if (DicSelectedAccs.Count == 0)
            {
                JwMessageBox.Show("请选择账户",
                      "智能投放",
                      JwMessageBoxButton.Ok);
                return;
            }
            StrategyAddChangedEvent?.Invoke(_ModuleSmartAddRule);

            // Moves keyboard focus off the button after the event has been raised.
            JwButton_Audience.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// 树节点删除按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.SmartAdd, 1008000L,
                    "删除分组",
                    "");
            JwButton btn = sender as JwButton;
            // The node is read from the button's DataContext, and its Key is the account id as a
            // string.
            JwTreeViewItemV2 selectBoxItem = btn.DataContext as JwTreeViewItemV2;
            //清除选择账户的策略--根据账户id
            foreach (SmartAddStrategyData child in SmartAddPreviewItemData.StrategyData.FindAll(a => a.AccountId == MyConvert.ToLong(selectBoxItem.Key)))
            {
                child.IsSelected = false;
            }
            SmartAddPreviewItemData.StrategyByAccountIdDataItems.Remove(MyConvert.ToLong(selectBoxItem.Key));
            StrategyNameList.Remove(MyConvert.ToLong(selectBoxItem.Key));
            // As in Remove_Account, the account remains listed with an empty strategy list after
            // the re-render.
            SmartAddPreviewItemData_StrategyNameChangedEvent(StrategyNameList);
        }
        /// <summary>
        /// 树节点编辑按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            JwTreeViewItemV2 nodeItemModel = (sender as JwButton).DataContext as JwTreeViewItemV2;
            _ModuleSmartAddRule.DistributionLevel = EDistributionLevel.Strategy;
            // The node key is the account id, parsed so the editor knows which account's
            // strategies to change.
            _ModuleSmartAddRule.AccountId = MyConvert.ToLong(nodeItemModel.Key);
            _ModuleSmartAddRule.Operation = EOperation.Edit;
            _ModuleSmartAddRule.IsSubmitEdit = false;
            _ModuleSmartAddRule.DicAccounts = DicSelectedAccs;
            StrategyAddChangedEvent?.Invoke(_ModuleSmartAddRule);
            TrackingManager.ClickAsync(ETrackCode.SmartAdd, 1007000L,
                    "编辑分组按钮",
                    "");
        }
        #endregion

        /// <summary>
        /// 清除当前选择的账户
        /// </summary>
        public void Clear()
        {
            // The list is cleared first so the empty array assigned to the tree below comes from
            // it.
            listStrategyData.Clear();
            StrategyNameList = new Dictionary<long, List<string>>();
            DicSelectedAccs = new Dictionary<long, string>();
            // The tree is set directly, not through the dispatcher, so Clear must be called on the
            // UI thread. StrategyNameList and DicSelectedAccs are reset to new empty dictionaries.
            JwUnionBoxSelectedTree_Audience.ItemsSource = listStrategyData.ToArray();
            // Both static preview collections are replaced, so the preview list loses every
            // strategy selection as well.
            SmartAddPreviewItemData.StrategyByAccountIdDataItems = new Dictionary<long, List<SmartAddStrategyData>>();
            SmartAddPreviewItemData.StrategyData = new List<SmartAddStrategyData>();
        }

        /// <summary>
        /// A single Result instance is kept and returned for both success and failure.
        /// </summary>
        public Models.Result<Dictionary<long, List<string>>> Result { get; private set; } = new Models.Result<Dictionary<long, List<string>>>();

        public Models.Result<Dictionary<long, List<string>>> GetValue()
        {
            // An empty dictionary fails the check. A dictionary whose accounts all have empty
            // lists also fails, since rendering always adds such empty entries for every
            // selected account.
            if (StrategyNameList.Count == 0 || StrategyNameList.Values.All(v => v.Count == 0))
            {
                return Result.Fail("请添加策略");
            }

            return Result.Success(StrategyNameList);
        }

        public void SetValue(Dictionary<long, List<string>> aData)
        {
            // A null input clears this control and the shared preview data through Clear.
            if (aData == null)
            {
                Clear();
                return;
            }
        }

        /// <summary>
        /// 根据账户更新选择的账户到划词
        /// </summary>
        /// <param name="dicAccount"></param>
        public void SetDicAccount(Dictionary<long, string> dicAccount, bool IsClear = false)
        {
            try
            {
                // Keeps a reference to the caller's dictionary, so later changes to it show up
                // here. A null dictionary leaves the tree as it was.
                DicSelectedAccs = dicAccount;
                if (DicSelectedAccs != null)
                {
                    listStrategyData.Clear();
                    foreach (KeyValuePair<long, string> child in DicSelectedAccs)
                    {
                        listStrategyData.Add(CreateTreeviewItem(child.Key.ToString(), child.Value));
                    }
                    InvokeHelper.BeginInvoke(JwUnionBoxSelectedTree_Audience, new Action(() =>
                    {
                        // Setting ItemsSource to null first makes the tree drop its old items
                        // before the new array is bound.
                        JwUnionBoxSelectedTree_Audience.ItemsSource = null;
                        JwUnionBoxSelectedTree_Audience.ItemsSource = listStrategyData.ToArray();
                        this.JwUnionBoxSelectedTree_Audience.SetExpandAll();
                    }), "");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SetDicAccount出现错误！", ex);
            }
        }

        #region 重载函数

        /// <summary>
        /// 获取返回值
        /// </summary>
        public override IResult ResultFilter()
        {
            // Lets the popup base class read the same validated result as GetValue.
            return GetValue();
        }
        #endregion
    }
    /// <summary>
    /// Holds an account id and name together with the strategy names chosen for that account.
    /// </summary>
    public class AccountStrategyName
    {
        public long AccountId { get; set; }
        public string AccountName { get; set; }
        public List<string> StrategyNames { get; set; }
    }
}
