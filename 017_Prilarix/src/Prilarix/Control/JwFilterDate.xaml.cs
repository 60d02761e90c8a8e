/*
 * A date filter panel hosted in a Popup lets the user choose a comparison sign and one or two
 * dates, then reports the result to subscribers. The constructor saves the popup, tag and title,
 * builds the XAML controls, fills in any starting dates and then calls Initialize, which wires the
 * buttons and fills the sign list. Submit closes the popup and builds a filter item with
 * GetFilterItem. A null item raises CloseFilter with the tag; otherwise an MSearchFilter with a
 * text from GetFilterDesc goes to SubmitFilter. SetSearchFilter puts a saved filter back into the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control.Logging;

namespace Prilarix.Control
{
	public partial class JwFilterDate : IFilterControl
	{
		#region 欄位

		/// <summary>
		///     當前所在的Popup
		/// </summary>
		private Popup _Popup;

		/// <summary>
		/// Built in Initialize and searched by Tag in SetSearchFilter, so Initialize must run
		/// before any restore.
		/// </summary>
		private List<JwComboBoxItem> _SignComboBoxItemList;
		private Action<MSearchFilter> _SubmitFilter;

		/// <summary>
		/// Identifies this filter: copied into FilterTag on submit and passed alone to CloseFilter.
		/// </summary>
		private string _Tag;

		private string _Title;
		private Action<string> _CloseFilter;

		#endregion 欄位

		#region 建構函數

		public JwFilterDate(Popup aPopup, string aFilterTag, string aFilterTitle, DateTime? aSelectedStartDate = null,
			DateTime? aSelectedEndDate = null)
		{
			_Popup = aPopup;
			_Tag = aFilterTag;
			_Title = aFilterTitle;

			// The named controls exist only after this call, so the starting dates can only be set
			// below it.
			InitializeComponent();

			if (aSelectedStartDate.HasValue)
			{
				Filter_One.SelectedDate = aSelectedStartDate.Value;
			}

			if (aSelectedEndDate.HasValue)
			{
				Filter_Two.SelectedDate = aSelectedEndDate.Value;
			}

			// Runs after the dates are set; selecting the first sign here changes which pickers
			// are visible but not their dates.
			Initialize();
		}

		private void Initialize()
		{
			try
			{
				Label_Title.Content = _Title;
				if (String.IsNullOrEmpty(_Title))
				{
					Label_Title.Visibility = Visibility.Collapsed;
				}

				Button_Cancel.Click += (a, b) =>
				{
					try
					{
						if (_Popup != null && _Popup.IsOpen)
						{
							_Popup.IsOpen = false;
						}
					}
					catch (Exception ex)
					{
						Logger.Control.Error("Button_Cancel.ClickError", ex);
					}
				};

				// The popup is closed before the values are read. A null item, from an exception
				// or a sign with no case, is reported as a closed filter rather than a submitted
				// one.
				Button_Submit.Click += (a, b) =>
				{
					try
					{
						if (_Popup != null && _Popup.IsOpen)
						{
							_Popup.IsOpen = false;
						}

						var _FilterItem = GetFilterItem();
						if (_FilterItem == null)
						{
							_CloseFilter?.Invoke(_Tag);
						}
						else
						{
							var _SearchFilter = new MSearchFilter();
							_SearchFilter.FilterTag = _Tag;
							_SearchFilter.FilterTitle = _Title;
							_SearchFilter.FilterDesc = GetFilterDesc(_FilterItem);
							_SearchFilter.FilterItem = _FilterItem;
							_SubmitFilter?.Invoke(_SearchFilter);
						}
					}
					catch (Exception ex)
					{
						Logger.Control.Error("Button_Submit.ClickError", ex);
					}
				};

				ComboBox_Sign.SelectionChanged += (a, b) =>
				{
					try
					{
						if (ComboBox_Sign.SelectedItem == null)
							return;
						// BetweenAnd shows both pickers. Every other sign hides the second picker
						// and the connector; Hidden keeps their layout space, unlike Collapsed.
						if ((EFilterSign)(ComboBox_Sign.SelectedItem as JwComboBoxItem).Tag == EFilterSign.BetweenAnd)
						{
							Filter_One.Visibility = Visibility.Visible;
							Label_Connect.Visibility = Visibility.Visible;
							Filter_Two.Visibility = Visibility.Visible;
						}
						else
						{
							Filter_One.Visibility = Visibility.Visible;
							Label_Connect.Visibility = Visibility.Hidden;
							Filter_Two.Visibility = Visibility.Hidden;
						}
					}
					catch (Exception ex)
					{
						Logger.Control.Error("_SignComboBoxItem_SelectionChangedError", ex);
					}
				};

				MouseDown += (a, b) =>
				{
					_Popup.Focus();
					// Marking the event handled stops a click inside the panel from routing on to
					// parent elements.
					b.Handled = true;
				};

				// This order sets the combo order, so BetweenAnd at index 0 becomes the default
				// selection.
				var _Signs = new List<EFilterSign>();
				_Signs.Add(EFilterSign.BetweenAnd);
				_Signs.Add(EFilterSign.Equal);
				_Signs.Add(EFilterSign.UnEqual);
				_Signs.Add(EFilterSign.Greater);
				_Signs.Add(EFilterSign.GreaterEqual);
				_Signs.Add(EFilterSign.Lesser);
				_Signs.Add(EFilterSign.LesserEqual);

				_SignComboBoxItemList = new List<JwComboBoxItem>();
				foreach (var _Sign in _Signs)
				{
					switch (_Sign)
					{
						case EFilterSign.Greater:
							_SignComboBoxItemList.Add(new JwComboBoxItem
							{
								Content = "大于",
								Tag = _Sign
							});
							break;

						case EFilterSign.GreaterEqual:
							_SignComboBoxItemList.Add(new JwComboBoxItem
							{
								Content = "大于等于",
								Tag = _Sign
							});
							break;

						case EFilterSign.Lesser:
							_SignComboBoxItemList.Add(new JwComboBoxItem
							{
								Content = "小于",
								Tag = _Sign
							});
							break;

						case EFilterSign.LesserEqual:
							_SignComboBoxItemList.Add(new JwComboBoxItem
							{
								Content = "小于等于",
								Tag = _Sign
							});
							break;

						// BetweenAnd, Equal and UnEqual take their display text from
						// GetAttachBinderData; the other four use fixed labels.
						default:
							_SignComboBoxItemList.Add(new JwComboBoxItem
							{
								Content = _Sign.GetAttachBinderData(),
								Tag = _Sign
							});
							break;
					}
				}

				ComboBox_Sign.SetDataSource(_SignComboBoxItemList);
				// Selecting index 0 (BetweenAnd) raises SelectionChanged, which makes both pickers
				// visible from the start.
				ComboBox_Sign.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				Logger.Control.Error("JwFilterDate.Initialize Error", ex);
			}
		}

		#endregion 建構函數

		#region 函數

		/// <summary>
		///     取得過濾器設定項
		/// </summary>
		public MSearchFilterItem GetFilterItem()
		{
			try
			{
				var _FilterItem = new MSearchFilterItem(SearchColumnValueType.DateTime);
				// These defaults, the current time and BetweenAnd, stay in place if no sign is
				// selected.
				DateTime _FilterOne = DateTime.Now;
				DateTime _FilterTwo = DateTime.Now;
				EFilterSign _FilterSign = EFilterSign.BetweenAnd;
				// The controls are read inside the Invoke delegate, and the values are copied into
				// the captured locals for use after it.
				this.Invoke(() =>
				{
					_FilterOne = Filter_One.SelectedDate;
					_FilterTwo = Filter_Two.SelectedDate;

					if (ComboBox_Sign.SelectedItem != null)
					{
						var _Item = ComboBox_Sign.SelectedItem as JwComboBoxItem;
						_FilterSign = (EFilterSign)_Item.Tag;
					}
				}, ignoreDispatcherObjectNullNotOk: 0);

				switch (_FilterSign)
				{
					case EFilterSign.Equal:
					case EFilterSign.Greater:
					case EFilterSign.Lesser:
					case EFilterSign.GreaterEqual:
					case EFilterSign.LesserEqual:
					case EFilterSign.UnEqual:
						_FilterItem.FilterSign = _FilterSign;
						// Single-value signs keep the full DateTime as the value, with a day-only
						// text.
						_FilterItem.AddValue(_FilterOne, _FilterOne.ToString("yyyy/MM/dd"));
						break;

					case EFilterSign.BetweenAnd:
						_FilterItem.FilterSign = EFilterSign.BetweenAnd;
						// After the swap, the variable named max holds the earlier day. For
						// example, if One is the 10th and Two is the 3rd, the 3rd is less than the
						// 10th, so the values are swapped and the 3rd is added first.
						DateTime _MaxValue = _FilterOne.Date;
						DateTime _MinValue = _FilterTwo.Date;
						if (_MinValue < _MaxValue)
						{
							var _TmpValue = _MinValue;
							_MinValue = _MaxValue;
							_MaxValue = _TmpValue;
						}

						// The range bounds drop the time part and are added as formatted strings
						// through the one-argument AddValue.
						_FilterItem.AddValue(_MaxValue.ToString("yyyy/MM/dd"));
						_FilterItem.AddValue(_MinValue.ToString("yyyy/MM/dd"));
						break;

					default:
						// A sign with no case here yields null, which the Submit handler treats as
						// closing the filter.
						return null;
				}

				return _FilterItem;
			}
			catch (Exception ex)
			{
				Logger.Control.Error("GetFilterItemError", ex);
				return null;
			}
		}

		/// <summary>
		///     取得過濾器描述
		/// </summary>
		private string GetFilterDesc(MSearchFilterItem aItem)
		{
			try
			{
				// An item with no values gets an empty description.
				if (aItem == null || aItem.ValueList == null || aItem.ValueList.Count == 0)
				{
					return string.Empty;
				}

				var _DescString = string.Empty;
				// Single-value signs give "label text". BetweenAnd falls to the default and gives
				// "first - second", for example "a - b", when there are at least two texts.
				switch (aItem.FilterSign)
				{
					case EFilterSign.Equal:
					case EFilterSign.UnEqual:
						if (aItem.TextList != null && aItem.TextList.Count >= 1)
						{
							_DescString = String.Format("{0} {1}", aItem.FilterSign.GetAttachBinderData(), aItem.TextList[0]);
						}

						break;

					case EFilterSign.Greater:
						if (aItem.TextList != null && aItem.TextList.Count >= 1)
						{
							_DescString = String.Format("{0} {1}", aItem.FilterSign.GetAttachBinderData(), aItem.TextList[0]);
						}

						break;

					case EFilterSign.GreaterEqual:
						if (aItem.TextList != null && aItem.TextList.Count >= 1)
						{
							_DescString = String.Format("{0} {1}", aItem.FilterSign.GetAttachBinderData(), aItem.TextList[0]);
						}

						break;

					case EFilterSign.Lesser:
						if (aItem.TextList != null && aItem.TextList.Count >= 1)
						{
							_DescString = String.Format("{0} {1}", aItem.FilterSign.GetAttachBinderData(), aItem.TextList[0]);
						}

						break;

					case EFilterSign.LesserEqual:
						if (aItem.TextList != null && aItem.TextList.Count >= 1)
						{
							_DescString = String.Format("{0} {1}", aItem.FilterSign.GetAttachBinderData(), aItem.TextList[0]);
						}

						break;

					default:
						// Both range texts are needed; with only one, the description stays empty.
						if (aItem.TextList != null && aItem.TextList.Count > 1)
						{
							_DescString = String.Format("{0} - {1}", aItem.TextList[0], aItem.TextList[1]);
						}

						break;
				}

				return _DescString;
			}
			catch (Exception ex)
			{
				Logger.Control.Error("HandleFilterItemError", ex);
				return string.Empty;
			}
		}

		#endregion 函數

		#region IFilterControl

		/// <summary>
		/// The accessors forward to the private delegates that the button handlers invoke with null
		/// checks, so no subscriber is required.
		/// </summary>
		public event Action<MSearchFilter> SubmitFilter
		{
			add { _SubmitFilter += value; }

			remove { _SubmitFilter -= value; }
		}

		public event Action<string> CloseFilter
		{
			add { this._CloseFilter += value; }

			remove { this._CloseFilter -= value; }
		}

		public void SetSearchFilter(MSearchFilter aSearchFilter)
		{
			try
			{
				// A null filter or item leaves the controls as they are.
				if (aSearchFilter == null || aSearchFilter.FilterItem == null)
					return;
				var _FilterItem = aSearchFilter.FilterItem;
				// Signs not listed below leave the controls unchanged.
				switch (_FilterItem.FilterSign)
				{
					case EFilterSign.Equal:
					case EFilterSign.Greater:
					case EFilterSign.Lesser:
					case EFilterSign.GreaterEqual:
					case EFilterSign.LesserEqual:
					case EFilterSign.UnEqual:
						// If there is no stored value, the picker gets the current time.
						var _OneValue = DateTime.Now;
						if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 0)
						{
							_OneValue = MyConvert.ToDateTime(_FilterItem.ValueList[0]);
						}

						this.Invoke(() =>
						{
							// Setting SelectedItem raises SelectionChanged, which updates picker
							// visibility. If no item matches, the current sign stays selected but
							// the date is still written.
							var _Item = _SignComboBoxItemList.Find(c => (EFilterSign)c.Tag == _FilterItem.FilterSign);
							if (_Item != null)
							{
								ComboBox_Sign.SelectedItem = _Item;
							}

							Filter_One.SelectedDate = _OneValue;
						}, ignoreDispatcherObjectNullNotOk: 0);
						break;

					case EFilterSign.BetweenAnd:
						var _AndOneValue = DateTime.Now;
						var _AndTwoValue = DateTime.Now;
						// Each bound is checked on its own, so a missing second value becomes the
						// current time. The pair is not reordered here.
						if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 0)
						{
							_AndOneValue = MyConvert.ToDateTime(_FilterItem.ValueList[0]);
						}

						if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 1)
						{
							_AndTwoValue = MyConvert.ToDateTime(_FilterItem.ValueList[1]);
						}

						this.Invoke(() =>
						{
							var _Item = _SignComboBoxItemList.Find(c => (EFilterSign)c.Tag == _FilterItem.FilterSign);
							if (_Item != null)
							{
								ComboBox_Sign.SelectedItem = _Item;
							}

							Filter_One.SelectedDate = _AndOneValue;
							Filter_Two.SelectedDate = _AndTwoValue;
						}, ignoreDispatcherObjectNullNotOk: 0);
						break;
				}
			}
			catch (Exception ex)
			{
				Logger.Control.Error("SetSearchFilterError", ex);
			}
		}

		#endregion IFilterControl
	}
}
