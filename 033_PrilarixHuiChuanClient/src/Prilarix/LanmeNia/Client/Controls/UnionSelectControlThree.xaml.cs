/*
 * Drives a three-column, three-level check-box picker over a flat list of UnionSelectItem records
 * linked by Id, Parent, Children and Level. InitDataSource loads the list and shows level-1 items
 * in ListBox_Default. Clicking a row fills the next column with that row's children. The check
 * handlers push a check state down to descendants and roll it up to ancestors as true, false or
 * null (partial). All handlers share the isAutoSelected flag, which they raise while they write
 * IsChecked. The Get methods read the final states back out of DataSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor.Lanmenia;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.LanmeNia.Client.Controls
{
    /// <summary>
    /// UnionSelectControlThree.xaml 的交互逻辑
    /// </summary>
    public partial class UnionSelectListThree : UserControl
    {
        /// <summary>
        /// Raised while a handler is writing IsChecked itself; every check handler returns at once
        /// while it is set, so its own cascade cannot start a nested one.
        /// </summary>
        bool isAutoSelected = false;

        /// <summary>
        /// Flat store of every item on all three levels; every lookup by Id, Parent or Children
        /// goes through Find/FindAll on this list.
        /// </summary>
        List<UnionSelectItem> DataSource = new List<UnionSelectItem>();


        public UnionSelectListThree()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// 获取第几层选中的ID
        /// </summary>
        public List<int> GetSelectedByLevelInt(int aLevel = 2)
        {
            // Same filter as GetSelectedByLevel, but each long Id passes through MyConvert.ToInt
            // before it is added.
            List<int> list = new List<int>();
            List<UnionSelectItem> items = DataSource.FindAll(a => a.Level == aLevel);
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].IsChecked == true)
                {
                    list.Add(MyConvert.ToInt(items[i].Id));
                }
            }
            return list;

        }

        /// <summary>
        /// 获取第几层选中的ID
        /// </summary>
        public List<long> GetSelectedByLevel(int aLevel = 2)
        {
            // Only IsChecked == true counts, so partial (null) items on that level are left out;
            // with no items on aLevel the result is empty.
            List<long> list = new List<long>();
            List<UnionSelectItem> items = DataSource.FindAll(a => a.Level == aLevel);
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].IsChecked == true)
                {
                    list.Add(items[i].Id);
                }
            }
            return list;
        }


        public List<int> GetSelectedInt()
        {
            // Same walk and parent rule as GetSelected, with each Id passed through
            // MyConvert.ToInt.
            List<int> list = new List<int>();
            foreach (UnionSelectItem item in DataSource)
            {
                if (item.IsChecked != false)
                {
                    UnionSelectItem data = DataSource.Find(a => a.Id == item.Parent);
                    if (data != null && data.IsChecked == true)
                    {
                        continue;
                    }
                    list.Add(MyConvert.ToInt(item.Id));
                }
            }
            return list;
        }


        public List<long> GetSelected()
        {
            // Returns the topmost checked items plus any partial ones. Example: A is checked with
            // children B and C both checked, so only A is returned. If A is partial with B checked
            // and C unchecked, then A and B are both returned.
            List<long> list = new List<long>();
            foreach (UnionSelectItem item in DataSource)
            {
                // IsChecked != false admits both true and the partial null state.
                if (item.IsChecked != false)
                {
                    // An item is skipped only when its parent is fully checked, because the
                    // parent's Id already stands for it; an item whose parent is absent from
                    // DataSource is kept.
                    UnionSelectItem data = DataSource.Find(a => a.Id == item.Parent);
                    if (data != null && data.IsChecked == true)
                    {
                        continue;
                    }
                    list.Add(item.Id);
                }
            }
            return list;
        }


        public void InitDataSource(List<UnionSelectItem> aDataSource)
        {
            // A new list is built, so later changes to the caller's list do not reach this
            // control, though the items themselves are the same objects.
            DataSource = new List<UnionSelectItem>();
            DataSource.AddRange(aDataSource);
            if (DataSource != null)
            {
                // Only level-1 items are shown at first; the other columns fill when rows are
                // clicked.
                List<UnionSelectItem> list = DataSource.FindAll(a => a.Level == 1);
                ListBox_Default.ItemsSource = list;
            }
            else
            {
                ListBox_Default.ItemsSource = null;
            }
        }


        private void chkParent_Checked(object sender, RoutedEventArgs e)
        {
            // Ignores Checked events raised while a handler is setting states itself.
            if (isAutoSelected)
                return;

            CheckBox chk = sender as CheckBox;
            if (chk == null || chk.Tag == null)
                return;

            // Tag holds the item's Id as text, and it must parse as an Int32.
            int tag = Convert.ToInt32(chk.Tag.ToString());

            // The tagged item must be in DataSource, and so must every Id in its Children; Find
            // returns null otherwise and the next dereference throws.
            UnionSelectItem data = DataSource.Find(a => a.Id == tag);
            List<long> Children_Region = data.Children;
            List<UnionSelectItem> source = new List<UnionSelectItem>();
            if (Children_Region != null && Children_Region.Count > 0)
            {
                isAutoSelected = true;
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    UnionSelectItem item = DataSource.Find(p => p.Id == Children_Region[i]);
                    item.IsChecked = true;
                    source.Add(item);
                }
                // The right-hand column now shows the children that were just checked.
                ListBox_Third.ItemsSource = source;
                isAutoSelected = false;
            }

            //查询非选中项，如果大于0代表选中状态为半选中
            var unCheckedChildren = DataSource.FindAll(p => p.Id != data.Id && p.Parent == data.Parent).ToList();
            // The item must have a parent in DataSource, so this handler only fits items below
            // level 1.
            UnionSelectItem parent = DataSource.Find(p => p.Id == data.Parent);
            // Example: parent P has children X, Y and Z. Checking X while Y is true and Z is false
            // makes P null. If Y and Z are both true, P becomes true.
            isAutoSelected = true;
            // A partial (null) or unchecked sibling keeps the parent partial here.
            if (unCheckedChildren.Count(p => p.IsChecked != true) > 0)
            {
                parent.IsChecked = null;
            }
            else
            {
                parent.IsChecked = true;
            }
            isAutoSelected = false;
        }


        private void chkParent_UNChecked(object sender, RoutedEventArgs e)
        {
            if (isAutoSelected)
                return;

            CheckBox chk = sender as CheckBox;
            if (chk == null || chk.Tag == null)
                return;

            int tag = Convert.ToInt32(chk.Tag.ToString());

            UnionSelectItem data = DataSource.Find(a => a.Id == tag);
            List<long> Children_Region = data.Children;
            List<UnionSelectItem> source = new List<UnionSelectItem>();
            if (Children_Region != null && Children_Region.Count > 0)
            {
                isAutoSelected = true;
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    UnionSelectItem item = DataSource.Find(p => p.Id == Children_Region[i]);
                    item.IsChecked = false;
                    source.Add(item);
                }
                ListBox_Third.ItemsSource = source;
                isAutoSelected = false;
            }
            else
            {
                // With no children the third column is cleared; the Checked variant leaves it as
                // it was.
                ListBox_Third.ItemsSource = null;
            }

            //查询选中或半选中项，如果大于0代表选中状态为半选中
            var unCheckedChildren = DataSource.FindAll(p => p.Id != data.Id && p.Parent == data.Parent).ToList();
            UnionSelectItem parent = DataSource.Find(p => p.Id == data.Parent);
            isAutoSelected = true;
            // Any sibling that is checked or partial keeps the parent partial. Example: unchecking
            // X while Y is null and Z is false leaves P null; when all siblings are false, P
            // becomes false.
            if (unCheckedChildren.Count(p => p.IsChecked == true) > 0 || unCheckedChildren.Count(p => p.IsChecked == null) > 0)
            {
                parent.IsChecked = null;
            }
            else
            {
                parent.IsChecked = false;
            }
            isAutoSelected = false;

        }


        private void chkThird_Checked(object sender, RoutedEventArgs e)
        {
            if (isAutoSelected)
                return;

            CheckBox chk = sender as CheckBox;
            if (chk == null || chk.Tag == null)
                return;

            int tag = Convert.ToInt32(chk.Tag.ToString());

            UnionSelectItem data = DataSource.Find(a => a.Id == tag);
            // The item needs both a parent and a grandparent in DataSource, because both are
            // dereferenced below.
            var siblings = DataSource.FindAll(p => p.Id != data.Id && p.Parent == data.Parent).ToList();
            UnionSelectItem parent = DataSource.Find(p => p.Id == data.Parent);
            var parentSiblings = DataSource.FindAll(p => p.Id != parent.Id && p.Parent == parent.Parent).ToList();
            UnionSelectItem grandParent = DataSource.Find(p => p.Id == parent.Parent);

            isAutoSelected = true;
            // Counts only siblings that are exactly false, so a partial sibling does not stop the
            // parent from becoming fully checked.
            if (siblings.Count(p => p.IsChecked == false) == 0)
            {
                parent.IsChecked = true;
                // The grandparent becomes true only when every other child of it is fully checked;
                // otherwise it is left in its current state.
                if (parentSiblings.Count(p => p.IsChecked == false || p.IsChecked == null) == 0)
                {
                    grandParent.IsChecked = true;
                }
            }
            else
            {
                // Some sibling is still unchecked, so both ancestors become partial.
                parent.IsChecked = null;
                grandParent.IsChecked = null;
            }
            isAutoSelected = false;
        }


        private void chkThird_UNChecked(object sender, RoutedEventArgs e)
        {
            if (isAutoSelected)
                return;

            CheckBox chk = sender as CheckBox;
            if (chk == null || chk.Tag == null)
                return;

            int tag = Convert.ToInt32(chk.Tag.ToString());

            UnionSelectItem data = DataSource.Find(a => a.Id == tag);
            var siblings = DataSource.FindAll(p => p.Id != data.Id && p.Parent == data.Parent).ToList();
            UnionSelectItem parent = DataSource.Find(p => p.Id == data.Parent);
            var parentSiblings = DataSource.FindAll(p => p.Id != parent.Id && p.Parent == parent.Parent).ToList();
            UnionSelectItem grandParent = DataSource.Find(p => p.Id == parent.Parent);

            isAutoSelected = true;
            // Example: with siblings Y false and Z false, the parent becomes false. The
            // grandparent then becomes false only if no other child of it is true or null, and
            // partial otherwise.
            if (siblings.Count(p => p.IsChecked == true) == 0)
            {
                parent.IsChecked = false;
                if (parentSiblings.Count(p => p.IsChecked == true || p.IsChecked == null) == 0)
                {
                    grandParent.IsChecked = false;
                }
                else
                {
                    grandParent.IsChecked = null;
                }
            }
            else
            {
                // A sibling is still checked, so both ancestors are partial.
                parent.IsChecked = null;
                grandParent.IsChecked = null;
            }
            isAutoSelected = false;
        }


        private void chkChilden_Checked(object sender, RoutedEventArgs e)
        {
            if (isAutoSelected)
                return;

            CheckBox chk = sender as CheckBox;

            if (chk == null || chk.Tag == null)
                return;

            int tag = Convert.ToInt32(chk.Tag.ToString());
            UnionSelectItem item = DataSource.Find(p => p.Id == tag);
            // The cascade goes two levels down: children and then their own children are all set
            // to true.
            List<long> Children_Region = item.Children;

            List<UnionSelectItem> source = new List<UnionSelectItem>();
            if (Children_Region != null && Children_Region.Count > 0)
            {
                isAutoSelected = true;
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    UnionSelectItem child_item = DataSource.Find(p => p.Id == Children_Region[i]);
                    child_item.IsChecked = true;

                    // Grandchildren are updated in DataSource but not shown, and the third column
                    // is cleared below.
                    if (child_item.Children != null && child_item.Children.Count > 0)
                    {
                        for (int j = 0; j < child_item.Children.Count; j++)
                        {
                            UnionSelectItem data = DataSource.Find(p => p.Id == child_item.Children[j]);
                            data.IsChecked = true;
                        }
                    }
                    source.Add(child_item);
                }
                ListBox_Second.ItemsSource = source;
                isAutoSelected = false;

                // The old third column may show grandchildren of a different item, so it is
                // emptied.
                ListBox_Third.ItemsSource = null;
            }
            else
            {
                ListBox_Second.ItemsSource = null;
            }

            // The flag is already false here in the children branch; in the else branch it was
            // never raised.
            isAutoSelected = false;
        }

        private void chkChilden_UNChecked(object sender, RoutedEventArgs e)
        {
            if (isAutoSelected)
                return;

            CheckBox chk = sender as CheckBox;

            if (chk == null || chk.Tag == null)
                return;

            int tag = Convert.ToInt32(chk.Tag.ToString());

            UnionSelectItem item = DataSource.Find(p => p.Id == tag);
            List<long> Children_Region = item.Children;

            List<UnionSelectItem> source = new List<UnionSelectItem>();
            if (Children_Region != null && Children_Region.Count > 0)
            {
                isAutoSelected = true;
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    UnionSelectItem child_item = DataSource.Find(p => p.Id == Children_Region[i]);
                    child_item.IsChecked = false;

                    // An empty Children list simply runs zero times, so only null needs the guard.
                    if (child_item.Children != null)
                    {
                        for (int j = 0; j < child_item.Children.Count; j++)
                        {
                            UnionSelectItem data = DataSource.Find(p => p.Id == child_item.Children[j]);
                            data.IsChecked = false;
                        }
                    }
                    source.Add(child_item);
                }
                ListBox_Second.ItemsSource = source;
                isAutoSelected = false;

                ListBox_Third.ItemsSource = null;
            }
            else
            {
                ListBox_Second.ItemsSource = null;
            }

            isAutoSelected = false;
        }

        private void ListBox_Default_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Resetting SelectedIndex below raises this event again; this early return absorbs
            // that second call.
            if (ListBox_Default.SelectedIndex == -1)
            {
                return;
            }
            List<UnionSelectItem> source = new List<UnionSelectItem>();
            UnionSelectItem data = (UnionSelectItem)ListBox_Default.SelectedItem;
            List<long> Children_Region = data.Children;
            if (Children_Region != null && Children_Region.Count > 0)
            {
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    var key = Children_Region[i];

                    UnionSelectItem item = DataSource.Find(p => p.Id == key);

                    // A fully checked row passes true down to its children when they are shown.
                    // Unchecked or partial rows leave the children's states alone.
                    if (data.IsChecked == true)
                    {
                        item.IsChecked = true;
                    }

                    source.Add(item);
                }
                ListBox_Second.ItemsSource = source;
                // The third column would belong to the previously shown second-level item, so it
                // is cleared.
                ListBox_Third.ItemsSource = null;
            }
            else
            {
                ListBox_Second.ItemsSource = null;
                ListBox_Third.ItemsSource = null;
            }
            // Clearing the selection lets the same row raise SelectionChanged again when it is
            // clicked next time.
            ListBox_Default.SelectedIndex = -1;

        }

        private void ListBox_Second_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (ListBox_Second.SelectedIndex == -1)
            {
                return;
            }
            List<UnionSelectItem> source = new List<UnionSelectItem>();
            UnionSelectItem data = (UnionSelectItem)ListBox_Second.SelectedItem;
            List<long> Children_Region = data.Children;
            if (Children_Region != null && Children_Region.Count > 0)
            {
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    var key = Children_Region[i];

                    UnionSelectItem item = DataSource.Find(p => p.Id == key);

                    // Same downward sync as the first column: children of a fully checked
                    // second-level item are shown as checked.
                    if (data.IsChecked == true)
                    {
                        item.IsChecked = true;
                    }

                    source.Add(item);
                }
                ListBox_Third.ItemsSource = source;
            }
            else
            {
                ListBox_Third.ItemsSource = null;
            }
            // Cleared for the same reason as in the first column, so a repeat click on this row
            // fires again.
            ListBox_Second.SelectedIndex = -1;


        }
    }

}
