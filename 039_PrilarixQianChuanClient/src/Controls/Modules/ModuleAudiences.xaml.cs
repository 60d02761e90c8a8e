/*
 * Provides a popup control for picking targeted audiences, with one list of audiences to include
 * and one to exclude. The add buttons open an audience picker dialog and merge its picks into the
 * matching backing list without duplicates, and the delete handlers remove entries from that list.
 * A chooser switches between key 0, which hides the lists and makes GetValue return an empty
 * result, and any other key, which shows them. SetValue fills both lists from stored IDs and looks
 * up display names in the account's database. GetValue reads the current items back as ID lists
 * and fails if an ID appears in both lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Client.Controls.Target.Control;
using static Prilarix.Data.V3.QianChuan;
using Prilarix.Data.V3;
using Prilarix.QianChuan.Client.Controls.Target.Models.GridItem;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Interface;


namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleAudiences.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAudiences : UserControlPopup, IResultFilter<TargetAudiencesData>
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long mAccId { get; set; }
        

        /// <summary>
        /// 是否显示选项卡
        /// </summary>
        bool mIsShowTab = true;

        /// <summary>
        /// 定向列表
        /// </summary>
        List<KeyValueItem> mOutKvItems = new List<KeyValueItem>();

        /// <summary>
        /// 排除列表
        /// </summary>
        List<KeyValueItem> mExclTypeKvItems = new List<KeyValueItem>();

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="aAccId"></param>
        public ModuleAudiences(long aAccId, bool aShowTab = true) : this()
        {
            //参数
            this.mAccId = aAccId;
            // Kept so that GetValue and SetValue can tell whether the chooser is in use; when it
            // is false, the chooser's selection is ignored and the lists are always read and
            // written.
            this.mIsShowTab = aShowTab;

            //判断是否显示选项卡
            if (this.mIsShowTab == false)
            {
                // Init has already run through this() and collapsed the panel, so with no chooser
                // the options are cleared here and the panel is forced visible for good.
                this.JwGroupBox_Audiences.ItemsText = "";//清空选项
                this.StackPanel_Audiences.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public ModuleAudiences()
        {
            // InitializeComponent must come first because Init wires events on named XAML elements
            // that exist only after it runs.
            this.InitializeComponent();
            // Events are wired once here, so each constructor overload gets the same handlers.
            this.Init();
        }


        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // The panel starts hidden and appears only when the chooser selects a non-zero key or
            // when the chooser is turned off in the constructor.
            this.StackPanel_Audiences.Visibility = Visibility.Collapsed;

            //选择是否自定义
            this.JwGroupBox_Audiences.SelectionChanged += JwGroupBox_Audiences_SelectionChanged;


            // The delete handlers keep the backing lists in step with what each box shows, so the
            // duplicate check on a later add sees only current items.
            this.JwSelectBox_Include.DeleteItem += JwSelectBox_Include_DeleteItem;
            this.JwButton_Include_Add.Click += JwButton_Include_Add_Click;

            this.JwSelectBox_Exclude.DeleteItem += JwSelectBox_Exclude_DeleteItem;
            this.JwButton_Exclude_Add.Click += JwButton_Exclude_Add_Click;
        }

        /// <summary>
        /// 点击
        /// </summary>
        private void JwButton_Exclude_Add_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Any exception from the dialog or from building items is logged and swallowed, so a
            // failed pick never reaches the caller.
            try
            {
                //实例
                Audiences _Audiences = new Audiences(this.mAccId);

                //弹窗
                if (ShellWindow.PopupShowDialog("定向人群_选择人群", _Audiences, Window.GetWindow(this)) == true)
                {
                    // Picks are merged only when the dialog returns true. Duplicates are detected
                    // by the string form of AudienceId: if 42 is already excluded and the user
                    // picks 42 and 43, only 43 is added. The whole list is then re-bound to the
                    // box.
                    foreach (var _GridItem in _Audiences.Result.Data)
                    {
                        //判断是否存在
                        if (this.mExclTypeKvItems.Find(c => c.Key == _GridItem.AudienceId.ToString()) == null)
                        {
                            //添加
                            this.mExclTypeKvItems.Add(new KeyValueItem()
                            {
                                Key = _GridItem.AudienceId.ToString(),
                                Value = _GridItem.AudienceName,
                                Tag = _GridItem
                            });
                        }
                    }

                    //设置
                    this.JwSelectBox_Exclude.SetDataSource(this.mExclTypeKvItems);
                }
            }
            catch (Exception ex)
            {
                Log.Error("定向人群_选择人群_异常", ex);
            }
        }

        /// <summary>
        /// 删除项
        /// </summary>
        private void JwSelectBox_Exclude_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            //查找
            KeyValueItem _KeyValueItem;
            // Matching is by string key, which is either AudienceId.ToString() from an add or the
            // ID string written by SetValue, so both sources remove alike.
            _KeyValueItem = this.mExclTypeKvItems.Find(c => c.Key == arg2.Key);
            //判断
            if (_KeyValueItem != null)
            {
                //移除
                this.mExclTypeKvItems.Remove(_KeyValueItem);
            }
        }

        /// <summary>
        /// 点击
        /// </summary>
        private void JwButton_Include_Add_Click(object sender, RoutedEventArgs e)
        {
            // Works like the exclude add but fills the include list. Nothing checks here whether a
            // pick is already excluded; such a conflict is only reported by GetValue.
            try
            {
                //实例
                Audiences _Audiences = new Audiences(this.mAccId);

                //弹窗
                if (ShellWindow.PopupShowDialog("定向人群_选择人群", _Audiences, Window.GetWindow(this)) == true)
                {
                    foreach (var _GridItem in _Audiences.Result.Data)
                    {
                        //判断是否存在
                        if (this.mOutKvItems.Find(c => c.Key == _GridItem.AudienceId.ToString()) == null)
                        {
                            //添加
                            this.mOutKvItems.Add(new KeyValueItem()
                            {
                                Key = _GridItem.AudienceId.ToString(),
                                Value = _GridItem.AudienceName,
                                Tag = _GridItem
                            });
                        }
                    }

                    //设置
                    this.JwSelectBox_Include.SetDataSource(this.mOutKvItems);
                }
            }
            catch (Exception ex)
            {
                Log.Error("定向人群_选择人群_异常", ex);
            }
        }

        /// <summary>
        /// 删除项
        /// </summary>
        private void JwSelectBox_Include_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            //查找
            KeyValueItem _KeyValueItem;
            // If no entry has the key, the list is left unchanged.
            _KeyValueItem = this.mOutKvItems.Find(c => c.Key == arg2.Key);
            //判断
            if (_KeyValueItem != null)
            {
                //移除
                this.mOutKvItems.Remove(_KeyValueItem);
            }
        }

        /// <summary>
        /// 选择
        /// </summary>
        private void JwGroupBox_Audiences_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 stands for automatic backfill, the same key SetValue selects for empty data.
            // Every other key shows the include and exclude panel.
            if (this.JwGroupBox_Audiences.GetSelectedKey<int>() == 0)
            {
                this.StackPanel_Audiences.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_Audiences.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 获取已列出项
        /// </summary>
        /// <returns></returns>
        private List<GridAudienceItem> GetLOJIds()
        {
            // Builds an ID-to-name lookup from every custom audience row, so SetValue can show
            // names for IDs it only has as numbers.
            List<GridAudienceItem> _GridItems = new List<GridAudienceItem>();

            // Three columns are requested, but only the tag ID and the name are copied into items.
            SqlColumn[] _Columns = new SqlColumn[]
            {
                    MaterialCustomAudience.RetargetingTagsId ,//键
                    MaterialCustomAudience.Source , //来源
                    MaterialCustomAudience.Name , //名称
            };

            // The query runs against the database index that DBKeyHelper derives from the current
            // account ID, so SetAccountId must be called before SetValue when the account changes.
            var _Table = new Prilarix.Data.V3.Qianchuan.MaterialCustomAudience();

            //查询
            foreach (var _Reader in _Table.Select(_Columns).ExecuteDataReader(DBKeyHelper.GetDBIndex(this.mAccId)).Read())
            {
                //实例化
                GridAudienceItem _Item = new GridAudienceItem();

                // MyConvert.ToLong turns the reader value into the long that SetValue compares
                // against CrowdIDs and ExceptIDs.
                _Item.AudienceId = MyConvert.ToLong(_Reader[MaterialCustomAudience.RetargetingTagsId]);
                _Item.AudienceName = _Reader[MaterialCustomAudience.Name].ToString();

                _GridItems.Add(_Item);
            }

            //返回
            return _GridItems;
        }

        /// <summary>
        /// 获取
        /// </summary>
        public Result<TargetAudiencesData> Result { get; private set; } = new Result<TargetAudiencesData>();


        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        public Result<TargetAudiencesData> GetValue()
        {
            //实例化
            TargetAudiencesData _Data = new TargetAudiencesData();

            //自动回填
            if (this.mIsShowTab==true && this.JwGroupBox_Audiences.GetSelectedKey<int>() == 0)
            {
                //直接返回
                return Result.Success(_Data);
            }

            //取出已选项
            List<JwSelectBoxItem> _OutKvItems = JwSelectBox_Include.GetItems();

            // Keys are read from the box's items, not from mOutKvItems, so the result matches what
            // is on screen.
            List<string> _Outs = new List<string>();

            foreach (var _item in _OutKvItems)
            {
                //添加
                _Outs.Add(_item.Key);
            }

            //排除

            List<string> _Excls = new List<string>();
            // Exclude keys are checked against the include keys collected above before they are
            // added.
            List<JwSelectBoxItem> _ExclItems = JwSelectBox_Exclude.GetItems();

            foreach (var _item in _ExclItems)
            {
                //判断是否存在
                if (_Outs.Find(c => c == _item.Key) != null)
                {
                    // Returns on the first conflict, naming that item: with includes "11","12" and
                    // excludes "12","13", the result is a failure for 12 and no data.
                    return Result.Fail("存在冲突的定向人群，" + _item.Value);
                }

                //添加
                _Excls.Add(_item.Key);
            }

            //赋值
            _Data.CrowdIDs = _Outs?.Select(a => MyConvert.ToLong(a)).ToList();
            // Keys are converted back to long. Both lists are always non-null here, and an empty
            // box yields an empty list.
            _Data.ExceptIDs = _Excls?.Select(a => MyConvert.ToLong(a)).ToList();


            // On success the data carries both lists, either of which may be empty.
            return Result.Success(_Data);
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup's result comes straight from GetValue, so a conflict failure is passed on
            // instead of a value.
            return this.GetValue();
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public void SetValue(TargetAudiencesData data)
        {
            //清空子类
            this.mOutKvItems.Clear();
            // Both lists are cleared first, so SetValue replaces the earlier selection instead of
            // merging into it.
            this.mExclTypeKvItems.Clear();

            //判断
            if (data == null ||
                ((data.CrowdIDs == null || data.CrowdIDs.Count<=0) && (data.ExceptIDs == null || data.ExceptIDs.Count <= 0)))
            {
                //自动回填
                if (this.mIsShowTab == true) this.JwGroupBox_Audiences.SetSelectedByKey<int>(0);//0 是自动回填

            }else
            {
                //获取已列出IDs
                List<GridAudienceItem> _Items; _Items = this.GetLOJIds();

                //包含
                if (data.CrowdIDs != null && data.CrowdIDs.Count > 0)
                {
                    // Here Tag holds the raw long ID, while entries added through the dialog hold
                    // the grid item in Tag.
                    foreach (long item in data.CrowdIDs)
                    {
                        //实例
                        KeyValueItem _KeyValueItem = new KeyValueItem();

                        _KeyValueItem.Key = item.ToString();
                        _KeyValueItem.Tag = item;

                        //查找id
                        GridAudienceItem _Item;
                        // The database lookup runs once per call to SetValue, not once per ID,
                        // because _Items was loaded before the loops.
                        _Item = _Items.Find(c => c.AudienceId == MyConvert.ToLong(item));

                        //判断
                        if (_Item != null)
                        {
                            _KeyValueItem.Value = _Item.AudienceName;
                        }
                        else
                        {
                            // When an ID is not in the account's custom audiences, its number is
                            // shown as the name, e.g. 987 is shown as "987".
                            _KeyValueItem.Value = _KeyValueItem.Key;
                        }

                        //添加
                        this.mOutKvItems.Add(_KeyValueItem);
                    }
                }


                //排除
                if (data.ExceptIDs != null && data.ExceptIDs.Count > 0)
                {
                    // Excluded IDs are loaded the same way as included ones. IDs found in both
                    // lists are not checked here, and GetValue would reject them.
                    foreach (long item in data.ExceptIDs)
                    {
                        //实例
                        KeyValueItem _KeyValueItem = new KeyValueItem();

                        _KeyValueItem.Key = item.ToString();
                        _KeyValueItem.Tag = item;

                        //查找id
                        GridAudienceItem _Item;

                        _Item = _Items.Find(c => c.AudienceId == MyConvert.ToLong(item));

                        //判断
                        if (_Item != null)
                        {
                            _KeyValueItem.Value = _Item.AudienceName;
                        }
                        else
                        {
                            _KeyValueItem.Value = _KeyValueItem.Key;
                        }

                        //添加
                        this.mExclTypeKvItems.Add(_KeyValueItem);
                    }
                }


                //自定义
                if (this.mIsShowTab == true) this.JwGroupBox_Audiences.SetSelectedByKey<int>(1);//1 是自定义

            }

            //赋值
            this.JwSelectBox_Include.SetDataSource(this.mOutKvItems);
            // Both boxes are re-bound on every path, so null or empty data leaves both boxes
            // empty.
            this.JwSelectBox_Exclude.SetDataSource(this.mExclTypeKvItems);
        }


        /// <summary>
        /// 设置账户id
        /// </summary>
        public void SetAccountId(long accountId)
        {
            // Only the field changes. Existing list entries are kept, and later dialogs and name
            // lookups use the new account.
            this.mAccId = accountId;
        }

        /// <summary>
        /// 显示
        /// </summary>
        public void SetShow(int curNum)
        {
            //设置
            this.SetDesc("您有" + curNum.ToString() + "条未添加完整，将无法保存，是否确定放弃当前编辑？");
        }
    }
}
