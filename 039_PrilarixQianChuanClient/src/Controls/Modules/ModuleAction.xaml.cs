/*
 * Hosts a popup panel for picking behaviour-interest targeting: action scenes, a look-back period,
 * and category and keyword words. Two sets, keyed by word type, hold the chosen words. The add
 * button opens a TAction dialog whose returned words replace the categories and extend the
 * keywords, and the select box lists the union of both sets. SetValue restores a saved item and
 * needs the account id stored by SetAccountId to fetch the category tree, which lets category ids
 * be shown with names. GetValue and ResultFilter pack the current state back into an
 * ActionInterestReturnItem.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QainChuan.Client.Controls.Target.Models.Data;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Target.Enum;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using ToolsInterestActionCategory = QuaveNor.Model.ToolsInterestActionCategory;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleAction.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAction : UserControlPopup, IResultFilter<ActionInterestReturnItem>
    {
        private long _accountId;
        /// <summary>
        /// Chosen words per type. SetAccountId empties each set in place, SetValue replaces both
        /// sets, and the select box shows Category words followed by Keyword words.
        /// </summary>
        private Dictionary<EActionInterestWordType, HashSet<KeyValueItem>> _interestWordDict = new Dictionary<EActionInterestWordType, HashSet<KeyValueItem>>()
        {
            { EActionInterestWordType.Category, new HashSet<KeyValueItem>() },
            { EActionInterestWordType.Keyword, new HashSet<KeyValueItem>() }
        };
        /// <summary>
        /// Category tree fetched in SetValue. ToKeyValueItem searches it to put names on category
        /// ids, and the add dialog receives it. It stays empty until SetValue sees at least one
        /// action scene.
        /// </summary>
        private ToolsInterestActionCategory[] _categorys = new ToolsInterestActionCategory[0];
        public Result<ActionInterestReturnItem> Result { get; set; }
        public ModuleAction( )
        {
            InitializeComponent( );

            Result = new Result<ActionInterestReturnItem>();


            InitData();

        }
        /// <summary>
        /// Each combo key is the integer value of an enum member as a string, so
        /// GetSelectedKey(s)&lt;int&gt; can cast it back. The defaults are every scene and the
        /// 7-day window.
        /// </summary>
        private void InitData()
        {
            //意向行为
            JwComboBox_Action.SetDataSource(new List<KeyValueItem>()
            {
                new KeyValueItem{ Key = ((int)EActionScene.SEARCH_AD).ToString(), Value = "投广告された広告投稿Webサイト上で、15歳から22歳の年齢層のお客様に見せることができます。"},
                new KeyValueItem{ Key = ((int)EActionScene.RECOMMEND_AD).ToString(), Value = "「いいね！」、コメント、フォロー、共有、「お問い合わせ。」ボタン、ウィッジェット（キャプション）のクリックなどを行ったお客様のFacebook および Instagram アプリのフィードと2分間以上利用したお客様に見せることができます。"},
                new KeyValueItem{ Key = ((int)EActionScene.CREATIVE_TOPVIEW).ToString(), Value = "投稿されたTikTok動画をクリックしたことがあり、TikTokで24歳から49歳の年齢層のお客様に見せることができます。"}
            });

            //行为时间
            JwComboBox_Day.SetDataSource(new List<KeyValueItem>()
            {
                new KeyValueItem{ Key = ((int)TIME_LENGTH.last_1_days).ToString(), Value = "過去1日"},
                new KeyValueItem{ Key = ((int)TIME_LENGTH.last_3_days).ToString(), Value = "過去3日"},
                new KeyValueItem{ Key = ((int)TIME_LENGTH.last_7_days).ToString(), Value = "過去7日"},
                new KeyValueItem{ Key = ((int)TIME_LENGTH.last_15_days).ToString(), Value = "過去15日"},
                new KeyValueItem{ Key = ((int)TIME_LENGTH.last_30_days).ToString(), Value = "過去30日"},
                new KeyValueItem{ Key = ((int)TIME_LENGTH.last_90_days).ToString(), Value = "過去90日"},
                new KeyValueItem{ Key = ((int)TIME_LENGTH.last_180_days).ToString(), Value = "過去180日"},
                new KeyValueItem{ Key = ((int)TIME_LENGTH.last_365_days).ToString(), Value = "過去365日"},
            });

            JwComboBox_Action.SelectAll();
            JwComboBox_Day.SetSelectedByKey(new string[] { ((int)TIME_LENGTH.last_7_days).ToString() });

            JwSelectBox_Action.DeleteItem += JwSelectBox_Action_DeleteItem;
            JwButton_Action_Add.Click += JwButton_Action_Add_Click;

        }

        private void JwButton_Action_Add_Click(object sender, RoutedEventArgs e)
        {
            if (_interestWordDict[EActionInterestWordType.Category] == null)
            {
                _interestWordDict[EActionInterestWordType.Category] = new HashSet<KeyValueItem>();
            }

            // The dialog receives the current scenes, the period, the keys of the categories
            // already chosen and the cached tree, so it can start from the present selection.
            var ta = new TAction(_accountId, JwComboBox_Action.GetSelectedKeys<int>().Select(x => (EActionScene)x).ToArray(),
                JwComboBox_Day.GetSelectedKey<int>(), _interestWordDict[EActionInterestWordType.Category].Select(x => x.Key).ToArray(), _categorys);
            var popupResult = ShellWindow.PopupShowDialog("行動キーワード追加", ta, Window.GetWindow(this)); ;
            if (popupResult)
            {
                if (ta.Result.Data != null)
                {
                    foreach (var kv in ta.Result.Data)
                    {
                        // Categories come back as the complete new choice, so the old set is
                        // emptied first; keyword words are only added to the existing set.
                        if( kv.AIWordType == EActionInterestWordType.Category)
                        {
                            _interestWordDict[kv.AIWordType].Clear();
                        }
                        foreach (var word in kv.KvWords)
                        {
                            _interestWordDict[kv.AIWordType].Add(word);
                        }
                    }
                }
                // The list is rebuilt only when the dialog is confirmed, but the count below is
                // refreshed either way.
                JwSelectBox_Action.SetDataSource(_interestWordDict[EActionInterestWordType.Category].Union(_interestWordDict[EActionInterestWordType.Keyword]).ToList());

            }
            RefreshCount();
        }

        /// <summary>
        /// Removes the entry with the deleted key from whichever set holds it. Matching is by Key
        /// alone, so the box does not need to know the word type.
        /// </summary>
        private void JwSelectBox_Action_DeleteItem(JwSelectBox arg1, JwSelectBoxItem kvItem)
        {
            foreach (var kv in _interestWordDict)
            {
                var findKv = kv.Value.Find(x => x.Key == kvItem.Key);
                if (findKv != null)
                {
                    kv.Value.Remove(findKv);
                }
            }
            RefreshCount();
        }

        public Result<ActionInterestReturnItem> GetValue()
        {
            var result = new ActionInterestReturnItem();
            result.ActionDays = JwComboBox_Day.GetSelectedKey<int>();
            result.ActionScenes = JwComboBox_Action.GetSelectedKeys<int>().Select(x => (EActionScene)x).ToList();
            // Category keys are turned back into long ids, so the key "1234" gives 1234.
            result.CategoryItems = _interestWordDict[EActionInterestWordType.Category]?.Select(x => MyConvert.ToLong(x.Key, 0L)).ToList();
            // Keyword ids become dictionary keys, so each keyword key must convert to a distinct
            // long, because Dictionary.Add throws on a repeated key.
            var keywordKv = new Dictionary<long, string>();
            foreach (var kv in _interestWordDict[EActionInterestWordType.Keyword])
            {
                keywordKv.Add(MyConvert.ToLong(kv.Key, 0L), kv.Value);
            }
            result.KeywordItems = keywordKv;
            return Result.Success(result);
        }

        /// <summary>
        /// Switching account empties both sets so that no words from the previous account remain,
        /// then shows the now empty list.
        /// </summary>
        public void SetAccountId(long accountId)
        {
            foreach (var kv in _interestWordDict)
            {
                kv.Value?.Clear();
            }
            _accountId = accountId;
            JwSelectBox_Action.SetDataSource(_interestWordDict[EActionInterestWordType.Category]?.Union(_interestWordDict[EActionInterestWordType.Keyword])?.ToList());
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(ActionInterestReturnItem data)
        {
            if (data == null)
            {
                return;
            }

            // A non-positive period becomes 30 before it is used as the key to select in the
            // period combo.
            if (data.ActionDays <= 0)
            {
                data.ActionDays = 30;
            }

            var actionDay = new string[1];
            actionDay[0] = data.ActionDays.ToString();
            JwComboBox_Day.SetSelectedByKey(actionDay);
            if (data.ActionScenes != null && data.ActionScenes.Count > 0)
            {
                JwComboBox_Action.SetSelectedByKey(data.ActionScenes.Select(x => ((int)x).ToString()).ToArray());
                // The tree is fetched for the saved scenes and period before the category ids are
                // converted below, so ToKeyValueItem can find their names. With no scenes, the
                // previously cached tree is kept.
                _categorys = Tools.ListInterestActionActionCategory(_accountId, new ToolsInterestActionInterestCategory
                {
                    AccountId = _accountId,
                    ActionDays = data.ActionDays,
                    ActionScene = data.ActionScenes.ToArray()

                }).Datas;

            }
            if (data != null)
            {
            // Both sets are replaced rather than cleared, and a null list from the saved item
            // gives an empty set.
            _interestWordDict[EActionInterestWordType.Category] = data.CategoryItems?.Select(x => ToKeyValueItem(x)).ToHashSet() ?? new HashSet<KeyValueItem>();
            _interestWordDict[EActionInterestWordType.Keyword] = data.KeywordItems?.Select(x => new KeyValueItem { Key = x.Key.ToString(), Value = x.Value}).ToHashSet() ?? new HashSet<KeyValueItem>();
            JwSelectBox_Action.SetDataSource(_interestWordDict[EActionInterestWordType.Category]?.Union(_interestWordDict[EActionInterestWordType.Keyword])?.ToList()); ;
            RefreshCount();
            }

        }
        /// <summary>
        /// Depth-first search. Each node is checked before its children, and the first node with a
        /// matching Id is returned. For example, searching for 12 where node 1 has children 11 and
        /// 12 visits 1, then 11, then 12.
        /// </summary>
        private ToolsInterestActionCategory FindName(List<ToolsInterestActionCategory> categorys, long id)
        {
            if (categorys == null || categorys.Count <= 0)
            {
                return null;
            }
            foreach (var item in categorys)
            {
                if (item.Id == id)
                {
                    return item;
                }
                var ret = FindName(item.Children?.ToList(), id);
                if (ret != null)
                {
                    return ret;
                }
            }
            return null;
        }
        private KeyValueItem ToKeyValueItem(long id)
        {
            var category = FindName(new List<ToolsInterestActionCategory>(_categorys is null ? new ToolsInterestActionCategory[0] : _categorys), id);
            if (category != null)
            {
                return new KeyValueItem { Key = category.Id.ToString(), Value = category.Name };
            }
            // An id that is not in the cached tree keeps the id as Key and gets an empty name.
            return new KeyValueItem { Key = id.ToString(), Value = "" };
        }
        public void RefreshCount()
        {
            // The title shows the total number of words in both sets, so 2 categories and 3
            // keywords give 5.
            JwSelectBox_Action.Title = $"キーワードリスト（{_interestWordDict[EActionInterestWordType.Category]?.Count + _interestWordDict[EActionInterestWordType.Keyword]?.Count}語）";

        }
    }
}
