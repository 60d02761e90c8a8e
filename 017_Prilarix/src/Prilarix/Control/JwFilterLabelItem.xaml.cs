/*
 * Displays one removable filter condition: ConditionLabel shows the header in grey and the value
 * in blue, with a tooltip joining both. Assigning FilterContext decides visibility: a null or
 * empty value hides the item, while any other value renders it and shows it. FilterHeader
 * re-renders only while the item is visible, so a header set earlier is picked up on the next
 * FilterContext assignment. The close button hides the item and then notifies ConditionCloseEvent
 * subscribers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using Prilarix.Common.Extensions;
using log4net;
using Logging;

namespace Prilarix.Control
{
    /// <summary>
    /// JwFilterLabelItem.xaml 的交互逻辑
    /// </summary>
    public partial class JwFilterLabelItem : UserControl
    {
        /// <summary>
        /// Raised after the item has collapsed itself; the sender is this item and the args are the
        /// close button's click args.
        /// </summary>
        public event RoutedEventHandler ConditionCloseEvent;
        private string _filterHeader = "";
        private string _filterContext = "";

        public JwFilterLabelItem()
        {
            _filterHeader = "";
            _filterContext = "";
            // InitializeComponent must run before InitFormData, because Button_Close is created
            // when the XAML loads.
            InitializeComponent();
            InitFormData();
        }
        private void InitFormData()
        {
            try
            {
                Button_Close.Click += Button_Close_Click;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("Error", ex);
            }
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The item collapses before the event is invoked, so handlers already see it
                // hidden.
                this.Visibility = Visibility.Collapsed;
                this.ConditionCloseEvent?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("Error", ex);
            }
        }


        public string FilterHeader
        {
            get { return _filterHeader; }
            set
            {
                _filterHeader = value;
                // A hidden item is not redrawn here; its stored header is used by the next
                // non-empty FilterContext assignment.
                if (this.Visibility == Visibility.Visible)
                {
                    ConditionLabel.Inlines.Clear();
                    ConditionLabel.Inlines.Add(new Run(_filterHeader + "：") { Foreground = (Brush)new BrushConverter().ConvertFromString("#FF777F8D") });
                    ConditionLabel.Inlines.Add(new Run(_filterContext) { Foreground = (Brush)new BrushConverter().ConvertFromString("#FF0099FF") });
                    // The tooltip joins header and value directly, for example "Type" and "Pdf"
                    // give "TypePdf".
                    ConditionLabel.ToolTip = _filterHeader + _filterContext;
                }
            }
        }

        public string FilterContext
        {
            get { return _filterContext; }
            set
            {
                _filterContext = value;
                // The inlines are cleared before the check, so an empty value leaves the label
                // blank as well as hidden.
                ConditionLabel.Inlines.Clear();
                if (!string.IsNullOrEmpty(_filterContext))
                {
                    ConditionLabel.Inlines.Add(new Run(_filterHeader) { Foreground = (Brush)new BrushConverter().ConvertFromString("#FF777F8D") });
                    ConditionLabel.Inlines.Add(new Run(_filterContext) { Foreground = (Brush)new BrushConverter().ConvertFromString("#FF0099FF") });
                    ConditionLabel.ToolTip = _filterHeader + _filterContext;
                    this.Visibility = Visibility.Visible;
                }
                else { this.Visibility = Visibility.Collapsed; }
            }
        }
    }
}
