/*
 * Lets the user build behaviour-interest targeting from action scenes and a day window, chosen in
 * two combo boxes, plus category and keyword items kept in KvDatas and shown together in
 * JwSelectBox_Action. Items enter KvDatas through the TAction dialog opened by the add button, or
 * through SetValue, which rebuilds them from saved ids by asking Tools for their names. Deleting
 * from the select box removes items by key. GetValue, also reached through ResultFilter, turns the
 * current choice back into an ActionInterestReturnItem of ids. AccountId comes from SetAccountId
 * or the condition-changed event, and both SetValue and the add dialog pass it on.
 */
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.TouTiao.Client.Controls.Target.Models.Common;
using Prilarix.Common;
using ToolsInterestActionCategory = global::QuaveNor.Model.ToolsInterestActionCategory;
using ToolsInterestActionInterestCategory = global::QuaveNor.Model.ToolsInterestActionInterestCategory;
using ToolsInterestActionId2word = global::QuaveNor.Model.ToolsInterestActionId2word;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleAction.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAction : UserControlPopup, Interface.IResultFilter<ActionInterestReturnItem>
    {
        public Models.Result<ActionInterestReturnItem> Result { get; set; }
        long AccountId;
        /// <summary>
        /// The chosen items for each word type. SetValue sets the category entry to null when the
        /// saved data has no category ids, so later readers use ?. or recreate the set.
        /// </summary>
        Dictionary<Target.Enum.EActionInterestWordType, HashSet<KeyValueItem>> KvDatas = new Dictionary<Target.Enum.EActionInterestWordType, HashSet<KeyValueItem>>
        {
            {  Target.Enum.EActionInterestWordType.Category,new HashSet<KeyValueItem>()},
            { Target.Enum.EActionInterestWordType.Keyword,new HashSet<KeyValueItem>()}
        };
        /// <summary>
        /// This category tree names saved category ids and is handed to the TAction dialog. It
        /// stays empty until SetValue loads it for a non-empty scene list, and SetAccountId does
        /// not clear it.
        /// </summary>
        ToolsInterestActionCategory[] interestActionCategories = new ToolsInterestActionCategory[0];
        #region 初始化
        public ModuleAction()
        {
            this.Result = new Models.Result<ActionInterestReturnItem>();
            InitializeComponent();
            // Init must run after InitializeComponent because it binds data to the named controls
            // that call creates.
            Init();
        }
        void Init()
        {
            // The scene keys are parsed back to int and cast to EActionScene by GetValue and the
            // add handler.
            JwComboBox_Action.SetDataSource(new List<KeyValueItem>
            {
                new ()
                {
                    Key="0",
                    Value="泛广告行为"
                },
                new ()
                {
                    Key="2",
                    Value="搜索广告行为"
                },
                new ()
                {
                    Key="7",
                    Value="详情页浏览/点击-全局全域行为"
                },
                new ()
                {
                    Key="8",
                    Value="详情页浏览/点击-通投广告行为"
                }
            });
            JwComboBox_Day.SetDataSource(new List<KeyValueItem>
            {
                new ()
                {
                    Key="15",
                    Value="近15天"
                },
                new ()
                {
                    Key="30",
                    Value="近30天"
                },
                new ()
                {
                    Key="60",
                    Value="近60天"
                },
                new ()
                {
                    Key="90",
                    Value="近90天"
                },
                new ()
                {
                    Key="180",
                    Value="近180天"
                },
                new ()
                {
                    Key="360",
                    Value="近360天"
                },
                new ()
                {
                    Key="7",
                    Value="昨日"
                },
                new ()
                {
                    Key="14",
                    Value="过去14天"
                }
            });
            // The defaults are every scene and the 60-day window; SetValue overrides both.
            JwComboBox_Action.SelectAll();
            JwComboBox_Day.SetSelectedByKey(new string[] { "60" });
            // This keeps AccountId in step with the targeting condition but, unlike SetAccountId,
            // leaves the chosen items in place.
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            // When an item is removed from the select box, the first entry with the same key is
            // removed from each set, so a key shared by a category and a keyword leaves both.
            JwSelectBox_Action.DeleteItem += (a, b) =>
            {
                foreach (var item in KvDatas)
                {
                    var findItem = item.Value.Find(x => x.Key == b.Key);
                    if (findItem != null)
                    {
                        item.Value.Remove(findItem);
                    }
                }
                RefreshCount();
            };
            JwButton_Action_Add.Click += JwButton_Action_Add_Click;
        }

        private void JwButton_Action_Add_Click(object sender, RoutedEventArgs e)
        {
            // The category set can be null here after SetValue received data without category ids.
            if (KvDatas[Target.Enum.EActionInterestWordType.Category] == null)
            {
                KvDatas[Target.Enum.EActionInterestWordType.Category] = new HashSet<KeyValueItem>();
            }
            // The dialog starts from the current scenes, day window and category keys, plus the
            // cached category tree, which is still an empty array if SetValue has not loaded one.
            var mda = new TAction(AccountId, JwComboBox_Action.GetSelectedKeys<int>().Select(x => (EActionScene)x).ToArray(), JwComboBox_Day.GetSelectedKey<int>(), KvDatas[Target.Enum.EActionInterestWordType.Category].Select(x => x.Key).ToArray(), this.interestActionCategories);
            // A cancelled dialog changes nothing, apart from the count refresh below.
            if (ShellWindow.PopupShowDialog("兴趣行为", mda, Window.GetWindow(this)))
            {
                if (mda.Result.Data != null)
                {
                    foreach (var item in mda.Result.Data)
                    {
                        // Returned categories replace the whole category set, while returned
                        // keywords are added to the existing ones. If no Category entry comes
                        // back, the old categories stay.
                        if (item.AIWordType == Target.Enum.EActionInterestWordType.Category)
                        {
                            KvDatas[item.AIWordType].Clear();
                        }
                        foreach (var item2 in item.KvWords)
                        {
                            KvDatas[item.AIWordType].Add(item2);
                        }
                    }
                }
                // The select box is rebound with categories first, then keywords.
                JwSelectBox_Action.SetDataSource(KvDatas[Target.Enum.EActionInterestWordType.Category].Union(KvDatas[Target.Enum.EActionInterestWordType.Keyword]).ToList());
            }
            this.RefreshCount();
        }

        private void TargetEvent_ConditionChangedEvent(TargetEventArg obj)
        {
            this.AccountId = obj.AccountId;
        }
        /// <summary>
        /// 获取当前输入的Key
        /// </summary>
        /// <returns></returns>
        public Models.Result<ActionInterestReturnItem> GetValue()
        {
            var actionInterestReturnItem = new ActionInterestReturnItem();
            // GetSelectedKey parses the chosen key, so "60" gives ActionDays 60.
            actionInterestReturnItem.ActionDays = JwComboBox_Day.GetSelectedKey<int>();
            actionInterestReturnItem.ActionScenes = JwComboBox_Action.GetSelectedKeys<int>().Select(x => (EActionScene)x).ToList();
            // Keys are held as strings and converted back to long ids; a null category set yields
            // null CategoryItems rather than an empty list.
            actionInterestReturnItem.CategoryItems = KvDatas[Target.Enum.EActionInterestWordType.Category]?.Select(x => MyConvert.ToLong(x.Key, 0L)).ToList();
            actionInterestReturnItem.KeywordItems = KvDatas[Target.Enum.EActionInterestWordType.Keyword].Select(x => MyConvert.ToLong(x.Key, 0L)).ToList();
            return Result.Success(actionInterestReturnItem);
        }
        /// <summary>
        /// The items are cleared for the new account, but the combo selections and the cached
        /// category tree are kept.
        /// </summary>
        public void SetAccountId(long accountId)
        {
            foreach (var item in this.KvDatas)
            {
                item.Value?.Clear();
            }
            this.AccountId = accountId;
            JwSelectBox_Action.SetDataSource(this.KvDatas[Target.Enum.EActionInterestWordType.Category]?.Union(KvDatas[Target.Enum.EActionInterestWordType.Keyword]).ToList());
            this.RefreshCount();
        }

        public override Interface.IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(ActionInterestReturnItem data)
        {
            if (data == null)
            {
                return;
            }
            // A missing or non-positive window becomes 30 and is written back into data, so 0
            // selects the "近30天" key.
            if (data.ActionDays <= 0)
            {
                data.ActionDays = 30;
            }
            this.JwComboBox_Day.SetSelectedByKey(new string[] { data.ActionDays.ToString() });
            if (data.ActionScenes != null && data.ActionScenes.Count > 0)
            {
                this.JwComboBox_Action.SetSelectedByKey(data.ActionScenes.Select(x => ((int)x).ToString()).ToArray());
                // The category tree is fetched only when scenes are given, because the query needs
                // them. Otherwise the earlier tree stays and unknown ids get empty names below.
                this.interestActionCategories = Tools.ListInterestActionActionCategory(this.AccountId, new ToolsInterestActionInterestCategory
                {
                    AccountId = this.AccountId,
                    ActionDays = data.ActionDays,
                    ActionScene = data.ActionScenes.ToList()
                }).Datas;
            }
            if (data != null)
            {
                // Each saved id is looked up anywhere in the tree. For example, id 123 nested
                // under a parent becomes Key "123" with that category's Name, and an id not found
                // still becomes Key "123" with an empty Value.
                this.KvDatas[Target.Enum.EActionInterestWordType.Category] = data?.CategoryItems?.Select(a =>
                {
                    var item = FindInterestActionCategoryById(interestActionCategories?.ToList() ?? new List<ToolsInterestActionCategory>(), a);
                    if (item != null)
                    {
                        return new KeyValueItem()
                        {
                            Key = item.Id.ToString(),
                            Value = item.Name
                        };
                    }
                    return new KeyValueItem()
                    {
                        Key = a.ToString(),
                        Value = ""
                    };
                }).ToHashSet();
                if (data.KeywordItems != null && data.KeywordItems.Count > 0)
                {
                    // Keyword names are resolved by id from the platform, using the same account,
                    // scenes and day window.
                    var actionInterestInfo = Tools.ListInterestActionId2word(this.AccountId, new ToolsInterestActionId2word
                    {
                        AccountId = AccountId,
                        Ids = data.KeywordItems?.ToList(),
                        TagType = ETagType.COMMON,
                        TargetingType = ETargetingType.NORMAL,
                        ActionDays = data.ActionDays,
                        ActionScene = data.ActionScenes.ToList()
                    });
                    // This replaces the whole keyword set with what the platform returns; no
                    // keywords returned leaves an empty set.
                    this.KvDatas[Target.Enum.EActionInterestWordType.Keyword] = actionInterestInfo.Data.Keywords?.Select(x => new KeyValueItem()
                    {
                        Key = x.Id.ToString(),
                        Value = x.Name
                    }).ToHashSet() ?? new HashSet<KeyValueItem>();
                }
                JwSelectBox_Action.SetDataSource(this.KvDatas[Target.Enum.EActionInterestWordType.Category]?.Union(KvDatas[Target.Enum.EActionInterestWordType.Keyword]).ToList());
                this.RefreshCount();
            }
        }

        /// <summary>
        /// Searches depth-first, checking each node before its Children, and returns the first node
        /// whose Id matches. A null or empty list ends that branch with null.
        /// </summary>
        private ToolsInterestActionCategory FindInterestActionCategoryById(List<ToolsInterestActionCategory> categories, long id)
        {
            if (categories == null || categories.Count <= 0)
            {
                return null;
            }
            foreach (var item in categories)
            {
                if (item.Id == id)
                {
                    return item;
                }
                var findItem = FindInterestActionCategoryById(item.Children?.ToList(), id);
                if (findItem != null)
                {
                    return findItem;
                }
            }
            return null;
        }

        public void RefreshCount()
        {
            // The title shows the combined count of both sets against 100 in inline markup. It
            // only displays the count; nothing here enforces the limit.
            this.JwSelectBox_Action.Title = $"已选择<lable style=\"color:#AAAAAA;font-size: 12px;\">{this.KvDatas[Target.Enum.EActionInterestWordType.Category]?.Count + this.KvDatas[Target.Enum.EActionInterestWordType.Keyword]?.Count}/100</lable>";
        }
        #endregion
    }
}
