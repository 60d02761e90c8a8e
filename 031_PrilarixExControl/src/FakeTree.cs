/*
 * Extends JwTreeViewSingle with a SubHeadControl slot, a DragSelect switch copied onto the
 * attached ListBoxSelector.Enabled property, and check-mark operations on the items from
 * GetAllDataSource(true). Items are found by key through GetData. The methods that change check
 * marks raise SelectedChanged once after the whole change rather than once per item. The selection
 * queries never return level-0 items and can keep only one level.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    public class FakeTree : JwTreeViewSingle
    {
        public FrameworkElement SubHeadControl
        {
            get { return (FrameworkElement)GetValue(SubHeadControlProperty); }
            set { SetValue(SubHeadControlProperty, value); }
        }
        /// <summary>
        /// Defaults to null and has no changed callback, so setting it only stores the element.
        /// </summary>
        public static readonly DependencyProperty SubHeadControlProperty =
            DependencyProperty.Register(nameof(SubHeadControl),
                typeof(FrameworkElement),
                typeof(FakeTree),
                new PropertyMetadata(null));

        /// <summary>
        /// Defaults to true via ValueBoxes.True; DragSelectChanged runs only when the value
        /// actually changes, not for the default.
        /// </summary>
        public static readonly DependencyProperty DragSelectProperty =
            DependencyProperty.Register(nameof(DragSelect),
                typeof(bool),
                typeof(FakeTree),
                new PropertyMetadata(ValueBoxes.True, DragSelectChanged));

        static void DragSelectChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var ctl = obj as FakeTree;
                if (ctl is not null)
                {
                    ctl.DragSelect = (bool)e.NewValue;
                    // Keeps the attached ListBoxSelector.Enabled flag equal to DragSelect.
                    ctl.SetValue(ListBoxSelector.EnabledProperty, ctl.DragSelect);
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown, so a failure here does not reach the
                // code that set DragSelect.
                ExControlLog.Log1.Error("Prilarix ExControl Error GG:", ex);
            }
        }

        public bool DragSelect
        {
            get { return (bool)GetValue(DragSelectProperty); }
            set { SetValue(DragSelectProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The changed callback never runs for the default true, so without this line the
            // attached selector flag would not be set while DragSelect stays at its default;
            // setting it after the base template makes both agree from the start.
            SetValue(ListBoxSelector.EnabledProperty, DragSelect);
        }
        #region 属性

        internal void SetItemChecked(JwTreeViewItemV2 item, bool isChecked, bool unused)
        {
            // Returning before the assignment means giving an item the mark it already has raises
            // no SelectedChanged.
            if (item.IsChecked == isChecked)
            {
                return;
            }
            item.IsChecked = isChecked;
            SelectedChanged?.Invoke();
        }

        /// <summary>
        /// Raised after the check marks change (one item, all, none or the removed keys), as
        /// JwTreeViewV2.SelectedChanged is; JwComboFakeTree rewrites its text on it.
        /// </summary>
        public event System.Action SelectedChanged;

        /// <summary>
        /// The item stored under aKey takes aItem's text and check mark. An unknown key changes nothing.
        /// </summary>
        public void SetDataItem(string aKey, JwTreeViewItemV2 aItem)
        {
            var stored = GetData(aKey);
            if (stored == null || aItem == null)
            {
                return;
            }
            // The check mark is copied before the value is set through SetDataValue;
            // SelectedChanged is raised only when both the key and aItem were found.
            stored.IsChecked = aItem.IsChecked;
            SetDataValue(aKey, aItem.Value);
            SelectedChanged?.Invoke();
        }

        /// <summary> The same as SetDataItem (JwComboFakeTree.SetValue calls it under this name). </summary>
        public void SetValue(string aKey, JwTreeViewItemV2 aItem)
        {
            SetDataItem(aKey, aItem);
        }

        #endregion 属性
        #region 批量选择

        internal void SetAllChecked(bool isChecked)
        {
            // Every item GetAllDataSource(true) returns, level 0 included, gets the same mark,
            // then one SelectedChanged follows.
            foreach (JwTreeViewItemV2 item in GetAllDataSource(true))
            {
                item.IsChecked = isChecked;
            }
            SelectedChanged?.Invoke();
        }

        /// <summary>
        /// Clears every check mark; with aRefresh the rows are drawn again.
        /// </summary>
        public void SetSelectedNone(bool aRefresh = true)
        {
            SetAllChecked(false);
            if (aRefresh)
            {
                // SetAllChecked has already raised SelectedChanged, so listeners run before the
                // rows are drawn again.
                Refresh();
            }
        }

        /// <summary>
        /// Clears the check marks of the given keys; unknown keys are skipped.
        /// </summary>
        public void RemoveSelectedKeys(params string[] aKeyList)
        {
            if (aKeyList == null)
            {
                return;
            }
            foreach (var key in aKeyList)
            {
                var item = GetData(key);
                if (item != null)
                {
                    item.IsChecked = false;
                }
            }
            // Raised after the loop even when no key matched or the array is empty; only a null
            // array returns before this.
            SelectedChanged?.Invoke();
        }

        /// <summary>
        /// Returns the Key of each item whose IsChecked is exactly true and whose Level is not 0;
        /// aLevel -1 applies no further filter, any other value also requires Level to equal it.
        /// </summary>
        public List<string> GetSelectedKeys(int aLevel = -1)
        {
            var datas = GetAllDataSource(true);
            if (aLevel == -1)
            {
                // 不进行级别过滤
                return datas
                    .FindAll(c => c.Level != 0 && c.IsChecked == true)
                    .Select(c => c.Key)
                    .ToList();
            }
            else
            {
                return datas
                    .FindAll(c => c.Level != 0 && c.Level == aLevel && c.IsChecked == true)
                    .Select(c => c.Key)
                    .ToList();
            }
        }

        /// <summary>
        /// 获取选中的数据
        /// </summary>
        /// <param name="aLevel">默认-1不进行过滤，设置0或1则只返回对应级别的选中项</param>
        /// <returns></returns>
        public List<JwTreeViewItemV2> GetSelectedDatas(int aLevel = -1)
        {
            // Uses the same filters as GetSelectedKeys but returns the items themselves; FindAll
            // builds a new list, so changing that list leaves the tree's data unchanged.
            var datas = GetAllDataSource(true);
            if (aLevel == -1)
            {
                return datas.FindAll(c => c.Level != 0 && c.IsChecked == true);
            }
            else
            {
                return datas
                    .FindAll(c => c.Level != 0 && c.Level == aLevel && c.IsChecked == true);
            }
        }

        #endregion 批量选择
    }
}
