/*
 * Hosts a popup filter for Douyin fan behaviours, which are kept as two sets: talent categories
 * (TalentClass) and individual talents (Talent). The add button opens the AwemeFan dialog with the
 * current account, behaviours and day window, then merges what it returns into the sets. The
 * select box always shows the union of both sets, and its delete event removes entries from them.
 * SetAccountId clears the sets for a new account, and SetValue rebuilds them from saved data.
 * ResultFilter and GetValue turn the sets and the two combo selections into an AwemeFanReturnData.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Target.Enum;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using QuaveNor.Feed.Qianchuan;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using KeyValueItem = Prilarix.Common.KeyValueItem;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    public partial class ModuleAwemeFan : UserControlPopup, IResultFilter<AwemeFanReturnData>
    {
        /// <summary>
        /// Set only through SetAccountId; it is passed to the AwemeFan dialog and to the category
        /// lookup in SetValue.
        /// </summary>
        private long accountId;
        public Result<AwemeFanReturnData> Result { get; set; } = new Result<AwemeFanReturnData>();

        /// <summary>
        /// Both keys exist from construction, and SetValue only replaces the values, so the
        /// indexers used throughout never throw KeyNotFoundException.
        /// </summary>
        private Dictionary<EAwemeFanType, HashSet<KeyValueItem>> _dictionary = new Dictionary<EAwemeFanType, HashSet<KeyValueItem>>
        {
            { EAwemeFanType.TalentClass, new() },
            { EAwemeFanType.Talent, new() }
        };
        /// <summary>
        /// Category tree loaded by the most recent SetValue, used to resolve stored category ids
        /// into display names.
        /// </summary>
        private Categories[] awemeMultiLevelCategory;

        public ModuleAwemeFan()
        {
            InitializeComponent();
            Init();
        }
        private void Init()
        {
            JwSelectBox_AwemeFan.DeleteItem += JwSelectBox_AwemeFan_DeleteItem;

            JwButton_AwemeFan_Add.Click += JwButton_AwemeFan_Add_Click;
            JwComboBox_AwemeFan.SelectionChanged += JwComboBox_AwemeFan_SelectionChanged;
            JwComboBox_AwemeFan.SetDataSource(aKvList:
                [
                    new() { Key = ((int)Item.awemeFollow).ToString(), Value = "账户粉丝" },
                    new() { Key = ((int)Item.awemeComment).ToString(), Value = "账户作品评论" },
                    new() { Key = ((int)Item.awemeOrder).ToString(), Value = "预约" },

                    new() { Key = ((int)Item.awemeLikeVideo).ToString(), Value = "点赞视频" },
                    new() { Key = ((int)Item.awemeCommentVideo).ToString(), Value = "评论视频" },
                    new() { Key = ((int)Item.awemeLikeyVideo).ToString(), Value = "观看视频" },

                    new() { Key = ((int)Item.awemeLikyVideoAuthor).ToString(), Value = "点赞视频作者" },
                    new() { Key = ((int)Item.awemeLikeDoukou).ToString(), Value = "点赞抖口" },
                    new() { Key = ((int)Item.awemeLikeRoom).ToString(), Value = "账户直播间" },

                    new() { Key = ((int)Item.awemeLikeRoomAudience).ToString(), Value = "直播间观众" },
                    new() { Key = ((int)Item.awemeLikeRoomPlayer).ToString(), Value = "评论直播间" },
                    new() { Key = ((int)Item.roomAudienceRetention).ToString(), Value = "观看直播间" }
                ]);
            JwComboBox_Day.SetDataSource(aKvList:
                [
                    new() { Key = ((int)EAwemeFanBehaviorsDays.ThirtyDays).ToString(), Value = "30日" },
                    new() { Key = ((int)EAwemeFanBehaviorsDays.ThreeMonths).ToString(), Value = "90日" },
                    new() { Key = ((int)EAwemeFanBehaviorsDays.OneWeek).ToString(), Value = "7日" }
                ]);
            // Default selection, applied after SelectionChanged is hooked, so the day controls'
            // visibility is updated straight away.
            this.JwComboBox_AwemeFan.SetSelectedByKey(((int)Item.awemeFollow).ToString());
            this.JwComboBox_Day.SetSelectedByKey(((int)EAwemeFanBehaviorsDays.SevenDays).ToString());
        }

        private void JwComboBox_AwemeFan_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The day controls are hidden only when exactly one behaviour is selected and its key
            // is 0; for example, key 0 selected together with any other key keeps them visible.
            if (JwComboBox_AwemeFan.GetSelectedKeys<int>().Count == 1)
            {
                if (JwComboBox_AwemeFan.GetSelectedKey<int>() == 0)
                {
                    JwComboBox_Day.Visibility = Visibility.Collapsed;
                    JwLabel_content.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwComboBox_Day.Visibility = Visibility.Visible;
                    JwLabel_content.Visibility = Visibility.Visible;
                }
            }
            else
            {
                JwComboBox_Day.Visibility = Visibility.Visible;
                JwLabel_content.Visibility = Visibility.Visible;
            }
        }

        private void JwButton_AwemeFan_Add_Click(object sender, RoutedEventArgs e)
        {
            var keyValueItems = JwSelectBox_AwemeFan.GetSelectedItems();
            // The selected items already in the select box are passed in along with the chosen
            // behaviours and day key.
            var window = new AwemeFan(accountId,
                JwComboBox_AwemeFan.GetSelectedKeys<int>().Select(c => (EBehaviors)c).ToArray(), JwComboBox_Day.GetSelectedKey<int>()
                , keyValueItems
                );
            // The sets are merged only when the dialog call returns true.
            if (ShellWindow.PopupShowDialog("抖音达人爬取", window, Window.GetWindow(this)))
            {
                if (window.Result.Data != null)
                {
                    foreach (var item in window.Result.Data)
                    {
                        // Category entries replace the whole category set, while talent entries
                        // accumulate; for example, categories {A,B} plus a returned {C} become
                        // {C}, but talents {X} plus {Y} become {X,Y}. If the dialog returns two
                        // TalentClass items, the second clears the first.
                        if (item.AFunType == EAwemeFanType.TalentClass)
                        {
                            _dictionary[item.AFunType].Clear();
                        }
                        foreach (var keyValueItem in item.KvWords)
                        {
                            _dictionary[item.AFunType].Add(keyValueItem);
                        }
                    }
                }
                // The list is refreshed even when Data is null. Union also drops an entry that
                // appears in both sets.
                JwSelectBox_AwemeFan.SetDataSource(_dictionary[EAwemeFanType.TalentClass].Union(_dictionary[EAwemeFanType.Talent]).ToList());
            }
        }

        /// <summary>
        /// Removes by key from both sets, because the select box does not say which set an item
        /// came from.
        /// </summary>
        private void JwSelectBox_AwemeFan_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            _dictionary[EAwemeFanType.Talent].RemoveWhere(keyValueItem => keyValueItem.Key == arg2.Key);
            _dictionary[EAwemeFanType.TalentClass].RemoveWhere(keyValueItem => keyValueItem.Key == arg2.Key);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Category keys and talent keys are converted with ToLong. The behaviour keys and the day
        /// key are cast straight from the combo keys into the enum types.
        /// </summary>
        public Result<AwemeFanReturnData> GetValue()
        {
            Dictionary<long, string> talentItems = new();
            foreach (var item in _dictionary[EAwemeFanType.Talent])
            {
                // Dictionary.Add throws if two talent keys convert to the same long value.
                talentItems.Add(item.Key.ToLong(), item.Value);
            }
            return Result.Success(new AwemeFanReturnData
            {
                AwemeFanDays = (EAwemeFanBehaviorsDays?)JwComboBox_Day.GetSelectedKey<int>(),
                AwemeFanBehaviors = JwComboBox_AwemeFan.GetSelectedKeys<int>().Select(a => (EBehaviors)a).ToList(),
                CategoryItems = _dictionary[EAwemeFanType.TalentClass].Select(a => a.Key.ToLong()).ToList(),
                TalentItems = talentItems
            });
        }

        /// <summary>
        /// Clearing both sets means the list, and later GetValue calls, show only choices made
        /// after the account changes.
        /// </summary>
        public void SetAccountId(long accountId)
        {
            foreach (var kp in _dictionary)
            {
                kp.Value.Clear();
            }
            this.accountId = accountId;
            JwSelectBox_AwemeFan.SetDataSource(_dictionary[EAwemeFanType.TalentClass].Union(_dictionary[EAwemeFanType.Talent]).ToList());
        }

        public void SetValue(AwemeFanReturnData data)
        {
            try
            {
                // Asks the service for the category tree of this account and the saved behaviours,
                // so that stored category ids can be shown with their names below.
                awemeMultiLevelCategory = Tools.ListAwemeMultiLevelCategory(this.accountId, new ToolsAwemeSimilarAuthorSearch
                {
                    AccountId = this.accountId,
                    Behaviors = data.AwemeFanBehaviors.ToArray()
                }).Datas;

                if (data != null)
                {
                    this._dictionary[EAwemeFanType.TalentClass] = data?.CategoryItems?
                        .Select(x =>
                        {
                            // An id that is not found in the tree is still kept, with its id as
                            // the key and an empty Value, so a saved selection survives a lookup
                            // that fails to match.
                            var category = FindCategoryValue(new List<Categories>(awemeMultiLevelCategory ?? new Categories[0]), x);
                            return category != null
                                ? new KeyValueItem { Key = category.Id.ToString(), Value = category.Value }
                                : new KeyValueItem { Key = x.ToString(), Value = "" };
                        })
                        .ToHashSet() ?? new HashSet<KeyValueItem>();
                    // Talents keep the names stored with them, so no lookup is needed.
                    this._dictionary[EAwemeFanType.Talent] = data?.TalentItems?
                        .Select(x => new KeyValueItem { Key = x.Key.ToString(), Value = x.Value })
                        .ToHashSet() ?? new HashSet<KeyValueItem>();
                    JwSelectBox_AwemeFan.SetDataSource(_dictionary[EAwemeFanType.TalentClass].Union(_dictionary[EAwemeFanType.Talent]).ToList());
                    List<string> keys = data!.AwemeFanBehaviors!.Select(a => ((int)a).ToString()).ToList();
                    this.JwComboBox_AwemeFan.SetSelectedByKey(keys.ToArray());
                    // A null AwemeFanDays throws here. The catch below then logs it, after the
                    // sets and the behaviour selection have already been applied.
                    this.JwComboBox_Day.SetSelectedByKey((((int)data!.AwemeFanDays!.Value).ToString()));
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup or in restoring the values is logged and swallowed,
                // and whatever state was set before the throw is left in place.
                LogManager.GetLogger(typeof(ModuleAwemeFan)).Error("for循环覆盖rtb文本错误: ", ex);
            }

        }

        /// <summary>
        /// Searches depth-first and returns the first node whose Id matches. For example, looking
        /// up child 12 under parent 1 checks parent 1's Id, then searches parent 1's children,
        /// before it moves on to the next top-level node. An empty or null list returns null.
        /// </summary>
        private Categories? FindCategoryValue(List<Categories> list, long id)
        {
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            foreach (var en in list)
            {
                if (en.Id == id)
                {
                    return en;
                }
                var categories = FindCategoryValue(en.Children.ToList(), id);
                if (categories != null)
                {
                    return categories;
                }
            }
            return null;
        }
    }
   
}
