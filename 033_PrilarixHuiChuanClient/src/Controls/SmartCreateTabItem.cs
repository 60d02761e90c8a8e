/*
 * A WPF tab item hosts a preview content control, which it fills with a list of models and a level
 * when it is built, and mirrors that control's three-state header signal into a string dependency
 * property. The content raises SetHeaderRight with null, true or false, and the handler maps these
 * to "AllOthers", "SingleRed" or "Success" through InvokeHelper. Validate asks the content to
 * publish pending state, then reads the property back through InvokeHelper and reports whether it
 * equals "SingleRed".
 */
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class SmartCreateTabItem : JwTabControlItem
    {
        /// <summary>
        /// The default "AllOthers" is the same value the null signal sets, so Validate returns
        /// false until the content signals true.
        /// </summary>
        public static readonly DependencyProperty IsAllRightProperty
                             = DependencyProperty.Register("IsAllRight", typeof(string), typeof(SmartCreateTabItem), new PropertyMetadata("AllOthers"));
        public string IsAllRight
        {
            get { return (string)GetValue(IsAllRightProperty); }
            set { SetValue(IsAllRightProperty, value); }
        }

        private SmartCreatePreviewContent _uc;

        public SmartCreateTabItem(List<SmartCreatePreviewItemModel> aModels, ModelLevel modelLevel)
        {
            _uc = new SmartCreatePreviewContent();
            // The handler is attached before SetDataSource and SetLevel, so a signal raised during
            // either call reaches this tab.
            _uc.SetHeaderRight += _uc_SetHeaderRight;
            _uc.SetDataSource(aModels);
            _uc.SetLevel(modelLevel);
            Content = _uc;
        }

        private void _uc_SetHeaderRight(bool? obj)
        {
            InvokeHelper.Invoke(() =>
            {
                try
                {
                    if (obj == null)
                    {
                        this.IsAllRight = "AllOthers";
                    }
                    else
                    {
                        if (obj == true)
                        {
                            this.IsAllRight = "SingleRed";
                        }
                        else
                        {
                            this.IsAllRight = "Success";
                        }
                    }
                }
                catch (Exception ex)
                {
                    log4net.LogManager.GetLogger("Wpf").Error("_uc_SetHeaderRight App.DoevnntHandler", ex);
                }
            });
        }

        internal bool Validate()
        {
            try
            {
                // With no content there is nothing to check, so the tab counts as valid.
                if (_uc == null)
                    return true;

                _uc.PublishPending();

                bool _Result = false;

                InvokeHelper.Invoke(() =>
                {
                    // A null IsAllRight would throw here; the catch below then returns false.
                    _Result = this.IsAllRight.Equals("SingleRed");
                });

                return _Result;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("Wpf").Error("SmartCreateTabItem Validate", ex);
                // Any failure while validating makes the tab count as invalid.
                return false;
            }
        }
    }
}
