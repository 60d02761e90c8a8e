/*
 * Builds a popup that lists one SitePageItem row per account and returns each row's chosen URL as
 * a dictionary. When the control loads, a loading panel is shown and InitData runs through
 * ThreadHelper.NewThread. InitData fetches accounts from the GetDBKey callback, then adds the rows
 * and hides the panel inside InvokeHelper.Invoke. Each row receives the SitePages callback and the
 * window containing this control. ResultFilter delegates to GetValue, which reads the rows back
 * out of StackPanel_Children.
 */
using Prilarix.Common;
using Prilarix.Control;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.ExControl.Controls.ExSelector
{
    /// <summary>
    /// 站点页面选择器
    /// </summary>
    public partial class SitePageSelector : ExUserControlPopup, IExResultFilter<Dictionary<long, string>>
    {
        private Func<List<AccItem>> GetDBKey;
        private Func<long, List<SitePageModel>> SitePages;

        /// <summary>
        /// 站点页面选择器
        /// </summary>
        /// <param name="aGetDBKey"></param>
        /// <param name="aSitePages"></param>
        public SitePageSelector(Func<List<AccItem>> aGetDBKey, Func<Int64, List<SitePageModel>> aSitePages)
        {
            // ExResult is created before anything else so that GetValue can call Success on it.
            this.ExResult = new ExResult<Dictionary<long, string>>();
            InitializeComponent();
            GetDBKey = aGetDBKey;
            this.SitePages = aSitePages;
            this.Loaded += (s, e) =>
            {
                try
                {
                    SetLoadingVisible(true);
                    // Account loading runs from the Loaded handler through ThreadHelper.NewThread,
                    // and the loading panel stays visible until InitData hides it.
                    ThreadHelper.NewThread(InitData, "");
                }
                catch (Exception ex)
                {
                    LogHelper.LoggerProvider.Logger.Error($"初始化数据 SourceChanged 出错！{Environment.NewLine}", ex);
                }
            };
        }

        #region Property...
        private ExResult<Dictionary<long, string>> _ExResult;
        public ExResult<Dictionary<long, string>> ExResult
        {
            get { return _ExResult; }
            private set
            {
                _ExResult = value;
            }
        }

        #endregion

        #region IExResultFilter<Dictionary<long, string>>

        public ExResult<Dictionary<long, string>> GetValue()
        {
            Dictionary<long, string> item = new Dictionary<long, string>();
            // Children that are not SitePageItem are skipped. A row with no confirmed choice
            // contributes a null URL, and rows whose Tag converts to the same key overwrite one
            // another, so the last one wins.
            foreach (object child in this.StackPanel_Children.Children)
            {
                SitePageItem SitePageItem = child as SitePageItem;
                if (SitePageItem != null)
                {
                    long accId = MyConvert.ToLong(SitePageItem.Tag, 0L);
                    string url = SitePageItem.GetUrl();
                    item[accId] = url;
                }
            }

            return this.ExResult.Success(item);
        }

        public override IExResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 弹出选择器之前会调用该接口将数据传递给选择器
        /// </summary>
        /// <param name="data">数据</param>
        public void SetValue(Dictionary<long, string> data)
        {
        }

        #endregion
        #region Methods…

        /// <summary>
        /// 设置加载面板是否可见。
        /// </summary>
        /// <param name="aValue"></param>
        private void SetLoadingVisible(bool aValue)
        {
            // InitData calls this both directly and inside its own Invoke callback.
            InvokeHelper.Invoke(this, () =>
            {
                this.Loading.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
            }, "", 0);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            var list = GetDBKey?.Invoke();
            // A null callback or an empty list only hides the loading panel and adds no rows, so
            // GetValue then returns an empty dictionary.
            if (list == null || list.Count == 0)
            {
                this.SetLoadingVisible(false);
                return;
            }
            InvokeHelper.Invoke(this, () =>
            {
                foreach (var item in list)
                {
                    SitePageItem overItem = new SitePageItem(item, this.SitePages, Window.GetWindow(this));
                    overItem.Tag = item;
                    this.StackPanel_Children.Children.Add(overItem);
                }
                this.SetLoadingVisible(false);
            }, "", 0);
        }

        #endregion
    }
}
