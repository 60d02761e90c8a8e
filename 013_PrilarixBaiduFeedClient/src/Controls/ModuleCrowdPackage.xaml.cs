/*
 * Lets the user pick crowd packages for ad targeting and converts the picks to and from a
 * TargetCrowdPackage. A type selector switches between key 0, which targets no crowds, and a mode
 * where JwGroupBox_Crowds ticks one or both sources: key "1" for custom audiences and any other
 * key for system crowds. Custom audiences come from the Audiences dialog into _GridAudienceItems,
 * and sCrowdSelectionChanged is raised after each change. System crowds come from the
 * ShopCrowdModel dialog into _KvUnionItems, which GetKeys expands with every ancestor so the tree
 * can show full paths. GetValue reads the controls into comma-joined id strings, and SetValue
 * clears both lists and rebuilds them from stored ids; both depend on _accId, so the account must
 * be set first.
 */
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Inside the namespace so that the table property (MaterialExtAudiencePackage) wins over the table type.
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// ModuleCrowdPackage.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCrowdPackage : UserControlPopup, IResultFilter<TargetCrowdPackage>
    {
        #region 属性参数
        /// <summary>
        /// 账户ID
        /// </summary>
        long _accId = 0;

        /// <summary>
        /// 人群包数据：
        /// 1 : 自定义人群数据
        /// </summary>
        List<KeyValueItem> _GridAudienceItems = new List<KeyValueItem>();


        /// <summary>
        /// 关键词数据：
        /// </summary>
        List<KeyValueItem> _GridCwords = new List<KeyValueItem>();

        /// <summary>
        /// 类型改变的委托
        /// </summary>
        public event Action<int> CrowdSelectionChanged;

        /// <summary>
        /// 地图加路径数据集
        /// </summary>
        List<KeyValueUnionItem> _KvUnionItems = new List<KeyValueUnionItem>();

        /// <summary>
        /// 是自定义还是系统
        /// </summary>
        public ShopCrowdType shopCrowdType { get; set; }

        /// <summary>
        /// 人群改变的委托
        /// </summary>
        public event Action<List<KeyValueItem>> sCrowdSelectionChanged;


        /// <summary>
        ///  结果集
        /// </summary>
        readonly Result<TargetCrowdPackage> _result = new Result<TargetCrowdPackage>();
        #endregion



        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aAccId"> 账户ID</param>
        public ModuleCrowdPackage(long aAccId) : this()
        {
            // Runs after the chained parameterless constructor has already called
            // InitializeComponent and Init; the handlers read _accId only when they fire, so it is
            // set before any dialog or lookup uses it.
            _accId = aAccId;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModuleCrowdPackage()
        {
            this.InitializeComponent();
            // Init must come after InitializeComponent because it subscribes to the named controls
            // that InitializeComponent creates.
            Init();
        }
        #endregion



        #region 功能函数
        /// <summary>
        /// 界面绑定函数
        /// </summary>
        void Init()
        {
            JwGroupBox_Type.SelectionChanged += JwGroupBox_Type_SelectionChanged;
            // Multiple selection lets the custom and system sources be ticked together; the
            // selection handler and GetValue both handle one or two ticked items.
            JwGroupBox_Crowds.SelectionMode = SelectionMode.Multiple;
            JwSelectBox_Crowds.DeleteItem += JwSelectBox_Crowds_DeleteItem;
            JwButton_Crowds_Add.Click += JwButton_Crowds_Add_Click;
            JwGroupBox_Crowds.SelectionChanged += JwGroupBox_Crowds_SelectionChanged;
            JwButton_Crowds_clect.Click += JwButton_Crowds_clect_delete;
            JwButton_eldscrowds_Add.Click += JwButton_eldscrowds_Add_Click;
            JwButton_eldscrowds_clect.Click += JwButton_eldscrowds_clect_Click;
            // Deleting a node in the system tree prunes _KvUnionItems through
            // JwButton_eldscrowds_deleted.
            JwUnionBoxSelectedTree_ShopCrowds.Deleted += JwButton_eldscrowds_deleted;
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="a"></param>
        private void JwButton_eldscrowds_deleted(KeyValueUnionItem a)
        {
            // Pruning goes two levels down. For example, if A is the parent of B and B is the
            // parent of C, deleting A removes A, then B, then C; a node below C stays in the list.
            this._KvUnionItems.Remove(a);
            List<KeyValueUnionItem> keyValueUnionItems = _KvUnionItems.FindAll(i => i.Parent == a.Key);
            List<KeyValueUnionItem> DeList = new List<KeyValueUnionItem>();

            foreach (KeyValueUnionItem item in keyValueUnionItems)
            {
                this._KvUnionItems.Remove(item);
                // Children are found from a separate list, so removing them inside this loop does
                // not change the list being iterated. Grandchildren are gathered into DeList and
                // removed afterwards.
                DeList.AddRange(this._KvUnionItems.FindAll(i => i.Parent == item.Key));
            }

            foreach (KeyValueUnionItem item in DeList)
            {
                this._KvUnionItems.Remove(item);
            }
            // Rebinding the tree makes it show the pruned list.
            JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_KvUnionItems);
        }

        /// <summary>
        /// 清空系统数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_eldscrowds_clect_Click(object sender, RoutedEventArgs e)
        {
            // Only the system crowd list is cleared; the custom audiences and shopCrowdType keep
            // their values.
            this._KvUnionItems.Clear();
            JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_KvUnionItems);
        }

        /// <summary>
        /// 系统步骤触发事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_eldscrowds_Add_Click(object a, RoutedEventArgs b)
        {
            ShopCrowdModel win = new ShopCrowdModel(this._accId);
            // Result is read only when the dialog returns true.
            if (ShellWindow.PopupShowDialog("选择系统人群包", win, Window.GetWindow(this)))
            {
                if (win.Result.State == ResultState.Success)
                {
                    // After the loop, shopCrowdType holds the key of the last entry in
                    // Result.Data, and only that entry's selection is added below.
                    foreach (KeyValuePair<ShopCrowdType, List<KeyValueUnionItem>> msg in win.Result.Data)
                    {
                        this.shopCrowdType = msg.Key;
                    }

                    // GetKeys widens the picked keys to include all their ancestors within the
                    // dialog's full list. Picking a leaf C under B under A yields A, B and C.
                    List<string> list = GetKeys(win._DataList, win.Result.Data[this.shopCrowdType].Select(i => i.Key).ToList());

                    // Keys already in _KvUnionItems are skipped, so repeating a pick adds nothing.
                    // A key that cannot be found in _DataList resolves to null.
                    this._KvUnionItems.AddRange(list.Where(_ => !this._KvUnionItems.Exists(c => c.Key == _)).Select(_ => win._DataList.Find(c => c.Key == _)).ToList());
                    // Removes the nulls produced above by assigning a new filtered list.
                    this._KvUnionItems = this._KvUnionItems.FindAll(i => i !=null);
                    JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_KvUnionItems);
                }
            }

        }

        /// <summary>
        /// 选中事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwGroupBox_Crowds_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            // Two ticked items mean both sources, so both input panels are shown.
            List<KeyValueItem> TModels = JwGroupBox_Crowds.GetSelectedItems();

            if (TModels.Count == 2)
            {
                StackPanel_eldscrowds.Visibility = Visibility.Visible;
                StackPanel_Crowds.Visibility = Visibility.Visible;
                return;
            }

            if (TModels.Count == 0)
            {
                StackPanel_eldscrowds.Visibility = Visibility.Collapsed;
                StackPanel_Crowds.Visibility = Visibility.Collapsed;
                return;
            }

            // With a single ticked item, key "1" shows the custom audience panel and any other key
            // shows the system crowd panel.
            if (TModels[0].Key == "1")
            {
                StackPanel_Crowds.Visibility = Visibility.Visible;
                StackPanel_eldscrowds.Visibility = Visibility.Collapsed;
                return;
            }

            StackPanel_eldscrowds.Visibility = Visibility.Visible;
            StackPanel_Crowds.Visibility = Visibility.Collapsed;

        }

        /// <summary>
        /// 清空自定义数据
        /// </summary>
        public void JwButton_Crowds_clect_delete(object sender, RoutedEventArgs e)
        {
            // Subscribers get the emptied list through ToList, which is a new list object, so
            // later edits to the field do not reach them.
            _GridAudienceItems.Clear();

            sCrowdSelectionChanged?.Invoke(_GridAudienceItems.ToList());

            JwSelectBox_Crowds.SetDataSource(_GridAudienceItems);
        }

        /// <summary>
        /// 发起弹窗请求选择数据
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        void JwButton_Crowds_Add_Click(object a, RoutedEventArgs b)
        {
            try
            {
                /// 传值数据
                Audiences audiences = new Audiences(_accId);
                // Passes the list last stored by GetCwords to the dialog.
                audiences.GetCrowds(this._GridCwords);

                /// 弹窗
                if (ShellWindow.PopupShowDialog("选择人群包", audiences, Window.GetWindow(this)))
                {
                        //// 重复数据检查
                        foreach (GridAudienceItem _GridItem in audiences.Result.Data)
                        {
                            // Duplicates are found by the AudienceId string key. If audience 101
                            // is already listed, picking it again adds nothing and keeps the
                            // existing entry's name and Tag.
                            if (_GridAudienceItems.Find(c => c.Key == _GridItem.AudienceId.ToString()) == null)
                            {
                                _GridAudienceItems.Add(new KeyValueItem()
                                {
                                    Key = _GridItem.AudienceId.ToString(),
                                    Value = _GridItem.AudienceName,
                                    Tag = _GridItem
                                });
                            }
                        
                    }

                    sCrowdSelectionChanged?.Invoke(_GridAudienceItems.ToList());

                    /// 绑定下拉数据，当前选中数据
                    JwSelectBox_Crowds.SetDataSource(_GridAudienceItems);
                }
            }
            catch (Exception e)
            {
                // The error is logged and not rethrown. Items added before the failure stay in
                // _GridAudienceItems.
                LogHelper.Log.Error("模块组合-系统判断-选择人群包出错", e);
            }
        }

        /// <summary>
        /// 移除执行数据缓存中数据删除回调
        /// </summary>
        /// <param name="select"></param>
        /// <param name="selectBoxItem"></param>
        void JwSelectBox_Crowds_DeleteItem(JwSelectBox select, JwSelectBoxItem selectBoxItem)
        {
            // Matches on the select box item's key. If no entry has that key, nothing is removed
            // and no event is raised.
            var tmp = _GridAudienceItems.Find(c => c.Key == selectBoxItem.Key);

            if (tmp != null)
            {
                _GridAudienceItems.Remove(tmp);

                sCrowdSelectionChanged?.Invoke(_GridAudienceItems.ToList());
            }
        }


        /// <summary>
        /// 类型切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwGroupBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 hides the crowd source selector and both panels, so nothing can be picked in
            // that mode.
            int key = JwGroupBox_Type.GetSelectedKey<int>();

            if (key == 0)
            {
                this.StackPanel_eldscrowds.Visibility = Visibility.Collapsed;
                this.StackPanel_Crowds.Visibility = Visibility.Collapsed;
                this.JwGroupBox_Crowds.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_Crowds.Visibility = Visibility.Visible;
                this.JwGroupBox_Crowds.SetSelectedByKey();
            }

            // The selected key is raised to listeners in both branches.
            CrowdSelectionChanged?.Invoke(key);
        }

        /// <summary>
        /// 获取账户ID
        /// </summary>
        /// <param name="aAccId">账户ID</param>
        public void GetAccId(long aAccId)
        {
            // Only stores the id, just as SetAccountId does.
            _accId = aAccId;
        }

        /// <summary>
        /// 获取人群包页面传值
        /// </summary>
        /// <param name="_cwords">人群包数据</param>
        public void GetCwords(List<KeyValueItem> _cwords)
        {
            //加入到页面缓存中
            this._GridCwords = _cwords;
        }

        /// <summary>
        /// 投放人群包切换展示
        /// </summary>
        /// <param name="obj"></param>
        public void SetJwGroupBoxAudiences(int obj)
        {
            // 0 shows the whole-product text; any other value shows the multi-package text.
            if (obj == 0)
            {
                this.JwGroupBox_Type.ItemsText = "投放整体产品";
            }
            else
            {
                this.JwGroupBox_Type.ItemsText = "多人群包组合投放";
            }
        }

        /// <summary>
        /// 从数据库读取人群包数据
        /// </summary>
        /// <returns></returns>
        List<GridAudienceItem> GetTestGridAudienceItems()
        {
            // Loads audience packages from the database; SetValue uses them to show names for
            // stored custom audience ids.
            List<GridAudienceItem> gridAudienceItems = new List<GridAudienceItem>();

            SqlColumn[] sqlColumns = new SqlColumn[]
            {
                MaterialExtAudiencePackage.GroupId,
                MaterialExtAudiencePackage.GroupName,
                MaterialExtAudiencePackage.CreateTime,
                MaterialExtAudiencePackage.GroupTypeDesc,

            };

            WhereBuilder whereBuilder = new WhereBuilder();
            // Only rows whose GroupStatus equals 3 are read.
            whereBuilder.And(MaterialExtAudiencePackage.GroupStatus == 3);
            var command = MaterialExtAudiencePackage.Select(sqlColumns);
            command.WhereBuilder = whereBuilder;
            // The table index is chosen from the account id. If the reader returns nothing, an
            // empty list is returned.
            var dataTable = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(DbUserType.BaiduUser, _accId))?.Read();
            if (dataTable == null)
            {
                return new List<GridAudienceItem>();
            }
            foreach (DataReaderItem dr in dataTable)
            {
                GridAudienceItem gridAudienceItem = new GridAudienceItem()
                {
                    /// 基础数据
                    AudienceId = MyConvert.ToLong((string)dr[MaterialExtAudiencePackage.GroupId], 0),
                    AudienceType = dr[MaterialExtAudiencePackage.GroupTypeDesc].ToString(),
                    AudienceName = dr[MaterialExtAudiencePackage.GroupName].ToString(),
                    /// 创建时间
                    CreateTime = (MyConvert.ToDateTime((string)dr[MaterialExtAudiencePackage.CreateTime])).ToString("yyyy-MM")
                };
                gridAudienceItems.Add(gridAudienceItem);
            }
            return gridAudienceItems;
        }

        /// <summary>
        /// 获取所有父类的
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="keys"></param>
        /// <returns></returns>
        public List<string> GetKeys(List<KeyValueUnionItem> datas, List<string> keys)
        {
            // Returns the given keys together with all their ancestors, found by walking Parent
            // links recursively. For example, with A (parent "0"), B (parent A) and C (parent B),
            // keys [C] give parents {B}. The call on [B] gives {A}. The call on [A] finds only the
            // root "0" and returns [A]. The results are then merged back up into {A, B, C}.
            HashSet<string> sets = new HashSet<string>();

            // Keys that match no item in datas add no parents. If no key matches, the method
            // returns an empty list and the input keys are dropped.
            List<string> parents = datas.FindAll(a=> keys.Contains(a.Key)).Select(a => a.Parent).ToList();

            if (parents == null || parents.Count <= 0)
            {
                return sets.ToList();
            }

            foreach (var a in parents)
            {
                // A parent of "0" or null marks the top of a chain, so it is not treated as an
                // ancestor.
                if (a == "0" || a == null)
                {
                    continue;
                }

                sets.Add(a);
            }

            // When every matched item sits at the root, the input keys themselves are returned.
            if (sets.Count <= 0)
            {
                return keys.Distinct().ToList();
            }


            // The recursion works up one level per call until every parent found is a root.
            var pars = GetKeys(datas, sets.ToList());

            foreach (var p in pars)
            {
                sets.Add(p);
            }

            // The original keys are added last, so each level of the result has both the ancestors
            // and the keys it was given.
            foreach (var k in keys)
            {
                sets.Add(k);
            }

            return sets.ToList();

        }

        #endregion

        #region Interface 实现接口

        #region IParam 设置参数
        /// <summary>
        /// 映射结果集
        /// </summary>
        public Result<TargetCrowdPackage> Result => _result;


        /// <summary>
        /// 设置账户ID
        /// </summary>
        /// <param name="accountId">账户ID</param>
        public void SetAccountId(long accountId)
        {
            _accId = accountId;
        }

        /// <summary>
        /// 展示几个人群包
        /// </summary>
        /// <param name="curNum"> 人群数量</param>
        public void SetShow(int curNum)
        {
            // Shows "已选N个人群包" in the control's description, with N being curNum.
            SetDesc("已选" + curNum.ToString() + "个人群包");
        }
        #endregion

        #region IResult 获取结果
        /// <summary>
        /// 获取参数数据,只有基础列表里面有返回值。
        /// </summary>
        /// <returns>人群包结果</returns>
        /// 
        public Result<TargetCrowdPackage> GetValue()
        {
            /// 人群包模型
            TargetCrowdPackage adGroupCrowdInstance = new TargetCrowdPackage();

            // With type 0, an empty package is returned and both lists are ignored.
            int numType = JwGroupBox_Type.GetSelectedKey<int>();
            if (numType == 0)
            {
                return this.Result.Success(new TargetCrowdPackage());
            }
            else
            {

                // Each ticked source fills its own field. A source that is not ticked leaves its
                // field unset, even if its list still holds items.
                foreach (KeyValueItem kv in JwGroupBox_Crowds.GetSelectedItems())
                {
                    switch (kv.Key)
                    {
                        case "1":
                            // Ids are read from the select box's current items rather than from
                            // _GridAudienceItems. A key that is not numeric becomes 0.
                            List<JwSelectBoxItem> items = this.JwSelectBox_Crowds.GetItems();
                            List<long> ids = new List<long>();
                            foreach (JwSelectBoxItem item in items)
                            {
                                long id = MyConvert.ToLong(item.Key, 0);
                                ids.Add(id);
                            }
                            // For example, items 101 and 202 give CrowdIDs "101,202".
                            adGroupCrowdInstance.CrowdIDs = string.Join(",", ids);
                            break;
                        default:
                            List<JwTreeViewItemV2> jwTreeViewItemV2s = this.JwUnionBoxSelectedTree_ShopCrowds.GetDataList(2);
                            List<long> ls = new List<long>();
                            // Tree ids are collected only if the account has an entry in
                            // BaiduFeedShopCrowds and the tree returned a list. Otherwise ls stays
                            // empty and the chosen field is set to an empty string.
                            if (BaiduFeedEnumManager.BaiduFeedShopCrowds.TryGetValue(_accId, out Dictionary<ShopCrowdType, string> jsonvalues) && jwTreeViewItemV2s != null)
                            {
                                foreach (JwTreeViewItemV2 keyValue in jwTreeViewItemV2s)
                                {
                                    ls.Add(MyConvert.ToLong(keyValue.Key,0));
                                }
                            }
                            // shopCrowdType decides where the tree ids go: ELDSCROWDS fills
                            // EldsIDs, and any other value fills TradeIDs.
                            if (shopCrowdType == ShopCrowdType.ELDSCROWDS)
                            {
                                adGroupCrowdInstance.EldsIDs =string.Join(",", ls);
                            }
                            else
                            {
                                adGroupCrowdInstance.TradeIDs = string.Join(",", ls); 
                            }
                            break;

                    }
                }

                return this.Result.Success(adGroupCrowdInstance);
            }
        }

        /// <summary>
        /// 根据视图修改筛选框文字
        /// </summary>
        /// <param name="msubject">所选人群包的属性，目前是自定义和系统用户</param>
        public void SetTypeBySub(int msubject)
        {
            // 7 and -1 each get their own prompt; every other value gets the system crowd prompt.
            if (msubject == 7)
            {
                this.JwGroupBox_Crowds.ItemsText = "输入人群，选中自定义人群投放";
            }
            else if (msubject == -1)
            {
                this.JwGroupBox_Crowds.ItemsText = "自定义人群不支持批量设置";
            }
            else
            {
                this.JwGroupBox_Crowds.ItemsText = "输入人群，选中系统人群投放";
            }
        }
        ///<summary>
        ///向界面赋值,此函数目前只负责系统与自定义，其他属性全部在模块组合界面完成赋值
        /// </summary>
        public void SetValue(TargetCrowdPackage data)
        {
            // Clears and rebinds everything first, so values from an earlier SetValue or from
            // dialog picks do not carry over.
            this._KvUnionItems.Clear();
            this._GridAudienceItems.Clear();
            this.JwGroupBox_Crowds.SetSelectedByKey();
            this.JwSelectBox_Crowds.SetDataSource(_GridAudienceItems);
            JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_KvUnionItems);
            // When all three id lists are null or empty, the type is set to 0 and nothing else is
            // loaded.
            if ((data.ElIds == null || data.ElIds.Count == 0) && (data.TrIds == null || data.TrIds.Count == 0) && (data.CrIds == null || data.CrIds.Count == 0))
            {
                this.JwGroupBox_Type.SetSelectedByKey(0);
                return;
            }
            this.JwGroupBox_Type.SetSelectedByKey(-1);
            // A non-null CrIds ticks source 1 even when it is empty. The new key is merged with
            // the already ticked keys, and Distinct avoids listing it twice.
            if (data.CrIds != null)
            {
                List<int> ints = this.JwGroupBox_Crowds.GetSelectedKeys<int>();
                ints.Add(1);
                this.JwGroupBox_Crowds.SetSelectedByKey(ints.Distinct().ToArray());
                // The database is queried once, and each id is looked up in the result. An id with
                // no matching row shows the id itself as its text.
                List<GridAudienceItem> audienceItems = this.GetTestGridAudienceItems();
                foreach (long _ in data.CrIds)
                {
                    KeyValueItem key = new KeyValueItem();
                    key.Key = _.ToString();
                    // Tag holds the long id here, whereas the dialog path stores the whole
                    // GridAudienceItem in Tag.
                    key.Tag = _;
                    var m = audienceItems.Find(c => c.AudienceId.Equals(_));
                    if (m != null)
                    {
                        key.Value = m.AudienceName;
                    }
                    else
                    {
                        key.Value = key.Key;
                    }

                    _GridAudienceItems.Add(key);
                }
                // Unlike the other handlers, this passes the field list itself to subscribers, not
                // a copy.
                sCrowdSelectionChanged?.Invoke(this._GridAudienceItems);
                this.JwSelectBox_Crowds.SetDataSource(_GridAudienceItems);
            }

            if (data.ElIds != null)
            {
                // If TrIds is also non-empty, the block below changes shopCrowdType to TRADECROWD,
                // and that is the value GetValue uses for all tree ids.
                this.shopCrowdType = ShopCrowdType.ELDSCROWDS;
                List<int> ints = this.JwGroupBox_Crowds.GetSelectedKeys<int>();
                ints.Add(2);
                this.JwGroupBox_Crowds.SetSelectedByKey(ints.Distinct().ToArray());

                // A null cache result ends SetValue here, so the trade crowd block below is
                // skipped as well.
                Dictionary<ShopCrowdType, string> dic = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(_accId);
                if (dic == null) { return; }
                List<ShopCrowd> shopCrowds = new List<ShopCrowd>();
                // Only the entry for the ELDS crowd type is used.
                if (dic.TryGetValue(ShopCrowdType.ELDSCROWDS, out string crowdsJson))
                {
                    shopCrowds = MyJson.Deserialize<List<ShopCrowd>>(crowdsJson);
                }

                var _DataList = new List<KeyValueUnionItem>();

                foreach (ShopCrowd shopCrowd in shopCrowds)
                {
                    KeyValueUnionItem keyValueUnionItem = new KeyValueUnionItem();
                    keyValueUnionItem.Key = shopCrowd.CrowdId.ToString();
                    keyValueUnionItem.Value = shopCrowd.CrowdName;
                    // Parent "0" marks a root, which GetKeys treats as the end of a chain.
                    if (shopCrowd.ParentId !=0)
                    {
                        keyValueUnionItem.Parent = shopCrowd.ParentId.ToString();
                    }
                    else
                    {
                        keyValueUnionItem.Parent = "0";
                    }
                    _DataList.Add(keyValueUnionItem);
                }

                // Widens the stored ids with their ancestors so the tree shows full paths, the
                // same way the add dialog path does.
                List<string> kg = GetKeys(_DataList, data.ElIds.Select(i => i.ToString()).ToList());

                this._KvUnionItems.AddRange(kg.Select(_ => _DataList.Find(c => c.Key == _)));
                // Removes the nulls that come from ids or ancestors not found in the cached list.
                this._KvUnionItems = this._KvUnionItems.FindAll(i => i != null);
                JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_KvUnionItems);
            }

            // Unlike the ElIds block, this one also needs at least one id before it runs.
            if (data.TrIds != null && data.TrIds.Count > 0)
            {
                this.shopCrowdType = ShopCrowdType.TRADECROWD;
                List<int> ints = this.JwGroupBox_Crowds.GetSelectedKeys<int>();
                ints.Add(2);
                this.JwGroupBox_Crowds.SetSelectedByKey(ints.Distinct().ToArray());

                Dictionary<ShopCrowdType, string> dic = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(_accId);
                if (dic == null) { return; }
                List<ShopCrowd> shopCrowds = new List<ShopCrowd>();
                if (dic.TryGetValue(ShopCrowdType.TRADECROWD, out string crowdsJson))
                {
                    shopCrowds = MyJson.Deserialize<List<ShopCrowd>>(crowdsJson);
                }

                var _DataList = new List<KeyValueUnionItem>();

                foreach (ShopCrowd shopCrowd in shopCrowds)
                {
                    KeyValueUnionItem keyValueUnionItem = new KeyValueUnionItem();
                    keyValueUnionItem.Key = shopCrowd.CrowdId.ToString();
                    keyValueUnionItem.Value = shopCrowd.CrowdName;
                    if (shopCrowd.ParentId != 0)
                    {
                        keyValueUnionItem.Parent = shopCrowd.ParentId.ToString();
                    }
                    else
                    {
                        keyValueUnionItem.Parent = "0";
                    }
                    _DataList.Add(keyValueUnionItem);
                }

                List<string> kg = GetKeys(_DataList, data.TrIds.Select(i => i.ToString()).ToList());

                // Added after any ELDS items in the same list, so when both blocks run the tree
                // shows both sets.
                this._KvUnionItems.AddRange(kg.Select(_ => _DataList.Find(c => c.Key == _)));
                this._KvUnionItems = this._KvUnionItems.FindAll(i => i != null);
                JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(_KvUnionItems);
            }
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Returns the same result as GetValue.
            return GetValue();
        }


        #endregion


        #endregion
    }
}
