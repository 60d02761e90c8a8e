/*
 * Builds a popup that lets the user pick one associated domain for each account. Once
 * DomainSelector loads, it shows its loading indicator and runs LoadUI off the UI thread. LoadUI
 * takes the accounts from GetSelectedAccs and fetches each account's domain list through
 * GetDomains in parallel tasks, then waits for all of them. Back on the UI thread it adds one
 * DomainSelectedItem row per account, tagged with the account ID, and each row fills its combo box
 * when it loads. GetValue, reached through ResultFilter, reads the rows back into a map from
 * account ID to chosen domain.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// DomainSelectedItem.xaml 的交互逻辑
    /// </summary>
    public partial class DomainSelectedItem : UserControl
    {
        QuaveNor.Ellanix.Account.AccItem AccItem;
        List<string> _Domains;

        /// <summary>
        /// Only stores the arguments; the label and combo box are filled in the Loaded handler, so
        /// the row shows nothing until it joins a visual tree.
        /// </summary>
        public DomainSelectedItem(QuaveNor.Ellanix.Account.AccItem aAcc, List<string> aDomains)
        {
            InitializeComponent();

            AccItem = aAcc;
            _Domains = aDomains;
            this.Loaded += new RoutedEventHandler(DomainSelectedItem_Loaded);
        }

        private void DomainSelectedItem_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The label shows the account name followed by a full-width colon, e.g. "Sales"
                // becomes "Sales："; Tag keeps the same text.
                this.Lable_AccName.Content = this.AccItem.AName + "：";
                this.Lable_AccName.Tag = this.Lable_AccName.Content;
                
                List<JwComboBoxItem> ds = new List<JwComboBoxItem>();
                // A null list, as when GetDomains is unset, leaves the name label set but the
                // combo box empty.
                if (_Domains == null)
                {
                    return;
                }
                foreach (var item in _Domains)
                {
                    ds.Add(new JwComboBoxItem()
                    {
                        Key = item,
                        Value = item,
                    });
                }
                this.ComboBox_Domains.SetDataSource(ds);
                // Key and Value are both the domain string, so the first domain is preselected and
                // GetSelectDomain returns the chosen domain itself.
                this.ComboBox_Domains.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("加载关联域出错。", ex);
            }
        }

        public string GetSelectDomain()
        {
            return this.ComboBox_Domains.GetSelectedKey<string>();
        }
    }

    /// <summary>
    /// DomainSelector.xaml 的交互逻辑
    /// </summary>
    public partial class DomainSelector : ExUserControlPopup, IExResultFilter<Dictionary<long, string>>
    {
        public DomainSelector(Func<List<QuaveNor.Ellanix.Account.AccItem>> GetAccs)
        {
            InitializeComponent();
            this.GetSelectedAccs = GetAccs;
            this.Loaded += new RoutedEventHandler(DomainSelector_Loaded);
        }

        private void DomainSelector_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.SetLoading(true);
                // LoadUI runs on a new thread so the per-account lookups and Task.WaitAll do not
                // block the UI; each UI change in LoadUI goes back through InvokeHelper.
                Prilarix.Common.ThreadHelper.NewThread(LoadUI, "");
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("加载关联域出错。", ex);
                this.SetLoading(false);
            }
        }

        private void LoadUI()
        {
            try
            {
                // With no callback or an empty list, the indicator is hidden and no rows are
                // added.
                this.SelectedAccs = GetSelectedAccs?.Invoke();
                if (this.SelectedAccs == null || this.SelectedAccs.Count == 0)
                {
                    this.SetLoading(false);
                    return;
                }

                List<Task> ts = new List<Task>();
                var _Source = new ConcurrentDictionary<long, List<string>>();
                foreach (var item in this.SelectedAccs)
                {
                    // Each lookup runs as its own task and writes into a ConcurrentDictionary, so
                    // the parallel writes are allowed; two accounts with the same Aid write the
                    // same key and the later write wins.
                    ts.Add(Task.Factory.StartNew(() =>
                     {
                         _Source[item.Aid] = this.GetDomains?.Invoke(item.Aid);
                     }));
                }
                // If any lookup throws, WaitAll raises an AggregateException that the outer catch
                // logs, and no rows are built.
                Task.WaitAll(ts.ToArray());

                InvokeHelper.Invoke(this, () =>
                {
                    try
                    {
                        for (int i = 0; i < this.SelectedAccs.Count; i++)
                        {
                            List<string> _Domains;
                            // Every task stores its key, even for a null list, so after a clean
                            // WaitAll each account gets a row, in the order of SelectedAccs.
                            if (_Source.TryGetValue(this.SelectedAccs[i].Aid, out _Domains))
                            {
                                DomainSelectedItem dsitem = new DomainSelectedItem(this.SelectedAccs[i], _Domains);
                                // The Tag carries the account ID so that GetValue can map the
                                // row's choice back to its account.
                                dsitem.Tag = this.SelectedAccs[i].Aid;
                                dsitem.Margin = new Thickness(0, 0, 0, 10);
                                this.StackPanel_Children.Children.Add(dsitem);
                            }
                        }

                        this.SetLoading(false);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Error("加载关联域出错。", ex);
                        this.SetLoading(false);
                    }
                });
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("加载关联域出错。", ex);
                this.SetLoading(false);
            }
        }

        List<QuaveNor.Ellanix.Account.AccItem> SelectedAccs = new List<QuaveNor.Ellanix.Account.AccItem>();
        /// <summary>
        /// 按账号ID获取关联域
        /// </summary>
        public Func<long, List<string>> GetDomains;
        public Func<List<QuaveNor.Ellanix.Account.AccItem>> GetSelectedAccs;

        ExResult<Dictionary<long, string>> _ExResult = new ExResult<Dictionary<long, string>>();
        public ExResult<Dictionary<long, string>> ExResult
        {
            get { return _ExResult; }
            private set { _ExResult = value; }
        }
        public ExResult<Dictionary<long, string>> GetValue()
        {
            Dictionary<long, string> value = new Dictionary<long, string>();

            foreach (var item in StackPanel_Children.Children)
            {
                DomainSelectedItem dsitem = item as DomainSelectedItem;
                // Reads back the Aid set as Tag in LoadUI; rows with the same Aid overwrite each
                // other here, and the last one wins.
                long aid = Prilarix.Common.MyConvert.ToLong(dsitem.Tag, 0L);
                value[aid] = dsitem.GetSelectDomain();
            }

            return this.ExResult.Success(value);
        }

        public override IExResult ResultFilter()
        {
            return this.GetValue();
        }
        public void SetValue(Dictionary<long, string> data)
        {
        }

        private void SetLoading(bool aValue)
        {
            InvokeHelper.Invoke(this, () =>
            {
                // Collapsed rather than Hidden, so the indicator gives up its space once loading
                // ends.
                Loading.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
            });
        }
    }
}
