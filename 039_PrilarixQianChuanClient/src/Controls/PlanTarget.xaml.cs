/*
 * Collects and restores the audience targeting of a QianChuan plan through a set of child editor
 * controls: regions, gender, age, interests and actions, fan behaviors, platform, network, crowd
 * packages and auto extension. GetValue reads each child in a fixed order, stops at the first
 * child whose result is not Success, and assembles one AudienceItem; ResultFilter hands that
 * result to the popup. SetValue(AudienceItem) loads an existing audience, switches to edit mode
 * and keeps the item, so sections hidden in edit mode are copied back unchanged. SetValue(int) and
 * the scene and goal properties decide which sections are shown and read, so _MarketingScene must
 * be set before either is used.
 */
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using EResult = Prilarix.QianChuan.Client.Controls.Models.ResultState;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// PlanTarget.xaml 的交互逻辑
    /// </summary>
    public partial class PlanTarget : UserControlPopup, IResultFilter<SDK.Feed.Qianchuan.AudienceItem>
    {
        /// <summary>
        /// Set to true by SetValue(AudienceItem); while true, GetValue copies the interest and
        /// fan-behavior fields from _editAudience instead of reading their controls.
        /// </summary>
        public bool IsEdit { get; set; } = false;

        /// <summary>
        /// Marketing goal stored by SetValue(int); compared with OpenDirectLive to hide the network
        /// section and to clear Ac.
        /// </summary>
        public int? _MarketingGoal { get; set; }

        /// <summary>
        /// Campaign scene, compared against the UsableNormal and Live casts; starts at 0, and only
        /// UsableNormal makes GetValue read interests, fan behaviors, crowds and auto extension.
        /// </summary>
        public int? _MarketingScene { get; set; } = 0;

        /// <summary>
        /// Account id handed to the Audiences control inside SetValue(AudienceItem), so it must be
        /// assigned before that call.
        /// </summary>
        public long _AccountId { get; set; }

        /// <summary>
        /// Audience loaded by SetValue(AudienceItem) and the source of the fields copied back in
        /// edit mode; until then it is an empty item.
        /// </summary>
        private SDK.Feed.Qianchuan.AudienceItem _editAudience = new SDK.Feed.Qianchuan.AudienceItem();

        public PlanTarget()
        {
            // Creates the XAML child controls (Regions, Gender, Age and the rest) that every other
            // method reads or writes.
            InitializeComponent();
        }

        /// <summary>
        /// 最终结果
        /// </summary>
        public Result<SDK.Feed.Qianchuan.AudienceItem> Result { get; private set; } = new Result<SDK.Feed.Qianchuan.AudienceItem>();

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<SDK.Feed.Qianchuan.AudienceItem> GetValue()
        {
            // A fresh item on each call; fields of sections that are skipped stay as the
            // constructor leaves them.
            var t = new SDK.Feed.Qianchuan.AudienceItem();
            var regionValue = Regions.GetValue();
            if (regionValue.State != EResult.Success)
            {
                // Each check returns only the first failure message, and no later section is read
                // once one fails.
                return Result.Fail(regionValue.Fails[0].Message);
            }
            t.District = regionValue.Data.RegionType;
            t.City = regionValue.Data.Region;
            //2022-4-30 新增定向参数：位置类型
            t.LocationType = regionValue.Data.LocationType;
            var genderValue = Gender.GetValue();
            if (genderValue.State != EResult.Success)
            {
                return Result.Fail(genderValue.Fails[0].Message);
            }
            t.Gender = genderValue.Data;
            var ageValue = Age.GetValue();
            if (ageValue.State != EResult.Success)
            {
                return Result.Fail(ageValue.Fails[0].Message);
            }
            t.Age = ageValue.Data.ToArray();
            // Interest and action targeting exists only for the UsableNormal scene; for other
            // scenes these fields are not touched.
            if (_MarketingScene == (int)SDK.Feed.Qianchuan.ECampaignScene.UsableNormal)
            {
                if (!IsEdit)
                {
                    // In edit mode this box is hidden, so only a new audience reads the
                    // InterestAction control.
                    var i18Value = InterestAction.GetValue();
                    if (i18Value.State != EResult.Success)
                    {
                        return Result.Fail(i18Value.Fails[0].Message);
                    }
                 
                    // InterestPackage maps to no smart type (null); any other choice is sent as
                    // the smart type and may be replaced by EquipAuto below.
                    t.SmartInterestAction = i18Value.Data.ActionInterestType == SDK.Feed.Qianchuan.EActionInterestType.InterestPackage ? null : i18Value.Data.ActionInterestType;
                    if (i18Value.Data.ActionInterestType == SDK.Feed.Qianchuan.EActionInterestType.IndividuationDirectmail || i18Value.Data.ActionInterestType == SDK.Feed.Qianchuan.EActionInterestType.InterestAction
                        )
                    {
                        // Both lists must be non-null and empty to count as nothing chosen: with
                        // ?. a null list gives null, which does not equal 0, so it falls into the
                        // else branch. Example: 0 categories and 0 keywords gives EquipAuto with
                        // no explicit actions or interests.
                        if (i18Value.Data.Action.CategoryItems?.Count == 0 && i18Value.Data.Action.KeywordItems?.Count == 0)
                        {
                            //未选择自动填充 自动补充
                            t.SmartInterestAction = SDK.Feed.Qianchuan.EActionInterestType.EquipAuto;
                        }
                        else
                        {
                            // Without action data, empty arrays and an empty keyword dictionary
                            // are sent rather than nulls.
                            if (i18Value.Data.Action != null)
                            {
                                //兴趣行为属性
                                t.Actions = new SDK.Feed.Qianchuan.ActionItem()
                                {
                                    //场景
                                    ActionScene = i18Value.Data.Action.ActionScenes?.ToArray(),
                                    //时间范围
                                    ActionDays = i18Value.Data.Action.ActionDays,
                                    //行为类目
                                    ActionCategories = i18Value.Data.Action.CategoryItems?.ToArray(),
                                    //行为关键词 直接取全 不然会报错
                                    ActionWords = i18Value.Data.Action.KeywordItems
                                };
                            }
                            else
                            {
                                //兴趣行为属性
                                t.Actions = new SDK.Feed.Qianchuan.ActionItem()
                                {
                                    //行为类目
                                    ActionCategories = new List<long>().ToArray(),
                                    //时间范围
                                    ActionDays = null,
                                    //场景
                                    ActionScene = new List<SDK.Feed.Qianchuan.EActionScene>().ToArray(),
                                    //行为关键词 直接取全 不然会报错
                                    ActionWords = new Dictionary<long, string>()
                                };
                            }

                            // Missing interest data likewise becomes empty category and keyword
                            // arrays.
                            if (i18Value.Data.Interest != null)
                            {
                                //兴趣类目ID
                                t.InterestCategories = i18Value.Data.Interest.CategoryItems?.ToArray();
                                //兴趣关键词ID列表,注意：参数值=兴趣关键词ID1,兴趣关键词ID2…
                                if (i18Value.Data.Interest.KeywordItems != null)
                                {
                                    // IDs and names come from the same dictionary, so
                                    // InterestWords and InterestWordsName line up index by index.
                                    t.InterestWords = i18Value.Data.Interest.KeywordItems?.Keys.ToArray();
                                    t.InterestWordsName = i18Value.Data.Interest.KeywordItems?.Values.ToArray();
                                }
                            }
                            else
                            {
                                //兴趣类目ID
                                t.InterestCategories = new List<long>().ToArray();
                                //兴趣关键词ID列表,注意：参数值=兴趣关键词ID1,兴趣关键词ID2…
                                t.InterestWords = new long[0];
                            }
                        }
               
                    }
                    else
                    {
                       // EquipAuto clears actions and interests to empty collections;
                       // InterestPackage reaches neither branch and leaves them unset.
                       if (i18Value.Data.ActionInterestType == SDK.Feed.Qianchuan.EActionInterestType.EquipAuto)
                        {
                            //兴趣行为属性
                            t.Actions = new SDK.Feed.Qianchuan.ActionItem()
                            {
                                //行为类目
                                ActionCategories = new List<long>().ToArray(),
                                //时间范围
                                ActionDays = null,
                                //场景
                                ActionScene = new List<SDK.Feed.Qianchuan.EActionScene>().ToArray(),
                                //行为关键词 直接取全 不然会报错
                                ActionWords = new Dictionary<long, string>()
                            };
                            //兴趣类目ID
                            t.InterestCategories = new List<long>().ToArray();
                            //兴趣关键词ID列表,注意：参数值=兴趣关键词ID1,兴趣关键词ID2…
                            t.InterestWords = new long[0];
                        }
                    }
                }
                else
                {
                    // Edit mode copies the smart type, actions, interest categories and interest
                    // words stored by SetValue(AudienceItem).
                    t.SmartInterestAction = _editAudience.SmartInterestAction;
                    t.Actions = _editAudience.Actions;
                    t.InterestCategories = _editAudience.InterestCategories;
                    t.InterestWords = _editAudience.InterestWords;
                }
            }
            // Fan-behavior targeting is likewise limited to UsableNormal and is taken from the
            // stored item in edit mode.
            if (_MarketingScene == (int)SDK.Feed.Qianchuan.ECampaignScene.UsableNormal)
            {
                if (!IsEdit)
                {
                    var m = AwemeFanSelect.GetValue();
                    if (m.State != EResult.Success)
                    {
                        return Result.Fail(m.Fails[0].Message);
                    }
                    // A null result leaves every fan field unset.
                    if (m.Data != null)
                    {
                        //行为数据
                        t.AwemeFanBehaviors = m.Data.AwemeFanBehaviors?.ToArray();
                        // Days are dropped when Add is the only behavior: [Add] sends null days,
                        // while [Add, another] keeps AwemeFanDays.
                        if (m.Data.AwemeFanBehaviors != null
                            && m.Data.AwemeFanBehaviors.Count == 1
                            && m.Data.AwemeFanBehaviors.First() == SDK.Feed.Qianchuan.EBehaviors.Add)
                        {
                            t.AwemeFanBehaviorsDays = null;
                        }
                        else
                        {
                            t.AwemeFanBehaviorsDays = m.Data.AwemeFanDays;
                        }
                        //特定视频观看人群类目
                        t.AwemeFanCategories = m.Data.CategoryItems?.ToArray();
                        if (m.Data.TalentItems != null)
                        {
                            // Keys become account IDs and values their names, in the same order.
                            t.AwemeFanAccounts = m.Data.TalentItems?.Select(a => a.Key).ToArray();
                            t.AwemeFanAccountsName = m.Data.TalentItems?.Select(a => a.Value).ToArray();
                        }
                    }
                }
                else
                {
                    // Edit mode copies the stored behaviors, days, categories and accounts.
                    t.AwemeFanBehaviors = _editAudience.AwemeFanBehaviors;
                    t.AwemeFanBehaviorsDays = _editAudience.AwemeFanBehaviorsDays;
                    t.AwemeFanCategories = _editAudience.AwemeFanCategories;
                    t.AwemeFanAccounts = _editAudience.AwemeFanAccounts;
                }
            }
            // Platform and network are read for every scene.
            var platformValue = Platform.GetValue();
            if (platformValue.State != EResult.Success)
            {
                return Result.Fail(platformValue.Fails[0].Message);
            }
            t.Platform = platformValue.Data?.ToArray();
            var netValue = Net.GetValue();
            if (netValue.State != EResult.Success)
            {
                return Result.Fail(netValue.Fails[0].Message);
            }
            List<SDK.Feed.Qianchuan.ENetType> enetList = new List<SDK.Feed.Qianchuan.ENetType>();
            // A null network selection leaves Ac unset; otherwise every chosen type is copied into
            // Ac.
            if (netValue.Data != null)
            {
                foreach (var item in netValue.Data)
                {
                    enetList.Add(item);
                }
                //网络环境设置
                t.Ac = enetList.ToArray();
            }

            if (_MarketingScene == (int)SDK.Feed.Qianchuan.ECampaignScene.Live)
            {
                if (_MarketingGoal == (int)SDK.Feed.Qianchuan.EMarketingGoal.OpenDirectLive)
                {
                    // Live with OpenDirectLive always sends no network setting, matching
                    // SetValue(int), which hides the Net box for that goal.
                    t.Ac = null;
                }
            }
            // Crowd packages are read even in edit mode, since SetValue(AudienceItem) loads this
            // control: included IDs go to RetargetingTagsInclude and excluded ones to
            // RetargetingTagsExclude.
            if (_MarketingScene == (int)SDK.Feed.Qianchuan.ECampaignScene.UsableNormal)
            {
                var b = Audiences.GetValue();
                if (b.State != EResult.Success)
                {
                    return Result.Fail(b.Fails[0].Message);
                }
                t.RetargetingTagsInclude = b.Data.CrowdIDs.ToArray();
                t.RetargetingTagsExclude = b.Data.ExceptIDs.ToArray();
            }
            if (_MarketingScene == (int)SDK.Feed.Qianchuan.ECampaignScene.UsableNormal)
            {
                // Auto extension is also read from its control in both modes.
                var c = AutoExtend.GetValue();
                if (c.State != EResult.Success)
                {
                    return Result.Fail(c.Fails[0].Message);
                }
                t.AutoExtendEnabled = c.Data.AutoExtendEnabled;
                t.AutoExtendTargets = c.Data.AutoExtendTarget?.ToArray();
            }
            return Result.Success(t);
        }

        /// <summary>
        /// 过滤视图
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup's filter hook reuses GetValue, so a failing child surfaces as this failed
            // result.
            return GetValue();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(SDK.Feed.Qianchuan.AudienceItem data)
        {
            // Edit mode must be on before GetValue runs, so the hidden interest and fan sections
            // come from the stored item.
            IsEdit = true;
            _editAudience = data;
            // Each City entry is passed through MyConvert.ToInt with 0 as its second argument to
            // fill the integer Region array.
            Regions.SetValue(new TargetRegionData()
            {
                RegionType = data.District,
                Region = data.City?.Select(a => MyConvert.ToInt(a, 0)).ToArray(),
                //2022-4-28 位置类型
                LocationType = data.LocationType == null ? null : data.LocationType,
            });
            // A null gender loads as All.
            Gender.SetValue(data.Gender == null ? SDK.Feed.Qianchuan.EGender.All : data.Gender.Value);
            Age.SetValue(data.Age?.ToList());
            // These two sections are hidden rather than loaded; a later SetValue(int) call with a
            // non-Live scene shows them again, while GetValue keeps using the stored values
            // because IsEdit stays true.
            JwGroupBox_InterestAction.Visibility = Visibility.Collapsed;
            JwGroupBox_AwemeFanSelect.Visibility = Visibility.Collapsed;
            Platform.SetValue(data.Platform?.ToList());
            Net.SetValue(data.Ac?.ToList());
            var audData = new TargetAudiencesData()
            {
                CrowdIDs = data.RetargetingTagsInclude?.ToList(),
                ExceptIDs = data.RetargetingTagsExclude?.ToList()
            };
            // The account id is given to Audiences before its data, taken from _AccountId.
            Audiences.mAccId = _AccountId;
            Audiences.SetValue(audData);

            // A null AutoExtendEnabled loads as false through GetValueOrDefault.
            var autoExtendData = new CanOpenAudience()
            {
                AutoExtendEnabled = data.AutoExtendEnabled.GetValueOrDefault(),
            };
            // Targets are copied only when present; otherwise AutoExtendTarget is left as the new
            // object has it.
            if (data.AutoExtendTargets != null)
            {
                var autoExtendTargets = new List<SDK.Feed.Qianchuan.EAutoExtendTargets>();
                foreach (var T in data.AutoExtendTargets)
                {
                    autoExtendTargets.Add(T);
                }
                autoExtendData.AutoExtendTarget = autoExtendTargets;
            }
            AutoExtend.SetValue(autoExtendData);
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="mMarketingGoal"></param>
        public void SetValue(int mMarketingGoal)
        {
            _MarketingGoal = mMarketingGoal;
            // Visibility depends on _MarketingScene, so the scene must be set before this call.
            if (_MarketingScene == (int)SDK.Feed.Qianchuan.ECampaignScene.Live)
            {
                JwGroupBox_InterestAction.Visibility = Visibility.Collapsed;
                JwGroupBox_AwemeFanSelect.Visibility = Visibility.Collapsed;
                JwGroupBox_Audiences.Visibility = Visibility.Collapsed;
                JwGroupBox_AutoExtend.Visibility = Visibility.Collapsed;
                // Under Live the network box is hidden only for OpenDirectLive, the same case in
                // which GetValue sends Ac as null.
                JwGroupBox_Net.Visibility = _MarketingGoal == (int)SDK.Feed.Qianchuan.EMarketingGoal.OpenDirectLive ? Visibility.Collapsed : Visibility.Visible;
                // The region hint reads unrestricted (nationwide) for Live and required for every
                // other scene.
                Regions.JwGroupBox_Regions.ItemsText = "不限（全国）";
            }
            else
            {
                JwGroupBox_InterestAction.Visibility = Visibility.Visible;
                JwGroupBox_AwemeFanSelect.Visibility = Visibility.Visible;
                JwGroupBox_Audiences.Visibility = Visibility.Visible;
                JwGroupBox_AutoExtend.Visibility = Visibility.Visible;
                Regions.JwGroupBox_Regions.ItemsText = "必填";
            }
        }

        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="accId"></param>
        public void SetAccountItem(long accId)
        {
            // Passes the same account to the fan, interest and crowd controls; Audiences also
            // receives mAccId from _AccountId in SetValue(AudienceItem).
            AwemeFanSelect.SetAccountId(accId);
            InterestAction.SetAccountId(accId);
            Audiences.SetAccountId(accId);
        }
    }
}
