/*
 * A user control that lists the cached authorization failures in a grid and lets the user start
 * web login for one row. The grid's data source is a delegate that reads AuthFailManager's shared
 * set, so each ToRefreshData shows the set's current contents. A button click opens the row's URL
 * on a worker thread and hands the item to AuthFailManager.Remove straight away.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using System.Linq;
using System.Collections.Generic;
using log4net;

namespace Prilarix.ExControl
{
    /// <summary>
    /// AuthFailList.xaml 的交互逻辑
    /// </summary>
    public partial class AuthFailList : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthFailList()
        {
            this.InitializeComponent();

            // Runs on every grid refresh and copies the set into an array, so the grid gets a
            // snapshot rather than the live set.
            this.ExGridMem_Default.LoadDataSource = () =>
            {

                var sourceArr = AuthFailManager.AuthFailCache.ToArray();
                var lst = new List<IExGridMemItem>();
                lst.AddRange(sourceArr);
                return lst.ToArray();
            };

            // Fills the grid once at construction.
            this.ToRefreshData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Btn_WebLogin_Click(object sender, RoutedEventArgs e)
        {
            JwButton btn = sender as JwButton;
            if (btn == null)
            {
                return;
            }
            // The button's Tag carries the row's item.
            var afItem = btn.Tag as AuthFailItem;
            if (afItem == null) {
                return;
            }
            // Process.Start runs on a thread-pool thread so the click handler returns at once. A
            // failure is logged, and its message box is shown through InvokeHelper. The item is
            // removed right after this call, without waiting for the browser.
            System.Threading.ThreadPool.QueueUserWorkItem(obj =>
            {

                try
                {
                    System.Diagnostics.Process.Start(afItem.WebLoginSkipUrl);
                }
                catch (Exception ex)
                {
                    InvokeHelper.Invoke(null, () =>
                    {
                        JwMessageBox.Show(Localization.GetString("PromptOpenBrowserFailed"));
                    });
                    Log.Error("打开浏览器异常", ex);
                }
    
            });

            // 标记移除
            AuthFailManager.Remove(afItem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToRefreshData()
        {
            this.ExGridMem_Default.ToRefreshData();
        }
    }
}
