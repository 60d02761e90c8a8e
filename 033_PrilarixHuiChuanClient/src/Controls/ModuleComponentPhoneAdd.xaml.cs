/*
 * A popup that lets the user tick accounts in a material tree, choose a phone number for each
 * account from its phone library, set a pause mode and button text, and then save one phone
 * component per account. When the tree selection changes, the side list `EmObservableCollection`
 * is brought in line with it, and each account's phone library is loaded through the `dictPhone`
 * cache. Combobox choices go into `SelectItemDic`, one entry per account. On submit, the tree's
 * account → user group → plan value is read, the binding level is derived for each account, and a
 * column dictionary is passed to `BComponentPhone.AddNew`. After that the phone materials are
 * refreshed and the per-submit state is cleared.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using static Prilarix.Data.V3.HuiChuan;
using Account = QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleComponentPhoneAdd.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleComponentPhoneAdd : UserControlPopup, IResultFilter<List<MComponentPhoneAdd>>
    {
        #region 繁杂变量申明

        /// <summary>
        /// One row per selected account, bound to `AccountListView`; its `AccID` values are the
        /// "last" set that the tree selection is compared against.
        /// </summary>
        ObservableCollection<ComponentPhoneModel> EmObservableCollection = new ObservableCollection<ComponentPhoneModel>();
        /// <summary>
        /// Maps account id to the phone item chosen for it; submit reads the phone id and number
        /// from here, so every submitted account needs an entry.
        /// </summary>
        ConcurrentDictionary<long, ComponentPhoneBoxItem> SelectItemDic = new ConcurrentDictionary<long, ComponentPhoneBoxItem>();
        /// <summary>
        /// Maps account id to the lazy sequence from `Output`; it is filled during submit and
        /// cleared when submit finishes, and `TryAdd` keeps the first sequence if an id repeats.
        /// </summary>
        ConcurrentDictionary<long, IEnumerable<MComponentPhoneAdd>> TotalDict = new ConcurrentDictionary<long, IEnumerable<MComponentPhoneAdd>>();
        /// <summary>
        /// Cache from account id to its phone library items; `ForListPhoneLib` is its only writer
        /// and overwrites the entry on each successful read.
        /// </summary>
        ConcurrentDictionary<long, List<ComponentPhoneBoxItem>> dictPhone = new ConcurrentDictionary<long, List<ComponentPhoneBoxItem>>();

        #endregion

        #region 繁杂函数

        /// <summary>
        /// Diffs the tree selection against the side list. Example: list {1,2}, tree {2,3} gives a
        /// shared set {2}, so account 3 is added and account 1 is removed.
        /// </summary>
        void TreeMaterialSelectChanged()
        {
            try
            {
                var selectedDataItems = this.MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(); //选中的账户
                // Nothing selected clears the rows and the chosen phones, but the `dictPhone`
                // cache is kept.
                if (selectedDataItems == null || selectedDataItems.Count == 0)
                {
                    EmObservableCollection.Clear();
                    SelectItemDic.Clear();
                    return;
                }

                var selectedAccountIds = selectedDataItems.Select(c => c.AccId).ToList();
                var lastAccountIds = EmObservableCollection.Select(c => c.AccID).ToList();//上次界面上的账号ID
                var lastSameAccountIds = selectedAccountIds.Intersect(lastAccountIds).ToList();

                // Equal counts plus a full intersection mean the same set, so the method returns
                // without touching the loading image.
                if (selectedAccountIds.Count == lastAccountIds.Count && lastSameAccountIds.Count == selectedAccountIds.Count)//相同
                {
                    return;
                }

                GroupSourceCountEndedEventState(true);

                List<long> increaseAccountIds = selectedAccountIds.Except(lastSameAccountIds).ToList();
                if (increaseAccountIds != null && increaseAccountIds.Count > 0)
                {
                    foreach (var item in increaseAccountIds)
                    {
                        Account.AccItem account = AppConfig.AccountList.Find(c => c.Aid == item);
                        AddToStackPanel(account);
                    }
                }

                List<long> decreaseAccountIds = lastAccountIds.Except(lastSameAccountIds).ToList();
                if (decreaseAccountIds != null && decreaseAccountIds.Count > 0)
                {
                    foreach (var item in decreaseAccountIds)
                    {
                        var model = EmObservableCollection.First(c => c.AccID == item);

                        EmObservableCollection.Remove(model);

                        ComponentPhoneBoxItem boxitem = new ComponentPhoneBoxItem();

                        // Dropping the account's chosen phone keeps a deselected account's old
                        // choice from being used later; the `out` parameter overwrites the
                        // placeholder instance.
                        SelectItemDic.TryRemove(item, out boxitem);
                    }
                }

                GroupSourceCountEndedEventState(false);
            }
            catch (Exception ex)
            {
                LogManager.Log.Error(Label_Header.Content, ex);
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 返回的结果
        /// </summary>
        public Result<List<MComponentPhoneAdd>> Result { get; private set; } = new Result<List<MComponentPhoneAdd>>();

        #endregion

        #region Public Method

        public ModuleComponentPhoneAdd()
        {
            // `InitializeComponent` must run first so the named controls used by `Init` exist.
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            this.MyTreeMaterial.MyTreeMaterial.SelectedChanged += TreeMaterialSelectChanged;
            JwGroupBox_ComponentAdd.Selected += JwGroupBox_ComponentAdd_Selected;

            this.MyTreeMaterial.MyTreeMaterial.SelectedChanged += MyTreeMaterial_SelectedChanged;
            //物料树带复选框
            this.MyTreeMaterial.SetComponentType(ELocalMateriayType.PhoneItem, TreeType.Account);


            //侧边栏的数据源
            this.AccountListView.ItemsSource = EmObservableCollection;

            //暂停方式
            this.ComboBox_Pause.SetDataSource(GetEPauseEnums());
            // The default pause is picked by key, and the keys are the enum integers written as
            // strings by `GetEPauseEnums`.
            this.ComboBox_Pause.SetSelectedByKey(ConfigManager.HuichuanConfig.DefaultPause);

            // Saving happens in the submit handler; `GetValue` builds no component list.
            ClickSubmit += ModuleComponentAdd_ClickSubmit;
        }


        /// <summary>
        /// 获取返回的组件数据
        /// </summary>
        public Result<List<MComponentPhoneAdd>> GetValue()
        {
            // Returns whatever `Result.Success(null)` gives, so the data part carries no
            // components.
            return Result.Success(null);
        }

        /// <summary>
        /// 回车键确定输入
        /// </summary>
        public override IResult ResultFilter()
        {
            // The Enter key path goes to `GetValue`, not to the submit handler.
            return GetValue();
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public void SetValue(List<MComponentPhoneAdd> data)
        {

        }

        #endregion

        #region 侧边栏视图

        /// <summary>
        /// The combobox does not say which account row it belongs to, so the chosen item is given
        /// to every account whose cached library list contains it.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                var SenderObj = sender as System.Windows.Controls.ComboBox;
                if (SenderObj == null)
                {
                    return;
                }

                var m = SenderObj.SelectedItem as ComponentPhoneBoxItem;
                if (m == null)
                {
                    return;
                }

                // An account with no `dictPhone` entry makes the indexer below throw; the catch
                // then logs it.
                List<long> AccountIds = EmObservableCollection.Select((c) => c.AccID).ToList();

                ComponentPhoneBoxItem oldPhoneBoxItem = new ComponentPhoneBoxItem();
                foreach (var item in AccountIds)
                {
                    if (SelectItemDic.ContainsKey(item))
                    {
                        oldPhoneBoxItem = SelectItemDic[item];
                        if (dictPhone[item].Contains(m))
                        {
                            // `TryUpdate` replaces the value only if it still equals the one just
                            // read.
                            SelectItemDic.TryUpdate(item, m, oldPhoneBoxItem);
                        }
                    }
                    else if (dictPhone[item].Contains(m))
                    {
                        SelectItemDic.TryAdd(item, m);
                    }
                }



            }
            catch (Exception ex)
            {
                LogManager.Log.Error("ComboBox_SelectionChanged", ex);
            }
        }

        #endregion

        #region 对外

        /// <summary>
        /// Holds the latest tree value from the selection event; submit reads the tree again rather
        /// than using this.
        /// </summary>
        private Result<Dictionary<long, Dictionary<long, List<long>>>> TreeMaterialSelectChangedResult;
        private void MyTreeMaterial_SelectedChanged()
        {
            TreeMaterialSelectChangedResult = MyTreeMaterial.GetValue();
        }

        #endregion

        #region 创建组件
        /// <summary>
        /// Builds one item per `EPause` value: Content is the attached display data and Key is the
        /// integer as text, so `GetSelectedKey&lt;int&gt;` returns the enum number.
        /// </summary>
        private List<JwComboBoxItem> GetEPauseEnums()
        {
            var list = new List<JwComboBoxItem>();

            foreach (var item in Enum.GetValues(typeof(EPause)))
            {
                var newItem = new JwComboBoxItem()
                {
                    Content = ((EPause)item).GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };

                list.Add(newItem);
            }

            return list;
        }

        private IResult ModuleComponentAdd_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup userControl)
        {
            try
            {


                // A `Result` whose state is no longer `Unknown` is returned as it is, without
                // saving again.
                if (this.Result.State != ResultState.Unknown)
                {
                    return this.Result;
                }

                var GroupResult = MyTreeMaterial.GetValue();

                // Here `Unknown` is the passing state of the tree value; any other state, or null
                // data, fails with the tree's own messages.
                if (GroupResult.State != ResultState.Unknown || GroupResult.Data == null)
                {
                    return new Result<List<MComponentPhoneAdd>>().Fail(GroupResult.Fails);
                }

                var Groups = GroupResult.Data;

                // A single instance is reused for all accounts and its fields are overwritten on
                // each pass; `Output` hands out copies of it.
                MComponentPhoneAdd comPhone = new MComponentPhoneAdd();

                Dictionary<long, List<long>> Group = null;
                IEnumerable<MComponentPhoneAdd> componentAdds = null;

                //组件配置
                //平台账户->用户组（未分组）->计划


                foreach (var Item in Groups)
                {
                    var AccId = Item.Key;
                    // Precondition: a phone was chosen for this account; if not, the indexer
                    // throws and the catch returns the generic failure.
                    comPhone.PhoneId = SelectItemDic[AccId].Key;
                    comPhone.TelPhone = SelectItemDic[AccId].Content;
                    comPhone.Pause = ComboBox_Pause.GetSelectedKey<int>();
                    comPhone.ButtonText = TextBox_ButtonText.Text;

                    // The button text must be 4 to 10 characters. The check runs inside the loop,
                    // so accounts handled earlier have already been passed to `AddNew` when a
                    // later one fails.
                    if (comPhone.ButtonText.Length > 10 || comPhone.ButtonText.Length < 4)
                    {
                        return new Result<List<MComponentPhoneAdd>>().Fail("按钮字符长度需要大于3同时不能大于10");
                    }

                    // The sequence is stored only while the chosen phone is still in the account's
                    // cached library; `Output` is an iterator, so no copies are made until it is
                    // enumerated.
                    if (dictPhone[AccId].Contains(SelectItemDic[AccId]))
                    {
                        Group = Item.Value;
                        componentAdds = Output(Group, comPhone);
                        var isAdded = TotalDict.TryAdd(AccId, componentAdds);
                    }

                    List<long> userGrounBindings = new List<long>();
                    List<long> planBindings = new List<long>();


                    // Flattens the tree value: the keys are user group ids and each list holds
                    // plan ids.
                    foreach (var Value in Item.Value)
                    {
                        userGrounBindings.Add(Value.Key);

                        foreach (var PlanGuid in Value.Value)
                        {
                            planBindings.Add(PlanGuid);
                        }
                    }

                    Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();

                    // The most specific binding wins. {g1:[p1,p2]} gives level 3 with [p1,p2] as
                    // JSON; {g1:[]} gives level 2 with [g1]; an empty map gives level 1 with the
                    // account id as text.
                    if (planBindings.Count > 0)//按照计划计费
                    {
                        dictionary.Add(ComponentPhoneEditor.ComponentLevel, 3);
                        dictionary.Add(ComponentPhoneEditor.ComponentBindings, planBindings.SerializeObject(""));//为序列化的数组Json
                    }
                    else if (userGrounBindings.Count > 0)//按照用户组计费
                    {
                        dictionary.Add(ComponentPhoneEditor.ComponentLevel, 2);
                        dictionary.Add(ComponentPhoneEditor.ComponentBindings, userGrounBindings.SerializeObject(""));

                    }
                    else//按照账户计费
                    {
                        dictionary.Add(ComponentPhoneEditor.ComponentLevel, 1);
                        dictionary.Add(ComponentPhoneEditor.ComponentBindings, AccId.ToString());
                    }

                    dictionary.Add(ComponentPhoneEditor.Telphone, comPhone.TelPhone);
                    dictionary.Add(ComponentPhoneEditor.PhoneLibRelations, comPhone.PhoneId);
                    dictionary.Add(ComponentPhoneEditor.Pause, comPhone.Pause);
                    dictionary.Add(ComponentPhoneEditor.ButtonText, comPhone.ButtonText);

                    // One record is written per account in the tree value, with that account id
                    // passed separately.
                    BComponentPhone.AddNew(AccId, dictionary);
                }

                // Refreshes the phone materials for every submitted account, and only if a handler
                // is set.
                CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.PhoneItem, Groups.Keys.ToList());

                // Only the per-submit state is cleared; the side list and the `dictPhone` cache
                // are kept for the next submit.
                SelectItemDic.Clear();
                TotalDict.Clear();
                return this.Result;
            }
            catch (Exception ex)
            {

                LogManager.Log.Error("ModuleComponentPhoneAdd Button_Click", ex);
                // Any exception gives the generic failure text; records already written stay
                // written.
                return new Result<List<MComponentPhoneAdd>>().Fail(NameManager.LogicFailWords);
            }
        }

        /// <summary>
        /// Yields one copy of `_Model` per plan id across all groups. A group with no plans adds
        /// nothing, and the group and plan ids are not written into the copies.
        /// </summary>
        private IEnumerable<MComponentPhoneAdd> Output(Dictionary<long, List<long>> Groups, MComponentPhoneAdd _Model)
        {
            foreach (var Key in Groups.Keys)
            {
                foreach (var _item in Groups[Key])
                {
                    var model = _Model.Copy();
                    yield return model;
                }
            }
        }


        #endregion

        #region IPhone本身的视图逻辑

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                var _Button = sender as JwButton;

                if (_Button == null)
                {
                    return;
                }

                // The button's Tag carries the account id; a Tag that converts to 0 is ignored.
                long _ID = MyConvert.ToLong(_Button.Tag);
                if (_ID == 0)
                {
                    return;
                }


                var _Model = EmObservableCollection.First((c) => c.AccID == _ID);

                if (_Model == null)
                {
                    return;
                }

                // The row and the button are disabled until the background work finishes.
                _Model.IsEnable = false;
                _Button.IsEnabled = false;
                _Button.Content = "正在请求...";

                // The reload runs on a pool thread so the UI stays responsive; control changes are
                // sent back through `InvokeHelper`.
                ThreadPool.QueueUserWorkItem((o) =>
                {

                    // Starts from the cached list, so an exception in the call below leaves the
                    // previously shown list in place.
                    this.dictPhone.TryGetValue(_ID, out var _Source);

                    try
                    {
                        QuaveNor.Feed.Lanmenia.Material.ListPhoneLib(_ID);


                        // Rereads the local store and overwrites the cache; a failure inside
                        // `ForListPhoneLib` returns null, and that null then becomes the row's
                        // list.
                        _Source = ForListPhoneLib(_ID);
                    }
                    catch (Exception ex)
                    {
                        LogManager.Log.Error(ex);
                    }
                    finally
                    {

                        // Running in `finally` re-enables the row and the button whether or not
                        // the reload worked.
                        InvokeHelper.Invoke(() =>
                        {
                            _Model.PhoneModels = _Source;
                            _Model.IsEnable = true;
                            _Button.IsEnabled = true;
                            _Button.Content = "刷新本地数据";
                        }, _Button, true);
                    }

                });
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("PhoneChoose_Click", ex);
            }
        }

        private void JwGroupBox_ComponentAdd_Selected(KeyValueItem obj)
        {
            try
            {
                // The group box key is cast to `TreeType`, which changes the tree's level while
                // the material type stays `PhoneItem`.
                int treeType = JwGroupBox_ComponentAdd.GetSelectedKey<int>();
                this.MyTreeMaterial.SetComponentType(ELocalMateriayType.PhoneItem, (TreeType)treeType);
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("JwGroupBox_ComponentAdd_Selected", ex);
            }
        }

        /// <summary>
        /// 加载StackPanel
        /// </summary>
        ComponentPhoneModel AddToStackPanel(Account.AccItem acc)
        {
            // Creates the side-list row for one account and returns it.
            var _Model = new ComponentPhoneModel();
            _Model.AccID = acc.Aid;
            _Model.AccName = acc.AName;

            // The phone list is loaded and the row added inside the dispatched call, because
            // `EmObservableCollection` is bound to a UI list.
            InvokeHelper.Invoke(() =>
            {
                _Model.PhoneModels = ListPhoneLib(acc.Aid);

                EmObservableCollection.Add(_Model);

            }, null, true);

            return _Model;
        }

        List<ComponentPhoneBoxItem> ListPhoneLib(long aid)
        {
            try
            {
                // Cache first; only an account with no entry goes to the database.
                if (dictPhone.ContainsKey(aid))
                {
                    return dictPhone[aid];
                }

                return ForListPhoneLib(aid);
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("ListPhoneLib", ex);
                return null;
            }
        }

        List<ComponentPhoneBoxItem> ForListPhoneLib(long aid)
        {
            try
            {
                // The database index is chosen by `DBKeyHelper` from the account id, and the
                // `Select()` itself shows no condition.
                var reader = MaterialPhoneLib.Select().ExecuteDataReader(DBKeyHelper.GetDBIndex(aid));

                List<ComponentPhoneBoxItem> result = new List<ComponentPhoneBoxItem>();

                foreach (var item in reader.Read())
                {
                    result.Add(new ComponentPhoneBoxItem()
                    {
                        Key = (long)item[MaterialPhoneLib.PhoneId],
                        Content = (string)item[MaterialPhoneLib.Phone]
                    });
                }

                // The cache is written only after every row has been read; an exception leaves it
                // unchanged and returns null.
                dictPhone[aid] = result;

                return result;
            }
            catch (Exception ex)
            {
                LogManager.Log.Error("ForListPhoneLib", ex);
                return null;
            }
        }

        private void GroupSourceCountEndedEventState(bool aValue)
        {
            // Queued asynchronously: true shows the loading image and false collapses it.
            InvokeHelper.BeginInvoke(() =>
            {
                this.Image_Loading.Visibility = aValue ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }, null, true);
        }

        #endregion
    }
}
