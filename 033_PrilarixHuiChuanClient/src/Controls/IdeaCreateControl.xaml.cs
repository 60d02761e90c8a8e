/*
 * Collects the settings and idea contents for a batch of idea-creation requests for one account,
 * then turns them into requests. SetAccountItems fills the account list with accounts that pass a
 * delivery-mode check. Picking an account loads its logos. Picking a group sets GroupId and clears
 * the plans. The plan picker lists plans for the current AccountId and GroupId. The add and delete
 * buttons edit the _dataSource rows shown in IdeaList_Content. GetValue, reached through
 * ResultFilter, checks the inputs in a fixed order and builds one IdeaEdit for each plan and
 * content-row pair, so the account must be chosen before the group, and the group before the
 * plans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Common;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// IdeaCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<IdeaEdit>>>
    {

        /// <summary>
        /// Set by the account combo's selection handler and zero until then; the add button and
        /// GetValue both refuse to go on while it is zero or below.
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// Holds every account id that passed the delivery-mode check in SetAccountItems; ids are
        /// appended on each call, and the whole list goes to the content editor.
        /// </summary>
        public List<long> Accids = new List<long>();
        /// <summary>
        /// The objective type, SALES at start and changed by the type group box; it scopes the
        /// group lookup and reaches IdeaList_Content as an int through a callback.
        /// </summary>
        EObjectiveType Type { get; set; }
        /// <summary>
        /// Taken from the first item chosen in the group picker, and 0 when nothing is chosen or
        /// its key is not a number; plan lookups are limited to this group.
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// Content rows of the grid; GetValue copies each row once into every selected plan.
        /// </summary>
        List<IdeaGridItem> _dataSource;


        public IdeaCreateControl()
        {
            _dataSource = new List<IdeaGridItem>();
            Type = EObjectiveType.SALES;
            InitializeComponent();
            // The handlers are attached after InitializeComponent because the named XAML elements
            // only exist once it has run.
            JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;

            JwSelectBox_Group.SelectBox.Title = "推广组未选定";
            JwSelectBox_Group.SelectBox.SetStyle = JwSelectBoxStyleTag.VERTICAL;
            JwSelectBox_Group.SelectBox.ShowCount = false;
            JwSelectBox_Group.SelectBox.ShowSearch = false;
            JwSelectBox_Group.SelectBox.SelectionMode = SelectionMode.Multiple;
            // The group box shows the chosen group without count or search, and its button fills
            // it from the GroupGetItems dialog.
            JwSelectBox_Group.SetButton("选择组", GroupGetItems, true);

            JwSelectBox_Plan.SelectBox.Title = "推广计划未选定";
            JwSelectBox_Plan.SelectBox.SetStyle = JwSelectBoxStyleTag.VERTICAL;
            JwSelectBox_Plan.SelectBox.ShowCount = false;
            JwSelectBox_Plan.SelectBox.ShowSearch = false;
            JwSelectBox_Plan.SelectBox.SelectionMode = SelectionMode.Multiple;
            // The plan box is set up the same way, but its button fills it from the PlanGetItems
            // dialog.
            JwSelectBox_Plan.SetButton("选择组", PlanGetItems, false);
            JwButton_AddIdeaContent.Click += JwButton_AddIdeaContent_Click;
            JwButton_DelIdeaContent.Click += JwButton_DelIdeaContent_Click;
            // The grid asks for the objective type through this callback, so it always reads the
            // current Type and not a stored copy.
            IdeaList_Content.GetObjectiveType += IdeaList_Content_GetObjectiveType;
            JwComboBox_Interest.JwGroupBox_Interest.ItemsText = "关键词行业";//设置显示名称
        }

        /// <summary>
        /// Converts the Type enum to an int through MyConvert, with 0 as the fallback.
        /// </summary>
        int IdeaList_Content_GetObjectiveType()
        {
            return MyConvert.ToInt(Type, 0);
        }

        public void SetAccountItems(List<AccItem> items)
        {
            // On a null or empty list the combo is left as it was and ConditionChanged is not
            // raised.
            if (items == null || items.Count <= 0)
            {
                return;
            }
            List<JwComboBoxItem> coms = new List<JwComboBoxItem>();
            foreach (AccItem item in items)
            {
                // Reads the account's stored delivery mode as text from the database that
                // DBKeyHelper picks for this account id.
                var deliveryMode = Prilarix.Data.V3.HuiChuan.Account.Select(Prilarix.Data.V3.HuiChuan.Account.DeliveryMode).ExecuteScalar(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(item.Aid)).ToString();
                // A non-empty stored value keeps the account only if its text contains the
                // character 2. An empty value falls back to the remote Account.Info call, and the
                // account is skipped only when that call reports status 0 and its mode list lacks
                // 2, so a failed call keeps the account.
                if (!deliveryMode.Equals(""))
                {
                    if (!deliveryMode.Contains("2"))
                        continue;
                }
                else
                {
                    var dataItem = QuaveNor.Feed.Lanmenia.Account.Info(item.Aid);
                    if (dataItem.Status == 0 && !dataItem.Data.deliveryMode.Contains(2))
                    {
                        continue;
                    }
                }
                // Accounts that pass go both into Accids and into the combo.
                this.Accids.Add(item.Aid);
                // The tag carries the id as a string key, which the selection handler parses back
                // into AccountId.
                KeyValueItem tag = new KeyValueItem()
                {
                    Key = item.Aid + "",
                    Value = item.AName,
                };
                JwComboBoxItem com = new JwComboBoxItem()
                {
                    Key = item.Aid + "",
                    Value = item.AName,
                    Content = string.Format("[{0}]{1}", item.Aid, item.AName),
                    Tag = tag
                };
                coms.Add(com);
            }
            JwComboBox_Account.ItemsSource = coms;
            // Selecting the first entry triggers the selection handler that sets AccountId; with
            // no entries, AccountId keeps whatever value it had.
            if (coms.Count > 0)
            {
                JwComboBox_Account.SelectedIndex = 0;
            }
            // Reports the current AccountId, the IDEA target and Type to TargetEvent.
            TargetEvent.ConditionChanged(this.AccountId, QuaveNor.Feed.Lanmenia.EOptTarget.IDEA, this.Type);
        }

        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Only the first added item counts, and items without a KeyValueItem tag are
                // ignored.
                if (e.AddedItems.Count > 0)
                {
                    var selectItem = e.AddedItems[0] as JwComboBoxItem;
                    if (selectItem != null)
                    {
                        var account = selectItem.Tag as KeyValueItem;
                        if(account != null)
                        {
                            // A key that is not a number makes Convert.ToInt64 throw; the catch
                            // below logs it.
                            AccountId = Convert.ToInt64(account.Key);

                            // The logo list always starts with a temporary recommended-image
                            // entry, placed ahead of the account's logos.
                            List<JwComboBoxItem> items = new List<JwComboBoxItem>();
                            //添加临时的推荐图片
                            items.Add(new JwComboBoxItem()
                            {
                                Content = "临时推荐图片",
                                Tag = new KeyValueItem()
                                {
                                    Key = "-1",
                                    Value = "临时推荐图片"
                                }
                            });
                            // Logos are fetched for the whole account (a null id list); a failed
                            // status or null data leaves only the temporary entry.
                            var logoLst = QuaveNor.Feed.Lanmenia.Material.LogoList(AccountId, (List<long>)null);
                            if (logoLst.Status == 0 && logoLst.Datas != null)
                            {
                                foreach (var logo in logoLst.Datas)
                                {
                                    // Each logo's image is loaded from FullFile and shown at 50 by
                                    // 50 with uniform stretch.
                                    BitmapImage logoImg = ImageHelper.GetBitmapImage(logo.FullFile);
                                    JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                                    {
                                        Content = logo.Name ?? "",
                                        Key = logo.Id + "",
                                        Image = logoImg,
                                    };
                                    jwComboBoxItem.ImageHeight = 50;
                                    jwComboBoxItem.ImageWidth = 50;
                                    jwComboBoxItem.ImageStretch = Stretch.Uniform;
                                    items.Add(jwComboBoxItem);
                                }
                            }

                            JwComboBox_logoId.ItemsSource = items;
                            // Picks the first real logo when there is one, otherwise the temporary
                            // entry; for example, three logos give four items, so index 1 is
                            // chosen.
                            JwComboBox_logoId.SelectedIndex = items.Count > 1 ? 1 : 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("IdeaCreateControl.JwComboBox_Account_SelectionChanged", ex);
            }
        }

        private void JwGroupBox_Type_Selected(KeyValueItem obj)
        {
            // The selected key is parsed as an int and cast to the enum; choosing the type already
            // in effect changes nothing.
            var type = (EObjectiveType)(Convert.ToInt32(obj.Key));
            if (Type != type)
            {
                this.Type = type;
                //清空组级推广内容
                if (JwSelectBox_Group.ItemsSource.Count > 0)
                {
                    JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
                    JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>(), true);
                }
            }
        }

        /// <summary>
        /// Opens a modal single-select list of the account's groups for the current Type. On
        /// confirm it sets GroupId and returns the selection for the group box to show; on cancel
        /// it returns an empty list.
        /// </summary>
        List<KeyValueItem> GroupGetItems()
        {
            ModuleSelectBox box = new ModuleSelectBox()
            {
                Width = 360,
                Height = 400
            };

            box.SelectBox.Title = "<选择推广组>";
            box.SelectBox.SetStyle = JwSelectBoxStyleTag.LINE;
            box.SelectBox.ShowCount = true;
            box.SelectBox.ShowSearch = true;
            box.SelectBox.SelectionMode = SelectionMode.Single;
            box.SetItemsSource(AccountInfoHelper.GetGroupItems(this.AccountId, (int)this.Type), true);

            if (ShellWindow.PopupShowDialog("选择推广组", box, Window.GetWindow(this)))
            {
                var selItem = box.Result.Data;
                if (selItem != null && selItem.Count > 0)
                {
                    long aid = 0;
                    // A missing or non-numeric key leaves GroupId at 0, which GetValue then
                    // rejects.
                    if (long.TryParse(selItem[0].Key?.ToString(), out aid))
                    {
                        this.GroupId = aid;
                    }
                    else
                    {
                        this.GroupId = 0;
                    }
                }
                else
                {
                    this.GroupId = 0;
                }
                // Plans belong to a group, so any confirmed group choice clears the plan box.
                JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>(), true); //重置计划
                return selItem;
            }
            return new List<KeyValueItem>();
        }

        /// <summary>
        /// Opens a modal multi-select list of plans for AccountId and GroupId and returns the
        /// chosen items on confirm, otherwise an empty list.
        /// </summary>
        List<KeyValueItem> PlanGetItems()
        {
            ModuleSelectBox box = new ModuleSelectBox()
            {
                Width = 360,
                Height = 400
            };

            box.SelectBox.Title = "<选择推广计划>";
            box.SelectBox.SetStyle = JwSelectBoxStyleTag.JOIN;
            box.SelectBox.ShowCount = true;
            box.SelectBox.ShowSearch = true;
            box.SelectBox.SelectionMode = SelectionMode.Multiple;
            box.SetItemsSource(AccountInfoHelper.GetPlanItems(this.AccountId, this.GroupId), true);
            if (ShellWindow.PopupShowDialog("选择计划", box, Window.GetWindow(this)))
            {
                return box.Result.Data;
            }
            return new List<KeyValueItem>();
        }

        private void JwButton_AddIdeaContent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AccountId <= 0)
                {
                    JwMessageBox.Show("请选择账户！", "提示");
                    return;
                }
                // The editor takes its objective type straight from the type group box's selected
                // key.
                ModuleIdeaContentNew box = new ModuleIdeaContentNew((EObjectiveType)JwGroupBox_Type.GetSelectedKey<int>())
                {
                    Width = 800,
                    Height = 585,
                };
                // The editor receives every account that passed the filter, not only the selected
                // one.
                box.SetAccount(Accids);
                if (ShellWindow.PopupShowDialog("编辑创意内容", box, Window.GetWindow(this)))
                {
                    var items = box.Result.Data;
                    if (items != null)
                    {
                        // Each returned content becomes a grid row appended after the existing
                        // ones; IdeaContent keeps the full object that GetValue builds the request
                        // from, and the other fields are copied for display.
                        foreach (var item in items)
                        {
                            IdeaGridItem row = new IdeaGridItem()
                            {
                                IdeaContent = item,
                                IdeaTitle = item.Title,
                                HalfTitle = item.HalfTitle,
                                Source = item.Source,
                                Description = item.Description,
                                Image1 = item.Image1,
                                Image1Name = item.Image1Name,
                                Image2 = item.Image2,
                                Image2Name = item.Image2Name,
                                Image3 = item.Image3,
                                Image3Name = item.Image3Name,
                                VideoName = item.VideoName,
                                Style = item.Style,
                                VideoUri = item.VideoUri
                            };
                            _dataSource.Add(row);
                        }
                        // The whole list is pushed to the grid again after appending, together
                        // with the current AccountId.
                        IdeaList_Content.SetValue(_dataSource);
                        IdeaList_Content.AccountId = AccountId;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("IdeaCreateControl.JwButton_AddIdeaContent_Click", ex);
            }
        }

        private void JwButton_DelIdeaContent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var items = IdeaList_Content.SelectedItems();
                if (items == null || items.Count <= 0)
                {
                    JwMessageBox.Show("请选择你要删除的创意内容！", "提示");
                    return;
                }
                foreach (var item in items)
                {
                    // Rows are removed by reference, so only the objects the grid returns as
                    // selected leave _dataSource; the list is then pushed to the grid again.
                    _dataSource.Remove(item);
                }
                IdeaList_Content.SetValue(_dataSource);
            }
            catch (Exception ex)
            {
                LogHelper.Error("IdeaCreateControl.JwButton_DelIdeaContent_Click", ex);
            }
        }

        /// <summary>
        /// One Result instance is reused, and every Fail or Success call in GetValue is made on it.
        /// </summary>
        Result<List<SelectedIndex<IdeaEdit>>> _result = new Result<List<SelectedIndex<IdeaEdit>>>();
        public Result<List<SelectedIndex<IdeaEdit>>> Result { get => _result; private set => _result = value; }

        public override IResult ResultFilter()
        {
            // The popup's result filter hands the work to GetValue.
            return GetValue();
        }

        /// <summary>
        /// Checks, in order, the account, the group, the plans, the tag and industry results, and
        /// that tag and industry are paired, then builds the requests. Any failure returns at once
        /// and discards the requests built so far. For example, two plans and three content rows
        /// give six IdeaEdit items inside one SelectedIndex.
        /// </summary>
        public Result<List<SelectedIndex<IdeaEdit>>> GetValue()
        {
            // The tracking click is sent on every call, even when the checks below fail.
            TrackingManager.ClickAsync(ETrackCode.Huichuan, 1013001, "提交页面", "批量提交");
            try
            {
                if (AccountId <= 0)
                {
                    return this.Result.Fail("账户不正确");
                }
                if (this.GroupId <= 0)
                {
                    return this.Result.Fail("请选择正确推广组");
                }
                List<long> planIds = new List<long>();
                // Null items and keys that are not numbers are skipped without a message.
                foreach (var item in JwSelectBox_Plan.ItemsSource)
                {
                    if (item != null)
                    {
                        var value = item as KeyValueItem;
                        long vid = 0;
                        if (long.TryParse(value.Key, out vid))
                        {
                            planIds.Add(vid);
                        }
                    }
                }
                if (planIds.Count <= 0)
                {
                    return this.Result.Fail("请选择推广计划");
                }
                int showMode = JwGroupBox_showMode.GetSelectedKey<int>();
                // Blank monitor URLs become null, so the request carries null rather than an empty
                // string.
                string clickMonitorUrl = JwComboBox_clickMonitorUrl.Text.Trim();
                if (string.IsNullOrEmpty(clickMonitorUrl))
                {
                    clickMonitorUrl = null;
                }
                string exposureMonitorUrl = JwComboBox_exposureMonitorUrl.Text.Trim();
                if (string.IsNullOrEmpty(exposureMonitorUrl))
                {
                    exposureMonitorUrl = null;
                }
                var ideaEdits = new List<IdeaEdit>();
                string[] label = null;
                // A SUCCESS result may carry null data, which the pairing check below treats as
                // not chosen; any other state aborts with that control's failure messages.
                var labelResult = this.JwComboBox_Tag.GetValue();
                if (labelResult.State == EResultState.SUCCESS)
                    label = labelResult.Data;
                else
                    return this.Result.Fail(labelResult.Fails);
                int[] industry = null;
                var industryResult = this.JwComboBox_Interest.GetValue();
                if (industryResult.State == EResultState.SUCCESS)
                    industry = industryResult.Data;
                else
                    return this.Result.Fail(industryResult.Fails);
                // Because && binds tighter than ||, this fails when exactly one of label and
                // industry is null; both set or both null passes.
                if (label != null && industry == null || industry != null && label == null)
                {
                    return this.Result.Fail( label == null? "关键词行业与创意标签必须都选择或同时不选择！" : "关键词行业与创意标签必须都选择或同时不选择！");
                }
                long? logoId = null;
                // The logo id comes from the selected item's Key, converted with a fallback of 0.
                if (JwComboBox_logoId.SelectedItem is JwComboBoxItem jwItem)
                {
                    logoId = Prilarix.Common.MyConvert.ToLong(jwItem.Key, 0);  //长规格logo
                }
                // Outer loop over plans, inner loop over content rows, so every plan gets the same
                // set of ideas.
                foreach (var planID in planIds)
                {
                    foreach (var item in _dataSource)
                    {
                        long videoId = 0;

                        // Only the two video styles need a video id. It is looked up from
                        // VideoUri, and when that gives 0 or less the video is uploaded to the
                        // account; a non-zero upload status stops the whole batch.
                        if (item.Style == EIdeaStyle.VIDEO_960x400 || item.Style == EIdeaStyle.VIDEO_720x960)
                        {
                            videoId = BIdea.GetVideoId(item.VideoUri);
                            if (videoId <= 0)
                            {
                                var rpv = QuaveNor.Feed.Lanmenia.Material.UploadVideo(AccountId, (string)item.VideoUri, null);
                                if (rpv.Status != 0)
                                {
                                    return this.Result.Fail("创意" + item.IdeaTitle + "的视频上传失败，不能创建创意，请稍候重试！");
                                }
                            }
                        }
                        var content = item.IdeaContent;
                        // ToIdeaContent reports problems through this out message; a non-empty
                        // message stops the batch with that text.
                        string message = string.Empty;
                        IdeaEdit ideaEdit = new IdeaEdit()
                        {
                            GroupId = this.GroupId,
                            PlanId = planID,
                            ShowMode = showMode,
                            ClickMonitorUrl = clickMonitorUrl,
                            Label = label,
                            Industry = industry,
                            LogoId = logoId,
                            Style = (int)content.Style,
                            VideoId = videoId,
                            Wildcards = content.WordPackageId.ToString(),
                            Content = BitmapLoader.ToIdeaContent(AccountId, content, out message),
                            ExposureMonitorUrl = exposureMonitorUrl
                        };
                        if (!string.IsNullOrEmpty(message))
                        {
                            return this.Result.Fail(message);
                        }
                        ideaEdits.Add(ideaEdit);
                    }
                }
                // All requests go into a single SelectedIndex tagged with the IDEA task style and
                // the current AccountId.
                var result = new SelectedIndex<IdeaEdit>((int)EWorkTaskStyle.IDEA, AccountId, ideaEdits);
                return this.Result.Success(new List<SelectedIndex<IdeaEdit>>() { result });
            }
            catch (Exception ee)
            {
                // Any exception is logged and reported to the user as a failure to parse the idea
                // contents.
                LogHelper.Error("IdeaCreateControl.GetValue", ee);
                return this.Result.Fail("解析创意内容发生错误，请重新选择创意内容！");
            }
        }

        public void SetValue(List<SelectedIndex<IdeaEdit>> data)
        {
            
        }
    }
}
