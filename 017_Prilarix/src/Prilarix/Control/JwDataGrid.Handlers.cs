/*
 * Wires a custom DataGrid's events to its own data-loading pipeline. The constructor builds the
 * key dictionaries, the observable data source bound as ItemsSource, two LIFO task queues, the
 * select-all key and the checkbox selection column. OnApplyTemplate then picks up the named
 * template parts, hooks their events and starts a refresh and a reload. Sorting, header filter
 * popups, the search box and the filter banner each update shared state (columnSort, filters,
 * filterAttachments, the search text) and then call QueueLoad with a condition type. Row load and
 * unload events keep visibleKeys current, and closing the window or the enclosing JwContentControl
 * calls Disposed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using App.Models;
using Prilarix.Common;
using Logging;

namespace Prilarix.Control
{
	public partial class JwDataGrid : DataGrid
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JwDataGrid()
		{
			// Both concurrent maps are keyed by the filter tag, which is the column name;
			// RemoveFilter drops a tag from both, and HandleFilterClear empties both.
			filters = new ConcurrentDictionary<string, JwDataGridFilter>();
			filterAttachments = new ConcurrentDictionary<string, object>();
			itemsByKey = new Dictionary<string, IJwDataGridItem>();
			selectedKeys = new Dictionary<string, bool>();
			deselectedKeys = new Dictionary<string, bool>();
			// dataSource is the grid's ItemsSource, and its own CollectionChanged calls
			// ReloadData, so any change made to it triggers a reload.
			dataSource = new ObservableCollectionHelper<IJwDataGridItem>();
			visibleKeys = new Dictionary<string, bool>();
			columnSort = new JwDataGridColumnSort();
			// Created in the signalled state, so a wait on it before any load has started does not
			// block.
			loadWaitHandle = new ManualResetEventSlim(initialState: true);
			base.LoadingRow += new EventHandler<DataGridRowEventArgs>(HandleRowLoading);
			base.UnloadingRow += new EventHandler<DataGridRowEventArgs>(HandleRowUnloading);
			((INotifyCollectionChanged)base.Items).CollectionChanged += new NotifyCollectionChangedEventHandler(HandleItemsChanged);
			((ObservableCollection<IJwDataGridItem>)dataSource).CollectionChanged += new NotifyCollectionChangedEventHandler(HandleCollectionChanged);
			base.ItemsSource = dataSource;
			EventGuid = MyGuid.NewGuid();
			base.Loaded += new RoutedEventHandler(OnTemplateApplied);
			base.Sorting += new DataGridSortingEventHandler(HandleColumnSorting);
			base.SelectionChanged += new SelectionChangedEventHandler(OnSelectionChanged);
			base.ColumnDisplayIndexChanged += new EventHandler<DataGridColumnEventArgs>(HandleColumnDisplayIndexChanged);
			base.MouseLeftButtonUp += new MouseButtonEventHandler(HandleMouseLeftButtonUp);
			// Each queue is created only when its getter returns null, so an existing queue is
			// kept; the second runs OnRefreshTask and the first runs OnLoadDataTask.
			if (GetSecondTaskQueue() == null)
			{
				SetSecondTaskQueue(new LIFOTaskQueueAutoQuit(OnRefreshTask));
			}
			if (GetFirstTaskQueue() == null)
			{
				SetFirstTaskQueue(new LIFOTaskQueueAutoQuit(OnLoadDataTask));
			}
			// Registered as a routed handler, it receives Checked from every ToggleButton inside
			// the grid; HandleFilterButtonChecked ignores all but the header filter togglers.
			AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(HandleFilterButtonChecked));
			// CreateHeaderCheckBox must run before UpdateSelectionColumnHeader, because the
			// Extended-mode header uses Header_CheckBox as its content.
			RegisterSelectAllCommand();
			CreateHeaderCheckBox();
			CreateSelectionColumn();
			UpdateSelectionColumnHeader();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnApplyTemplate()
		{
			try
			{
				base.OnApplyTemplate();
				// A template can be applied more than once, so handlers on the previous parts are
				// detached before the new parts are looked up, keeping events from firing twice.
				if (DG_ScrollViewer != null)
				{
					DG_ScrollViewer.SizeChanged -= new SizeChangedEventHandler(OnSizeChanged);
					DG_ScrollViewer = null;
				}
				if (DG_JwTextBoxSearch != null)
				{
					DG_JwTextBoxSearch = null;
				}
				if (DG_JwFilterBanner != null)
				{
					DG_JwFilterBanner.FilterClearEvent -= new RoutedEventHandler(HandleFilterClear);
					DG_JwFilterBanner.FilterHeaderCloseEvent -= new RoutedEventHandler(HandleFilterHeaderClose);
					DG_ScrollViewer = null;
				}
				if (DG_Loading != null)
				{
					DG_Loading = null;
				}
				// A part that is missing from the template comes back as null, and its setup block
				// below is skipped.
				DG_ScrollViewer = (GetTemplateChild("PART_ScrollViewer") as ScrollViewer);
				DG_Loading = (GetTemplateChild("PART_Loading_Control") as JwLoadingSpinner);
				DG_JwTextBoxSearch = (GetTemplateChild("JwTextBoxSearch") as JwTextBoxSearch);
				DG_JwLabelCount = (GetTemplateChild("JwLabelCount") as JwLabelCount);
				DG_JwFilterBanner = (GetTemplateChild("JwFilterBanner") as JwFilterBanner);
				if (DG_ScrollViewer != null)
				{
					DG_ScrollViewer.SizeChanged += new SizeChangedEventHandler(OnSizeChanged);
				}
				if (DG_JwTextBoxSearch != null)
				{
					// SearchEvent is assigned rather than added to, so it replaces any earlier
					// delegate.
					DG_JwTextBoxSearch.SearchEvent = HandlbrilaViaTextChanged;
				}
				if (DG_JwFilterBanner != null)
				{
					DG_JwFilterBanner.FilterClearEvent += new RoutedEventHandler(HandleFilterClear);
					DG_JwFilterBanner.FilterHeaderCloseEvent += new RoutedEventHandler(HandleFilterHeaderClose);
				}
				// The spinner is shown only if the busy flag was already set before the template
				// was applied.
				if (DG_Loading != null && isBusy2)
				{
					DG_Loading.DelayShow();
				}
				// State saved by ToCloseFilter while no banner existed is restored here, once the
				// banner part is available.
				if (DG_JwFilterBanner != null && GetDeferredState() != null)
				{
					RestoreFilterAttach(GetDeferredState());
				}
				// The selection mode is re-applied, a refresh task is queued with false, and the
				// data is then reloaded.
				SetSelectionMode(SelectionMode);
				GetSecondTaskQueue().AddTask(false);
				ReloadData();
				// GetWindow returns null while the grid is not yet in a window, and then no close
				// hook is added.
				Window window = Window.GetWindow(this);
				if (window != null)
				{
					window.Closed += new EventHandler(HandleWindowClosed);
				}
				JwContentControl parentSkipTemplate = VisualHelper.GetParentSkipTemplate<JwContentControl>(this);
				if (parentSkipTemplate != null)
				{
					parentSkipTemplate.ClosingEvent += HandleContentClosing;
				}
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown, so every step after the failing one is
				// left undone.
				LogRegistry.Control.Error("OnApplyTemplate", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleColumnSorting(object sender, DataGridSortingEventArgs e)
		{
			try
			{
				// With native sorting the event is left unhandled, so the base DataGrid sorts the
				// items itself.
				if (UseNativeSorting)
				{
					return;
				}
				// Each click moves through a three-state cycle: unsorted becomes Descending,
				// Descending becomes Ascending, and Ascending clears the sort. For example, three
				// clicks on an unsorted column leave it unsorted again.
				if (!e.Column.SortDirection.HasValue)
				{
					e.Column.SortDirection = ListSortDirection.Descending;
				}
				else if (e.Column.SortDirection.GetValueOrDefault() == ListSortDirection.Descending && e.Column.SortDirection.HasValue)
				{
					e.Column.SortDirection = ListSortDirection.Ascending;
				}
				else if (e.Column.SortDirection.GetValueOrDefault() == ListSortDirection.Ascending && e.Column.SortDirection.HasValue)
				{
					e.Column.SortDirection = null;
				}
				// Marking the event handled stops the built-in sort, so the new order only takes
				// effect through the queued load.
				e.Handled = true;
				// A new sort object is built each time, including when the direction is null, in
				// which case the column name is kept with no direction.
				columnSort = new JwDataGridColumnSort
				{
					ColumnSortName = e.Column.SortMemberPath,
					SortDirection = e.Column.SortDirection
				};
				// Sort-change handlers run before the load is queued; secondTracker is notified
				// afterwards.
				columnSortChangedHandlers?.Invoke(columnSort);
				QueueLoad(JwDataGridConditionType.Sort);
				secondTracker?.Invoke(columnSort);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("HandleColumnSorting", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleFilterButtonChecked(object sender, RoutedEventArgs e)
		{
			try
			{
				// Only a toggle named HeaderToggler passes, and only when its Tag is a column
				// header whose column implements IJwDataGridColumn with a filter type other than
				// None and whose template holds a JwPopup named FilterPopup.
				if (!(e.OriginalSource is ToggleButton toggleButton) || toggleButton.Name != "HeaderToggler")
				{
					return;
				}
				if (!(toggleButton.Tag is DataGridColumnHeader dataGridColumnHeader))
				{
					return;
				}
				if (!(dataGridColumnHeader.Column is IJwDataGridColumn jwDataGridColumn) || jwDataGridColumn.FilterType == JwDataGridFilterType.None)
				{
					return;
				}
				if (!(dataGridColumnHeader.Template.FindName("FilterPopup", dataGridColumnHeader) is JwPopup jwPopup))
				{
					return;
				}
				// Once there are more than MaxFilterCount filters, a tip control fills the popup
				// instead of an editor. With MaxFilterCount of 3, three filters still open an
				// editor and a fourth shows the tip. The check also applies when this column
				// already has a filter.
				if (filters.Count > MaxFilterCount)
				{
					JwFilterManager.CreateTipFilterControl(jwPopup);
					return;
				}
				// A stored filter for this column, if there is one, is loaded into the new control
				// so the popup opens showing the current values.
				filters.TryGetValue(jwDataGridColumn.ColumnName, out JwDataGridFilter value);
				// Every case passes the same two callbacks: HandlbrilaViaFilterChanged for an
				// edited filter and HandleFilterTagRemoved for a removed tag.
				switch (jwDataGridColumn.FilterType)
				{
				case JwDataGridFilterType.Date:
				{
					if (!(JwFilterManager.CreateDateFilterControl(jwPopup, jwDataGridColumn.ColumnName, jwDataGridColumn.ColumnTitle, HandlbrilaViaFilterChanged, HandleFilterTagRemoved, null, null) is IFilterControl filterControl2))
					{
						break;
					}
					if (value != null)
					{
						filterControl2.SetSearchFilter(value.Filter);
					}
					break;
				}
				case JwDataGridFilterType.DbDay:
				{
					if (!(JwFilterManager.CreateDbDayFilterControl(jwPopup, jwDataGridColumn.ColumnName, jwDataGridColumn.ColumnTitle, HandlbrilaViaFilterChanged, HandleFilterTagRemoved, null, null) is IFilterControl filterControl5))
					{
						break;
					}
					if (value != null)
					{
						filterControl5.SetSearchFilter(value.Filter);
					}
					break;
				}
				case JwDataGridFilterType.DbMonth:
				{
					if (!(JwFilterManager.CreateDbMonthFilterControl(jwPopup, jwDataGridColumn.ColumnName, jwDataGridColumn.ColumnTitle, HandlbrilaViaFilterChanged, HandleFilterTagRemoved, null, null) is IFilterControl filterControl6))
					{
						break;
					}
					if (value != null)
					{
						filterControl6.SetSearchFilter(value.Filter);
					}
					break;
				}
				case JwDataGridFilterType.Digit:
				{
					if (!(JwFilterManager.CreateDigitFilterControl(jwPopup, jwDataGridColumn.ColumnName, jwDataGridColumn.ColumnTitle, HandlbrilaViaFilterChanged, HandleFilterTagRemoved, true, true) is IFilterControl filterControl3))
					{
						break;
					}
					if (value != null)
					{
						filterControl3.SetSearchFilter(value.Filter);
					}
					break;
				}
				case JwDataGridFilterType.DigitPercent:
				{
					if (!(JwFilterManager.CreateDigitPercentFilterControl(jwPopup, jwDataGridColumn.ColumnName, jwDataGridColumn.ColumnTitle, HandlbrilaViaFilterChanged, HandleFilterTagRemoved) is IFilterControl filterControl4))
					{
						break;
					}
					if (value != null)
					{
						filterControl4.SetSearchFilter(value.Filter);
					}
					break;
				}
				case JwDataGridFilterType.Enum:
				{
					// A null or empty enum source is logged and no control is created, leaving the
					// popup without an editor.
					if (jwDataGridColumn.FilterEnumSource == null || jwDataGridColumn.FilterEnumSource.Count == 0)
					{
						LogRegistry.Control.Error("Column " + jwDataGridColumn.ColumnName + " FilterEnumSource is empty");
						break;
					}
					if (jwDataGridColumn.FilterEnumSource != null && jwDataGridColumn.FilterEnumSource.Count > 0)
					{
						// The Check flag is reset on every item of the column's own source before
						// the control is built, so earlier marks do not carry over;
						// SetSearchFilter then re-applies any stored filter.
						foreach (MEnumFilterItem item in jwDataGridColumn.FilterEnumSource)
						{
							item.Check = false;
						}
					}
					if (!(JwFilterManager.CreateEnumFilterControl(jwPopup, jwDataGridColumn.ColumnName, jwDataGridColumn.ColumnTitle, jwDataGridColumn.FilterEnumSource, HandlbrilaViaFilterChanged, HandleFilterTagRemoved) is IFilterControl filterControl8))
					{
						break;
					}
					if (value != null)
					{
						filterControl8.SetSearchFilter(value.Filter);
					}
					break;
				}
				case JwDataGridFilterType.Bool:
				{
					if (!(JwFilterManager.CreateBoolFilterControl(jwPopup, jwDataGridColumn.ColumnName, jwDataGridColumn.ColumnTitle, HandlbrilaViaFilterChanged, HandleFilterTagRemoved) is IFilterControl filterControl))
					{
						break;
					}
					if (value != null)
					{
						filterControl.SetSearchFilter(value.Filter);
					}
					break;
				}
				case JwDataGridFilterType.EnumString:
				{
					if (jwDataGridColumn.FilterEnumSource == null || jwDataGridColumn.FilterEnumSource.Count == 0)
					{
						LogRegistry.Control.Error("Column " + jwDataGridColumn.ColumnName + " FilterEnumSource is empty");
						break;
					}
					// The control gets a new list rather than the column's source list itself; the
					// items in it are the same objects.
					List<MEnumFilterItem> list = new List<MEnumFilterItem>();
					list.AddRange(jwDataGridColumn.FilterEnumSource);
					if (!(JwFilterManager.CreateEnumStringFilterControl(jwPopup, jwDataGridColumn.ColumnName, jwDataGridColumn.ColumnTitle, list, HandlbrilaViaFilterChanged, HandleFilterTagRemoved) is IFilterControl filterControl7))
					{
						break;
					}
					if (value != null)
					{
						filterControl7.SetSearchFilter(value.Filter);
					}
					break;
				}
				case JwDataGridFilterType.Text:
				{
					if (!(JwFilterManager.CreateTextFilterControl(jwPopup, jwDataGridColumn.ColumnName, jwDataGridColumn.ColumnTitle, HandlbrilaViaFilterChanged, HandleFilterTagRemoved) is IFilterControl filterControl9))
					{
						break;
					}
					if (value != null)
					{
						filterControl9.SetSearchFilter(value.Filter);
					}
					break;
				}
				}
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("FilterHeaderChecked", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleFilterHeaderClose(object sender, RoutedEventArgs e)
		{
			try
			{
				// The sender's string form is taken as the tag, so it must equal the column name
				// used as the key in filters.
				string tag = sender.ToString();
				// The banner is not asked to close the tag here, because the banner raised this
				// event itself.
				RemoveFilter(tag);
				QueueLoad(JwDataGridConditionType.Filter);
				if (filterHeaderCloseHandler != null)
				{
					filterHeaderCloseHandler(sender, e);
				}
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("CloseFilter", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleFilterClear(object sender, RoutedEventArgs e)
		{
			try
			{
				// Only the stored filters and attachments are cleared; the banner raised this
				// event and is not called back.
				filters.Clear();
				filterAttachments.Clear();
				QueueLoad(JwDataGridConditionType.Filter);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("FilterClearEvent", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleFilterTagRemoved(string tag)
		{
			try
			{
				// Removes the filter and its banner tag and queues a reload, as an emptied filter does.
				RemoveFilter(tag);
				// The null check leaves the banner untouched when no template part was found.
				DG_JwFilterBanner?.ToCloseFilter(tag);
				QueueLoad(JwDataGridConditionType.Filter);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("CloseFilterControl", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandlbrilaViaFilterChanged(MSearchFilter searchFilter)
		{
			try
			{
				// Without a banner the change is dropped and no filter is stored.
				if (DG_JwFilterBanner == null)
				{
					return;
				}
				// A filter with no item or with an empty value list is treated as a removal rather
				// than stored.
				if (searchFilter.FilterItem == null || searchFilter.FilterItem.ValueList.Count <= 0)
				{
					RemoveFilter(searchFilter.FilterTag);
					DG_JwFilterBanner.ToCloseFilter(searchFilter.FilterTag);
					QueueLoad(JwDataGridConditionType.Filter);
					return;
				}
				IJwDataGridColumn jwDataGridColumn = null;
				// The first column whose ColumnName equals the tag is used; if no column matches,
				// the change is ignored.
				foreach (DataGridColumn column in base.Columns)
				{
					if (column is IJwDataGridColumn jwDataGridColumn2 && jwDataGridColumn2.ColumnName == searchFilter.FilterTag)
					{
						jwDataGridColumn = jwDataGridColumn2;
						break;
					}
				}
				if (jwDataGridColumn == null)
				{
					return;
				}
				JwDataGridFilter value = new JwDataGridFilter(searchFilter, jwDataGridColumn);
				// The indexer replaces any earlier filter for the same column, so each column
				// holds at most one filter.
				filters[searchFilter.FilterTag] = value;
				DG_JwFilterBanner.SetFilter(searchFilter.FilterTag, searchFilter.FilterTitle, searchFilter.FilterDesc);
				QueueLoad(JwDataGridConditionType.Filter);
				filterTracking?.Invoke(jwDataGridColumn);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("FilterHeaderFilter", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandlbrilaViaTextChanged(string aSearchText)
		{
			string logName;
			try
			{
				// The selected item is cleared through InvokeHelper before the new search text is
				// stored and a load is queued.
				InvokeHelper.InvokeOnCheck(this, delegate
				{
					base.SelectedItem = null;
				}, "JwDataGrid.Search");
				SetSearchText(aSearchText);
				QueueLoad(JwDataGridConditionType.Filter);
				// The tracker receives the value read back through GetSearchText, not the raw
				// argument.
				firstTracker?.Invoke(GetSearchText());
			}
			catch (Exception ex)
			{
				logName = "JwDataGrid.Search";
				LogRegistry.Control.Error(logName, ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemoveFilter(string tag)
		{
			// TryRemove does nothing for a tag that is not present, so removing an unknown or
			// already removed tag has no effect.
			if (filters != null)
			{
				filters.TryRemove(tag, out JwDataGridFilter _);
			}
			if (filterAttachments != null)
			{
				filterAttachments.TryRemove(tag, out object _);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ToCloseFilter(string tag, bool refresh = false)
		{
			// The filter is always removed from the dictionaries. Without a banner, a new
			// RecordModel is saved as the deferred state for OnApplyTemplate to restore, and no
			// reload is queued even when refresh is true.
			RemoveFilter(tag);
			if (DG_JwFilterBanner == null)
			{
				SetDeferredState(new RecordModel());
				return;
			}
			DG_JwFilterBanner.ToCloseFilter(tag);
			// With the default of false the caller is responsible for triggering the reload.
			if (refresh)
			{
				QueueLoad(JwDataGridConditionType.Filter);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateHeaderCheckBox()
		{
			try
			{
				// Checking the header box calls SelectAll and unchecking it calls ClearSelection.
				Header_CheckBox = new JwCheckBox();
				Header_CheckBox.Name = "Header_CheckBox";
				Header_CheckBox.Margin = new Thickness(0.0, 0.0, 0.0, 0.0);
				Header_CheckBox.Checked += new RoutedEventHandler(SelectAll);
				Header_CheckBox.Unchecked += new RoutedEventHandler(ClearSelection);
				Header_CheckBox.Content = null;
				UpdateHeaderCheckBoxVisibility();
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("ReInitCheckBox_Column", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateHeaderCheckBoxVisibility()
		{
			try
			{
				// The header box is shown only when CanSelectAll is true and is otherwise
				// collapsed, so it takes up no space.
				if (CanSelectAll)
				{
					Header_CheckBox.Visibility = Visibility.Visible;
				}
				else
				{
					Header_CheckBox.Visibility = Visibility.Collapsed;
				}
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("ReInitCheckBox", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateSelectionColumn()
		{
			try
			{
				// Each cell is a JwDataGridCheckBox whose IsChecked is bound two-way to the row
				// item's IsSelected and written back on every change.
				FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(JwDataGridCheckBox));
				Binding binding = new Binding("IsSelected");
				binding.Mode = BindingMode.TwoWay;
				binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
				frameworkElementFactory.SetValue(FrameworkElement.MarginProperty, new Thickness(0.0, 0.0, 0.0, 0.0));
				frameworkElementFactory.SetBinding(JwDataGridCheckBox.IsCheckedProperty, binding);
				// A binding with no path sets each cell's Tag to its whole row item.
				Binding binding2 = new Binding();
				binding2.Mode = BindingMode.OneWay;
				frameworkElementFactory.SetBinding(FrameworkElement.TagProperty, binding2);
				// Clicks are handled on MouseLeftButtonDown through OnCheckBoxClick.
				frameworkElementFactory.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(OnCheckBoxClick));
				CheckBox_Column = new DataGridTemplateColumn();
				CheckBox_Column.CanUserResize = false;
				CheckBox_Column.CellTemplate = new DataTemplate
				{
					VisualTree = frameworkElementFactory
				};
				// The column is fixed at 32 units and cannot be resized; it is only built here and
				// is not added to Columns.
				CheckBox_Column.Width = new DataGridLength(32.0);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("ReInitClass", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateSelectionColumnHeader()
		{
			try
			{
				if (CheckBox_Column == null)
				{
					return;
				}
				switch (SelectionMode)
				{
				// Single mode shows no header. Extended builds a header around Header_CheckBox
				// only when none exists, so switching from Single back to Extended builds a new
				// one.
				case DataGridSelectionMode.Single:
					CheckBox_Column.Header = null;
					break;
				case DataGridSelectionMode.Extended:
					if (CheckBox_Column.Header == null)
					{
						DataGridColumnHeader dataGridColumnHeader = new DataGridColumnHeader();
						dataGridColumnHeader.HorizontalAlignment = HorizontalAlignment.Stretch;
						dataGridColumnHeader.Content = Header_CheckBox;
						dataGridColumnHeader.Style = ResourceHelper.GetStyle("JwDataGridColumnHeaderStyle");
						CheckBox_Column.Header = dataGridColumnHeader;
					}
					break;
				}
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetSelectionMode", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RegisterSelectAllCommand()
		{
			try
			{
				// Ctrl+A is bound to a fresh RoutedCommand that is handled by OnSelectAllExecuted;
				// both bindings belong to this grid only.
				CommandBinding commandBinding = new CommandBinding
				{
					Command = new RoutedCommand()
				};
				commandBinding.Executed += new ExecutedRoutedEventHandler(OnSelectAllExecuted);
				KeyBinding keyBinding = new KeyBinding
				{
					Key = Key.A,
					Modifiers = ModifierKeys.Control,
					Command = commandBinding.Command
				};
				base.CommandBindings.Add(commandBinding);
				base.InputBindings.Add(keyBinding);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("ReInitInputBinding", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleContentClosing(object sender)
		{
			// Closing the enclosing content control and closing the window both lead to Disposed.
			Disposed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleWindowClosed(object sender, EventArgs e)
		{
			Disposed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleRowUnloading(object sender, DataGridRowEventArgs e)
		{
			// Rows whose item is not an IJwDataGridItem are ignored here and in HandleRowLoading.
			if (!(e.Row.Item is IJwDataGridItem jwDataGridItem))
			{
				return;
			}
			string key = jwDataGridItem.GetKey();
			// visibleKeys holds the keys of rows that currently have a row container; it is added
			// to when a row loads and removed from when it unloads.
			visibleKeys.Remove(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleRowLoading(object sender, DataGridRowEventArgs e)
		{
			if (!(e.Row.Item is IJwDataGridItem jwDataGridItem))
			{
				return;
			}
			string key = jwDataGridItem.GetKey();
			visibleKeys[key] = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Any change to the view's Items, including a re-sort or a reload, updates the scroll
			// bars.
			UpdateScrollBars();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Changes to dataSource itself lead to a full ReloadData.
			ReloadData();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			try
			{
				// The flag is set to true only while the selection is being cleared. Every
				// left-button release clears the selection, emptying SelectedItems in Extended
				// mode and setting SelectedIndex to -1.
				SetFlagTwo(true);
				if (SelectionMode == DataGridSelectionMode.Extended)
				{
					base.SelectedItems.Clear();
				}
				base.SelectedIndex = -1;
				SetFlagTwo(false);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error(".cctor", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleColumnDisplayIndexChanged(object sender, DataGridColumnEventArgs e)
		{
			try
			{
				// Local handlers run first, then the shared event keyed by this grid's EventGuid
				// is raised, and afterRefresh runs last.
				columnHeaderIndexChangedHandlers?.Invoke();
				JwDataGridEvent.RaiseColumnHeaderIndexChanged(EventGuid);
				afterRefresh?.Invoke();
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("OnColumnDisplayIndexChangedEvent", ex);
			}
		}
	}
}
