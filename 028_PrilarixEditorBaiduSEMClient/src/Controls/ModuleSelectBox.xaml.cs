/*
 * Keeps a list of key/value items shown in a selection box inside a popup and reports the selected
 * ones as its result. Items arrive through SetItemsSource, either directly or from the callback
 * wired by SetButton, and removals come from the box's delete event. Every change goes through
 * UpdateBox, which pushes the whole list back into the box and raises ItemsChangeEvent. GetValue,
 * also used by ResultFilter, fails when nothing in the box is selected.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Login.V4;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleSelectBox.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSelectBox : UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        /// <summary>
        /// Raised after each refresh of the box, whether it follows added items or a delete.
        /// </summary>
        public event Action ItemsChangeEvent;

        /// <summary>
        /// 存储选择框值所需验证
        /// </summary>
        private Result<List<KeyValueItem>> _result = new Result<List<KeyValueItem>>();

        /// <summary>
        /// 按钮点击回调
        /// </summary>
        private Func<List<KeyValueItem>> _action;


        private List<KeyValueItem> _itemSource = new List<KeyValueItem>();

        /// <summary>
        /// 点击按钮动作触发选项是否清楚
        /// </summary>
        private bool _isclear;

        public ModuleSelectBox()
        {
            InitializeComponent();
            SelectBox.DeleteItem += SelectBox_DeleteItem;
        }

        #region 方法
        private void SelectBox_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            // Deleting in the box removes the item with the same key from the list and refreshes,
            // so the list and the box stay in step; a key not found changes nothing.
            KeyValueItem keyValuePair = ItemsSource.Find(c => c.Key == arg2.Key);
            if (keyValuePair != null)
            {
                ItemsSource.Remove(keyValuePair);
                UpdateBox();
            }
        }
        /// <summary>
        /// Shows the button and stores the callback, and isclear decides whether fetched items
        /// replace or extend the list. Each call adds another Click subscription, so after two
        /// calls one click runs the callback twice.
        /// </summary>
        public void SetButton(string content, Func<List<KeyValueItem>> funcSelectSource, bool isclear = false)
        {
            _isclear = isclear;
            Button.Visibility = Visibility.Visible;
            Button.Content = content;
            Button.Click += SelectBox_Click;
            _action = funcSelectSource;
        }

        private void SelectBox_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // A null result, or no callback at all, leaves the list as it is.
            List<KeyValueItem> source = _action?.Invoke();
            if (source != null)
            {
                SetItemsSource(source, _isclear);
            }
        }
        #endregion

        /// <summary>
        /// 验证初始化数据
        /// </summary>
        public Result<List<KeyValueItem>> Result { get => _result; private set => _result = value; }


        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<KeyValueItem>> GetValue()
        {
            List<KeyValueItem> ComboBoxsValue = this.SelectBox.GetSelectedKeyValueItems();
            // A null or empty selection produces a failed result with a message instead of an
            // empty success.
            if (ComboBoxsValue != null && ComboBoxsValue.Count > 0)
            {
                return this.Result.Success(ComboBoxsValue);
            }
            return this.Result.Fail("未选择栏目！");
        }

        public void SetValue(List<KeyValueItem> data)
        {
        }

        public List<KeyValueItem> ItemsSource { get => _itemSource; set => _itemSource = value; }

        /// <summary>
        /// Keys are compared by their string form, so keys of different types with the same text
        /// count as duplicates.
        /// </summary>
        private bool GetExit(object value)
        {
            foreach (var item in ItemsSource)
            {
                if (string.Equals(item.Key.ToString(), value.ToString()))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// In merge mode, items whose key is already present are skipped. With clear set, the list
        /// is emptied first and every incoming item is added, repeats within items included.
        /// </summary>
        public void SetItemsSource(List<KeyValueItem> items, bool clear = false)
        {
            if (clear)
            {
                ItemsSource.Clear();
            }
            foreach (var item in items)
            {
                if (!clear)
                {
                    if (GetExit(item.Key)) continue;
                    ItemsSource.Add(item);
                }
                else
                {
                    ItemsSource.Add(item);
                }
            }
            UpdateBox();
        }

        public object SetData()
        {
            // Returns the live list rather than a copy, so changes made through it show in
            // ItemsSource but not in the box until the next UpdateBox.
            return ItemsSource;
        }

        private void UpdateBox()
        {
            SelectBox.SetDataSource(ItemsSource);
            ItemsChangeEvent?.Invoke();
        }
    }
}
