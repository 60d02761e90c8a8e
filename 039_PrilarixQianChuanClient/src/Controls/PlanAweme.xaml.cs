/*
 * Lets the user pick aweme accounts and, when the product group box is visible, products for one
 * ad account, and returns the choices as an AwemeProduct. SetAccountItem loads both lists on a
 * thread-pool thread through Aweme.ListAweme and Product.ListProduct, then fills the combo boxes
 * on the UI thread and reselects any ids stored by SetValue. GetValue, which ResultFilter calls,
 * copies the current selections into the shared _AwemeProduct, which also holds the AccId set by
 * SetAccountItem. When the aweme selection changes, AwemeTypeEvent reports whether the chosen
 * account's bind type contains NOT_THIRD_PARTY.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// PlanAweme.xaml 的交互逻辑
    /// </summary>
    public partial class PlanAweme : UserControlPopup, IResultFilter<AwemeProduct>
    {
        /// <summary>
        /// 返回内部用到的数据结构
        /// </summary>
        public AwemeProduct _AwemeProduct { get; set; } = new AwemeProduct();

        /// <summary>
        /// 抖音号Id
        /// </summary>
        public long? AwemeId { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public long? ProductId { get; set; }

        public event Action<bool> AwemeTypeEvent;

        public event Action<long?, long?> AwemeAndProductIdEvent;

        public PlanAweme()
        {
            InitializeComponent();

            // 监听抖音选择框改变，通知是否为非第三方账户
            this.JwComboBox_AwemeList.SelectionChanged += (object sender, SelectionChangedEventArgs e) =>
            {
                // The event fires once per selected item, so a subscriber is left with the value
                // for the last item, and it does not fire when nothing is selected. Tag holds the
                // BindType array that SetAccountItem stores.
                var selecteds = this.JwComboBox_AwemeList.GetSelectedItems();
                foreach (JwComboBoxItem selected in selecteds)
                {
                    // 非第三方账户
                    if ((selected.Tag as string[]).Contains("NOT_THIRD_PARTY"))
                    {
                        if (this.AwemeTypeEvent != null) this.AwemeTypeEvent.Invoke(true);
                    }
                    else
                    {
                        if (this.AwemeTypeEvent != null) this.AwemeTypeEvent.Invoke(false);
                    }
                }
            };
        }

        private Result<AwemeProduct> result = new Result<AwemeProduct>();
        /// <summary>
        /// 结果集
        /// </summary>
        public Result<AwemeProduct> Result { get => result; private set => result = value; }
        /// <summary>
        /// 取值
        /// </summary>
        /// <returns></returns>
        public Result<AwemeProduct> GetValue()
        {
            // An empty aweme selection fails before _AwemeProduct is touched, so the previous
            // contents stay in place.
            var awemeSelects = JwComboBox_AwemeList.GetSelectedItems();
            if (awemeSelects == null || awemeSelects.Count == 0)
            {
                return Result.Fail("抖音账户非空");
            }
            _AwemeProduct.AwemeItem.Clear();
            foreach (JwComboBoxItem awemeSelect in awemeSelects)
            {
                // The dictionary indexer is used, so a repeated key overwrites the earlier entry
                // instead of throwing.
                var key = MyConvert.ToLong(awemeSelect.Key);
                // Entries are written into the same _AwemeProduct on each call after it is
                // cleared, so only the current choices are in the result.
                _AwemeProduct.AwemeItem[key] = awemeSelect.Value;
            }

            // Products are checked and collected only while the group box is visible. When it is
            // hidden, ProductItem keeps whatever an earlier call put there.
            if (JwGroupBox_ProductList.Visibility == Visibility.Visible)
            {
                var productSelects = JwComboBox_ProductList.GetSelectedItems();
                if (productSelects == null || productSelects.Count == 0)
                {
                    return Result.Fail("商品列表非空");
                }
                _AwemeProduct.ProductItem.Clear();
                foreach (JwComboBoxItem productSelect in productSelects)
                {
                    var key = MyConvert.ToLong(productSelect.Key);
                    _AwemeProduct.ProductItem[key] = productSelect.Value;
                }
            }
            // The same instance is returned on every call, so a result held by a caller changes
            // when GetValue runs again.
            return Result.Success(_AwemeProduct);
        }
        /// <summary>
        /// 结果集过滤处理
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Delegating to GetValue gives the popup's result check the same rules, including the
            // failure messages.
            return GetValue();
        }
        /// <summary>
        /// 主动设置Value值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(AwemeProduct data)
        {
            // Only the first key of each dictionary is kept. An empty AwemeItem yields 0, which
            // the later greater-than-zero check treats as no preselection. A null or empty
            // ProductItem leaves ProductId unchanged.
            AwemeId = data.AwemeItem.Keys.FirstOrDefault();
            if (data.ProductItem != null && data.ProductItem.Count > 0)
            {
                ProductId = data.ProductItem.Keys.FirstOrDefault();
            }
            // Both boxes are locked, so the preselected values cannot be changed. The ids only
            // take effect when SetAccountItem's UI callbacks run, so call SetValue before loading.
            JwComboBox_AwemeList.IsEnabled = false;
            JwComboBox_ProductList.IsEnabled = false;
        }
        /// <summary>
        /// 设置账户ID
        /// </summary>
        /// <param name="accId"></param>
        public void SetAccountItem(long accId)
        {
            // An id of zero or less clears both lists and leaves AccId and the stored ids as they
            // were.
            if (accId <= 0)
            {
                this.JwComboBox_AwemeList.ItemsSource = null;
                this.JwComboBox_ProductList.ItemsSource = null;
                return;
            }
            this._AwemeProduct.AccId = accId;
            // Both fetches run one after the other on the worker thread, which keeps network
            // paging off the UI thread.
            ThreadPool.QueueUserWorkItem((obj1) =>
            {
                var awemeItems = new List<JwComboBoxItem>();
                Func<int, int, ReturnArray<AwemeInfo>> funcAw = (page, pageSize) =>
                {
                    return Aweme.ListAweme(accId,
                        new AwemeList
                        {
                            Page = page,
                            PageSize = pageSize
                        });
                };
                // The lambda takes a page and a page size and is passed to OperManager.GetByPage
                // with 100. The items are built from the returned Datas.
                var aws = OperManager.GetByPage(funcAw, 100);
                foreach (var item in aws.Datas)
                {
                    // Key is the AwemeId text, which lets SetSelectedByKey(AwemeId.ToString())
                    // match it later.
                    awemeItems.Add(new JwComboBoxItem()
                    {
                        Key = item.AwemeId.ToString(),
                        Value = item.AwemeName,
                        Tag = item.BindType
                    });
                }
                var productItems = new List<JwComboBoxItem>();
                Func<int, int, ReturnArray<ProductInfo>> funcProc = (page, pageSize) =>
                {
                    return Product.ListProduct(accId,
                        new ProductList
                        {
                            Page = page,
                            PageSize = pageSize
                        });
                };
                var pds = OperManager.GetByPage(funcProc, 100);
                foreach (var item in pds.Datas)
                {
                    productItems.Add(new JwComboBoxItem()
                    {
                        Key = item.Id.ToString(),
                        Value = item.Name,
                    });
                }
                // ItemsSource must be assigned on the UI thread. Selecting by key needs the items
                // first, so it follows the assignment. AwemeId is read when this callback runs,
                // not when the load started.
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBox_AwemeList.ItemsSource = awemeItems;
                    if (this.AwemeId != null && this.AwemeId > 0)
                        JwComboBox_AwemeList.SetSelectedByKey(this.AwemeId.ToString());
                });
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBox_ProductList.ItemsSource = productItems;
                    if (this.ProductId != null && this.ProductId > 0)
                        JwComboBox_ProductList.SetSelectedByKey(this.ProductId.ToString());
                });
            });
        }
    }
    /// <summary>
    /// Passes data between the popup and its callers. Each dictionary maps an id to the display
    /// text of the selected item.
    /// </summary>
    public class AwemeProduct
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccId { get; set; }
        /// <summary>
        /// 抖音ID
        /// </summary>
        public Dictionary<long, string> AwemeItem { get; set; } = new Dictionary<long, string>();
        /// <summary>
        /// 商品ID
        /// </summary>
        public Dictionary<long, string> ProductItem { get; set; } = new Dictionary<long, string>();
    }
}
