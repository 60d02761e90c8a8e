/*
 * A popup filter panel that lists enum items for the user to check and turns the checked ones into
 * a search filter. The caller supplies the popup, a tag, a title and the item list, and the
 * ListBox shows that same list. The Check flags on those items are the shared state:
 * SetSearchFilter writes them to restore an earlier filter, and GetFilterItem reads them on
 * submit. Submit raises SubmitFilter with the built filter, or CloseFilter with the tag when
 * nothing is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using Logging;
using Prilarix.Common;
using Prilarix.Common.Extensions;

namespace Prilarix.Control
{
    /// <summary>
    /// 枚举单选（对应二进制枚举）
    /// </summary>
    public partial class JwFilterEnumSingle : UserControl, IFilterControl
    {
        /// <summary>
        /// Sent back unchanged in both SubmitFilter and CloseFilter, so the listener can tell which
        /// filter the event is for.
        /// </summary>
        private string FilterTag { get; set; }

        private string FilterTitle { get; set; }

        /// <summary>
        /// 筛选数据源
        /// </summary>
        private List<MEnumFilterItem> EnumSource { get; set; }

        private System.Windows.Controls.Primitives.Popup _PopupFilter { get; set; }

        public event Action<MSearchFilter> SubmitFilter;

        public event Action<string> CloseFilter;

        /// <summary>
        /// The arguments are stored before InitializeComponent, and Init runs after it because Init
        /// uses the named controls that InitializeComponent creates.
        /// </summary>
        public JwFilterEnumSingle(System.Windows.Controls.Primitives.Popup aPopup, string aFilterTag, string aFilterTitle, List<MEnumFilterItem> aEnumSource)
        {
            this._PopupFilter = aPopup;
            this.FilterTag = aFilterTag;
            this.FilterTitle = aFilterTitle;
            this.EnumSource = aEnumSource;
            InitializeComponent();

            Init();
        }

        private void Init()
        {
            try
            {
                Label_Title.Content = this.FilterTitle;
                // An empty title hides the label instead of leaving a blank row.
                if (string.IsNullOrEmpty(this.FilterTitle))
                {
                    Label_Title.Visibility = System.Windows.Visibility.Collapsed;
                }

                this.Button_Cancel.Click += Button_Cancel_Click;
                this.Button_Submit.Click += Button_Submit_Click;
                // Marking the event handled stops the mouse-down from reaching parent elements,
                // and focus is moved to the popup.
                this.MouseDown += (a, b) => { _PopupFilter.Focus(); b.Handled = true; };

                this.ListBox_Filter.ItemsSource = this.EnumSource;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(12746), ex);
            }
        }

        /// <summary>
        /// The popup is closed before the result is built. If GetFilterItem finds nothing checked,
        /// or fails and returns null, CloseFilter is raised instead of SubmitFilter.
        /// </summary>
        private void Button_Submit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (_PopupFilter != null && _PopupFilter.IsOpen)
                {
                    _PopupFilter.IsOpen = false;
                }

                var item = GetFilterItem();
                if (item == null)
                {
                    this.CloseFilter?.Invoke(FilterTag);
                }
                else
                {
                    var filter = new MSearchFilter();
                    filter.FilterTag = FilterTag;
                    filter.FilterTitle = FilterTitle;
                    filter.FilterDesc = GetFilterDesc(item);
                    filter.FilterItem = item;
                    this.SubmitFilter?.Invoke(filter);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(23396), ex);
            }
        }

        private void Button_Cancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (_PopupFilter != null && _PopupFilter.IsOpen)
                {
                    _PopupFilter.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(23438), ex);
            }
        }

        /// <summary>
        /// Returns null when the source is empty or nothing is checked. Otherwise it adds one
        /// value/text pair per checked item, with the sign Contain. For example, checked items
        /// valued 2 and 8 give a single item holding both values.
        /// </summary>
        public MSearchFilterItem GetFilterItem()
        {
            try
            {
                if (EnumSource == null || EnumSource.Count == 0)
                {
                    return null;
                }

                var checkItemList = EnumSource.FindAll(c => c.Check);
                if (checkItemList == null || checkItemList.Count == 0)
                {
                    return null;
                }

                var item = new MSearchFilterItem(SearchColumnValueType.Double);

                item.FilterSign = EFilterSign.Contain;
                foreach (var check in checkItemList)
                {
                    item.AddValue(check.Value, check.Text);
                }

                return item;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(23510), ex);
                return null;
            }
        }

        /// <summary>
        /// Joins the item's texts with a localized separator and formats them together with the
        /// display data attached to the filter sign. It returns an empty string when there are no
        /// values or the formatting fails.
        /// </summary>
        private string GetFilterDesc(MSearchFilterItem aItem)
        {
            try
            {
                if (aItem == null || aItem.ValueList == null || aItem.ValueList.Count == 0)
                {
                    return string.Empty;
                }

                var valueText = string.Join(Strings.StringTable.GetText(6846), aItem.TextList.ToArray());
                var sign = aItem.FilterSign.GetAttachBinderData();
                return string.Format(Strings.StringTable.GetText(23542), sign, valueText);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(23664), ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Any early return leaves the current Check flags untouched, so an empty filter does not
        /// clear the existing selection.
        /// </summary>
        public void SetSearchFilter(MSearchFilter aSearchFilter)
        {
            try
            {
                if (aSearchFilter == null ||
                    aSearchFilter.FilterItem == null)
                {
                    return;
                }

                if (aSearchFilter.FilterItem.ValueList == null || aSearchFilter.FilterItem.ValueList.Count == 0)
                {
                    return;
                }

                if (EnumSource == null || EnumSource.Count == 0)
                {
                    return;
                }

                var item = aSearchFilter.FilterItem;

                // Each stored value is converted with MyConvert.ToInt and added only once. For
                // example, values converting to 2, 2 and 8 give the list {2, 8}.
                var _ValueList = new List<long>();
                foreach (var value in item.ValueList)
                {
                    var v = MyConvert.ToInt(value, 0);
                    if (!_ValueList.Contains(v))
                    {
                        _ValueList.Add(v);
                    }
                }

                InvokeHelper.Invoke(this, new System.Action(() =>
                {
                    // Every item is set, so checks from an earlier selection are cleared: with {2,
                    // 8}, only the items valued 2 and 8 stay checked.
                    foreach (var enumItem in EnumSource)
                    {
                        if (_ValueList.Contains(enumItem.Value))
                        {
                            enumItem.Check = true;
                        }
                        else
                        {
                            enumItem.Check = false;
                        }
                    }
                }), Strings.StringTable.GetText(23694), 0);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(23694), ex);
            }
        }
    }
}
