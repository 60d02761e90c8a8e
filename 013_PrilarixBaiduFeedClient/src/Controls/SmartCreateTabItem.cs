/*
 * Tab item that hosts a SmartCreatePreviewContent and mirrors the content's reported state in the
 * string dependency property IsAllRight. The values are "1" when the content reports true, "-1"
 * for false, and "0" for no value, which is also the default. IsSucceed asks the content to run
 * ShowDialogByAllFeed, then counts the tab as succeeded only when IsAllRight is "1".
 */
using Prilarix.Baidu.Client.Controls;
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class SmartCreateTabItem : JwTabControlItem
    {
        public string IsAllRight
        {
            get { return (string)GetValue(IsAllRightProperty); }
            set { SetValue(IsAllRightProperty, value); }
        }

        // Using a DependencyProperty as the backing store for IsAllRight.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsAllRightProperty =
            DependencyProperty.Register("IsAllRight", typeof(string), typeof(SmartCreateTabItem), new PropertyMetadata("0"));

        private SmartCreatePreviewContent _Content;
        /// <summary>
        /// The SetHeaderRight handler is attached before SetDataSource and SetLevel, so a state
        /// reported while the models load is not missed. It writes IsAllRight through InvokeHelper
        /// because a WPF dependency property must be set on its owning thread.
        /// </summary>
        public SmartCreateTabItem(List<SmartCreatePreviewItemModel> aModels, ModelLevel modelLevel)
        {
            _Content = new SmartCreatePreviewContent();
            _Content.SetHeaderRight += isAllRight =>
            {
                InvokeHelper.Invoke(() =>
                {
                    try
                    {
                        if (!isAllRight.HasValue)
                        {
                            IsAllRight = "0";
                            return;
                        }
                        if (isAllRight == true)
                        {
                            IsAllRight = "1";
                            return;
                        }
                        IsAllRight = "-1";
                    }
                    catch (Exception ex)
                    {

                        StaticLog.Log.Error("ReplacePreviewTabItem", ex);
                    }
                });

            };
            _Content.SetDataSource(aModels);
            _Content.SetLevel(modelLevel);
            this.Content = _Content;
        }

        internal bool IsSucceed()
        {
            return ShowDialogByContent();
        }

        /// <summary>
        /// Returns true when there is no content, and false after logging if any step throws.
        /// Otherwise it reports whether IsAllRight equals "1" once ShowDialogByAllFeed returns. The
        /// flag is read inside InvokeHelper.Invoke into a captured local, so the value counts only
        /// if that delegate has run before the return.
        /// </summary>
        internal bool ShowDialogByContent()
        {
            try
            {
                if (this._Content == null) return true;
                this._Content.ShowDialogByAllFeed();
                bool _Result = false;
                InvokeHelper.Invoke(() =>
                {
                    _Result = this.IsAllRight.Equals("1");
                });
                return _Result;
            }
            catch (Exception ex)
            {
                StaticLog.Log.Error("SmartCreatePreviewWindow:", ex);
                return false;
            }
        }
    }
}
