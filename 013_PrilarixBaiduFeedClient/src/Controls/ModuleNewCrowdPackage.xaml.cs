/*
 * Lets a user pick two kinds of targeting audience and turns those picks into a
 * TargetCrowdPackage. Crowd packages come from a database query and fill a sortable grid, and each
 * grid selection is mirrored as chips in a select box. Shop crowds come from a per-account cache
 * as a tree with levels 0 to 2 in a union box; each selection there is widened with its ancestors
 * by GetKeys and shown in a selected-items tree. GetValue reads the chips and the tree back into
 * comma-joined id strings, and SetValue rebuilds both selections from a saved package. The
 * selection lists, _DataList and shopCrowdType are shared state that the handlers and these
 * methods all read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using Prilarix.Data.V3.Baidufeed;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using System.Windows.Controls.Primitives;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Inside the namespace so that the table property (MaterialExtAudiencePackage) wins over the table type.
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// ModuleNewCrowdPackage.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCrowdPackage : UserControlPopup, IResultFilter<TargetCrowdPackage>
    {
        /// <summary>
        /// Chains to the parameterless constructor, so InitData and the grid's first refresh
        /// request run before AccountId is assigned here. GetAccId sets the id and refreshes the
        /// grid.
        /// </summary>
        public ModuleNewCrowdPackage(long aAccId) : this()
        {
            this.AccountId = aAccId;
        }

        public ModuleNewCrowdPackage()
        {
            // The lists are created before InitializeComponent and InitData, because the handlers
            // wired in InitData read and clear them.
            _selectedCrowds = new List<KeyValueItem>();
            this._DataList = new List<KeyValueUnionItem>();
            _selectedShopCrowds = new List<KeyValueUnionItem>();
            _excludeCrowds = new List<KeyValueItem>();
            // One Result instance is kept for the control's lifetime, and GetValue reports every
            // outcome through it.
            this._result = new Result<TargetCrowdPackage>();
            InitializeComponent();
            //
            InitData();
        }

        /// <summary>
        /// Defines the crowd package grid columns, makes the grid pull its rows from the
        /// parameterless LoadAudiencePackages, and wires every selection, delete and clear handler
        /// for both audience kinds.
        /// </summary>
        private void InitData()
        {
            List<ExGridMemColumn> vWinList = new List<ExGridMemColumn>();
            vWinList.Add(new ExGridMemColumn("AudienceId", "计划包ID", ExTemplateType.TextLink, true, new ExGridMemSortDigit()));
            vWinList.Add(new ExGridMemColumn("AudienceName", "人群包名称", ExTemplateType.TextLink, true, new ExGridMemSortText()));
            vWinList.Add(new ExGridMemColumn("AudienceType", "人群包类型", ExTemplateType.Text, false, new ExGridMemSortText()));
            vWinList.Add(new ExGridMemColumn("CreateTime", "创建时间", ExTemplateType.Text, false, new ExGridMemSortText()));
            //
            MyExGrid_Crowd.InitDataGrid<ExGridMemColumn>(vWinList, new JwDataGridColumnSort("人群包名称", System.ComponentModel.ListSortDirection.Descending));
            // Each grid refresh calls this loader, which reloads the shop crowd tree before it
            // returns the package rows. A refresh therefore updates both sources for the current
            // AccountId.
            MyExGrid_Crowd.LoadDataSource = LoadAudiencePackages;
            MyExGrid_Crowd.ToRefreshData();
            //
            this.JwGroupBox_Type.SelectionChanged += JwGroupBox_Type_SelectionChanged;
            this.JwGroupBox_Crowds.SelectionMode = SelectionMode.Multiple;
            this.JwSelectBox_Crowds.DeleteItem += JwSelectBox_Crowds_DeleteItem;
            this.JwGroupBox_Crowds.SelectionChanged += JwGroupBox_Crowds_SelectionChanged;
            this.JwButton_CrowdsClear.Click += JwButton_CrowdsClear_Click;
            this.JwSelectBox_Crowds.SelectedCountChanged += JwSelectBox_Crowds_SelectedCountChanged;
            //
            this.MyExGrid_Crowd.SelectionChanged += MyExGrid_Crowd_SelectionChanged;
            this.JwButton_All_0.Click += JwButton_All_0_Click;
            this.JwButton_All_1.Click += JwButton_All_1_Click;
            this.JwButton_All_2.Click += JwButton_All_2_Click;

            MyJwUnionBox.SelectionChanged += MyJwUnionBox_SelectionChanged;
            JwButton_ShopCrowdsClear.Click += JwButton_ShopCrowdsClear_Click;
            JwUnionBoxSelectedTree_ShopCrowds.Deleted += JwUnionBoxSelectedTree_ShopCrowds_Deleted;
        }

        /// <summary>
        /// Rebuilds the chip list from scratch on each grid selection change. Chip keys are the
        /// AudienceId as a string, and Tag keeps the grid row.
        /// </summary>
        private void MyExGrid_Crowd_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _selectedCrowds.Clear();
            var vList = MyExGrid_Crowd.GetSelectedDataList<GridAudienceItem>();
            foreach (var item in vList)
            {
                _selectedCrowds.Add(new KeyValueItem { Key = item.AudienceId.ToString(), Value = item.AudienceName, Tag = item });
            }
            this.JwSelectBox_Crowds.SetDataSource(_selectedCrowds);
        }

        /// <summary>
        /// Hands listeners a new list built by ToList. Changes they make to it do not touch
        /// _selectedCrowds.
        /// </summary>
        private void JwSelectBox_Crowds_SelectedCountChanged(int arg1, int arg2)
        {
            this.sCrowdSelectionChanged?.Invoke(_selectedCrowds.ToList());
        }

        private void JwGroupBox_Crowds_SelectedItemChanged(List<IJwDataGridItem> obj)
        {
            _isGridSelected = true;
            _selectedCrowds.Clear();

            foreach (var item in obj)
            {
                _selectedCrowds.Add(new KeyValueItem { Key = (item as GridAudienceItem).AudienceId.ToString(), Value = (item as GridAudienceItem).AudienceName, Tag = item });
            }
            this.JwSelectBox_Crowds.SetDataSource(_selectedCrowds);
        }

        /// <summary>
        /// Gathers the union box selections from level 2 down to level 0. GetKeys then adds every
        /// ancestor of those keys, so the selected-items tree can show each chosen leaf under its
        /// parents.
        /// </summary>
        private void MyJwUnionBox_SelectionChanged(List<KeyValueUnionItem> arg1, List<KeyValueUnionItem> arg2)
        {
            _selectedShopCrowds.Clear();

            List<KeyValueUnionItem> vAlltems = new List<KeyValueUnionItem>();
            var vVal3 = MyJwUnionBox.GetSelectedItems(2);
            var vVal2 = MyJwUnionBox.GetSelectedItems(1);
            var vVal1 = MyJwUnionBox.GetSelectedItems(0);
            foreach (var item in vVal3)
            {
                vAlltems.Add(item);
            }
            foreach (var item in vVal2)
            {
                vAlltems.Add(item);
            }
            foreach (var item in vVal1)
            {
                vAlltems.Add(item);
            }

            var keys = GetKeys(_DataList, vAlltems.Select(x => x.Key).ToList());
            // Each key found by GetKeys is turned back into its KeyValueUnionItem with the first
            // _DataList entry that has the same Key.
            _selectedShopCrowds.AddRange(keys.Select(_ => _DataList.Find(c => c.Key == _)).ToList());

            JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_selectedShopCrowds);
            
        }

        /// <summary>
        /// Clears the chips and the grid selection together, so the two views still agree
        /// afterwards.
        /// </summary>
        public void JwButton_CrowdsClear_Click(object sender, RoutedEventArgs e)
        {
            _selectedCrowds.Clear();
            MyExGrid_Crowd.SetSelectedNone();
            this.JwSelectBox_Crowds.SetDataSource(_selectedCrowds);
        }

        /// <summary>
        /// Removes the chip whose key matches the deleted item. Only on a match does it rebind the
        /// chips and reselect the remaining keys in the grid.
        /// </summary>
        private void JwSelectBox_Crowds_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            var vResult = _selectedCrowds.Find(c => c.Key == arg2.Key);
            if (vResult != null)
            {
                _selectedCrowds.Remove(vResult);
                this.JwSelectBox_Crowds.SetDataSource(_selectedCrowds);
                // Clears the grid selection before SetSelectedKeys. Without it, the deleted
                // package would stay selected in the grid.
                MyExGrid_Crowd.SetSelectedNone();
                MyExGrid_Crowd.SetSelectedKeys(_selectedCrowds.Select(c => c.Key).ToArray());
            }
        }

        /// <summary>
        /// Type key 0 collapses the crowd-type box and both panels. Any other key shows the
        /// crowd-type box and the crowd package panel and preselects crowd type "1". In both cases
        /// CrowdSelectionChanged receives the type key.
        /// </summary>
        private void JwGroupBox_Type_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var key = this.JwGroupBox_Type.GetSelectedKey<int>();
            if (key == 0)
            {
                this.StackPanel_eldscrowds.Visibility = this.StackPanel_Crowds.Visibility = this.JwGroupBox_Crowds.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_Crowds.Visibility = this.StackPanel_Crowds.Visibility = Visibility.Visible;
                this.JwGroupBox_Crowds.SetSelectedByKey(1);
            }
            CrowdSelectionChanged?.Invoke(key);
        }

        /// <summary>
        /// Each of the three "all" buttons selects every item on one level of the shop crowd union
        /// box, levels 0, 1 and 2.
        /// </summary>
        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(0);
        }

        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(1);
        }

        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(2);
        }

        /// <summary>
        /// Shows one panel per selected crowd type: two selections show both panels and none hides
        /// both. With one selection, key "1" shows only the crowd package panel and any other key
        /// shows only the shop crowd panel.
        /// </summary>
        private void JwGroupBox_Crowds_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var vSelected = JwGroupBox_Crowds.GetSelectedItems();
            if(vSelected.Count == 2)
            {
                StackPanel_eldscrowds.Visibility = Visibility.Visible;
                StackPanel_Crowds.Visibility = Visibility.Visible;
            }
            else if(vSelected.Count == 0)
            {
                StackPanel_eldscrowds.Visibility = Visibility.Collapsed;
                StackPanel_Crowds.Visibility = Visibility.Collapsed;
            }
            else
            {
                if(vSelected[0].Key == "1")
                {
                    StackPanel_Crowds.Visibility = Visibility.Visible;
                    StackPanel_eldscrowds.Visibility = Visibility.Collapsed;
                }
                else
                {
                    StackPanel_eldscrowds.Visibility = Visibility.Visible;
                    StackPanel_Crowds.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Deleting a tree node also removes its children and grandchildren. For example, deleting
        /// "10" with child "20" and grandchild "30" removes all three. The tree is then rebound,
        /// and its level-2 items become the union box selection again, so both views match.
        /// </summary>
        private void JwUnionBoxSelectedTree_ShopCrowds_Deleted(KeyValueUnionItem obj)
        {
            _selectedShopCrowds.Remove(obj);
            var vChildren = _selectedShopCrowds.FindAll(c => c.Parent == obj.Key);
            List<KeyValueUnionItem> vGrandChildren = new List<KeyValueUnionItem>();
            foreach (var item in vChildren)
            {
                _selectedShopCrowds.Remove(item);
                // Grandchildren are found while the child loop runs. They are removed in a second
                // pass so that the list is not changed during the lookup.
                vGrandChildren.AddRange(_selectedShopCrowds.FindAll(c => c.Parent == item.Key));
            }
            foreach (var item in vGrandChildren)
            {
                _selectedShopCrowds.Remove(item);
            }
            JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_selectedShopCrowds);
            var vSelected = JwUnionBoxSelectedTree_ShopCrowds.GetDataList(2);
            MyJwUnionBox.SetSelectedKeys(vSelected.Select(c => c.Key).ToArray());
        }

        private void JwButton_ShopCrowdsClear_Click(object sender, RoutedEventArgs e)
        {
            _selectedShopCrowds.Clear();
            MyJwUnionBox.SetSelectedNone(false);
            JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_selectedShopCrowds);
        }

        /// <summary>
        /// Besides storing the account, this refreshes the grid. Through the grid's loader, that
        /// also reloads the shop crowd tree for the new account.
        /// </summary>
        public void GetAccId(long aAccId)
        {
            this.AccountId = aAccId;
            MyExGrid_Crowd.ToRefreshData();
        }

        /// <summary>
        /// Keeps the exclusion list for later refreshes and rebinds the grid at once with the
        /// filtered rows. The shop crowd tree is not reloaded on this path.
        /// </summary>
        public void GetExclude(List<KeyValueItem> _exclude)
        {
            _excludeCrowds = _exclude;
            this.MyExGrid_Crowd.SetDataSource(this.LoadAudiencePackages(_exclude).ToArray());
        }

        /// <summary>
        /// Type 0 gets empty item text. Any other value gets the text "自定义".
        /// </summary>
        public void SetJwGroupBoxAudiences(int obj)
        {
            if (obj == 0)
            {
                JwGroupBox_Type.ItemsText = "";
            }
            else
            {
                JwGroupBox_Type.ItemsText = "自定义";
            }
        }

        /// <summary>
        /// The grid's loader. It refreshes the union box from the shop crowd cache for AccountId,
        /// then returns the package rows with _excludeCrowds left out.
        /// </summary>
        private GridAudienceItem[] LoadAudiencePackages()
        {
            MyJwUnionBox.SetDataSource(SetBasedata(AccountId));
            return this.LoadAudiencePackages(_excludeCrowds).ToArray();
        }

        /// <summary>
        /// Only packages with GroupStatus 3 are loaded. When the exclusion list has items, a
        /// GroupId condition is also built over their keys; when it is null or empty, no such
        /// condition is added.
        /// </summary>
        private List<GridAudienceItem> LoadAudiencePackages(List<KeyValueItem> a = null)
        {

            List<GridAudienceItem> vDatas = new List<GridAudienceItem>();
            var vQuery = new SqlColumn[]
            {
                MaterialExtAudiencePackage.GroupId
                ,MaterialExtAudiencePackage.GroupName
                ,MaterialExtAudiencePackage.CreateTime
                ,MaterialExtAudiencePackage.GroupTypeDesc

            };

            WhereBuilder vWhere = new WhereBuilder();
            vWhere.And(MaterialExtAudiencePackage.GroupStatus == 3);
            if(a != null && a.Count != 0)
            {
                vWhere.And(MaterialExtAudiencePackage.GroupId != a.Select(c=>c.Key).ToArray());
            }
            var vLoad = MaterialExtAudiencePackage.Select(vQuery);

            vLoad.WhereBuilder = vWhere;
            // The reader targets a table index derived from AccountId. A null read result gives an
            // empty list, not an exception here.
            IEnumerable<DataReaderItem> vList = vLoad.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, AccountId))?.Read();
            if (vList == null)
            {
                return new List<GridAudienceItem>();
            }
            else
            {
                foreach (var item in vList)
                {
                    GridAudienceItem vData = new GridAudienceItem();
                    // GroupId is read as a string and converted to long. The chip keys built from
                    // AudienceId are the text form of that number.
                    vData.AudienceId = ((string)item[MaterialExtAudiencePackage.GroupId]).ToLong();
                    vData.AudienceType = item[MaterialExtAudiencePackage.GroupTypeDesc].ToString();
                    vData.AudienceName = (item[MaterialExtAudiencePackage.GroupName].ToString());
                    // CreateTime is normalized to "yyyy-MM-dd HH:mm:ss" text, so the grid's text
                    // sort on this column follows time order.
                    vData.CreateTime = item[MaterialExtAudiencePackage.CreateTime].ToStr().ToDateTime().ToString("yyyy-MM-dd HH:mm:ss");
                    vDatas.Add(vData);
                }
                return vDatas;
            }
        }

        /// <summary>
        /// Turns the cached shop crowds for account a into union box items. It returns the
        /// _DataList field itself, so the union box is bound to the same list that later selection
        /// lookups search.
        /// </summary>
        private List<KeyValueUnionItem> SetBasedata(long a)
        {
            _DataList.Clear();
            var vValue = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(a);
            if (vValue == null)
            {
                // _DataList has already been cleared at this point, so a missing cache leaves both
                // the union box and later lookups with no shop crowds.
                return new List<KeyValueUnionItem>();
            }
            List<ShopCrowd> vSources = new List<ShopCrowd>();
            foreach (var item in vValue)
            {
                // Each cache entry overwrites both shopCrowdType and vSources. Only the last entry
                // enumerated decides the type and the list, and GetValue later uses that type to
                // choose EldsIDs or TradeIDs.
                this.shopCrowdType = item.Key;
                vSources = item.Value.Deserialize<List<ShopCrowd>>();
            }
            foreach (var item in vSources)
            {
                KeyValueUnionItem vData = new KeyValueUnionItem();
                vData.Key = item.CrowdId.ToString();
                vData.Value = item.CrowdName;
                // A ParentId of 0 becomes Parent "". GetKeys skips "" parents, so these items are
                // the roots where its ancestor search stops.
                if(item.ParentId != 0)
                {
                    vData.Parent = item.ParentId.ToString();
                }
                else
                {
                    vData.Parent = "";
                }
                // Items are appended to _DataList, which is cleared at the start of each call.
                // SetValue appends to the same list as well.
                _DataList.Add(vData);
            }
            return _DataList;
        }

        /// <summary>
        /// Sets the crowd-type item text from msubject: 7 gives only "人群包", -1 gives both kinds,
        /// and any other value gives only "店铺人群".
        /// </summary>
        public void SetTypeBySub(int msubject)
        {
            if (msubject == 7)
            {
                JwGroupBox_Crowds.ItemsText = "人群包";
                
            }
            else if (msubject == -1)
            {
                JwGroupBox_Crowds.ItemsText = "人群包/店铺人群";
                
            }
            else
            {
                JwGroupBox_Crowds.ItemsText = "店铺人群";
            }
        }

        /// <summary>
        /// Builds the key set for the selected-items tree by collecting every ancestor of the given
        /// keys. It recurses on the parents it finds, then adds the keys themselves. Example: a
        /// level-2 item with key "30", parent "20" and grandparent "10" gives {"20", "10", "30"}.
        /// When no non-empty parent is found, the given keys themselves are returned, so a list
        /// made only of top-level keys (Parent "") comes back as it is.
        /// </summary>
        public List<string> GetKeys(List<KeyValueUnionItem> datas, List<string> keys)
        {
            //datas 原本的集合
            //这里筛选出 传入的list

            HashSet<string> uniqueKeys = new HashSet<string>();


            //找到keys的父级
            List<string> parentKeys = datas.FindAll(_ => keys.Contains(_.Key)).Select(_ => _.Parent).ToList();


            //开始递归 钻头找父级
            if (parentKeys != null && parentKeys.Count > 0)
            {
                // Only non-empty, non-null parents go into uniqueKeys. Input keys that are missing
                // from datas add no parent at all. When no input key is in datas, parentKeys is
                // empty and the method returns an empty list.
                foreach (var parentIndex in parentKeys)
                {
                    //排除不存在的
                    if (parentIndex == "")
                    {
                        continue;
                    }

                    if (parentIndex != null)
                    {
                        uniqueKeys.Add(parentIndex);
                    }

                }

                //parentKeys  继续找父级   earch for parent elements
                if (uniqueKeys.Count > 0)
                {
                    // The recursion climbs one level per call and stops when every parent found is
                    // "". That deepest call returns its own keys, and each caller merges them with
                    // its parents and its own keys.
                    foreach (var item in GetKeys(datas, uniqueKeys.ToList()))
                    {
                        uniqueKeys.Add(item);
                    }

                    //最近要找下级       returns to the child element
                    foreach (var item in keys)
                    {
                        uniqueKeys.Add(item);
                    }
                }
                else
                {
                    // The keys are all roots here, so they are returned as given with duplicates
                    // removed; keys missing from datas are kept on this path.
                    return keys.Distinct().ToList();
                }
            }

            return uniqueKeys.ToList();
        }

        private bool _isGridSelected;

        private long _accountId;

        /// <summary>
        /// Chip data for the crowd package select box. Every grid selection change, chip delete,
        /// clear and SetValue call rebuilds or edits it.
        /// </summary>
        List<KeyValueItem> _selectedCrowds;

        /// <summary>
        /// Flat list of every known shop crowd, bound to the union box and searched by key to map
        /// GetKeys results back to items.
        /// </summary>
        public List<KeyValueUnionItem> _DataList;
        private long AccountId { get=>_accountId; set=>_accountId=value; }

      

        /// <summary>
        /// Items shown in the selected-items tree: the chosen shop crowds plus all their ancestors.
        /// </summary>
        private List<KeyValueUnionItem> _selectedShopCrowds;
        /// <summary>
        /// Decides whether GetValue writes the shop crowd ids to EldsIDs or to TradeIDs. It is set
        /// by SetBasedata and by the ElIds and TrIds branches of SetValue.
        /// </summary>
        public ShopCrowdType shopCrowdType { get; set; }

        /// <summary>
        /// Raised with the selected type key whenever the type group box changes.
        /// </summary>
        public event Action<int> CrowdSelectionChanged;

        /// <summary>
        /// Keys to leave out of the grid. It is set by GetExclude and read by each later grid
        /// refresh.
        /// </summary>
        private List<KeyValueItem> _excludeCrowds;
        public event Action<List<KeyValueItem>> sCrowdSelectionChanged;

        private readonly Result<TargetCrowdPackage> _result;

        public Result<TargetCrowdPackage> Result => _result;

        public void SetAccountId(long accountId)
        {
            this.AccountId = accountId;
        }

        /// <summary>
        /// Shows a count in the description, for example curNum 3 gives "已选择3个人群包".
        /// </summary>
        public void SetShow(int curNum)
        {
            SetDesc("已选择" + curNum.ToString() + "个人群包");
        }

        /// <summary>
        /// Type key 0 yields success with an empty package. Otherwise each selected crowd type
        /// fills its own field of the package, and a type that is not selected leaves its field
        /// unset.
        /// </summary>
        public Result<TargetCrowdPackage> GetValue()
        {
            TargetCrowdPackage vPackage = new TargetCrowdPackage();
            //
            var vSelectedKey = JwGroupBox_Type.GetSelectedKey<int>();
            //
            if (vSelectedKey == 0)
            {
                return this.Result.Success(new TargetCrowdPackage());
            }
            //人群包=1
            //店铺人群=2
            var vSelectedItems = JwGroupBox_Crowds.GetSelectedItems();
            foreach (var item in vSelectedItems)
            {
                if (item.Key == "1")
                {
                    // The ids come from the chips rather than the grid. For example, chips with
                    // keys "101" and "202" give CrowdIDs "101,202", and no chips give "".
                    var vTextValues = JwSelectBox_Crowds.GetItems();
                    List<long> vValues = new List<long>();
                    foreach (var vTextValue in vTextValues)
                    {
                        long vValue = vTextValue.Key.ToLong();
                        vValues.Add(vValue);
                    }
                    vPackage.CrowdIDs = String.Join(",", vValues);
                }
                else if(item.Key == "2")
                {
                    // Only the tree items returned by GetDataList(2) are sent, so ancestors added
                    // by GetKeys are not sent. The ids are collected only when the account has an
                    // entry in BaiduFeedShopCrowds; without one, the chosen field gets "".
                    var vTextValues = this.JwUnionBoxSelectedTree_ShopCrowds.GetDataList(2);
                    List<long> vTextValues2 = new List<long>();
                    if (BaiduFeedEnumManager.BaiduFeedShopCrowds.TryGetValue(AccountId, out Dictionary<ShopCrowdType, string> shopCrowds))
                    {
                        if(vTextValues != null)
                        {
                            foreach (var vTextValue in vTextValues)
                            {
                                vTextValues2.Add(vTextValue.Key.ToLong());
                            }
                        }
                    }

                    if (shopCrowdType == ShopCrowdType.Elds)
                    {
                        vPackage.EldsIDs = String.Join(",", vTextValues2);
                    }
                    else
                    {
                        vPackage.TradeIDs = String.Join(",", vTextValues2);
                    }
                }
            }
            return this.Result.Success(vPackage);
        }

        /// <summary>
        /// Restores the control from a saved package. Both selections are emptied first. Any
        /// non-empty id list then selects type key -1, and each kind with a non-zero first id turns
        /// on its crowd type and rebuilds its selection.
        /// </summary>
        public void SetValue(TargetCrowdPackage data)
        {
            _selectedCrowds.Clear();
            _selectedShopCrowds.Clear();
            if ((data.ElIds != null && data.ElIds.Count != 0) 
                || (data.TrIds != null && data.TrIds.Count != 0) 
                || (data.CrIds != null && data.CrIds.Count != 0))
            {
                JwGroupBox_Type.SetSelectedByKey(-1);
                //如果有值
                //然后先判断 然后参数 选项
                //先考虑人群包
                if (data.CrIds != null && data.CrIds.Count != 0 && data.CrIds[0] != 0)
                {
                    //默认先选中
                    var vKeys = JwGroupBox_Crowds.GetSelectedKeys<int>();
                    // The type key is added to whatever is already selected, so restoring both
                    // kinds keeps both crowd types on, and Distinct stops a repeated key.
                    vKeys.Add(1);
                    JwGroupBox_Crowds.SetSelectedByKey(vKeys.Distinct().ToArray());
                    //这些值就是我们需要的
                    var audiences = LoadAudiencePackages(null);
                    foreach (var _aid in data.CrIds)
                    {
                        KeyValueItem item = new KeyValueItem();
                        item.Key = _aid.ToString();
                        item.Tag = _aid;
                        var find = audiences.Find(c => c.AudienceId.Equals(_aid));
                        if(find != null)
                        {
                            item.Value = find.AudienceName;
                        }
                        else
                        {
                            item.Value = item.Key;
                        }
                        _selectedCrowds.Add(item);
                    }
                    sCrowdSelectionChanged?.Invoke(_selectedCrowds.ToList());
                }

                //老客户  如果有值
                if (data.ElIds != null && data.ElIds.Count != 0 && data.ElIds[0] != 0)
                {
                    // Elds is set before the tree is rebuilt, so GetValue writes these ids back to
                    // EldsIDs unless the TrIds branch below runs after it.
                    shopCrowdType = ShopCrowdType.Elds;
                    var vKeys = JwGroupBox_Crowds.GetSelectedKeys<int>();
                    vKeys.Add(2);
                    JwGroupBox_Crowds.SetSelectedByKey(vKeys.Distinct().ToArray());
                    //获取你老客key相对应的value
                    var vValue = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(AccountId);
                    if (vValue == null)
                    {
                        // With no shop crowd cache, the method refreshes listeners and the select
                        // box with any restored crowd package chips, then returns early.
                        sCrowdSelectionChanged?.Invoke(_selectedCrowds);
                        JwSelectBox_Crowds.SetDataSource(_selectedCrowds);
                        return;
                    }
                    List<ShopCrowd> vSourceItems = new List<ShopCrowd>();
                    foreach (var item in vValue)
                    {
                        vSourceItems = item.Value.Deserialize<List<ShopCrowd>>();
                    }
                    foreach (var item in vSourceItems)
                    {
                        KeyValueUnionItem vData = new KeyValueUnionItem();
                        vData.Key = item.CrowdId.ToString();
                        vData.Value = item.CrowdName;
                        if (item.ParentId != 0)
                        {
                            vData.Parent = item.ParentId.ToString();
                        }
                        else
                        {
                            vData.Parent = "";
                        }
                        // These items are appended to _DataList without clearing it. If the same
                        // crowd is already present, the Find calls below use the first entry that
                        // has the key.
                        _DataList.Add(vData);
                    }

                    var keys2 = GetKeys(_DataList, data.ElIds.Select(x => x.ToString()).ToList());
                    _selectedShopCrowds.AddRange(keys2.Select(_ => _DataList.Find(c => c.Key == _)).ToList());
                    // Ids missing from _DataList map to null items. Those nulls are dropped here
                    // before the tree is bound.
                    _selectedShopCrowds = _selectedShopCrowds.FindAll(c => c != null);

                    JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_selectedShopCrowds);
                }

                //新客户如果有值
                if (data.TrIds != null && data.TrIds.Count != 0 && data.TrIds[0] != 0)
                {
                    // This block runs after the ElIds one. When both lists have values,
                    // shopCrowdType ends as Trade and the combined tree goes to TradeIDs in
                    // GetValue.
                    shopCrowdType = ShopCrowdType.Trade;
                    var vKeys = JwGroupBox_Crowds.GetSelectedKeys<int>();
                    vKeys.Add(2);
                    JwGroupBox_Crowds.SetSelectedByKey(vKeys.Distinct().ToArray());
                    var vValue = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(AccountId);
                    if (vValue == null)
                    {
                        // Same early exit as in the ElIds branch. A tree already bound by that
                        // branch stays in place.
                        sCrowdSelectionChanged?.Invoke(_selectedCrowds);
                        JwSelectBox_Crowds.SetDataSource(_selectedCrowds);
                        return;
                    }
                    List<ShopCrowd> vSourceItems = new List<ShopCrowd>();
                    foreach (var item in vValue)
                    {
                        vSourceItems = item.Value.Deserialize<List<ShopCrowd>>();
                    }
                    foreach (var item in vSourceItems)
                    {
                        KeyValueUnionItem vData = new KeyValueUnionItem();
                        vData.Key = item.CrowdId.ToString();
                        vData.Value = item.CrowdName;
                        if (item.ParentId != 0)
                        {
                            vData.Parent = item.ParentId.ToString();
                        }
                        else
                        {
                            vData.Parent = "";
                        }
                        _DataList.Add(vData);
                    }

                    var keys2 = GetKeys(_DataList, data.TrIds.Select(x => x.ToString()).ToList());
                    _selectedShopCrowds.AddRange(keys2.Select(_ => _DataList.Find(c => c.Key == _)).ToList());
                    _selectedShopCrowds = _selectedShopCrowds.FindAll(c => c !=null);

                    JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_selectedShopCrowds);
                }
            }
            else
            {
                JwGroupBox_Type.SetSelectedByKey(0);
            }

            // Final refresh of listeners and chips. It also runs when the package was empty and
            // the type was reset to key 0.
            sCrowdSelectionChanged?.Invoke(_selectedCrowds);
            JwSelectBox_Crowds.SetDataSource(_selectedCrowds);
        }

        /// <summary>
        /// Routes the popup's result filtering through GetValue, so both paths give the same
        /// package.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
