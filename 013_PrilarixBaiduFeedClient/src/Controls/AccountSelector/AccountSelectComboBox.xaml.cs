/*
 * A drop-down account picker: a button opens a popup that hosts an AccountSelectList, and the
 * chosen account is reported through SelectionChanged. The constructor builds the popup in code,
 * wraps the list in a shadowed border and subscribes to the selection changes of both list boxes.
 * Callers fill the list with LoadData and can set a selection in code with ToSelect. Picking an
 * entry in either list closes the popup, puts the account name on the button and raises
 * SelectionChanged with the account ID. The SelectedItem field is written by the two handlers,
 * ToSelect and ToClear, and read by GetSelectAccount and the list's Loaded handler.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Shapes;

namespace Prilarix.Baidu.Feed.Client.Controls.AccountSelector
{
    public partial class AccountSelectComboBox : UserControl
    {
        //静态变量，用于设置列表是否显示已选账户
        public static readonly DependencyProperty IsShowChosedAccount = DependencyProperty.Register("IsShowChosedAccount", typeof(bool), typeof(AccountSelectComboBox), new PropertyMetadata(true));
        /// <summary>
        /// Wraps the property registered as "IsShowChosedAccount", which defaults to true; its
        /// value is only read when LoadData passes it on to the list.
        /// </summary>
        public bool IsShowChosed
        {
            get { return (bool)GetValue(IsShowChosedAccount); }
            set { SetValue(IsShowChosedAccount, value); }
        }

        //下拉框的显示
        private HdtPopup hd_popup;
        //账户列表
        private AccountSelectList asl;

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public static readonly DependencyProperty AllowChangeProperty = DependencyProperty.Register("AllowChange", typeof(bool), typeof(AccountSelectComboBox), new PropertyMetadata(false));
        public bool AllowChange
        {
            get { return (bool)GetValue(AllowChangeProperty); }
            set { SetValue(AllowChangeProperty, value); }
        }
        //选择状态更改事件
        public Action<long> SelectionChanged { get; set; }
        //选中的账户模型
        public MAccountSelect SelectedItem;

        /// <summary>
        /// InitializeComponent has to run first, because InitControlEvents uses
        /// Button_SelectAccount, which comes from the XAML.
        /// </summary>
        public AccountSelectComboBox()
        {
            InitializeComponent();
            InitControlEvents();
        }
        /// <summary>
        /// 页面数据的初始化
        /// </summary>
        private void InitControlEvents()
        {
            try
            {
                // The popup is built in code and anchored 3 units below the button; with StaysOpen
                // false, a click outside it closes it.
                hd_popup = new HdtPopup();
                hd_popup.PlacementTarget = Button_SelectAccount;
                hd_popup.VerticalOffset = 3;
                hd_popup.PopupAnimation = PopupAnimation.Slide;
                hd_popup.StaysOpen = false;
                hd_popup.PlacementTarget = Button_SelectAccount;
                hd_popup.AllowsTransparency = true;

                // The list gets the popup reference so that both controls work on the same popup
                // instance.
                asl = new AccountSelectList(hd_popup);
                asl.ListBox_Account.SelectionChanged += ListBox_Account_SelectionChanged;
                asl.ListBox_ChosedAccount.SelectionChanged += ListBox_ChosedAccount_SelectionChanged;
                // Clearing both list selections can raise the two SelectionChanged handlers below,
                // and those set SelectedItem to null; saving it in keep and restoring it keeps the
                // current choice. It also means that picking the same account again later counts
                // as a change.
                asl.Loaded += (s, e) =>
                {
                    MAccountSelect keep = SelectedItem;
                    asl.ListBox_Account.SelectedItem = null;
                    asl.ListBox_ChosedAccount.SelectedItem = null;
                    SelectedItem = keep;
                };

                // The rectangle is added before the border, so it draws underneath it; a blur of
                // 15 with zero depth gives an even, faint shadow around the 270-wide panel.
                Grid grid_main = new Grid();
                grid_main.Width = 270;
                grid_main.SnapsToDevicePixels = true;
                Rectangle rectangle_3 = new Rectangle();
                rectangle_3.Fill = SystemColors.WindowBrush;
                rectangle_3.Effect = new DropShadowEffect { BlurRadius = 15.0, Opacity = 0.2, ShadowDepth = 0.0 };
                // FindResource throws when the key is not found; the catch below then logs the
                // error, and the remaining steps, including attaching the button's Click handler,
                // are skipped.
                Border border_1 = new Border { BorderThickness = new Thickness(1, 1, 1, 1), CornerRadius = new CornerRadius(0), BorderBrush = FindResource("JWBrush59636B#") as System.Windows.Media.Brush, Background = System.Windows.Media.Brushes.White, SnapsToDevicePixels = true };
                border_1.Child = asl;
                grid_main.Children.Add(rectangle_3);
                grid_main.Children.Add(border_1);
                hd_popup.Child = grid_main;
                Button_SelectAccount.Click += Button_SelectAccount_Click;
            }
            catch (Exception ex)
            {
                LogHelper.Error("init Error!", ex);
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ToClear()
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // Only the button text is cleared here; SelectedItem and the list are reset
                    // after this block, and SelectionChanged is not raised.
                    this.Button_SelectAccount.Content = "";
                }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                SelectedItem = null;
                asl.Clear();
                return;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// 设置选中的账户
        /// </summary>
        /// <param name="aName">账户名称</param>
        public void ToSetTile(string aName)
        {
            try
            {
                // Changes only the button caption; SelectedItem and the list selection stay as
                // they are.
                InvokeHelper.BeginInvoke(() => { this.Button_SelectAccount.Content = aName; }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// 获取选中项
        /// </summary>
        /// <returns>账户模型</returns>
        public MAccountSelect GetSelectAccount()
        {
            // Returns null before any selection is made and after ToClear.
            return SelectedItem;
        }
        /// <summary>
        /// 选中指定账户
        /// </summary>
        /// <param name="aModel">账户模型</param>
        public void ToSelect(MAccountSelect aModel)
        {
            try
            {
                // A null aModel throws here, and the error is logged with nothing changed.
                ToSetTile(aModel.AccountName);
                // Stores a new object holding only the ID and name, so the caller's VName and
                // ToolTipMessage are not kept. The list boxes' selection is not touched, and
                // SelectionChanged is raised even when the same account is selected again.
                SelectedItem = new MAccountSelect { AccountID = aModel.AccountID, AccountName = aModel.AccountName };
                if (SelectionChanged != null)
                {
                    SelectionChanged(SelectedItem.AccountID);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("ToSelect Error", ex);
            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="aUserList">账户列表</param>
        public void LoadData(List<MAccountSelect> aUserList)
        {
            try
            {
                // IsShowChosed is read at call time, so it must be set before LoadData to take
                // effect.
                asl.LoadData(aUserList, IsShowChosed);
            }
            catch (Exception ex)
            {
                LogHelper.Error("LoadData Error", ex);
            }
        }
        /// <summary>
        /// 选择账户变化事件
        /// </summary>  
        private void ListBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Resetting first means a deselection (list SelectedItem becoming null) leaves
                // SelectedItem null and raises nothing.
                this.SelectedItem = null;
                if (asl.ListBox_Account.SelectedItem != null)
                {
                    // The `as` cast gives null if the item is not an MAccountSelect.
                    this.SelectedItem = asl.ListBox_Account.SelectedItem as MAccountSelect;
                    if (hd_popup.IsOpen)
                    {
                        hd_popup.IsOpen = false;
                    }
                    if (AllowChange)
                    {
                        // The name goes onto the button, and only the numeric AccountID is passed
                        // to subscribers.
                        this.ToSetTile(SelectedItem.AccountName);
                        if (SelectionChanged != null)
                        {
                            this.SelectionChanged(SelectedItem.AccountID);
                        }
                    }
                    else
                    {
                        this.ToSetTile(SelectedItem.AccountName);
                        if (SelectionChanged != null)
                        {
                            this.SelectionChanged(SelectedItem.AccountID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("ListBox_Account_SelectionChanged ERROR", ex);
            }
        }
        /// <summary>
        /// 选择账户变化事件
        /// </summary>  
        private void ListBox_ChosedAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Same pattern as the main list: reset, copy the selection, close the popup,
                // update the caption, then notify.
                this.SelectedItem = null;
                if (asl.ListBox_ChosedAccount.SelectedItem != null)
                {
                    this.SelectedItem = asl.ListBox_ChosedAccount.SelectedItem as MAccountSelect;
                    if (hd_popup.IsOpen)
                    {
                        hd_popup.IsOpen = false;
                    }
                    ToSetTile(SelectedItem.AccountName);
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(SelectedItem.AccountID);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("ListBox_Account_SelectionChanged ERROR", ex);
            }
        }
        //选择按钮事件
        private void Button_SelectAccount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting IsOpen to false first means the following assignment always opens the
                // popup from a closed state.
                if (hd_popup.IsOpen)
                {
                    hd_popup.IsOpen = false;
                }
                hd_popup.IsOpen = true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Button_SelectAccount_Click ERROR", ex);
            }
        }
    }
}
