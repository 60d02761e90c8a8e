/*
 * Keeps the user's interest selection for an account as two sets of key/name items, categories and
 * keywords, and shows their union in a select box. Items come in three ways: the Add button opens
 * an Interest dialog and merges its result, SetValue rebuilds the sets from saved ids by looking
 * names up through Tools, and deleting an item in the box removes it from both sets. GetValue
 * turns the keys back into numeric ids. The account id, set by SetAccountId or the
 * condition-changed event, scopes every lookup and the dialog.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Enum;
using Prilarix.TouTiao.Client.Controls.Target.Models.Common;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using ToolsInterestActionCategory = global::QuaveNor.Model.ToolsInterestActionCategory;
using ToolsInterestActionInterestCategory = global::QuaveNor.Model.ToolsInterestActionInterestCategory;
using ToolsInterestActionId2word = global::QuaveNor.Model.ToolsInterestActionId2word;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleInterest.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleInterest : UserControlPopup, IResultFilter<ActionInterestReturnItem>
    {
        /// <summary>
        /// Account that the Tools lookups and the Interest dialog work against; it is replaced
        /// whenever the target condition changes or SetAccountId is called.
        /// </summary>
        private long _accountId;

        public Result<ActionInterestReturnItem> Result { get; set; } = new Result<ActionInterestReturnItem>();

        /// <summary>
        /// Both keys are present from construction and are never removed, only their sets replaced,
        /// so the direct indexer lookups elsewhere cannot miss.
        /// </summary>
        private Dictionary<EActionInterestWordType, HashSet<KeyValueItem>> _interestWordsDict = new Dictionary<EActionInterestWordType, HashSet<KeyValueItem>>
        {
            { EActionInterestWordType.Category, new HashSet<KeyValueItem>()},
            { EActionInterestWordType.Keyword, new HashSet<KeyValueItem>()}
        };

        /// <summary>
        /// Category tree filled only by SetValue and handed to the Interest dialog, so it stays
        /// null until SetValue has loaded it.
        /// </summary>
        private ToolsInterestActionCategory[] _actionCategories;

        public ModuleInterest()
        {
            InitializeComponent();

            Init();
        }

        private void Init()
        {

            TargetEvent.ConditionChangedEvent += (e) => { _accountId = e.AccountId; };

            JwSelectBox_Interest.DeleteItem += (e, f) =>
            {
                foreach (var item in _interestWordsDict)
                {
                    // Removes the first item whose key matches from each set, so a key held in
                    // both sets is dropped from both.
                    var kvItem = item.Value.FirstOrDefault(o => o.Key == f.Key);
                    if (kvItem != null)
                    {
                        item.Value.Remove(kvItem);
                    }
                }
                RefreshCount();
            };

            JwButton_Interest_Add.Click += (e, f) =>
            {
                // The dialog gets the currently selected category keys so it can start from them.
                var interest = new Interest(_accountId, _interestWordsDict[EActionInterestWordType.Category].Select(o => o.Key).ToArray(), _actionCategories);
                if (ShellWindow.PopupShowDialog("", interest, Window.GetWindow(this)))
                {
                    foreach (var item_Data in interest.Result.Data)
                    {
                        if (item_Data.AIWordType == EActionInterestWordType.Category)
                        {
                            // A category result replaces the whole category selection, while
                            // keyword results are added to what is already there; for example, two
                            // old categories plus a dialog result of one category leaves just that
                            // one.
                            _interestWordsDict[item_Data.AIWordType].Clear();
                        }
                        foreach (var items_WordId in item_Data.KvWords)
                        {
                            _interestWordsDict[item_Data.AIWordType].Add(items_WordId);
                        }
                    }

                    // The box shows categories first, then keywords, rebuilt from both sets after
                    // every merge.
                    JwSelectBox_Interest.SetDataSource(_interestWordsDict[EActionInterestWordType.Category].Union(_interestWordsDict[EActionInterestWordType.Keyword]).ToList());
                }

                RefreshCount();

            };
        }

        public Result<ActionInterestReturnItem> GetValue()
        {
            // Keys are parsed back to numbers, so every key must hold an id written as text.
            return Result.Success(new ActionInterestReturnItem
            {
                CategoryItems = _interestWordsDict[EActionInterestWordType.Category].Select(o => o.Key.ToLong()).ToList(),
                KeywordItems = _interestWordsDict[EActionInterestWordType.Keyword].Select(o => o.Key.ToLong()).ToList()
            });
        }

        /// <summary>
        /// Switching accounts drops every selection, since ids from one account do not carry over,
        /// and rebinds the box to the now empty list.
        /// </summary>
        public void SetAccountId(long accountId)
        {
            foreach (var item in _interestWordsDict)
            {
                item.Value.Clear();
            }
            _accountId = accountId;
            JwSelectBox_Interest.SetDataSource(_interestWordsDict[EActionInterestWordType.Category].Union(_interestWordsDict[EActionInterestWordType.Keyword]).ToList());
        }

        public override IResult ResultFilter() => GetValue();

        public void SetValue(ActionInterestReturnItem data)
        {
            try
            {
                if (data == null)
                {
                    return;
                }
                // Without category ids nothing is loaded and the current selection is kept as it
                // is.
                if (data.CategoryItems == null || data.CategoryItems.Count < 0)
                {
                    return;
                }
                _actionCategories = Tools.ListInterestActionInterestCategory(_accountId).Datas;
                if (_actionCategories == null) return;
                // Each saved id becomes an item named from the category tree; an id not found,
                // such as 123, still becomes Key "123" with an empty Value so it is not lost.
                _interestWordsDict[EActionInterestWordType.Category] = data?.CategoryItems?.Select(a =>
                {
                    // Depth-first search: each node is checked, then its children, before the next
                    // sibling, and the first match wins.
                    static ToolsInterestActionCategory getActionCategory(List<ToolsInterestActionCategory> actionCategories, long id)
                    {
                        if (actionCategories == null || actionCategories.Count <= 0) return null;
                        foreach (var item in actionCategories)
                        {
                            if (item.Id == id)
                            {
                                return item;
                            }
                            var sort = getActionCategory(item.Children?.ToList(), id);
                            if (sort != null)
                                return sort;
                        }
                        return null;
                    }

                    var category = getActionCategory(_actionCategories.ToList(), a);

                    if (category != null)
                        return new KeyValueItem { Key = category.Id.ToString(), Value = category.Name };
                    else
                        return new KeyValueItem { Key = a.ToString(), Value = "" };
                }).ToHashSet();

                // With no keyword ids the keyword set is left as it was rather than cleared.
                if (data.KeywordItems != null && data.KeywordItems.Count > 0)
                {
                    var actionInterestId2word = Tools.ListInterestActionId2word(_accountId, new ToolsInterestActionId2word
                    {
                        AccountId = _accountId,
                        Ids = data.KeywordItems?.ToList(),
                        TagType = ETagType.标签突破,
                        TargetingType = ETargetingType.标签维度兴趣,
                        ActionDays = data.ActionDays,
                        ActionScene = data.ActionScenes.ToList(),
                    });

                    // If the lookup returns no keywords the keyword set becomes empty.
                    _interestWordsDict[EActionInterestWordType.Keyword] = actionInterestId2word.Data.Keywords?.Select(a => new KeyValueItem { Key = a.Id.ToString(), Value = a.Name }).ToHashSet() ?? new HashSet<KeyValueItem>();
                }
                // Any exception up to here goes to the log below, which can leave the category set
                // already replaced while the box and count are not refreshed.
                JwSelectBox_Interest.SetDataSource(_interestWordsDict[EActionInterestWordType.Category].Union(_interestWordsDict[EActionInterestWordType.Keyword]).ToList());

                RefreshCount();
            }
            catch (Exception ex)
            {
                Log.Error("设置兴趣行为发生未预期的错误：", ex);
            }
        }

        public void RefreshCount()
        {
            // The title shows the total of both sets; two categories and three keywords give 5.
            JwSelectBox_Interest.Title = $"选择 已选（{_interestWordsDict[EActionInterestWordType.Category].Count + _interestWordsDict[EActionInterestWordType.Keyword].Count}）";
        }
    }
}
