/*
 * Lets the user pick audience packages for one account from a grid filled from the database, and
 * keeps the picks in three parallel collections: grid rows in dataSource, picked rows in
 * selectedSource, and select-box chips in jwSelectBoxItems, each chip tagged with its mode.
 * SetAccid must run first, because it stores the account, wires the control events and loads the
 * grid. SetValue then restores earlier picks against that grid, and GetValue returns the picks
 * unless the group box is on "Box_NoData". mMode stamps each new pick as 1 or 2, and mShowType
 * decides whether the select box shows all chips or only those of one mode.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// Audiences.xaml 的交互逻辑
    /// </summary>
    public partial class Audiences : SmartCreateControlPopup, IResultFilter<List<AudiencesDataGridItem>>
    {


        /// <summary>
        /// Rows currently bound to the grid, rebuilt from the database by MakeDataGridSource;
        /// picked rows are marked with ProSelected and RowIsDisabled.
        /// </summary>
        private List<AudiencesDataGridItem> dataSource = new List<AudiencesDataGridItem>();
        /// <summary>
        /// Picked rows in pick order, matched everywhere by AudiencesPackageId; the grid handler
        /// never adds the same id twice.
        /// </summary>
        private List<AudiencesDataGridItem> selectedSource = new List<AudiencesDataGridItem>();
        /// <summary>
        /// One chip per pick: Key is the package id as text, and Tag holds the pick's Mode, which
        /// the filters below unbox with (int)item.Tag.
        /// </summary>
        private List<JwSelectBoxItem> jwSelectBoxItems = new List<JwSelectBoxItem>();
        private List<string> AudiencesState = new List<string>();
        public ModelLevel ModelLevel { get; set; }
        /// <summary>
        /// Account id handed to DBKeyHelper.GetDBIndex to choose the database that
        /// MakeDataGridSource reads.
        /// </summary>
        private long accid;

        /// <summary>
        /// 用于标记当前选择类型的标识,1人群包，2受众包
        /// </summary>
        public int? mMode = 1;

        /// <summary>
        /// 标识是否为查看全部还是查看单独个组,0:全部,1:人群包,2:受众包
        /// </summary>
        public int mShowType = 0;

        public Audiences()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires every control event, installs the grid's search delegate and fills the grid; here
        /// it is reached only through SetAccid.
        /// </summary>
        private void JwGroupBox_Audiences_Loaded(long a)
        {
            accid = a;

            //条件修改
            JwGroupBox_Audiences.SelectionChanged += JwGroupBox_Audiences_SelectionChanged;

            //选择
            JwDataGrid_Audiences.SelectedCellsChanged += JwDataGrid_Audiences_SelectedCellsChanged;

            // Grid search: empty text returns every row, otherwise rows whose name or id contains
            // the text, so "12" matches ids 12, 312 and 1205; string.Contains is ordinal and
            // case-sensitive.
            JwDataGrid_Audiences.LoadDataDelegate = (condition) =>
            {
                if (string.IsNullOrEmpty(condition.SearchText))
                {
                    return dataSource.ToArray();
                }
                return dataSource.FindAll(item =>
                item.AudiencesName.Contains(condition.SearchText)
                || item.AudiencesPackageId.ToString().Contains(condition.SearchText)
                ).ToArray();
            };

            //切换人群包和受众包
            this.JwTabControl_AudiencesType.SelectionChanged += JwTabControl_AudiencesType_SelectionChanged;
            this.JwSelectBox_Audiences.DeleteItem += JwSelectBox_Audiences_DeleteItem;

            //页内头部切换显示类型
            this.MakeTextBox_PageItems_All.Click += MakeTextBox_PageItems_All_Click;
            this.buttonItem_1.Click += Buttoitem_1_Click;
            this.buttonItem_2.Click += Buttonitem_2_Click;

            JwButton_AudiencesPackage_Clear.Click += JwButton_AudiencesPackage_Clear_Click;

            //生成DataGrid数据
            dataSource = MakeDataGridSource();

            // Later handlers change flags on these same row objects and call SetDataSource again
            // to redraw them.
            JwDataGrid_Audiences.SetDataSource(dataSource);
        }

        /// <summary>
        /// Maps the tab header to mMode; any other header leaves mMode as it is, and only later
        /// picks take the new mode.
        /// </summary>
        private void JwTabControl_AudiencesType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
            // Throws NullReferenceException if the sender is not a JwTabControl or no tab is
            // selected.
            var selected = ((sender as JwTabControl).SelectedItem as JwTabControlItem).Header.ToString();
            if (selected == "人群")
            {
                mMode = 1;
            }
            else if (selected == "受众")
            {
                mMode = 2;
            }
        }

        /// <summary>
        /// Clears only the picks visible in the current view: all of them when mShowType is 0,
        /// otherwise only those of the shown mode.
        /// </summary>
        private void JwButton_AudiencesPackage_Clear_Click(object sender, RoutedEventArgs e)
        {
            // Full reset: every pick and chip is dropped, and the rebuilt grid has no flags set.
            if (mShowType == 0)
            {
                jwSelectBoxItems.Clear();
                selectedSource.Clear();
                dataSource = MakeDataGridSource();
                JwDataGrid_Audiences.SetDataSource(dataSource);
                JwSelectBox_Audiences.SetDataSource(jwSelectBoxItems);
            }
            else if (mShowType == 1)
            {
                // Keeps only mode-2 picks, e.g. picks A(1), B(2), C(1) leave only B.
                var _temp = new List<AudiencesDataGridItem>();
                foreach (var item in selectedSource)
                {
                    if (item.Mode == 2)
                    {
                        _temp.Add(item);
                    }
                }
                selectedSource = _temp;

                var _jw = new List<JwSelectBoxItem>();
                foreach (var item in jwSelectBoxItems)
                {
                    if ((int)item.Tag == 2)
                    {
                        _jw.Add(item);
                    }
                }
                jwSelectBoxItems = _jw;

                // Redraws the select box filtered to mode 1, which is now empty, and keeps
                // mShowType at 1.
                Buttoitem_1_Click(null, null);
            }
            else
            {
                var _temp = new List<AudiencesDataGridItem>();
                foreach (var item in selectedSource)
                {
                    if (item.Mode == 1)
                    {
                        _temp.Add(item);
                    }
                }
                selectedSource = _temp;

                var _jw = new List<JwSelectBoxItem>();
                foreach (var item in jwSelectBoxItems)
                {
                    if ((int)item.Tag == 1)
                    {
                        _jw.Add(item);
                    }
                }
                jwSelectBoxItems = _jw;

                Buttonitem_2_Click(null, null);
            }

            // Fresh row objects from the database start unflagged, so the surviving picks are
            // marked again below.
            dataSource = MakeDataGridSource();

            foreach (var item in selectedSource)
            {
                // Matching is by id because the rebuilt rows are new instances; a pick with no
                // matching row, such as one hidden by the search text, stays in selectedSource
                // unmarked.
                var selected = dataSource.Find(x => x.AudiencesPackageId == item.AudiencesPackageId);
                if (selected != null)
                {
                    selected.Mode = item.Mode;
                    selected.ProSelected = true;
                    selected.RowIsDisabled = true;
                }
            }

            JwDataGrid_Audiences.SetDataSource(dataSource);

        }


        /// <summary>
        /// 显示所有数据
        /// </summary>
        private void MakeTextBox_PageItems_All_Click(object sender, RoutedEventArgs e)
        {
            // Shows every chip regardless of mode.
            mShowType = 0;
            this.AudiencesType.Text = "全部";
            JwSelectBox_Audiences.SetDataSource(jwSelectBoxItems);
        }

        /// <summary>
        /// 显示人群包的数据
        /// </summary>
        private void Buttoitem_1_Click(object sender, RoutedEventArgs e)
        {
            mShowType = 1;
            this.AudiencesType.Text = "人群";

            // Builds a filtered copy and leaves jwSelectBoxItems untouched, so switching back to
            // the full view still shows all chips.
            var _items = new List<JwSelectBoxItem>();
            foreach (var item in jwSelectBoxItems)
            {
                // Unboxing a null Tag throws; Tag is null only when the pick's Mode was null.
                if ((int)item.Tag == 1)
                {
                    _items.Add(item);
                }
            }

            JwSelectBox_Audiences.SetDataSource(_items);
        }

        /// <summary>
        /// 显示受众包的数据
        /// </summary>
        private void Buttonitem_2_Click(object sender, RoutedEventArgs e)
        {
            mShowType = 2;
            this.AudiencesType.Text = "受众";
            var _items = new List<JwSelectBoxItem>();
            foreach (var item in jwSelectBoxItems)
            {
                if ((int)item.Tag == 2)
                {
                    _items.Add(item);
                }
            }

            JwSelectBox_Audiences.SetDataSource(_items);
        }



        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="jwSelectBox"></param>
        /// <param name="boxItem"></param>
        private void JwSelectBox_Audiences_DeleteItem(JwSelectBox jwSelectBox, JwSelectBoxItem boxItem)
        {
            // Undoes one pick in all three collections, using the chip Key as the package id.
            jwSelectBoxItems.Remove(boxItem);

            var setitem = dataSource.Find(x => x.AudiencesPackageId == MyConvert.ToLong(boxItem.Key));
            if (setitem != null)
            {
                setitem.ProSelected = false;
                setitem.RowIsDisabled = false;
            }

            // When no pick matches, Find returns null and Remove does nothing.
            var _items = selectedSource.Find(x => x.AudiencesPackageId == MyConvert.ToLong(boxItem.Key));
            selectedSource.Remove(_items);
        }
        /// <summary>
        /// 数据表格选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwDataGrid_Audiences_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // The as cast yields null for anything that is not an AudiencesDataGridItem, and that
            // case returns early.
            var item = this.JwDataGrid_Audiences.GetSelectedData() as AudiencesDataGridItem;
            if (item == null)
            {
                return;
            }
            // Choosing an already picked row does nothing, which keeps ids unique in
            // selectedSource.
            if(this.selectedSource.Find(x => x.AudiencesPackageId == item.AudiencesPackageId)!= null)
            {
                return;
            }
            // The pick takes the mode active at the moment of selection.
            item.Mode = mMode;
            this.selectedSource.Add(item);
            // Marks every pick again, not only the new one, so the redraw below shows all of them
            // disabled.
            foreach (var selectedItem in this.selectedSource)
            {
                var selected = dataSource.Find(x => x.AudiencesPackageId == selectedItem.AudiencesPackageId);
                if (selected != null)
                {
                    selected.ProSelected = true;
                    selected.RowIsDisabled = true;
                }
            }

            var jwSelectBoxItem = new JwSelectBoxItem();
            var typename = item.Mode == 1 ? "人群" : "受众";
            jwSelectBoxItem.Key = item.AudiencesPackageId.ToString();
            // Chip text is name, count and type, e.g. name "Fans", OverCount 5000 and mode 1 give
            // "Fans | 5000 | 人群"; any mode other than 1 shows "受众".
            jwSelectBoxItem.Value = item.AudiencesName + " | " + item.OverCount.ToString() + " | " + typename;
            jwSelectBoxItem.Tag = item.Mode;

            jwSelectBoxItems.Add(jwSelectBoxItem);

            JwDataGrid_Audiences.SetDataSource(dataSource);

            // Redraws the select box in the current view; in a filtered view a chip of the other
            // mode is stored but not shown.
            if (mShowType == 0)
            {
                JwSelectBox_Audiences.SetDataSource(jwSelectBoxItems);
            }
            else if (mShowType == 1)
            {
                var _jw = new List<JwSelectBoxItem>();
                foreach (var _item in jwSelectBoxItems)
                {
                    if ((int)_item.Tag == 1)
                    {
                        _jw.Add(_item);
                    }
                }
                JwSelectBox_Audiences.SetDataSource(_jw);
            }
            else
            {
                var _jw = new List<JwSelectBoxItem>();
                foreach (var _item in jwSelectBoxItems)
                {
                    if ((int)_item.Tag == 2)
                    {
                        _jw.Add(_item);
                    }
                }
                JwSelectBox_Audiences.SetDataSource(_jw);
            }

        }

        /// <summary>
        /// 切换选择显隐分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwGroupBox_Audiences_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The key "Box_Audiences" shows the selection panel, and any other key collapses it.
            var key = (sender as JwGroupBox).GetSelectedItem().Key;

            if (key == "Box_Audiences")
            {
                Box_Audiences.Visibility = Visibility.Visible;
            }
            else
            {
                Box_Audiences.Visibility = Visibility.Collapsed;
            }

        }

        /// <summary>
        /// Writes the same mMode field as the tab control, so whichever fired last decides the mode
        /// of the next pick.
        /// </summary>
        private void CampaignData_Switch_Copy_Copy_Checked(object sender, RoutedEventArgs e)
        {
            mMode = 1;
        }

        private void CampaignData_Switch_Copy_Copy_Unchecked(object sender, RoutedEventArgs e)
        {
            mMode = 2;
        }


        #region 预览保存接口

        /// <summary>
        /// Lets the popup base class collect this control's picks through the shared IResult
        /// interface.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// A single Result object is kept and handed to every GetValue call.
        /// </summary>
        public Result<List<AudiencesDataGridItem>> Result { get; private set; } = new Result<List<AudiencesDataGridItem>>();
        public Result<List<AudiencesDataGridItem>> GetValue()
        {
            // The "Box_NoData" entry yields an empty list while the picks themselves stay in
            // selectedSource.
            if (JwGroupBox_Audiences.GetSelectedKey().ToString() == "Box_NoData")
            {
                return this.Result.Success(new List<AudiencesDataGridItem>());
            }
            return this.Result.Success(selectedSource);
        }

        /// <summary>
        /// Adopts the caller's list itself, so the removals below also shrink the caller's list;
        /// dataSource must already be loaded through SetAccid, or every item would be removed.
        /// </summary>
        public void SetValue(List<AudiencesDataGridItem> data)
        {
            selectedSource = data;

            var needRemole = new List<AudiencesDataGridItem>();

            //创建条件列表
            foreach (var item in selectedSource)
            {
                // Matches each restored item to a current grid row by id and refreshes its name
                // and count from that row.
                var _item = dataSource.Find(x => x.AudiencesPackageId == item.AudiencesPackageId);
                if (_item != null)
                {
                    // The grid row takes the current mMode, while the restored item keeps its own
                    // Mode for its chip.
                    _item.Mode = mMode;
                    _item.ProSelected = true;
                    _item.RowIsDisabled = true;

                    item.OverCount = _item.OverCount;
                    item.AudiencesName = _item.AudiencesName;
                }
                else
                {
                    // Items are collected and removed after the loop, because removing from a list
                    // inside its own foreach throws InvalidOperationException.
                    needRemole.Add(item);
                }
            }

            foreach (var item in needRemole)
            {
                selectedSource.Remove(item);
            }

            if (selectedSource.Count > 0)
            {
                // When anything was restored, moves the group box from its first entry to index 1.
                JwGroupBox_Audiences.SelectedIndex = 1;
            }


            // Chips are appended to jwSelectBoxItems rather than replacing it.
            foreach (var selecteddata in selectedSource)
            {
                var _item = new JwSelectBoxItem();
                var typetext = selecteddata.Mode == 1 ? "人群" : "受众";
                _item.Key = selecteddata.AudiencesPackageId.ToString();
                _item.Value = selecteddata.AudiencesName + " | " + selecteddata.OverCount.ToString() + " | " + typetext;
                _item.Tag = selecteddata.Mode;

                jwSelectBoxItems.Add(_item);
            }

            JwDataGrid_Audiences.SetDataSource(dataSource);
            JwSelectBox_Audiences.SetDataSource(jwSelectBoxItems);
        }

        #endregion


        /// <summary>
        /// Queries the account's audience packages, builds one new grid row per record, and applies
        /// the grid's current search text so the result matches the search box.
        /// </summary>
        private List<AudiencesDataGridItem> MakeDataGridSource()
        {
            var SearchText = this.JwDataGrid_Audiences.SearchText;

            var data = new List<AudiencesDataGridItem>();
            var commPackage = Prilarix.Data.V3.HuiChuan.MaterialAudience.Select(
                Prilarix.Data.V3.HuiChuan.MaterialAudience.Id,
                Prilarix.Data.V3.HuiChuan.MaterialAudience.PackageType,
                Prilarix.Data.V3.HuiChuan.MaterialAudience.Name,
                Prilarix.Data.V3.HuiChuan.MaterialAudience.CoverageSize.CAST(CastType.Int),
                Prilarix.Data.V3.HuiChuan.MaterialAudience.CreateTime
                );

            // The & operator joins both conditions, so a row must pass both the PackageStatus and
            // the PushStatus test.
            commPackage.WhereBuilder = Prilarix.Data.V3.HuiChuan.MaterialAudience.PackageStatus != 5 &
             Prilarix.Data.V3.HuiChuan.MaterialAudience.PushStatus == 1;

            foreach (var one in commPackage.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid)).Read())
            {
                var item = new AudiencesDataGridItem();
                item.AudiencesPackageId = MyConvert.ToInt(one[Prilarix.Data.V3.HuiChuan.MaterialAudience.Id], 0);
                item.AudiencesName = one[Prilarix.Data.V3.HuiChuan.MaterialAudience.Name].ToString();
                item.OverCount = MyConvert.ToLong(one[Prilarix.Data.V3.HuiChuan.MaterialAudience.CoverageSize], 0);
                // The unboxing cast throws InvalidCastException if CreateTime comes back as
                // DBNull.
                item.CreateTime = ((DateTime)one[Prilarix.Data.V3.HuiChuan.MaterialAudience.CreateTime]).ToString("yyyy-MM-dd");
                data.Add(item);
            }

            if (string.IsNullOrEmpty(SearchText))
            {
                return data;
            }
            else
            {
                // Uses the same name-or-id substring test as the grid's search delegate.
                return data.FindAll(item => item.AudiencesName.Contains(SearchText) || item.AudiencesPackageId.ToString().Contains(SearchText));
            }
        }


        /// <summary>
        /// Entry point for this control: sets the account, then wires the events and loads the
        /// grid.
        /// </summary>
        public void SetAccid(long aAccid)
        {
            accid = aAccid;
            JwGroupBox_Audiences_Loaded(accid);
        }
    }

   
}
