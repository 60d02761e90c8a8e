/*
 * Builds the keyword grid's columns and their search filters, plus the SQL conditions two of those
 * columns use when filtered. CreateColumn matches each incoming Column's Name against StringTable
 * entries and the literal "AccountId". It yields a grid column and, in most branches, a search
 * column type. Two columns get BuildLocalStatusFilter or BuildStyleFilter as a callback that turns
 * the user's filter choice into a WhereBuilder. The constructor creates the routed commands, loads
 * the markup and base state, builds a search cache, then loads content.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Client.Converter;
using QuaveNor;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
	public partial class KeywordControl : MainControlContent
	{
		/// <summary>
		/// Opens the idea add for the keywords just added (KeywordAdd.AIdeaAdd hands on here; MainControl
		/// hooks it), as PlanControl.AGroupAdd does for groups.
		/// </summary>
		public System.Action<System.Collections.Concurrent.ConcurrentDictionary<long, System.Collections.Concurrent.ConcurrentDictionary<long, System.Collections.Generic.List<long>>>> AIdeaAdd;
		/// <summary>
		/// The accounts checked in the left tree (MainControl hooks it), as on the idea and crown controls.
		/// </summary>
		public System.Func<System.Collections.Generic.List<long>> GetSelectAccountID;
		private void CreateColumn(Prilarix.Data.V3.Column column, out ExGridDataColumn gridColumn, out Prilarix.ExControl.MSearchColumnType searchColumnType)
		{
			// Both outputs start null, so early returns, the catch block and branches that set
			// only the grid column still leave defined values. Callers must handle a null
			// searchColumnType, and a null gridColumn when filter data can't be fetched.
			gridColumn = null;
			searchColumnType = null;
			try
			{
				string name = column.Name;
				if (name == StringTable.Get(13180))
				{
					DataTemplate template = null;
					// FindResource runs inside InvokeHelper.Invoke and writes to the captured
					// local, which the following lines read, so the template must be assigned by
					// the time Invoke returns.
					InvokeHelper.Invoke(delegate
					{
						template = (DataTemplate)FindResource("editKeywordTemplate");
					});
					Prilarix.Data.V3.SqlColumn item = (Prilarix.Data.V3.SqlColumn)column;
					// BuildLocalStatusFilter is the condition builder here, so filtering this
					// column produces LocalStatus/RepeatTag conditions rather than a plain
					// comparison on the column itself.
					ExGridDataFilter item2 = new ExGridDataFilter(JwDataGridFilterType.EnumFilter, Prilarix.Editor.SogouSEM.Client.Common.CommonFilterHelper.ErrorFilter, BuildLocalStatusFilter);
					gridColumn = new ExGridDataColumn(item, template, false, true, item2, null, 30.0);
				}
				else if (name == StringTable.Get(8022))
				{
					DataTemplate template = null;
					InvokeHelper.Invoke(delegate
					{
						template = (DataTemplate)FindResource("tagTemplate");
					});
					Prilarix.Data.V3.SqlColumn item3 = (Prilarix.Data.V3.SqlColumn)column;
					ExGridDataFilter item4 = new ExGridDataFilter(JwDataGridFilterType.EnumFilter, Prilarix.Editor.SogouSEM.Client.Common.CommonFilterHelper.TagFilter, null);
					gridColumn = new ExGridDataColumn(item3, template, false, true, item4, null, 30.0);
				}
				else if (name == StringTable.Get(5440))
				{
					// Plain column shown through PlatformConverter, with no grid filter and no
					// search column type.
					ExGridDataColumn exGridDataColumn = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, false, isShow: true, null, new Prilarix.Editor.SogouSEM.Client.Converter.PlatformConverter());
					gridColumn = exGridDataColumn;
				}
				else if (name == StringTable.Get(17270))
				{
					List<MEnumFilterItem> list = new List<MEnumFilterItem>();
					// Only match types whose sgType isn't -1 become filter items, each showing
					// sgDesc and filtering on type; e.g. three types with one at -1 give a
					// two-item filter.
					foreach (MMatchType allMatchType in MatchTypeManager.AllMatchTypes)
					{
						if (allMatchType.sgType != -1)
						{
							MEnumFilterItem item5 = new MEnumFilterItem
							{
								Text = allMatchType.sgDesc,
								Value = allMatchType.type
							};
							list.Add(item5);
						}
					}
					// No search column type is made here, nor in the 13180, 8022, 5440 and 13352
					// branches, so searchColumnType stays null for them.
					ExGridDataColumn exGridDataColumn2 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.EnumFilter, list));
					gridColumn = exGridDataColumn2;
				}
				else if (name == StringTable.Get(5494))
				{
					// Number filter plus a search column type; unlike the later numeric branches
					// it leaves isUpdate unset.
					ExGridDataColumn exGridDataColumn3 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.NumberFilter));
					gridColumn = exGridDataColumn3;
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.FieldFilter, null, "", "" + "");
				}
				else if (name == StringTable.Get(5472) || name == StringTable.Get(13206) || name == StringTable.Get(13222) || name == StringTable.Get(17292))
				{
					ExGridDataColumn exGridDataColumn4 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.NumberFilter));
					gridColumn = exGridDataColumn4;
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.FieldFilter, null, "", "" + "");
				}
				else if (name == StringTable.Get(17314))
				{
					DataTemplate template = null;
					InvokeHelper.Invoke(delegate
					{
						template = (DataTemplate)FindResource("editKeywordTemplate");
					});
					Prilarix.Data.V3.SqlColumn item6 = (Prilarix.Data.V3.SqlColumn)column;
					ExGridDataFilter item7 = new ExGridDataFilter(JwDataGridFilterType.NumberFilter);
					// Same template as the first branch but with a number filter and an updatable
					// search column type; the 17346 branch below builds an identical pair.
					gridColumn = new ExGridDataColumn(item6, template, false, true, item7);
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.FieldFilter, null, "", "" + "", isUpdate: true);
				}
				else if (name == StringTable.Get(17346))
				{
					DataTemplate template = null;
					InvokeHelper.Invoke(delegate
					{
						template = (DataTemplate)FindResource("editKeywordTemplate");
					});
					Prilarix.Data.V3.SqlColumn item12 = (Prilarix.Data.V3.SqlColumn)column;
					ExGridDataFilter item13 = new ExGridDataFilter(JwDataGridFilterType.NumberFilter);
					gridColumn = new ExGridDataColumn(item12, template, false, true, item13);
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.FieldFilter, null, "", "" + "", isUpdate: true);
				}
				else if (name == StringTable.Get(13240) || name == StringTable.Get(13330) || name == StringTable.Get(14122) || name == StringTable.Get(14230) || name == StringTable.Get(14266))
				{
					ExGridDataColumn exGridDataColumn7 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.NumberFilter));
					gridColumn = exGridDataColumn7;
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.FieldFilter, null, "", "" + "", isUpdate: true);
				}
				else if (name == "AccountId")
				{
					// The only branch passing true as the second constructor argument; otherwise
					// it matches the other numeric branches.
					ExGridDataColumn exGridDataColumn12 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, true, isShow: true, new ExGridDataFilter(JwDataGridFilterType.NumberFilter));
					gridColumn = exGridDataColumn12;
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.FieldFilter, null, "", "" + "", isUpdate: true);
				}
				else if (name == StringTable.Get(9918))
				{
					List<MEnumFilterItem> list2 = new List<MEnumFilterItem>();
					// One fixed two-item list, values 0 and 1, backs both the grid filter and the
					// combo-box search type.
					list2.Add(new MEnumFilterItem
					{
						Text = StringTable.Get(9932),
						Value = 0L
					});
					list2.Add(new MEnumFilterItem
					{
						Text = "未暂停",
						Value = 1L
					});
					ExGridDataColumn exGridDataColumn13 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.EnumFilter, list2));
					gridColumn = exGridDataColumn13;
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.ComboBoxFilter, list2, "", "" + "", isUpdate: true);
				}
				else if (name == StringTable.Get(17400))
				{
					List<MEnumFilterItem> isShowFilters = Prilarix.Editor.SogouSEM.Client.Common.CommonFilterHelper.GetIsShowFilters();
					// On a null result it logs and returns with both outputs still null, so this
					// column gets neither a grid column nor a search type; the 5546 branch does
					// the same.
					if (isShowFilters == null)
					{
						LogHelper.Logger.Error(("完全匹配是否显示:" + "未取到筛选项接口数据") ?? "");
						return;
					}
					ExGridDataColumn exGridDataColumn14 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.EnumFilter, isShowFilters));
					gridColumn = exGridDataColumn14;
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.ComboBoxFilter, isShowFilters, "", "" + "", isUpdate: true);
				}
				else if (name == StringTable.Get(17416))
				{
					// Fixed list in which value 1 is listed before 0, shared by grid filter and
					// combo-box search type.
					List<MEnumFilterItem> list3 = new List<MEnumFilterItem>();
					list3.Add(new MEnumFilterItem
					{
						Text = "展现",
						Value = 1L
					});
					list3.Add(new MEnumFilterItem
					{
						Text = "悬停",
						Value = 0L
					});
					ExGridDataColumn exGridDataColumn15 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.EnumFilter, list3));
					gridColumn = exGridDataColumn15;
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.ComboBoxFilter, list3, "", "" + "", isUpdate: true);
				}
				else if (name == StringTable.Get(5546))
				{
					List<MEnumFilterItem> filter = Prilarix.Editor.SogouSEM.Client.Common.CommonFilterHelper.GetFilter(EMaterialType.紧箍咒);
					if (filter == null)
					{
						LogHelper.Logger.Error(("1-完全匹配是否展现数据获取错误" ?? "") + "，未获取到参考样式");
						return;
					}
					DataTemplate template = null;
					InvokeHelper.Invoke(delegate
					{
						template = (DataTemplate)FindResource("createIdeaTemplate");
					});
					Prilarix.Data.V3.SqlColumn item14 = (Prilarix.Data.V3.SqlColumn)column;
					ExGridDataFilter item15 = new ExGridDataFilter(JwDataGridFilterType.EnumFilter, filter, BuildStyleFilter);
					gridColumn = new ExGridDataColumn(item14, template, false, true, item15);
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.ComboBoxFilter, filter, "", "" + "", isUpdate: true);
				}
				else if (name == StringTable.Get(17444))
				{
					// Text filter in the grid, but FilterEnum.NotFilter on the search side.
					ExGridDataColumn exGridDataColumn16 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.TextFilter));
					gridColumn = exGridDataColumn16;
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.NotFilter);
				}
				else if (name == StringTable.Get(13352))
				{
					ExGridDataColumn exGridDataColumn17 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.TextFilter));
					// Built but collapsed, and given no search column type.
					exGridDataColumn17.Visibility = Visibility.Collapsed;
					gridColumn = exGridDataColumn17;
				}
				else
				{
					// Fallback for every other name: the title gets at most one suffix, from the
					// first name ending that matches in the order checked.
					string text2 = column.Title;
					if (column.Name.EndsWith(StringTable.Get(5614)))
					{
						text2 += StringTable.Get(5626);
					}
					else if (column.Name.EndsWith(StringTable.Get(5634)))
					{
						text2 += StringTable.Get(5646);
					}
					else if (column.Name.EndsWith(StringTable.Get(5656)))
					{
						text2 += StringTable.Get(5668);
					}
					string text3 = "";
					// The lookup uses the lowercased name, so rateColumns must hold lowercase
					// entries to match; a match sets the text passed as the search type's fifth
					// argument.
					if (rateColumns.Contains(column.Name.ToLower()))
					{
						text3 = StringTable.Get(5036);
					}
					// The suffixed title goes to both the grid column and the search column type.
					ExGridDataColumn exGridDataColumn18 = new ExGridDataColumn((Prilarix.Data.V3.SqlColumn)column, text2, false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.TextFilter));
					gridColumn = exGridDataColumn18;
					searchColumnType = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.NotFilter, null, text2, text3, isUpdate: true);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error("获取修改类型出错" ?? "", ex);
			}
		}

		/// <summary>
		/// Collects numeric values from the selection, then compares the column against them with
		/// == or != depending on the filter sign. Each selected text is first mapped through
		/// GetCode for EMaterialType.紧箍咒, and any returned codes are all added. Otherwise the
		/// item's value is parsed as an int, defaulting to 0. E.g. a text mapping to [3, 4] plus an
		/// unmapped item with value "7" gives [3, 4, 7].
		/// </summary>
		private WhereBuilder BuildStyleFilter(Prilarix.Data.V3.SqlColumn sqlColumn, MSearchFilter searchFilter)
		{
			Prilarix.Data.V3.WhereBuilder whereBuilder = new Prilarix.Data.V3.WhereBuilder();
			try
			{
				Prilarix.Data.V3.Column column = sqlColumn.Column;
				MSearchFilterItem filterItem = searchFilter.FilterItem;
				List<long> list = new List<long>();
				for (int i = 0; i < filterItem.ValueList.Count; i++)
				{
					string text = filterItem.TextList[i];
					List<long> list2 = Prilarix.Editor.SogouSEM.Client.Common.CommonFilterHelper.GetCode(EMaterialType.紧箍咒, text);
					if (list2 != null)
					{
						list.AddRange(list2);
						continue;
					}
					int item = MyConvert.ToInt(filterItem.ValueList[i], 0);
					list.Add(item);
				}
				// An empty list is replaced by the single value 999999, so the comparison always
				// receives at least one value.
				if (list.Count <= 0)
				{
					list = new List<long>
					{
						999999L
					};
				}
				// Filter signs outside both groups add no condition, and the returned builder
				// stays empty.
				switch (filterItem.FilterSign)
				{
				case EFilterSign.Equal:
				case EFilterSign.NotUse:
				case EFilterSign.IncludeRange:
				{
					List<Prilarix.Data.V3.Value> list5 = new List<Prilarix.Data.V3.Value>();
					foreach (long item3 in list)
					{
						list5.Add(new Prilarix.Data.V3.Value(item3));
					}
					whereBuilder.And(column == list5.ToArray());
					break;
				}
				case EFilterSign.NotEqual:
				case EFilterSign.NotInclude:
				case EFilterSign.NotIncludeRange:
				{
					List<Prilarix.Data.V3.Value> list3 = new List<Prilarix.Data.V3.Value>();
					foreach (long item2 in list)
					{
						list3.Add(new Prilarix.Data.V3.Value(item2));
					}
					whereBuilder.And(column != list3.ToArray());
					break;
				}
				}
				return whereBuilder;
			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error("获取修改类型出错" ?? "", ex);
				return whereBuilder;
			}
		}

		/// <summary>
		/// Value 0 selects rows where LocalStatus is non-empty, non-null and not the
		/// StringTable.Get(3010) entry, or where RepeatTag is non-zero and non-null. Value 0 is
		/// also what a missing, empty or unparsable selection gives. Any other value selects the
		/// exact complement by De Morgan's laws: LocalStatus empty, null or that entry, and
		/// RepeatTag 0 or null.
		/// </summary>
		private WhereBuilder BuildLocalStatusFilter(Prilarix.Data.V3.SqlColumn sqlColumn, MSearchFilter searchFilter)
		{
			Prilarix.Data.V3.WhereBuilder whereBuilder = new Prilarix.Data.V3.WhereBuilder();
			try
			{
				MSearchFilterItem filterItem = searchFilter.FilterItem;
				// With exactly two selected values it returns null instead of a builder.
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
				{
					return null;
				}
				int num = 0;
				if (filterItem.ValueList != null && filterItem.ValueList.Count > 0)
				{
					num = MyConvert.ToInt(filterItem.ValueList[0], 0);
				}
				if (num == 0)
				{
					whereBuilder = KeywordEditor.LocalStatus != "" & KeywordEditor.LocalStatus != StringTable.Get(3010) & KeywordEditor.LocalStatus != new Prilarix.Data.V3.Value(null);
					// Or is applied after the LocalStatus part is assigned, so the RepeatTag
					// clause becomes an alternative to it; in the else branch And makes both parts
					// required.
					whereBuilder.Or(KeywordEditor.RepeatTag != (Prilarix.Data.V3.Value)0 & KeywordEditor.RepeatTag != new Prilarix.Data.V3.Value(null));
				}
				else
				{
					whereBuilder = KeywordEditor.LocalStatus == "" | KeywordEditor.LocalStatus == StringTable.Get(3010) | KeywordEditor.LocalStatus == new Prilarix.Data.V3.Value(null);
					whereBuilder.And(KeywordEditor.RepeatTag == (Prilarix.Data.V3.Value)0 | KeywordEditor.RepeatTag == new Prilarix.Data.V3.Value(null));
				}
				return whereBuilder;
			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error("获取本地状态异常" ?? "", ex);
				return whereBuilder;
			}
		}

		/// <summary>
		/// Has no body, so calling it has no effect.
		/// </summary>
		private void EmptyHandler()
		{
		}

		/// <summary>
		/// The routed commands are created first, then InitializeComponent and Initialize run. The
		/// search cache is built from GetEditor() after that, and LoadContent runs last, after
		/// IsOpenNewConnGetCount has been set.
		/// </summary>
		public KeywordControl()
		{
			_accountIdColumnName = "AccountId";
			_keywordSelectAllCommand = new RoutedCommand();
			_keywordAddCommand = new RoutedCommand();
			_keywordDeleteCommand = new RoutedCommand();
			_keywordRestoreCommand = new RoutedCommand();
			_keywordCopyCommand = new RoutedCommand();
			_keywordPasteCommand = new RoutedCommand();
			_keywordCutCommand = new RoutedCommand();
			_keywordAddBatchCommand = new RoutedCommand();
			_keywordDeleteReAddCommand = new RoutedCommand();
			InitializeComponent();
			Initialize();
			// The cache is given the Sem.Account.AccountId and KeywordList.KeywordId columns along
			// with the editor.
			_keywordSearchCache = new SearchCache(GetEditor(), new Prilarix.Data.V3.Column[] { Prilarix.Data.V3.Sem.Account.AccountId, KeywordList.KeywordId });
			_keywordSearchCache.IsOpenNewConnGetCount = true;
			LoadContent();
		}
	}
}
