/*
 * A WPF user control that shows a three-level region tree (Level 0, 1 and 2) in three list boxes
 * and keeps tri-state check marks consistent between parents and children. Every handler reads and
 * writes the shared `RegionManager.AllCountyRegions` list, so check state lives on those items
 * rather than in the control. Children are stored as lists of ids, and each lookup is a linear
 * `Find` over the whole list. Checking a box pushes the state down to descendants and recomputes
 * ancestors as true, false or null (partial); a comma-separated name filter can also check items.
 * The `isClick` flag stops handlers from reacting to changes the code makes itself, and
 * `GetSelected` collects the checked Level 2 ids at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.LanmeNia.Client.Manager;
using UnionSelectItem = Prilarix.HuiChuan.Client.Controls.UnionSelectItem;
using RegionManager = Prilarix.HuiChuan.Client.Manager.RegionManager;
namespace Prilarix.LanmeNia.Client.Controls
{
    /// <summary>
    /// PCAPage.xaml 的交互逻辑
    /// </summary>
    public partial class PCAPage : UserControl
    {
        /// <summary>
        /// Re-entrancy guard: each checkbox handler sets this to true while it assigns IsChecked on
        /// other items and returns at once when it finds it true, so a bound checkbox that raises
        /// Checked/Unchecked because of such an assignment does not start another round of
        /// propagation.
        /// </summary>
        private bool isClick = false;
        /// <summary>
        /// Refilled by GetSelected on every call (cleared first), so its contents reflect only the
        /// most recent call.
        /// </summary>
        public System.Collections.Generic.List<int> regionIds;
        /// <summary>
        /// Names collected from the filter text; button2_Click fills it and clears it when done, so
        /// it is empty between clicks.
        /// </summary>
        private List<string> searchlist;
        #region 函数
        /// <summary>
        /// InitializeComponent must run before InitData, because InitData assigns ItemsSource on
        /// ListBox_Default, which exists only after the XAML has loaded.
        /// </summary>
        public PCAPage()
        {
            regionIds = new System.Collections.Generic.List<int>();
            searchlist = new List<string>();
            InitializeComponent();
            InitData();
            JwButton_SelectAll.Click += SelectAll_Click;
        }
        /// <summary>
        /// 点击全选按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Sets only the Level 0 flags directly; children and grandchildren change only if
            // their bound checkboxes raise Checked and CheckBox1_Checked runs for each one.
            List<UnionSelectItem> interactionitems = RegionManager.AllCountyRegions.FindAll(c => c.Level == 0);
            if (interactionitems != null && interactionitems.Count > 0)
            {
                foreach (var item in interactionitems)
                {
                    item.IsChecked = true;
                }
            }
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // AllCountyRegions is static shared state, so every flag is reset here and a new page
            // always starts fully unchecked.
            RegionManager.InitCounty();
            foreach (var item in RegionManager.AllCountyRegions)
            {
                item.IsChecked = false;
            }
            // Only Level 0 items go into the first list; the second and third lists are filled on
            // demand by the selection and check handlers.
            var list = RegionManager.AllCountyRegions.FindAll(c => c.Level == 0);
            ListBox_Default.ItemsSource = list;
        }
        /// <summary>
        /// 筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Filter: splits the text into names, checks every item whose Name equals one exactly,
            // then cascades down to descendants and recomputes ancestors.
            string s = textbox.Text;

            if (!string.IsNullOrEmpty(s))
            {
                // Both the ASCII comma and the full-width comma separate names, and
                // RemoveEmptyEntries drops gaps: "A,B，C" gives three names, while ",," gives none
                // and the click changes nothing.
                string[] strs = s.Split(new string[] { "," ,"，" }, StringSplitOptions.RemoveEmptyEntries);
                if (strs != null && strs.Length > 0)
                {
                    for (int i = 0; i < strs.Length; i++)
                    {
                        string itm = strs[i];
                        searchlist.Add(itm);
                    }
                        
                }
            }
            // Existing checks are cleared only when at least one name was entered, so the filter
            // replaces the previous selection instead of adding to it; an empty box leaves all
            // checks as they were.
            if (searchlist != null && searchlist.Count > 0) {
                foreach (var item in RegionManager.AllCountyRegions)
                {
                    item.IsChecked = false;
                }
            }
            List<UnionSelectItem> datalist = new List<UnionSelectItem>();
            List<UnionSelectItem> interactionitems = new List<UnionSelectItem>();
            // Each name may match several items, even at different levels, because FindAll
            // compares Name exactly and ignores Level.
            foreach (var item in searchlist)
            {
                string name = item;
                interactionitems = RegionManager.AllCountyRegions.FindAll(c => c.Name.Equals(name));
                if (interactionitems != null&& interactionitems.Count>0) {
                    foreach (var data in interactionitems)
                    {
                        UnionSelectItem temp_data = data;
                        temp_data.IsChecked = true;
                        datalist.Add(temp_data);
                        // A Level 0 match checks all its children and grandchildren. No ancestor
                        // needs recomputing, because Level 0 has no parent shown in this tree.
                        if (temp_data.Level == 0)
                        {
                            List<long> levelitem = temp_data.Children;
                            if (levelitem != null && levelitem.Count > 0)
                            {
                                for (int j = 0; j < levelitem.Count; j++)
                                {
                                    long result = levelitem[j];
                                    // Find returns the item whose Id equals the child id. An id
                                    // listed in Children but missing from AllCountyRegions yields
                                    // null, and the next line then throws.
                                    UnionSelectItem data_S_One = RegionManager.AllCountyRegions.Find(c => c.Id == result);
                                    data_S_One.IsChecked = true;
                                    List<long> childrenlevelitem = data_S_One.Children;
                                    if (childrenlevelitem != null && childrenlevelitem.Count > 0)
                                    {
                                        for (int l = 0; l < childrenlevelitem.Count; l++)
                                        {
                                            long childrenresult = childrenlevelitem[l];
                                            UnionSelectItem data_T_Three = RegionManager.AllCountyRegions.Find(c => c.Id == childrenresult);
                                            data_T_Three.IsChecked = true;
                                        }
                                    }
                                }
                            }
                        }
                        // A Level 1 match recomputes its parent before checking its own children.
                        // That order is harmless because only the Level 1 item's own flag counts
                        // toward its parent.
                        if (temp_data.Level == 1) {
                            // The parent is found by scanning for the item whose Children list
                            // contains this id, not through the Parent property.
                            var data_D_Two = RegionManager.AllCountyRegions.Find(c => (c.Children != null && c.Children.Contains(temp_data.Id)));
                            List<long> levelitem = data_D_Two.Children;
                            int count = 0;
                            for (int j = 0; j < levelitem.Count; j++)
                            {
                                long result = levelitem[j];
                                if (RegionManager.AllCountyRegions.Find(c => c.Id == result).IsChecked == true)
                                {
                                    count++;
                                }
                            }
                            // Tri-state rule used throughout the filter: the parent is true only
                            // when every child is exactly true; otherwise it is null. Example:
                            // three children with two checked gives count 2 ≠ 3, so the parent
                            // becomes null.
                            if (count == levelitem.Count)
                            {
                                data_D_Two.IsChecked = true;
                            }
                            if (count != levelitem.Count)
                            {
                                data_D_Two.IsChecked = null;
                            }
                            // Looks one level further up. For a Level 1 match, the parent just
                            // found is Level 0, so this normally finds nothing and the null check
                            // skips the block.
                            var data_S_One = RegionManager.AllCountyRegions.Find(c => (c.Children != null && c.Children.Contains(data_D_Two.Id)));
                            if (data_S_One != null)
                            {
                                List<long> cityitem = data_S_One.Children;
                                int count1 = 0;
                                for (int j = 0; j < cityitem.Count; j++)
                                {
                                    long result = cityitem[j];
                                    if (RegionManager.AllCountyRegions.Find(c => c.Id == result).IsChecked == true)
                                    {
                                        count1++;
                                    }
                                }
                                if (count1 == cityitem.Count)
                                {
                                    data_S_One.IsChecked = true;
                                }
                                if (count1 != cityitem.Count)
                                {
                                    data_S_One.IsChecked = null;
                                }
                            }
                            // Matching a Level 1 item also checks all its Level 2 children, as
                            // when its checkbox is ticked by hand.
                            List<long> childrenlevelitem = temp_data.Children;
                            if (childrenlevelitem != null && childrenlevelitem.Count > 0)
                            {
                                for (int j = 0; j < childrenlevelitem.Count; j++)
                                {
                                    long childResult = childrenlevelitem[j];
                                    UnionSelectItem data_T_Three = RegionManager.AllCountyRegions.Find(c => c.Id == childResult);
                                    data_T_Three.IsChecked = true;
                                }
                            }
                        }
                        // A Level 2 match has no children; only its parent (Level 1) and
                        // grandparent (Level 0) are recomputed, in that order, so the grandparent
                        // sees the parent's updated flag.
                        if (temp_data.Level == 2)
                        {
                            //判断所属区县下的所有街道是否全选
                            var data_S_Three = RegionManager.AllCountyRegions.Find(c => (c.Children != null && c.Children.Contains(temp_data.Id)));
                            List<long> countyitem = data_S_Three.Children;
                            int count1 = 0;
                            for (int j = 0; j < countyitem.Count; j++)
                            {
                                long result = countyitem[j];
                                if (RegionManager.AllCountyRegions.Find(c => c.Id == result).IsChecked == true)
                                {
                                    count1++;
                                }
                            }
                            // Example: the parent has four children and only the matched one is
                            // checked, so count1 = 1 ≠ 4 and the parent becomes null (partial).
                            if (count1 == countyitem.Count)
                            {
                                data_S_Three.IsChecked = true;
                            }
                            if (count1 != countyitem.Count)
                            {
                                data_S_Three.IsChecked = null;
                            }

                            // The grandparent is the item whose Children contain the parent's id;
                            // its flag is recomputed from all of its children in the same way.
                            var data_D_Two = RegionManager.AllCountyRegions.Find(c => (c.Children != null && c.Children.Contains(data_S_Three.Id)));
                            //判断选中市下是否全选
                            if (data_D_Two != null)
                            {
                                List<long> levelitem = data_D_Two.Children;
                                int count = 0;
                                for (int j = 0; j < levelitem.Count; j++)
                                {
                                    long result = levelitem[j];
                                    if (RegionManager.AllCountyRegions.Find(c => c.Id == result).IsChecked == true)
                                    {
                                        count++;
                                    }
                                }
                                if (count == levelitem.Count)
                                {
                                    data_D_Two.IsChecked = true;
                                }
                                if (count != levelitem.Count)
                                {
                                    data_D_Two.IsChecked = null;
                                }
                            }
                            //判断选中省下是否全选
                            var data_S_One = RegionManager.AllCountyRegions.Find(c => (c.Children != null && c.Children.Contains(data_D_Two.Id)));
                            // Level 2 items have no great-grandparent in a three-level tree, so
                            // this lookup normally returns null and the block is skipped.
                            if (data_S_One != null)
                            {
                                List<long> cityitem = data_S_One.Children;
                                int count2 = 0;
                                for (int j = 0; j < cityitem.Count; j++)
                                {
                                    long result = cityitem[j];
                                    if (RegionManager.AllCountyRegions.Find(c => c.Id == result).IsChecked == true)
                                    {
                                        count2++;
                                    }
                                }
                                if (count2 == cityitem.Count)
                                {
                                    data_S_One.IsChecked = true;
                                }
                                if (count2 != cityitem.Count)
                                {
                                    data_S_One.IsChecked = null;
                                }
                            }
                        }
                    }
                }
            }
            // Clearing the names here keeps the next click from reapplying this click's matches.
            searchlist.Clear();
        }
        /// <summary>
        /// Empties the filter text only; check marks stay as they are.
        /// </summary>
        private void CleanText(object sender, RoutedEventArgs e)
        {
            this.textbox.Text = "";
        }
        /// <summary>
        /// 第一层的勾选状态改变时, 选中或取消下级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox1_Checked(object sender, RoutedEventArgs e)
        {
            // Returns when another handler is already propagating a change, which prevents a
            // cascade of nested updates.
            if (isClick) return;
            CheckBox cb = sender as CheckBox;//保持一个实际类的对象供以下使用
            if (cb == null || cb.Tag == null) return;
            // The checkbox Tag carries the item Id as text; Convert.ToInt32 throws if it is not an
            // integer string.
            int tag = Convert.ToInt32(cb.Tag.ToString());
            UnionSelectItem data = RegionManager.AllCountyRegions.Find(c => c.Id == tag);
            List<long> Children_Region = data.Children;
            List<UnionSelectItem> currentlevelItemsIds = new List<UnionSelectItem>();
            if (Children_Region != null && Children_Region.Count > 0)
            {
                // The flag is raised before the children are checked, so their checkboxes, if
                // bound and raising Checked, return early instead of recomputing ancestors in the
                // middle of the loop.
                this.isClick = true;
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    UnionSelectItem item = RegionManager.AllCountyRegions.Find(p => p.Id == Children_Region[i]);
                    item.IsChecked = true;//选中选择的省
                    if (item.Children != null && item.Children.Count > 0)
                    {
                        for (int j = 0; j < item.Children.Count; j++)
                        {
                            RegionManager.AllCountyRegions.Find(p => p.Id == item.Children[j]).IsChecked = true;
                        }
                    }
                    currentlevelItemsIds.Add(item);
                }
                // The second list now shows the ticked item's children, and the third list is
                // cleared because it may still be showing grandchildren of a different Level 1
                // item.
                this.ListBox_Second.ItemsSource = currentlevelItemsIds;
                this.isClick = false;//还原标记
                this.ListBox_Third.ItemsSource = null;
            }
            else {
                // A Level 0 item with no children empties the second list.
                this.ListBox_Second.ItemsSource = null;
            }
            this.isClick = false;//还原标记
        }
        /// <summary>
        /// 第一层的勾选状态改变时, 选中或取消下级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox1_Unchecked(object sender, RoutedEventArgs e)
        {
            // Mirror of CheckBox1_Checked: clears the flags of all children and grandchildren and
            // shows the children in the second list.
            if (isClick) return;
            CheckBox cb = sender as CheckBox;//保持一个实际类的对象供以下使用
            if (cb == null || cb.Tag == null) return;
            int tag = Convert.ToInt32(cb.Tag.ToString());
            UnionSelectItem data = RegionManager.AllCountyRegions.Find(c => c.Id == tag);
            List<long> Children_Region = data.Children;
            List<UnionSelectItem> currentlevelItemsIds = new List<UnionSelectItem>();
            if (Children_Region != null && Children_Region.Count > 0)
            {
                this.isClick = true;
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    UnionSelectItem item = RegionManager.AllCountyRegions.Find(p => p.Id == Children_Region[i]);
                    // The grandchild loop below tests only for null Children; an empty list simply
                    // runs zero times.
                    item.IsChecked = false;
                    if (item.Children != null)
                    {
                        for(int j = 0; j < item.Children.Count; j++)
                        {
                            RegionManager.AllCountyRegions.Find(p => p.Id == item.Children[j]).IsChecked = false;
                        }
                    }
                    currentlevelItemsIds.Add(item);

                }
                this.ListBox_Second.ItemsSource = currentlevelItemsIds;
                this.isClick = false;//还原标记
                this.ListBox_Third.ItemsSource = null;
            }
            else
            {
                this.ListBox_Second.ItemsSource = null;
            }
            this.isClick = false;//还原标记
        }
        /// <summary>
        /// 如果链表框里面有选择值则进入判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting SelectedIndex to -1 at the end raises this event again, and this check ends
            // that second call at once.
            if (ListBox_Default.SelectedIndex == -1) return;
            // Guards on `countyRegions`, which differs from the `AllCountyRegions` list used for
            // all lookups below.
            if (RegionManager.countyRegions == null) return;
            List<UnionSelectItem> currentlevelItemsIds = new List<UnionSelectItem>();//指定一个空链表
            // Clicking a Level 0 row shows its children in the second list and clears the third
            // list.
            UnionSelectItem item = (UnionSelectItem)ListBox_Default.SelectedItem;
            List<long> ids = item.Children;
            if (ids != null && ids.Count > 0)
            {
                for (int i = 0; i < ids.Count; i++)
                {
                    long key = ids[i];
                    UnionSelectItem data = RegionManager.AllCountyRegions.Find(a => a.Id == key);
                    // Pushes a full check down to the children when the clicked item is exactly
                    // true; a false or null parent leaves the children's flags untouched.
                    if (item.IsChecked == true)
                    {
                        data.IsChecked = true;
                    }
                    currentlevelItemsIds.Add(data);
                }
                this.ListBox_Second.ItemsSource = currentlevelItemsIds;//链表框的值为链表
                this.ListBox_Third.ItemsSource = null;//链表框的值为链表
            }
            // Clearing the selection lets the same row be clicked again and fire this handler
            // again.
            ListBox_Default.SelectedIndex = -1;
        }
        /// <summary>
        /// 点击第二层listBox, 复选框的勾选状态改变时, 选中或取消下级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox21_Checked(object sender, RoutedEventArgs e)
        {
            // Level 1 tick: checks all of its children, shows them in the third list, then
            // recomputes the Level 0 parent.
            if (isClick) return;
            CheckBox cb = sender as CheckBox;
            if (cb == null || cb.Tag == null) return;
            int tag = Convert.ToInt32(cb.Tag.ToString());
            UnionSelectItem data = RegionManager.AllCountyRegions.Find(c => c.Id == tag);
            List<long> Children_Region = data.Children;
            List<UnionSelectItem> currentlevelItemsIds = new List<UnionSelectItem>();
            if (Children_Region != null && Children_Region.Count > 0)
            {
                this.isClick = true;
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    UnionSelectItem item = RegionManager.AllCountyRegions.Find(p => p.Id == Children_Region[i]);
                    item.IsChecked = true;
                    currentlevelItemsIds.Add(item);
                }
                // With no children, the third list keeps whatever it showed before, unlike the
                // unchecked handler, which clears it.
                this.ListBox_Third.ItemsSource = currentlevelItemsIds;
                this.isClick = false;

            }
            // Siblings are items with the same Parent and a different Id, taken from the whole
            // shared list.
            List<UnionSelectItem> checkAll = RegionManager.AllCountyRegions.FindAll(p => p.Id != data.Id && p.Parent == data.Parent).ToList();
            UnionSelectItem p2Data = RegionManager.AllCountyRegions.Find(p => p.Id == data.Parent);//选中选择的节点的父级
            this.isClick = true;
            // Only siblings that are exactly false make the parent partial. A sibling in the null
            // (partial) state does not, so the parent becomes true in that case.
            if (checkAll.Count(p => p.IsChecked == false) > 0)//说明有一个未选中
            {
                p2Data.IsChecked = null;//父节点状态改变
            }
            else
            {
                p2Data.IsChecked = true;
            }
            this.isClick = false;
        }
        /// <summary>
        /// 点击第二层listBox, 复选框的勾选状态改变时, 选中或取消下级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox21_Unchecked(object sender, RoutedEventArgs e)
        {
            // Level 1 untick: clears its children, shows them in the third list (or clears the
            // list when there are none), then recomputes the parent.
            if (isClick) return;
            CheckBox cb = sender as CheckBox;
            if (cb == null || cb.Tag == null) return;
            int tag = Convert.ToInt32(cb.Tag.ToString());
            UnionSelectItem data = RegionManager.AllCountyRegions.Find(c => c.Id == tag);
            List<long> Children_Region = data.Children;
            List<UnionSelectItem> currentlevelItemsIds = new List<UnionSelectItem>();
            if (Children_Region != null && Children_Region.Count > 0)
            {
                this.isClick = true;//控制标记
                for (int i = 0; i < Children_Region.Count; i++)
                {
                    UnionSelectItem item = RegionManager.AllCountyRegions.Find(p => p.Id == Children_Region[i]);
                    item.IsChecked = false;
                    currentlevelItemsIds.Add(item);
                }
                this.ListBox_Third.ItemsSource = currentlevelItemsIds;
                this.isClick = false;//还原标记

            }
            else
            {
                this.ListBox_Third.ItemsSource = null;
            }
            // Same sibling query as the checked handler, used here to decide between a partial and
            // a fully cleared parent.
            List<UnionSelectItem> checkAll = RegionManager.AllCountyRegions.FindAll(p => p.Id != data.Id && p.Parent == data.Parent).ToList();
            UnionSelectItem p2Data = RegionManager.AllCountyRegions.Find(p => p.Id == data.Parent);
            this.isClick = true;
            // The parent stays partial (null) if any sibling is true or partial, and becomes false
            // only when every sibling is false. Example: siblings {false, null} give null.
            if (checkAll.Count(p => p.IsChecked == true) > 0 || checkAll.Count(p => p.IsChecked == null) > 0)//只要是同级任一个对象有选中状态                   
            {
                p2Data.IsChecked = null;//全选置空，半选
            }
            else
            {
                p2Data.IsChecked = false;
            }
            this.isClick = false;
        }

        /// <summary>
        /// 当链表有选择变化时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBox2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern as ListBox1_SelectionChanged, one level down: shows the clicked Level 1
            // item's children in the third list.
            if (ListBox_Second.SelectedIndex == -1) return;
            if (RegionManager.countyRegions == null) return;
            List<UnionSelectItem> currentlevelItemsIds = new List<UnionSelectItem>();
            UnionSelectItem item = (UnionSelectItem)ListBox_Second.SelectedItem;
            List<long> ids = item.Children;
            if (ids != null && ids.Count > 0)
            {
                for (int i = 0; i < ids.Count; i++)
                {
                    long key = ids[i];
                    UnionSelectItem data = RegionManager.AllCountyRegions.Find(a => a.Id == key);
                    // Children are checked only when the clicked item is exactly true; unchecked
                    // or partial parents leave them as they are.
                    if (item.IsChecked == true)
                    {
                        data.IsChecked = true;
                    }
                    currentlevelItemsIds.Add(data);
                }
                this.ListBox_Third.ItemsSource = currentlevelItemsIds;
            }
            // Resets the selection so the same row can be clicked again; the resulting event
            // returns early at the SelectedIndex check.
            ListBox_Second.SelectedIndex = -1;
        }

        /// <summary>
        /// 第三层的勾选状态改变时, 更新上级状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox1_Checked(object sender, RoutedEventArgs e)
        {
            // Level 2 tick: recomputes the Level 1 parent from its other children, then the Level
            // 0 grandparent from the parent's siblings.
            if (isClick) return;
            CheckBox cb = sender as CheckBox;
            if (cb == null || cb.Tag == null) return;
            int tag = Convert.ToInt32(cb.Tag.ToString());
            UnionSelectItem data = RegionManager.AllCountyRegions.Find(c => c.Id == tag);
            // A Level 2 item's Parent is expected to point to an existing Level 1 item; if it does
            // not, parent is null and the lines below throw.
            UnionSelectItem parent = RegionManager.AllCountyRegions.Find(p => p.Id == data.Parent);//唯一父级
            List<UnionSelectItem> checkOne = RegionManager.AllCountyRegions.FindAll(p => p.Id != data.Id && p.Parent == data.Parent).ToList();
            // checkTwo holds the parent's siblings; together with the parent's new value, they
            // decide the grandparent.
            List<UnionSelectItem> checkTwo = RegionManager.AllCountyRegions.FindAll(p => p.Id != parent.Id && p.Parent == parent.Parent).ToList();
            UnionSelectItem parentOne = RegionManager.AllCountyRegions.Find(p => p.Id == parent.Parent);
            this.isClick = true;
            // The ticked item counts as true. The parent becomes true when no other sibling is
            // exactly false, so siblings in the null state do not block it.
            if (checkOne.Count(p => p.IsChecked == false) == 0)//只要全部选中
            {
                parent.IsChecked = true;//父级选中
                // The grandparent becomes true only when no sibling of the parent is false or
                // null. Otherwise it keeps its old value, which may already be null.
                if (checkTwo.Count(p => p.IsChecked == false || p.IsChecked == null) == 0)
                {
                    parentOne.IsChecked = true;
                }
            }
            else
            {
                // Example: ticking one of three children while another is still false gives parent
                // = null and grandparent = null.
                parent.IsChecked = null;//全选取消，有一个没选
                parentOne.IsChecked = null;
            }
            this.isClick = false;
        }
        /// <summary>
        /// 第三层的勾选状态改变时, 更新上级状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox1_Unchecked(object sender, RoutedEventArgs e)
        {
            // Mirror of JwCheckBox1_Checked, with true and false swapped, for unticking a Level 2
            // item.
            if (isClick) return;//控制标记
            CheckBox cb = sender as CheckBox;
            if (cb == null || cb.Tag == null) return;
            int tag = Convert.ToInt32(cb.Tag.ToString());
            UnionSelectItem data = RegionManager.AllCountyRegions.Find(c => c.Id == tag);
            UnionSelectItem parent = RegionManager.AllCountyRegions.Find(p => p.Id == data.Parent);
            List<UnionSelectItem> checkOne = RegionManager.AllCountyRegions.FindAll(p => p.Id != data.Id && p.Parent == data.Parent).ToList();//同级的
            List<UnionSelectItem> checkTwo = RegionManager.AllCountyRegions.FindAll(p => p.Id != parent.Id && p.Parent == parent.Parent).ToList();
            UnionSelectItem parentOne = RegionManager.AllCountyRegions.Find(p => p.Id == parent.Parent);
            this.isClick = true;
            // The parent is cleared only when no remaining sibling is exactly true, so siblings in
            // the null state do not keep it partial.
            if (checkOne.Count(p => p.IsChecked == true) == 0)
            {
                parent.IsChecked = false;
                // The grandparent becomes false only when no sibling of the parent is true or
                // null; otherwise it keeps its previous value.
                if (checkTwo.Count(p => p.IsChecked == true || p.IsChecked == null) == 0)
                {
                    parentOne.IsChecked = false;
                }
            }
            else
            {
                // Any remaining checked sibling leaves both ancestors partial.
                parent.IsChecked = null;
                parentOne.IsChecked = null;
            }
            this.isClick = false;//还原标记
        }
        /// <summary>
        /// 点击选择的item获得CheckBox的Tag值
        /// </summary>
        /// <returns></returns>
        public int[] GetSelected()
        {
            // Clears the public list first so each call returns only the current selection.
            regionIds.Clear();//将list置空
            // Only Level 2 (leaf) items are reported; checks on Level 0 or 1 items count only
            // through their leaves.
            List<UnionSelectItem> lastLevelDatas = RegionManager.AllCountyRegions.FindAll(c => c.Level == 2);
            for (int i = 0; i < lastLevelDatas.Count; i++)
            {
                // Only items that are exactly true are collected; partial (null) and unchecked
                // items are skipped.
                if (lastLevelDatas[i].IsChecked == true)
                {
                    // Ids are stored as long and narrowed to int here.
                    regionIds.Add((int)lastLevelDatas[i].Id);
                }
            }
            // Returns a new array, so later changes to regionIds do not change an array already
            // returned.
            return regionIds.ToArray();
        }
        #endregion
    }
}
