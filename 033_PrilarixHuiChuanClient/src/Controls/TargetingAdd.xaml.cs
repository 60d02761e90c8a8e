/*
 * A popup control for editing targeting settings for a batch of accounts, one account at a time,
 * and returning the whole set keyed by account id. SetSource drops stored entries for accounts no
 * longer present and seeds a default Targeting for new ones. It then builds the list rows, tagging
 * each row whose targeting equals the default. Clicking a row opens the search or moment targeting
 * editor, chosen by mEDeliveryMode and prefilled from GetTargeting, and writes the confirmed
 * result back into mTargeting. DefaultTargeting and CompareDefault both read mObjectiveType to
 * pick platform values, so SetObjectiveType must run before SetSource for seeding and tips to
 * match.
 */
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Prilarix.HuiChuan.Client.Controls.Target;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 添加消息推广 定向非默认提示
    /// </summary>
    public partial class TargetingAdd : UserControlPopup, IResultFilter<Dictionary<long, TargetingModel>>
    {
        /// <summary>
        /// These three fields drive which editor opens and which platform strings count as default;
        /// they change only through the setters below and the delivery-mode event.
        /// </summary>
        private EObjectiveType mObjectiveType = EObjectiveType.UserMessage;
        private EOptTarget mOptTarget = EOptTarget.AdGroupLevelData;
        private EDeliveryMode mEDeliveryMode = EDeliveryMode.Search;

        /// <summary>
        /// 帐户定向
        /// </summary>
        public ObservableCollection<ButtonModel> mListViewSource = new ObservableCollection<ButtonModel>();

        /// <summary>
        /// Targeting集合
        /// </summary>
        public Dictionary<long, TargetingModel> mTargeting = new Dictionary<long, TargetingModel>();

        /// <summary>
        /// 默认提示
        /// </summary>
        private static string mDefaultTip =  "默认";

        /// <summary>
        /// 搜索推广  定向非继承父设置折叠
        /// </summary>
        public bool mConvertFilterCollpased = true;
        /// <summary>
        /// 构造函数
        /// </summary>
        public TargetingAdd()
        {
            InitializeComponent();
            // Each instance subscribes to the shared delivery-mode event, so a mode change
            // anywhere resets this control's mode and wipes its stored targeting.
            TargetEvent.DeliveryModeChangedEvent += TargetEvent_DeliveryModeChangedEvent;
        }
        /// <summary>
        /// 结果
        /// </summary>
        public Result<Dictionary<long, TargetingModel>> Result { get; private set; } = new Result<Dictionary<long, TargetingModel>>();

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取返回数据
        /// </summary>
        /// <returns></returns>
        public Result<Dictionary<long, TargetingModel>> GetValue()
        {
            // The click is tracked on every call, including calls that come through ResultFilter,
            // and before the result is built.
            TrackingManager.ClickAsync(ETrackCode.CC_UserMessage_TargetingAdd, 1014001L, "搜索编辑页-批量修改定向设置",
                "搜索编辑页-批量修改定向设置-确定");

            try
            {
                // Hands mTargeting itself to Result.Success; the result has no entries for
                // accounts that were never given a source.
                return Result.Success(mTargeting);
            }
            catch (Exception ex)
            {
                Log4.AddLogErrorFormat("获取定向数据失败：{0}", ex);
                return Result.Fail("获取定向数据失败");
            }
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="aDatas"></param>
        public void SetValue(Dictionary<long, TargetingModel> aDatas)
        {
            // A null or empty input leaves the stored entries unchanged.
            if (aDatas == null || aDatas.Count == 0)
            {
                return;
            }

            foreach (KeyValuePair<long, TargetingModel> pair in aDatas)
            {
                // Null values are skipped, so an existing entry under that key survives; any other
                // value overwrites by key, merging into what is already stored.
                if (pair.Value == null)
                {
                    continue;
                }

                mTargeting[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// 设置按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is JwButton tButton))
                {
                    return;
                }

                // The button's Tag carries the account id; an unparsable tag converts to the
                // fallback 0, which is treated as no account.
                var mAccID = Prilarix.Common.MyConvert.ToLong(tButton.Tag, 0);
                if (mAccID == 0)
                {
                    return;
                }

                // First throws when no row has this id, which lands in the catch block below and
                // is only logged.
                var item = mListViewSource.First(a => a.AccID == mAccID);
                if (item == null)
                {
                    return;
                }

                // Only Search and Moment open an editor; any other delivery mode makes the click
                // do nothing.
                switch (mEDeliveryMode)
                {
                    case EDeliveryMode.Search:
                        var searTaegetCreateControl = new SearTaegetCreateControl()
                        {
                            MinHeight = 300, MaxHeight = 600, Width = 500,
                        };
                        // The search editor hides its auto-targeting and keyword sections, and
                        // relabels the region group box.
                        searTaegetCreateControl.AutoTargeting.Visibility = Visibility.Collapsed;
                        searTaegetCreateControl.FUnKeyWord.Visibility = Visibility.Collapsed;
                        searTaegetCreateControl.RegionsKeyWord.JwGroupBox_Regions.ItemsText = "投放地区时需以下条件同时满足";
                        searTaegetCreateControl.SetAccID(mAccID);
                        // Prefills with the stored targeting for this account, or a fresh default
                        // when none is stored.
                        searTaegetCreateControl.SetValue(GetTargeting(mAccID));
                        // For objectives other than UserMessage the platform group is disabled, so
                        // the platform keeps the value it was prefilled with.
                        if (mObjectiveType != EObjectiveType.UserMessage)
                        {
                            searTaegetCreateControl.PlatformKeyWord.JwGroupBox_Plaform.IsEnabled = false;
                        }

                        // The dialog returns true only on confirm; on cancel both mTargeting and
                        // the row tip stay as they were.
                        if (ShellWindow.PopupShowDialog("定向设置",
                                searTaegetCreateControl, Window.GetWindow(this)))
                        {
                            // A null result shows a message and returns before storing, so the
                            // previous targeting for this account is kept.
                            if (searTaegetCreateControl.Result.Data == null)
                            {
                                GlobalUtils.ShowBox("获取定向值失败,请检查界面数据", "提示");
                                return;
                            }

                            // The search branch stores both the targeting and the negative words,
                            // whereas the moment branch stores targeting only.
                            var targetingModel = new TargetingModel();
                            targetingModel.Targeting = searTaegetCreateControl.GetValue().Data;
                            targetingModel.Negative = searTaegetCreateControl.GetNegative();
                            mTargeting[mAccID] = targetingModel;

                            // The tip is only ever cleared here; editing back to default values
                            // leaves it empty until SetListViewSource rebuilds the rows.
                            if (!CompareDefault(targetingModel))
                            {
                                item.Tip = "";
                            }
                        }

                        break;
                    case EDeliveryMode.Moment:
                        var mTargetControl = new Target.TargetControl()
                        {
                            MinHeight = 550,
                            MaxHeight = 650,
                            Width = 500,
                        };
                        mTargetControl.Control_TargetCreate.AutoTargeting.Visibility = Visibility.Collapsed;
                        mTargetControl.SetAccountID(mAccID, mObjectiveType, mOptTarget);
                        mTargetControl.SetValue(GetTargeting(mAccID));
                        // Passes the shared collapse flag so the moment editor shows or hides its
                        // convert-filter section.
                        mTargetControl.CollpasedConvertFilter(mConvertFilterCollpased);
                        if (mObjectiveType != EObjectiveType.UserMessage)
                        {
                            mTargetControl.Control_TargetCreate.Platform.JwGroupBox_Plaform.IsEnabled = false;
                        }

                        if (ShellWindow.PopupShowDialog("定向设置"
                                , mTargetControl, Window.GetWindow(this)))
                        {
                            if (mTargetControl.Result.Data == null)
                            {
                                GlobalUtils.ShowBox("获取定向值失败,请检查界面数据", "提示");
                                return;
                            }

                            // Negative stays null here, which CompareDefault always counts as
                            // default for the negative-word part.
                            mTargeting[mAccID] = new TargetingModel() { Targeting = mTargetControl.GetValue().Data };

                            if (!CompareDefault(mTargeting[mAccID]))
                            {
                                item.Tip = "";
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                Log4.AddLogErrorFormat("弹出定向设置框失败：{0}", ex);
            }
        }

        /// <summary>
        /// 传递修改类型
        /// </summary>
        /// <param name="a"></param>
        private void TargetEvent_DeliveryModeChangedEvent(EDeliveryMode a)
        {
            mEDeliveryMode = a;
            // Clearing does not rebuild the rows or their tips; afterwards GetTargeting falls back
            // to DefaultTargeting for every account.
            mTargeting.Clear();
        }

        /// <summary>
        /// 设置源
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private ButtonModel ListViewSetItemSource(AccItem a, string b)
        {
            // One row per account, carrying its id, name and tip text.
            return new ButtonModel()
            {
                AccID = a.Aid,
                AccName = a.AName,
                Tip = b
            };
        }

        /// <summary>
        /// 获取定向
        /// </summary>
        /// <param name="aAccID"></param>
        /// <returns></returns>
        private Targeting GetTargeting(long aAccID)
        {
            // TryGetValue leaves model null when the id is missing, which selects the default path
            // below.
            mTargeting.TryGetValue(aAccID, out var model);
            if (model != null)
            {
                return model.Targeting;
            }

            return DefaultTargeting();
        }

        /// <summary>
        /// 获取默认的Targeting
        /// </summary>
        /// <returns></returns>
        private Targeting DefaultTargeting()
        {
            // Each call builds a new instance, so seeded accounts never share one Targeting object
            // that an edit could change for all of them.
            var targeting = new Targeting();

            // The platform strings depend on the objective: LiveMarketing gives
            // league_platform_default, Shopping gives eshop_platform_default, and any other
            // objective keeps platform_none. CompareDefault repeats this same choice.
            string mPlatformKeyWord = "platform_none";
            string mPlatform = "platform_none";
            if (mObjectiveType == EObjectiveType.LiveMarketing)
            {
                mPlatform = "league_platform_default";
                mPlatformKeyWord = "league_platform_default";
            }

            if (mObjectiveType == EObjectiveType.Shopping)
            {
                mPlatform = "eshop_platform_default";
                mPlatformKeyWord = "eshop_platform_default";
            }

            targeting.AudienceTargeting = EAudienceTargeting.None;
            targeting.AllRegion = ERegionType.All;
            targeting.RegionPeople = null;
            targeting.Region = null;
            // allRegionKeyword is set to 1 alongside AllRegion All; CompareDefault checks the same
            // value, except in Moment mode.
            targeting.allRegionKeyword = 1;
            targeting.regionKeyword = null;
            targeting.platformKeyword = mPlatformKeyWord;
            targeting.Gender = EGender.All;
            targeting.Age = "age_all";
            targeting.Interest = null;
            targeting.Word = null;
            targeting.Url = null;
            targeting.App = null;
            targeting.Appcategory = null;
            targeting.NetworkEnv = "unlimited";
            targeting.IntelliTargeting = null;
            targeting.Platform = mPlatform;

            return targeting;
        }

        /// <summary>
        /// 清理源
        /// </summary>
        public void ClearSource()
        {
            // Empties both the rows and the stored targeting, so the next SetSource seeds every
            // account with defaults.
            mListViewSource.Clear();
            mTargeting.Clear();
        }
        /// <summary>
        /// 设置源
        /// </summary>
        /// <param name="aSource"></param>
        public void SetSource(List<AccItem> aSource)
        {
            try
            {
                // Ids are collected first and removed afterwards, because removing from a
                // dictionary while enumerating its Keys throws.
                var mRemoves = new List<long>();
                foreach (long item in mTargeting.Keys)
                {
                    // A null aSource throws here, and the catch below only logs it, leaving
                    // mTargeting unchanged.
                    if (aSource.Find(a => a.Aid == item) == null)
                    {
                        mRemoves.Add(item);
                    }
                }

                foreach (var a in mRemoves)
                {
                    mTargeting.Remove(a);
                }

                // Rows are built before defaults are seeded; accounts without a stored entry get a
                // null model in SetListViewSource and so still show the default tip.
                SetListViewSource(aSource);
                foreach (var add in aSource)
                {
                    if (!mTargeting.ContainsKey(add.Aid))
                    {
                        // Existing entries are kept, so edits made earlier survive a later
                        // SetSource as long as that account is still in the source.
                        mTargeting[add.Aid] = new TargetingModel() { Targeting = DefaultTargeting() };
                    }
                }
            }
            catch (Exception ex)
            {
                Log4.AddLogErrorFormat("批量添加消息推广--定向--设置源失败:{0}", ex);
            }
        }

        /// <summary>
        /// 设置ListView源
        /// </summary>
        /// <param name="aSource"></param>
        private void SetListViewSource(List<AccItem> aSource)
        {
            mListViewSource.Clear();
            foreach (var item in aSource)
            {
                var tip = "";
                var model = new TargetingModel();
                // TryGetValue overwrites model with null when the id is missing, so the
                // TargetingModel created above is discarded in that case.
                mTargeting.TryGetValue(item.Aid, out model);
                if (model == null || CompareDefault(model))
                {
                    tip = mDefaultTip;
                }
                mListViewSource.Add(ListViewSetItemSource(item, tip));
            }

            // The grid is rebound to the same collection on every rebuild.
            JwListView_Account.ItemsSource = mListViewSource;
        }

        /// <summary>
        /// 传递推广列表类型
        /// </summary>
        /// <param name="objectiveType"></param>
        public void SetObjectiveType(EObjectiveType objectiveType)
        {
            mObjectiveType = objectiveType;
        }

        /// <summary>
        /// 设置优化目标
        /// </summary>
        public void SetOptTarget(EOptTarget optTarget)
        {
            mOptTarget = optTarget;
        }

 
        /// <summary>
        /// 传递推广类型
        /// </summary>
        /// <param name="eDeliveryMode"></param>
        public void SetDeliveryMode(EDeliveryMode eDeliveryMode)
        {
            mEDeliveryMode = eDeliveryMode;
        }

        /// <summary>
        /// 与默认值比较
        /// </summary>
        /// <param name="targetingModel"></param>
        /// <returns></returns>
        public bool CompareDefault(TargetingModel targetingModel)
        {
            // The model counts as default only when its negative words are null and its targeting
            // matches, field by field, what DefaultTargeting produces for the current objective
            // and mode.
            bool result = false;
            bool negativeDefault = false;
            bool targetingDefault = false;
            
            string mPlatformKeyWord = "platform_none";
            string mPlatform = "platform_none";
            if (mObjectiveType == EObjectiveType.LiveMarketing)
            {
                mPlatform = "league_platform_default";
                mPlatformKeyWord = "league_platform_default";
            }

            if (mObjectiveType == EObjectiveType.Shopping)
            {
                mPlatform = "eshop_platform_default";
                mPlatformKeyWord = "eshop_platform_default";
            }

            // Any non-null Negative object makes the result false, whatever it contains.
            if (targetingModel.Negative == null)
            {
                negativeDefault = true;
            }

            // Each flag checks one field against the value DefaultTargeting sets; a null Targeting
            // throws here and is not caught in this method.
            var p1 = targetingModel.Targeting.AudienceTargeting == EAudienceTargeting.None;
            var p2 = targetingModel.Targeting.AllRegion == ERegionType.All;
            var p3 = targetingModel.Targeting.RegionPeople == null;
            var p4 = targetingModel.Targeting.Region == null;
            var p5 = targetingModel.Targeting.allRegionKeyword == 1;
            var p6 = targetingModel.Targeting.regionKeyword == null;
            var p7 = targetingModel.Targeting.platformKeyword == mPlatformKeyWord;
            var p8 = targetingModel.Targeting.Gender == EGender.All;
            var p9 = targetingModel.Targeting.Age == "age_all";
            var p10 = targetingModel.Targeting.Interest == null;
            var p11 = targetingModel.Targeting.Word == null;
            var p12 = targetingModel.Targeting.Url == null;
            var p13 = targetingModel.Targeting.App == null;
            var p14 = targetingModel.Targeting.Appcategory == null;
            var p15 = targetingModel.Targeting.NetworkEnv == "unlimited";
            var p16 = targetingModel.Targeting.IntelliTargeting == null;
            var p17 = targetingModel.Targeting.Platform == mPlatform;

            // In Moment mode allRegionKeyword and platformKeyword are ignored. For example, a
            // moment targeting with platformKeyword null and every other field at its default
            // still compares as default.
            if (mEDeliveryMode == EDeliveryMode.Moment)
            {
                p5 = true;
                p7 = true;
            }

            // All seventeen field checks must hold for the targeting part to be default.
            if (p1 && p2 && p3 && p4 && p5 && p6 && p7 && p8 && p9 && p10 && p11 && p12 && p13 && p14 && p15 &&
                p16 && p17)
            {
                targetingDefault = true;
            }

            if (negativeDefault && targetingDefault)
            {
                result = true;
            }

            return result;
        }
    }

    /// <summary>
    /// 标签定向数据
    /// </summary>
    public class TargetingModel
    {
        /// <summary>
        /// 定向
        /// </summary>
        public Targeting Targeting { set; get; }

        /// <summary>
        /// 否定词数据
        /// </summary>
        public NegativeWordsEditModel Negative { set; get; }
    }
}
