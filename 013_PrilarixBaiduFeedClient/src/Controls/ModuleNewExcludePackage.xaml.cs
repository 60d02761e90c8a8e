/*
 * A popup control that lets the user pick audience packages to exclude for one account. The grid
 * is filled through a load callback that queries packages with status 3 from the account's table,
 * leaving out any keys in _excludedWords. Grid selection is copied into _selectedItems and shown
 * in the select box, and deleting from the box re-applies the remaining keys to the grid. GetValue
 * turns the box items into a TargetCrowdPackage. SetValue reads ExceptIDs back as a JSON string
 * list and restores both the grid selection and the box.
 */
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Inside the namespace so that the table property (MaterialExtAudiencePackage) wins over the table type.
    using static Prilarix.Data.V3.BaiduFeed;
    public partial class ModuleNewExcludePackage : UserControlPopup, IResultFilter<TargetCrowdPackage>
    {
        #region 参数

        /// <summary>
        /// Chooses the table through DBKeyHelper.GetTableIndex, so queries made before an account
        /// id is set run with 0.
        /// </summary>
        private long AccId { get; set; }

        /// <summary>
        /// Keys are AudienceId strings, which SetSelectedKeys and the delete handler use to match
        /// rows. This same list is handed to the select box on every change.
        /// </summary>
        private List<KeyValueItem> _selectedItems = new List<KeyValueItem>();

        /// <summary>
        /// Raised when the box's count changes, with a ToList copy so handlers cannot alter
        /// _selectedItems.
        /// </summary>
        public event Action<List<KeyValueItem>> sCrowdSelectionChanged;

        #endregion 参数

        #region 外部传参
        #endregion 外部传参

        #region 类变量
        /// <summary>
        /// Keys listed here are filtered out of every grid load; only GetCwords replaces the list.
        /// </summary>
        private List<KeyValueItem> _excludedWords = new List<KeyValueItem>();
        #endregion

        #region 构造函数
        /// <summary>
        /// this() runs OnLoaded first, so the grid loads once with AccId still 0 and then reloads
        /// when GetAccId sets the real id.
        /// </summary>
        public ModuleNewExcludePackage(long aAccId)
            : this()
        {
            this.GetAccId(aAccId);
        }

        public ModuleNewExcludePackage()
        {
            this.InitializeComponent();
            this.OnLoaded();
        }

        #endregion 构造函数

        #region 加载

        private void OnLoaded()
        {
            var columns = new List<ExGridMemColumn>()
            {
                new ExGridMemColumn("AudienceId","ID", ExTemplateType.CheckBox_Label, true, new ExGridMemSortDigit()),
                new ExGridMemColumn("AudienceType","人群包类型", ExTemplateType.CheckBox_Label, true, new ExGridMemSortText()),
                new ExGridMemColumn("AudienceName","人群包名称", ExTemplateType.Label, false, new ExGridMemSortText()),
                new ExGridMemColumn("CreateTime","创建时间", ExTemplateType.Label, false, new ExGridMemSortText()),
            };
            // The initial sort is by the type label, descending.
            this.MyExGrid.InitDataGrid(columns, new JwDataGridColumnSort("人群包类型", System.ComponentModel.ListSortDirection.Descending));

            // ToRefreshData calls this delegate to get the rows, so every refresh re-runs the
            // database query.
            this.MyExGrid.LoadDataSource = this.LoadAudiences;
            this.MyExGrid.SelectionChanged += this.MyExGrid_SelectionChanged;
            this.MyExGrid.ToRefreshData();

            // The audience panel stays hidden until the group box is switched to a non-zero key.
            this.StackPanel_Audiences.Visibility = System.Windows.Visibility.Collapsed;
            this.JwGroupBox_Audiences.SelectionChanged += this.JwGroupBox_Audiences_SelectionChanged;
            this.JwButton_exclude_clect.Click += this.JwButton_Exclude_clect_delete;
            this.JwSelectBox_Exclude.DeleteItem += this.JwSelectBox_Exclude_DeleteItem;
            this.JwSelectBox_Exclude.SelectedCountChanged += this.JwSelectBox_Exclude_SelectedCountChanged;
        }
        #endregion 加载

        #region 控件操作
        private void MyExGrid_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The list is rebuilt from the grid each time rather than patched, so it always
            // mirrors the current grid selection; Tag keeps the row object.
            this._selectedItems.Clear();
            foreach (var item in this.MyExGrid.GetSelectedDataList<GridAudienceItem>())
            {
                this._selectedItems.Add(new KeyValueItem()
                {
                    Key = item.AudienceId.ToString(),
                    Value = item.AudienceName,
                    Tag = item,
                });
            }
            this.JwSelectBox_Exclude.SetDataSource(this._selectedItems);
        }
        private void JwSelectBox_Exclude_SelectedCountChanged(int oldCount, int newCount)
        {
            this.sCrowdSelectionChanged?.Invoke(this._selectedItems.ToList());
        }
        public void JwButton_Exclude_clect_delete(object sender, System.Windows.RoutedEventArgs e)
        {
            // Empties the box and the grid selection together so the two stay in step.
            this._selectedItems.Clear();
            this.JwSelectBox_Exclude.SetDataSource(this._selectedItems);

            this.MyExGrid.SetSelectedNone();
        }

        private void JwSelectBox_Exclude_DeleteItem(JwSelectBox selectBox, JwSelectBoxItem aKvItem)
        {
            // Items are matched by Key; a key that is not in the list changes nothing.
            var kvItem = this._selectedItems.Find(c => c.Key == aKvItem.Key);
            if (kvItem != null)
            {
                this._selectedItems.Remove(kvItem);

                // Clearing the selection first makes the removed row end up unchecked, and only
                // the remaining keys are then re-selected.
                this.MyExGrid.SetSelectedNone();
                this.MyExGrid.SetSelectedKeys(this._selectedItems.Select(c => c.Key).ToArray());
                this.JwSelectBox_Exclude.SetDataSource(this._selectedItems);
            }
        }
        #endregion 控件操作

        #region 业务代码
        #region 第1步 初始页面
        /// <summary>
        /// Sets the account and reloads, unlike SetAccountId, which only stores the id.
        /// </summary>
        public void GetAccId(long aAccId)
        {
            this.AccId = aAccId;
            this.MyExGrid.ToRefreshData();
        }
        private GridAudienceItem[] LoadAudiences()
        {
            var aAllAudiences = this.QueryAudiences(this._excludedWords);

            return aAllAudiences.ToArray();
        }

        /// <summary>
        /// A null or empty exclusion list means no package is filtered out.
        /// </summary>
        private List<GridAudienceItem> QueryAudiences(List<KeyValueItem> aNoAudiences = null)
        {
            var aAllAudiences = new List<GridAudienceItem>();
            var columns = new SqlColumn[] { MaterialExtAudiencePackage.GroupId, MaterialExtAudiencePackage.GroupName, MaterialExtAudiencePackage.CreateTime, MaterialExtAudiencePackage.GroupTypeDesc };
            var where = new WhereBuilder();
            where.And(MaterialExtAudiencePackage.GroupStatus == 3);
            #region 非重复的人群包  不能添加进来
            if (aNoAudiences != null && aNoAudiences.Count > 0)
            {
                where.And(MaterialExtAudiencePackage.GroupId != (aNoAudiences.Select(c => c.Key).ToArray()));
            }
            #endregion

            var command = MaterialExtAudiencePackage.Table.Select(columns);
            command.WhereBuilder = where;
            // The shard index comes from the account id, so the same query reads a different table
            // for each account.
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(9, this.AccId);
            var reader = command.ExecuteDataReader(tableIndex);
            // A null reader or null data gives an empty list instead of an error.
            var readerData = reader?.Read();
            if (readerData == null)
            {
                return new List<GridAudienceItem>();
            }
            foreach (var item in readerData)
            {
                var model = new GridAudienceItem();
                // An id that fails to parse becomes 0 through ToLong(0). CreateTime is shown to
                // the minute as year/month/day hours:minutes.
                model.AudienceId = ((string)item[MaterialExtAudiencePackage.GroupId]).ToLong(0);
                model.AudienceType = item[MaterialExtAudiencePackage.GroupTypeDesc].ToString();
                model.AudienceName = item[MaterialExtAudiencePackage.GroupName].ToString();
                model.CreateTime = ((string)item[MaterialExtAudiencePackage.CreateTime]).ToDateTime().ToString("yyyy/MM/dd HH:mm");
                aAllAudiences.Add(model);
            }

            return aAllAudiences;
        }

        #endregion 第1步 初始页面

        /// <summary>
        /// Replaces the grid rows directly. Because the list is also stored, later ToRefreshData
        /// calls apply the same exclusions.
        /// </summary>
        public void GetCwords(List<KeyValueItem> _cwords)
        {
            this._excludedWords = _cwords;
            this.MyExGrid.SetDataSource(this.QueryAudiences(_cwords).ToArray());
        }

        #region 接口
        public Result<TargetCrowdPackage> Result { get; } = new Result<TargetCrowdPackage>();
        public void SetAccountId(long accountId) => this.AccId = accountId;
        public void SetShow(int curNum) => this.SetDesc($"（已有{curNum}个）");
        public Result<TargetCrowdPackage> GetValue()
        {
            var data = new TargetCrowdPackage();
            // Key 0 means no exclusion, so an empty package with ExceptIDs unset is returned.
            if (this.JwGroupBox_Audiences.GetSelectedKey<int>() == 0)
            {
                return this.Result.Success(data);
            }
            var items = this.JwSelectBox_Exclude.GetItems();
            var ids = new List<long>();
            foreach (var item in items)
            {
                // Box keys that are not numeric become 0. For keys "12" and "34", ExceptIDs
                // becomes "12,34".
                var id = item.Key.ToLong(0);
                ids.Add(id);
            }
            data.ExceptIDs = string.Join(",", ids);
            return this.Result.Success(data);
        }
        public void SetValue(TargetCrowdPackage data)
        {
            this._selectedItems.Clear();
            // Null data or an empty ExceptIDs switches the group box to key 0 and leaves the
            // selection empty.
            if (data == null || string.IsNullOrEmpty(data.ExceptIDs))
            {
                this.JwGroupBox_Audiences.SetSelectedByKey(0);
            }
            else
            {
                // Queries without an exclusion filter so stored ids can be resolved to names.
                var aAllAudiences = this.QueryAudiences();
                var ids = MyJson.Deserialize<List<string>>(data.ExceptIDs);
                if (ids != null && ids.Count > 0)
                {
                    foreach (var item in ids)
                    {
                        var kv = new KeyValueItem();
                        kv.Key = item;
                        kv.Tag = item;
                        // Ids that are not among the status-3 packages keep the id itself as their
                        // display name.
                        var find = aAllAudiences.Find(c => c.AudienceId.ToString().Equals(item));
                        if (find != null)
                        {
                            kv.Value = find.AudienceName;
                        }
                        else
                        {
                            kv.Value = kv.Key;
                        }
                        this._selectedItems.Add(kv);
                    }
                }
                this.JwGroupBox_Audiences.SetSelectedByKey(1);
            }
            // The grid selection and the box are always re-synced from _selectedItems, even when
            // the list is empty.
            this.MyExGrid.SetSelectedNone();
            this.MyExGrid.SetSelectedKeys(this._selectedItems.Select(c => c.Key).ToArray());
            this.JwSelectBox_Exclude.SetDataSource(this._selectedItems);
        }
        private void JwGroupBox_Audiences_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Key 0 hides the audience panel, and any other key shows it.
            if (this.JwGroupBox_Audiences.GetSelectedKey<int>() == 0)
            {
                this.StackPanel_Audiences.Visibility = System.Windows.Visibility.Collapsed;

                return;
            }

            this.StackPanel_Audiences.Visibility = System.Windows.Visibility.Visible;
        }
        /// <summary>
        /// The result is the same as from GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        #endregion 接口
        #endregion 业务代码
    }
}
