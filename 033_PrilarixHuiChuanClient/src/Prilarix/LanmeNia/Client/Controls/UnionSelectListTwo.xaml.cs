/*
 * Shows a flat list of UnionSelectItem records as a tiered check list, with root-level items in
 * ListBox_Default and the children of one root in ListBox_Second. InitDataSource must run first
 * because it fills ltsData, and every handler and getter searches that list by Id and Parent. The
 * check handlers read an item Id from the sending CheckBox's Tag. Root handlers push a check down
 * to children and grandchildren, while item handlers push the state up to the parent and
 * grandparent. isSelected keeps the writes made by one handler from running another handler's
 * cascade, and the getters read IsChecked back out of ltsData, either per level or collapsed under
 * checked parents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.LanmeNia.Client.Controls
{
    /// <summary>
    /// UnionSelectListTwo.xaml 的交互逻辑
    /// </summary>
    public partial class UnionSelectListTwo : UserControl
    {
        //创建一个标志变量防止递归
        private bool isSelected = false;
        /// <summary>
        /// Flat store of every item at all levels. Items link only through Id, Parent and Children,
        /// so every lookup is a linear Find over this list.
        /// </summary>
        private List<UnionSelectItem> ltsData;

        public UnionSelectListTwo()
        {
            // Starts empty so the getters return empty lists before InitDataSource runs.
            ltsData = new List<UnionSelectItem>();
            InitializeComponent();
        }

        /// <summary>
        /// 得到选中节点的Level的集合
        /// </summary>
        /// <param name="aLevel"></param>
        /// <returns></returns>
        public List<long> GetSelectedByLevel(int aLevel = 1)
        {
            var ltsResult = new List<long>();
            // Only items whose IsChecked is exactly true count, so an indeterminate (null) item at
            // this level is left out. Example: level-1 items 5 (true), 6 (null) and 7 (false) give
            // [5].
            List<UnionSelectItem> ltsSonData = ltsData.FindAll(m => m.Level == aLevel);

            for (int i = 0; i < ltsSonData.Count; i++)
            {
                if (ltsSonData[i].IsChecked == true)
                {
                    ltsResult.Add(ltsSonData[i].Id);
                }
            }

            return ltsResult;
        }

        /// <summary>
        /// 得到选中节点的Level的集合
        /// </summary>
        /// <param name="aLevel"></param>
        /// <returns></returns>
        public List<int> GetSelectedByLevelInt(int aLevel = 1)
        {
            var ltsResult = new List<int>();
            List<UnionSelectItem> ltsSonData = ltsData.FindAll(m => m.Level == aLevel);

            for (int i = 0; i < ltsSonData.Count; i++)
            {
                if (ltsSonData[i].IsChecked == true)
                {
                    // Uses the same filter as GetSelectedByLevel, with each long Id narrowed
                    // through ToInt(0).
                    ltsResult.Add((ltsSonData[i].Id).ToInt(0));
                }
            }

            return ltsResult;
        }

        /// <summary>
        /// 得到选中的额数据
        /// </summary>
        /// <returns></returns>
        public List<int> GetSelectedInt()
        {
            var ltsResult = new List<int>();
            foreach (var item in ltsData)
            {
                if (item.IsChecked == false) continue;
                var parent = ltsData.Find(c => c.Id == item.Parent);
                // A child of a fully checked parent is dropped, so a whole checked branch is
                // reported by its top checked node. Example: parent 10 true with children 11 and
                // 12 true gives [10], not [10, 11, 12].
                if (parent != null && parent.IsChecked == true) continue;
                ltsResult.Add(item.Id.ToInt(0));
            }
            return ltsResult;
        }

        /// <summary>
        /// 得到选中的额数据
        /// </summary>
        /// <returns></returns>
        public List<long> GetSelected()
        {
            var ltsResult = new List<long>();
            foreach (var item in ltsData)
            {
                if (item.IsChecked == false) continue;
                // Keeps the same collapsing rule as GetSelectedInt but returns the long Id. Each
                // item costs a further Find, so the scan grows with the square of the list size.
                var parent = ltsData.Find(c => c.Id == item.Parent);
                if (parent != null && parent.IsChecked == true) continue;
                ltsResult.Add(item.Id);
            }
            return ltsResult;
        }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        /// <param name="aDataSource">数据源</param>
        /// <param name="aRootLevel">根Level标识 0(默认) 或 -1</param>
        public void InitDataSource(List<UnionSelectItem> aDataSource, int aRootLevel = 0)
        {
            // A new list is built so later calls do not modify the caller's list. The items
            // themselves are shared, so IsChecked changes made by the handlers are seen through
            // the caller's references too.
            ltsData = new List<UnionSelectItem>();
            ltsData.AddRange(aDataSource);

            // 设置绑定
            if (ltsData != null)
            {
                // Only items at aRootLevel go to the first list, and lower levels appear only when
                // a root is picked or checked. aRootLevel must match the Level value the roots
                // carry, or the first list shows nothing.
                List<UnionSelectItem> ltsSonData = ltsData.FindAll(m => m.Level == aRootLevel);
                ListBox_Default.ItemsSource = ltsSonData;
            }
            else
            {
                ListBox_Default.ItemsSource = null;
            }
        }

        #region 联动选择

        /// <summary>
        /// 二级选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jcbItem_Checked(object sender, RoutedEventArgs e)
        {
            //如果当前是选中状态，则返回
            if (this.isSelected)
            {
                return;
            }

            // The Tag must hold a numeric Id, because Convert.ToInt32 throws on anything else. The
            // matched item is expected to exist and to have its parent in ltsData.
            var item = sender as CheckBox;
            if((item == null) || (item.Tag == null))return;
            
            int tag = Convert.ToInt32(item.Tag.ToString()); ;

            UnionSelectItem data = ltsData.Find(m => m.Id == tag);

            // Siblings are the other items that share this item's Parent. The item itself is
            // excluded, so only the others decide the parent's state.
            var bros = ltsData.FindAll(p => { return p.Id != data.Id && p.Parent == data.Parent; }).ToList();
            var parent = ltsData.Find(p => { return p.Id == data.Parent; });
            // Raised before the parent is written so that any handler set off by that write
            // returns at once instead of cascading again.
            this.isSelected = true;
            
            //当时自己选中的时候，如果所有同级节点均为未选中一状态，则其父级节点为无
            if (bros.Count(p => { return p.IsChecked == false || p.IsChecked == null; }) > 0)
            {
                // Reached when any sibling is false or null, so one unchecked sibling makes the
                // parent indeterminate. Example: for children A, B and C with B true and C false,
                // checking A leaves C false and the parent becomes null.
                parent.IsChecked = null;
            }
            else
            {
                // Every sibling is true, or there are no siblings (count zero), so the parent
                // becomes fully checked.
                parent.IsChecked = true;
            }
            this.isSelected = false;
        }

        /// <summary>
        /// 二级选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jcbItem_UnChecked(object sender, RoutedEventArgs e)
        {
            //如果当前是选中状态，则返回
            if (this.isSelected)
            {
                return;
            }

            var item = sender as CheckBox;
            if ((item == null) || (item.Tag == null)) return;

            int tag = Convert.ToInt32(item.Tag.ToString());

            UnionSelectItem data = ltsData.Find(m => m.Id == tag);

            var bros = ltsData.FindAll(p => { return p.Id != data.Id && p.Parent == data.Parent; }).ToList();
            var parent = ltsData.Find(p => { return p.Id == data.Parent; });
            this.isSelected = true;

            //当时自己选中的时候，如果所有同级节点均为未选中一状态，则其父级节点为无
            if (bros.Count(p => { return p.IsChecked == true; }) > 0 || bros.Count(p => { return p.IsChecked == null; }) > 0)
            {
                parent.IsChecked = null;
            }
            else
            {
                parent.IsChecked = false;
            }
            this.isSelected = false;
        }

        /// <summary>
        /// 三级选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jcbItem2_Checked(object sender, RoutedEventArgs e)
        {
            //如果当前是选中状态，则返回
            if (this.isSelected)
            {
                return;
            }

            CheckBox item = sender as CheckBox;

            if ((item == null) || (item.Tag == null)) return;

            int tag = Convert.ToInt32(item.Tag.ToString());

            UnionSelectItem data = ltsData.Find(m => m.Id == tag);

            // Three tiers are read here: the third-level item's siblings and parent, then the
            // parent's siblings (bros2) and the grandparent (parent2).
            var bros = ltsData.FindAll(p => { return p.Id != data.Id && p.Parent == data.Parent; }).ToList();
            var parent = ltsData.Find(p => { return p.Id == data.Parent; });

            // 二级去重，同级的二级也选了（三级也要选上去）
            var bros2 = ltsData.FindAll(p => { return p.Id != parent.Id && p.Parent == parent.Parent; }).ToList();
            // bros2 leaves out the parent itself, which this handler sets, so the grandparent test
            // looks only at the parent's siblings.
            var parent2 = ltsData.Find(p => { return p.Id == parent.Parent; });

            this.isSelected = true;

            //当时自己选中的时候，如果所有同级节点均为未选中一状态，则其父级节点为无
            if (bros.Count(p => { return p.IsChecked == false; }) == 0)
            {
                // Reached when no sibling is false. Indeterminate siblings do not block this step,
                // unlike in jcbItem_Checked.
                parent.IsChecked = true;

                // 二级去重，同级的二级也选了（三级也要选上去）
                if (bros2.Count(p => { return p.IsChecked == false || p.IsChecked == null; }) == 0)
                {
                    // The grandparent turns true only if every other second-level sibling is fully
                    // true; otherwise it keeps whatever state it had.
                    parent2.IsChecked = true;
                }
            }
            else
            {
                // Any unchecked sibling makes both the parent and the grandparent indeterminate,
                // whatever the grandparent's other children hold.
                parent.IsChecked = null;

                // 二级去重，同级的二级也选了（三级也要选上去）
                parent2.IsChecked = null;
            }
            this.isSelected = false;
        }

        /// <summary>
        /// 三级选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jcbItem2_UnChecked(object sender, RoutedEventArgs e)
        {
            //如果当前是选中状态，则返回
            if (this.isSelected)
            {
                return;
            }

            var item = sender as CheckBox;

            if ((item == null) || (item.Tag == null)) return;

            int tag = Convert.ToInt32(item.Tag.ToString());

            UnionSelectItem data = ltsData.Find(m => m.Id == tag);

            var bros = ltsData.FindAll(p => { return p.Id != data.Id && p.Parent == data.Parent; }).ToList();
            var parent = ltsData.Find(p => { return p.Id == data.Parent; });

            // 二级去重，同级的二级也选了（三级也要选上去）
            var bros2 = ltsData.FindAll(p => { return p.Id != parent.Id && p.Parent == parent.Parent; }).ToList();
            var parent2 = ltsData.Find(p => { return p.Id == parent.Parent; });
            
            this.isSelected = true;

            //当时自己选中的时候，如果所有同级节点均为未选中一状态，则其父级节点为无
            if (bros.Count(p => { return p.IsChecked == true; }) == 0)
            {
                // Reached when no sibling is still true. Indeterminate siblings are ignored here,
                // so the parent becomes false even when one of them is null.
                parent.IsChecked = false;

                // 二级去重，同级的二级也选了（三级也要选上去）
                if (bros2.Count(p => { return p.IsChecked == true || p.IsChecked == null; }) == 0)
                {
                    // The grandparent goes fully false only when every other second-level sibling
                    // is false. Example: if the other second-level items are one true and one
                    // false, the grandparent becomes null; if both are false, it becomes false.
                    parent2.IsChecked = false;
                }
                else
                {
                    parent2.IsChecked = null;
                }
            }
            else
            {
                // Some sibling is still true, so both ancestors become indeterminate.
                parent.IsChecked = null;

                // 二级去重，同级的二级也选了（三级也要选上去）
                parent2.IsChecked = null;
            }
            this.isSelected = false;
        }

        /// <summary>
        /// 一级选择：联动二级（包含三级）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jcbRoot_Checked(object sender, RoutedEventArgs e)
        {
            // 已被联动选择则返回防止反复选择
            if (this.isSelected)
            {
                return;
            }

            var item = sender as CheckBox;

            if ((item == null) || (item.Tag == null)) return;

            int tag = Convert.ToInt32(item.Tag.ToString());

            // 获取选中（当前）的数据
            UnionSelectItem unionData = ltsData.Find(m => m.Id == tag);

            // 根节点
            List<long> ltsPath_Region = unionData.Children;

            List<UnionSelectItem> ltsSonDataChinldren = new List<UnionSelectItem>();   

            // Checking a root checks every child and every grandchild. The walk goes two tiers
            // deep only, so deeper levels are left as they are.
            if((ltsPath_Region!=null) && (ltsPath_Region.Count > 0))
            {
                // Held true through the whole loop so that any item handler raised by these writes
                // returns without recomputing parents.
                this.isSelected = true;

                for (int i = 0; i < ltsPath_Region.Count; i++)
                {
                    // 设置第二层末节点是否选中
                    UnionSelectItem ltsSearchData = ltsData.Find(p => { return p.Id == ltsPath_Region[i]; });
                    ltsSearchData.IsChecked = true;
                    
                    // 联动选择（第三层）
                    if (ltsSearchData.Children!=null && ltsSearchData.Children.Count>0)
                    {
                        for (int j = 0; j < ltsSearchData.Children.Count; j++)
                        {
                            // Each child Id must exist in ltsData, because the result of Find is
                            // written to directly.
                            UnionSelectItem ltsSearchData2 = ltsData.Find(p => { return p.Id == ltsSearchData.Children[j]; });
                            ltsSearchData2.IsChecked = true;
                        }
                    }
                    
                    ltsSonDataChinldren.Add(ltsSearchData);
                }
                // The checked root's children replace whatever ListBox_Second showed, so checking
                // a root also opens it.
                ListBox_Second.ItemsSource = ltsSonDataChinldren;
                this.isSelected = false;
            }
            else
            {
                // A root without children empties ListBox_Second.
                ListBox_Second.ItemsSource = null;
            }
            this.isSelected = false;
        }

        /// <summary>
        /// 一级选择：取消选择二级（包含三级）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jcbRoot_UnChecked(object sender, RoutedEventArgs e)
        {
            // 已被联动选择则返回防止反复选择
            if (this.isSelected)
            {
                return;
            }

            CheckBox item = sender as CheckBox;

            if ((item == null) || (item.Tag == null)) return;

            int tag = Convert.ToInt32(item.Tag.ToString());

            // 获取选中（当前）的数据
            UnionSelectItem data = ltsData.Find(m => m.Id == tag);

            // 根节点
            List<long> Children_Region = data.Children;

            List<UnionSelectItem> ltsSonData = new List<UnionSelectItem>();
            if ((Children_Region != null) && (Children_Region.Count > 0))
            {
                this.isSelected = true;
                // Clears every child and grandchild of the root, then shows those children in
                // ListBox_Second. This is the same two-tier walk as in jcbRoot_Checked.
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    // 设置第二层末节点是否选中
                    UnionSelectItem ltsSearchData = ltsData.Find(p=> { return p.Id == Children_Region[i]; });
                    ltsSearchData.IsChecked = false;

                    // 取消选择（第三层）
                    if (ltsSearchData.Children != null)
                    {
                        for (int j = 0; j < ltsSearchData.Children.Count; j++)
                        {
                            UnionSelectItem searchItem2 = ltsData.Find(p => { return p.Id == ltsSearchData.Children[j]; });
                            searchItem2.IsChecked = false;
                        }
                    }

                    ltsSonData.Add(ltsSearchData);
                }
                ListBox_Second.ItemsSource = ltsSonData;
                this.isSelected = false;
            }
            else
            {
                ListBox_Second.ItemsSource = null;
            }
            this.isSelected = false;
        }

        #endregion

        /// <summary>
        /// 设置跳到末节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void box_ProvinceBind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ListBox_Default.SelectedIndex == -1) return; // 初始化没有选择索引时退出
            List<UnionSelectItem> ltsSonData = new List<UnionSelectItem>();
            // ListBox_Default is used as a click target: the picked root's children are shown, and
            // the selection is then cleared.
            UnionSelectItem selectedItem = (UnionSelectItem)ListBox_Default.SelectedItem;

            List<long> ltsSearch = selectedItem.Children;

            if (ltsSearch != null && ltsSearch.Count > 0)
            {
                for (int i = 0; i < ltsSearch.Count; i++)
                {
                    long key = ltsSearch[i];
                    UnionSelectItem unionSearch = ltsData.Find(p => { return p.Id == key; });
                    // Children of a checked root are forced true as they are shown, which only
                    // ever adds checks. An unchecked root leaves its children as they are, and
                    // grandchildren are not touched.
                    if (selectedItem.IsChecked == true)
                    {
                        unionSearch.IsChecked = true;
                    }
                    ltsSonData.Add(unionSearch);
                }
                ListBox_Second.ItemsSource = ltsSonData;
            }
            else
            {
                // A root without children empties the second list.
                ListBox_Second.ItemsSource = null;
            }
            // Setting the index to -1 raises SelectionChanged again, and the guard on the first
            // line makes that second call return at once.
            ListBox_Default.SelectedIndex = -1;// 执行完毕后复位索引，否则再次选择选择其它条目时不会触发
        }
    }
}
