/*
 * Provides a popup where the user edits ad targeting separately for each of several accounts in a
 * batch. When it loads, it reads the selected plan indexes on a background thread, matches them to
 * known accounts and shows one row per account. Clicking a row's edit button opens one of two
 * targeting dialogs, chosen by the current delivery mode, and caches the accepted targeting per
 * account id in DicTargetInfo. ResultFilter/GetValue turn that cache into one PlanEdit per
 * account. SetType or SetValue fixes the objective type and delivery mode that the edit dialogs
 * and defaults depend on, and SetType also empties the cache.
 */
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.Plan;
using Prilarix.HuiChuan.Client.Controls.Target;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Logger = Prilarix.HuiChuan.Client.LogManager;
using MessageBoxHelper = Prilarix.HuiChuan.Client.Common.MessageBoxHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// NewTargetingEditor.xaml 的交互逻辑
    /// </summary>
    public partial class NewTargetingEditor : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
    {
        /// <summary>
        /// Plan indexes from GetSelectedIndex, read once on load; they are passed to
        /// DataHelper.GetPlanTargetById to look up an account's existing targeting.
        /// </summary>
        private List<SelectedIndex<long>> allSelectedIndex;
        /// <summary>
        /// Id of the account whose edit button was clicked last; it is set even when the tag
        /// converts to 0.
        /// </summary>
        long optionAccount;
        /// <summary>
        /// Objective type used to choose the default keyword and platform values and whether the
        /// platform box is enabled; replaced by SetType or SetValue.
        /// </summary>
        EObjectiveType eObjType = EObjectiveType.效果投放;
        /// <summary>
        /// Optimisation target passed to TargetControl.SetAccountID; it is overwritten by the out
        /// parameter of GetPlanTargetById on each first edit of an account.
        /// </summary>
        EOptTarget eOptTarget = EOptTarget.咨询成本;
        /// <summary>
        /// Chooses which targeting dialog Button_Edit_Click opens; 指定定向 uses
        /// SearTaegetCreateControl and any other value uses TargetControl.
        /// </summary>
        EDeliveryMode eDeliveryMode = EDeliveryMode.指定定向;
        /// <summary>
        /// Supplier of the selected plan indexes; it may be null, in which case loading shows no
        /// accounts.
        /// </summary>
        public Func<List<SelectedIndex<long>>> GetSelectedIndex;
        /// <summary>
        /// Rows bound to JwListView_Account, one per resolved account; rows are only ever added
        /// here, never removed.
        /// </summary>
        ObservableCollection<ButtonModel> sourceList = new ObservableCollection<ButtonModel>();
        /// <summary>
        /// This constructor does not subscribe to Loaded, so no accounts are filled in
        /// automatically.
        /// </summary>
        public NewTargetingEditor()
        {
            InitializeComponent();
        }
        public NewTargetingEditor(Func<List<SelectedIndex<long>>> aGetIndex)
        {
            InitializeComponent();
            this.GetSelectedIndex = aGetIndex;
            // Account loading is deferred to the Loaded event so the Loading overlay and list
            // controls exist when they are touched.
            this.Loaded += NewTargetingEditor_Loaded;
        }
        /// <summary>
        /// Targeting per account id, filled lazily on first edit or by SetValue; GetValue emits
        /// exactly one PlanEdit per entry, so accounts that were never edited or set are left out
        /// of the result.
        /// </summary>
        Dictionary<long, Targeting> DicTargetInfo = new Dictionary<long, Targeting>();

        #region api
        /// <summary>
        /// Appends one row per account with the initial tip and rebinds the list; it must run on
        /// the UI thread because it sets ItemsSource.
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves the existing rows and binding untouched.
            if (items == null || items.Count <= 0)
            {
                return;
            }

            foreach (AccItem item in items)
            {
                // Initial tip shown for every account; Button_Edit_Click clears it to an empty
                // string once an edit changes the targeting.
                string tips = "无定向";
                ButtonModel model = NewModel(item, tips);
                sourceList.Add(model);
            }

            JwListView_Account.ItemsSource = sourceList;
        }
        /// <summary>
        /// Builds a list row from an account, copying its id and name and taking the tip from the
        /// second argument.
        /// </summary>
        private ButtonModel NewModel(AccItem a, string b)
        {
            var model = new ButtonModel()
            {
                AccID = a.Aid,
                AccName = a.AName,
                Tip = b,
            };
            return model;
        }
        /// <summary>
        /// 设置下拉框和广告类型
        /// </summary>
        /// <param name="aObjType"></param>
        /// <param name="aDeliveryMode"></param>
        public void SetType(EObjectiveType aObjType, EDeliveryMode aDeliveryMode)
        {
            // Clearing DicTargetInfo discards targetings edited under the previous type or mode,
            // so the next edit reloads them from plan data or defaults.
            try
            {
                //清理之前的配置
                DicTargetInfo.Clear();
                //保存参数
                this.eObjType = aObjType;
                this.eDeliveryMode = aDeliveryMode;

                // Index 1 of the delivery-mode group box corresponds to 指定定向 and index 0 to any
                // other mode; SetValue uses the same mapping.
                if (eDeliveryMode == EDeliveryMode.指定定向)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 1; //默认指定定向
                }
                else
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 0;
                }

            }
            catch (Exception exp)
            {
                Logger.WSLOG.Error(string.Empty, exp);
            }
        }

        #endregion api
        #region 事件

        /// <summary>
        /// Shows the Loading overlay, then resolves accounts on a worker thread so the lookup does
        /// not block the UI; every path, including the empty one, hides the overlay again.
        /// </summary>
        private void NewTargetingEditor_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                SetDialogVisibleAsync(true);
                // Code inside this delegate runs off the UI thread, so every control access is
                // routed through InvokeHelper or SetDialogVisibleAsync.
                Prilarix.Common.ThreadHelper.NewThread(() =>
                {
                    // The null-conditional call means a missing supplier behaves the same as one
                    // that returns no indexes.
                    this.allSelectedIndex = this.GetSelectedIndex?.Invoke();
                    // With nothing selected, the overlay is hidden and the list stays empty.
                    if (this.allSelectedIndex == null || this.allSelectedIndex.Count == 0)
                    {
                        //结束 界面Loading控件控制为不可见
                        SetDialogVisibleAsync(false);
                        return;

                    }

                    var _Accs = new List<AccItem>();
                    foreach (var item in allSelectedIndex)
                    {
                        // Indexes whose account id is not in AppConfig.AccountList are skipped; an
                        // id listed twice yields two rows for the same account.
                        var _Acc = AppConfig.AccountList.Find(a => a.Aid == item.accId);
                        if (_Acc != null)
                        {
                            _Accs.Add(_Acc);
                        }
                    }
                    // Binding and the separator update are marshalled to the UI thread because
                    // this code runs on the worker thread.
                    InvokeHelper.Invoke(new Action(() =>
                    {
                        SetAccountItems(_Accs);
                        // The separator line appears only for four or more accounts; for example,
                        // 3 accounts keep it collapsed and 4 show it.
                        Line.Visibility = _Accs.Count > 3 ? Visibility.Visible : Visibility.Collapsed;
                    }));

                    //界面Loading控件控制为不可见
                    SetDialogVisibleAsync(false);

                });

            }
            catch (Exception exception)
            {
                Logger.WSLOG.Error(string.Empty, exception);
                //界面Loading控件控制为不可见
                SetDialogVisibleAsync(false);
            }
        }

        /// <summary>
        /// Opens the targeting dialog for the account held in the clicked button's Tag, then stores
        /// the accepted targeting and clears that row's tip if anything changed.
        /// </summary>
        private void Button_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only a JwButton carries the account id in its Tag; any other sender is ignored.
                if (!(sender is Prilarix.Control.JwButton))
                {
                    return;
                }

                // A Tag that cannot be converted falls back to 0, which the next check treats as
                // no account.
                var key = Prilarix.Common.MyConvert.ToLong((sender as Prilarix.Control.JwButton).Tag, 0);
                optionAccount = key;
                if (key == 0)
                {
                    return;
                }

                var model = this.sourceList.First(a => a.AccID == key);
                if (model == null)
                {
                    return;
                }

                QuaveNor.Feed.Lanmenia.Model.Targeting info;
                // The first edit of an account loads its current plan targeting, or the defaults
                // when none is returned; later edits reuse the cached value, so changes made in an
                // earlier dialog carry over.
                if (!this.DicTargetInfo.TryGetValue(key, out info))
                {
                    // This call also overwrites eOptTarget through its out parameter, and
                    // TargetControl.SetAccountID reads that value further down.
                    info = Prilarix.HuiChuan.Client.Common.DataHelper.GetPlanTargetById(key, this.allSelectedIndex, eDeliveryMode, eObjType, out eOptTarget)
                    ?? GetDefaultInfo();
                    this.DicTargetInfo[key] = info;
                }

                // Specified-targeting mode uses the keyword-based editor; every other mode uses
                // the full TargetControl editor.
                if (eDeliveryMode == EDeliveryMode.指定定向)
                {
                    var targeting = new SearTaegetCreateControl();
                    targeting.MinHeight = 300;
                    targeting.MaxHeight = 600;
                    targeting.Width = 500;
                    targeting.AutoTargeting.Visibility = Visibility.Collapsed;
                    targeting.FUnKeyWord.Visibility = Visibility.Collapsed;
                    // Outside 效果投放 the platform choice is locked, so the default or loaded
                    // platform keyword stays as it is.
                    if (eObjType != EObjectiveType.效果投放)
                    {
                        targeting.PlatformKeyWord.JwGroupBox_Plaform.IsEnabled = false;
                    }

                    // The dialog starts from the cached targeting, and its result replaces that
                    // cache only when the user confirms.
                    targeting.SetValue(info);
                    if (ShellWindow.PopupShowDialog("广告定向", targeting, Window.GetWindow(this)))
                    {
                        // An empty result is rejected with a tip and the cached targeting is kept
                        // unchanged.
                        if (targeting.Result.Data == null)
                        {
                            MessageBoxHelper.ShowErrorTip("定向不能配置为空", "提示", false);
                            return;
                        }
                        else
                        {
                            // The row's tip is cleared when the platform keyword, the region
                            // keyword type, the number of region keywords, or any region keyword
                            // at the same position differs from the cached value; if all of these
                            // match, the tip is kept.
                            var search = this.sourceList.First(a => a.AccID == model.AccID);
                            if (this.DicTargetInfo[key].platformKeyword != targeting.Result.Data.platformKeyword)
                            {
                                search.Tip = "";
                            }
                            else if (this.DicTargetInfo[key].allRegionKeyword != targeting.Result.Data.allRegionKeyword)
                            {
                                search.Tip = "";
                            }
                            else if (Prilarix.Common.MyConvert.ToInt(this.DicTargetInfo[key].regionKeyword?.Length) != Prilarix.Common.MyConvert.ToInt(targeting.Result.Data.regionKeyword?.Length))
                            {
                                search.Tip = "";
                            }
                            else
                            {
                                // The arrays have equal length here, so index i is valid in both;
                                // when both arrays are null the length converts to 0 and the loop
                                // is skipped.
                                for (int i = 0; i < Prilarix.Common.MyConvert.ToInt(this.DicTargetInfo[key].regionKeyword?.Length); i++)
                                {
                                    var v1 = this.DicTargetInfo[key].regionKeyword[i];
                                    var v2 = targeting.Result.Data.regionKeyword[i];
                                    if (v1 != v2)
                                    {
                                        search.Tip = "";
                                        break;
                                    }
                                }
                            }
                        }

                        // The new targeting always replaces the cached one, whether or not the tip
                        // was cleared.
                        this.DicTargetInfo[key] = targeting.Result.Data;
                        // Reassigning the same collection re-applies the binding so the cleared
                        // tip is shown.
                        JwListView_Account.ItemsSource = this.sourceList;
                    }
                }
                else
                {
                    // The full editor needs the account id, objective type and optimisation target
                    // before SetValue so it can work with that account's options.
                    var targeting = new Prilarix.HuiChuan.Client.Controls.Target.TargetControl();
                    targeting.MinHeight = 550;
                    targeting.MaxHeight = 650;
                    targeting.Width = 500;
                    targeting.Control_TargetCreate.AutoTargeting.Visibility = Visibility.Collapsed;
                    if (eObjType != EObjectiveType.效果投放)
                    {
                        targeting.Control_TargetCreate.Platform.JwGroupBox_Plaform.IsEnabled = false;
                    }
                    // eOptTarget here is the value from the latest GetPlanTargetById call, or from
                    // SetValue or the field default if neither has run.
                    targeting.SetAccountID(key, eObjType, eOptTarget);
                    targeting.SetValue(info);
                    if (ShellWindow.PopupShowDialog("广告定向", targeting, Window.GetWindow(this)))
                    {
                        if (targeting.Result.Data == null)
                        {
                            MessageBoxHelper.ShowErrorTip("定向不能配置为空", "提示", false);
                            return;
                        }
                        else
                        {
                            // Only the row for the edited account is compared, and a break stops
                            // further comparison once the tip has been cleared.
                            foreach (var ad in this.sourceList)
                            {
                                if (ad.AccID == model.AccID)
                                {
                                    //优选包
                                    if (targeting.Result.Data.TargetingPackageId > 0)
                                    {
                                        // When the result uses a targeting package (id above 0),
                                        // only the package id decides: the same id keeps the tip
                                        // and a different id clears it, and the individual fields
                                        // are not checked.
                                        if (this.DicTargetInfo[key].TargetingPackageId == targeting.Result.Data.TargetingPackageId)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            ad.Tip = "";
                                            break;
                                        }
                                    }
                                    // Without a package, each field is compared in turn and the
                                    // first difference clears the tip.
                                    if (this.DicTargetInfo[key].Age != targeting.Result.Data.Age)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }
                                    //定向地域类型
                                    if (this.DicTargetInfo[key].AllRegion != targeting.Result.Data.AllRegion)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }
                                    if (this.DicTargetInfo[key].AudienceTargeting != targeting.Result.Data.AudienceTargeting)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }
                                    if (this.DicTargetInfo[key].Gender != targeting.Result.Data.Gender)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }
                                    if (this.DicTargetInfo[key].ConvertFilter != targeting.Result.Data.ConvertFilter)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }
                                    if (this.DicTargetInfo[key].NetworkEnv != targeting.Result.Data.NetworkEnv)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }
                                    if (this.DicTargetInfo[key].Platform != targeting.Result.Data.Platform)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }

                                    // The region arrays are compared by length first, treating
                                    // null as length 0, and then element by element.
                                    if (Prilarix.Common.MyConvert.ToInt(this.DicTargetInfo[key].Region?.Length) != Prilarix.Common.MyConvert.ToInt(targeting.Result.Data.Region?.Length))
                                    {
                                        ad.Tip = "";
                                        break;
                                    }
                                    else
                                    {
                                        // The lengths are equal here, so indexing both arrays is
                                        // in range.
                                        for (int i = 0; i < Prilarix.Common.MyConvert.ToInt(this.DicTargetInfo[key].Region?.Length); i++)
                                        {
                                            var v1 = this.DicTargetInfo[key].Region[i];
                                            var v2 = targeting.Result.Data.Region[i];
                                            if (v1 != v2)
                                            {
                                                ad.Tip = "";
                                                break;
                                            }

                                        }
                                    }

                                    // The remaining count, auto-targeting and audience fields are
                                    // checked the same way as the fields above.
                                    if (this.DicTargetInfo[key].Count != targeting.Result.Data.Count)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }

                                    if (this.DicTargetInfo[key].AutoTargeting != targeting.Result.Data.AutoTargeting)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }

                                    if (this.DicTargetInfo[key].AudiencesExceptCount != targeting.Result.Data.AudiencesExceptCount)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }

                                    if (this.DicTargetInfo[key].AudiencesCount != targeting.Result.Data.AudiencesCount)
                                    {
                                        ad.Tip = "";
                                        break;
                                    }
                                }
                            }

                        }
                        // The accepted targeting is cached for GetValue regardless of the
                        // comparison result.
                        this.DicTargetInfo[key] = targeting.Result.Data;
                        JwListView_Account.ItemsSource = this.sourceList;
                    }            
                }

            }
            catch (Exception exp)
            {
                Logger.WSLOG.Error(string.Empty, exp);
            }
        }
        #endregion 事件
        #region 方法
        /// <summary>
        /// Shows or hides the Loading overlay; it can be called from any thread because the change
        /// is marshalled through InvokeHelper.
        /// </summary>
        private void SetDialogVisibleAsync(bool aValue)
        {
            try
            {
                InvokeHelper.Invoke(new Action(() =>
                {
                    Loading.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
                }));
            }
            catch (Exception exception)
            {
                Logger.WSLOG.Error(string.Empty, exception);
            }
        }
        #endregion 方法
        #region 结果设置 IResultFilter
        /// <summary>
        /// Holder that GetValue fills with Success or Fail on each call.
        /// </summary>
        public Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<PlanEdit>>>();
        /// <summary>
        /// 弹窗的返回值
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup's return value is produced by GetValue, so confirming the dialog builds
            // the PlanEdit list from the current cache.
            return GetValue();
        }

        /// <summary>
        /// Turns each cached account targeting into a single-item PlanEdit list keyed by account
        /// id, and logs a tracking click each time it runs.
        /// </summary>
        public Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {
            // The tracking click is sent before the try block, so it is logged even when building
            // the result fails.
            TrackingManager.ClickAsync(ETrackCode.按钮事件, 1014001, "点击批量调整中的编辑定向按钮", "新计划");
            try
            {
                // The delivery mode comes from the group box key rather than from the
                // eDeliveryMode field; a key that does not convert gives mode 0.
                var deliveryMode = JwGroupBox_DeliveryMode.GetSelectedKey().ToString();
                List<SelectedIndex<PlanEdit>> data = new List<SelectedIndex<PlanEdit>>();
                foreach (var item in DicTargetInfo)
                {
                    // A fresh ModulePlanEditItem supplies every PlanEdit field except Targetings
                    // and DeliveryMode, which come from the cache and the group box.
                    var model = new ModulePlanEditItem();
                    model.Targetings = new List<Targeting>()
                    {
                        item.Value,
                    };
                    // The item's single bid type becomes the one entry in Bids.
                    var bidType = model.BidType;
                    var v4 = new PlanEdit
                    {
                        Bids = new BidType[]
            {
                bidType,
            },
                        Budget = model.Budget,
                        ChargeType = new EChargeType?(model.ChargeType),
                        Delivery = new EDelivery?(model.Delivery),
                        DeliveryMode = new EDeliveryMode?((EDeliveryMode)Prilarix.Common.MyConvert.ToInt(deliveryMode, 0)),
                        EnableAnxt = new bool?(model.enableAnxt),
                        Index = new int?(0),
                        OptTarget = new EOptTarget?(model.OptTarget),
                        Paused = model.Paused,
                        Schedule = model.Schedule,
                        Targetings = model.Targetings?.ToArray<Targeting>(),
                        TrackArgs = model.TrackArgs,
                        Type = new EObjectiveType?(model.Type),
                    };

                    // Each account gets its own SelectedIndex entry holding exactly one PlanEdit.
                    var value = new SelectedIndex<PlanEdit>(8, item.Key, new List<PlanEdit>() { v4 });
                    data.Add(value);
                }
                // An empty cache still gives a successful result with an empty list.
                return this.Result.Success(data); ;
            }
            catch (Exception ex)
            {
                Logger.WSLOG.Error(string.Empty, ex);
                // Any exception while building is logged and returned as a failed result instead
                // of being rethrown.
                return this.Result.Fail("系统异常");
            }
        }

        #endregion 结果设置 IResultFilter
        /// <summary>
        /// Loads existing edits into the cache and takes the optimisation target, objective type
        /// and delivery mode from the first entry.
        /// </summary>
        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {
            // Each entry's first PlanEdit and its first targeting become that account's cached
            // targeting; a repeated account id keeps the last one.
            foreach (var p in data)
            {
                //获取定向
                DicTargetInfo[p.accId] = p.keys[0].Targetings[0];

            }
            // These lines are outside the try block, so an empty list, an empty keys list, or a
            // null OptTarget or Type throws to the caller.
            eOptTarget = data[0].keys[0].OptTarget.Value;
            eObjType = data[0].keys[0].Type.Value;
            // A null delivery mode keeps the current field value instead of replacing it.
            eDeliveryMode = data[0].keys[0].DeliveryMode ?? eDeliveryMode;
            try
            {
                // The group box is changed only for the two known modes; any other value leaves
                // its selection as it was.
                if (data[0].keys[0].DeliveryMode == EDeliveryMode.指定定向)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 1;
                }
                else if (data[0].keys[0].DeliveryMode == EDeliveryMode.智能定向)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                Logger.WSLOG.Error(string.Empty, exp);
            }
        }


        #region 默认值
        /// <summary>
        /// 获取定向默认值
        /// </summary>
        /// <returns></returns>
        private Targeting GetDefaultInfo()
        {
            // Builds an unrestricted starting targeting whose platform keyword and platform both
            // depend on eObjType.
            Targeting info = new Targeting();

            //默认关键字配置
            string kWord = "";
            // kWord and pId always hold the same value, so platformKeyword and Platform match.
            string pId = "";

            //销售线索
            if (eObjType == EObjectiveType.销售线索)
            {
                // 销售线索 and 直播间推广 each set their own fixed value; any other objective type keeps
                // the empty string.
                pId = kWord = "-1";
            }

            //直播间推广
            if (eObjType == EObjectiveType.直播间推广)
            {
                pId = kWord = "-3";
            }

            //定向类型
            info.AudienceTargeting = EAudienceTargeting.不限;
            //地域定向
            info.AllRegion = ERegionType.不限;
            // Region lists are null rather than empty, which the length comparisons in
            // Button_Edit_Click treat as 0 elements.
            info.RegionPeople = null;
            info.Region = null;
            //地域关键词
            info.allRegionKeyword = 1;
            info.regionKeyword = null;
            //平台关键词
            info.platformKeyword = kWord;
            //性别
            info.Gender = EGender.不限;
            //年龄
            info.Age = "-1";
            //兴趣
            info.Interest = null;
            //关键词、URL、APP包名
            info.Word = null;
            info.Url = null;
            info.App = null;
            info.Appcategory = null;
            //网络环境
            info.NetworkEnv = "-1";
            // Interest, keyword, URL, app and intelligent targeting are left null, so only the
            // fields set above carry values.
            info.IntelliTargeting = null;
            //平台设置
            info.Platform = pId;

            return info;
        }
        #endregion 默认值
    }
}
