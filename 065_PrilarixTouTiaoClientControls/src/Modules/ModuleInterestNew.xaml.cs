/*
 * Lets the user pick interest-targeting entries, either as categories from a tree or as keywords
 * found by search, and hands the picks back as lists of numeric ids. The selections live in
 * `_interestWords`, which holds one set for categories and one for keywords. Every event handler
 * updates those sets, then rebuilds the chip list from their union and refreshes the count title.
 * `SetAccountId` resets the selections, loads the category tree in the background (cached in
 * `_interestWordsDetail`) and installs the keyword search loader. `SetValue` restores a saved
 * selection, and `GetValue`/`ResultFilter` export it. `SetAccountId` should be called before
 * `SetValue`, because `SetValue` uses `_accountId` for its requests.
 */
#region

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
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using MessageBox = Prilarix.Control.JwMessageBox;
using ToolsInterestActionCategory = global::QuaveNor.Model.ToolsInterestActionCategory;
using ToolsInterestActionInterestCategory = global::QuaveNor.Model.ToolsInterestActionInterestCategory;
using ToolsInterestActionActionKeyword = global::QuaveNor.Model.ToolsInterestActionActionKeyword;
using ToolsInterestActionInterestKeyword = global::QuaveNor.Model.ToolsInterestActionInterestKeyword;
using ToolsInterestActionId2word = global::QuaveNor.Model.ToolsInterestActionId2word;
using ToolsInterestActionId2wordInfo = global::QuaveNor.Model.ToolsInterestActionId2wordInfo;

#endregion

namespace Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Interface;

/// <summary>
///     兴趣行为控件
/// </summary>
public partial class ModuleInterestNew : UserControlPopup, IResultFilter<ActionInterestReturnItem>
{
    /// <summary>
    ///     日志对象
    /// </summary>
    private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()!.DeclaringType!);

    /// <summary>
    ///     账户Id
    /// </summary>
    private long _accountId;

    /// <summary>
    ///     选中的分类
    /// </summary>
    public List<long> CategoryItems { get; set; } = new();

    /// <summary>
    ///     本地过滤值
    /// </summary>
    public Result<ActionInterestReturnItem> Result { get; set; } =
        new();

    /// <summary>
    ///     兴趣词类型
    ///     @See EActionInterestWordType
    /// </summary>
    private Dictionary<EActionInterestWordType, HashSet<KeyValueItem>> _interestWords =
        new()
        {
            { EActionInterestWordType.Category, new HashSet<KeyValueItem>() },
            { EActionInterestWordType.Keyword, new HashSet<KeyValueItem>() }
        };

    /// <summary>
    ///     详细分类缓存
    /// </summary>
    private ToolsInterestActionCategory[] _interestWordsDetail = [];

    /// <summary>
    ///     查询词
    /// </summary>
    private string _queryWord = string.Empty;

    /// <summary>
    ///     构造函数
    /// </summary>
    public ModuleInterestNew()
    {
        // The handlers attach to named child controls, so `InitializeComponent` must run first, or
        // those controls would still be null.
        InitializeComponent();
        EventRegister();
    }

    /// <summary>
    ///     事件注册
    /// </summary>
    private void EventRegister()
    {
        //  绑定兴趣词被删除回调事件
        JwSelectBox_Interest.DeleteItem += (_, aKvItem) =>
        {
            //  从_interestWords中移除
            foreach (var item in _interestWords)
            {
                // Both sets are searched by Key, because a deleted chip may be either a category
                // or a keyword.
                var hasItem = item.Value.Find(Interest => Interest.Key == aKvItem.Key);
                if (hasItem != null)
                {
                    item.Value.Remove(hasItem);
                }
            }

            //  从Category中移除
            var categorys = _interestWords[EActionInterestWordType.Category].ToArray();
            // The tree is cleared and then re-selected from the remaining category keys, so it
            // matches the set. If no categories remain, it stays fully cleared.
            JwUnionBox_Add_Category.SetSelectedNone();
            if (categorys.Length > 0)
            {
                JwUnionBox_Add_Category.SetSelectedKeys(categorys.Select(category => category.Key).ToArray());
            }

            // The chip list is always rebuilt as categories followed by keywords, the same way as
            // in every other handler.
            JwSelectBox_Interest.SetDataSource(_interestWords[EActionInterestWordType.Category]
                .Union(_interestWords[EActionInterestWordType.Keyword]).ToList());

            RefreshCount();
        };

        //  设置分类 | 按关键词 事件
        JwTabControl_CategoriesWords.SelectionChanged += (_, _) =>
        {
            // The tab is chosen by comparing its header text with "设置分类". Any other header shows
            // the keyword grid instead of the category tree.
            if ((JwTabControl_CategoriesWords.SelectedItem as JwTabControlItem)!.Header
                .Equals("设置分类"))
            {
                JwUnionBox_Add_Category.Visibility = Visibility.Visible;
                Grid_Add_Keyword.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwUnionBox_Add_Category.Visibility = Visibility.Collapsed;
                Grid_Add_Keyword.Visibility = Visibility.Visible;
            }
        };

        //  设置分类 选中变化事件
        JwUnionBox_Add_Category.SelectionChanged += (_, _) =>
        {
            //  设置选中的分类
            _interestWords[EActionInterestWordType.Category] = JwUnionBox_Add_Category
                .GetSelectedItems()
                .Select(a => new KeyValueItem
                {
                    Key = a.Key,
                    Value = a.Value,
                    Tag = a.Tag.ToString()!
                })
                .ToHashSet();

            // The category set was just replaced wholesale by the tree's current selection, with
            // each Tag converted to a string. Keywords are untouched.
            JwSelectBox_Interest.SetDataSource(_interestWords[EActionInterestWordType.Category]
                .Union(_interestWords[EActionInterestWordType.Keyword]).ToList());

            RefreshCount();
        };

        //  添加分类
        JwButton_Add.Click += (_, _) =>
        {
            //  把选中的分类添加到Key词中
            var items = JwDataGrid_Add_Keyword.GetSelectedDataList<GridKeywordItem>().Select(a => new KeyValueItem
            {
                Key = a.Id.ToString(),
                Value = a.Name,
                Tag = a.Num
            });
            // A grid row whose Id key is already in the keyword set is skipped, so adding the same
            // result twice keeps a single entry, which keeps its earlier Value and Tag.
            foreach (var item in items.ToList())
            {
                //  更新
                if (_interestWords[EActionInterestWordType.Keyword].Find(Interest => Interest.Key == item.Key) ==
                    null)
                {
                    _interestWords[EActionInterestWordType.Keyword].Add(item);
                }
            }

            JwSelectBox_Interest.SetDataSource(_interestWords[EActionInterestWordType.Category]
                .Union(_interestWords[EActionInterestWordType.Keyword]).ToList());

            RefreshCount();
        };

        //  查询关键词
        JwTextBoxSearch_QueryWord.SearchEvent = query =>
        {
            // The stored query is read by the `LoadDataSource` delegate that `SetAccountId`
            // installs. Until `SetAccountId` runs, no loader is set.
            _queryWord = query;
            JwDataGrid_Add_Keyword.ToRefreshData();
        };

        #region Tab 1 工具栏

        //  全部
        JwButton_All_0.Click += (_, _) =>
        {
            JwUnionBox_Add_Category.SetLevelSelected(0);
        };

        //  一级
        JwButton_All_1.Click += (_, _) =>
        {
            JwUnionBox_Add_Category.SetLevelSelected(1);
        };

        //  二级
        JwButton_All_2.Click += (_, _) =>
        {
            JwUnionBox_Add_Category.SetLevelSelected(2);
        };

        //  三级
        JwButton_All_3.Click += (_, _) =>
        {
            JwUnionBox_Add_Category.SetLevelSelected(3);
        };

        #endregion

        #region Tab 2 工具栏

        //  全选
        JwButton_SelectAll.Click += (_, _) =>
        {
            // Selects every row currently loaded in the keyword grid. They are only added to the
            // selection when `JwButton_Add` is clicked.
            JwDataGrid_Add_Keyword.SetSelectedAll();
        };

        #endregion Tab 2 工具栏

        #region 清除

        JwButton_Clear.Click += (_, _) =>
        {
            _interestWords[EActionInterestWordType.Category].Clear();
            _interestWords[EActionInterestWordType.Keyword].Clear();
            // Level 0 is passed to unselect across the whole category tree.
            JwUnionBox_Add_Category.SetLevelUnSelected(0);
            JwSelectBox_Interest.ClearDataSource();
            RefreshCount();
        };

        #endregion
    }

    /// <summary>
    ///     获取值
    /// </summary>
    /// <returns></returns>
    public Result<ActionInterestReturnItem> GetValue()
    {
        // Keys are parsed back to longs. Category keys come from tree ids and keyword keys from
        // grid or lookup ids, so a key "1234" exports as 1234. The result is always a success.
        return Result.Success(new ActionInterestReturnItem
        {
            CategoryItems = _interestWords[EActionInterestWordType.Category].Select(a => a.Key.ToLong()).ToList(),
            KeywordItems = _interestWords[EActionInterestWordType.Keyword].Select(a => a.Key.ToLong()).ToList()
        });
    }

    /// <summary>
    ///     设置账户Id
    /// </summary>
    /// <param name="accountId"></param>
    public void SetAccountId(long accountId)
    {
        //  清空
        foreach (var item in _interestWords)
        {
            // The sets are cleared in place, so entries picked under a previous account do not
            // carry over, and the chip list below is emptied.
            item.Value.Clear();
        }

        _accountId = accountId;
        JwSelectBox_Interest.SetDataSource(_interestWords[EActionInterestWordType.Category]
            .Union(_interestWords[EActionInterestWordType.Keyword])
            .ToList());

        // The category tree is fetched on a worker thread, and the UI is updated afterwards
        // through `InvokeHelper`.
        ThreadPoolHelper.Work(() =>
        {
            // The category tree is fetched only when the cache is empty. The cache is not reset
            // here, so a later call with another account reuses the tree loaded earlier.
            if (_interestWordsDetail is not { Length: > 0 })
            {
                var response = Tools.ListInterestActionInterestCategory(_accountId);
                _interestWordsDetail = response.Datas;
            }

            //  兴趣刷新Ui
            InvokeHelper.Invoke(() =>
            {
                // `CategoryItems` holds ids restored by `SetValue`. They are reapplied after the
                // tree's data source is replaced.
                JwUnionBox_Add_Category.SetDataSource(GetAllCategory(_interestWordsDetail));
                if (CategoryItems is { Count: > 0 })
                {
                    JwUnionBox_Add_Category.SetSelectedKeys(CategoryItems.Select(category => category.ToString())
                        .ToArray());
                }
            }, null, true, DispatcherPriority.Normal);
        }, "");

        //  扩展下拉框
        JwDataGrid_Add_Keyword.LoadDataSource = () =>
        {
            // An empty query returns null without calling the server, so the grid gets no rows
            // before the first search.
            if (string.IsNullOrEmpty(_queryWord))
            {
                return null;
            }

            var response = Tools.ListInterestActionInterestKeyword(_accountId, new ToolsInterestActionInterestKeyword
            {
                AccountId = _accountId,
                QueryWords = _queryWord
            });
            // Null data from the server also yields null rather than an empty array.
            if (response.Datas != null)
            {
                return response.Datas.Select(a => new GridKeywordItem
                {
                    Id = a.Id,
                    Name = a.Name,
                    Num = a.Num
                }).ToArray();
            }

            return null;
        };
    }

    /// <summary>
    ///     获取结果
    /// </summary>
    /// <returns></returns>
    public override IResult? ResultFilter()
    {
        return GetValue();
    }

    /// <summary>
    ///     设置值
    /// </summary>
    /// <param name="data"></param>
    public void SetValue(ActionInterestReturnItem? data)
    {
        try
        {
            if (data == null)
            {
                return;
            }

            //  如果待恢复分类为空,直接返回
            if (data.CategoryItems == null || data.CategoryItems.Count < 0)
            {
                // When `CategoryItems` is null, keywords are not restored either, because this
                // returns before the keyword step.
                return;
            }

            // Unlike `SetAccountId`, this fetch runs on the calling thread when the cache is still
            // empty.
            if (_interestWordsDetail.Length == 0)
            {
                _interestWordsDetail = Tools.ListInterestActionInterestCategory(_accountId)
                    .Datas;
            }

            // Guards against a response whose `Datas` is null. The cache then stays null, and
            // `SetValue` returns here.
            if (_interestWordsDetail == null)
            {
                return;
            }

            JwUnionBox_Add_Category.SetDataSource(GetAllCategory(_interestWordsDetail));

            //  设置保存的分类
            if (data.CategoryItems != null && data.CategoryItems.Count > 0)
            {
                // Each saved id is looked up anywhere in the tree. An id not found still gets an
                // entry with an empty Value, so `GetValue` exports it unchanged. For example,
                // saved [5, 99] with 99 missing gives {"5", name} and {"99", ""}.
                _interestWords[EActionInterestWordType.Category] = data.CategoryItems?.Select(a =>
                {
                    var category = FindCategoryById(_interestWordsDetail.ToList(), a);
                    return category != null
                        ? new KeyValueItem { Key = category.Id.ToString(), Value = category.Name }
                        : new KeyValueItem { Key = a.ToString(), Value = "" };
                }).ToHashSet()!;

                if (data.CategoryItems != null && data.CategoryItems.Count > 0)
                {
                    // Kept so that `SetAccountId`'s background load can re-select these ids after
                    // it rebuilds the tree.
                    CategoryItems = data.CategoryItems;

                    JwUnionBox_Add_Category.SetSelectedKeys(data.CategoryItems
                        .Select(categort => categort.ToString())
                        .ToArray());
                }
            }

            //  设置关键词
            if (data.KeywordItems is { Count: > 0 })
            {
                // Saved keyword ids carry no names, so they are resolved through the id-to-word
                // lookup, using the saved action days and scenes.
                var result = Tools.ListInterestActionId2word(_accountId, new ToolsInterestActionId2word
                {
                    AccountId = _accountId,
                    Ids = data.KeywordItems?.ToList(),
                    TagType = ETagType.Word,
                    TargetingType = ETargetingType.Interest,
                    ActionDays = data.ActionDays,
                    ActionScene = data.ActionScenes.ToList()
                });

                // If the lookup returns no keyword list, the keyword set becomes empty instead of
                // null, which keeps later unions safe.
                _interestWords[EActionInterestWordType.Keyword] = result.Data.Keywords?
                    .Select(a => new KeyValueItem
                    {
                        Key = a.Id.ToString(),
                        Value = a.Name
                    }).ToHashSet() ?? new HashSet<KeyValueItem>();
            }

            //  设置选中的兴趣词
            JwSelectBox_Interest.SetDataSource(_interestWords[EActionInterestWordType.Category]
                .Union(_interestWords[EActionInterestWordType.Keyword]).ToList());

            RefreshCount();
        }
        catch (Exception e)
        {
            // Errors are logged and swallowed, so any sets already replaced before the failure
            // stay as they are.
            Log.Error("兴趣恢复报错", e);
        }
    }

    /// <summary>
    ///     查找分类
    /// </summary>
    /// <param name="sources"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    private ToolsInterestActionCategory? FindCategoryById(List<ToolsInterestActionCategory>? sources, long id)
    {
        // A null or empty level ends that branch of the search.
        if (sources == null || sources.Count <= 0)
        {
            return null;
        }

        foreach (var item in sources)
        {
            // The search is depth-first: each node is checked before its children, and the first
            // match is returned.
            if (item.Id == id)
            {
                return item;
            }

            var result = FindCategoryById(item.Children?.ToList(), id);
            if (result != null)
            {
                return result;
            }
        }

        return null;
    }

    /// <summary>
    ///     刷新数量
    /// </summary>
    public void RefreshCount()
    {
        // The title shows the combined size of both sets. For example, 3 categories and 2 keywords
        // give "已选定向 (5)".
        JwSelectBox_Interest.Title = $"已选定向 ({_interestWords[EActionInterestWordType.Category].Count + _interestWords[EActionInterestWordType.Keyword].Count})";
    }

    /// <summary>
    ///     获取所有分类
    /// </summary>
    /// <param name="result"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    private List<KeyValueUnionItem> GetAllCategory(IEnumerable<ToolsInterestActionCategory>? result,
        string? parent = null)
    {
        // A null level yields an empty list, which ends the recursion at leaves.
        if (result == null) return [];
        var items = new List<KeyValueUnionItem>();
        foreach (var item in result)
        {
            // The tree is flattened in pre-order, and each entry records its parent's key. A root
            // 1 with child 11 becomes [{1, null}, {11, "1"}].
            items.Add(new KeyValueUnionItem
            {
                Key = item.Id.ToString(),
                Parent = parent,
                Value = item.Name,
                Tag = item.Num
            });
            items.AddRange(GetAllCategory(item.Children, item.Id.ToString()));
        }

        return items;
    }
}
