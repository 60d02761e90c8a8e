/*
 * A popup control for choosing audience packages to exclude. The chosen packages are kept in
 * _Child and shown in JwSelectBox_Exclude. The type selector decides whether exclusion applies:
 * key 0 hides the panel and makes GetValue return an empty package, and other keys show the panel.
 * The add button opens an Audiences dialog for the stored account id, seeded with _exclude, and
 * merges its picks into _Child, while clear and delete shrink the list. Each of these changes
 * raises sCrowdSelectionChanged with a copy of the list. SetValue rebuilds _Child from saved ids
 * and names each id from the account's stored package rows.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Inside the namespace so that the table properties (MaterialAudiencePackage, MaterialExtAudiencePackage) win over the table types.
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// ModuleExcludeCrowdPackage.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleExcludeCrowdPackage : UserControlPopup, IResultFilter<TargetCrowdPackage>
    {
        /// <summary>
        /// The account used by the dialog and the database lookup; it stays 0 until the
        /// constructor, GetAccId or SetAccountId sets it.
        /// </summary>
        private long _accountId = 0;

        public event Action<List<KeyValueItem>> sCrowdSelectionChanged;

        /// <summary>
        /// Items currently chosen for exclusion; listeners receive a copy made by ToList, so
        /// changes they make do not reach this list.
        /// </summary>
        List<KeyValueItem> _Child = new List<KeyValueItem>();
        /// <summary>
        /// Earlier choices handed to the Audiences dialog through GetCrowds; only GetExclude
        /// replaces it, and the dialog's results never do.
        /// </summary>
        List<KeyValueItem> _exclude = new List<KeyValueItem>();
        Result<TargetCrowdPackage> _Result=new Result<TargetCrowdPackage>();
        #region 构造函数
        /// <summary>
        /// Chains to the parameterless constructor, so the XAML and event wiring run before the
        /// account id is stored.
        /// </summary>
        public ModuleExcludeCrowdPackage(long aAccId) : this()
        {
            this._accountId = aAccId;
        }

        public ModuleExcludeCrowdPackage()
        {
            InitializeComponent();
            initControl();
        }
        #endregion

        #region 函数
        /// <summary>
        /// 初始化
        /// </summary>
        private void initControl()
        {
            // Starts hidden; SelectionChanged shows it once a non-zero key is selected.
            StackPanel_Audiences.Visibility = Visibility.Collapsed;
            JwGroupBox_Audiences.SelectionChanged += SelectionChanged;
            JwButton_exclude_clect.Click += JwButton_Exclude_clect_delete;
            JwSelectBox_Exclude.DeleteItem += DeleteItem;
            JwButton_Exclude_Add.Click += JwButton_Exclude_Add_Click;  //排除人群点击事件   
        }


        /// <summary>
        /// 排除人群  清空点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void JwButton_Exclude_clect_delete(object sender, RoutedEventArgs e)
        {
            // Listeners get their empty copy first, then the select box is rebound to the now
            // empty list.
            _Child.Clear();
            sCrowdSelectionChanged?.Invoke(_Child.ToList());
            JwSelectBox_Exclude.SetDataSource(_Child);
        }
        /// <summary>
        /// 排除人群  添加点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Exclude_Add_Click(object a, RoutedEventArgs b)
        {
            try
            {
                var wind = new Audiences(_accountId);
                wind.GetCrowds(_exclude);
                bool? isTrue = ShellWindow.PopupShowDialog("选择排除人群包", wind, Window.GetWindow(this));
                // A false or null dialog result leaves _Child, the event and the box untouched.
                if (isTrue == true)
                {
                    foreach (var c in wind.Result.Data)
                    {
                        var _GridItem = c;
                        // Items are matched by AudienceId as a string: picking package 12 twice
                        // adds one item, and an item already present keeps its earlier Value and
                        // Tag.
                        var exclude = _Child.Find(m => m.Key == _GridItem.AudienceId.ToString());
                        if (exclude == null)
                        {
                            _Child.Add(new KeyValueItem() { Key = _GridItem.AudienceId.ToString(), Value = _GridItem.AudienceName, Tag = _GridItem });
                        }
                    }
                    // Raised after any accepted dialog, even when every pick was already present.
                    sCrowdSelectionChanged?.Invoke(_Child.ToList());
                    JwSelectBox_Exclude.SetDataSource(_Child);
                }
            }
            catch (Exception ex)
            {
                // An exception while building or showing the dialog or while merging its data is
                // logged and swallowed; items already added stay in _Child, but the event is not
                // raised and the box is not rebound.
                LogHelper.Error("排除人群包数据错误", ex);
            }




        }

        /// <summary>
        /// 排除人群包删除
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void DeleteItem(JwSelectBox a, JwSelectBoxItem b)
        {
            var aKvItem = b;
            // Items are matched by Key only; an unknown key changes nothing and raises no event,
            // and the box is not rebound here.
            var subItem = _Child.Find(m => m.Key == aKvItem.Key);
            if (subItem != null)
            {
                _Child.Remove(subItem);
                sCrowdSelectionChanged?.Invoke(_Child.ToList());
            }
        }
        /// <summary>
        /// 投放人群包切换
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            // Key 0 means no exclusion and hides the panel; any other key shows it.
            if (JwGroupBox_Audiences.GetSelectedKey<int>() == 0)
            {
                StackPanel_Audiences.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Audiences.Visibility = Visibility.Visible;
            }
        }



        /// <summary>
        /// 设置账号
        /// </summary>
        /// <param name="aAccId"></param>
        public void GetAccId(long aAccId)
        {
            this._accountId = aAccId;
        }
        /// <summary>
        /// 获取人群
        /// </summary>
        /// <returns></returns>
        private List<GridAudienceItem> _getDatas()
        {
            var result = new List<GridAudienceItem>();
            var where = new WhereBuilder();
            where.And(MaterialExtAudiencePackage.GroupStatus == GroupStatus.Exist);
            var command = MaterialExtAudiencePackage._.Select(MaterialExtAudiencePackage.GroupId, MaterialExtAudiencePackage.GroupName,
                MaterialExtAudiencePackage.CreateTime, MaterialExtAudiencePackage.GroupTypeDesc);
            command.WhereBuilder = where;
            // Reads the existing groups from the account's extension package table; a null read
            // and a table with no matching rows both yield an empty list.
            var datas = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(DB_FeedMateris.扩展包推广组人群包信息, _accountId))?.Read();
            if (datas == null)
            {
                return new List<GridAudienceItem>();
            }
            foreach (var r in datas)
            {
                var item = new GridAudienceItem();
                // GroupId and CreateTime are cast to string before conversion; an unparsable
                // GroupId becomes AudienceId 0.
                item.AudienceId = MyConvert.ToLong((string)r[MaterialExtAudiencePackage.GroupId], 0);
                item.AudienceType = r[MaterialExtAudiencePackage.GroupTypeDesc].ToString();
                item.AudienceName = r[MaterialExtAudiencePackage.GroupName].ToString();
                item.CreateTime = MyConvert.ToDateTime((string)r[MaterialExtAudiencePackage.CreateTime]).ToString("yyyy-MM-dd HH:mm:ss");
                result.Add(item);
            }

            return result;
        }
        /// <summary>
        /// 写入已选排除人群包
        /// </summary>
        /// <param name="_exclude"></param>
        public void GetExclude(List<KeyValueItem> _exclude)
        {
            // Stores the caller's list itself, so later changes the caller makes to it are seen by
            // the next Add dialog.
            this._exclude = _exclude; 
        }
        public Result<TargetCrowdPackage> Result => _Result;

        public void SetAccountId(long accountId)
        {
            this._accountId = accountId;
        }
        #endregion
        #region 实现需求
        /// <summary>
        /// 最大数量  方法
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            SetDesc("意向人群数量" + curNum.ToString() + "个，流程最多可投放100个。");
        }
        public Result<TargetCrowdPackage> GetValue()
        {
            TargetCrowdPackage data = new TargetCrowdPackage();
            // Key 0 returns a package whose ExceptIDs is left at its default.
            if (JwGroupBox_Audiences.GetSelectedKey<int>() == 0)
            {             
                return this.Result.Success(data);
            }
            var ExceptIDs = JwSelectBox_Exclude.GetItems();   
            List<long> ExceptIDs2 = new List<long>();
            // The ids come from the box rather than _Child; a key that is not a number becomes 0,
            // so keys 12, 34 and x give "12,34,0".
            foreach (var c in ExceptIDs)
            {
                var item = MyConvert.ToLong(c.Key, 0);
                ExceptIDs2.Add(item);
            }
            data.ExceptIDs = String.Join(",", ExceptIDs2);
            return this.Result.Success(data);
        }
        public void SetValue(TargetCrowdPackage data)
        {
            // Cleared first so ids from an earlier value never survive; both branches end by
            // rebinding the box to this list.
            _Child.Clear();
            if (data == null || string.IsNullOrEmpty(data.ExceptIDs))
            {
                JwGroupBox_Audiences.SetSelectedByKey(0);  //默认发展人群者
            }
            else
            {
                List<GridAudienceItem> dataLists = _getDatas();
                //将数据进行拆分
                List<string> list = MyJson.Deserialize<List<string>> (data.ExceptIDs);
                if (list!=null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        KeyValueItem kv = new KeyValueItem();
                        kv.Key = item;
                        kv.Tag = item;
                        GridAudienceItem isData = dataLists.Find(c => c.AudienceId.ToString().Equals(item)); //通过AudienceId检索
                        if (isData != null)
                        {
                            kv.Value = isData.AudienceName;
                        }
                        else
                        {
                            kv.Value = kv.Key;
                        }
         
                        _Child.Add(kv);
                    }
                }
                // Key 1 is chosen whenever ExceptIDs is non-empty, even when parsing gave no ids.
                JwGroupBox_Audiences.SetSelectedByKey(1);  //选中排除人包
            }
           
            JwSelectBox_Exclude.SetDataSource(_Child);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion
    }

    

}
