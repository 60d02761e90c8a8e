/*
 * A WPF popup that gathers tree items for one distribution level and shows them in a
 * selected-items tree. The shared PreviewItemData raises change, delete and clear events. Only
 * those matching the level set by SetDistributionLevel are handled: new items come from the host's
 * mGetTreeViews callback, and removals are done in the flat mSelectedItems list. The tree is then
 * rebuilt from that list and RefreshCount is called. The buttons only raise AddChangedEvent,
 * ImportEvent or ClearContentEvent for the host to act on. SetDistributionLevel, mGetTreeViews and
 * _ModelLevel must be set before those events or the Add click arrive.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Control;
using log4net;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
	public partial class CommonBox : UserControlPopup, IResultFilter<object>
	{
		#region Naming！！
		#region Param
		private static readonly ILog Log = LogManager.GetLogger(typeof(CommonBox));

		/// <summary>
		/// The level this box reacts to; it holds the enum's default value until
		/// SetDistributionLevel is called.
		/// </summary>
		private EDistributionLevel mEDistributionLevel;

		public int ConfigureAutoKey=1;
		/// <summary>
		/// Holds parents and children side by side in one flat list, where a child's Parent equals
		/// its parent's Key.
		/// </summary>
		private List<JwTreeViewItemV2> mSelectedItems=new List<JwTreeViewItemV2>();
		public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
		/// <summary>
		/// Supplied by the host to turn a name, parent key, parent value and grid items into tree
		/// items.
		/// </summary>
		public Func<string, long?, string, ItemCollection<IdeaGridItem>, List<JwTreeViewItemV2>> mGetTreeViews;
		public Action RefreshCount;
		#endregion

		#region Event
		public event Action<Modules.ModelLevel> AddChangedEvent;
		public event Action ClearContentEvent;
		public event Action ImportEvent;
		#endregion

		#region Attribute

		public Modules.ModelLevel _ModelLevel { get; set; }
		public string Title
		{
			get { return (string)this.GetValue(TitleProperty); }
			set { this.SetValue(TitleProperty, value); }
		}
		public static readonly DependencyProperty TitleProperty =
			DependencyProperty.Register(
				"Title",
				typeof(string),
				typeof(CommonBox),
				new PropertyMetadata(
					"",
					(d, e) =>
					{
						try
						{
							if (!(d is CommonBox conTrl)) { return; }
							conTrl.JwUnionBoxSelectedTree.Title = conTrl.Title;
							// The button text is the Title with 添加 in front, so a Title of X gives
							// 添加X.
							conTrl.JwButton_Add.Content ="添加" + conTrl.Title;
						}
						catch (Exception ex)
						{
							Log.Error("设置Title属性时发生异常", ex);
						}
					}));
		public Visibility ShowImport
		{
			get { return (Visibility)this.GetValue(ShowImportProperty); }
			set { this.SetValue(ShowImportProperty, value); }
		}
		public static readonly DependencyProperty ShowImportProperty =
			DependencyProperty.Register(
				"ShowImport",
				typeof(Visibility),
				typeof(CommonBox),
				new PropertyMetadata(
					Visibility.Visible,
					(d, e) =>
					{
						try
						{
							if (!(d is CommonBox conTrl)) { return; }
							conTrl.JwButton_Import.Visibility = conTrl.ShowImport;
						}
						catch (Exception ex)
						{
							Log.Error("设置Title属性时发生异常", ex);
						}
					}));
		public EUnionBoxStyle UnionBoxStyle
		{
			get { return (EUnionBoxStyle)this.GetValue(UnionBoxStyleProperty); }
			set { this.SetValue(UnionBoxStyleProperty, value); }
		}
		public static readonly DependencyProperty UnionBoxStyleProperty =
			DependencyProperty.Register(
				"UnionBoxStyle",
				typeof(EUnionBoxStyle),
				typeof(CommonBox),
				new PropertyMetadata(
					EUnionBoxStyle.Default,
					(d, e) =>
					{
						var conTrl = d as CommonBox;
						// The default style is used unless the new value is Idea.
						var _style = conTrl.FindResource("JwTreeViewStyleForJwUnionBox") as Style;
						if (((EUnionBoxStyle)e.NewValue) == EUnionBoxStyle.Idea)
						{
							_style = conTrl.FindResource("JwTreeViewStyleForJwUnionBoxIdea") as Style;
						}
						conTrl.JwUnionBoxSelectedTree.Style = _style;
					}));

		#endregion

		#region Life
		public CommonBox()
		{
			InitializeComponent();
			Init();
		}

		private void Init()
		{
			JwButton_Add.Click += JwButton_Add_Click;
			JwButton_Import.Click += JwButton_Import_Click;
			JwButton_Clear.Click += JwButton_Clear_Click;
			PreviewItemData.ItemChangedEvent += PreviewItemData_ItemChangedEvent;
			PreviewItemData.ItemDeleteEvent += PreviewItemData_ItemDeleteEvent;
			PreviewItemData.ClearEvent += PreviewItemData_ClearEvent;
			JwUnionBoxSelectedTree.ShowCount = false;
		}

		private void JwButton_Import_Click(object sender, RoutedEventArgs e)
		{
			ImportEvent?.Invoke();
		}

		private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
		{
			ClearContentEvent?.Invoke();
		    mSelectedItems = new List<JwTreeViewItemV2>();
            JwUnionBoxSelectedTree.ClearDataSource();
		}
		public void SetDicAccount(Dictionary<long,string> dicAccount)//保存账户的名称
		{
			DicSelectedAccs = dicAccount;
		}

		private void PreviewItemData_ItemChangedEvent(string name,
			EDistributionLevel level,
			long? parentKey,
			string parentValue,
		    ItemCollection<IdeaGridItem> items)
		{
			// PreviewItemData serves boxes for every level, so events for other levels are ignored
			// here.
			if (level != mEDistributionLevel) { return; }
			//TreeView
			List<JwTreeViewItemV2> jwTreeViews = mGetTreeViews?.Invoke(name, parentKey, parentValue, items);
			// The returned list is appended, so mGetTreeViews must be set and must return a list.
			mSelectedItems.AddRange(jwTreeViews);
			// The whole list is passed in again each time, so the tree is rebuilt from it.
			JwUnionBoxSelectedTree.SetDataSource(mSelectedItems, true, false);//选单元的时候
			JwUnionBoxSelectedTree.SetExpandAll();
			RefreshCount?.Invoke();
		}

		private void PreviewItemData_ItemDeleteEvent(string configureName, EDistributionLevel level, string parentKey = null)
		{
			try
			{
			    if (mSelectedItems == null) { return; }
				if (level != mEDistributionLevel) { return; }
				var ti = new JwTreeViewItemV2();
				// Idea items are matched by Key and other levels by Value, in both cases under the
				// given parent.
				if (level == EDistributionLevel.Idea)
				{
					ti = mSelectedItems.Find(a => a.Key == configureName && a.Parent == parentKey);
				}
				else
				{
					ti = mSelectedItems.Find(a => a.Value == configureName && a.Parent == parentKey);
				}

				if (ti != null)
				{
					// When the found item is its parent's only child, the parent entry is also
					// removed. For example, parent P with child A alone loses both P and A, while
					// P with A and B keeps P and B.
					if (mSelectedItems.FindAll(a => a.Parent == ti.Parent).Count == 1)
					{
						var xItem = mSelectedItems.Find(a => a.Key == ti.Parent);
						mSelectedItems.Remove(xItem);
					}
				}

				// When nothing matched, ti is null and nothing is removed, but the tree is still
				// refreshed.
				mSelectedItems.Remove(ti);
				JwUnionBoxSelectedTree.SetDataSource(mSelectedItems, true, false);
				JwUnionBoxSelectedTree.SetExpandAll();
				RefreshCount?.Invoke();
			}
			catch (Exception ex)
			{
				Log.Error("PreviewItemData_ItemDelete is Error", ex);
			}

		}

		private void PreviewItemData_ClearEvent()
		{
			// Detaching the handlers stops this box from reacting to later preview events; the
			// null list is the case that the guard in the delete handler checks for.
			mSelectedItems = null;
			PreviewItemData.ItemChangedEvent -= PreviewItemData_ItemChangedEvent;
			PreviewItemData.ItemDeleteEvent -= PreviewItemData_ItemDeleteEvent;
			PreviewItemData.ClearEvent -= PreviewItemData_ClearEvent;
		}

		#endregion

		private void JwButton_Add_Click(object sender, RoutedEventArgs e)
		{
			// The current level is stamped into the shared model before listeners receive it.
			_ModelLevel.DistributionLevel = mEDistributionLevel;
			AddChangedEvent?.Invoke(_ModelLevel);
		}

		public void Clear()
		{
		    mSelectedItems.Clear();
			JwUnionBoxSelectedTree.ItemsSource = mSelectedItems;
		}

		/// <summary>
		/// 清空当前页面添加的组件内容
		/// </summary>
		public void ClearValue()
		{
			try
			{
				mSelectedItems.Clear();
				JwUnionBoxSelectedTree.ItemsSource = mSelectedItems;
			}
			catch (Exception ex)
			{
				Log.Error("ClearValue is Error", ex);
			}

		}
		public Result<object> Result { get; private set; } = new Result<object>();
		public Result<object> GetValue()
		{
			// Returns null, and ResultFilter passes that on; the Result property is not filled
			// here.
			return null;
		}
		public void SetValue(object aData)
		{
			// Only null input has an effect, which is to clear the list; any other data is
			// ignored.
			if (aData == null)
			{
				Clear();
				return;
			}
		}

		public override IResult ResultFilter()
		{
			return GetValue();
		}

		public void SetDistributionLevel(EDistributionLevel level)
		{
			mEDistributionLevel = level;
		}
		public int GetCount()
		{
			// Counts leaves only, because parents have children. A parent with two children counts
			// as 2.
			var selecteditems = mSelectedItems.FindAll(a => !a.HasItemns);
			return selecteditems == null ? 0 : selecteditems.Count;
		}
		#endregion
	}
}
