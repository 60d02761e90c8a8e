/*
 * Collects the inputs for creating ad creatives in a popup and turns them into IdeaEdit records.
 * SetAccountItems fills the account box, and each account change stores the id in _value, clears
 * the chosen plan and units, and reloads creative categories and landing-page site ids for that
 * account. Plans and units are picked through search dialogs whose results fill two select boxes.
 * Idea content is added, edited, renamed and described through further dialogs and kept as rows in
 * ItemsSource, which backs the grid. GetValue, also reached through ResultFilter, checks the
 * inputs in turn and builds one IdeaEdit per chosen unit and grid row, wrapped in a single
 * SelectedIndex.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using System.Linq;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
// The account's look-ups (KuaiShouDataHelper).
using StaticCacheHelper = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 创意添加控件
    /// </summary>
    public partial class IdeaCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<IdeaEdit>>>
    {
        #region 成员变量

        /// <summary>
        /// 当前计划类型
        /// </summary>
        private EPlanType _planType = EPlanType.API应用;

        /// <summary>
        /// 编辑值
        /// </summary>
        public class Value
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public long AccountId { get; set; }

            /// <summary>
            /// 计划类型 <idea>EPlanType</idea>
            /// </summary>
            public int Type { get; set; } = 2;

            /// <summary>
            /// 推广目标 <idea>EUnitType</idea>
            /// </summary>
            public int UnitType { get; set; } = 4;

            /// <summary>
            /// 计划Id
            /// </summary>
            public long PlanId { get; set; }

            /// <summary>
            /// 编辑数据
            /// </summary>
            public List<IdeaEdit> ListEdit { get; set; } = new List<IdeaEdit>();
        }

        /// <summary>
        /// 值
        /// </summary>
        private ObservableCollectionHelper<IdeaGridItem> ItemsSource = new ObservableCollectionHelper<IdeaGridItem>();

        /// <summary>
        /// 值
        /// </summary>
        private Value _value = new Value();

        /// <summary>
        /// GetValue returns both its failures and its success through Result.Fail and
        /// Result.Success.
        /// </summary>
        public Result<List<SelectedIndex<IdeaEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<IdeaEdit>>>();

        #endregion

        #region 控件事件

        /// <summary>
        /// 构造函数
        /// </summary>
        public IdeaCreateControl()
        {
            // The category and tag groups start hidden. LoadOther shows them only for accounts on
            // the CreateCreative white list, and GetValue asks for a category and tags only while
            // they are visible.
            InitializeComponent();
            JwGroupBox_CreativeCategory.Visibility = System.Windows.Visibility.Collapsed;
            JwGroupBox_CreativeTag.Visibility = System.Windows.Visibility.Collapsed;
            // Account changes drive the rest of the form: the handler resets the plan and unit
            // choices and reloads the lists that belong to the account.
            JwComboBox_Account.SelectionChanged += CreativeIdea_ComboBox_ChangeClt_Click;
            this.JwGroupBox_Type.Selected += arg =>
            {
                // Choosing a plan type resets PlanId, because the plan search lists plans for the
                // current type only.
                int type = Convert.ToInt32(arg.Key);
                // Choosing the type that is already current keeps the chosen plan and units.
                if (_value.Type == type)
                {
                    return;
                }
                _planType = (EPlanType)type;
                _value.Type = type;
                _value.PlanId = 0;
                // The site id box is shown only for the API应用 plan type, and GetValue sets SiteId
                // only while that box is visible.
                if (_planType == EPlanType.API应用)
                {
                    JwGroupBox_SiteId.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    JwGroupBox_SiteId.Visibility = System.Windows.Visibility.Collapsed;
                }

                // With no plan chosen there is nothing to clear, so the handler returns and leaves
                // the unit box as it is.
                if (JwSelectBox_Plan.ItemsSource.Count <= 0)
                {
                    return;
                }
                // Plans of the old type no longer apply, so the plan box is emptied first and then
                // the unit box.
                JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>(), true);
                if (JwSelectBox_Group.ItemsSource.Count > 0)
                {
                    JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
                }
            };

            // The plan box shows its chosen items as tags, with no search or count of its own.
            // Choosing happens only through the search button set up below.
            JwSelectBox_Plan.SelectBox.Title = "计划";
            JwSelectBox_Plan.SelectBox.SetStyle = JwSelectBoxStyleTag.Tag;
            JwSelectBox_Plan.SelectBox.ShowCount = false;
            JwSelectBox_Plan.SelectBox.ShowSearch = false;
            JwSelectBox_Plan.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            JwSelectBox_Plan.SetButton("搜索", () =>
            {
                ModuleSelectBox window = new ModuleSelectBox
                {
                    Width = 360,
                    Height = 400
                };
                window.SelectBox.Title = "选择计划";
                window.SelectBox.SetStyle = JwSelectBoxStyleTag.Radio;
                window.SelectBox.ShowCount = true;
                window.SelectBox.ShowSearch = true;
                window.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                // The dialog lists plans for the current account and plan type, so both must be
                // set before searching. With radio style and single selection, at most one plan
                // comes back.
                window.SetItemsSource(StaticCacheHelper.ListPlanItems(_value.AccountId, _value.Type), true);
                if (ShellWindow.PopupShowDialog("计划", window, System.Windows.Window.GetWindow(this)))
                {
                    var result = window.Result.Data;
                    // The first selected key becomes PlanId when it parses as a long. An empty
                    // selection or a key that does not parse resets PlanId to 0, which GetValue
                    // rejects with 请选择计划.
                    if (result != null && result.Count > 0 && long.TryParse(result[0].Key?.ToString(), out var id))
                    {
                        _value.PlanId = id;
                    }
                    else
                    {
                        _value.PlanId = 0;
                    }
                    // The dialog's selection is handed back for the plan box. Cancelling hands
                    // back an empty list and leaves PlanId as it was.
                    return result;
                }
                else
                {
                    return new List<KeyValueItem>();
                }
            }, true);
            // Units belong to a plan, so any change to the plan box clears the chosen units.
            JwSelectBox_Plan.ItemsChangeEvent += () =>
            {
                if (JwSelectBox_Group.ItemsSource.Count > 0)
                {
                    JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
                }
            };

            JwSelectBox_Group.SelectBox.Title = "单元";
            JwSelectBox_Group.SelectBox.SetStyle = JwSelectBoxStyleTag.Tag;
            JwSelectBox_Group.SelectBox.ShowCount = false;
            JwSelectBox_Group.SelectBox.ShowSearch = false;
            JwSelectBox_Group.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            JwSelectBox_Group.SetButton("搜索", () =>
            {
                ModuleSelectBox window = new ModuleSelectBox
                {
                    Width = 360,
                    Height = 400
                };
                window.SelectBox.Title = "选择单元";
                window.SelectBox.SetStyle = JwSelectBoxStyleTag.Checkbox;
                window.SelectBox.ShowCount = true;
                window.SelectBox.ShowSearch = true;
                window.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
                // The unit type is read from its group box each time the search opens and kept in
                // _value. The unit list is then filtered by the current account, unit type and
                // PlanId.
                _value.UnitType = JwGroupBox_UnitType.GetSelectedKey<int>();
                window.SetItemsSource(StaticCacheHelper.ListGroupItems(_value.AccountId, _value.UnitType, _value.PlanId), true);
                if (ShellWindow.PopupShowDialog("单元", window, System.Windows.Window.GetWindow(this)))
                {
                    // Several units may be ticked. GetValue later parses each returned item's key
                    // as a unit id.
                    return window.Result.Data;
                }
                else
                {
                    return new List<KeyValueItem>();
                }
            }, true);

            JwButton_AddContent.Click += CreativeIdea_Button_ContentAdd_Click;
            Button_IdeaClear.Click += CreativeIdea_Button_AdClear_Click;
        }

        /// <summary>
        /// 设置账户列表
        /// </summary>
        /// <param name="items"></param>
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves the account box untouched. No account is then selected
            // and AccountId stays 0, which blocks adding content and submitting.
            if (items == null || items.Count <= 0)
            {
                return;
            }
            var comboItem = new List<JwComboBoxItem>();
            foreach (var item in items)
            {
                // The Tag carries a KeyValueItem whose Key is the account id as text. The
                // selection handler reads the id back from there.
                KeyValueItem kv = new KeyValueItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName
                };
                var temp = new JwComboBoxItem
                {
                    Key = item.Aid.ToString(),
                    Content = item.Aid + " " + item.AName,
                    Tag = kv
                };
                comboItem.Add(temp);
            }
            JwComboBox_Account.SetDataSource(comboItem);
            // Selecting the first entry picks a default account. The SelectionChanged handler
            // added in the constructor is what stores that account and loads its lists.
            JwComboBox_Account.SelectedIndex = 0;
        }

        /// <summary>
        /// 账户切换
        /// </summary>
        /// <param name="a">对象</param>
        /// <param name="b">项</param>
        private void CreativeIdea_ComboBox_ChangeClt_Click(object a, System.Windows.Controls.SelectionChangedEventArgs b)
        {
            // Only an added JwComboBoxItem whose Tag is a KeyValueItem is acted on. A pure
            // deselection, or any other kind of item, leaves the state unchanged.
            if (b.AddedItems.Count > 0 && b.AddedItems[0] is JwComboBoxItem row &&
                row.Tag is KeyValueItem kv)
            {
                // Convert.ToInt64 throws on a key that is not numeric. SetAccountItems always
                // writes Aid as text.
                _value.AccountId = Convert.ToInt64(kv.Key);
                // Plans and units are per account, so PlanId and both select boxes are reset
                // before the new account's lists are loaded.
                _value.PlanId = 0;
                if (JwSelectBox_Plan.ItemsSource.Count > 0)
                {
                    JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>(), true);
                }
                if (JwSelectBox_Group.ItemsSource.Count > 0)
                {
                    JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
                }
                LoadOther(_value.AccountId);
                LoadSiteId(_value.AccountId);
            }
        }

        /// <summary>
        /// 加载站点ID
        /// </summary>
        /// <param name="accId">账户ID</param>
        private void LoadSiteId(long accId)
        {
            var items = new List<JwComboBoxItem>();
            // The 随机 entry with key -1 always comes first, ahead of any page.
            items.Add(new JwComboBoxItem { Key = "-1", Value = "随机" });
            // Pages are gathered through OperManager.GetByPage, which hands each page number and
            // page size to Lp.ListPage for this account.
            var buildInfos = OperManager.GetByPage<PageInfo>((page, pageSize) => Lp.ListPage(accId, page, pageSize), 100);
            // On a failed status the method returns before SetDataSource, so the site box is not
            // refilled for this account.
            if (buildInfos.Status != EStatus.Success)
            {
                return;
            }
            long? siteId = null;
            foreach (var pageInfo in buildInfos.Datas)
            {
                // A page that has components is listed only when one component of type 7 carries
                // an appId. That appId becomes the entry's Tag, and GetValue compares it with each
                // unit's AppId.
                if (pageInfo.Comps != null && pageInfo.Comps.Length > 0)
                {
                    siteId = null;
                    foreach (var compsInfo in pageInfo.Comps)
                    {
                        if (compsInfo.Type == 7)
                        {
                            siteId = compsInfo.Props?.appId;
                            break;
                        }
                    }
                    if (siteId == null)
                    {
                        continue;
                    }
                }
                // The page id is the entry's key. GetValue converts it to the SiteId it sends.
                items.Add(new JwComboBoxItem { Key = pageInfo.Id.ToString(), Value = pageInfo.Name, Tag = siteId });
            }
            JwComboBox_SiteId.SetDataSource(items);
        }

        /// <summary>
        /// 加载其他创意信息
        /// </summary>
        /// <param name="accountId">账户ID</param>
        private void LoadOther(long accountId)
        {
            // Accounts on the CreateCreative white list get the category box, filled from their
            // cached categories, and also the tag box.
            if (StaticCacheHelper.Exist(accountId, EWhiteListType.CreateCreative))
            {
                var items = new List<JwComboBoxItem>();
                foreach (var kvItem in StaticCacheHelper.GetCategories(accountId))
                {
                    items.Add(new JwComboBoxItem
                    {
                        Key = kvItem.Key,
                        Value = kvItem.Value
                    });
                }
                JwComboBox_CreativeCategory.SetDataSource(items);
                JwGroupBox_CreativeCategory.Visibility = System.Windows.Visibility.Visible;
                JwGroupBox_CreativeTag.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Other accounts get both groups hidden, so a category that is never shown cannot
                // block GetValue.
                JwGroupBox_CreativeCategory.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_CreativeTag.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 添加内容
        /// </summary>
        /// <param name="a">对象</param>
        /// <param name="b">对象</param>
        private void CreativeIdea_Button_ContentAdd_Click(object a, System.Windows.RoutedEventArgs b)
        {
            // An account must be chosen first, because the content dialog is limited to that
            // account.
            if (_value.AccountId <= 0)
            {
                JwMessageBox.Show(MMessage.ACCOUNT_SELECT, MMessage.ACCOUNT_SELECT_TITLE);
                return;
            }
            // Adding stops once the grid holds 15 rows. The current row count is also passed to
            // the dialog as IdeaCount.
            if (ItemsSource.Count == 15)
            {
                return;
            }

            var window = new ModuleCustomIdeaContentBatchNew
            {
                Width = 800,
                MaxHeight = 700
            };
            window.SetAccount(new List<long> { _value.AccountId });
            // The dialog receives the current plan type and unit type, so its content options
            // follow what the form shows now.
            window.SetActionBarTextDataSource(_planType);
            window.UnitType = (EUnitType)JwGroupBox_UnitType.GetSelectedKey<int>();
            window.IdeaCount = ItemsSource.Count;
            if (ShellWindow.PopupShowDialog("批量添加内容", window, System.Windows.Window.GetWindow(this)))
            {
                var result = window.Result.Data;
                if (result == null || result.Count == 0)    //没有数据
                {
                    return;
                }
                foreach (var item in result)
                {
                    // Each returned content becomes a grid row. IdeaContent keeps the whole
                    // object, which GetValue reads for tokens, ids and texts, while IdeaTitle
                    // starts from the content's IdeaName.
                    var content = new IdeaGridItem
                    {
                        IdeaContent = item, //内容
                        IdeaTitle = item.Content.IdeaName,
                        Image1 = item.Image1, //图1
                        Image2 = item.Image2, //图2
                        Style = item.Style,   //生成类型
                        VideoPath = (string)item.VideoUri,    //视频地址
                        Image1Name = item.Image1Name,    //文件名
                        Image2Name = item.Image2Name,
                        VideoName = item.VideoName
                    };
                    ItemsSource.Add(content);
                }
                // After each batch the grid is rebound to ItemsSource and the count label is
                // refreshed.
                DataGrid_Idea.ItemsSource = ItemsSource;
                Label_Count.Number = ItemsSource.Count;
            }
        }

        /// <summary>
        /// 清空创意
        /// </summary>
        /// <param name="a">对象</param>
        /// <param name="b">对象</param>
        private void CreativeIdea_Button_AdClear_Click(object a, System.Windows.RoutedEventArgs b)
        {
            // Clearing asks for confirmation first. On yes it removes every row and sets the count
            // label to 0.
            if (JwMessageBox.Show("您确定要清空创意么？", MMessage.WDINOW_TITLE_NOTICE, JwMessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
            {
                ItemsSource.Clear();
                DataGrid_Idea.ItemsSource = ItemsSource;
                Label_Count.Number = 0;
            }
        }

        /// <summary>
        /// 编辑创意
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">对象</param>
        private void ButtonEditIdea_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The row's IdeaGridItem travels in the button's Tag. A sender that is not a
                // JwButton, or a missing tag, ends the handler without a message.
                JwButton button = sender as JwButton;
                if (button == null)
                {
                    return;
                }
                IdeaGridItem icif = button.Tag as IdeaGridItem;
                if (icif == null)
                {
                    return;
                }
                var window = new ModuleCustomIdeaContent
                {
                    Width = 800,
                    MaxHeight = 700
                };
                window.SetAccount(new List<long> { _value.AccountId });
                window.UnitType = (EUnitType)JwGroupBox_UnitType.GetSelectedKey<int>();
                window.SetActionBarTextDataSource(_planType);
                window.IdeaCount = ItemsSource.Count;
                // The dialog opens with the row's current content already filled in.
                window.SetValue(icif.IdeaContent);
                // Cancelling leaves the row as it was.
                if (ShellWindow.PopupShowDialog("编辑创意", window, System.Windows.Window.GetWindow(this)) == false)
                {
                    return;
                }

                var result = window.Result.Data;
                if (result == null)
                {
                    return;
                }
                // The edited content builds a new row instead of changing the old one. The title
                // therefore comes from the content's IdeaName and replaces any title set on the
                // old row.
                var content = new IdeaGridItem
                {
                    IdeaContent = result, //内容
                    IdeaTitle = result.Content.IdeaName,
                    Image1 = result.Image1, //图1
                    Image2 = result.Image2, //图2
                    Style = result.Style,   //生成类型
                    VideoPath = (string)result.VideoUri,    //视频地址
                    Image1Name = result.Image1Name, //文件
                    Image2Name = result.Image2Name,
                    VideoName = result.VideoName
                };
                // The new row goes in at the old row's index, so an edited third row stays third.
                // The row count does not change, so the count label is left alone.
                int index = ItemsSource.IndexOf(icif);
                ItemsSource.Remove(icif);
                ItemsSource.Insert(index, content);
                DataGrid_Idea.ItemsSource = ItemsSource;
            }
            catch (Exception ex)
            {
                // Any exception is only logged.
                LogHelper.Logger.Error("ButtonDel_Click", ex);
            }
        }

        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">对象</param>
        private void ButtonDelIdea_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            JwButton button = sender as JwButton;
            if (button == null)
            {
                return;
            }
            IdeaGridItem icif = button.Tag as IdeaGridItem;
            if (icif == null)
            {
                return;
            }

            // Removing a row refreshes the binding and the count label.
            this.ItemsSource.Remove(icif);
            DataGrid_Idea.ItemsSource = ItemsSource;
            Label_Count.Number = ItemsSource.Count;
        }

        /// <summary>
        /// 批量编辑创意名称
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">对象</param>
        private void ButtonEditBatchName_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // CheckSelected shows a warning and returns false when no grid row is selected.
                if (!CheckSelected(out var list))
                {
                    return;
                }

                var window = new ModuleBatchName(true, MMessage.VIDEO_TITLE, list.Count, 100, 0, false);
                if (ShellWindow.PopupShowDialog("批量添加", window, System.Windows.Window.GetWindow(this)))
                {
                    var newNameData = window.Result.Data;
                    int i = 0;
                    foreach (var model in list)
                    {
                        string name = null;
                        // Type 0 applies one template to every selected row. Any other type takes
                        // Names[i] for the i-th selected row, so the dialog must return at least
                        // list.Count names.
                        if (newNameData.Type == 0)
                        {
                            // Placeholders are replaced in this order. For example, the template
                            // 推广{IdeaIndex}-{Index} on the third selected row gives 推广3-3.
                            name = newNameData.Names[0].Replace("{IdeaIndex}", (i + 1).ToString());
                            name = name.Replace("{Style}", model.Style.ToDesc());
                            name = name.Replace("{Image1}", System.IO.Path.GetFileNameWithoutExtension(model.Image1Name));
                            // {OldName} is filled with the current time down to ten-millionths of
                            // a second, not with the row's old title. {OldDate} becomes today's
                            // date as yyyyMMdd.
                            name = name.Replace("{OldName}", System.DateTime.Now.ToString("yyyyMMdd_HHmmss_fffffff"));
                            name = name.Replace("{OldDate}", System.DateTime.Now.ToString("yyyyMMdd"));

                            name = name.Replace("{Index}", (i + 1).ToString());
                            // Special characters are stripped only from names built from a
                            // template. Names given one per row are used as entered.
                            name = StringHelper.ReplaceSpecialChar(name);
                            model.IdeaTitle = name;
                        }
                        else
                        {
                            model.IdeaTitle = newNameData.Names[i];
                        }

                        // The title is copied into the content's IdeaName, so a later edit dialog
                        // starts from the new name.
                        if (model.IdeaContent != null)
                        {
                            model.IdeaContent.Content.IdeaName = model.IdeaTitle;
                        }
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("批量添加创意异常", ex);
            }
        }

        /// <summary>
        /// 编辑名称
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">对象</param>
        private void ButtonEditIdeaName_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                JwButtonImage button = sender as JwButtonImage;
                // The row travels in the image button's Tag. A missing row ends the handler.
                var item = button.Tag as IdeaGridItem;
                if (item == null)
                {
                    return;
                }
                var updateControl = new ModuleName();
                updateControl.SetTipName(MMessage.VIDEO_TITLE, 100, 0, false);
                updateControl.ClickSubmit += (a, data) =>
                {
                    var result = updateControl.Result;
                    // The entered name is lower-cased and trimmed before it is compared and
                    // stored.
                    string newvalue = result.Data.ToLower().Trim();
                    var items = DataGrid_Idea.GetAllDataList<IdeaGridItem>();
                    foreach (var citem in items)
                    {
                        // Duplicates are checked case-insensitively against every other row, and
                        // rows are told apart by Guid. An existing title Abc makes the input " ABC
                        // " fail, while the row's own title never counts as a duplicate.
                        if (string.Compare(citem.Guid, item.Guid) != 0 && string.Compare(citem.IdeaTitle.ToLower(), newvalue) == 0)
                        {
                            // A failed result is returned and the name is not saved.
                            return result.Fail("名称已存在相同名称");
                        }
                    }
                    item.IdeaTitle = newvalue;
                    if (item.IdeaContent != null)
                    {
                        // The content's IdeaName is kept equal to the grid title, as in the batch
                        // rename.
                        item.IdeaContent.Content.IdeaName = item.IdeaTitle;
                    }
                    return result;
                };
                // The dialog opens with the current title. The submit handler above does the
                // checking and saving.
                updateControl.SetValue(item.IdeaTitle);
                ShellWindow.PopupShowDialog("批量添加", updateControl, System.Windows.Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("编辑视频异常", ex);
            }
        }

        /// <summary>
        /// 批量编辑视频创意描述
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">对象</param>
        private void ButtonEditBatchDescription_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (!CheckSelected(out var list))
                {
                    return;
                }

                // Descriptions are collected for list.Count selected rows, under the description
                // label.
                var window = new ModuleBatchName(false, MMessage.VIDEO_TITLE_DESCRIPTION, list.Count, 30, 1, false);
                if (ShellWindow.PopupShowDialog("批量添加", window, System.Windows.Window.GetWindow(this)))
                {
                    var newNameData = window.Result.Data;
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Type 0 writes the same text to every selected row. Any other type gives
                        // row i the text Names[i].
                        if (newNameData.Type == 0)
                        {
                            list[i].VDescription = newNameData.Names[0];
                        }
                        else
                        {
                            list[i].VDescription = newNameData.Names[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("批量添加创意异常", ex);
            }
        }

        /// <summary>
        /// 编辑视频描述
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">对象</param>
        private void ButtonEditIdeaDescription_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                JwButtonImage button = sender as JwButtonImage;
                var item = button.Tag as IdeaGridItem;
                if (item == null)
                {
                    return;
                }
                var updateControl = new ModuleName();
                updateControl.SetTipName(MMessage.VIDEO_TITLE_DESCRIPTION, 30, 1, false);
                updateControl.ClickSubmit += (a, data) =>
                {
                    var result = updateControl.Result;
                    // Descriptions are lower-cased and trimmed like names, but no duplicate check
                    // applies.
                    string newvalue = result.Data.ToLower().Trim();
                    item.VDescription = newvalue;
                    return result;
                };
                updateControl.SetValue(item.VDescription);
                ShellWindow.PopupShowDialog("批量添加", updateControl, System.Windows.Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("编辑视频异常", ex);
            }
        }

        /// <summary>
        /// 检测是否选择
        /// </summary>
        /// <param name="a">输出参数</param>
        /// <returns>true,false</returns>
        private bool CheckSelected(out List<IdeaGridItem> a)
        {
            // The rows come from the grid's selection, and the batch editors process them in that
            // list's order.
            a = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
            if (a == null || a.Count <= 0)
            {
                JwMessageBox.Show(MMessage.NOTHING_WAS_SELECTED, MMessage.WDINOW_TITLE_NOTICE);
                return false;
            }
            return true;
        }
        #endregion


        /// <summary>
        /// 返回过滤
        /// </summary>
        /// <returns>结果</returns>
        public Result<List<SelectedIndex<IdeaEdit>>> GetValue()
        {
            // Checks run in a fixed order and the first failure is returned, so each submit shows
            // one message.
            if (_value.AccountId <= 0)
            {
                return Result.Fail(MMessage.ACCOUNT_SELECT);
            }
            if (_value.Type < 0)
            {
                return Result.Fail("计划类型未选择");
            }
            // PlanId is set only by the plan search dialog. Changing the type or account clears
            // the plan list and PlanId.
            if (_value.PlanId <= 0)
            {
                return Result.Fail("请选择计划");
            }
            var unitIds = new List<long>();
            // Unit ids are read from the unit box's items. Items that are not a KeyValueItem, or
            // whose keys do not parse as long, are skipped. If no id is left, the result is 请选择单元.
            foreach (var item in JwSelectBox_Group.ItemsSource)
            {
                if (item is KeyValueItem kv)
                {
                    if (long.TryParse(kv.Key, out var id))
                    {
                        unitIds.Add(id);
                    }
                }
            }
            if (unitIds.Count <= 0)
            {
                return Result.Fail("请选择单元");
            }

            // ListEdit is cleared before any records are built, so repeated calls do not pile up
            // records from earlier attempts.
            _value.ListEdit.Clear();
            EPutStatus? putStatus = null;
            // PutStatus becomes Pause only when the Pause control reads successfully and holds
            // Pause. In any other case it stays null.
            var jw = Pause.GetValue();
            if (jw.State == ResultState.Success)
            {
                if (jw.Data == EPutStatus.Pause)
                {
                    putStatus = EPutStatus.Pause;
                }
            }
            if (ItemsSource.Any() == false)
            {
                return Result.Fail("请添加创意");
            }
            // Titles must be unique under ordinary case-sensitive string equality. Two rows titled
            // abc give 1 distinct title for 2 rows and fail, while Abc and abc both pass.
            if (ItemsSource.Select(p => p.IdeaTitle).Distinct().Count() < ItemsSource.Count)
            {
                return Result.Fail("名称不能重复，请编辑修改或者删除");
            }
            for (int i = 0; i < ItemsSource.Count; i++)
            {
                // Each title may be at most 100 characters. The message names the row by its
                // 1-based number.
                if (ItemsSource[i].IdeaTitle.Length > 100)
                {
                    return Result.Fail("第" + (i + 1) + "行的创意名称长度不能超过100字：" + ItemsSource[i].IdeaTitle);
                }
            }

            // The click tracking URL is optional. When given, it must begin with http, be at most
            // 1024 characters and contain at least one entry of BIdea.PlaceHolders; the loop stops
            // at the first match.
            var clickTrackUrl = JwTextBox_ClickTrackUrl.Text.Trim();
            if (!string.IsNullOrEmpty(clickTrackUrl))
            {
                if (!clickTrackUrl.StartsWith("http"))
                {
                    return Result.Fail(ClickTrackHandleTitle.MustStartWithHttp);
                }
                if (clickTrackUrl.Length > 1024)
                {
                    return Result.Fail(ClickTrackHandleTitle.StringLengthLimit);
                }
                int i = 0;
                foreach (var item in BIdea.PlaceHolders)
                {
                    if (clickTrackUrl.Contains(item))
                    {
                        i++;
                        break;
                    }
                }
                if (i == 0)
                {
                    return Result.Fail(ClickTrackHandleTitle.WithOut__TS);
                }
            }

            // These values are sent when the category group is hidden: no category and no tags.
            // siteId keeps 0 unless a unit matches a site page below.
            int? creativeCategoryId = null;
            List<string> creativeTags = null;
            long siteId = 0;
            // While the category group is visible, a category must be chosen and the tag box must
            // give 1 to 10 lines of 1 to 10 characters each. Eleven lines fail, and so does a
            // single line of 11 characters.
            if (JwGroupBox_CreativeCategory.Visibility == System.Windows.Visibility.Visible)
            {
                if (JwComboBox_CreativeCategory.SelectedIndex < 0)
                {
                    return Result.Fail("请选择创意分类");
                }
                else
                {
                    creativeCategoryId = JwComboBox_CreativeCategory.GetSelectedKey<int>();
                    creativeTags = JwTextBoxRich_CreativeTag.GetLinesText(true);
                    if (creativeTags == null || creativeTags.Any() == false)
                    {
                        return Result.Fail("请填入关键词");
                    }
                    if (creativeTags.Count > 10)
                    {
                        return Result.Fail("关键词最多填入十个");
                    }
                    if (creativeTags.Any(p => p.Length > 10 || p.Length == 0))
                    {
                        return Result.Fail("关键词规则为1~10个字符");
                    }
                }
            }

            // Unit details come from the cache helper. A failed lookup is reported as if no unit
            // had been chosen.
            if (!StaticCacheHelper.TryListGroups(_value.AccountId, unitIds.ToArray(), out var groups))
            {
                return Result.Fail("请选择单元");
            }

            foreach (var groupId in unitIds)
            {
                // A unit id with no matching cached group is skipped without an error, so it gets
                // no records.
                var group = groups.Find(p => p.GroupId == groupId);
                if (group == null)
                {
                    continue;
                }
                // hasSiteId is reset for each unit, while siteId is shared across units. A unit
                // gets a SiteId only when the site box is visible, a page is selected, the unit's
                // Target.PlatformOs is 1 and its AppId equals the page's Tag.
                bool hasSiteId = false;
                if (JwGroupBox_SiteId.Visibility == System.Windows.Visibility.Visible)
                {
                    if (JwComboBox_SiteId.SelectedIndex >= 0)
                    {
                        if (JwComboBox_SiteId.SelectedItem is JwComboBoxItem combo)
                        {
                            if (group.Target.PlatformOs == 1)
                            {
                                if(group.AppId.Equals(combo.Tag as long?))
                                {
                                    siteId = Prilarix.Common.MyConvert.ToLong(combo.Key, 0L);
                                    hasSiteId = true;
                                }
                            }
                        }
                    }
                }
                bool isCreativeCategory = true;
                // With no click tracking URL, a unit whose OcpxActionType is 180 needs a non-zero
                // ConvertId that BIdea.CheckConvert accepts for the account. Otherwise the whole
                // submit fails.
                if (string.IsNullOrEmpty(clickTrackUrl))
                {
                    if (group.OcpxActionType == 180)
                    {
                        if (!group.ConvertId.HasValue || group.ConvertId == 0 || !BIdea.CheckConvert(_value.AccountId, group.ConvertId.Value))
                        {
                            return Result.Fail("当前选择的落地页或归因方式需要站外追踪地址，请返回修改，或者找辅助修改");
                        }
                    }
                }
                // One record is built for each unit and grid row, so 3 units and 4 rows give 12
                // IdeaEdit records. Each record takes the grid title as IdeaName and Image2 as
                // ImagePath.
                foreach (var item in ItemsSource)
                {
                    IdeaEdit model = new IdeaEdit
                    {
                        AccountId = _value.AccountId, //账户ID
                        ActionBarText = item.IdeaContent.Content.ActionBarText,  //按钮ID
                        ClickTrackUrl = isCreativeCategory ? clickTrackUrl : string.Empty,
                        CreativeCategory = creativeCategoryId,
                        CreativeTag = creativeTags?.ToArray(),
                        CreativeMaterialType = (int)item.Style,
                        Description = item.IdeaContent.Content.Description,
                        GroupId = groupId,
                        PlanId = _value.PlanId,    //计划ID
                        PutStatus = putStatus,
                        IdeaName = item.IdeaTitle,   //创意名称
                        ImageToken = item.IdeaContent.Content.ImageToken,    //图片Token
                        PhotoId = item.IdeaContent.Content.PhotoId, //视频ID
                        SiteId = hasSiteId ? siteId : 0, //站点ID
                        StickerTitle = item.IdeaContent.Content.StickerTitle,    //贴纸标题
                        OverlayType = item.IdeaContent.Content.OverlayType,   //蒙层类型
                        VideoAccountId = item.IdeaContent.VideoAccountId, //视频账户ID
                        VideoPath = (string)item.IdeaContent.VideoUri,  //视频
                        VideoName = item.IdeaContent.VideoName,
                        ImageAccountId = item.IdeaContent.ImageAccountId,   //图片账户ID
                        ImagePath = item.Image2,
                    };
                    _value.ListEdit.Add(model);
                }
            }

            // All records go back in a single SelectedIndex for the current account. The tracking
            // click is sent before the success result is returned.
            SelectedIndex<IdeaEdit> se = new SelectedIndex<IdeaEdit>(7, _value.AccountId, _value.ListEdit, 0);
            TrackingManager.ClickAsync(ETrackCode.Client, 1013001, "创意-创建创意", "提交创意");
            return Result.Success(new List<SelectedIndex<IdeaEdit>> { se });
        }

        public override IResult ResultFilter()
        {
            // The popup's result filter runs the same checks and builds the same records as
            // GetValue.
            return GetValue();
        }

        public void SetValue(List<SelectedIndex<IdeaEdit>> data)
        {
        }
    }
}
