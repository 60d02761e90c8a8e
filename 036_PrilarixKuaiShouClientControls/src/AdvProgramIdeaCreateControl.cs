/*
 * Collects inputs for a batch of program creatives and turns them into one validated result.
 * Choosing an account stores its id, clears the plan and group boxes, and rebinds the
 * creative-category and site lists. Choosing a business type switches the site box and rebinds the
 * action bars. Plans, groups and sticker styles are picked through modal dialogs. The shared Value
 * instance and the sticker list hold the selections. GetValue, reached directly or through
 * ResultFilter, checks every input in a fixed order and builds one ProgramIdeaEdit per selected
 * group that has a matching target.
 */
using Prilarix.Control;
using Prilarix.KuaiShou.Bll;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
// The account's look-ups (KuaiShouDataHelper).
using ClientBll = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 高级版(备用)
    /// 程序创意新建视图
    /// </summary>
    public partial class AdvProgramIdeaCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<ProgramIdeaEdit>>>, IComponentConnector
    {
        /// <summary>
        /// Current selections read by GetValue. AccountId and PlanId start at 0, so GetValue fails
        /// until both are chosen. UnitType starts at 7, the same key the constructor preselects.
        /// ListEdit is rebuilt on every GetValue call.
        /// </summary>
        public class Value
        {
            public long AccountId { get; set; } = 0;
            /// <summary>
            /// JGroup_Selected returns early when the chosen key equals this value, so choosing key
            /// 2 first changes nothing.
            /// </summary>
            public int Type { get; set; } = 2;
            public int UnitType { get; set; } = 7;
            public long PlanId { get; set; } = 0;
            public List<ProgramIdeaEdit> ListEdit { get; set; } = new List<ProgramIdeaEdit>();
        }

        /// <summary>
        /// Assigned only in JGroup_Selected; view() passes it to GetActionBars, so action bars
        /// follow the chosen business type.
        /// </summary>
        EPlanType _planType2 = EPlanType.CashDaren;
        EPlanType PlanType2
        {
            get => _planType2;
            set => _planType2 = value;
        }
        /// <summary>
        /// Sticker styles chosen for the component; the add handler caps this at 6 entries with
        /// unique Image1Name keys. GetValue turns the keys into the StickerStyles ids and requires
        /// cover slogans while the list is non-empty.
        /// </summary>
        List<AdvProgramIdeaGridItem> _stickerStyles = new List<AdvProgramIdeaGridItem>();
        Value _value = new Value();
        Result<List<SelectedIndex<ProgramIdeaEdit>>> _Result = new Result<List<SelectedIndex<ProgramIdeaEdit>>>();
        #region ===============access=================
        public Result<List<SelectedIndex<ProgramIdeaEdit>>> Result
        {
            get => _Result;
            private set => _Result = value;
        }
        /// 获取值
        public Result<List<SelectedIndex<ProgramIdeaEdit>>> GetValue()
        {
            // Checks run in a fixed order and the first failure returns at once; nothing is
            // written to ListEdit until all field checks have passed.
            if (_value.AccountId <= 0)
            {
                return Result.Fail("请先选择帐户!");
            }
            if (_value.Type < 0)
            {
                return Result.Fail("请先选择投放业务!");
            }
            if (_value.PlanId <= 0)
            {
                return Result.Fail("请先选择计划!");
            }
            // Group ids come from the items currently shown in the group box, that is, the last
            // confirmed selection. Keys that do not parse as long are skipped without a message.
            List<long> groupIds = new List<long>();
            foreach (var i in JwSelectBox_Group.ItemsSource)
            {
                if (i is Prilarix.Common.KeyValueItem kv)
                {
                    if (long.TryParse(kv.Key, out long group_id))
                    {
                        groupIds.Add(group_id);
                    }
                }
            }
            if (groupIds.Count <= 0)
            {
                return Result.Fail("请先选择广告组!");
            }
            var name_ = AddNameDynamic_IdeaName.GetText();
            if (string.IsNullOrEmpty(name_))
            {
                AddNameDynamic_IdeaName.Focus();
                return Result.Fail("请先输入名称!");
            }
            // Placeholder tokens in the typed name are replaced by the unit type's description,
            // the date as eight digits (yyyyMMdd) and the time as six digits (HHmmss).
            // DateTime.Now is read separately for each token.
            var name = name_.Replace("{投放业务}", ((EUnitType)_value.UnitType).ToDesc())
                .Replace("{年月日}", DateTime.Now.ToString("yyyyMMdd"))
                .Replace("{时分秒}", DateTime.Now.ToString("HHmmss"));
            // The 100-character limit below is checked after replacement and character cleanup, so
            // it applies to the final name and not the typed one.
            name = StringHelper.ReplaceSpecialChar(name); // 将非法字符替换为合法字符
            if (name.Length > 100)
            {
                return Result.Fail("名称长度过长:" + name);
            }
            var click_url = JwTextBox_ClickTrackUrl.Text.Trim();
            if (!string.IsNullOrEmpty(click_url))
            {
                if (!click_url.StartsWith("https://"))
                {
                    return Result.Fail("监控链接必须是[https]开头!");
                }
                if (click_url.Length > 1024)
                {
                    return Result.Fail("监控链接长度超出[1024]字符!");
                }
                // Because of the break, this counter ends as either 0 or 1.
                int findPlaceHolder = 0;
                foreach (var findItem in BIdea.PlaceHolders)
                {
                    if (click_url.Contains(findItem))
                    {
                        findPlaceHolder++; break;
                    }
                }
                if (findPlaceHolder == 0)
                {
                    return Result.Fail("监控链接必须包含一个宏!");
                }
            }
            // The content control supplies the photo list shared by every edit; its failure
            // messages are passed on unchanged.
            var r = ProgramIdeaContent.GetValue();
            if (r.State != ResultState.Success)
            {
                return Result.Fail(r.Fails);
            }
            var programIdeaEdit = r.Data;
            /////////文案
            int[] l_ids = null;
            string[] l_names = null;
            long appId = 0;
            // Empty is checked both before and after blank lines are removed, so a box holding
            // only blank lines also fails. What is left must be 1 to 3 lines, each trimmed and
            // with a StringHelper.GetCount of at most 30.
            var captions = JwTextBoxRich_Captions.GetLinesText(true);
            if (captions == null || captions.Count == 0)
            {
                return Result.Fail("批量添加文案必须!");
            }
            captions.RemoveAll(p => string.IsNullOrEmpty(p.Trim()));
            if (captions.Count == 0)
            {
                return Result.Fail("批量添加文案必须!");
            }
            if (captions.Count > 3)
            {
                return Result.Fail("批量添加文案数大于3!");
            }
            for (int i = 0; i < captions.Count; i++)
            {
                captions[i] = captions[i].Trim();
                if (StringHelper.GetCount(captions[i]) > 30)
                {
                    return Result.Fail($"批量添加文案第{i + 1}行大于30个汉字");
                }
            }
            // Stickers and cover slogans must come together: stickers without slogans fail, and
            // slogans without stickers fail. Up to 6 slogans are allowed, each limited by plain
            // Length to 14.
            var coverSlogans = JwTextBoxRich_CoverSlogans.GetLinesText(true);
            var findStyleTagList = _stickerStyles.Any();
            if ((coverSlogans == null || coverSlogans.Count == 0) && findStyleTagList)
            {
                return Result.Fail("组件标签已添加，封面标语为必填!");
            }
            if (coverSlogans != null && coverSlogans.Count > 0)
            {
                if (!findStyleTagList)
                {
                    return Result.Fail("请先添加组件标签!");
                }
                if (coverSlogans.Count > 6)
                {
                    return Result.Fail("封面标语个数大于6!");
                }
                for (int i = 0; i < coverSlogans.Count; i++)
                {
                    if (coverSlogans[i].Length > 14)
                    {
                        return Result.Fail($"封面标语第{i + 1}行大于14字符!");
                    }
                }
                // Convert.ToInt32 throws on a key that is not an integer string. The id order
                // follows the order in which the stickers were added.
                l_ids = _stickerStyles.Select((p) => Convert.ToInt32(p.Image1Name)).ToArray();
                l_names = coverSlogans.ToArray();
            }
            //创意分类
            int? creative_category = null;
            //创意标签
            List<string> creative_tag = null;
            // Category and tags are required only while the category box is visible, which
            // bindCreativeCategory decides per account. Tags must be 1 to 10 lines of 1 to 10
            // characters each. When the box is hidden, both values stay null in every edit.
            if (JwGroupBox_CreativeCategory.Visibility == Visibility.Visible)
            {
                if (JwComboBox_CreativeCategory.SelectedIndex < 0)
                {
                    return Result.Fail("创意分类必选[投流资源位为信息流或搜索页时]");
                }
                creative_category = JwComboBox_CreativeCategory.GetSelectedKey<int>();
                creative_tag = JwTextBoxRich_CreativeTag.GetLinesText(true);
                if (creative_tag == null || !creative_tag.Any())
                {
                    return Result.Fail("创意标签必填[投流资源位为信息流或搜索页时]!");
                }
                if (creative_tag.Count > 10)
                {
                    return Result.Fail("创意标签要求10个以内!");
                }
                if (creative_tag.Any(p => p.Length > 10 || p.Length == 0))
                {
                    return Result.Fail("创意标签1到10个字符!");
                }
            }
            // Targets for all selected groups are fetched in one call. A group with no entry in
            // the returned list is skipped silently and gets no edit.
            ClientBll.GetGroupTarget(_value.AccountId, groupIds.ToArray(), out var l2);
            // Cleared here so repeated calls do not pile up edits from earlier attempts.
            _value.ListEdit.Clear();
            foreach (var group_id in groupIds)
            {
                var email = l2.Find(p => p.GroupId == group_id);
                if (email != null)
                {
                    bool channelMatched = false;
                    bool bCan = false;
                    // A site is set only when the site box is visible, an item is selected, the
                    // group's Target.PlatformOs is 1 and the group's AppId equals the item's Tag
                    // (the appId stored by bindSiteIds). channelMatched is reset for each group,
                    // so a group that does not match gets SiteId 0.
                    if (JwGroupBox_SiteId.Visibility == Visibility.Visible
                    && JwComboBox_SiteId.SelectedIndex >= 0
                    )
                    {
                        if (JwComboBox_SiteId.SelectedItem is JwComboBoxItem item)
                        {
                            if (email.Target.PlatformOs == 1 && email.AppId.Equals(item.Tag as long?))
                            {
                                appId = Prilarix.Common.MyConvert.ToLong(item.Key, 0L);
                                channelMatched = true;
                            }
                        }
                    }
                    bCan = true;
                    // This check runs inside the loop. A failure here returns while ListEdit still
                    // holds the edits already added for earlier groups; the next call clears them.
                    if (email.OcpxActionType == 180 && string.IsNullOrEmpty(click_url))
                    {
                        return Result.Fail("落地页:电销询资源,必须填写监控链接以及获取监控参数Param");
                    }
                    var ideaEdit = new ProgramIdeaEdit
                    {
                        AccountId = _value.AccountId,
                        ActionBar = JwComboBox_ActionBar.GetSelectedKey(),
                        Captions = captions.ToArray(),
                        ClickUrl = bCan ? click_url : string.Empty,
                        CreativeCategory = creative_category,
                        CreativeTag = creative_tag?.ToArray(),
                        PhotoList = programIdeaEdit.PhotoList,
                        PackageName = name,
                        GroupId = group_id,
                        SiteId = channelMatched ? appId : 0,
                        StickerStyles = l_ids,
                        CoverSlogans = l_names,
                    };
                    _value.ListEdit.Add(ideaEdit);
                }
            }
            // All edits are wrapped in a single SelectedIndex, so a successful result list always
            // holds exactly one element.
            var ret = new SelectedIndex<ProgramIdeaEdit>(7, this._value.AccountId,
                this._value.ListEdit, 0);
            // The tracking call is reached only on the success path, after every edit has been
            // built.
            TrackingManager.ClickAsync(ETrackCode.程序创意, 1013001L, string.Empty, "添加黄资源创意");
            return Result.Success(new List<SelectedIndex<ProgramIdeaEdit>> { ret });
        }

        /// <summary>
        /// The popup host gets the same validation and result as a direct GetValue call.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public void SetValue(List<SelectedIndex<ProgramIdeaEdit>> data)
        {
        }
        #endregion



        #region        ============事件===================
        /// <summary>
        /// The creative-category and tag boxes start collapsed and are shown only after an account
        /// passes the whitelist check. The unit-type key "7" matches the Value.UnitType default.
        /// </summary>
        public AdvProgramIdeaCreateControl()
        {
            InitializeComponent();
            JwGroupBox_CreativeCategory.Visibility = Visibility.Collapsed; //default
            JwGroupBox_CreativeTag.Visibility = Visibility.Collapsed; //default
            JwGroupBox_UnitType.SetSelectedByKey("7");
            //添加
            JwComboBox_Account.SelectionChanged += AccountItem_SelectionChanged;
            JwGroupBox_Type.Selected += JGroup_Selected;
            JwSelectBox_Plan.SelectBox.Title = "选择计划";
            //select plan
            JwSelectBox_Plan.SelectBox.SetStyle = JwSelectBoxStyleTag.Style4;
            JwSelectBox_Plan.SelectBox.ShowCount = false;
            JwSelectBox_Plan.SelectBox.ShowSearch = false;
            //select plan(multi)
            JwSelectBox_Plan.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            // The box's confirm button is bound to MySelectPlan, whose returned list becomes the
            // plan box's items.
            JwSelectBox_Plan.SetButton("确定", MySelectPlan, true);
            // Groups are loaded for one plan, so any change to the plan items empties the group
            // box.
            JwSelectBox_Plan.ItemsChangeEvent += ClearSelectedGroups;

            JwSelectBox_Group.SelectBox.Title = "选择广告组";
            //select group(multi)
            JwSelectBox_Group.SelectBox.SetStyle = JwSelectBoxStyleTag.Style4;
            JwSelectBox_Group.SelectBox.ShowCount = false;
            JwSelectBox_Group.SelectBox.ShowSearch = false;
            JwSelectBox_Group.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;

            // Bound to MySelectGroup; its returned list is what GetValue later reads as the chosen
            // groups.
            JwSelectBox_Group.SetButton("确定", MySelectGroup, true);

            JwButton_AddStickerStyle.Click += JwButton_AddStickerStyle_Click;
            Button_StickerClear.Click += Button_StickerClear_Click;
        }
        /// <summary>
        /// Replaces the items only when there is something to clear.
        /// </summary>
        void ClearSelectedGroups()
        {
            if (JwSelectBox_Group.ItemsSource.Count > 0)
            {
                JwSelectBox_Group.SetItemsSource(new List<Prilarix.Common.KeyValueItem>(), true);
            }
        }
        /// <summary>
        /// A null or empty list is ignored and leaves the combo as it was. Each item's Tag holds a
        /// KeyValueItem, which AccountItem_SelectionChanged reads to get the account id. All
        /// account ids are also handed to the content control. view() then rebinds the action bars.
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            if (items == null || items.Count <= 0)
            {
                return;
            }
            var l = new List<JwComboBoxItem>();
            foreach (var item in items)
            {
                var value = new Prilarix.Common.KeyValueItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName,
                };
                var jw_item = new JwComboBoxItem
                {
                    Key = item.Aid.ToString(),
                    Content = $"{item.Aid}:{item.AName}",
                    Tag = value
                };
                l.Add(jw_item);
            }
            JwComboBox_Account.SetDataSource(l);
            JwComboBox_Account.SelectedIndex = 0;
            ProgramIdeaContent.AccountIds = items.Select(p => Prilarix.Common.MyConvert.ToLong(p.Aid, 0L)).ToList();
            view();
        }
        /// <summary>
        /// Only the first added item is used. Plans and groups of the previous account are cleared,
        /// and the category and site lists are rebound for the new account. The key comes from
        /// Aid.ToString in SetAccountItems, so Convert.ToInt64 parses it back.
        /// </summary>
        void AccountItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {

                if (e.AddedItems[0] is JwComboBoxItem item)
                {
                    if (item.Tag is Prilarix.Common.KeyValueItem value)
                    {
                        _value.AccountId = Convert.ToInt64(value.Key);
                        if (JwSelectBox_Plan.ItemsSource.Count > 0)
                        {
                            JwSelectBox_Plan.SetItemsSource(new List<Prilarix.Common.KeyValueItem>(), true);
                        }
                        if (JwSelectBox_Group.ItemsSource.Count > 0)
                        {
                            JwSelectBox_Group.SetItemsSource(new List<Prilarix.Common.KeyValueItem>(), true);
                        }
                        bindCreativeCategory(_value.AccountId);
                        bindSiteIds(_value.AccountId);
                    }
                }
            }
        }
        /// <summary>
        /// Choosing the current type again does nothing. The key is stored as Value.Type and cast
        /// to EPlanType; the site box is shown only for CashDaren.
        /// </summary>
        void JGroup_Selected(Prilarix.Common.KeyValueItem value)
        {
            int type = Convert.ToInt32(value.Key);
            if (_value.Type == type)
            {
                return;
            }
            _planType2 = (EPlanType)(_value.Type = type);
            if (PlanType2 == EPlanType.CashDaren)
            {
                JwGroupBox_SiteId.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_SiteId.Visibility = Visibility.Collapsed;
            }
            view();
            // When the plan box is already empty, the method returns here without touching the
            // group box.
            if (JwSelectBox_Plan.ItemsSource.Count <= 0)
            {
                return;
            }
            JwSelectBox_Plan.SetItemsSource(new List<Prilarix.Common.KeyValueItem>(), true);
            if (JwSelectBox_Group.ItemsSource.Count > 0)
            {
                JwSelectBox_Group.SetItemsSource(new List<Prilarix.Common.KeyValueItem>(), true);
            }
        }

        /// <summary>
        /// Lists the plans of the current account and type in a single-select dialog. On confirm,
        /// the first selected key becomes PlanId; an empty or non-numeric selection sets PlanId to
        /// 0, which GetValue rejects. On cancel, an empty list is returned and PlanId keeps its old
        /// value.
        /// </summary>
        List<Prilarix.Common.KeyValueItem> MySelectPlan()
        {
            var view = new ModuleSelectBox
            {
                Width = 360,
                Height = 400,
            };
            view.SelectBox.Title = "所有计划";
            view.SelectBox.SetStyle = JwSelectBoxStyleTag.Style3;
            view.SelectBox.ShowCount = true;
            view.SelectBox.ShowSearch = true;
            view.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            view.SetItemsSource(ClientBll.GetPlanTarget2(_value.AccountId, _value.Type), true);
            if (ShellWindow.PopupShowDialog("选择计划", view, Window.GetWindow(this)))
            {
                var data = view.Result.Data;
                if (data != null && data.Count > 0 && long.TryParse(data[0].Key?.ToString(), out long key))
                {
                    _value.PlanId = key;
                }
                else
                {
                    _value.PlanId = 0;
                }
                return data;
            }
            return new List<Prilarix.Common.KeyValueItem>();
        }

        /// <summary>
        /// Groups are listed for the current account, unit type and PlanId, with multiple selection
        /// allowed. Cancelling returns an empty list.
        /// </summary>
        List<Prilarix.Common.KeyValueItem> MySelectGroup()
        {
            var view = new ModuleSelectBox
            {
                Width = 360,
                Height = 400,
            };
            view.SelectBox.Title = "投放内容";
            view.SelectBox.SetStyle = JwSelectBoxStyleTag.Style1;
            view.SelectBox.ShowCount = true;
            view.SelectBox.ShowSearch = true;
            view.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            view.SetItemsSource(ClientBll.GetGroupTarget(this._value.AccountId, this._value.UnitType, _value.PlanId), true);
            if (ShellWindow.PopupShowDialog("选择视频", view, Window.GetWindow(this)))
            {
                var data = view.Result.Data;
                return data;
            }
            return new List<Prilarix.Common.KeyValueItem>();
        }

        /// <summary>
        /// Rebuilds the action-bar combo for the current account and PlanType2 and selects the
        /// first entry when there is one.
        /// </summary>
        void view()
        {
            var l = new List<JwComboBoxItem>();
            foreach (var item in ClientBll.GetActionBars(this._value.AccountId, PlanType2))
            {
                var jw_item = new JwComboBoxItem
                {
                    Key = item,
                    Value = item
                };
                l.Add(jw_item);
            }
            JwComboBox_ActionBar.SetDataSource(l);
            if (l.Count > 0)
            {
                JwComboBox_ActionBar.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The list always starts with a fixed entry keyed "15" that has no Tag, so it never
        /// matches a group's AppId in GetValue. Each page's Key is its Id and its Tag the appId.
        /// When the status is not Success, the combo keeps its previous data source.
        /// </summary>
        void bindSiteIds(long aid)
        {
            var data = new List<JwComboBoxItem>
            {
                new JwComboBoxItem
                {
                    Key = "15",
                    Value = "视频号小程序"
                }
            };
            var r = OperManager.GetByPage<PageInfo>((page, pageSize) =>
                Lp.ListPage(aid, page, pageSize), 100
            );
            if (r.Status == EStatus.Success)
            {
                foreach (var item in r.Datas)
                {
                    // A page that has components but no type-7 component is left out. A page with
                    // no components is added with a null appId.
                    long? appId = null;
                    if (item.Comps != null && item.Comps.Length > 0)
                    {
                        foreach (var value in item.Comps)
                        {
                            if (value.Type == 7)
                            {
                                // Only the first type-7 component counts; if its Props is null,
                                // appId stays null and the page is left out.
                                appId = value.Props?.appId; break;
                            }
                        }
                        if (appId == null)
                        {
                            continue;
                        }
                    }
                    var jw_item = new JwComboBoxItem
                    {
                        Key = item.Id.ToString(),
                        Value = item.Name,
                        Tag = appId
                    };
                    data.Add(jw_item);
                }
                JwComboBox_SiteId.SetDataSource(data);
            }
        }


        /// <summary>
        /// Both boxes follow the PlatformH5 whitelist result. GetValue requires category and tags
        /// exactly when this leaves them visible.
        /// </summary>
        void bindCreativeCategory(long aid)
        {
            if (ClientBll.IsWhiteListV2(aid, EWhiteListType.PlatformH5))
            {
                var sites = new List<JwComboBoxItem>();
                var types = ClientBll.GetCreativeCategoryV2(aid);
                foreach (var item in types)
                {
                    var jw_item = new JwComboBoxItem
                    {
                        Key = item.Key,
                        Value = item.Value,
                    };
                    sites.Add(jw_item);
                }
                JwComboBox_CreativeCategory.SetDataSource(sites);
                JwGroupBox_CreativeCategory.Visibility = Visibility.Visible;
                JwGroupBox_CreativeTag.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_CreativeCategory.Visibility = Visibility.Collapsed;
                JwGroupBox_CreativeTag.Visibility = Visibility.Collapsed;
            }
        }

        #endregion

        #region ===========组件===========
        /// <summary>
        /// Requires an account, and returns silently once 6 stickers are held. MaxNum limits the
        /// dialog to the remaining room, so with 4 chosen it allows 2 more. Keys already in the
        /// list are skipped, keeping Image1Name unique. The grid and count label are refreshed only
        /// when the dialog is confirmed.
        /// </summary>
        private void JwButton_AddStickerStyle_Click(object sender, RoutedEventArgs e)
        {
            if (_value.AccountId <= 0)
            {
                JwMessageBox.Show("请先选择帐户!", "提示!");
                return;
            }
            if (_stickerStyles.Count == 6)
            {
                return;
            }
            var popup = new ModuleSelectSticker();
            if (!popup.LoadStyles(_value.AccountId, true))
            {
                JwMessageBox.Show("加载组件挖词失败!");
                return;
            }
            popup.MaxNum = 6 - _stickerStyles.Count;
            if (ShellWindow.PopupShowDialog("视频组件挖词", popup, Window.GetWindow(this)))
            {
                foreach (var item in popup.Result.Data)
                {
                    if (!_stickerStyles.Any(p => p.Image1Name == item.Key))
                    {
                        var temp = new AdvProgramIdeaGridItem
                        {
                            Image1 = "https://img.example/sticker/" + item.Key + ".png",
                            Image1Name = item.Key
                        };
                        _stickerStyles.Add(temp);
                    }
                }
                DataGrid_StickerStyles.ItemsSource = _stickerStyles;
                Label_StickerCount.Number = _stickerStyles.Count;
            }
        }

        /// <summary>
        /// Asks for confirmation; on Yes, the list, grid and count are all reset.
        /// </summary>
        private void Button_StickerClear_Click(object sender, RoutedEventArgs e)
        {
            if (JwMessageBox.Show("清空所有挖词吗?", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                _stickerStyles.Clear();
                DataGrid_StickerStyles.ItemsSource = _stickerStyles;
                Label_StickerCount.Number = 0;
            }
        }
        /// <summary>
        /// The row's button carries its grid item in Tag; that item is removed from the list and
        /// the count is updated.
        /// </summary>
        private void DataGrid_StickerStyles_StickerStyle_Remove_Click(object sender, RoutedEventArgs e)
        {
            if (sender is JwButton button)
            {
                if (button.Tag is AdvProgramIdeaGridItem tag)
                {
                    _stickerStyles.Remove(tag);
                    DataGrid_StickerStyles.ItemsSource = _stickerStyles;
                    Label_StickerCount.Number = _stickerStyles.Count;
                }
            }
        }
        #endregion
    }
}
