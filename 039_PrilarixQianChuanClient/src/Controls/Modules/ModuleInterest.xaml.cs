/*
 * A popup control that keeps selected categories and interest keywords in two buckets keyed by
 * word type, shows their union in a select box and returns them as a result. The add button opens
 * an Interest dialog that is given the current category keys and the cached category tree. When
 * the dialog is confirmed, its category results replace the existing categories and its keywords
 * are added to the existing ones. Deleting a shown item removes entries with that key from both
 * buckets. SetValue loads the category tree for AccountId to turn ids into names, so SetAccountId
 * must run first; GetValue converts the string keys back to longs.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Target.Enum;
using Prilarix.QainChuan.Client.Controls.Target.Models.Data;
using QuaveNor.Feed.Qianchuan;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Runtime.CompilerServices;
using ToolsInterestActionCategory = QuaveNor.Model.ToolsInterestActionCategory;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
	/// <summary>
	/// ModuleInterest.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleInterest : UserControlPopup, IResultFilter<ActionInterestReturnItem>
	{
		private Result<ActionInterestReturnItem> _result;

		/// <summary>
		/// The constructor creates both the Category and Keyword entries, and the indexers
		/// elsewhere rely on both being present.
		/// </summary>
		private readonly Dictionary<EActionInterestWordType, HashSet<KeyValueItem>> _interestWords;

		/// <summary>
		/// The category tree is assigned only in SetValue, so it stays null until SetValue reaches
		/// the fetch.
		/// </summary>
		private ToolsInterestActionCategory[] _categories;

		private long AccountId { get; set; }

		public Result<ActionInterestReturnItem> Result
		{
			get
			{
				return _result;
			}
			set
			{
				_result = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModuleInterest()
		{
			_result = new Result<ActionInterestReturnItem>();
			_interestWords = new Dictionary<EActionInterestWordType, HashSet<KeyValueItem>>
			{
				{
					EActionInterestWordType.Category,
					new HashSet<KeyValueItem>()
				},
				{
					EActionInterestWordType.Keyword,
					new HashSet<KeyValueItem>()
				}
			};
			InitializeComponent();
			BindEvent();
		}

		/// <summary>
		/// 绑定事件
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindEvent()
		{
			JwSelectBox_Interest.DeleteItem += JwSelectBox_Interest_DeleteItem;
			JwButton_Interest_Add.Click += JwButton_Interest_Add_Click;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwButton_Interest_Add_Click(object sender, RoutedEventArgs e)
		{
			// Only category keys are passed to the dialog, not keywords, together with the cached
			// tree, which is null if SetValue has not run.
			Interest interest = new Interest(AccountId, _interestWords[EActionInterestWordType.Category].Select((KeyValueItem m) => m.Key).ToArray(), _categories);
			if (ShellWindow.PopupShowDialog("新增类目/兴趣词", interest, Window.GetWindow(this)))
			{
				foreach (ActionInterestData datum in interest.Result.Data)
				{
					// Category results replace the current selection while keyword results
					// accumulate, so having category 3 and confirming categories 5 and 7 leaves
					// {5, 7}.
					if (datum.AIWordType == EActionInterestWordType.Category)
					{
						_interestWords[datum.AIWordType].Clear();
					}
					foreach (KeyValueItem kvWord in datum.KvWords)
					{
						_interestWords[datum.AIWordType].Add(kvWord);
					}
				}
				JwSelectBox_Interest.SetDataSource(_interestWords[EActionInterestWordType.Category].Union(_interestWords[EActionInterestWordType.Keyword]).ToList());
			}
			// The title count is refreshed even when the dialog is cancelled.
			RefreshCount();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwSelectBox_Interest_DeleteItem(JwSelectBox sender, JwSelectBoxItem item)
		{
			// Items are matched by Key alone in every bucket, so a category and a keyword that
			// share a key string are both removed.
			foreach (KeyValuePair<EActionInterestWordType, HashSet<KeyValueItem>> item2 in _interestWords)
			{
				KeyValueItem keyValueItem2 = item2.Value.FirstOrDefault((KeyValueItem d) => d.Key == item.Key);
				if (keyValueItem2 != null)
				{
					item2.Value.Remove(keyValueItem2);
				}
			}
			RefreshCount();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<ActionInterestReturnItem> GetValue()
		{
			Dictionary<long, string> dictionary = new Dictionary<long, string>();
			if (_interestWords[EActionInterestWordType.Keyword] != null && _interestWords[EActionInterestWordType.Keyword].Count > 0)
			{
				foreach (KeyValueItem item in _interestWords[EActionInterestWordType.Keyword])
				{
					// Keys are stored as strings and converted back to long here, and
					// Dictionary.Add throws if two keyword keys convert to the same number.
					dictionary.Add(item.Key.ToLong(), item.Value);
				}
			}
			// Categories are returned as a list of ids and keywords as a map from id to text.
			return Result.Success(new ActionInterestReturnItem
			{
				CategoryItems = _interestWords[EActionInterestWordType.Category].Select((KeyValueItem m) => m.Key.ToLong()).ToList(),
				KeywordItems = dictionary
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAccountId(long accountId)
		{
			// Changing the account discards every selection and then binds an empty list to the
			// select box.
			foreach (KeyValuePair<EActionInterestWordType, HashSet<KeyValueItem>> item in _interestWords)
			{
				item.Value.Clear();
			}
			AccountId = accountId;
			JwSelectBox_Interest.SetDataSource(_interestWords[EActionInterestWordType.Category].Union(_interestWords[EActionInterestWordType.Keyword]).ToList());
		}

		/// <summary>
		/// 结果返回
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IResult ResultFilter()
		{
			return GetValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(ActionInterestReturnItem data)
		{
			try
			{
				// The assignment inside the condition fetches and caches the tree for the current
				// AccountId. If the data or the fetched list is null, the method returns and the
				// previous selection stays.
				if (data == null || data.CategoryItems == null || data.CategoryItems.Count < 0 || (_categories = Tools.ListInterestActionInterestCategory(AccountId).Datas) == null)
				{
					return;
				}
				// Both buckets are replaced, not cleared; a null KeywordItems leaves an empty
				// keyword set.
				_interestWords[EActionInterestWordType.Category] = data?.CategoryItems?.Select(ToCategoryItem).ToHashSet();
				_interestWords[EActionInterestWordType.Keyword] = data?.KeywordItems?.Select((KeyValuePair<long, string> m) => new KeyValueItem
				{
					Key = m.Key.ToString(),
					Value = m.Value
				}).ToHashSet() ?? new HashSet<KeyValueItem>();
				JwSelectBox_Interest.SetDataSource(_interestWords[EActionInterestWordType.Category].Union(_interestWords[EActionInterestWordType.Keyword]).ToList());
				RefreshCount();
			}
			catch (Exception ex)
			{
				// Any exception from the fetch or the binding is logged and swallowed, which
				// leaves the buckets in whatever state they had reached.
				LogManager.GetLogger("jwbjkcontrols", "jw").Error("绑定类目和兴趣词数据错误", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ToolsInterestActionCategory FindCategory(List<ToolsInterestActionCategory> sourceArr, long id)
		{
			// Depth-first search: it checks each node and then its Children recursively, returning
			// the first match. A null or empty list ends that branch.
			if (sourceArr == null || sourceArr.Count <= 0)
			{
				return null;
			}
			foreach (ToolsInterestActionCategory sourceArr2 in sourceArr)
			{
				if (sourceArr2.Id == id)
				{
					return sourceArr2;
				}
				ToolsInterestActionCategory toolsInterestActionCategory = FindCategory(sourceArr2.Children?.ToList(), id);
				if (toolsInterestActionCategory != null)
				{
					return toolsInterestActionCategory;
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private KeyValueItem ToCategoryItem(long id)
		{
			// An id that is not found in the tree still becomes an item with an empty display
			// value, so it survives a round trip through GetValue.
			ToolsInterestActionCategory category = FindCategory(new List<ToolsInterestActionCategory>(_categories), id);
			if (category != null)
			{
				return new KeyValueItem
				{
					Key = category.Id.ToString(),
					Value = category.Name
				};
			}
			return new KeyValueItem
			{
				Key = id.ToString(),
				Value = ""
			};
		}

		public void RefreshCount()
		{
			// The title shows the sum of both bucket sizes, so 2 categories and 3 keywords give
			// 类目/兴趣词(5).
			JwSelectBox_Interest.Title = string.Format("类目/兴趣词({0})", _interestWords[EActionInterestWordType.Category].Count + _interestWords[EActionInterestWordType.Keyword].Count);
		}
	}
}
