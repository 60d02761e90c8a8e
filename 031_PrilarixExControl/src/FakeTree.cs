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
        public static readonly DependencyProperty SubHeadControlProperty =
            DependencyProperty.Register(nameof(SubHeadControl),
                typeof(FrameworkElement),
                typeof(FakeTree),
                new PropertyMetadata(null));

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
                    // Keeps the attached FakeTreeDragChecked enabled flag equal to DragSelect.
                    ctl.SetValue(FakeTreeDragChecked.EnabledProperty, ctl.DragSelect);
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged and not rethrown, so a failed sync leaves DragSelect changed
                // but the attached flag unchanged.
                ExHelper.LogV1.Error("Prilarix ExControl Error GG:", ex);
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
            // WPF does not run the change callback for the default value True, so the attached
            // flag is also pushed here. Without this, a tree left at the default would never set
            // it.
            SetValue(FakeTreeDragChecked.EnabledProperty, DragSelect);
        }
        #region 属性

        internal void SetItemChecked(JwTreeViewItemV2 item, bool isChecked, bool unused)
        {
            if (item.IsChecked == isChecked)
            {
                return;
            }
            item.IsChecked = isChecked;
        }

        #endregion 属性
        #region 批量选择

        internal void SetAllChecked(bool isChecked)
        {
            // Unlike the getters below, this also sets Level 0 items.
            foreach (JwTreeViewItemV2 item in GetAllDataSource(true))
            {
                item.IsChecked = isChecked;
            }
        }

        public List<string> GetSelectedKeys(int aLevel = -1)
        {
            var datas = GetAllDataSource(true);
            // Level 0 items and items whose IsChecked is null or false are never returned. -1
            // means any other level.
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
                // Level 0 is excluded first, so aLevel 0 always yields an empty list.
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
