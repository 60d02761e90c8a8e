/*
 * Shows a popup listing the site pages of one account and returns the URL of the page the user
 * picks. When the control loads, it shows the busy sign and starts LoadSource on a new thread.
 * LoadSource calls the supplied GetSource delegate with the account's Aid, fills in the account
 * name and the grid, and then hides the busy sign. ResultFilter passes to GetValue, which reads
 * the grid's first selected key. Because SitePageModel uses Url as its key, that result is the
 * page's Url. A button in the grid opens the URL stored in its Tag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;

using Prilarix.Common;
using Prilarix.Control;
using static QuaveNor.Ellanix.Account;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Diagnostics;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 站点页面链接选择
    /// </summary>

    public partial class SitePageItemSelector : ExUserControlPopup, IExResultFilter<string>
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SitePageItemSelector_Loaded(object c, RoutedEventArgs e)
        {
            try
            {
                SetBusy(true);
                ThreadHelper.NewThread(LoadSource, "获取用户的站点列表");
            }
            catch (Exception ex)
            {
                _Log.Error("加载出错2", ex);
            }
        }

        /// <summary>
        /// Opens whatever string is in the clicked button's Tag through Process.Start. A sender
        /// that is not a JwButton, or an empty Tag, does nothing, and a failed start is logged.
        /// </summary>
        private void Button_OpenUrl_Click(object c, RoutedEventArgs e)
        {
            try
            {
                JwButton dButton = c as JwButton;
                if (dButton == null)
                {
                    return;
                }
                string tag = MyConvert.ToString(dButton.Tag);
                if (string.IsNullOrEmpty(tag))
                {
                    return;
                }
                Process.Start(tag);
            }
            catch (Exception ex)
            {
                _Log.Error("点击出错", ex);
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetBusy(bool c)
        {
            // Called both from the Loaded handler and from LoadSource on the loader thread, so the
            // visibility change goes through InvokeHelper, the same route LoadSource uses for the
            // grid.
            InvokeHelper.Invoke(this, () => BusySign.Visibility = c ? Visibility.Visible : Visibility.Collapsed);
        }

        //====以下是交互逻辑=========================

        private AccItem _Acc;
        /// <summary>
        /// Loader for the page list, given the account's Aid. It is public, so a caller can replace
        /// it after construction. If it is null, LoadSource passes a null source to the grid.
        /// </summary>
        public Func<long, List<SitePageModel>> GetSource;
        ExResult<string> _ExResult = new ExResult<string>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SitePageItemSelector(AccItem aAcc, Func<long, List<SitePageModel>> aGetSource)
        {
            // Loading is put off until the Loaded event, so the account and delegate stored here
            // are the ones LoadSource will use.
            InitializeComponent();
            _Acc = aAcc;
            GetSource = aGetSource;
            this.Loaded += SitePageItemSelector_Loaded;
        }
        public ExResult<string> ExResult
        {
            get { return _ExResult; }
            private set { _ExResult = value; }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadSource()
        {
            // This runs on the loader thread, so only the UI updates below go through
            // InvokeHelper.
            List<SitePageModel> _Source = GetSource?.Invoke(_Acc.Aid);

            InvokeHelper.Invoke(this, () =>
            {
                JwTextBlock_AccName.Text = _Acc.AName;
                DataGrid_SitePage.SetDataSource(_Source, JwDataGridConditionType.Search);
            });
            // Busy is cleared after the UI update has been handed to InvokeHelper, not inside that
            // lambda.
            SetBusy(false);

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExResult<string> GetValue()
        {
            // Grid keys come from SitePageModel.GetKey, so this is the Url of the first selected
            // page. With nothing selected it is empty, and GetValue fails with a message asking
            // the user to pick a link.
            string selLinkID = DataGrid_SitePage.GetSelectedKeysFirst();
            if (string.IsNullOrEmpty(selLinkID))
            {
                return ExResult.Fail("没有选择要保存的链接信息，请选择一个链接");
            }
            return ExResult.Success(selLinkID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IExResult ResultFilter()
        {
            return GetValue();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetValue(string data)
        {
        }
    }

    public class SitePageModel : Prilarix.ExControl.ExGridLiteItem
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // The key is the Url, not ID, so the selection and the selector's result both identify
            // pages by Url. Two pages with the same Url would share one key.
            return Url;
        }

        private long _ID;
        public long ID
        {
            get { return _ID; }
            set
            {
                _ID = value; NotifyPropertyChanged("ID");
            }
        }
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value; NotifyPropertyChanged("Name");
            }
        }
        private string _PageTypeDesc;
        public string PageTypeDesc
        {
            get { return _PageTypeDesc; }
            set
            {
                _PageTypeDesc = value; NotifyPropertyChanged("PageTypeDesc");
            }
        }
        private string _Url;
        public string Url
        {
            get { return _Url; }
            set
            {
                _Url = value; NotifyPropertyChanged("Url");
            }
        }

    }


}
