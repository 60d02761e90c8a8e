/*
 * Declares a list-based tree control's bindable options as dependency properties, plus the private
 * state it keeps, each field reached through small get/set accessors. The static constructor
 * registers every property with its default and change callback. It also attaches class-wide
 * handlers for the row checkbox, expand-toggle and close-button events, so they run for those
 * controls anywhere in the application, not only inside this tree. Two callbacks keep state in
 * sync. SearchLevel mirrors its string into a plain field. DragSelect copies its flag onto the
 * attached ListBoxSelector.Enabled property.
 */
using TreeItemCaching;
using Prilarix.Common;
using Strings;
using log4net.Core;
using System.Windows.Shell;
using RelationStore;
using Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Prilarix.Control
{
	public partial class JwTreeViewV2 : ListBox
	{
		/// <summary>
		/// Backing dependency properties are assigned in the static constructor rather than at
		/// declaration, so they must be registered before any instance reads or writes them, which
		/// a static constructor guarantees.
		/// </summary>
		public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty;
		public ScrollBarVisibility HorizontalScrollBarVisibility
		{
			get
			{
				return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty);
			}
			set
			{
				SetValue(HorizontalScrollBarVisibilityProperty, value);
			}
		}
		public static readonly DependencyProperty VerticalScrollBarVisibilityProperty;
		public ScrollBarVisibility VerticalScrollBarVisibility
		{
			get
			{
				return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty);
			}
			set
			{
				SetValue(VerticalScrollBarVisibilityProperty, value);
			}
		}
		public static readonly DependencyProperty ShowSearchProperty;
		public bool ShowSearch
		{
			get
			{
				return (bool)GetValue(ShowSearchProperty);
			}
			set
			{
				SetValue(ShowSearchProperty, value);
			}
		}
		public static readonly DependencyProperty SearchUniqueProperty;
		public string SearchUnique
		{
			get
			{
				return (string)GetValue(SearchUniqueProperty);
			}
			set
			{
				SetValue(SearchUniqueProperty, value);
			}
		}
		public static readonly DependencyProperty SearchWatermarkProperty;
		public string SearchWatermark
		{
			get
			{
				return (string)GetValue(SearchWatermarkProperty);
			}
			set
			{
				SetValue(SearchWatermarkProperty, value);
			}
		}
		public static readonly DependencyProperty SearchRecordProperty;
		public bool SearchRecord
		{
			get
			{
				return (bool)GetValue(SearchRecordProperty);
			}
			set
			{
				SetValue(SearchRecordProperty, value);
			}
		}
		public static readonly DependencyProperty SearchLevelProperty;

		/// <summary>
		/// Plain-field copy of SearchLevel, kept current both by the CLR setter and by
		/// OnSearchLevelChanged, so code reading it sees the latest level string without going
		/// through GetValue.
		/// </summary>
		private string searchLevelText;
		public string SearchLevel
		{
			get
			{
				return (string)GetValue(SearchLevelProperty);
			}
			set
			{
				SetValue(SearchLevelProperty, value);
				// Runs even when the value is unchanged: setting "1" twice raises no
				// property-changed callback the second time, but this line still writes "1" into
				// the field.
				SetSearchLevelText(value);
			}
		}
		public static readonly DependencyProperty DragSelectProperty;
		public bool DragSelect
		{
			get
			{
				return (bool)GetValue(DragSelectProperty);
			}
			set
			{
				SetValue(DragSelectProperty, value);
			}
		}
		public static readonly DependencyProperty HeadControlProperty;
		public FrameworkElement HeadControl
		{
			get
			{
				return (FrameworkElement)GetValue(HeadControlProperty);
			}
			set
			{
				SetValue(HeadControlProperty, value);
			}
		}
		public static readonly DependencyProperty ShowCloseButtonProperty;
		public bool ShowCloseButton
		{
			get
			{
				return (bool)GetValue(ShowCloseButtonProperty);
			}
			set
			{
				SetValue(ShowCloseButtonProperty, value);
			}
		}
		public static readonly DependencyProperty ShowSelectAllProperty;
		public bool ShowSelectAll
		{
			get
			{
				return (bool)GetValue(ShowSelectAllProperty);
			}
			set
			{
				SetValue(ShowSelectAllProperty, value);
			}
		}
		public static readonly DependencyProperty SelectAllRightControlProperty;
		public FrameworkElement SelectAllRightControl
		{
			get
			{
				return (FrameworkElement)GetValue(SelectAllRightControlProperty);
			}
			set
			{
				SetValue(SelectAllRightControlProperty, value);
			}
		}
		public static readonly DependencyProperty SelectAllTextProperty;
		public string SelectAllText
		{
			get
			{
				return (string)GetValue(SelectAllTextProperty);
			}
			set
			{
				SetValue(SelectAllTextProperty, value);
			}
		}

		/// <summary>
		/// Backs ShowLoadingSpinner; unlike the options above it is not a dependency property, so
		/// setting it only updates this field and raises no change notification or binding update.
		/// </summary>
		private bool isActive;

		public bool ShowLoadingSpinner
		{
			get
			{
				return this.isActive;
			}
			set
			{
				this.isActive = value;
			}
		}

		private AutoIndex autoIndex;
		private string ControlId;
		private JwTreeViewSortType sortType;
		private bool searchRunning;
		private bool selectAllPending;
		private DelayActionHelper delayAction;
		private string searchText;
		private List<int> searchLevels;
		private JwCheckBox selectAllCheckBox;
		private JwScrollViewer scrollViewer;
		private JwTextBoxSearch searchBox;
		private JwLoadingSpinner loadingSpinner;
		/// <summary>
		/// Concurrent dictionaries allow reads and writes from several threads without an outer
		/// lock; only the string keys carry meaning here, each paired with a bool.
		/// </summary>
		private ConcurrentDictionary<string, bool> checkedKeys;
		private ConcurrentDictionary<string, bool> indeterminateKeys;
		private TreeItemStore itemStore;
		private RelationIndex ChildKeyIndex;
		private List<JwTreeViewItemV2> items;
		private HashSet<string> expandedKeys;
		private object syncLock;
		private Func<KeyValueUnionItem, bool> deletingFilter;
		private Action<KeyValueUnionItem> deletedCallback;
		private Action refreshAction;
		private Action<int, int> rangeSelected;
		private Action<Dictionary<int, List<string>>> resultsLoaded;
		private Action<int> levelChanged;
		private Action<int> indexChanged;
		private Func<List<JwTreeViewItemV2>, List<JwTreeViewItemV2>> sortCustomFunc;
		private Func<string, JwTreeViewItemV2, bool> matchesSearch;
		private Func<JwTreeViewItemV2, bool> canSelect;
		private Func<string, JwTreeViewSortType, List<JwTreeViewItemV2>> dataRefreshCustomFunc;
		private Action filterCompletedHandlers;
		private bool refreshPending;

		/// <summary>
		/// Runs once per application domain before first use of the type, so every registration
		/// below happens exactly once however many trees are created.
		/// </summary>
		static JwTreeViewV2()
		{
			// Horizontal scrolling defaults to Disabled and vertical to Auto, so out of the box
			// wide rows are clipped while long lists scroll.
			HorizontalScrollBarVisibilityProperty = DependencyProperty.Register(Strings.StringTable.GetText(25134), typeof(ScrollBarVisibility), typeof(JwTreeViewV2), new PropertyMetadata(ScrollBarVisibility.Disabled));
			VerticalScrollBarVisibilityProperty = DependencyProperty.Register(Strings.StringTable.GetText(25196), typeof(ScrollBarVisibility), typeof(JwTreeViewV2), new PropertyMetadata(ScrollBarVisibility.Auto));
			ShowSearchProperty = DependencyProperty.Register(Strings.StringTable.GetText(11584), typeof(bool), typeof(JwTreeViewV2), new PropertyMetadata(ValueBoxes.False));
			SearchUniqueProperty = DependencyProperty.Register(Strings.StringTable.GetText(15710), typeof(string), typeof(JwTreeViewV2), new PropertyMetadata(null));
			SearchWatermarkProperty = DependencyProperty.Register(Strings.StringTable.GetText(15738), typeof(string), typeof(JwTreeViewV2), new PropertyMetadata(null));
			// SearchRecord defaults to true, while ShowSearch, ShowCloseButton and ShowSelectAll
			// default to false, so search box, close buttons and select-all stay hidden until set.
			SearchRecordProperty = DependencyProperty.Register(Strings.StringTable.GetText(15772), typeof(bool), typeof(JwTreeViewV2), new PropertyMetadata(ValueBoxes.True));
			// Only this property and DragSelect carry a change callback; values applied by
			// binding, style or animation bypass the CLR setter, so the callback is what keeps
			// searchLevelText in step for those.
			SearchLevelProperty = DependencyProperty.Register(Strings.StringTable.GetText(15800), typeof(string), typeof(JwTreeViewV2), new PropertyMetadata(null, new PropertyChangedCallback(OnSearchLevelChanged)));
			// DragSelect defaults to true, but the callback fires only on a change, so
			// ListBoxSelector.Enabled is not copied for an instance that never changes DragSelect
			// away from the default.
			DragSelectProperty = DependencyProperty.Register(Strings.StringTable.GetText(33744), typeof(bool), typeof(JwTreeViewV2), new PropertyMetadata(ValueBoxes.True, new PropertyChangedCallback(OnDragSelectChanged)));
			HeadControlProperty = DependencyProperty.Register(Strings.StringTable.GetText(15570), typeof(FrameworkElement), typeof(JwTreeViewV2), new PropertyMetadata(null));
			ShowCloseButtonProperty = DependencyProperty.Register(Strings.StringTable.GetText(31720), typeof(bool), typeof(JwTreeViewV2), new PropertyMetadata(ValueBoxes.False));
			ShowSelectAllProperty = DependencyProperty.Register(Strings.StringTable.GetText(15596), typeof(bool), typeof(JwTreeViewV2), new PropertyMetadata(ValueBoxes.False));
			SelectAllRightControlProperty = DependencyProperty.Register(Strings.StringTable.GetText(15626), typeof(FrameworkElement), typeof(JwTreeViewV2), new PropertyMetadata(null));
			// The select-all label default is a looked-up text, resolved once here and shared by
			// every instance that does not set its own.
			SelectAllTextProperty = DependencyProperty.Register(Strings.StringTable.GetText(15672), typeof(string), typeof(JwTreeViewV2), new PropertyMetadata(Strings.StringTable.GetText(15702)));
			// Class handlers fire for every JwTreeCheckBox, including ones already marked
			// handled-free by other listeners, so each handler receives its sender and must locate
			// the owning tree itself.
			EventManager.RegisterClassHandler(typeof(JwTreeCheckBox), ToggleButton.CheckedEvent, new RoutedEventHandler(TreeViewItem_IsChecked_Checked));
			EventManager.RegisterClassHandler(typeof(JwTreeCheckBox), ToggleButton.UncheckedEvent, new RoutedEventHandler(TreeViewItem_IsChecked_Unchecked));
			EventManager.RegisterClassHandler(typeof(JwTreeCheckBox), ToggleButton.IndeterminateEvent, new RoutedEventHandler(TreeViewItem_IsChecked_Indeterminate));
			// The row's expand and close buttons, as JwTreeViewSingle registers them; every handler finds
			// its tree through the row item's Control.
			EventManager.RegisterClassHandler(typeof(JwTreeToggleButton), UIElement.MouseDownEvent, new RoutedEventHandler(TreeViewItem_ExpandBtn_LeftDown));
			// The close button reacts to Click, while the toggle reacts to raw MouseDown, so the
			// toggle acts on press rather than on release.
			EventManager.RegisterClassHandler(typeof(JwTreeCloseButton), ButtonBase.ClickEvent, new RoutedEventHandler(TreeViewItem_CloseBtn_LeftDown));
		}

		private AutoIndex GetAutoIndex()
		{
			return autoIndex;
		}

		private void SetAutoIndex(AutoIndex value)
		{
			autoIndex = value;
		}

		protected JwTreeViewSortType mSortType
		{
			get
			{
				return this.sortType;
			}
			private set
			{
				this.sortType = value;
			}
		}

		private bool GetSearchRunning()
		{
			return searchRunning;
		}

		private void SetSearchRunning(bool value)
		{
			searchRunning = value;
		}

		private bool GetSelectAllPending()
		{
			return selectAllPending;
		}

		private void SetSelectAllPending(bool value)
		{
			selectAllPending = value;
		}

		private DelayActionHelper GetDelayAction()
		{
			return delayAction;
		}

		private void SetDelayAction(DelayActionHelper value)
		{
			delayAction = value;
		}

		protected string mSearchText
		{
			get
			{
				return this.searchText;
			}
			private set
			{
				this.searchText = value;
			}
		}

		/// <summary>
		/// True only for a non-empty search text: null and "" both give false, "a" gives true.
		/// </summary>
		public bool IsSearchText
		{
			get
			{
				return !string.IsNullOrEmpty(this.mSearchText);
			}
		}

		protected List<int> mSearchLevel
		{
			get
			{
				return this.searchLevels;
			}
			private set
			{
				this.searchLevels = value;
			}
		}

		private JwCheckBox GetSelectAllCheckBox()
		{
			return selectAllCheckBox;
		}

		private void SetSelectAllCheckBox(JwCheckBox value)
		{
			selectAllCheckBox = value;
		}

		private JwScrollViewer GetScrollViewer()
		{
			return scrollViewer;
		}

		private void SetScrollViewer(JwScrollViewer value)
		{
			scrollViewer = value;
		}

		private JwTextBoxSearch GetSearchBox()
		{
			return searchBox;
		}

		private void SetSearchBox(JwTextBoxSearch value)
		{
			searchBox = value;
		}

		protected JwLoadingSpinner DG_Loading
		{
			get
			{
				return this.loadingSpinner;
			}
			set
			{
				this.loadingSpinner = value;
			}
		}

		/// <summary>
		/// Registered only for this type, so the cast always yields an instance; it mirrors bound
		/// or styled values that never pass through the SearchLevel setter.
		/// </summary>
		private static void OnSearchLevelChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
		{
			(a as JwTreeViewV2).SetSearchLevelText((string)b.NewValue);
		}

		private string GetSearchLevelText()
		{
			return searchLevelText;
		}

		private void SetSearchLevelText(string value)
		{
			searchLevelText = value;
		}

		/// <summary>
		/// Wrapped in try/catch so a failure while applying the flag is logged instead of escaping
		/// the property system during the change.
		/// </summary>
		private static void OnDragSelectChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
		{
			try
			{
				JwTreeViewV2 val = a as JwTreeViewV2;
				// The safe cast turns a foreign owner into null, and this check then skips it
				// silently rather than throwing.
				if (val != null)
				{
					// Writes back the value that just became current; with an equal value WPF
					// raises no further change, so this does not recurse into the callback.
					val.DragSelect = (bool)b.NewValue;
					// Copies the flag onto the attached ListBoxSelector.Enabled property so anything
					// reading that property follows DragSelect.
					val.SetValue(ListBoxSelector.EnabledProperty, val.DragSelect);
				}
			}
			catch (Exception value)
			{
				// Logs through the control logger with the exception attached; the property keeps
				// whatever value it already reached.
				LogRegistry.Control.Error(Strings.StringTable.GetText(33706), value);
			}
		}
	}
}
