/*
 * Lets the user pick accounts, one aweme and, for the ProductSales goal, one product, and turns
 * these picks into a checked ModuleBatchAddRule result. SetAccounts fills the account list,
 * applies the preselection and the disabled keys, and only after that attaches the Selected and
 * Unselected handlers. On each account change, a thread-pool thread pages through the awemes and
 * products of every selected account. It keeps only the entries that all of those accounts share,
 * then hands the lists back to the UI thread. The handlers also write picks into the shared
 * BatchAddPreviewItemData, and GetValue validates accounts, aweme and product in that order.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Linq;
using QuaveNor.Feed.Qianchuan;
using Prilarix.Common;
using System.Threading;
using System;
using System.Windows.Threading;
using System.Timers;
using Prilarix.QianChuan.Client.Common;
using Prilarix.Control;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.QianChuan.Client.Controls.Models;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddRule.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddRule : UserControlPopup, Interface.IResultFilter<ModuleBatchAddRule>
    {
        /// <summary>
        /// Raised after every account select or unselect with the full current selection as id to
        /// display-text pairs, not just the changed account.
        /// </summary>
        public event Action<Dictionary<long,string>> AccountItemAddEvent;
        public ModuleBatchMarketing _ModuleBatchMarketing { get; set; }

        private bool _isLoad;
        /// <summary>
        /// Holds the Fail and Success helpers that GetValue uses to build its return value.
        /// </summary>
        public Result<ModuleBatchAddRule> Result { get; private set; } = new Result<ModuleBatchAddRule>();
        public BatchAddRule()
        {
            InitializeComponent();
            BindEvent();
        }

        private void BindEvent()
        {
            try
            {
                JwButton_SelAll.Click += new RoutedEventHandler(this.JwButton_SelAll_Click);
                JwButton_ClearAll.Click += new RoutedEventHandler(this.JwButton_ClearAll_Click);
                JwComboBox_AwemeList.SelectionChanged += new SelectionChangedEventHandler(JwComboBox_AwemeList_SelectionChanged);
                JwComboBox_ProductList.SelectionChanged += new SelectionChangedEventHandler(JwComboBox_ProductList_SelectionChanged);
            }
            catch(Exception ex)
            {
                LogHelper.Log.Error(this.GetType(), ex);
            }
        }

        /// <summary>
        /// Stores only the first selected product id in the shared preview rule; an empty selection
        /// leaves the previous id in place.
        /// </summary>
        private void JwComboBox_ProductList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectItems = JwComboBox_ProductList.GetSelectedItems();
            if (selectItems.Count > 0)
            {
                var productId = selectItems.First().Key;
                BatchAddPreviewItemData.ModuleBatchAddRule.ProductId = productId.ToLong();
            }
        }

        /// <summary>
        /// Copies the first selected aweme's id and its bind types into the preview rule; the Tag
        /// was set from BindType when the list was built, and `as` yields null if it is not a
        /// string array.
        /// </summary>
        private void JwComboBox_AwemeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectItems = JwComboBox_AwemeList.GetSelectedItems();
            if (selectItems.Count > 0)
            {
                var bindType = selectItems.First().Tag as string[];
                var awemeId = selectItems.First().Key;
                BatchAddPreviewItemData.ModuleBatchAddRule.AwemeType = bindType;
                BatchAddPreviewItemData.ModuleBatchAddRule.AwemeId = awemeId.ToLong();
            }
        }

        private void JwButton_SelAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Casting to ListBox exposes SelectAll; once every item is selected, the selected
                // count equals the total.
                var comboSelector = (ListBox)JwComboBox_AccList;
                comboSelector.SelectAll();

                var total = JwComboBox_AccList.ItemsSource.Count();
                JwTextBlock_Count.Text = $"已选{total}个 共{total}个";
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(this.GetType(), ex);
            }
        }

        private void JwButton_ClearAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the selection is cleared; disabled keys and the aweme and product lists are
                // not touched here.
                JwComboBox_AccList.SetSelectedNone();

                var total = JwComboBox_AccList.ItemsSource.Count();
                JwTextBlock_Count.Text = $"已选0个 共{total}个";
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(this.GetType(), ex);
            }
        }


        /// <summary>
        /// Rebuilds the account list from AppConfig, keeping only accounts that pass IsFilterAcc.
        /// It marks the passed accounts as selected, and disables any account whose subject differs
        /// from the first passed account.
        /// </summary>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount)
        {
            try
            {
                var listAccounts = new List<JwComboBoxItem>();

                foreach (AccItem item in AppConfig.AccountList)
                {
                    if (AppConfig.IsFilterAcc((int)item.Plat, item.Aid.ToLong()))
                    {
                        // Keys are the account id as text, so they match the strings collected in
                        // _disabledKeys and the keys passed to SetSelectedByKey.
                        listAccounts.Add(new JwComboBoxItem { Key = item.Aid.ToString(), Value = item.AName + "[" + item.Aid + "]" });
                    }
                }

                //赋值禁选账户列表
                if (dicSelectedAccount != null && dicSelectedAccount.Count > 0)
                {
                    // Adds the conflicting accounts to _disabledKeys before ItemsSource is set, so
                    // they can be applied right after the list exists.
                    GetIsSameSubject(dicSelectedAccount, true);
                }

                var selectedAccIds = new List<string>();

                JwComboBox_AccList.ItemsSource = listAccounts;

                if (dicSelectedAccount != null)
                {
                    foreach (var item in dicSelectedAccount)
                    {
                        selectedAccIds.Add(item.Key.ToString());
                    }
                }

                // With a null or empty dictionary this passes an empty array, so nothing starts
                // selected.
                JwComboBox_AccList.SetSelectedByKey(selectedAccIds.ToArray());

                if (_disabledKeys.Count > 0)
                {
                    JwComboBox_AccList.SetDisabledKeys(_disabledKeys.ToArray());
                }

                // Example: 3 preselected accounts out of 10 listed gives "已选3个 共10个"; the counts
                // come from the local lists, not from the combo box.
                JwTextBlock_Count.Text = $"已选{selectedAccIds.Count}个 共{listAccounts.Count}个";

                // For the Combine goal no product is needed, and GetValue only checks products for
                // ProductSales.
                if (_ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.Combine)
                {
                    JwGroupBox_ProductList.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(this.GetType(), ex);
            }
            finally
            {
                // Placed in finally so the handlers get attached even when filling fails, and only
                // after the preselection above has been applied.
                JwComboBox_AccList.Selected += JwComboBox_AccList_Selected;
                JwComboBox_AccList.Unselected += JwComboBox_AccList_Unselected;
            }
        }

        /// <summary>
        /// Runs after an account is deselected: updates the count, and recomputes the shared awemes
        /// and products for the accounts still selected.
        /// </summary>
        private void JwComboBox_AccList_Unselected(JwComboBoxItem obj)
        {
            if (obj == null) { return; }

            var accId = obj.Key.ToLong();

            var ids = JwComboBox_AccList.GetSelectedKeys<long>();
            var total = JwComboBox_AccList.ItemsSource.Count();
            JwTextBlock_Count.Text = $"已选{ids.Count}个 共{total}个";

            #region 账户修改, 视频达人或者推广商品取找账户ID共有的推广视频和商品
            var accItems = JwComboBox_AccList.GetSelectedItems();

            // When nothing is left selected, the disabled set is emptied, so any account can again
            // be the first pick.
            if (accItems.Count == 0)
            {
                JwComboBox_AccList.SetDisabledKeys();
                _disabledKeys.Clear();
            }

            // The keys come from distinct combo items; Add would throw on a repeated id.
            var dicItems = new Dictionary<long, string>();
            foreach (var item in accItems)
            {
                dicItems.Add(item.Key.ToLong(), item.Value);
            }
            // Network paging runs off the UI thread; accItems is read there, so later selection
            // changes do not affect a walk that has already started.
            System.Threading.ThreadPool.QueueUserWorkItem(obj1 =>
            {
                List<JwComboBoxItem> allAwemeItems = new List<JwComboBoxItem>();
                List<JwComboBoxItem> newAwemeItems = new List<JwComboBoxItem>();
                List<JwComboBoxItem> allProductItems = new List<JwComboBoxItem>();
                List<JwComboBoxItem> newProductItems = new List<JwComboBoxItem>();

                foreach (var item in accItems)
                {
                    // GetByPage is driven with a page size of 100 and a per-page call for the
                    // given account; its Datas are flattened into one list across all selected
                    // accounts.
                    OperManager.GetByPage((page, pageSize) => Aweme.ListAweme(item.Key.ToLong(),new AwemeList() { Page = page , PageSize = pageSize }), 100).Datas.ForEach(c =>
                    {
                        allAwemeItems.Add(new JwComboBoxItem { Key = c.AwemeId.ToString(), Value = c.AwemeName, Tag = c.BindType });
                    });
                    OperManager.GetByPage((page, pageSize)=>Product.ListProduct(item.Key.ToLong(),new ProductList() { Page = page, PageSize = pageSize}), 100).Datas.ForEach(c =>
                    {
                        allProductItems.Add(new JwComboBoxItem { Key = c.Id.ToString(), Value = c.Name });
                    });
                }
                //视频达人
                foreach (var item in allAwemeItems)
                {
                    //取找账户ID共有的推广视频或者推广商品
                    if (allAwemeItems.FindAll(a => a.Key == item.Key).Count == accItems.Count)
                    {
                        // An id is kept when it occurs as many times as there are selected
                        // accounts. For example, A with videos 1,2 and B with 2,3 gives [1,2,2,3],
                        // and only 2 has count 2. The Find check then adds each kept id once.
                        if (newAwemeItems.Find(a => a.Key == item.Key) == null)
                        {
                            newAwemeItems.Add(item);
                        }
                    }
                }
                //推广商品
                foreach (var item in allProductItems)
                {
                    if (allProductItems.FindAll(a => a.Key == item.Key).Count == accItems.Count)
                    {
                        if (newProductItems.Find(a => a.Key == item.Key) == null)
                        {
                            newProductItems.Add(item);
                        }
                    }
                }
                // ItemsSource must be set on the UI thread, so the results are posted back through
                // the dispatcher.
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBox_AwemeList.ItemsSource = newAwemeItems;
                }, aPriority: DispatcherPriority.Normal);
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBox_ProductList.ItemsSource = newProductItems;
                }, aPriority: DispatcherPriority.Normal);
            }
            );
            #endregion 账户修改, 视频达人或者推广商品取找账户ID共有的推广视频和商品

            // Fired before the background work finishes, so listeners get the new account set
            // while the aweme and product lists may still be stale.
            AccountItemAddEvent?.Invoke(dicItems);

            // Passes the id of the account that was just deselected.
            BatchAddPreviewItemData.BatchAddPreviewItem.AudiencesDelete(accId);
        }

        /// <summary>
        /// Runs after an account is selected: recomputes the disabled accounts from the first
        /// selected one, then refreshes the shared awemes and products the same way as on unselect.
        /// </summary>
        private void JwComboBox_AccList_Selected(JwComboBoxItem jwComboBoxItem)
        {
            if (jwComboBoxItem == null) { return; }

            #region 账户修改, 视频达人或者推广商品取找账户ID共有的推广视频和商品
            var accItems = JwComboBox_AccList.GetSelectedItems();

            var dicItems = new Dictionary<long, string>();
            foreach (var item in accItems)
            {
                dicItems.Add(item.Key.ToLong(), item.Value);
            }
            // A non-null item was just selected, so dicItems is not empty and the First call
            // inside GetIsSameSubject has an entry to use.
            GetIsSameSubject(dicItems, true);
            if (_disabledKeys.Count > 0)
            {
                JwComboBox_AccList.SetDisabledKeys(_disabledKeys.ToArray());
                // _disabledKeys is cleared right after being applied, so each selection computes
                // the conflicting accounts from scratch.
                _disabledKeys.Clear();
            }

            System.Threading.ThreadPool.QueueUserWorkItem(obj1 =>
            {
                List<JwComboBoxItem> allAwemeItems = new List<JwComboBoxItem>();
                List<JwComboBoxItem> newAwemeItems = new List<JwComboBoxItem>();
                List<JwComboBoxItem> allProductItems = new List<JwComboBoxItem>();
                List<JwComboBoxItem> newProductItems = new List<JwComboBoxItem>();

                foreach (var item in accItems)
                {
                    OperManager.GetByPage((page, pageSize) => Aweme.ListAweme(item.Key.ToLong(), new AwemeList() { Page = page, PageSize = pageSize }), 100).Datas.ForEach(c =>
                    {
                        allAwemeItems.Add(new JwComboBoxItem { Key = c.AwemeId.ToString(), Value = c.AwemeName, Tag = c.BindType });
                    });
                    OperManager.GetByPage((page, pageSize) => Product.ListProduct(item.Key.ToLong(), new ProductList() { Page = page, PageSize = pageSize }), 100).Datas.ForEach(c =>
                    {
                        allProductItems.Add(new JwComboBoxItem { Key = c.Id.ToString(), Value = c.Name });
                    });
                }
                //视频达人
                foreach (var item in allAwemeItems)
                {
                    //取找账户ID共有的推广视频或者推广商品
                    if (allAwemeItems.FindAll(a => a.Key == item.Key).Count == accItems.Count)
                    {
                        if (newAwemeItems.Find(a => a.Key == item.Key) == null)
                        {
                            newAwemeItems.Add(item);
                        }
                    }
                }
                //推广商品
                foreach (var item in allProductItems)
                {
                    if (allProductItems.FindAll(a => a.Key == item.Key).Count == accItems.Count)
                    {
                        if (newProductItems.Find(a => a.Key == item.Key) == null)
                        {
                            newProductItems.Add(item);
                        }
                    }
                }
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBox_AwemeList.ItemsSource = newAwemeItems;
                },aPriority:DispatcherPriority.Normal);
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBox_ProductList.ItemsSource = newProductItems;
                }, aPriority: DispatcherPriority.Normal);
            });
            #endregion 账户修改, 视频达人或者推广商品取找账户ID共有的推广视频和商品

            
            var ids = JwComboBox_AccList.GetSelectedKeys<long>();
            var total = JwComboBox_AccList.ItemsSource.Count();
            JwTextBlock_Count.Text = $"已选{ids.Count}个 共{total}个";

            AccountItemAddEvent?.Invoke(dicItems);

            // Unlike the unselect handler, this passes 0L instead of a specific account id.
            BatchAddPreviewItemData.BatchAddPreviewItem.AudiencesDelete(0L);
        }

        /// <summary>
        /// Any result that comes out of this popup goes through the same validation as GetValue.
        /// </summary>
        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Returns a failure with a message at the first missing pick: accounts first, then aweme,
        /// then product only when the goal is ProductSales.
        /// </summary>
        public Result<ModuleBatchAddRule> GetValue()
        {
            ModuleBatchAddRule result = new ModuleBatchAddRule();

            var selectItems = JwComboBox_AccList.GetSelectedItems();
            if (selectItems == null || selectItems.Count == 0)
            {
                return Result.Fail("至少选择一个账户!");
            }

            // Indexer assignment means a repeated id keeps the last text instead of throwing.
            Dictionary<long, string> dicAccounts = new Dictionary<long, string>();
            foreach (var item in selectItems)
            {
                var id = item.Key.ToLong();
                dicAccounts[id] = item.Value;
            }
            result.DicAccounts = dicAccounts;
            // The shared preview rule gets the accounts even if a later check below fails.
            BatchAddPreviewItemData.ModuleBatchAddRule.DicAccounts = dicAccounts;

            var selectAwemeItems = JwComboBox_AwemeList.GetSelectedItems();
            if (selectAwemeItems == null || selectAwemeItems.Count == 0)
            {
                return Result.Fail("至少选择一个视频!");
            }

            Dictionary<long, string> dicAweme = new Dictionary<long, string>();
            foreach (var item in selectAwemeItems)
            {
                var id = item.Key.ToLong();
                dicAweme[id] = item.Value;
            }
            // Only the first aweme of the dictionary goes into the result; any further selections
            // are ignored.
            result.AwemeId = dicAweme.Keys.FirstOrDefault<long>();
            result.AwemeName = dicAweme.Values.FirstOrDefault<string>();

            if (_ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.ProductSales)
            {
            var selectProductItems = JwComboBox_ProductList.GetSelectedItems();
            if (selectProductItems == null || selectProductItems.Count == 0)
            {
                return Result.Fail("至少选择一个推广商品!");
            }

            Dictionary<long, string> dicProduct = new Dictionary<long, string>();
            foreach (var item in selectProductItems)
            {
                var id = item.Key.ToLong();
                dicProduct[id] = item.Value;
            }
            result.ProductId = dicProduct.Keys.FirstOrDefault<long>();
            result.ProductName = dicProduct.Values.FirstOrDefault<string>();
            }
            return Result.Success(result);
        }

        /// <summary>
        /// Restores only the account selection from saved data; a null argument or an empty account
        /// map changes nothing.
        /// </summary>
        public void SetValue(ModuleBatchAddRule aData)
        {
            if (aData == null) { return; }
            _isLoad = true;
            if (aData.DicAccounts != null && aData.DicAccounts.Count > 0)
            {
                var ids = aData.DicAccounts.Keys.ToList().Select(c => c.ToString()).ToArray();
                JwComboBox_AccList.SetSelectedByKey(ids);
            }
            _isLoad = false;
        }

        internal void RefreshLoadState()
        {
            _isLoad = true;
            _isLoad = false;
        }

        /// <summary>
        /// Scratch list of account ids, as strings, to disable in the account list;
        /// GetIsSameSubject only appends to it, so callers clear it after use.
        /// </summary>
        private List<string> _disabledKeys = new List<string>();
        /// <summary>
        /// 判断账户是否在同一主体
        /// </summary>
        /// <param name="dicAccItems">所有账户数据</param>
        public void GetIsSameSubject(Dictionary<long, string> dicAccItems, bool isSelect = false)
        {
            // Without isSelect, each entry of the passed dictionary is compared with its first
            // entry, and the ones on another subject are collected; an empty or null dictionary
            // adds nothing.
            if (!isSelect)
            {
                if (dicAccItems != null && dicAccItems.Count > 0)
                {
                    var firstItem = dicAccItems.First();
                    foreach (var item in dicAccItems)
                    {
                        if (!MaterialStyleHelper.IsSameSubject(firstItem.Key, item.Key))
                        {
                            _disabledKeys.Add(item.Key.ToString());
                        }
                    }
                }
            }
            else
            {
                // With isSelect, every configured account, including those IsFilterAcc would hide,
                // is compared with the first passed account. The dictionary must not be empty
                // here, because First throws on an empty one.
                foreach (AccItem item in AppConfig.AccountList)
                {
                    if(!MaterialStyleHelper.IsSameSubject(dicAccItems.First().Key, item.Aid.ToLong()))
                    {
                        _disabledKeys.Add(item.Aid.ToString());
                    }
                }
               
            }
        }
    }
}
