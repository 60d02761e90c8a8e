/*
 * A popup control where the user picks action scenes and a day window, then builds a selection of
 * categories and keywords. Categories come from a tree fetched from the server and shown in
 * JwUnionBox_Add_Category. Keywords come from a searchable grid. Both kinds are held in WordItems,
 * and their union is mirrored into JwSelectBox_Action, with a count in its title. SetAccountId
 * must run before use: it resets the selection, starts loading the tree in the background and
 * wires the grid's loader. GetValue turns the combos and WordItems into an
 * ActionInterestReturnItem, and SetValue restores one.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Enum;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Prilarix.TouTiao.Client.Controls.Target.Models.GridItem;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ToolsInterestActionCategory = global::QuaveNor.Model.ToolsInterestActionCategory;
using ToolsInterestActionInterestCategory = global::QuaveNor.Model.ToolsInterestActionInterestCategory;
using ToolsInterestActionActionKeyword = global::QuaveNor.Model.ToolsInterestActionActionKeyword;
using ToolsInterestActionInterestKeyword = global::QuaveNor.Model.ToolsInterestActionInterestKeyword;
using ToolsInterestActionId2word = global::QuaveNor.Model.ToolsInterestActionId2word;
using ToolsInterestActionId2wordInfo = global::QuaveNor.Model.ToolsInterestActionId2wordInfo;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Client.Controls.Interface;
    /// <summary>
    /// ModuleActionNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleActionNew : UserControlPopup, IResultFilter<ActionInterestReturnItem>
    {
        /// <summary>
        /// Account id sent with every server query; it stays 0 until SetAccountId sets it.
        /// </summary>
        public long _accountId { get; set; } = 0;

        /// <summary>
        /// Category ids to preselect once LoadCategoryTree fills the union box; SetValue replaces
        /// it with the restored ids.
        /// </summary>
        public List<long> CategoryItems { get; set; } = new List<long>();

        public Result<ActionInterestReturnItem> Result { get; set; } = new Result<ActionInterestReturnItem>();

        /// <summary>
        /// One set per word type, both present from construction. The union of the two sets is what
        /// JwSelectBox_Action lists and what RefreshCount counts. Entries are sometimes replaced by
        /// new sets (selection change, SetValue) rather than edited in place.
        /// </summary>
        private Dictionary<EActionInterestWordType, HashSet<KeyValueItem>> WordItems = new Dictionary<EActionInterestWordType, HashSet<KeyValueItem>>
        {
            { EActionInterestWordType.Category, new HashSet<KeyValueItem>()},
            { EActionInterestWordType.Keyword,new HashSet<KeyValueItem>()}
        };

        /// <summary>
        /// Cached category tree, where an empty array means not loaded yet. It is fetched only
        /// while empty, so later changes to the action or day combos do not refetch it.
        /// </summary>
        private ToolsInterestActionCategory[] CategoryItemsTree = new ToolsInterestActionCategory[0];

        /// <summary>
        /// Last submitted search text; while empty, LoadKeywordDataSource returns null without
        /// querying.
        /// </summary>
        private string QueryWords = string.Empty;

        public ModuleActionNew()
		{
			// InitializeComponent has to run first, because InitControls uses the named XAML
			// elements it creates.
			this.InitializeComponent();
			this.InitControls();
		}

		private void InitControls()
		{
			// Keys are the integer values of EActionScene as strings; GetValue and the server
			// queries parse them back with GetSelectedKeys<int> and cast them.
			this.JwComboBox_Action.SetDataSource(new List<KeyValueItem>
			{
				new KeyValueItem
				{
					Key = 80.ToString(),
					Value = "添加/编辑创意样式"
				},
				new KeyValueItem
				{
					Key = 86.ToString(),
					Value = "保存/分享创意"
				},
				new KeyValueItem
				{
					Key = 6548.ToString(),
					Value = "批量下载视频"
				},
				new KeyValueItem
				{
					Key = 6480.ToString(),
					Value = "查看视频号内容"
				}
			});
			// Keys are parsed as int by GetSelectedKey<int> and sent as ActionDays.
			this.JwComboBox_Day.SetDataSource(new List<KeyValueItem>
			{
				new KeyValueItem
				{
					Key = 6618.ToString(),
					Value = "2天"
				},
				new KeyValueItem
				{
					Key = 6716.ToString(),
					Value = "3天"
				},
				new KeyValueItem
				{
					Key = 7.ToString(),
					Value = "7天"
				},
				new KeyValueItem
				{
					Key = 14.ToString(),
					Value = "14天"
				},
				new KeyValueItem
				{
					Key = 30.ToString(),
					Value = "30天"
				},
				new KeyValueItem
				{
					Key = 7044.ToString(),
					Value = "90天"
				},
				new KeyValueItem
				{
					Key = 180.ToString(),
					Value = "最近6个月"
				}
			});
			// By default all four scenes are selected, and 7 days below.
			this.JwComboBox_Action.SetSelectedByKey(new string[]
			{
				80.ToString(),
				86.ToString(),
				6548.ToString(),
				6480.ToString()
			});
			this.JwComboBox_Day.SetSelectedByKey(new string[]
			{
				7.ToString()
			});
            // Removing an entry from the list searches both sets by key, so it works for
            // categories and keywords alike. The union box selection is then rebuilt from the
            // remaining categories, so the tree and the list stay in step.
            this.JwSelectBox_Action.DeleteItem += (JwSelectBox _b, JwSelectBoxItem aKvItem) =>
            {
                foreach (var item in WordItems)
                {
                    var found = item.Value.Find(a => a.Key == aKvItem.Key);
                    if (found != null)
                        item.Value.Remove(found);
                }

                // Snapshot of the remaining categories, taken after removal.
                var Keys = WordItems[EActionInterestWordType.Category].ToArray();

                this.JwUnionBox_Add_Category.SetSelectedNone(false);

                if (Keys.Length > 0)
                {
                    this.JwUnionBox_Add_Category.SetSelectedKeys(Keys.Select(_ => _.Key).ToArray());
                }

                // Rebuilds the list from the union of both sets and updates the count.
                this.JwSelectBox_Action.SetDataSource(WordItems[EActionInterestWordType.Category]?.Union(WordItems[EActionInterestWordType.Keyword])?.ToList());
                this.RefreshCount();
            };
			this.JwTabControl_CategoriesWords.SelectionChanged += new SelectionChangedEventHandler(this.JwTabControl_CategoriesWords_SelectionChanged);
			this.JwTextBoxSearch_QueryWord.SearchEvent = new Action<string>(this.JwTextBoxSearch_QueryWord_Search);
			this.JwButton_Add.Click += new RoutedEventHandler(this.JwButton_Add_Click);
			this.JwButton_All_0.Click += new RoutedEventHandler(this.JwButton_All_0_Click);
			this.JwButton_All_1.Click += new RoutedEventHandler(this.JwButton_All_1_Click);
			this.JwButton_All_2.Click += new RoutedEventHandler(this.JwButton_All_2_Click);
			this.JwButton_All_3.Click += new RoutedEventHandler(this.JwButton_All_3_Click);
			this.JwUnionBox_Add_Category.SelectionChanged += delegate(List<KeyValueUnionItem> _a, List<KeyValueUnionItem> _b)
			{
                // The category set is rebuilt from the union box's whole current selection
                // (GetSelectedItems(-1)), so the box is the source of the category entries; Tag is
                // kept as a string.
                this.WordItems[EActionInterestWordType.Category] = this.JwUnionBox_Add_Category.GetSelectedItems(-1).Select(_ => new KeyValueItem
				{
					Key = _.Key,
					Value = _.Value,
					Tag = _.Tag.ToString()
				}).ToHashSet<KeyValueItem>();
				this.JwSelectBox_Action.SetDataSource(this.WordItems[EActionInterestWordType.Category]?.Union(this.WordItems[EActionInterestWordType.Keyword]).ToList<KeyValueItem>());
				this.RefreshCount();
			};
			this.JwButton_SelectAll.Click += delegate(object _a, RoutedEventArgs _b)
			{
				// Only marks every grid row; rows reach WordItems only when Add is clicked.
				this.JwDataGrid_Add_Keyword.SetSelectedAll();
			};
			this.JwButton_Clear.Click += new RoutedEventHandler(this.JwButton_Clear_Click);
		}

		/// <summary>
		/// Empties both sets and unselects level 0 in the tree, then clears the list and resets the
		/// count.
		/// </summary>
		private void JwButton_Clear_Click(object _a, RoutedEventArgs _b)
		{
			this.WordItems[EActionInterestWordType.Category].Clear();
			this.WordItems[EActionInterestWordType.Keyword].Clear();
			this.JwUnionBox_Add_Category.SetLevelUnSelected(0);
			this.JwSelectBox_Action.ClearDataSource();
			this.RefreshCount();
		}

		private void JwTextBoxSearch_QueryWord_Search(string queryWords)
		{
			// The grid's refresh calls LoadKeywordDataSource, which reads QueryWords, so the field
			// must be set before the refresh.
			this.QueryWords = queryWords;
			this.JwDataGrid_Add_Keyword.ToRefreshData();
		}

		private void JwButton_Add_Click(object _a, RoutedEventArgs _b)
		{
			// Selected grid rows become items keyed by id, with the row's Num in Tag.
			List<KeyValueItem> selectedItems = this.JwDataGrid_Add_Keyword.GetSelectedDataList<GridKeywordItem>().Select(_ => new KeyValueItem
			{
				Key = _.Id.ToString(),
				Value = _.Name,
				Tag = _.Num
			}).ToList<KeyValueItem>();
			foreach (KeyValueItem aKeywordItem in selectedItems)
			{
				// A keyword whose key is already in the set is skipped, so adding the same row
				// twice leaves one entry.
				Prilarix.Common.KeyValueItem item = this.WordItems[EActionInterestWordType.Keyword].Find((Prilarix.Common.KeyValueItem _) => _.Key == aKeywordItem.Key);
                if (item == null)
                    this.WordItems[EActionInterestWordType.Keyword].Add(aKeywordItem);
            }
			this.JwSelectBox_Action.SetDataSource(this.WordItems[EActionInterestWordType.Category]?.Union(this.WordItems[EActionInterestWordType.Keyword]).ToList<KeyValueItem>());
			this.RefreshCount();
		}

		private void JwTabControl_CategoriesWords_SelectionChanged(object _a, SelectionChangedEventArgs _b)
		{
			// A tab headed "关键词" shows the category union box and hides the keyword grid; any
			// other header does the reverse.
			if ((((_a as global::Prilarix.Control.JwTabControl).SelectedItem as JwTabControlItem).Header as string) == "关键词")
			{
				this.JwUnionBox_Add_Category.Visibility = Visibility.Visible;
				this.Grid_Add_Keyword.Visibility = Visibility.Collapsed;
				return;
			}
			this.JwUnionBox_Add_Category.Visibility = Visibility.Collapsed;
			this.Grid_Add_Keyword.Visibility = Visibility.Visible;
		}

		private void JwButton_All_0_Click(object _a, RoutedEventArgs _b)
		{
			// The four level buttons select every tree entry at levels 0 to 3 respectively.
			this.JwUnionBox_Add_Category.SetLevelSelected(0);
		}

		private void JwButton_All_1_Click(object _a, RoutedEventArgs _b)
		{
			this.JwUnionBox_Add_Category.SetLevelSelected(1);
		}

		private void JwButton_All_2_Click(object _a, RoutedEventArgs _b)
		{
			this.JwUnionBox_Add_Category.SetLevelSelected(2);
		}

		private void JwButton_All_3_Click(object _a, RoutedEventArgs _b)
		{
			this.JwUnionBox_Add_Category.SetLevelSelected(3);
		}

		public Result<ActionInterestReturnItem> GetValue()
		{
			// Builds the result from the current state. Keys are parsed with MyConvert.ToLong
			// using a default of 0, so a non-numeric key yields 0. Through ?. a null category set
			// gives null CategoryItems.
			return new Result<ActionInterestReturnItem>().Success(new ActionInterestReturnItem
			{
				ActionDays = this.JwComboBox_Day.GetSelectedKey<int>(),
				ActionScenes = (from _ in this.JwComboBox_Action.GetSelectedKeys<int>()
				select (EActionScene)_).ToList<EActionScene>(),
				CategoryItems = this.WordItems[EActionInterestWordType.Category]?.Select(_ => Prilarix.Common.MyConvert.ToLong(_.Key, 0L)).ToList<long>(),
				KeywordItems = (from _ in this.WordItems[EActionInterestWordType.Keyword]
				select Prilarix.Common.MyConvert.ToLong(_.Key, 0L)).ToList<long>()
			});
		}
        
		public void SetAccountId(long accountId)
		{
			// Clears both sets before switching account, so no selection carries over.
			foreach (KeyValuePair<EActionInterestWordType, HashSet<Prilarix.Common.KeyValueItem>> pair in this.WordItems)
            {
                pair.Value?.Clear();
            }
			this._accountId = accountId;
			this.JwSelectBox_Action.SetDataSource(this.WordItems[EActionInterestWordType.Category]?.Union(this.WordItems[EActionInterestWordType.Keyword])?.ToList<KeyValueItem>());
			// The tree loads on a pool thread; LoadCategoryTree returns at once with the cached
			// tree if one exists, even for a different account id.
			ThreadPoolHelper.Work(new System.Action(this.LoadCategoryTree), "");
			// From here on the grid obtains rows through LoadKeywordDataSource.
			this.JwDataGrid_Add_Keyword.LoadDataSource = new global::Prilarix.ExControl.ExGridMem.LoadDataSourceDelegate<IExGridMemItem>(this.LoadKeywordDataSource);
		}

		public override IResult ResultFilter()
		{
			// Result hook of the popup; it returns the same value as GetValue.
			return this.GetValue();
		}

		private void LoadCategoryTree()
		{
			if (CategoryItemsTree == null || CategoryItemsTree.Length == 0)
			{
				// Fetched with the account id and the scenes and days selected at this moment.
				CategoryItemsTree = Tools.ListInterestActionActionCategory(_accountId, new ToolsInterestActionInterestCategory
				{
					AccountId = _accountId,
					ActionDays = this.JwComboBox_Day.GetSelectedKey<int>(),
					ActionScene = (from _ in this.JwComboBox_Action.GetSelectedKeys<int>()
					select (EActionScene)_).ToList()
				}).Datas;
			}
			// Filling the union box is passed to InvokeHelper.Invoke rather than done on the pool
			// thread. Ids in CategoryItems, such as those from an earlier SetValue, are then
			// selected.
			InvokeHelper.Invoke(delegate
			{
				this.JwUnionBox_Add_Category.SetDataSource(this.ToUnionItems(CategoryItemsTree, null));
				if (this.CategoryItems.Count > 0)
				{
					this.JwUnionBox_Add_Category.SetSelectedKeys((from _ in this.CategoryItems
					select _.ToString()).ToArray<string>());
				}
			}, null, true, DispatcherPriority.Normal);
		}

		private IExGridMemItem[] LoadKeywordDataSource()
		{
			// No search text means no rows, with no server call.
			if (string.IsNullOrEmpty(this.QueryWords))
			{
				return null;
			}
			ReturnArray<global::QuaveNor.Model.Keywrod> array = Tools.ListInterestActionActionKeyword(this._accountId, new ToolsInterestActionActionKeyword
			{
				AccountId = this._accountId,
				ActionDays = this.JwComboBox_Day.GetSelectedKey<int>(),
				ActionScene = (from _ in this.JwComboBox_Action.GetSelectedKeys<int>()
				select (EActionScene)_).ToList(),
				QueryWords = this.QueryWords
			});
			if (array.Datas != null)
			{
				// Each returned keyword becomes a grid row carrying Id, Name and Num.
				IExGridMemItem[] array2 = (from _ in array.Datas
				select new GridKeywordItem
				{
					Id = _.Id,
					Name = _.Name,
					Num = _.Num
				}).ToArray<GridKeywordItem>();
				return array2;
			}
			return null;
		}

		public void SetValue(ActionInterestReturnItem data)
		{
			// Null data leaves the control unchanged.
			if (data == null)
			{
				return;
			}
			// A non-positive day count falls back to 30 and is written back into data. For
			// example, ActionDays 0 becomes 30 and selects the "30天" item.
			if (data.ActionDays <= 0)
			{
				data.ActionDays = 30;
			}
			this.JwComboBox_Day.SetSelectedByKey(new string[]
			{
				data.ActionDays.ToString()
			});
			if (data.ActionScenes != null && data.ActionScenes.Count > 0)
			{
				this.JwComboBox_Action.SetSelectedByKey((from _ in data.ActionScenes
				select ((int)_).ToString()).ToArray<string>());
				// The tree is fetched synchronously on the calling thread when empty, so
				// ToCategoryItem below can find category names.
				if (this.CategoryItemsTree.Length == 0)
				{
					this.CategoryItemsTree = Tools.ListInterestActionActionCategory(this._accountId, new ToolsInterestActionInterestCategory
					{
						AccountId = this._accountId,
						ActionDays = this.JwComboBox_Day.GetSelectedKey<int>(),
						ActionScene = (from _ in this.JwComboBox_Action.GetSelectedKeys<int>()
						select (EActionScene)_).ToList()
					}).Datas;
					this.JwUnionBox_Add_Category.SetDataSource(this.ToUnionItems(this.CategoryItemsTree, null));
				}
			}
			if (data.CategoryItems != null && data.CategoryItems.Count > 0)
			{
				// Each id is turned into an item with its tree name; ids not found get an empty
				// name.
				this.WordItems[EActionInterestWordType.Category] = data.CategoryItems?.Select(new Func<long, KeyValueItem>(this.ToCategoryItem)).ToHashSet<KeyValueItem>();
				if (data.CategoryItems != null && data.CategoryItems.Count > 0)
				{
					// Stored as well so a background LoadCategoryTree that finishes later
					// reselects these ids.
					this.CategoryItems = data.CategoryItems;
					this.JwUnionBox_Add_Category.SetSelectedKeys((from _ in data.CategoryItems
					select _.ToString()).ToArray<string>());
				}
			}
			if (data.KeywordItems != null && data.KeywordItems.Count > 0)
			{
				// Keyword names are not local, so they are fetched by id from the server using the
				// restored days and scenes.
				Return<ToolsInterestActionId2wordInfo> returnItem = Tools.ListInterestActionId2word(this._accountId, new ToolsInterestActionId2word
				{
					AccountId = this._accountId,
					Ids = data.KeywordItems?.ToList(),
					TagType = ETagType.CreativeWord,
					TargetingType = ETargetingType.Custom,
					ActionDays = new int?(data.ActionDays),
					ActionScene = data.ActionScenes.ToList()
				});
				this.WordItems[EActionInterestWordType.Keyword] = returnItem.Data.Keywords?.Select(_ => new KeyValueItem
				{
					Key = _.Id.ToString(),
					Value = _.Name
				}).ToHashSet<KeyValueItem>();
			}
			// Rebuilds the list and count from the restored sets.
			this.JwSelectBox_Action.SetDataSource(this.WordItems[EActionInterestWordType.Category]?.Union(this.WordItems[EActionInterestWordType.Keyword])?.ToList<KeyValueItem>());
			this.RefreshCount();
		}

		/// <summary>
		/// Depth-first search: it checks each node, then its whole subtree, before the next
		/// sibling, and returns the first match. A null or empty list returns null, which also ends
		/// the recursion at leaves.
		/// </summary>
		private ToolsInterestActionCategory FindCategory(List<ToolsInterestActionCategory> _c, long _id)
		{
			if (_c == null || _c.Count <= 0)
			{
				return null;
			}
			foreach (ToolsInterestActionCategory aCategory in _c)
			{
				if (aCategory.Id == _id)
				{
					return aCategory;
				}
				List<ToolsInterestActionCategory> list = aCategory.Children?.ToList<ToolsInterestActionCategory>();
				ToolsInterestActionCategory item = this.FindCategory(list, _id);
				if (item != null)
				{
					return item;
				}
			}
			return null;
		}

		private KeyValueItem ToCategoryItem(long id)
		{
			// A null tree is searched as an empty one.
			ToolsInterestActionCategory category = this.FindCategory(new List<ToolsInterestActionCategory>(this.CategoryItemsTree ?? new ToolsInterestActionCategory[0]), id);
			if (category != null)
			{
				return new KeyValueItem
				{
					Key = category.Id.ToString(),
					Value = category.Name
				};
			}
			// Used when the id is not in the tree, for example before it has loaded: the id stays
			// as key with an empty name.
			return new KeyValueItem
			{
				Key = id.ToString(),
				Value = ""
			};
		}

		public void RefreshCount()
		{
			// The title is the total of both sets, so 3 categories and 2 keywords show "5". If
			// either set is null, the sum is null and the title becomes empty.
			this.JwSelectBox_Action.Title = string.Format("{0}", this.WordItems[EActionInterestWordType.Category]?.Count + this.WordItems[EActionInterestWordType.Keyword]?.Count);
		}

		/// <summary>
		/// Flattens the tree in pre-order. Each item's Parent is its parent's id string and is null
		/// at top level, with Num in Tag. For example, A(1) with child B(2) gives [1 with no
		/// parent, 2 with parent "1"]. Null input gives an empty list, which ends the recursion for
		/// nodes without children.
		/// </summary>
		private List<KeyValueUnionItem> ToUnionItems(IEnumerable<ToolsInterestActionCategory> _categories, string root = null)
		{
			if (_categories == null)
			{
				return new List<KeyValueUnionItem>();
			}
			List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
			foreach (ToolsInterestActionCategory aToolsInterestActionCategory in _categories)
			{
				list.Add(new KeyValueUnionItem
				{
					Key = aToolsInterestActionCategory.Id.ToString(),
					Parent = root,
					Value = aToolsInterestActionCategory.Name,
					Tag = aToolsInterestActionCategory.Num
				});
				list.AddRange(this.ToUnionItems(aToolsInterestActionCategory.Children, aToolsInterestActionCategory.Id.ToString()));
			}
			return list;
		}
	}
}
