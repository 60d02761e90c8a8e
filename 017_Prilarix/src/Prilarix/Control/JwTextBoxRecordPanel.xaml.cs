/*
 * Shows the saved search words for one feature in a list inside a popup and lets the user pick,
 * delete or clear them. When the panel loads, the words stored under the Unique key are read from
 * the config store into an observable list that feeds the ListBox, capped at RecordMaxCount.
 * Clicking a row hands its word to SearchControl and closes PopupControl. Deleting or clearing
 * edits the shown list first and then asks SearchControl to update the stored records.
 * UpdateUIVisibility runs after each change to show either the list or the empty tip.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using Logging;

namespace Prilarix.Control
{
    /// <summary>
    /// 文本框搜索记录面板
    /// </summary>
    public partial class JwTextBoxRecordPanel : UserControl
    {
        #region 字段和属性

        /// <summary>
        /// Key passed to the config store read when the panel loads.
        /// </summary>
        public static readonly DependencyProperty UniqueProperty = DependencyProperty.Register("Unique", typeof(string), typeof(JwTextBoxRecordPanel), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty PopupControlProperty = DependencyProperty.Register("PopupControl", typeof(Popup), typeof(JwTextBoxRecordPanel), new PropertyMetadata(null));
        public static readonly DependencyProperty SearchControlProperty = DependencyProperty.Register("SearchControl", typeof(JwTextBoxSearch), typeof(JwTextBoxRecordPanel), new PropertyMetadata(null));
        /// <summary>
        /// Defaults to 50; only the Loaded handler applies this cap.
        /// </summary>
        public static readonly DependencyProperty RecordMaxCountProperty = DependencyProperty.Register("RecordMaxCount", typeof(Int32), typeof(JwTextBoxRecordPanel), new PropertyMetadata(50));

        /// <summary>
        /// Created once in the constructor and reused; Loaded clears and refills it, and as the
        /// ListBox's ItemsSource it shows removals without rebinding.
        /// </summary>
        private ObservableCollection<JwSearchRecordItem> _recordList;

        /// <summary>
        /// 唯一标识，用于区分不同功能的搜索记录
        /// </summary>
        public string Unique
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this.GetValue(UniqueProperty); }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.SetValue(UniqueProperty, value); }
        }

        /// <summary>
        /// 弹出框控件
        /// </summary>
        public Popup PopupControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Popup)this.GetValue(PopupControlProperty); }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.SetValue(PopupControlProperty, value); }
        }

        /// <summary>
        /// 搜索控件
        /// </summary>
        public JwTextBoxSearch SearchControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (JwTextBoxSearch)this.GetValue(SearchControlProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.SetValue(SearchControlProperty, value); }
        }

        /// <summary>
        /// 记录最大数量
        /// </summary>
        public Int32 RecordMaxCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Int32)this.GetValue(RecordMaxCountProperty); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.SetValue(RecordMaxCountProperty, value); }
        }

        #endregion

        #region 构造函数

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwTextBoxRecordPanel()
        {
            _recordList = new ObservableCollection<JwSearchRecordItem>();

            this.InitializeComponent();

            // Records are read on Loaded rather than here, so Unique and RecordMaxCount set in
            // XAML are already applied by then.
            this.Loaded += new RoutedEventHandler(JwTextBoxRecordPanel_Loaded);
        }

        #endregion

        #region 事件

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwTextBoxRecordPanel_Loaded(Object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire again whenever the panel re-enters the visual tree, so the list
                // is cleared first to avoid duplicating words.
                _recordList.Clear();

                List<String> filterList = ConfigStorage.ConfigFileStore.ReadStringList(this.Unique, null);
                // A null or empty result leaves the list empty, which shows the tip.
                if (filterList != null && filterList.Count > 0)
                {
                    foreach (String filter in filterList)
                    {
                        if (!string.IsNullOrEmpty(filter))
                        {
                            // Uses continue rather than break, so the remaining words are skipped
                            // one by one; with the default cap of 50 and 60 stored non-empty
                            // words, the first 50 are kept. Empty entries are skipped before this
                            // check and do not count toward the cap.
                            if (_recordList.Count >= this.RecordMaxCount)
                            {
                                continue;
                            }
                            JwSearchRecordItem item = new JwSearchRecordItem
                            {
                                Word = filter
                            };

                            _recordList.Add(item);
                        }
                    }
                }
                this.ListBox_Record.ItemsSource = _recordList;

                this.UpdateUIVisibility();
            }
            catch (Exception ex)
            {
                // Failures are only logged; if the read throws, the ListBox is left without its
                // ItemsSource.
                LogRegistry.Control.Error("文本框记录面板：加载失败。", ex);
            }
        }

        /// <summary>
        /// 元素单击事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Border_MouseDown(Object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The row's Tag must carry the JwSearchRecordItem; a missing or different Tag
                // makes the click do nothing.
                Border row = sender as Border;
                if (row == null || row.Tag == null)
                {
                    return;
                }
                JwSearchRecordItem item = row.Tag as JwSearchRecordItem;
                if (item == null)
                {
                    return;
                }
                if (this.SearchControl != null)
                {
                    // The returned value is not awaited, so the popup closes without waiting for
                    // this call to complete.
                    this.SearchControl.SetSearchWordAsync(item.Word);
                }
                // The popup is closed only when one is set and open, so a panel hosted without a
                // popup still handles clicks.
                if (this.PopupControl != null && this.PopupControl.IsOpen)
                {
                    this.PopupControl.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("文本框记录面板：点击记录失败。", ex);
            }
        }

        /// <summary>
        /// 删除单个记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Close_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                // Same Tag contract as the rows: the delete button's Tag must be the record item.
                JwButtonImage bt = sender as JwButtonImage;
                if (bt == null || bt.Tag == null)
                {
                    return;
                }
                JwSearchRecordItem item = bt.Tag as JwSearchRecordItem;
                if (item == null)
                {
                    return;
                }
                // The word is removed from the list before the stored record. If
                // RemovbrilaViaRecord throws, the row is already gone and the failure is only
                // logged.
                _recordList.Remove(item);
                // Removing the last word switches the panel to the empty tip.
                this.UpdateUIVisibility();
                if (this.SearchControl != null)
                {
                    this.SearchControl.RemovbrilaViaRecord(item.Word);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("文本框记录面板：删除记录失败 。", ex);
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Clear_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                // The shown list is cleared before the stored records; if ClearSearchRecords
                // throws, the panel stays empty and the error is only logged.
                _recordList.Clear();
                this.UpdateUIVisibility();
                if (this.SearchControl != null)
                {
                    this.SearchControl.ClearSearchRecords();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("文本框记录面板：清空记录失败。", ex);
            }
        }

        /// <summary>
        /// 更新界面显示状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateUIVisibility()
        {
            try
            {
                // Grid_Record and Label_Tip are kept mutually exclusive: the grid shows only when
                // there is at least one word, and the tip shows otherwise.
                if (_recordList == null || _recordList.Count == 0)
                {
                    this.Grid_Record.Visibility = Visibility.Collapsed;
                    this.Label_Tip.Visibility = Visibility.Visible;
                }
                else
                {
                    this.Grid_Record.Visibility = Visibility.Visible;
                    this.Label_Tip.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("文本框记录面板：更新界面显示状态失败。", ex);
            }
        }

        #endregion
    }
}
