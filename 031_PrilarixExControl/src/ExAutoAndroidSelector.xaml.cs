/*
 * Shows one row per account, each with a button that names the account's chosen Android app.
 * Clicking a button asks the _OnGetApps callback for that account's apps and opens them in a popup
 * dialog. A confirmed pick is stored in _Result under the account ID and shown on the button.
 * Remove takes the account's row off the panel and drops its stored pick.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Control;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExAutoAndroidSelector.xaml 的交互逻辑
    /// </summary>
    public partial class ExAutoAndroidSelector : UserControl
    {
        /// <summary>
        /// Holds only picks the user confirmed in the dialog, keyed by AccID; rows added through
        /// InitAcc or AddAcc get no entry here until their button is used.
        /// </summary>
        private Dictionary<long, ExAutoSelectedAndroidApp> _Result;

        private Func<long, List<ExAndroidApps>> _OnGetApps;

        public ExAutoAndroidSelector()
        {
            _Result = new Dictionary<long, ExAutoSelectedAndroidApp>();
            InitializeComponent();
        }

        private void JwButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton item = sender as JwButton;
                if (item == null || item.Tag == null) return;

                ExAutoSelectedAndroidApp modle = item.Tag as ExAutoSelectedAndroidApp;
                if (modle == null) return;

                // With no callback set this yields null, and the dialog receives a null app list;
                // the row's appId and channelId are passed to preselect the current app.
                List<ExAndroidApps> _Apps = _OnGetApps?.Invoke(modle.AccID);
                ExAutoAndroidApp _Dialog = new ExAutoAndroidApp();
                _Dialog.SetSource(_Apps, modle.appId, modle.channelId);

                // Only a true dialog result commits the pick; cancelling leaves _Result and the
                // button text unchanged.
                if (ShellWindow.PopupShowDialog("APP列表",_Dialog, Window.GetWindow(this)) == true)
                {
                    if (_Dialog.Result == null || _Dialog.Result.Data == null) return;

                    ExAutoSelectedAndroidApp result = _Dialog.Result.Data;
                    // The indexer replaces any earlier pick for the same account instead of
                    // throwing on a duplicate key.
                    _Result[modle.AccID] = result;
                    item.Content = result.AppName;
                }
            }
            catch (Exception ex)
            {
                Log4Net.Error("点击选择APP", ex);
            }

        }

        public void InitAcc(List<ExAutoSelectedAndroidApp> aInitSource)
        {
            // Only the rows are cleared; picks already stored in _Result stay in GetResult.
            this.StackPanel_AutoApp.Children.Clear();

            if (aInitSource == null || aInitSource.Count == 0) return;

            foreach (ExAutoSelectedAndroidApp acc in aInitSource)
            {
                AddItem(acc);
            }
        }

        public void AddAcc(ExAutoSelectedAndroidApp aAcc)
        {
            AddItem(aAcc);
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so changes made by the caller affect
        /// this control.
        /// </summary>
        public Dictionary<long,ExAutoSelectedAndroidApp> GetResult() {
            return _Result;
        }

        private void AddItem(ExAutoSelectedAndroidApp c)
        {
            // The row's Tag and the button's Tag hold the account model; Remove relies on the
            // first and the click handler on the second.
            ExSelectItem item = new ExSelectItem();
            item.JwLabel_AccName.Content = c.AccName;

            item.JwButton_Select.Content = c.AppName;
            item.JwButton_Select.Click += JwButton_Click;
            item.JwButton_Select.Tag = c;

            item.Tag = c;
            this.StackPanel_AutoApp.Children.Add(item);
        }



        public void Remove(ExAutoSelectedAndroidApp aAcc)
        {
            // If no row matches, this unattached placeholder is what gets removed, so the panel is
            // left unchanged while the _Result entry is still dropped.
            ExSelectItem result = new ExSelectItem();
            foreach (var item in this.StackPanel_AutoApp.Children)
            {
                ExSelectItem _Item = item as ExSelectItem;
                if (_Item == null) continue;
                if (_Item.Tag == null) continue;

                ExAutoSelectedAndroidApp _Tag = _Item.Tag as ExAutoSelectedAndroidApp;
                if (_Tag == null) continue;
                // Stops at the first match, so with duplicate AccIDs only one row is removed per
                // call.
                if (_Tag.AccID == aAcc.AccID)
                {
                    result = _Item;
                    break;
                }
            }

            this._Result.Remove(aAcc.AccID);
            this.StackPanel_AutoApp.Children.Remove(result);
        }
    }
}
