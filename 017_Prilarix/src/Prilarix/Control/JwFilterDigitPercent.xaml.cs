/*
 * A numeric percent filter editor shown in a popup: the user picks a comparison sign and types one
 * value, or two for a range, as a percentage. Loaded fills the sign combo box and wires the
 * handlers. Submit turns the text into an MSearchFilterItem that holds the value divided by 100
 * and raises SubmitFilter, or raises CloseFilter when nothing usable was entered. SetSearchFilter
 * runs the other way: it multiplies the stored fractions by 100 and writes them back into the same
 * controls. The popup, the filter tag and the sign list are held in fields shared by all these
 * paths.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Controls;
using LogHelper = Logging.LogRegistry;

namespace Prilarix.Control
{
    /// <summary>
    /// JwFilterDigitPercent.xaml 的交互逻辑
    /// </summary>
    public partial class JwFilterDigitPercent : UserControl,IFilterControl
    {
        #region Variables

        /// <summary>
        /// Key of the filter; it is copied onto each submitted MSearchFilter and is the only
        /// argument passed to CloseFilter.
        /// </summary>
        string _FilterTag;
        string _FilterTitle;
        /// <summary>
        /// Popup that hosts this control; submit and cancel close it, and mouse clicks inside the
        /// control give it focus.
        /// </summary>
        Popup _FilterPopup;
        /// <summary>
        /// Sign items kept after Loaded so SetSearchFilter can find the combo item whose Tag
        /// matches a stored sign.
        /// </summary>
        List<JwComboBoxItem> _SignItemList;

        #endregion Variables

        #region Contructors

        /// <summary>
        /// constructor 构造方法
        /// </summary>
        /// <param name="aPopup"></param>
        /// <param name="aFilterTag"></param>
        /// <param name="aFilterTitle"></param>
        public JwFilterDigitPercent(Popup aPopup, string aFilterTag, string aFilterTitle)
        {
            // The named elements only exist after InitializeComponent, and the fields must be set
            // before Loaded reads the title, so this order matters.
            InitializeComponent();
            _FilterPopup = aPopup;
            _FilterTag = aFilterTag;
            _FilterTitle = aFilterTitle;

            // Called straight from the constructor rather than hooked to the WPF Loaded event, so
            // the setup runs once, as soon as the control is built.
            this.Loaded();

        }//end constructor

        /// <summary>
        /// loaded function
        /// </summary>
        private void Loaded()
        {
            try
            {
                //this
                Label_Title.Content = _FilterTitle;
                // An empty or null title collapses the label so it takes no layout space.
                if (string.IsNullOrEmpty(_FilterTitle))
                {
                    Label_Title.Visibility = Visibility.Collapsed;
                }

                //event
                Button_Cancel.Click += new RoutedEventHandler(Button_Cancel_Click);
                Button_Submit.Click += new RoutedEventHandler(Button_Submit_Click);
                // The handler is attached before SelectedIndex is set below, so the first
                // selection already runs it and sets which inputs are visible.
                ComboBox_Sign.SelectionChanged += new SelectionChangedEventHandler(ComboBox_Sign_SelectionChanged);
                MouseDown += new System.Windows.Input.MouseButtonEventHandler(UserControl_MouseDown);

                //data
                List<EFilterSign> signList = new List<EFilterSign>();
                // The order added here is the order in the combo box; BetweenAnd comes first, so
                // it is the default selection.
                signList.Add(EFilterSign.BetweenAnd);
                signList.Add(EFilterSign.Equal);
                signList.Add(EFilterSign.UnEqual);
                signList.Add(EFilterSign.Greater);
                signList.Add(EFilterSign.GreaterEqual);
                signList.Add(EFilterSign.Lesser);
                signList.Add(EFilterSign.LesserEqual);

                _SignItemList = new List<JwComboBoxItem>();
                foreach(EFilterSign sign in signList)
                {
                    // The shown text comes from GetAttachBinderData, and the enum value goes into
                    // Tag, which every later handler casts back to EFilterSign.
                    _SignItemList.Add(new JwComboBoxItem() { Content = sign.GetAttachBinderData(), Tag = sign, });
                }
                ComboBox_Sign.SetDataSource(_SignItemList);
                // Selecting index 0 picks BetweenAnd and fires the selection handler, so both
                // inputs and the connector label start out visible.
                ComboBox_Sign.SelectedIndex = 0;

            }//end try
            catch (Exception ex)
            {
                LogHelper.Control.Error("loaded.failed,", ex);
            }//end catch
        }//end loaded function

        #endregion Contructors

        #region Events

        /// <summary>
        /// UserControl_MouseDown event mouse down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Focus moves to the popup, and the event is marked handled so the mouse-down does not
            // bubble to elements outside this control.
            _FilterPopup.Focus();
            e.Handled = true;
        }//end UserControl_MouseDown event mouse down

        /// <summary>
        /// ComboBox_Sign_SelectionChanged event selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Sign_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A cleared selection has no sign to act on, so the inputs are left as they are.
                if (ComboBox_Sign.SelectedItem == null) { return; }
                // Assumes the combo only holds the JwComboBoxItem entries built in Loaded; any
                // error here is caught and logged below.
                var item = ComboBox_Sign.SelectedItem as JwComboBoxItem;
                EFilterSign sign = (EFilterSign)item.Tag;

                //show&hide input
                if (sign == EFilterSign.BetweenAnd)
                {
                    Grid_One.Visibility = Visibility.Visible;
                    Label_Connect.Visibility = Visibility.Visible;
                    Grid_Two.Visibility = Visibility.Visible;
                }
                else
                {
                    Grid_One.Visibility = Visibility.Visible;
                    // Hidden rather than Collapsed keeps the space of the second input, so the
                    // layout does not shift when the sign changes.
                    Label_Connect.Visibility = Visibility.Hidden;
                    Grid_Two.Visibility = Visibility.Hidden;
                }
            }//end try
            catch (Exception ex)
            {
                LogHelper.Control.Error("ComboBox_Sign_SelectionChanged.failed.", ex);
            }//end catch 
        }//end ComboBox_Sign_SelectionChanged event selection changed

        /// <summary>
        /// Button_Submit event button submit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Submit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //popup close
                if (_FilterPopup != null && _FilterPopup.IsOpen) { _FilterPopup.IsOpen = false; }

                //Event function submit
                MSearchFilterItem item = GetFilterItem();

                //submit event
                if (item == null)
                {
                    // Empty input comes back as null, and so does any exception inside
                    // GetFilterItem; either way the owner is told to drop the filter with this tag
                    // and nothing is submitted.
                    if (CloseFilter != null) { CloseFilter(_FilterTag); }
                    return;
                }

                //Search Filter
                MSearchFilter filter = new MSearchFilter();
                filter.FilterTag = _FilterTag;
                filter.FilterTitle = _FilterTitle;
                // The description is built from the finished item, so it shows the sign
                // GetFilterItem actually chose, which can differ from the combo selection for a
                // one-sided range.
                filter.FilterDesc = GetFilterDesc(item);
                filter.FilterItem = item;

                if (SubmitFilter != null)
                {
                    SubmitFilter(filter);
                }
            }//end try
            catch (Exception ex)
            {
                LogHelper.Control.Error("Button_Submit_Click.failed.", ex);
            }//end catch
        }//end Button_Submit event button submit

        /// <summary>
        /// Button_Cancel event button cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //popup close
                if (_FilterPopup != null && _FilterPopup.IsOpen) { _FilterPopup.IsOpen = false; }
            }//end try
            catch (Exception ex)
            {
                LogHelper.Control.Error("Button_Cancel_Click.failed.", ex);
            }//end catch
        }//end Button_Cancel event button cancel

        #endregion Events

        #region IFilterControl

        /// <summary>
        /// Raised with the built filter when the user submits usable input.
        /// </summary>
        public event Action<MSearchFilter> SubmitFilter;
        /// <summary>
        /// Raised with the filter tag when the user submits with nothing usable entered.
        /// </summary>
        public event Action<string> CloseFilter;

        /// <summary>
        /// GetFilterItem function get filter item
        /// </summary>
        /// <returns></returns>
        public MSearchFilterItem GetFilterItem()
        {
            try
            {
                // Values are stored as doubles and are fractions of 1, not the percent numbers
                // typed by the user.
                MSearchFilterItem filterItem = new MSearchFilterItem(SearchColumnValueType.Double);
                string _OneText = string.Empty;
                string _TwoText = string.Empty;
                // BetweenAnd is the fallback when the combo has no selection.
                EFilterSign _FilterSign = EFilterSign.BetweenAnd;

                //Load Value
                string exID = string.Empty;
                // The text and the sign are copied into locals inside InvokeHelper.Invoke, so the
                // switch below works only on those copies.
                InvokeHelper.Invoke(this, () =>
                {
                    _OneText = TextBox_One.Text.Trim();
                    _TwoText = TextBox_Two.Text.Trim();

                    if (ComboBox_Sign.SelectedItem != null)
                    {
                        var item = ComboBox_Sign.SelectedItem as JwComboBoxItem;
                        _FilterSign = (EFilterSign)item.Tag;
                    }

                }, exID);

                switch (_FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Greater:
                    case EFilterSign.Lesser:
                    case EFilterSign.GreaterEqual:
                    case EFilterSign.LesserEqual:
                    case EFilterSign.UnEqual:
                        // Single-value signs need the first box; when it is empty, null is
                        // returned and no filter is made.
                        if (string.IsNullOrEmpty(_OneText))
                        {
                            return null;
                        }
                        filterItem.FilterSign = _FilterSign;
                        double oneValue = MyConvert.ToDouble(_OneText, 0) / 100;
                        filterItem.AddValue(oneValue);
                        break;

                    case EFilterSign.BetweenAnd:
                        // A range with both boxes empty means no filter.
                        if (string.IsNullOrEmpty(_OneText) && string.IsNullOrEmpty(_TwoText))
                        {
                            return null;
                        }
                        if (!string.IsNullOrEmpty(_OneText) && !string.IsNullOrEmpty(_TwoText))
                        {
                            filterItem.FilterSign = EFilterSign.BetweenAnd;
                            double oneValue1 = MyConvert.ToDouble(_OneText, 0) / 100;
                            double twoValue2 = MyConvert.ToDouble(_TwoText, 0) / 100;
                            // The bounds are put in order, e.g. "50" and "25" become 0.5 and 0.25
                            // and are swapped, so the list holds 0.25 first, then 0.5.
                            if (twoValue2 < oneValue1)
                            {
                                double tempValue = twoValue2;
                                twoValue2 = oneValue1;
                                oneValue1 = tempValue;
                            }

                            filterItem.AddValue(oneValue1);
                            filterItem.AddValue(twoValue2);
                        }
                        else if (!string.IsNullOrEmpty(_OneText))
                        {
                            // With only the lower box filled, the range becomes a single
                            // GreaterEqual bound, e.g. "10" gives GreaterEqual 0.1.
                            filterItem.FilterSign = EFilterSign.GreaterEqual;
                            double oneValue1 = MyConvert.ToDouble(_OneText, 0) / 100;
                            filterItem.AddValue(oneValue1);
                        }
                        else if (!string.IsNullOrEmpty(_TwoText))
                        {
                            // With only the upper box filled, the range becomes a single
                            // LesserEqual bound.
                            filterItem.FilterSign = EFilterSign.LesserEqual;
                            double twoValue2 = MyConvert.ToDouble(_TwoText, 0) / 100;
                            filterItem.AddValue(twoValue2);
                        }

                        break;

                    default:
                        // Any sign outside the handled cases gives no filter item.
                        return null;
                }//end switch

                return filterItem;
            }//end try
            catch (Exception ex)
            {
                LogHelper.Control.Error("GetFilterItem.failed.", ex);
                // Failures are logged and reported as null, which Button_Submit_Click treats the
                // same as empty input.
                return null;
            }//end catch
        }//end GetFilterItem function get filter item

        /// <summary>
        /// GetFilterDesc function get filter desc
        /// </summary>
        /// <param name="aFilterItem"></param>
        /// <returns></returns>
        private string GetFilterDesc(MSearchFilterItem aFilterItem)
        {
            try
            {
                // With no values there is nothing to describe, so the description is empty.
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0) { return string.Empty; }

                string value = string.Empty;
                switch (aFilterItem.FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Greater:
                    case EFilterSign.Lesser:
                    case EFilterSign.GreaterEqual:
                    case EFilterSign.LesserEqual:
                    case EFilterSign.UnEqual:
                        if (aFilterItem.ValueList != null && aFilterItem.ValueList.Count >= 1)
                        {
                            // The fraction is turned back into a percent for display, e.g. 0.25
                            // gives "[25]" after the sign text from GetAttachBinderData.
                            double number = MyConvert.ToDouble(aFilterItem.ValueList[0], 0) * 100;
                            value = string.Format("{0}[{1}]", aFilterItem.FilterSign.GetAttachBinderData(), number.ToString());
                        }
                        break;

                    default:
                        // This branch covers BetweenAnd and any other sign; it needs at least two
                        // values, e.g. 0.25 and 0.5 give "[25-50]", and otherwise the description
                        // stays empty.
                        if (aFilterItem.ValueList != null && aFilterItem.ValueList.Count > 1)
                        {
                            double number1 = MyConvert.ToDouble(aFilterItem.ValueList[0], 0) * 100;
                            double number2 = MyConvert.ToDouble(aFilterItem.ValueList[1], 0) * 100;
                            value = string.Format("[{0}-{1}]", number1.ToString(), number2.ToString());
                        }
                        break;
                }

                return value;
            }//end try
            catch (Exception ex)
            {
                LogHelper.Control.Error("GetFilterDesc.failed.", ex);
                return string.Empty;
            }//end catch
        }//end GetFilterDesc function get filter desc

        /// <summary>
        /// SetSearchFilter function set search filter
        /// </summary>
        /// <param name="aSearchFilter"></param>
        public void SetSearchFilter(MSearchFilter aSearchFilter)
        {
            try
            {
                // A missing filter or item leaves the controls unchanged.
                if (aSearchFilter == null || aSearchFilter.FilterItem == null)
                {
                    return;
                }

                var _FilterItem = aSearchFilter.FilterItem;
                //data process
                switch (_FilterItem.FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Greater:
                    case EFilterSign.Lesser:
                    case EFilterSign.GreaterEqual:
                    case EFilterSign.LesserEqual:
                    case EFilterSign.UnEqual:
                        double _OneValue = 0;
                        if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 0)
                        {
                            // The stored fraction is shown as a percent again, e.g. 0.25 becomes
                            // 25; with no values the box shows 0.
                            _OneValue = MyConvert.ToDouble(_FilterItem.ValueList[0], 0) * 100;
                        }

                        string exID = string.Empty;
                        InvokeHelper.Invoke(this, () =>
                        {
                            // Setting SelectedItem fires the selection handler, which updates
                            // which inputs are visible; if no item has a matching Tag, the current
                            // selection is kept.
                            var item = _SignItemList.Find(c => (EFilterSign)c.Tag == _FilterItem.FilterSign);
                            if (item != null)
                            {
                                ComboBox_Sign.SelectedItem = item;
                            }
                            TextBox_One.Text = _OneValue.ToString();

                        }, exID);
                        break;

                    case EFilterSign.BetweenAnd:
                        double _OneValue1 = 0;
                        double _TwoValue2 = 0;
                        if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 0)
                        {
                            // A missing lower or upper value is shown as 0 rather than left blank.
                            _OneValue1 = MyConvert.ToDouble(_FilterItem.ValueList[0], 0) * 100;
                        }
                        if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 1)
                        {
                            _TwoValue2 = MyConvert.ToDouble(_FilterItem.ValueList[1], 0) * 100;
                        }

                        string exID1 = string.Empty;
                        InvokeHelper.Invoke(this, () =>
                        {
                            var item = _SignItemList.Find(c => (EFilterSign)c.Tag == _FilterItem.FilterSign);
                            if (item != null)
                            {
                                // Selecting BetweenAnd through the handler makes both inputs
                                // visible before they are filled; signs not listed in this switch
                                // are ignored.
                                ComboBox_Sign.SelectedItem = item;
                            }
                            TextBox_One.Text = _OneValue1.ToString();
                            TextBox_Two.Text = _TwoValue2.ToString();

                        }, exID1);
                        break;
                }
            }//end try
            catch (Exception ex)
            {
                LogHelper.Control.Error("SetSearchFilter.failed.", ex);
            }//end catch
        }//end SetSearchFilter function set search filter

        #endregion IFilterControl
    }
}
