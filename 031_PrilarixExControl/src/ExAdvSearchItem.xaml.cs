/*
 * Implements one row of an advanced search form: the user picks a column, picks a comparison sign,
 * and enters values in an editor that depends on the column's filter kind (checkbox list, number
 * box or multi-line text box). The constructor copies the incoming condition and builds the column
 * list. InitializeUI then selects a column, which runs Column_SelectionChanged to fill the sign
 * list and build the value editor into StackPanelContent. The editor controls, and the enum item
 * source kept in _NowItemsSorce, are read back later by GetCondition and by the summary view that
 * UpdateBorder shows when the row is not selected. Add, delete and mouse-down actions are passed
 * out through callbacks supplied by the owner.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Collections;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;


using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.v3;
using WinButton = System.Windows.Controls.Button;

namespace Prilarix.ExControl
{
	public partial class ExAdvSearchItem : UserControl
	{
		/// <summary>
		/// Callbacks from the owner: add a row, report this row's Number on mouse down, and delete
		/// this row. Each is invoked with ?. so a null callback is simply skipped.
		/// </summary>
		Action _AddSearchItem;
		Action<int> _RefreshRightStatus;
		Action<ExAdvSearchItem> _DelSearchItem;

		/// <summary>
		/// Working condition for this row; its Column tracks the chosen column and its
		/// Filter.ValueList seeds the value editor when a column is selected.
		/// </summary>
		MAdvSearchColumnCondition _Condition = null;

		int _Number = 0;

		/// <summary>
		/// Starts true, so a new row shows its edit panel until the owner deselects it.
		/// </summary>
		bool _IsSelected = true;

		JwTextBox _IntValueTextBox = null;
		RichTextBox _TextValue = null;
		/// <summary>
		/// Item source of the enum checkbox list; GetAdvFilterValue and GetCondition read the Check
		/// flags from it.
		/// </summary>
		Object _NowItemsSorce = null;


		/// <summary>
		/// Column entries shown in ComboBox_columns; each Tag holds a copy of the column
		/// description.
		/// </summary>
		List<JwComboBoxItem> _JwComboBoxItemList = new List<JwComboBoxItem>();


		public int Number
		{
			get { return _Number; }
			set
			{
				_Number = value;
				// Both index labels are rewritten on every set, even when the value is unchanged.
				UpdateDisPlay();
			}

		}

		public bool IsSelected
		{
			get { return _IsSelected; }
			set
			{

				// Skips redundant panel switches when the value is unchanged.
				if (_IsSelected == value)
					return;

				_IsSelected = value;

				UpdateBorder();
			}
		}


		public ExAdvSearchItem(MAdvSearchColumnCondition condition, List<MSearchColumnType> mSearchColumns, Action<int> refreshRightStatus, Action addSearchItem, Action<ExAdvSearchItem> delSearchItem)
		{
			InitializeComponent();

			// Builds a fresh condition from the input; a missing Filter becomes an empty text
			// filter with sign None.
			_Condition = new MAdvSearchColumnCondition()
			{
				Column = condition.Column,
				Filter = new MSearchFilterItem(SearchColumnValueType.Text)
				{
					FilterSign = condition.Filter == null ? Prilarix.Control.EFilterSign.None : condition.Filter.FilterSign,
					ValueList = condition.Filter == null ? new List<object>() : condition.Filter.ValueList,
					TextList = condition.Filter == null ? new List<String>() : condition.Filter.TextList,
					ValueType = condition.Filter == null ? SearchColumnValueType.Text : condition.Filter.ValueType
				}
			};

			foreach (var column in mSearchColumns)
			{
				var newColumn = column.Copy();

				// Columns whose Title equals the attached text of AdvSearchType.Group or
				// AdvSearchType.Included are left out of the column choices.
				if ((column.Title != EnumExtensions.GetAttachBinderData(AdvSearchType.Group))
					&& (column.Title != EnumExtensions.GetAttachBinderData(AdvSearchType.Included)))
				{
					_JwComboBoxItemList.Add(new JwComboBoxItem() { Key = newColumn.Column.Name, Value = newColumn.Title, Tag = newColumn });
				}
			}

			_AddSearchItem = addSearchItem;
			_DelSearchItem = delSearchItem;
			_RefreshRightStatus = refreshRightStatus;

			// Runs last because InitializeUI selects a column, and that triggers
			// Column_SelectionChanged, which needs _Condition and the list built above.
			InitializeUI();
		}

		private void InitializeUI()
		{
			ComboBox_where.DisplayMemberPath = "Text";
			ComboBox_where.SelectedValuePath = "Value";
			Button_Add.Click += new RoutedEventHandler(Button_Add_Click);
			Button_Delete.Click += new RoutedEventHandler(Button_Delete_Click);
			// AddHandler without handledEventsToo, so only mouse downs not already handled inside
			// the row report the row's Number.
			this.AddHandler(Border.MouseDownEvent, new RoutedEventHandler(MouseDownHandler));
			ComboBox_columns.SetDataSource(_JwComboBoxItemList);
			// Subscribed before any item is selected, so the selection made below builds the sign
			// list and value editor.
			ComboBox_columns.SelectionChanged += new SelectionChangedEventHandler(Column_SelectionChanged);
			ComboBox_columns.SelectedIndex = -1;

			JwComboBoxItem selectedItem = null;

			// Looks for the entry whose column equals the condition's column, so an existing
			// condition reopens on its own column.
			foreach (var item in ComboBox_columns.ItemsSource)
			{
				if (item == null)
					continue;

				if (((MSearchColumnType)item.Tag).Column == _Condition.Column)
				{
					selectedItem = item;
					break;
				}
			}

			if (selectedItem != null)
			{
				ComboBox_columns.SelectedItem = selectedItem;
			}
			else
			{
				// Falls back to the first column; with an empty list nothing is selected and no
				// value editor is built.
				if (_JwComboBoxItemList.Count > 0)
					ComboBox_columns.SelectedIndex = 0;
			}



		}

		private void MouseDownHandler(object sender, RoutedEventArgs e)
		{
			_RefreshRightStatus?.Invoke(Number);
		}

		private void Column_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			JwComboBoxItem item = ComboBox_columns.SelectedItem as JwComboBoxItem;


			if (item == null)
				return;

			MSearchColumnType clumn = item.Tag as MSearchColumnType;

			if (clumn == null)
				return;

			ShowDisplayUnit(clumn.Unit);


			// Values from another column are dropped on a real change; on the first selection from
			// InitializeUI the columns match, so the incoming values survive.
			if (_Condition.Column != clumn.Column)
				_Condition.Filter.ValueList.Clear();

			_Condition.Column = clumn.Column;


			var itemList = AdvSearchManager.GetWhereSignFlag(clumn.FilterEnum, clumn.IsShowNull);

			ComboBox_where.ItemsSource = itemList;
			ComboBox_where.SelectionChanged += new SelectionChangedEventHandler(Operate_SelectionChanged);

			EFilterSign filterSign = EFilterSign.None;

			if (_Condition.Filter != null)
			{
				filterSign = _Condition.Filter.FilterSign;
			}

			// Preselects the stored sign if the new sign list offers it; otherwise the sign box
			// stays unselected.
			var index = itemList.FindIndex(sign => sign.Value == filterSign);

			if (index != -1)
			{
				ComboBox_where.SelectedIndex = index;
			}

			switch (clumn.FilterEnum)
			{
				case FilterEnum.EnumFilter:

					ObservableCollection<MEnumFilterItem> TEmps = new ObservableCollection<MEnumFilterItem>();

					foreach (var value in clumn.EnumSource)
					{
						bool flag = false;

						long curr = value.Value;

						// An enum item is checked when any stored value converts to its long
						// Value; values that fail conversion become -1. For example, stored values
						// {2, 5} against enum values 1, 2, 5 check 2 and 5.
						foreach (var itemValue in _Condition.Filter.ValueList)
						{
							long i = MyConvert.ToLong(itemValue, -1);

							if (curr == i)
							{
								flag = true;
								break;
							}
						}
						// This sets Check on the column copy held in the combo entry's Tag.
						value.Check = flag;

						TEmps.Add(value);
					}

					AddEnumSource(TEmps);

					break;

				case FilterEnum.DigitFilter:

					AddIntContent(_Condition.Filter.ValueList);

					break;

				case FilterEnum.TextFilter:

					AddTextContent(_Condition.Filter.ValueList);

					break;

				default:
					break;
			}

			// The sign was selected at 194, before the new editor replaced the old one, so the
			// visibility pass is rerun here to apply IsNull/IsNotNull hiding to the new editor.
			if (index != -1)
				Operate_SelectionChanged(null, null);
		}

		/// <summary>
		/// 操作符选中状态发生改变
		/// </summary>
		private void Operate_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Runs only when a sign is selected and an editor exists; IsNull and IsNotNull need no
			// value, so every editor child is collapsed for them and shown for any other sign.
			if (ComboBox_where.SelectedIndex >= 0 && StackPanelContent.Children.Count > 0)
			{
				bool isShow = true;

				MSearchWhereSign now = ComboBox_where.SelectedItem as MSearchWhereSign;
				if (now.Value == Prilarix.Control.EFilterSign.IsNull || now.Value == Prilarix.Control.EFilterSign.IsNotNull)
				{
					isShow = false;
				}

				foreach (var item in StackPanelContent.Children)
				{
					((UIElement)item).Visibility = isShow ? Visibility.Visible : Visibility.Collapsed;
				}
			}
		}

		private void Button_Delete_Click(object sender, RoutedEventArgs e)
		{
			_DelSearchItem?.Invoke(this);
		}

		private void Button_Add_Click(object sender, RoutedEventArgs e)
		{
			_AddSearchItem?.Invoke();
		}


		private void ShowDisplayUnit(string unit = "")
		{
			if (string.IsNullOrEmpty(unit))
			{
				Label_Unit.Visibility = Visibility.Collapsed;
			}
			else
			{
				Label_Unit.Visibility = Visibility.Visible;
				Label_Unit.Content = unit;
			}
		}


		private void UpdateDisPlay()
		{
			// Writes the same text to the edit and summary labels; for example Number 3 gives
			// "3：".
			DisplayIndex.Content = Label_Index.Content = Number.ToString() + "：";
		}

		/// <summary>
		/// A selected row shows its editing controls. An unselected row shows a read-only summary
		/// built from the current column, sign and values. If the column or sign is missing, it
		/// returns early and the earlier summary text stays.
		/// </summary>
		private void UpdateBorder()
		{
			if (IsSelected)
			{
				OptionPanel.Visibility = Visibility.Visible;
				DisplayPanel.Visibility = Visibility.Collapsed;
			}
			else
			{

				OptionPanel.Visibility = Visibility.Collapsed;
				DisplayPanel.Visibility = Visibility.Visible;

				JwComboBoxItem item = ComboBox_columns.SelectedItem as JwComboBoxItem;

				if (item == null)
					return;

				MSearchColumnType clumn = item.Tag as MSearchColumnType;

				if (clumn == null)
					return;

				MSearchWhereSign filtersign = ComboBox_where.SelectedItem as MSearchWhereSign;

				if (filtersign == null)
					return;

				DisplayName.Content = clumn.Title;

				DisplayWhere.Content = filtersign.Value.GetAttachBinderData();

				Label_DisplayUnit.Content = clumn.Unit;

				if (filtersign.Value == Prilarix.Control.EFilterSign.IsNotNull
						|| filtersign.Value == Prilarix.Control.EFilterSign.IsNull)
				{
					// Null checks have no value to show, so the value text is blanked.
					DisplayValue.Text = "";
					return;
				}

				DisplayValue.Text = GetAdvFilterValue(clumn.FilterEnum);
			}
		}


		/// <summary>
		/// State codes: 0 hides both buttons, 1 shows both, 2 shows only delete, 3 shows only add;
		/// any other value leaves them unchanged.
		/// </summary>
		public void SetButtonVisibility(int state)
		{
			switch (state)
			{
				case 0:

					Button_Add.Visibility = Visibility.Collapsed;
					Button_Delete.Visibility = Visibility.Collapsed;

					break;

				case 1:

					Button_Add.Visibility = Visibility.Visible;
					Button_Delete.Visibility = Visibility.Visible;

					break;

				case 2:

					Button_Add.Visibility = Visibility.Collapsed;
					Button_Delete.Visibility = Visibility.Visible;

					break;

				case 3:

					Button_Add.Visibility = Visibility.Visible;
					Button_Delete.Visibility = Visibility.Collapsed;

					break;

				default:

					break;
			}

		}

		/// <summary>
		/// Builds the summary text for the row's values. It reads the live editor controls rather
		/// than _Condition.
		/// </summary>
		private string GetAdvFilterValue(FilterEnum type)
		{
			string result = string.Empty;

			switch (type)
			{
				case FilterEnum.EnumFilter:

					ObservableCollection<MEnumFilterItem> TEmps = _NowItemsSorce as ObservableCollection<MEnumFilterItem>;

					if (TEmps == null)
						return result;

					foreach (var item in TEmps)
					{
						if (item.Check)
						{
							result += item.Text + ',';
						}
					}
					// Drops the trailing comma; for example, checked items A and C give "A,C,",
					// which becomes "A,C".
					result = result.Length > 0 ? result.Remove(result.Length - 1, 1) : string.Empty;
					break;

				case FilterEnum.DigitFilter:

					double value;

					// Only a parsed, non-negative number is shown, formatted with five decimals
					// (12 becomes 12.00000 with a dot separator). Any other input shows a fixed
					// fallback text.
					if (_IntValueTextBox != null && Double.TryParse(_IntValueTextBox.Text.Trim(), out value) && value >= 0)
					{
						result = value.ToString("f5");
					}
					else
					{
						result = "无";
					}

					break;

				case FilterEnum.TextFilter:

					if (_TextValue == null)
						return string.Empty;

					TextRange textrange = new TextRange(_TextValue.Document.ContentStart, _TextValue.Document.ContentEnd);
					// Each line of the rich text box becomes one comma-separated piece.
					var contentList = textrange.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None);

					if (contentList == null)
						return string.Empty;

					result = string.Join(",", contentList);
					result = result.Length > 0 ? result.Remove(result.Length - 1, 1) : result;
					break;

				default:
					break;
			}

			return result;
		}

		/// <summary>
		/// Shows a multi-line text editor holding one value per line.
		/// </summary>
		private void AddTextContent(List<object> list)
		{
			this.StackPanelContent.Children.Clear();

			// One rich text box is created lazily and reused for every text column this row shows.
			if (_TextValue == null)
			{
				_TextValue = new RichTextBox();
				_TextValue.HorizontalAlignment = HorizontalAlignment.Left;
				_TextValue.Height = 30;
				_TextValue.Width = 250;
				_TextValue.VerticalAlignment = VerticalAlignment.Center;
				_TextValue.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
				_TextValue.Document.LineHeight = 1;

				var converter = new System.Windows.Media.BrushConverter();
				Brush brush = (Brush)converter.ConvertFromString("#A9C7F4");

				if (brush != null)
					_TextValue.BorderBrush = brush;
			}

			// Clearing first keeps AppendText from adding to text left over from the previous
			// column.
			_TextValue.Document.Blocks.Clear();
			_TextValue.AppendText(String.Join("\r\n", list));

			this.StackPanelContent.Children.Add(_TextValue);

		}

		/// <summary>
		/// Shows a single number box; only the first stored value is used, and an empty list leaves
		/// it blank.
		/// </summary>
		private void AddIntContent(List<object> list)
		{
			this.StackPanelContent.Children.Clear();

			string content = string.Empty;

			if (list.Count > 0)
			{
				content = list[0].ToString();
			}

			// The number box is also created once and reused, so only its text is reset here.
			if (_IntValueTextBox == null)
			{
				_IntValueTextBox = new JwTextBox();
				_IntValueTextBox.HorizontalAlignment = HorizontalAlignment.Left;
				_IntValueTextBox.Height = 30;
				_IntValueTextBox.Width = 150;
				_IntValueTextBox.VerticalAlignment = VerticalAlignment.Center;
				_IntValueTextBox.Watermark = "请输入数字";
			}

			_IntValueTextBox.Text = content;

			this.StackPanelContent.Children.Add(_IntValueTextBox);
		}

		/// <summary>
		/// Exceptions while building the list are logged and not rethrown, which can leave the
		/// editor area empty.
		/// </summary>
		private void AddEnumSource(ObservableCollection<MEnumFilterItem> list)
		{
			try
			{
				this.StackPanelContent.Children.Clear();
				ListBox lbox = AddListBoxV2(list);
				this.StackPanelContent.Children.Add(lbox);
			}
			catch (Exception ex)
			{
				ApLogHelper.ApLog.IEMLog.Error("AdvSearchItemAddEnumSource异常！", ex);
			}
		}

		/// <summary>
		/// V2 添加ListBox的复选样式
		/// </summary>
		private ListBox AddListBoxV2(IEnumerable enumSource)
		{
			// A null source returns an unstyled empty list box and leaves _NowItemsSorce
			// unchanged.
			var lbox = new ListBox();

			if (enumSource == null)
				return lbox;

			lbox.HorizontalAlignment = HorizontalAlignment.Left;

			var converter = new System.Windows.Media.BrushConverter();

			lbox.Background = (Brush)converter.ConvertFromString("#fff");
			lbox.BorderThickness = new Thickness(0);
			lbox.MaxHeight = 85;

			// Re-raises each wheel event as a bubbling MouseWheel event from the list box itself,
			// so ancestors also receive it. The preview event is not marked handled.
			lbox.PreviewMouseWheel += (sender, e) =>
			{
				var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
				{
					RoutedEvent = UIElement.MouseWheelEvent,
					Source = sender,
				};
				lbox.RaiseEvent(eventArg);
			};

			// Replaces the list box template with a non-focusable ScrollViewer that hosts the
			// items directly.
			Style lboxStyle = new Style(typeof(ListBox));

			ControlTemplate lboxTemplate = new ControlTemplate(typeof(ListBox));
			FrameworkElementFactory lboxFE = new FrameworkElementFactory(typeof(ScrollViewer));
			lboxFE.SetValue(FrameworkElement.FocusableProperty, false);

			FrameworkElementFactory itemsFE = new FrameworkElementFactory(typeof(ItemsPresenter));
			itemsFE.SetValue(Panel.IsItemsHostProperty, true);
			lboxFE.AppendChild(itemsFE);

			lboxTemplate.VisualTree = lboxFE;
			lboxStyle.Setters.Add(new Setter(System.Windows.Controls.Control.TemplateProperty, lboxTemplate));
			lbox.Style = lboxStyle;



			// Each item container is templated as a plain CheckBox.
			Style lboxItemStyle = new Style(typeof(ListBoxItem));

			ControlTemplate lboxItemTemplate = new ControlTemplate(typeof(ListBoxItem));
			FrameworkElementFactory lboxItemFE = new FrameworkElementFactory(typeof(CheckBox));
			lboxItemFE.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);
			lboxItemFE.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
			lboxItemTemplate.VisualTree = lboxItemFE;
			lboxItemStyle.Setters.Add(new Setter(System.Windows.Controls.Control.TemplateProperty, lboxItemTemplate));
			lbox.ItemContainerStyle = lboxItemStyle;


			DataTemplate checkBoxItemTemplate = new DataTemplate();
			FrameworkElementFactory checkBoxFactory = new FrameworkElementFactory(typeof(CheckBox));
			checkBoxFactory.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
			checkBoxFactory.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Stretch);
			// The two-way binding writes the check state back to Check, which GetCondition and
			// GetAdvFilterValue read.
			checkBoxFactory.SetBinding(CheckBox.IsCheckedProperty, new Binding() { Mode = BindingMode.TwoWay, Path = new PropertyPath("Check") });
			checkBoxFactory.SetBinding(CheckBox.ContentProperty, new Binding("Text"));
			checkBoxItemTemplate.VisualTree = checkBoxFactory;

			lbox.ItemTemplate = checkBoxItemTemplate;

			lbox.ItemsSource = enumSource;


			// Kept so the checked state can be read back later.
			_NowItemsSorce = enumSource;

			return lbox;
		}

		/// <summary>
		/// Returns false when there is no working condition, no selected column, no selected sign,
		/// or an exception, which is logged. The out condition is a new, non-null object in every
		/// case.
		/// </summary>
		public bool GetCondition(out MAdvSearchColumnCondition condition)
		{
			condition = new MAdvSearchColumnCondition();

			try
			{
				if (_Condition == null)
					return false;

				JwComboBoxItem item = ComboBox_columns.SelectedItem as JwComboBoxItem;

				if (item == null)
					return false;

				MSearchColumnType clumn = item.Tag as MSearchColumnType;

				if (clumn == null)
					return false;

				MSearchWhereSign filtersign = ComboBox_where.SelectedItem as MSearchWhereSign;

				if (filtersign == null)
					return false;

				condition.Column = clumn.Column;

				// Values come from the editors as they are now, not from
				// _Condition.Filter.ValueList.
				condition.Filter = new MSearchFilterItem(SearchColumnValueType.Text);

				condition.Filter.FilterSign = filtersign.Value;

				switch (clumn.FilterEnum)
				{
					case FilterEnum.EnumFilter:

						ObservableCollection<MEnumFilterItem> TEmps = _NowItemsSorce as ObservableCollection<MEnumFilterItem>;

						if (TEmps != null)
						{
							foreach (var item1 in TEmps)
							{
								if (item1.Check)
								{
									// Adds the Value, not the Text, of each checked item.
									condition.Filter.AddValue(item1.Value);
								}
							}
						}

						break;

					case FilterEnum.DigitFilter:

						double value;

						if (Double.TryParse(_IntValueTextBox.Text.Trim(), out value))
						{
							condition.Filter.AddValue(value);
						}
						else
						{
							// Unparseable, non-empty input puts a fixed marker string into
							// TextList instead of a value. Blank input adds nothing.
							if (!String.IsNullOrEmpty(_IntValueTextBox.Text.Trim()))
								condition.Filter.TextList.Add("输入格式无效");
						}
						break;

					case FilterEnum.TextFilter:

						if (_TextValue == null)
							break;

						TextRange textrange = new TextRange(_TextValue.Document.ContentStart, _TextValue.Document.ContentEnd);

						var contentList = textrange.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None);

						if (contentList == null || contentList.Length == 0)
							break;

						// Each non-empty line becomes one value; for example, "a", "", "b" yields
						// "a" and "b". The empty piece after the final line break is skipped too.
						foreach (var content in contentList)
						{
							if (content == string.Empty)
								continue;

							condition.Filter.AddValue(content);
						}
						break;

					default:

						break;
				}

				return true;

			}
			catch (Exception ex)
			{
				ApLogHelper.ApLog.IEMLog.Error("GetCondition-->AdvSearchItem异常", ex);

				return false;
			}
		}
	}
}
