/*
 * Builds a popup form that collects the inputs for one hosting project under a single advertiser
 * account and turns them into a checked HostingProjectInfo. Choosing an account stores its id in
 * AIdd and then reloads the app, landing-page, bid-type and placement lists, all of which read
 * that id, so the id has to be set first. Changes to the plan type, the app or the platform type
 * each send the current account, plan type, platform type and bid type through
 * TargetEvent.ConditionChanged. Platform changes also arrive from
 * TargetEvent.PlatTypeChangedEvent. GetValue, which ResultFilter calls, reads the sub-controls in
 * a fixed order and returns the first failure message, or a success that wraps the single project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.KuaiShou.Bll;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
// The Kuaishou API's Group and the account's look-ups (KuaiShouDataHelper).
using Group = QuaveNor.Feed.Kuaishou.Group;
using KwaiAppManager = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// HostingProjectCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class HostingProjectCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<HostingProjectInfo>>>
    {
        //广告主ID
        private long AIdd = 0;

        /// <summary>
        /// 推广目的
        /// </summary>
        private EPlanType PlanType = EPlanType.LPAA;

        /// <summary>
        /// Platform type sent with every ConditionChanged call; it is set from the selected app's
        /// tag, from PlatTypeChangedEvent, and back to KuaiShou whenever the plan type is not LPAA.
        /// </summary>
        private EPlatType PlatType = EPlatType.KuaiShou;

        //出价类型
        private EOcpxActionType OcpxActionType = EOcpxActionType.Convert;

        //贴纸图片ID
        private List<AdvProgramIdeaGridItem> StickerStyles = new List<AdvProgramIdeaGridItem>();

        /// <summary>
        /// Key of the selected app parsed to a long, with 0 when the key is not numeric;
        /// SetOcpxActionType passes it to ListDeepConvInfo unless the plan type is CDPActAd, and it
        /// stays null until an app has been selected.
        /// </summary>
        private long? AppStoreId = null;

        //账户夹
        private List<KeyValueItem> OcpxActionTypes = new List<KeyValueItem>();

        /// <summary>
        /// A single Result instance: every success and failure value that GetValue returns is
        /// produced by calling Success or Fail on this object.
        /// </summary>
        private readonly Result<List<SelectedIndex<HostingProjectInfo>>> mResult = new Result<List<SelectedIndex<HostingProjectInfo>>>();

        public Result<List<SelectedIndex<HostingProjectInfo>>> Result
        {
            get
            {
                return mResult;
            }
        }

        public HostingProjectCreateControl()
        {
            // Init must run after InitializeComponent because it reads and wires the named XAML
            // elements that this call creates.
            InitializeComponent();

            Init();
        }

        private void Init()
        {
            #region 加载事件

            // These groups start hidden; the selection handlers registered below show them again
            // when the matching option is chosen.
            this.StackPanel_NameRule.Visibility = System.Windows.Visibility.Collapsed;

            this.StackPanel_Page.Visibility = System.Windows.Visibility.Collapsed;

            this.Schedule.Visibility = System.Windows.Visibility.Collapsed;
            this.JwGroupBox_DeepConversionType.Visibility = System.Windows.Visibility.Collapsed;
            this.JwGroupBox_DeepConversionBid.Visibility = System.Windows.Visibility.Collapsed;
            this.JwGroupBox_RoiRatio.Visibility = System.Windows.Visibility.Collapsed;

            this.LandingPage.JwTextBlock_LinkPrompt.Text = "请确保生成的链接正确可用且已在设备上安装应用";

            // The material limit and the total shown by the count label are both set to 20 so the
            // label agrees with what the control accepts.
            this.ProgramIdeaContent.MaxCount = 20;
            this.ProgramIdeaContent.Label_Count.Total = 20;

            #endregion

            #region 推送消息

            // Subscribing here lets platform changes reach the control before its first Loaded
            // event.
            TargetEvent.PlatTypeChangedEvent += PlatTypeChangedEvent; 

            #endregion

            #region 事件

            this.Loaded += (sender, e) =>
            {
                // Removing the handler before adding it keeps exactly one subscription, both on
                // the first load after the constructor has subscribed and on a reload after
                // Unloaded has removed it.
                TargetEvent.PlatTypeChangedEvent -= PlatTypeChangedEvent;
                TargetEvent.PlatTypeChangedEvent += PlatTypeChangedEvent;
            };
            this.Unloaded += (sender, e) =>
            {
                TargetEvent.PlatTypeChangedEvent -= PlatTypeChangedEvent;
            };

            //账户选择事件
            this.JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged; ;

            //推广计划改变
            JwGroupBox_PlanType.Selecting += (oldValue, newValue) =>
            {
                // Returning false cancels the change. When neither the old nor the new selection
                // has any entries, nothing switches, so no warning is shown.
                if ((oldValue == null || oldValue.Count <= 0) && (newValue == null || newValue.Count <= 0))
                {
                    return false;
                }
                // Switching the promotion purpose asks for confirmation first; any answer other
                // than Yes keeps the current plan type.
                if (JwMessageBox.Show("切换推广目的会清空已填写的素材等数据，确认继续？", "提醒", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return false;
                }
                return true;
            };

            JwGroupBox_PlanType.Selected += (kv) =>
            {
                // The selected key is converted to an int and compared with the current enum
                // value, so choosing the same purpose again does not reload any lists.
                var value = Convert.ToInt32(kv.Key);
                if ((int)this.PlanType == value)
                {
                    return;
                }
                this.PlanType = (EPlanType)value;

                // LPAA shows the app picker and takes the platform type from the selected app's
                // tag. Other purposes show the page picker and force the KuaiShou platform.
                if (this.PlanType == EPlanType.LPAA)
                {
                    this.StackPanel_Page.Visibility = System.Windows.Visibility.Collapsed;
                    this.StackPanel_App.Visibility = System.Windows.Visibility.Visible;
                    var selectedApp = this.JwComboBox_App.SelectedItem as JwComboBoxItem;
                    if (selectedApp != null)
                    {
                        this.PlatType = (EPlatType)selectedApp.KeyValueItem.Tag;
                    }
                    if (this.PlatType == EPlatType.KwaiForward)
                    {
                        this.JwGroupBox_AppStore.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else
                {
                    PlatType = EPlatType.KuaiShou;
                    this.StackPanel_App.Visibility = System.Windows.Visibility.Collapsed;
                    this.StackPanel_Page.Visibility = System.Windows.Visibility.Visible;
                }

                // Both lists depend on PlanType, which is why they are rebuilt after it has been
                // assigned: placements are looked up per plan type, and bid types drop AppStoreId
                // for CDPActAd.
                SetPlaceList();

                SetOcpxActionType();

                TargetEvent.ConditionChanged(AIdd, this.PlanType, EScope.UnitTarget, this.PlatType, ESpeed.BasicSpeed, OcpxActionType);
            };

            //名称类型
            this.JwGroupBox_NameType.Selected += (kv) =>
            {
                // Key "1" shows the single dynamic-name editor, and any other key shows the
                // custom-name editor; GetValue reads whichever one the same key selects.
                if (string.Equals(kv.Key, "1"))
                {
                    this.AddNameDynamic_ProjectName.Visibility = System.Windows.Visibility.Visible;
                    this.AddNameCustom_ProjectName.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.AddNameDynamic_ProjectName.Visibility = System.Windows.Visibility.Collapsed;
                    this.AddNameCustom_ProjectName.Visibility = System.Windows.Visibility.Visible;
                }
            };

            //名称规则
            this.JwGroupBox_NameRule.Selected += (kv) =>
            {
                // Key "1" shows the per-level naming rules, which GetValue then validates.
                if (kv.EqualsKey("1"))
                {
                    this.StackPanel_NameRule.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.StackPanel_NameRule.Visibility = System.Windows.Visibility.Collapsed;
                }
            };

            //应用选择
            this.JwComboBox_App.SelectionChanged += (obj, args) =>
            {
                // Routed through App_Selected so that the app store id, the platform type and the
                // app store group stay in step with the combo box.
                App_Selected();
            };

            //添加贴纸
            this.Button_AddStickerStyle.Click += (sender, e) =>
            {
                // Sticker styles are loaded per account, so no account means nothing can be
                // listed.
                if (this.AIdd <= 0)
                {
                    JwMessageBox.Show("请先选择账户", "提醒");
                    return;
                }

                // At most six stickers are kept; when six are already present the click does
                // nothing.
                if (this.StickerStyles.Count == 6)
                {
                    return;
                }

                var ctrl = new ModuleSelectSticker();

                // LoadStyles returning false means the account has no stickers, and the picker
                // dialog is not opened.
                if (!ctrl.LoadStyles(this.AIdd, true))
                {
                    JwMessageBox.Show("该账户下没有可选贴纸");
                    return;
                }

                // The picker is limited to the remaining slots; for example, with 4 stickers
                // chosen only 2 more can be picked.
                ctrl.MaxNum = 6 - this.StickerStyles.Count;

                if (ShellWindow.PopupShowDialog("选择贴纸", ctrl, Window.GetWindow(this)))
                {
                    foreach (var stickerItem in ctrl.Result.Data)
                    {
                        // A sticker whose key matches an existing Image1Name is skipped, so
                        // picking it twice leaves a single entry.
                        var flag = this.StickerStyles.Any(p => p.Image1Name == stickerItem.Key);
                        if (!flag)
                        {
                            AdvProgramIdeaGridItem temp = new AdvProgramIdeaGridItem
                            {
                                Image1 = "http://m.photo.lhstatic.com/" + stickerItem.Key + "/thumb_wh150/c.jpg",
                                Image1Name = stickerItem.Key
                            };
                            this.StickerStyles.Add(temp);
                        }
                    }
                    // The grid and the counter are refreshed from the same list, so the label
                    // always equals StickerStyles.Count.
                    this.DataGrid_StickerStyles.ItemsSource = this.StickerStyles;
                    this.Label_StickerCount.Number = this.StickerStyles.Count;
                }
            };

            //清除贴纸
            this.Button_StickerClear.Click += (sender, e) =>
            {
                // Clearing needs confirmation; the list is emptied in place and the counter is
                // reset to 0.
                if (JwMessageBox.Show("确认清空封面利益点？", "提醒", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    this.StickerStyles.Clear();
                    this.DataGrid_StickerStyles.ItemsSource = this.StickerStyles;
                    this.Label_StickerCount.Number = 0;
                }
            };

            //计划排期
            this.JwGroupBox_Schedule.Selected += (kv) =>
            {
                // Key "0" hides the weekly schedule grid; GetValue then sends an empty schedule.
                if (kv.EqualsKey("0"))
                {
                    this.Schedule.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.Schedule.Visibility = System.Windows.Visibility.Visible;
                }
            };

            #region 出价

            //出价类型改变
            this.JwComboBox_OcpxActionType.SelectionChanged += (o, e) =>
            {
                // The selected key is cast straight to EOcpxActionType, so every key in
                // OcpxActionTypes must be a defined enum value.
                this.OcpxActionType = (EOcpxActionType)this.JwComboBox_OcpxActionType.GetSelectedKey<int>();

                this.JwGroupBox_RoiRatio.Visibility = System.Windows.Visibility.Collapsed;
                this.JwGroupBox_Bid.Visibility = System.Windows.Visibility.Visible;

                if (this.OcpxActionType == EOcpxActionType.Convert)
                {
                    // Conversion bidding allows bids down to 0.1 and has no deep conversion
                    // options.
                    this.TextBox_Bid.MinValue = new decimal(0.1);
                    this.JwGroupBox_DeepConversionType.Visibility = System.Windows.Visibility.Collapsed;
                    this.JwGroupBox_DeepConversionBid.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (this.OcpxActionType == EOcpxActionType.ROI)
                {
                    // ROI bidding replaces the bid box with the ROI ratio box; GetValue later sets
                    // the bid to 0 for ROI.
                    this.JwGroupBox_Bid.Visibility = System.Windows.Visibility.Collapsed;
                    this.JwGroupBox_DeepConversionType.Visibility = System.Windows.Visibility.Collapsed;
                    this.JwGroupBox_RoiRatio.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    // Every other bid type needs a bid of at least 1, and the deep conversion
                    // picker appears only when SetOcpxActionType loaded any entries into it.
                    this.TextBox_Bid.MinValue = 1;
                    if (this.JwComboBox_DeepConversionType.Items.Count > 0)
                    {
                        this.JwGroupBox_DeepConversionType.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        this.JwGroupBox_DeepConversionType.Visibility = System.Windows.Visibility.Collapsed;
                        this.JwGroupBox_DeepConversionBid.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    // Index 0 is the "0"/regular-bid entry that SetOcpxActionType puts first, so
                    // only a real deep conversion type shows the deep bid box.
                    if (this.JwComboBox_DeepConversionType.SelectedIndex > 0)
                    {
                        this.JwGroupBox_DeepConversionBid.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            };

            //深度转化类型
            this.JwComboBox_DeepConversionType.SelectionChanged += (o, e) =>
            {
                // Key "0" is the regular-bid entry; any other deep conversion type needs its own
                // bid.
                if ("0".Equals(this.JwComboBox_DeepConversionType.GetSelectedKey()))
                {
                    this.JwGroupBox_DeepConversionBid.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_DeepConversionBid.Visibility = System.Windows.Visibility.Visible;
                }
            };

            #endregion

            #region 素材明细

            //智能封面
            this.JwGroupBox_SmartCover.Selected += (kv) =>
            {
                // Key "1" switches the material control into smart-cover mode; GetValue then
                // clears every cover token.
                if (kv.EqualsKey("1"))
                {
                    this.ProgramIdeaContent.SetSmartCoverMode(true);
                }
                else
                {
                    this.ProgramIdeaContent.SetSmartCoverMode(false);
                }
            };

            #endregion

            #endregion

        }

        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="items"></param>
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves the combo box and the current account unchanged.
            if (items == null || items.Count <= 0)
            {
                return;
            }

            //账户夹
            List<JwComboBoxItem> srcItems = new List<JwComboBoxItem>();
            foreach (var temp in items)
            {
                //账户
                KeyValueItem data = new KeyValueItem
                {
                    Key = temp.Aid.ToString(),
                    Value = temp.AName
                };

                // The Tag holds the KeyValueItem that JwComboBox_Account_SelectionChanged reads
                // back to obtain the account id.
                JwComboBoxItem jwcbi = new JwComboBoxItem
                {
                    Key = temp.Aid.ToString(),
                    Content = temp.Aid + " " + temp.AName + "（当前账户可推）",
                    Tag = data
                };

                srcItems.Add(jwcbi);
            }
            this.JwComboBox_Account.SetDataSource(srcItems);
            // Selecting the first account raises the selection handler, which loads every list
            // that depends on the account.
            this.JwComboBox_Account.SelectedIndex = 0;
        }

        /// <summary>
        /// 账户选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the newly added item matters; a selection change that adds nothing, such as
            // clearing the box, is ignored.
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as JwComboBoxItem;
                if (item != null)
                {
                    var data = item.Tag as KeyValueItem;
                    if (data != null)
                    {
                        // AIdd is assigned before any of the loaders below, because each of them
                        // queries by this id.
                        AIdd = Convert.ToInt64(data.Key);

                        // The name editors and the landing-page control receive only the current
                        // account, as a one-item list.
                        List<KeyValueItem> list = new List<KeyValueItem> { item.Tag as KeyValueItem };
                        this.AddNameCustom_ProjectName.UpdateItems(list);
                        // SetAppList selects the first app, and when that changes the selection
                        // App_Selected updates AppStoreId before SetOcpxActionType reads it below.
                        this.SetAppList();

                        this.SetPageList();

                        this.LandingPage.UpdateItems(list);
                        this.SetOcpxActionType();
                        // Material lookups are limited to the current account.
                        this.ProgramIdeaContent.AccountIds = new List<long> { AIdd };

                        this.SetPlaceList();

                        // Sent last, after PlatType and the bid type have been refreshed by the
                        // calls above.
                        TargetEvent.ConditionChanged(AIdd, this.PlanType, EScope.UnitTarget, this.PlatType, ESpeed.BasicSpeed, OcpxActionType);
                    }
                }
            }
        }

        /// <summary>
        /// 设置应用列表
        /// </summary>
        private void SetAppList()
        {
            // Apps are always requested for the KuaiShou platform type; each app's own platform
            // type comes back in its tag and App_Selected reads it from there.
            var list = KwaiAppManager.GetTargetApps(AIdd, EPlatType.KuaiShou);

            this.JwComboBox_App.SetDataSource(list);
            // Selecting index 0 raises App_Selected whenever the selection actually changes.
            this.JwComboBox_App.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置落地页列表
        /// </summary>
        private void SetPageList()
        {
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            // Key "0" is a placeholder entry; if it stays selected, GetValue parses it to a SiteId
            // of 0.
            list.Add(new JwComboBoxItem { Key = "0", Value = "请选择" });

            // OperManager.GetByPage is given a delegate that forwards the two paging arguments to
            // Lp.ListPage for the current account, together with the value 100.
            var ret = QuaveNor.OperManager.GetByPage<PageInfo>((int a, int b) =>
            {
                return Lp.ListPage(this.AIdd, a, b);
            }, 100);
            if (ret.Status == EStatus.Sucess)
            {
                long? appId = null;
                foreach (var item in ret.Datas)
                {
                    // A page whose component list is non-empty is kept only when one of its
                    // components has type 7 and carries an appId; otherwise the page is skipped.
                    if (item.Comps != null && item.Comps.Length > 0)
                    {
                        appId = null;
                        foreach (var comp in item.Comps)
                        {
                            if (comp.Type == 7)
                            {
                                appId = comp.Props?.appId;
                                break;
                            }
                        }
                        if (!appId.HasValue)
                        {
                            continue;
                        }
                    }
                    // The Tag carries the appId found in the page's components next to the page id
                    // used as the key.
                    list.Add(new JwComboBoxItem
                    {
                        Key = item.Id.ToString(),
                        Value = item.Name,
                        Tag = appId
                    });
                }
                // The combo box is replaced only on success; a failed request leaves the previous
                // page list in place.
                this.JwComboBox_SiteId.SetDataSource(list);
            }
        }

        /// <summary>
        /// 设置投放位置
        /// </summary>
        private void SetPlaceList()
        {
            //渠道
            List<JwComboBoxItem> srcItems = new List<JwComboBoxItem>();

            // Placements are looked up by account and plan type, so this is called again whenever
            // either of them changes.
            var array = KwaiAppManager.GetPlacement(this.AIdd, this.PlanType);

            foreach (var item in array)
            {
                srcItems.Add(new JwComboBoxItem
                {
                    Key = item,
                    Value = item
                });
            }
            this.JwComboBox_ActionBar.SetDataSource(srcItems);

            // An empty placement list leaves nothing selected, and GetValue then reads whatever
            // GetSelectedKey returns for no selection.
            if (srcItems.Count > 0)
            {
                this.JwComboBox_ActionBar.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 设置出价方式列表
        /// </summary>
        public void SetOcpxActionType()
        {
            // The list is rebuilt from scratch each time; regular bidding (129) is always offered,
            // and the other options depend on the flags in the response.
            this.OcpxActionTypes.Clear();
            this.OcpxActionTypes.Add(new KeyValueItem { Key = "129", Value = "常规出价" });

            long? appId = null;
            // CDPActAd asks for deep conversion info without an app id; other plan types pass the
            // selected app's id.
            if (this.PlanType != EPlanType.CDPActAd)
            {
                appId = AppStoreId;
            }

            // The deep conversion list and its bid box are reset before the request, so a failed
            // request leaves both empty and hidden.
            this.JwComboBox_DeepConversionType.SetDataSource(new List<KeyValueItem>());
            this.JwGroupBox_DeepConversionBid.Visibility = System.Windows.Visibility.Collapsed;

            var ret2 = Group.ListDeepConvInfo(this.AIdd, appId, PlanType);
            if (ret2.Status == EStatus.Sucess)
            {
                // The extra bid types are added only outside the UnitCreative scope; each one
                // appears only when its flag in the response equals 1.
                if (BatchAddManager.Scope != EScope.UnitCreative)
                {
                    if (ret2.Data.IsActivate == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem { Key = "189", Value = "应用安装出价" });
                    }
                    if (ret2.Data.IsFormSubmit == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem { Key = "115", Value = "表单提交" });
                    }
                    if (ret2.Data.IsPurchase == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem { Key = "101", Value = "购买出价" });
                    }
                    if (ret2.Data.IsFirstdayRoi == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem { Key = "181", Value = "投放当日ROI出价" });
                    }
                    if (ret2.Data.IsValidClue == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem { Key = "200", Value = "有效线索" });
                    }
                    if (ret2.Data.IsCreditGrant == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem { Key = "155", Value = "授信出价" });
                    }
                    if (ret2.Data.IsWanJian == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem { Key = "190", Value = "微信小游戏 次留" });
                    }
                    if (ret2.Data.IsRegister == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem { Key = "125", Value = "注册出价" });
                    }

                    if (ret2.Data.IsAddWechat == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem { Key = "260", Value = "添加微信" });
                    }

                    if (ret2.Data.IsAdWatchTimes == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem { Key = "270", Value = "广告观看次数" });
                    }
                }

                // When no deep-conversion types come back, the list stays empty.
                if (ret2.Data.DeepConversionTypes != null && ret2.Data.DeepConversionTypes.Length > 0)
                {
                    // Entry "0" (regular bid) is put first so that SelectedIndex 0 means no deep
                    // conversion; the OcpxActionType handler relies on this.
                    List<KeyValueItem> list = new List<KeyValueItem>();
                    list.Add(new KeyValueItem { Key = "0", Value = "常规出价" });
                    foreach (var item in ret2.Data.DeepConversionTypes)
                    {
                        list.Add(new KeyValueItem { Key = item.DeepConversionType.ToString(), Value = item.Desc });
                    }
                    this.JwComboBox_DeepConversionType.SetDataSource(list);
                    // Starting on "0" keeps the deep bid box hidden until the user picks a real
                    // type.
                    this.JwComboBox_DeepConversionType.SetSelectedByKey("0");
                }
            }

            // Selecting 129 puts the bid type back to regular bidding each time the list is
            // rebuilt.
            this.JwComboBox_OcpxActionType.SetDataSource(this.OcpxActionTypes);
            this.JwComboBox_OcpxActionType.SetSelectedByKey("129");
        }

        /// <summary>
        /// 推送消息订阅
        /// </summary>
        /// <param name="platType"></param>
        private void PlatTypeChangedEvent(EPlatType platType)
        {
            // The platform type coming from the event replaces the local value and is then
            // broadcast with the rest of the current conditions.
            this.PlatType = platType;
            TargetEvent.ConditionChanged(AIdd, this.PlanType, EScope.UnitTarget, this.PlatType, ESpeed.BasicSpeed, OcpxActionType);
        }

        /// <summary>
        /// 应用改变
        /// </summary>
        private void App_Selected()
        {
            // A null selection, as when the list is empty, changes nothing and sends no condition
            // update.
            var key = this.JwComboBox_App.SelectedItem as JwComboBoxItem;
            if (key != null)
            {
                // Non-numeric keys give an AppStoreId of 0 instead of throwing.
                AppStoreId = MyConvert.ToLong(key.Key, 0);
                // The app item's tag must hold a boxed EPlatType, because it is cast to that type
                // directly.
                this.PlatType = (EPlatType)key.KeyValueItem.Tag;
                // The app store options apply only to KwaiForward apps in LPAA plans; in every
                // other case the group is hidden and GetValue skips it.
                if (this.PlatType == EPlatType.KwaiForward && this.PlanType == EPlanType.LPAA)
                {
                    this.JwGroupBox_AppStore.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.JwGroupBox_AppStore.Visibility = System.Windows.Visibility.Collapsed;
                }
                TargetEvent.ConditionChanged(AIdd, this.PlanType, EScope.UnitTarget, this.PlatType, ESpeed.BasicSpeed, OcpxActionType);
            }
        }

        /// <summary>
        /// 删除贴纸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DeleteSticker_Click(object sender, RoutedEventArgs e)
        {
            // The delete button in each grid row carries its row's AdvProgramIdeaGridItem in Tag,
            // and that object is removed by reference.
            var button = sender as JwButton;
            if (button == null)
            {
                return;
            }

            var data = button.Tag as AdvProgramIdeaGridItem;
            if (data == null)
            {
                return;
            }

            this.StickerStyles.Remove(data);
            this.DataGrid_StickerStyles.ItemsSource = this.StickerStyles;
            this.Label_StickerCount.Number = this.StickerStyles.Count;
        }

        #region Result

        public Result<List<SelectedIndex<HostingProjectInfo>>> GetValue()
        {
            // Both the try and the catch path assign result, so the default value is never what
            // gets returned.
            Result<List<SelectedIndex<HostingProjectInfo>>> result = default(Result<List<SelectedIndex<HostingProjectInfo>>>);

            try
            {
                //账户校验
                if (this.JwComboBox_Account.SelectedItem == null)
                {
                    // Each check below returns at the first problem, so only one message is shown
                    // at a time.
                    return this.Result.Fail("请选择广推通账户");
                }

                var item = new HostingProjectInfo();
                item.AccountId = this.AIdd;
                // The hosting scene is always 0 here; the plan type comes from the selected
                // group-box key.
                item.HostingScene = 0;
                item.PlanType = this.JwGroupBox_PlanType.GetSelectedKey<int>();

                //场景校验
                Result<int[]> ret1 = this.Scene.GetValue();
                // A non-zero State means the scene control failed; its messages are passed on
                // unchanged.
                if (ret1.State != 0)
                {
                    return this.Result.Fail(ret1.Fails);
                }
                item.SceneIds = ret1.Data;

                #region 名称校验
                // Key "1" uses the dynamic name template, and any other key uses the custom names,
                // matching the editor shown by the NameType handler.
                if (this.JwGroupBox_NameType.GetSelectedKey<int>() == 1)
                {
                    var name = this.AddNameDynamic_ProjectName.GetText();
                    if (string.IsNullOrEmpty(name))
                    {
                        this.AddNameDynamic_ProjectName.Focus();
                        return this.Result.Fail("计划名称不能为空");
                    }
                    // Placeholders are filled in before the length check: for example,
                    // "{系统时间_年月日}_A" becomes "20240101_A" style text, 10 characters, so the
                    // 90-character limit applies to the expanded name.
                    var dName = name.Replace("{推广模式}", this.PlanType.ToDesc());
                    dName = dName.Replace("{系统时间_年月日}", System.DateTime.Now.ToString("yyyyMMdd"));
                    dName = dName.Replace("{系统时间_年月日时分秒}", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                    // Special characters are replaced before measuring, so the length that is
                    // checked is that of the cleaned name.
                    dName = StringHelper.ReplaceSpecialChar(dName);
                    if (dName.Length > 90)
                    {
                        return this.Result.Fail($"计划名称长不能超过90个字{dName}");
                    }
                    item.ProjectName = dName;
                }
                else
                {
                    var dics = this.AddNameCustom_ProjectName.GetText();

                    // Each custom name passes the same empty and length checks; because the
                    // assignment runs inside the loop, the last value visited is the one stored in
                    // ProjectName.
                    foreach (var dic in dics)
                    {
                        foreach (string item1 in dic.Value)
                        {
                            if (string.IsNullOrEmpty(item1))
                            {
                                return this.Result.Fail("计划名称不能为空");
                            }
                            var cName = StringHelper.ReplaceSpecialChar(item1);
                            if (cName.Length > 90)
                            {
                                return this.Result.Fail($"计划名称长不能超过90个字{cName}");
                            }
                            item.ProjectName = cName;
                        }
                    }
                }
                #endregion

                item.NameRule = new NameRule();
                // Key "1" turns the per-level naming rules on; when they are off, NameRule is sent
                // with only RuleEnable set to false.
                item.NameRule.RuleEnable = this.JwGroupBox_NameRule.GetSelectedKey<int>() == 1 ? true : false;

                #region 名称规则
                if (item.NameRule.RuleEnable == true)
                {
                    var dPlanName = this.AddNameDynamic_PlanNameRule.GetText();
                    var dGroupName = this.AddNameDynamic_GroupNameRule.GetText();
                    var dIdeaName = this.AddNameDynamic_IdeaNameRule.GetText();

                    // With rules enabled, at least one of the three levels must have text.
                    if (string.IsNullOrEmpty(dPlanName) && string.IsNullOrEmpty(dGroupName) && string.IsNullOrEmpty(dIdeaName))
                    {
                        return this.Result.Fail("当开启自定义层级名称时，至少需要填写一个层级名称");
                    }

                    // -1 marks an empty level, so it passes the length check below and is not
                    // stored.
                    var iPlanLen = -1;
                    var iGroupLen = -1;
                    var iIdeaLen = -1;

                    if (!string.IsNullOrEmpty(dPlanName))
                    {
                        iPlanLen = 0;
                        // Estimated length: each placeholder adds a fixed amount and its own text
                        // still counts. For example, "{推广模式}abc{顺序_2}" gives 8 from the match,
                        // then "{推广模式}abc" after removing the order token (9 characters), for a
                        // total of 17.
                        iPlanLen += Regex.Matches(dPlanName, "{推广模式}").Count * 8;
                        iPlanLen += Regex.Matches(dPlanName, "{系统时间_年月日}").Count * 5;
                        // Order placeholders are removed, so they add nothing to the estimated
                        // length.
                        dPlanName = dPlanName.Replace("{顺序_2}", string.Empty);
                        dPlanName = dPlanName.Replace("{顺序_3}", string.Empty);
                        iPlanLen += dPlanName.Length;
                    }

                    if (!string.IsNullOrEmpty(dGroupName))
                    {
                        iGroupLen = 0;
                        iGroupLen += Regex.Matches(dGroupName, "{推广模式}").Count * 8;
                        iGroupLen += Regex.Matches(dGroupName, "{系统时间_年月日}").Count * 5;
                        iGroupLen += Regex.Matches(dGroupName, "{[文件|创意|视频]名称}").Count * 4;
                        dGroupName = dGroupName.Replace("{顺序_2}", string.Empty);
                        dGroupName = dGroupName.Replace("{顺序_3}", string.Empty);
                        dGroupName = dGroupName.Replace("{顺序_4}", string.Empty);
                        iGroupLen += dGroupName.Length;
                    }

                    if (!string.IsNullOrEmpty(dIdeaName))
                    {
                        iIdeaLen = 0;
                        iIdeaLen += Regex.Matches(dIdeaName, "{推广模式}").Count * 8;
                        iIdeaLen += Regex.Matches(dIdeaName, "{系统时间_年月日}").Count * 5;
                        iIdeaLen += Regex.Matches(dIdeaName, "{[文件|创意|视频]名称}").Count * 4;
                        dIdeaName = dIdeaName.Replace("{顺序_2}", string.Empty);
                        dIdeaName = dIdeaName.Replace("{顺序_3}", string.Empty);
                        dIdeaName = dIdeaName.Replace("{顺序_4}", string.Empty);
                        iIdeaLen += dIdeaName.Length;
                    }

                    // Each level is limited to 100 by the estimate; levels still at -1 never
                    // trigger this.
                    if (iPlanLen > 100 || iGroupLen > 100 || iIdeaLen > 100)
                    {
                        return this.Result.Fail("自定义层级名称长不能超过100个字，请重新设置");
                    }

                    // The stored rule is the editor text as entered, placeholders included, not
                    // the stripped string that was used for measuring.
                    if (iPlanLen > 0)
                    {
                        item.NameRule.PlanNameRule = this.AddNameDynamic_PlanNameRule.GetText();
                    }

                    if (iGroupLen > 0)
                    {
                        item.NameRule.GroupNameRule = this.AddNameDynamic_GroupNameRule.GetText();
                    }

                    if (iIdeaLen > 0)
                    {
                        item.NameRule.IdeaNameRule = this.AddNameDynamic_IdeaNameRule.GetText();
                    }
                }
                #endregion

                #region APP和落地页校验
                // Key 2 takes the app path (app, optional app store, optional page); every other
                // plan type takes the landing-page path.
                if (item.PlanType == 2)
                {
                    item.AppId = this.JwComboBox_App.GetSelectedKey<long>();
                    // A missing or non-positive app key rejects the plan.
                    if (item.AppId == null || item.AppId <= 0)
                    {
                        return this.Result.Fail("应用不能为空");
                    }

                    // Visibility decides whether app store settings are read, so the group has to
                    // be shown only where App_Selected and the plan-type handler allow it.
                    if (this.JwGroupBox_AppStore.Visibility == Visibility.Visible)
                    {
                        Result<MAppStore> ret = this.AppStore.GetValue();

                        if (ret.State != 0)
                        {
                            return this.Result.Fail(ret.Fails);
                        }
                        item.UseAppMarket = ret.Data.UseAppMarket == 1;
                        item.AppStore = ret.Data.AppStore;
                    }
                    // When the "请选择" placeholder is selected its key "0" gives a SiteId of 0; when
                    // nothing is selected, SiteId is left unset.
                    if (this.JwComboBox_SiteId.SelectedIndex >= 0)
                    {
                        var temp = this.JwComboBox_SiteId.SelectedItem as JwComboBoxItem;
                        item.SiteId = MyConvert.ToLong(temp.Key, 0);
                    }
                }
                else
                {
                    var ret2 = this.LandingPage.GetValue();
                    if (ret2.State != 0)
                    {
                        return this.Result.Fail(ret2.Fails);
                    }

                    // LinkType 1 takes direct URLs; 2 takes a single landing page; any other value
                    // takes a landing-page group.
                    item.WebUriType = ret2.Data.LinkType;

                    if (item.WebUriType == 1)
                    {
                        foreach (var dic in ret2.Data.LinkDic)
                        {
                            foreach (var item1 in dic.Value)
                            {
                                if (string.IsNullOrEmpty(item1))
                                {
                                    return this.Result.Fail("落地页地址不能为空");
                                }
                                else if (!item1.StartsWith("http"))
                                {
                                    return this.Result.Fail("落地页链接必须以http://或https://开头");
                                }
                                var wUri = StringHelper.ReplaceSpecialChar(item1);
                                // The 2000 limit is counted in bytes of Encoding.Default, not in
                                // characters, so multi-byte text reaches it sooner.
                                if (Encoding.Default.GetByteCount(wUri) > 2000)
                                {
                                    return this.Result.Fail($"超过了最大的长度限制，长不能超过2000个字符{wUri}");
                                }
                                // Each URL is checked, and the last one visited is the value kept
                                // in WebUri.
                                item.WebUri = wUri;
                            }
                        }
                    }
                    else
                    {
                        foreach (var dic in ret2.Data.LandingPageDic)
                        {
                            foreach (var temp in dic.Value)
                            {
                                // The Tag type must match LinkType; a Tag of the wrong type fails
                                // the cast and produces the empty-page message.
                                if (ret2.Data.LinkType == 2)
                                {
                                    var temp1 = temp.Tag as MLandingPageItem;

                                    if (temp1 == null)
                                    {
                                        return this.Result.Fail("落地页为空");
                                    }

                                    item.SiteId = temp1.Id;
                                }
                                else
                                {
                                    var temp1 = temp.Tag as MLandingPageGroupItem;

                                    if (temp1 == null)
                                    {
                                        return this.Result.Fail("落地页组为空");
                                    }

                                    // The group id is parsed as text, with 0 for a non-numeric
                                    // value.
                                    item.SiteId = MyConvert.ToLong(temp1.GroupId, 0);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 目标校验
                // Targeting comes from the Target control, whose conditions follow the
                // ConditionChanged broadcasts above.
                Result<AdDspTarget> ret3 = this.Target.GetValue();
                if (ret3.State != 0)
                {
                    return this.Result.Fail(ret3.Fails);
                }
                item.Target = ret3.Data;
                #endregion

                #region 素材校验
                Result<ProgramIdeaEdit> ret4 = this.ProgramIdeaContent.GetValue();
                if (ret4.State != 0)
                {
                    return this.Result.Fail(ret4.Fails);
                }
                item.PhotoList = ret4.Data.PhotoList;

                List<PhotoInfos> tempPhotoInfoses = new List<PhotoInfos>();
                // One PhotoInfos entry is built per photo, copying its id, its material type as
                // the orientation, and its cover token.
                foreach (var temp in ret4.Data.PhotoList)
                {
                    tempPhotoInfoses.Add(new PhotoInfos
                    {
                        PhotoId = temp.PhotoId,
                        PhotoOrientation = temp.CreativeMaterialType,
                        CoverImageToken = temp.ImageToken
                    });
                }
                item.PhotoInfos = tempPhotoInfoses.ToArray();

                item.SmartCover = this.JwGroupBox_SmartCover.GetSelectedKey<int>() == 1;

                // With smart cover on, every cover token is cleared so that no fixed cover is
                // sent.
                if (item.SmartCover == true)
                {
                    foreach (var photoInfo in item.PhotoInfos)
                    {
                        photoInfo.CoverImageToken = string.Empty;
                    }
                }
                #endregion

                #region 文字校验
                var list = this.JwTextBoxRich_Captions.GetLinesText(true);

                if (list == null || list.Count == 0)
                {
                    return this.Result.Fail("广告标题文字至少需要填写1个,至多填写12个");
                }
                // Lines that are blank or only whitespace are dropped before counting, so the 1 to
                // 12 limit counts real titles only.
                list.RemoveAll(p => string.IsNullOrEmpty(p.Trim()));

                if (list.Count == 0)
                {
                    return this.Result.Fail("广告标题文字至少需要填写1个,至多填写12个");
                }

                if (list.Count > 12)
                {
                    return this.Result.Fail("广告标题文字超出限制,至多填写12个");
                }

                for (int i = 0; i < list.Count; i++)
                {
                    list[i] = list[i].Trim();
                    // Length is measured with StringHelper.GetCount on the trimmed line, and the
                    // message gives the 1-based line number.
                    if (StringHelper.GetCount(list[i]) > 30)
                    {
                        return this.Result.Fail("第" + (i + 1) + "行广告标题文字长度不能超过30字");
                    }
                }
                item.Captions = list.ToArray();
                #endregion

                // Takes the key of the placement loaded by SetPlaceList.
                item.ActionBar = this.JwComboBox_ActionBar.GetSelectedKey();

                #region 贴片校验
                var sloganList = this.JwTextBoxRich_CoverSlogans.GetLinesText(true);
                var itemsExist = this.StickerStyles.Any();
                // Stickers and slogans must appear together: stickers without any slogan fail, and
                // so do slogans without any sticker.
                if ((sloganList == null || sloganList.Count == 0) && itemsExist)
                {
                    return this.Result.Fail("请至少添加1个封面利益点或填写1个封面语");
                }
                if (sloganList != null && sloganList.Count > 0)
                {
                    if (!itemsExist)
                    {
                        return this.Result.Fail("存在封面语的情况下,至少添加1个封面利益点");
                    }
                    if (sloganList.Count > 12)
                    {
                        return this.Result.Fail("最多填写12行封面语,每行1条");
                    }

                    for (int j = 0; j < sloganList.Count; j++)
                    {
                        // Slogans are measured with string.Length, unlike titles, which use
                        // StringHelper.GetCount.
                        if (sloganList[j].Length > 14)
                        {
                            return this.Result.Fail("第" + (j + 1) + "行封面语的文字长度不能超过14字");
                        }
                    }
                    // Sticker keys are converted with Convert.ToInt32, so a non-numeric key throws
                    // and ends up as the failure message in the catch block below.
                    item.StickerStyles = this.StickerStyles.Select(p => Convert.ToInt32(p.Image1Name)).ToArray();
                    item.CoverSlogans = sloganList.ToArray();
                }
                #endregion

                // Key "1" turns asset mining on.
                item.AssetMining = this.JwGroupBox_AssetMining.GetSelectedKey<int>() == 1;

                #region 计划排期
                Result<MEndTime> ret5 = this.PutTime.GetValue();
                if (ret5.State != 0)
                {
                    return this.Result.Fail(ret5.Fails);
                }
                item.BeginTime = ret5.Data.BeginDate;
                item.EndTime = ret5.Data.EndDate;

                // Key "1" sends the chosen schedule grid; otherwise an empty schedule list is
                // sent.
                if (this.JwGroupBox_Schedule.GetSelectedKey<int>() == 1)
                {
                    Result<List<List<int>>> ret6 = this.Schedule.GetValue();
                    if (ret6.State != 0)
                    {
                        return this.Result.Fail(ret6.Fails);
                    }
                    item.Schedule = ret6.Data;
                }
                else
                {
                    item.Schedule = new List<List<int>>();
                }
                #endregion

                #region 出价
                item.DayBudget = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_DayBudget.Value, 0);
                // An empty or non-numeric budget converts to 0 and is rejected.
                if (item.DayBudget == 0)
                {
                    return this.Result.Fail("日预算不得低于200元");
                }
                item.OcpxActionType = (int)this.OcpxActionType;

                // The bid is always read here; the ROI branch below sets it back to 0.
                item.CpaBid = MyConvert.ToDouble(this.TextBox_Bid.Value, 0);

                // Deep conversion fields are sent only when their group is visible and a type
                // other than "0" is chosen.
                if (this.JwGroupBox_DeepConversionType.Visibility == Visibility.Visible)
                {
                    var conversionType = this.JwComboBox_DeepConversionType.GetSelectedKey<int>();
                    if (conversionType != 0)
                    {
                        item.DeepConversionType = conversionType;
                        item.DeepConversionBid = MyConvert.ToDouble(this.TextBox_DeepConversionBid.Value, 0);

                        // For example, with CpaBid 50, a deep bid of 60 fails, while 40 passes.
                        if (item.DeepConversionBid > item.CpaBid || item.DeepConversionBid > 10000)
                        {
                            return this.Result.Fail("深度转化出价必须低于常规出价,且不能超过10000元");
                        }
                    }
                }

                //投放深度ROI
                if (this.OcpxActionType == EOcpxActionType.ROI)
                {
                    // ROI plans need a positive ratio.
                    if (this.TextBox_RoiRatio.Value <= 0)
                    {
                        return this.Result.Fail("请输入ROI系数");
                    }
                    // The ratio is rounded to three decimals before being stored, for example
                    // 1.23456 becomes 1.235.
                    item.RoiRatio = MyConvert.ToDouble(decimal.Round(this.TextBox_RoiRatio.Value, 3), 0);
                    item.CpaBid = 0;
                }

                #endregion

                #region 后台跳转URL
                // The URL is trimmed first, so a value that is only whitespace counts as no URL.
                var url = this.JwTextBox_ClickTrackUrl.Text.Trim();
                if (!string.IsNullOrEmpty(url))
                {
                    // 校验URL开头
                    if (!url.StartsWith("http"))
                    {
                        return this.Result.Fail("后台跳转地址需要以http://或者https://开头");
                    }

                    // URL长度不超过1024
                    if (url.Length > 1024)
                    {
                        return this.Result.Fail("后台跳转地址长不能超过1024个字符");
                    }

                    // 至少存在CLICKID宏
                    int macroFound = 0;
                    // The search stops at the first placeholder found, so macroFound ends as 0 or
                    // 1.
                    foreach (var item1 in BIdea.PlaceHolders)
                    {
                        if (url.Contains(item1))
                        {
                            ++macroFound;
                            break;
                        }
                    }
                    if (macroFound == 0)
                    {
                        return this.Result.Fail("后台跳转地址必须携带CLICKID参数");
                    }
                    item.ClickUrl = url;
                }
                else
                {
                    // With no click-tracking URL, only the Pick bid type is rejected; every other
                    // type may leave it empty.
                    if (this.OcpxActionType == EOcpxActionType.Pick)
                    {
                        return this.Result.Fail("出价类型为图片秒开的计划必须携带后台跳转URL");
                    }
                }

                #endregion

                // A success holds one SelectedIndex built from 7, the current account, a one-item
                // project list and 0L.
                result = this.Result.Success(new List<SelectedIndex<HostingProjectInfo>>
				{
					new SelectedIndex<HostingProjectInfo>(7, this.AIdd, new List<HostingProjectInfo>
					{
						item
					}, 0L)
				});
            }
            catch (Exception ex)
            {
                // Any exception thrown during validation, such as a failed sticker conversion, is
                // logged and returned as a failure carrying its message instead of being rethrown.
                LogHelper.Logger.Error("计划校验异常", ex);
                result = this.Result.Fail(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// The popup gets its result from here, so closing it runs the full validation in GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(List<SelectedIndex<HostingProjectInfo>> data)
        {

        }

        #endregion
    }
}
