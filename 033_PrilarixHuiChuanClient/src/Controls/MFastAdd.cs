/*
 * Holds one editable grid row that bundles a group, a plan and its ideas. It keeps both the text
 * cells shown in the grid and the edit objects (Group, Plan and the idea collections) that Verify
 * inspects. A row can be filled from a CSV record by header name, cloned with Copy, or overwritten
 * from another row with SetMemItem; in each case ConvertInfo and every idea entry go through their
 * own Copy or CopyNew call instead of being assigned directly. Verify applies the group, plan,
 * targeting, bid, schedule and idea rules in a fixed order and reports the first failure through
 * SetStatus, which hands the Status and VStatus update to InvokeHelper.BeginInvoke at
 * ApplicationIdle priority. The grid reads cells by property name through GetColumnValue and
 * identifies the row through GetKey.
 */
using Prilarix.Control;
using CsvHelper;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.HuiChuan.Valid;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.ExControl;
using System.Windows.Threading;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Grid row item: most string properties raise NotifyPropertyChanged so bound cells refresh,
    /// while Plan, Group, the idea lists, ConvertInfo and a few enum or id properties are plain
    /// stores that raise nothing and must be set before Verify runs.
    /// </summary>
    public class MFastAdd : ExGridMemItem
    {
        /// <summary>
        /// Parameterless constructor used by Copy; every field keeps its default, except that Tag
        /// gets a new value and both idea lists start as empty lists, so Add calls on them work at
        /// once.
        /// </summary>
        public MFastAdd()
        {
        }
        /// <summary>
        /// Fills the row from the current CSV record by header name, writing the backing fields
        /// directly, so no NotifyPropertyChanged fires during construction. Only string cells are
        /// read; Plan, Group, the idea lists' contents, IdeaType and the other typed properties are
        /// not touched and must be filled in afterwards before Verify can be used.
        /// </summary>
        public MFastAdd(CsvReader reader)
        {
            // Each TryGetField returns false for a header that the record lacks and leaves the out
            // field at its default (null for string), so a file missing some columns still builds
            // a row with those cells empty.
            try
            {
                // Headers run "A" through "Z", then "AA" through "BV", in the order shown;
                // renaming a header in the file means changing the matching string here, because
                // lookup is by header name and not by position.
                reader.TryGetField<string>("A", out this.accountId);
                reader.TryGetField<string>("B", out this.accName);
                reader.TryGetField<string>("C", out this.groupName);
                reader.TryGetField<string>("D", out this.deliveryMode);
                reader.TryGetField<string>("E", out this.objective);
                reader.TryGetField<string>("F", out this.groupBudget);
                reader.TryGetField<string>("G", out this.groupPause);
                reader.TryGetField<string>("H", out this.planName);
                reader.TryGetField<string>("I", out this.optTarget);
                reader.TryGetField<string>("J", out this.landingType);
                reader.TryGetField<string>("K", out this.landingUrl);
                reader.TryGetField<string>("L", out this.groupTargetUrl);
                reader.TryGetField<string>("M", out this.schemeUrl);
                reader.TryGetField<string>("N", out this.iosName);
                reader.TryGetField<string>("O", out this.selectAndroid);
                reader.TryGetField<string>("P", out this.androidUrl);
                reader.TryGetField<string>("Q", out this.androidAppName);
                reader.TryGetField<string>("R", out this.androidePackageName);
                reader.TryGetField<string>("S", out this.version);
                reader.TryGetField<string>("T", out this.developer);
                reader.TryGetField<string>("U", out this.permission);
                reader.TryGetField<string>("V", out this.privacy);
                reader.TryGetField<string>("W", out this.updateTime);
                reader.TryGetField<string>("X", out this.appLogo);
                reader.TryGetField<string>("Y", out this.convertType);
                reader.TryGetField<string>("Z", out this.converterName);
                reader.TryGetField<string>("AA", out this.convertTarget);
                reader.TryGetField<string>("AB", out this.bidStarte);
                reader.TryGetField<string>("AC", out this.deepBidStarte);
                reader.TryGetField<string>("AD", out this.vBidType);
                reader.TryGetField<string>("AE", out this.vAnxT);
                reader.TryGetField<string>("AF", out this.vChengxT);
                reader.TryGetField<string>("AG", out this.trackArgs);
                reader.TryGetField<string>("AH", out this.vTargetingName);
                reader.TryGetField<string>("AI", out this.audience);
                reader.TryGetField<string>("AJ", out this.excludeAudience);
                reader.TryGetField<string>("AK", out this.region);
                reader.TryGetField<string>("AL", out this.regionPeople);
                reader.TryGetField<string>("AM", out this.gender);
                reader.TryGetField<string>("AN", out this.age);
                reader.TryGetField<string>("AO", out this.platform);
                reader.TryGetField<string>("AP", out this.networkEnv);
                reader.TryGetField<string>("AQ", out this.interest);
                reader.TryGetField<string>("AR", out this.word);
                reader.TryGetField<string>("AS", out this.url);
                reader.TryGetField<string>("AT", out this.app);
                reader.TryGetField<string>("AU", out this.vConvertFilter);
                reader.TryGetField<string>("AV", out this.vAutoTargeting);
                reader.TryGetField<string>("AW", out this.planBudget);
                reader.TryGetField<string>("AX", out this.vPlanDate);
                reader.TryGetField<string>("AY", out this.vPlanTime);
                reader.TryGetField<string>("AZ", out this.planPause);
                // Only the text form of the idea type is read here; the IdeaType enum and
                // IdeaTypeVal that Verify and VCustomType use stay at their defaults.
                reader.TryGetField<string>("BA", out this.ideaTypeStr);
                reader.TryGetField<string>("BB", out this.ideaTitle);
                reader.TryGetField<string>("BC", out this.ideaSubTitle);
                reader.TryGetField<string>("BD", out this.source);
                reader.TryGetField<string>("BE", out this.bigPic);
                reader.TryGetField<string>("BF", out this.smallPic);
                reader.TryGetField<string>("BG", out this.threePic);
                reader.TryGetField<string>("BH", out this.shuPic);
                reader.TryGetField<string>("BI", out this.horVideo);
                reader.TryGetField<string>("BJ", out this.verVideo);
                reader.TryGetField<string>("BK", out this.topviewVideo);
                reader.TryGetField<string>("BL", out this.proceduralSinglePic);
                reader.TryGetField<string>("BM", out this.proceduralThreePic);
                reader.TryGetField<string>("BN", out this.proceduralVideo);
                reader.TryGetField<string>("BO", out this.ideaLogo);
                reader.TryGetField<string>("BP", out this.showMode);
                reader.TryGetField<string>("BQ", out this.clickMonitorUrl);
                reader.TryGetField<string>("BR", out this.industry);
                reader.TryGetField<string>("BS", out this.ideaLabel);
                reader.TryGetField<string>("BT", out this.commonSource);
                reader.TryGetField<string>("BU", out this.ideaPause);
                // Last read; the planCpcBid field is filled only here and through its own setter,
                // since Copy, SetMemItem and GetColumnValue do not mention PlanCpcBid.
                reader.TryGetField<string>("BV", out this.planCpcBid);
            }
            catch(Exception ex)
            {
                // Any exception from the reader ends the reading early and is logged through
                // LogHelper; fields read before the failure keep their values and the rest stay
                // null, so the row is created partly filled and no error reaches the caller.
                LogHelper.GetHelper().Error("列异常", ex);
            }
        }

        /// <summary>
        /// Returns the per-instance Tag, which is set once when the object is built; a copy made by
        /// Copy therefore gets a different key than its source.
        /// </summary>
        public override string GetKey()
        {
            return Tag;
        }

        /// <summary>
        /// Builds a new row and assigns the listed properties one by one through their setters, so
        /// each assignment raises its change notification on the new item. Properties absent from
        /// the list below, such as Plan, Group, ProceduralIdeaItem, IdeaType, IdeaLogoId, RoiTarget
        /// or the strategy and procedural picture strings, stay at their defaults on the copy.
        /// </summary>
        internal MFastAdd Copy()
        {
            // The new row's Tag comes from its own field initializer, which gives the copy its own
            // GetKey value.
            var item = new MFastAdd();
            item.AccountId = this.AccountId;
            item.AccName = this.AccName;
            item.GroupName = this.GroupName;
            item.GroupBudget = this.GroupBudget;
            item.GroupPause = this.GroupPause;
            item.Objective = this.Objective;
            item.VObjective = this.VObjective;
            item.PlanName = this.PlanName;
            item.DeliveryMode = this.DeliveryMode;
            item.VDeliveryMode = this.VDeliveryMode;
            item.VOptTarget = this.VOptTarget;
            item.PlanBudget = this.PlanBudget;
            item.OptTarget = this.OptTarget;
            item.VBidType = this.VBidType;
            item.BidType = this.BidType;
            item.VPlanDate = this.VPlanDate;
            item.VPlanTime = this.VPlanTime;
            item.PlanPause = this.PlanPause;
            item.LandingUrl = this.LandingUrl;
            item.GroupTargetUrl = this.GroupTargetUrl;
            item.SchemeUrl = this.SchemeUrl;
            item.AppName = this.AppName;
            item.ConvertType = this.ConvertType;
            item.ConvertTrack = this.ConvertTrack;
            item.ConverterName = this.ConverterName;
            item.TrackArgs = this.TrackArgs;
            item.VTargetingName = this.VTargetingName;
            item.VConvertFilter = this.VConvertFilter;
            item.ConvertFilter = this.ConvertFilter;
            item.VAutoTargeting = this.VAutoTargeting;
            item.VAnxT = this.VAnxT;
            item.VChengxT = this.VChengxT;
            item.Audience = this.Audience;
            item.ExcludeAudience = this.ExcludeAudience;
            item.Region = this.Region;
            item.RegionPeople = this.RegionPeople;
            item.Gender = this.Gender;
            item.Age = this.Age;
            item.Platform = this.Platform;
            item.NetworkEnv = this.NetworkEnv;
            item.Interest = this.Interest;
            item.Word = this.Word;
            item.Url = this.Url;
            item.Appcategory = this.Appcategory;
            item.App = this.App;
            item.IOSName = this.IOSName;
            item.SelectAndroid = this.SelectAndroid;
            item.AndroidUrl = this.AndroidUrl;
            item.AndroidAppName = this.AndroidAppName;
            item.AndroidePackageName = this.AndroidePackageName;
            item.Developer = this.Developer;
            item.Permission = this.Permission;
            item.Privacy = this.Privacy;
            item.UpdateTime = this.UpdateTime;
            item.AppLogo = this.AppLogo;
            item.PackageName = this.PackageName;
            item.Version = this.Version;
            item.Keyword = this.Keyword;
            item.IdeaTitle = this.IdeaTitle;
            item.IdeaSubTitle = this.IdeaSubTitle;
            item.ShowMode = this.ShowMode;
            item.IdeaName = this.IdeaName;
            item.Materialstyle = this.Materialstyle;
            item.ClickMonitorUrl = this.ClickMonitorUrl;
            item.IdeaLogo = this.IdeaLogo;
            item.IdeaLabel = this.IdeaLabel;
            item.IdeaPause = this.IdeaPause;
            item.IdeaTypeVal = this.IdeaTypeVal;
            item.Source = this.Source;
            item.Industry = this.Industry;
            item.BigPic = this.BigPic;
            item.SmallPic = this.SmallPic;
            item.ThreePic = this.ThreePic;
            item.ShuPic = this.ShuPic;
            item.HorVideo = this.HorVideo;
            item.VerVideo = this.VerVideo;
            item.TopviewVideo = this.TopviewVideo;
            item.Status = this.Status;
            item.VStatus = this.VStatus;
            item.LandingType = this.LandingType;
            item.TrackMode = this.TrackMode;
            item.IndustryAndLabel = this.IndustryAndLabel;
            item.CommonSource = this.CommonSource;
            item.WholeLinkPrice = this.WholeLinkPrice;
            item.WholeLinkDeepPrice = this.WholeLinkDeepPrice;
            // ConvertInfo goes through its own Copy call, and the null-conditional operator leaves
            // the copy's ConvertInfo null when the source has none.
            item.ConvertInfo = this.ConvertInfo?.Copy();
            item.ConvertTarget = this.ConvertTarget;
            // Each IdeaEdit is passed through its Copy call and appended to the copy's Idea list,
            // which starts empty; a null source list is skipped, leaving that list empty.
            if (this.Idea != null)
            {
                foreach (var r in this.Idea)
                {
                    item.Idea.Add(r.Copy());
                }
            }
            // Grid idea entries use CopyNew rather than Copy; a null source list is skipped and
            // the copy keeps its empty list.
            if (this.IdeaGridItems != null)
            {
                foreach (var r in this.IdeaGridItems)
                {
                    item.IdeaGridItems.Add(r.CopyNew());
                }
            }
            // Set last, after both idea collections have been filled.
            item.IdeaContentStr = this.IdeaContentStr;
            return item;
        }
        /// <summary>
        /// Overwrites this row's listed properties with those of a, raising change notifications
        /// through the setters. The property list matches Copy, so properties outside it keep this
        /// row's current values instead of taking a's values.
        /// </summary>
        internal void SetMemItem(MFastAdd a)
        {
            // A null a throws at this first read, before anything on this row changes.
            this.AccountId = a.AccountId;
            this.AccName = a.AccName;
            this.GroupName = a.GroupName;
            this.GroupBudget = a.GroupBudget;
            this.GroupPause = a.GroupPause;
            this.Objective = a.Objective;
            this.VObjective = a.VObjective;
            this.PlanName = a.PlanName;
            this.DeliveryMode = a.DeliveryMode;
            this.VDeliveryMode = a.VDeliveryMode;
            this.VOptTarget = a.VOptTarget;
            this.PlanBudget = a.PlanBudget;
            this.OptTarget = a.OptTarget;
            this.VBidType = a.VBidType;
            this.BidType = a.BidType;
            this.VPlanDate = a.VPlanDate;
            this.VPlanTime = a.VPlanTime;
            this.PlanPause = a.PlanPause;
            this.LandingUrl = a.LandingUrl;
            this.GroupTargetUrl = a.GroupTargetUrl;
            this.SchemeUrl = a.SchemeUrl;
            this.AppName = a.AppName;
            this.ConvertType = a.ConvertType;
            this.ConvertTrack = a.ConvertTrack;
            this.ConverterName = a.ConverterName;
            this.TrackArgs = a.TrackArgs;
            this.VTargetingName = a.VTargetingName;
            this.VConvertFilter = a.VConvertFilter;
            this.ConvertFilter = a.ConvertFilter;
            this.VAutoTargeting = a.VAutoTargeting;
            this.VAnxT = a.VAnxT;
            this.VChengxT = a.VChengxT;
            this.Audience = a.Audience;
            this.ExcludeAudience = a.ExcludeAudience;
            this.Region = a.Region;
            this.RegionPeople = a.RegionPeople;
            this.Gender = a.Gender;
            this.Age = a.Age;
            this.Platform = a.Platform;
            this.NetworkEnv = a.NetworkEnv;
            this.Interest = a.Interest;
            this.Word = a.Word;
            this.Url = a.Url;
            this.Appcategory = a.Appcategory;
            this.App = a.App;
            this.IOSName = a.IOSName;
            this.SelectAndroid = a.SelectAndroid;
            this.AndroidUrl = a.AndroidUrl;
            this.AndroidAppName = a.AndroidAppName;
            this.AndroidePackageName = a.AndroidePackageName;
            this.Developer = a.Developer;
            this.Permission = a.Permission;
            this.Privacy = a.Privacy;
            this.UpdateTime = a.UpdateTime;
            this.AppLogo = a.AppLogo;
            this.PackageName = a.PackageName;
            this.Version = a.Version;
            this.Keyword = a.Keyword;
            this.IdeaTitle = a.IdeaTitle;
            this.IdeaSubTitle = a.IdeaSubTitle;
            this.ShowMode = a.ShowMode;
            this.IdeaName = a.IdeaName;
            this.Materialstyle = a.Materialstyle;
            this.ClickMonitorUrl = a.ClickMonitorUrl;
            this.IdeaLogo = a.IdeaLogo;
            this.IdeaLabel = a.IdeaLabel;
            this.IdeaPause = a.IdeaPause;
            this.IdeaTypeVal = a.IdeaTypeVal;
            this.Source = a.Source;
            this.Industry = a.Industry;
            this.BigPic = a.BigPic;
            this.SmallPic = a.SmallPic;
            this.ThreePic = a.ThreePic;
            this.ShuPic = a.ShuPic;
            this.HorVideo = a.HorVideo;
            this.VerVideo = a.VerVideo;
            this.TopviewVideo = a.TopviewVideo;
            this.Status = a.Status;
            this.VStatus = a.VStatus;
            this.LandingType = a.LandingType;
            this.TrackMode = a.TrackMode;
            this.IndustryAndLabel = a.IndustryAndLabel;
            this.CommonSource = a.CommonSource;
            this.WholeLinkPrice = a.WholeLinkPrice;
            this.WholeLinkDeepPrice = a.WholeLinkDeepPrice;
            // Replaces this row's ConvertInfo with a clone of a's, or with null when a has none.
            this.ConvertInfo = a.ConvertInfo?.Copy();
            this.ConvertTarget = a.ConvertTarget;
            // Entries are appended to this row's existing Idea list, not swapped in, so ideas
            // already on this row stay and calling this twice with the same source adds each idea
            // twice.
            if (a.Idea != null)
            {
                foreach (var r in a.Idea)
                {
                    this.Idea.Add(r.Copy());
                }
            }
            // Same appending rule as Idea: existing grid idea entries stay and a's entries, passed
            // through CopyNew, are added after them.
            if (a.IdeaGridItems != null)
            {
                foreach (var r in a.IdeaGridItems)
                {
                    this.IdeaGridItems.Add(r.CopyNew());
                }
            }
            // Copied last so the content summary arrives together with the idea entries just
            // added.
            this.IdeaContentStr = a.IdeaContentStr; 
        }
        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {
            // Whitelist membership is looked up once from the account id, converted to long with 0
            // as the fallback, and then steers most branches below: whitelisted accounts skip the
            // delivery and bid checks but get the convert-chain checks. Each rule that fails calls
            // SetStatus with LocalErro and a message and returns false at once, so only the first
            // failure is reported.
            var isWhit = AppConfig.GetAccountWhiteListNew(MyConvert.ToLong(this.AccountId, 0L));

            // The limit counts bytes in Encoding.Default, not characters, so a name of fewer than
            // 100 characters can still fail when it has characters that encode to more than one
            // byte.
            if (System.Text.Encoding.Default.GetByteCount(this.GroupName) > 100)
            {
                SetStatus(EBachAddState.LocalErro, "组名必须小于等于100个字节");
                return false;
            }

            // Group.Budget must be exactly -1 or lie from 10 to 1,000,000 inclusive: for example 5
            // fails, 10 and -1 pass, and 1,000,001 fails. Group must already be set, because it is
            // read without a null check here.
            if (Group.Budget != -1 && (Group.Budget < 10 || Group.Budget > 1 * 1000 * 1000))
            {
                SetStatus(EBachAddState.LocalErro, $"分组预算范围为10~1000000元或者-1，-1代表不限");
                return false;
            }

            // An empty or null plan name fails here, before the byte-count check that follows.
            if (string.IsNullOrEmpty(this.PlanName))
            {
                SetStatus(EBachAddState.LocalErro, "计划名不能为空");
                return false;
            }

            // Same Encoding.Default byte rule and 100-byte limit as the group name.
            if (System.Text.Encoding.Default.GetByteCount(this.PlanName) > 100)
            {
                SetStatus(EBachAddState.LocalErro, "计划名必须小于等于100");
                return false;
            }

            // The delivery checks run unless the account is whitelisted and the plan targets
            // Convert; a whitelisted Convert plan skips straight to the objective check, and any
            // other combination, including a null Plan, enters this block.
            if (!isWhit || this.Plan == null || this.Plan.OptTarget != EOptTarget.Convert)
            {
                // A null Plan is caught here, so later reads of Plan in this block are guarded;
                // outside this block, for a whitelisted Convert plan, Plan has already been read
                // and shown to be non-null.
                if (this.Plan == null || this.Plan.Delivery == null)
                {
                    SetStatus(EBachAddState.LocalErro, "投放位置不能为空");
                    return false;
                }
                // Checked before the OptTarget comparisons below, so a missing optimisation target
                // gets its own message instead of slipping past both comparisons.
                if (this.Plan.OptTarget == null)
                {
                    SetStatus(EBachAddState.LocalErro, "计划优化目标,必填项");
                    return false;
                }
                // Page and App targets are accepted only with Search or Lit delivery; any other
                // delivery fails.
                if (this.Plan.OptTarget == EOptTarget.Page || this.Plan.OptTarget == EOptTarget.App)
                {
                    if (this.Plan.Delivery != EDelivery.Search && this.Plan.Delivery != EDelivery.Lit)
                    {
                        SetStatus(EBachAddState.LocalErro, "仅支持推荐+搜索投放");
                        return false;
                    }
                }
                // Reached only for accounts that are not whitelisted. Here the rule is the reverse
                // of the Page and App rule: Search and Lit delivery are rejected and the other
                // deliveries pass, although the message text is the same.
                if (this.Plan.OptTarget == EOptTarget.Convert)
                {
                    if (this.Plan.Delivery == EDelivery.Lit || this.Plan.Delivery == EDelivery.Search)
                    {
                        SetStatus(EBachAddState.LocalErro, "仅支持推荐+搜索投放");
                        return false;
                    }
                }
            }
            // The objective check uses only the first entry of Plan.Objectives; when the array is
            // null, empty or starts with null, myObjective stays null and is passed to
            // ValidObjective as null.
            QuaveNor.Feed.Lanmenia.Model.Objective myObjective = null;
            if (this.Plan.Objectives != null && this.Plan.Objectives.Length != 0 && this.Plan.Objectives[0] != null)
            {
                myObjective = this.Plan.Objectives[0];
            }
            // Group.ObjectiveType and Plan.OptTarget are read with .Value, so both must have
            // values by this point or the nullable access throws instead of returning false.
            var result = PlanValid.ValidObjective(MyConvert.ToLong(this.AccountId, 0L), myObjective, this.Group.ObjectiveType.Value, this.Plan.OptTarget.Value);
            // A non-null list with at least one entry means failure; only the first message is
            // shown, even when ValidObjective reports several.
            if (result != null && result.Count > 0)
            {
                SetStatus(EBachAddState.LocalErro, result[0].Message);
                return false;
            }
            // Convert-chain rules for whitelisted accounts only; accounts that are not whitelisted
            // get their convert checks from the objective fields further down instead.
            if (isWhit)
            {
                // For whitelisted non-Convert plans this is the first OptTarget null check,
                // because the earlier one sat inside the block these plans skipped only when
                // targeting Convert.
                if (this.Plan.OptTarget == null)
                {
                    SetStatus(EBachAddState.LocalErro, "计划优化目标,必填项");
                    return false;
                }
                if (this.Plan.OptTarget == EOptTarget.Convert)
                {
                    // ConvertInfoType must exist, and both ConvertId and ConvertChainId must be
                    // set and non-zero; null and 0 are treated alike, so either one missing fails.
                    if (this.Plan.ConvertInfoType == null || this.Plan.ConvertInfoType.ConvertId == null || this.Plan.ConvertInfoType.ConvertId == 0 || this.Plan.ConvertInfoType.ConvertChainId == null || this.Plan.ConvertInfoType.ConvertChainId == 0)
                    {
                        SetStatus(EBachAddState.LocalErro, "优化目标为转化时，转化目标必填");
                        return false;
                    }
                }
                // ConvertInfoType is known to be non-null here, because the check above already
                // returned for a null one on Convert plans.
                if (this.Plan.OptTarget == EOptTarget.Convert && this.Plan.ConvertInfoType.ConvertChainTypes == null)
                {
                    SetStatus(EBachAddState.LocalErro, "优化目标为转化时，转化深度目标至少应配置1个目标");
                    return false;
                }
                // The chain loop reports positions counting from 1, so the first chain entry
                // appears as target 1 in the messages.
                if (this.Plan.OptTarget == EOptTarget.Convert)
                {
                    // An empty ConvertChainTypes array passes the null check above and skips this
                    // loop without any error.
                    for (int i = 0; i < this.Plan.ConvertInfoType.ConvertChainTypes.Length; i++)
                    {
                        var item = this.Plan.ConvertInfoType.ConvertChainTypes[i];
                        // A chain entry must match an entry in ConvertInfo.ConvertTypes by
                        // ConvertType; when ConvertInfo or its ConvertTypes is null the match is
                        // not attempted and the entry passes this rule.
                        if (ConvertInfo != null && ConvertInfo.ConvertTypes != null && ConvertInfo.ConvertTypes.Find((d) => d.ConvertType == item.ConvertType) == null)
                        {
                            SetStatus(EBachAddState.LocalErro, $"组件链目标【{i + 1}】未匹配到可用的组件目标信息");
                            return false;
                        }
                        // At least one of CvrRatio, RoiTarget and TCpa must be non-empty; for
                        // example an entry with only TCpa set passes.
                        if (string.IsNullOrEmpty(item.CvrRatio) && string.IsNullOrEmpty(item.RoiTarget) && string.IsNullOrEmpty(item.TCpa))
                        {
                            SetStatus(EBachAddState.LocalErro, $"第{i + 1}目标，组件深度目标比例、ROI目标值、投放模式优化出价，三者不能全部为空");
                            return false;
                        }
                        // RoiTarget and RoiDeliveryType go together: both set passes, both unset
                        // passes, and one without the other fails in either direction.
                        if ((string.IsNullOrEmpty(item.RoiTarget) == false && item.RoiDeliveryType == null) || (string.IsNullOrEmpty(item.RoiTarget) && item.RoiDeliveryType != null))
                        {
                            SetStatus(EBachAddState.LocalErro, $"第{i + 1}目标，ROI目标值与投放模式必填项需同时为空，或者同时不为空");
                            return false;
                        }
                        // DeliveryType is required for every chain entry, checked after the ratio
                        // and ROI rules so those messages take priority for the same entry.
                        if (item.DeliveryType == null)
                        {
                            SetStatus(EBachAddState.LocalErro, $"第{i + 1}目标，字段投放模式，不能为空");
                            return false;
                        }
                    }
                }
            }
            #region Targeting
            // At least one targeting entry is required; only entry 0 is examined below.
            if (this.Plan.Targetings == null || this.Plan.Targetings.Length == 0)
            {
                SetStatus(EBachAddState.LocalErro, "定向包不能为空");
                return false;
            }

            // When the first targeting has no package id (null or 0), its inline settings are
            // checked through ValidTargeting; a targeting with a package id skips that check here.
            if (this.Plan.Targetings[0].TargetingPackageId == null || this.Plan.Targetings[0].TargetingPackageId == 0)
            {
                // As with the other validators, only the first returned message is reported.
                var result1 = PlanValid.ValidTargeting(this.Plan.Targetings[0]);
                if (result1 != null && result1.Count > 0)
                {
                    SetStatus(EBachAddState.LocalErro, result1[0].Message);
                    return false;
                }
            }
            #endregion
            // Bid rules apply to accounts that are not whitelisted; they use the first Plan.Bids
            // entry and the row's PlanBudget text rather than Plan.Budget.
            if (!isWhit)
            {
                // Plan.Bids must contain at least one entry here, because index 0 is read
                // directly.
                var ret = PlanValid.ValidBid(Plan.Bids[0], MyConvert.ToLong(AccountId, 0L), PlanBudget, Plan.DeliveryMode, Plan.OptTarget);
                if (ret != null && ret.Count > 0)
                {
                    SetStatus(EBachAddState.LocalErro, ret[0].Message);
                    return false;
                }
            }
            // OptTarget is read with .Value, which the earlier checks have already required to be
            // non-null.
            if (this.Plan.OptTarget.Value == EOptTarget.Convert && !isWhit)
            {
                // Except for the NoWxQ and NoXcx track modes, the first objective needs an
                // AdConvertId that converts to a non-zero long, with 0 as the fallback argument,
                // so an empty or unparsable id fails the same way as 0. myObjective must be
                // non-null in this block, since it is read without a guard.
                if (TrackMode != ETrackMode.NoWxQ && TrackMode != ETrackMode.NoXcx && MyConvert.ToLong(myObjective.AdConvertId, 0) == 0)
                {
                    SetStatus(EBachAddState.LocalErro, "优化目标为转化时，转化目标必填");
                    return false;
                }
                // The NoWxQ mode checks ConvertType instead of AdConvertId; null and 0 both fail.
                // NoXcx passes both of these first checks.
                if (TrackMode == ETrackMode.NoWxQ && (myObjective.ConvertType == null || myObjective.ConvertType == 0))
                {
                    SetStatus(EBachAddState.LocalErro, "优化目标为转化时，转化目标必填");
                    return false;
                }
                // With a positive deep convert type, the deep bid must be non-zero and strictly
                // above the optimisation bid, with missing bids counted as 0.
                if (myObjective.DeepConvertType != null && myObjective.DeepConvertType > 0)
                {
                    var deepBid = Plan.Bids[0].DeepBid ?? 0d;
                    var optBid = Plan.Bids[0].OptBid ?? 0d;
                    // For example, deep 5 with opt 3 passes, deep 3 with opt 3 fails because equal
                    // is not enough, and a missing deep bid counts as 0 and fails whatever the opt
                    // bid is.
                    if (deepBid == 0 || deepBid <= optBid)
                    {
                        SetStatus(EBachAddState.LocalErro, $"设置深度转化目标时，最高出价必须大于优化出价，且不可为零.");
                        return false;
                    }
                }
                // A null ConvertType compares false against 1000, so this block runs only for a
                // value above 1000.
                if (myObjective.ConvertType > 1000)
                {
                    // Above that threshold a deep bid must not be given without a deep convert
                    // type: a non-zero DeepBid with a null or 0 DeepConvertType fails.
                    if ((myObjective.DeepConvertType == null || myObjective.DeepConvertType == 0) && Plan.Bids[0].DeepBid != null && Plan.Bids[0].DeepBid != 0)
                    {
                        SetStatus(EBachAddState.LocalErro, $"设置深度转化目标时，最高出价必须大于优化出价，且不可为零..");
                        return false;
                    }
                    // And the reverse: a set, non-zero deep convert type needs a non-null,
                    // non-zero DeepBid. The two rules together mean DeepBid is present exactly
                    // when DeepConvertType is.
                    if (myObjective.DeepConvertType != null && myObjective.DeepConvertType != 0)
                    {
                        if (Plan.Bids[0].DeepBid == null || Plan.Bids[0].DeepBid == 0)
                        {
                            SetStatus(EBachAddState.LocalErro, $"设置深度转化目标时，最高出价必须大于优化出价，且不可为零..");
                            return false;
                        }
                    }
                }
            }

            // ValidColumn returns a single result, and any non-null result counts as failure,
            // unlike the list-returning validators above where an empty list passes.
            Prilarix.HuiChuan.Common.ValidResult result2 = PlanValid.ValidColumn(Prilarix.Data.V3.HuiChuan.PlanEditor.Budget, this.Plan.Budget, null, null);
            // PlanBudget text was used for the bid rule; this check covers the numeric Plan.Budget
            // value.
            if (result2 != null)
            {
                SetStatus(EBachAddState.LocalErro, result2.Message);
                return false;
            }
            // The start-date rule applies only to plans not yet created, meaning a null or 0
            // PlanId. Only the date part is compared, so any time today passes. A missing
            // StartDate skips the check.
            if(this.Plan.PlanId == null || this.Plan.PlanId == 0)
            {
                if (this.Plan.Schedule.StartDate != null && this.Plan.Schedule.StartDate.Value.Date < DateTime.Now.Date)
                {
                    SetStatus(EBachAddState.LocalErro, "开始日期不能小于今天");
                    return false;
                }
            }
            // Unlike the start-date check, this compares full date-times, and it runs for existing
            // plans too. For example, a start of today 10:00 with an end of today 09:00 fails,
            // while the same times a day apart pass. Either date missing skips it.
            if (this.Plan.Schedule.EndDate != null && this.Plan.Schedule.StartDate != null && this.Plan.Schedule.EndDate < this.Plan.Schedule.StartDate)
            {
                SetStatus(EBachAddState.LocalErro, "结束日期不能小于开始日期");
                return false;
            }
            // Procedural ideas need a ProceduralIdeaItem with at least one IdeaSource entry; the
            // same message is used as for the Common case below.
            if (this.IdeaType == Prilarix.HuiChuan.Common.EIdeaType.Procedural)
            {
                if(this.ProceduralIdeaItem == null || this.ProceduralIdeaItem.IdeaSource == null || this.ProceduralIdeaItem.IdeaSource.Count == 0)
                {
                    SetStatus(EBachAddState.LocalErro, $"推广中心不能为空");
                    return false;
                }
            }
            // Common ideas need at least one grid idea entry; for other IdeaType values neither
            // collection is required at this point.
            if (this.IdeaType == Prilarix.HuiChuan.Common.EIdeaType.Common)
            {
                if (this.IdeaGridItems == null || this.IdeaGridItems.Count == 0)
                {
                    SetStatus(EBachAddState.LocalErro, $"推广中心不能为空");
                    return false;
                }
            }
            #region IdeaMemItem
            // Each grid idea entry is checked in list order, and messages count rows from 1. This
            // loop runs whenever entries exist, whatever IdeaType is.
            if (this.IdeaGridItems != null && this.IdeaGridItems.Count > 0)
            {
                for (int i = 0; i < this.IdeaGridItems.Count; i++)
                {
                    #region Common
                    // The per-row CommonSource must be non-empty; the row-level CommonSource is
                    // checked separately in the procedural block.
                    if (string.IsNullOrEmpty(this.IdeaGridItems[i].CommonSource))
                    {
                        SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-请输入素材来源");
                        return false;
                    }
                    // A LogoId of 0 counts as no logo selected.
                    if (this.IdeaGridItems[i].LogoId == 0)
                    {
                        SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-请选择应用logo");
                        return false;
                    }
                    // Only emptiness is checked here; the title's content rules come from
                    // IdeaValid.ValidColumn at the end of the row.
                    if (string.IsNullOrEmpty(this.IdeaGridItems[i].IdeaTitle))
                    {
                        SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-创意标题为必填项");
                        return false;
                    }
                    // Industry and Label must both be set or both be empty: an empty Industry with
                    // a Label fails, and a set Industry without a Label fails.
                    if (this.IdeaGridItems[i].Industry == null || this.IdeaGridItems[i].Industry.Length == 0)
                    {
                        if (this.IdeaGridItems[i].Label != null && this.IdeaGridItems[i].Label.Length != 0)
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-行业标签需与行业标识同时设置，不需要设置时，两项参数均不用填写");
                            return false;
                        }
                    }
                    else
                    {
                        if (this.IdeaGridItems[i].Label == null || this.IdeaGridItems[i].Label.Length == 0)
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-行业标签需与行业标识同时设置，不需要设置时，两项参数均不用填写");
                            return false;
                        }
                    }
                    // Screen and InScreen styles need a video, either an uploaded VideoId or a
                    // non-empty VideoUri.Uri, plus Image2.
                    if(this.IdeaGridItems[i].Style == EIdeaStyle.Screen || this.IdeaGridItems[i].Style == EIdeaStyle.InScreen)
                    {
                        // A VideoId of null or 0 falls back to VideoUri.Uri, so VideoUri must be
                        // non-null for such entries; either source satisfies the rule.
                        if(this.IdeaGridItems[i].IdeaContent.VideoId == null || this.IdeaGridItems[i].IdeaContent.VideoId == 0)
                        {
                            if(string.IsNullOrEmpty(IdeaGridItems[i].VideoUri.Uri))
                            {
                                SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-竖版视频必须上传");
                                return false;
                            }
                        }
                        // This check runs even when the video rule passed.
                        if(string.IsNullOrEmpty(this.IdeaGridItems[i].IdeaContent.Image2))
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-图片2已废弃，该字段为必填项");
                            return false;
                        }
                    }
                    else if(this.IdeaGridItems[i].Style == EIdeaStyle.Three)
                    {
                        // The Three style needs Image1, Image2 and Image3 in that order, so the
                        // first missing image is the one reported.
                        if(string.IsNullOrEmpty(this.IdeaGridItems[i].IdeaContent.Image1))
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-三图视频样式-图片1未上传");
                            return false;
                        }
                        if (string.IsNullOrEmpty(this.IdeaGridItems[i].IdeaContent.Image2))
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-三图视频样式-图片2未上传");
                            return false;
                        }
                        if (string.IsNullOrEmpty(this.IdeaGridItems[i].IdeaContent.Image3))
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-三图视频样式-图片3未上传");
                            return false;
                        }
                    }
                    else
                    {
                        // Every other style needs Image1.
                        if (string.IsNullOrEmpty(this.IdeaGridItems[i].IdeaContent.Image1))
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-图片1已废弃，该字段为必填项");
                            return false;
                        }
                    }
                    // The title check runs only after the style and image rules pass, and the
                    // returned message is prefixed with the row position.
                    var ret = IdeaValid.ValidColumn(Prilarix.Data.V3.HuiChuan.IdeaEditor.Title, this.IdeaGridItems[i].IdeaTitle, null);
                    if (ret != null)
                    {
                        SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-{ret.Message}");
                        return false;
                    }
                    // Checks the entry's Source, a different field from the CommonSource required
                    // at the top of the loop.
                    ret = IdeaValid.ValidColumn(Prilarix.Data.V3.HuiChuan.IdeaEditor.Source, this.IdeaGridItems[i].Source, null);
                    if (ret != null)
                    {
                        SetStatus(EBachAddState.LocalErro, $"推广中心-第{i + 1}行-{ret.Message}");
                        return false;
                    }
                    #endregion
                }
            }
            #endregion
            // These rules run whenever ProceduralIdeaItem is set, whatever IdeaType says, and they
            // read the row-level CommonSource, Industry, IdeaLabel and IdeaLogo rather than values
            // inside ProceduralIdeaItem.
            if(this.ProceduralIdeaItem != null)
            {
                // Emptiness is reported with its own message before the byte-length range is
                // checked.
                if (string.IsNullOrEmpty(this.CommonSource))
                {
                    SetStatus(EBachAddState.LocalErro, $"素材来源不能为空");  
                    return false;
                }
                // Byte count in Encoding.Default must be from 1 to 20; for example a 21-byte
                // source fails, and so can a source of fewer than 21 characters if some of them
                // take more than one byte.
                var lenght = Encoding.Default.GetByteCount(CommonSource);
                if (lenght < 1 || lenght > 20)
                {
                    SetStatus(EBachAddState.LocalErro, $"素材来源需为1-20位字符"); 
                    return false;
                }
                // Same pairing rule as the grid rows, on the row-level strings: Industry and
                // IdeaLabel both empty or both set.
                if ((string.IsNullOrEmpty(this.Industry) && !string.IsNullOrEmpty(this.IdeaLabel)) || (!string.IsNullOrEmpty(this.Industry) && string.IsNullOrEmpty(this.IdeaLabel)))
                {
                    SetStatus(EBachAddState.LocalErro, $"请设置行业标签，需与行业标识同时设置，不需要设置时，两项参数均不用填写");
                    return false;
                }
                // Both the logo text and a non-zero IdeaLogoId are required; IdeaLogoId is not
                // copied by Copy or SetMemItem and is not read from CSV, so it must be set
                // directly before this check.
                if(string.IsNullOrEmpty(this.IdeaLogo) || this.IdeaLogoId == 0)
                {
                    SetStatus(EBachAddState.LocalErro, $"请选择应用logo");
                    return false;
                }
                // An absent or empty title list is reported with the length message.
                if(this.ProceduralIdeaItem.TitlesContent == null || this.ProceduralIdeaItem.TitlesContent.Count == 0)
                {
                    SetStatus(EBachAddState.LocalErro, $"推广标题长度为10-70位字符");
                    return false;
                }
                // Every title must be from 10 to 70 bytes: for example 9 bytes fails, 10 and 70
                // pass, and 71 fails.
                for(int k = 0; k < this.ProceduralIdeaItem.TitlesContent.Count; k++)
                {
                    var length = Encoding.Default.GetByteCount(this.ProceduralIdeaItem.TitlesContent[k]);
                    if (length < 10 || length > 70)
                    {
                        SetStatus(EBachAddState.LocalErro, $"推广标题长度为10-70位字符");
                        return false;
                    }
                }
                // Repeats the IdeaSource presence check here because this block also runs for
                // IdeaType values other than Procedural.
                if(this.ProceduralIdeaItem.IdeaSource == null || this.ProceduralIdeaItem.IdeaSource.Count == 0)
                {
                    SetStatus(EBachAddState.LocalErro, $"请下载其他素材");
                    return false;
                }
                // Source entries follow the same style rules as the grid rows, with rows counted
                // from 1, but the images are read from the entry itself rather than from an
                // IdeaContent object.
                for(int k = 0; k < this.ProceduralIdeaItem.IdeaSource.Count; k++)
                {
                    // Screen and InScreen entries need a video (a non-zero VideoId, or else a
                    // non-empty VideoUri.Uri) plus Image1.
                    if (this.ProceduralIdeaItem.IdeaSource[k].Style == EIdeaStyle.Screen || this.ProceduralIdeaItem.IdeaSource[k].Style == EIdeaStyle.InScreen)
                    {
                        if (this.ProceduralIdeaItem.IdeaSource[k].IdeaContent.VideoId == null || this.ProceduralIdeaItem.IdeaSource[k].IdeaContent.VideoId == 0)
                        {
                            if (string.IsNullOrEmpty(ProceduralIdeaItem.IdeaSource[k].VideoUri.Uri))
                            {
                                SetStatus(EBachAddState.LocalErro, $"推广中心-第{k + 1}行-竖版视频必须上传");
                                return false;
                            }
                        }
                        if (string.IsNullOrEmpty(this.ProceduralIdeaItem.IdeaSource[k].Image1))
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{k + 1}行-图片2已废弃，该字段为必填项");
                            return false;
                        }
                    }
                    else if (this.ProceduralIdeaItem.IdeaSource[k].Style == EIdeaStyle.Three)
                    {
                        // Three-style entries need Image1, Image2 and Image3, reported in that
                        // order.
                        if (string.IsNullOrEmpty(this.ProceduralIdeaItem.IdeaSource[k].Image1))
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{k + 1}行-三图视频样式-图片1未上传");
                            return false;
                        }
                        if (string.IsNullOrEmpty(this.ProceduralIdeaItem.IdeaSource[k].Image2))
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{k + 1}行-三图视频样式-图片2未上传");
                            return false;
                        }
                        if (string.IsNullOrEmpty(this.ProceduralIdeaItem.IdeaSource[k].Image3))
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{k + 1}行-三图视频样式-图片3未上传");
                            return false;
                        }
                    }
                    else
                    {
                        // Any other style needs Image1.
                        if (string.IsNullOrEmpty(this.ProceduralIdeaItem.IdeaSource[k].Image1))
                        {
                            SetStatus(EBachAddState.LocalErro, $"推广中心-第{k + 1}行-图片1已废弃，该字段为必填项");
                            return false;
                        }
                    }
                }
            }
            // Reached only when no rule failed; the status returns to None and the message to the
            // empty default, clearing any earlier error text.
            SetStatus(EBachAddState.None);
            return true;
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="status"></param>
        public void SetStatus(EBachAddState status,string erroMsg = "")
        {
            // The assignment runs inside the delegate handed to InvokeHelper.BeginInvoke at
            // ApplicationIdle priority rather than directly in this call, so code that reads
            // Status straight after Verify returns should not count on seeing the new value yet.
            InvokeHelper.BeginInvoke(() =>
            {
                // The enum is stored as its integer value, because Status is an int property that
                // the grid binds to.
                this.Status = ((int)status);
                this.VStatus = erroMsg;
            }, null, true, DispatcherPriority.ApplicationIdle);
        }
        /// <summary>
        /// Marks the row disabled through the same InvokeHelper call and priority as SetStatus;
        /// this class offers no way to set RowIsDisabled back to false.
        /// </summary>
        public void SetDisabled()
        {
            // RowIsDisabled belongs to the base grid item; only true is ever written here.
            InvokeHelper.BeginInvoke(() => {
                this.RowIsDisabled = true; }, null, true, DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// Maps a column name to the current value of the property with that name; the cases use
        /// nameof, so renaming a property keeps its case in step, but a grid column bound to the
        /// old name would then fall to the default.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            // Int and enum properties such as Status, ConvertFilter, BidType and VOptTarget are
            // returned boxed as object, not as display text.
            switch (aColumnName)
            {
                case nameof(AccountId):
                    return AccountId;
                case nameof(AccName):
                    return AccName;
                case nameof(GroupName):
                    return GroupName;
                case nameof(GroupBudget):
                    return GroupBudget;
                case nameof(GroupPause):
                    return GroupPause;
                case nameof(Objective):
                    return Objective;
                case nameof(VObjective):
                    return VObjective;
                case nameof(PlanName):
                    return PlanName;
                case nameof(DeliveryMode):
                    return DeliveryMode;
                case nameof(VDeliveryMode):
                    return VDeliveryMode;
                case nameof(VOptTarget):
                    return VOptTarget;
                case nameof(PlanBudget):
                    return PlanBudget;
                case nameof(OptTarget):
                    return OptTarget;
                case nameof(VBidType):
                    return VBidType;
                case nameof(BidType):
                    return BidType;
                case nameof(VPlanDate):
                    return VPlanDate;
                case nameof(VPlanTime):
                    return VPlanTime;
                case nameof(PlanPause):
                    return PlanPause;
                case nameof(LandingUrl):
                    return LandingUrl;
                case nameof(GroupTargetUrl):
                    return GroupTargetUrl;
                case nameof(SchemeUrl):
                    return SchemeUrl;
                case nameof(AppName):
                    return AppName;
                case nameof(ConvertType):
                    return ConvertType;
                case nameof(ConvertTrack):
                    return ConvertTrack;
                case nameof(ConverterName):
                    return ConverterName;
                case nameof(TrackArgs):
                    return TrackArgs;
                case nameof(VTargetingName):
                    return VTargetingName;
                case nameof(VConvertFilter):
                    return VConvertFilter;
                case nameof(ConvertFilter):
                    return ConvertFilter;
                case nameof(VAutoTargeting):
                    return VAutoTargeting;
                case nameof(VAnxT):
                    return VAnxT;
                case nameof(VChengxT):
                    return VChengxT;
                case nameof(Audience):
                    return Audience;
                case nameof(ExcludeAudience):
                    return ExcludeAudience;
                case nameof(Region):
                    return Region;
                case nameof(RegionPeople):
                    return RegionPeople;
                case nameof(Gender):
                    return Gender;
                case nameof(Age):
                    return Age;
                case nameof(Platform):
                    return Platform;
                case nameof(NetworkEnv):
                    return NetworkEnv;
                case nameof(Interest):
                    return Interest;
                case nameof(Word):
                    return Word;
                case nameof(Url):
                    return Url;
                case nameof(Appcategory):
                    return Appcategory;
                case nameof(App):
                    return App;
                case nameof(IOSName):
                    return IOSName;
                case nameof(SelectAndroid):
                    return SelectAndroid;
                case nameof(AndroidUrl):
                    return AndroidUrl;
                case nameof(AndroidAppName):
                    return AndroidAppName;
                case nameof(AndroidePackageName):
                    return AndroidePackageName;
                case nameof(Developer):
                    return Developer;
                case nameof(Permission):
                    return Permission;
                case nameof(Privacy):
                    return Privacy;
                case nameof(UpdateTime):
                    return UpdateTime;
                case nameof(AppLogo):
                    return AppLogo;
                case nameof(PackageName):
                    return PackageName;
                case nameof(Version):
                    return Version;
                case nameof(Keyword):
                    return Keyword;
                case nameof(IdeaTitle):
                    return IdeaTitle;
                case nameof(IdeaSubTitle):
                    return IdeaSubTitle;
                case nameof(ShowMode):
                    return ShowMode;
                case nameof(IdeaName):
                    return IdeaName;
                case nameof(Materialstyle):
                    return Materialstyle;
                case nameof(ClickMonitorUrl):
                    return ClickMonitorUrl;
                case nameof(IdeaLogo):
                    return IdeaLogo;
                case nameof(IdeaLabel):
                    return IdeaLabel;
                case nameof(IdeaPause):
                    return IdeaPause;
                // IdeaContentStr is readable as a column here.
                case nameof(IdeaContentStr):
                    return IdeaContentStr;
                case nameof(Source):
                    return Source;
                case nameof(Industry):
                    return Industry;
                case nameof(BigPic):
                    return BigPic;
                case nameof(SmallPic):
                    return SmallPic;
                case nameof(ThreePic):
                    return ThreePic;
                case nameof(ShuPic):
                    return ShuPic;
                case nameof(HorVideo):
                    return HorVideo;
                case nameof(VerVideo):
                    return VerVideo;
                case nameof(TopviewVideo):
                    return TopviewVideo;
                case nameof(Status):
                    return Status;
                case nameof(VStatus):
                    return VStatus;
                case nameof(LandingType):
                    return LandingType;
                case nameof(CommonSource):
                    return CommonSource;
                // An unknown name, or a property with no case here such as ConvertTarget,
                // BidStarte, IdeaType or TrackMode, reads as an empty string, not null.
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Plain auto-property; nothing in this class reads or writes it.
        /// </summary>
        public int OIndex { get; set; }
        /// <summary>
        /// Set once per instance by the field initializer and never reassigned here, which keeps
        /// GetKey stable for the life of the row.
        /// </summary>
        private string Tag = MyGuid.NewGuid();
        /// <summary>
        /// Account id as text; Verify converts it to long with 0 as the fallback, both for the
        /// whitelist lookup and for the objective and bid validators.
        /// </summary>
        private string accountId;
        /// <summary>
        /// 账户Id
        /// </summary>
        public string AccountId
        {
            get
            {
                return this.accountId;
            }
            // Every notifying setter follows this pattern: store first, then notify, so a listener
            // reacting to the event reads the new value. No equality check is made, so assigning
            // the same value still raises the event.
            set
            {
                this.accountId = value;
                this.NotifyPropertyChanged(nameof(AccountId));
            }
        }
        private string accName;
        /// <summary>
        /// 账户名
        /// </summary>
        public string AccName
        {
            get
            {
                return this.accName;
            }
            set
            {
                this.accName = value;
                this.NotifyPropertyChanged(nameof(AccName));
            }
        }
        /// <summary>
        /// Verify limits this name to 100 bytes in Encoding.Default.
        /// </summary>
        private string groupName;

        /// <summary>
        /// 分组名称
        /// </summary>
        public string GroupName
        {
            get
            {
                return this.groupName;
            }
            set
            {
                this.groupName = value;
                this.NotifyPropertyChanged(nameof(GroupName));
            }
        }

        /// <summary>
        /// Budget as text for the grid; Verify's budget range check reads Group.Budget, not this
        /// string.
        /// </summary>
        private string groupBudget;

        /// <summary>
        /// 分组预算
        /// </summary>
        public string GroupBudget
        {
            get
            {
                return this.groupBudget;
            }
            set
            {
                this.groupBudget = value;
                this.NotifyPropertyChanged(nameof(GroupBudget));
            }
        }
        /// <summary>
        /// Text cell only; it is read from CSV and copied, but Verify does not read it.
        /// </summary>
        private string groupPause;

        /// <summary>
        /// 分组预算耗尽
        /// </summary>
        public string GroupPause
        {
            get
            {
                return this.groupPause;
            }
            set
            {
                this.groupPause = value;
                this.NotifyPropertyChanged(nameof(GroupPause));
            }
        }

        private string objective;

        /// <summary>
        /// 分组投放目的文案
        /// </summary>
        public string Objective
        {
            get
            {
                return this.objective;
            }
            set
            {
                this.objective = value;
                this.NotifyPropertyChanged(nameof(Objective));
            }
        }

        /// <summary>
        /// Setter stores without notifying, so a bound cell will not refresh when only this enum
        /// changes.
        /// </summary>
        private QuaveNor.Feed.Lanmenia.EObjectiveType vObjective;

        /// <summary>
        /// 分组投放目的枚举
        /// </summary>
        public QuaveNor.Feed.Lanmenia.EObjectiveType VObjective
        {
            get
            {
                return this.vObjective;
            }
            set
            {
                this.vObjective = value;
            }
        }

        /// <summary>
        /// Verify requires it to be non-empty and at most 100 bytes.
        /// </summary>
        private string planName;

        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName
        {
            get
            {
                return this.planName;
            }
            set
            {
                this.planName = value;
                this.NotifyPropertyChanged(nameof(PlanName));
            }
        }

        private string deliveryMode;

        /// <summary>
        /// 投放位置
        /// </summary>
        public string DeliveryMode
        {
            get
            {
                return this.deliveryMode;
            }
            set
            {
                this.deliveryMode = value;
                this.NotifyPropertyChanged(nameof(DeliveryMode));
            }
        }

        /// <summary>
        /// Enum counterpart of DeliveryMode; Verify reads Plan.DeliveryMode and Plan.Delivery
        /// instead of either of these properties.
        /// </summary>
        private QuaveNor.Feed.Lanmenia.EDeliveryMode vDeliveryMode;

        /// <summary>
        /// 投放位置
        /// </summary>
        public QuaveNor.Feed.Lanmenia.EDeliveryMode VDeliveryMode
        {
            get
            {
                return this.vDeliveryMode;
            }
            set
            {
                this.vDeliveryMode = value;
                this.NotifyPropertyChanged(nameof(VDeliveryMode));
            }
        }

        private QuaveNor.Feed.Lanmenia.EOptTarget vOptTarget;
        /// <summary>
        /// 优化目标
        /// </summary>
        public QuaveNor.Feed.Lanmenia.EOptTarget VOptTarget
        {
            get
            {
                return this.vOptTarget;
            }
            set
            {
                this.vOptTarget = value;
                this.NotifyPropertyChanged(nameof(VOptTarget));
            }
        }
        /// <summary>
        /// This text, not Plan.Budget, is what Verify passes to PlanValid.ValidBid for accounts
        /// that are not whitelisted.
        /// </summary>
        private string planBudget;
        /// <summary>
        /// 计划预算
        /// </summary>
        public string PlanBudget
        {
            get
            {
                return this.planBudget;
            }
            set
            {
                this.planBudget = value;
                this.NotifyPropertyChanged(nameof(PlanBudget));
            }
        }
        private string optTarget;
        /// <summary>
        /// 优化目标
        /// </summary>
        public string OptTarget
        {
            get
            {
                return this.optTarget;
            }
            set
            {
                this.optTarget = value;
                this.NotifyPropertyChanged(nameof(OptTarget));
            }
        }
        private string vBidType;
        /// <summary>
        /// 计价方式
        /// </summary>
        public string VBidType
        {
            get
            {
                return this.vBidType;
            }
            set
            {
                this.vBidType = value;
                this.NotifyPropertyChanged(nameof(VBidType));
            }
        }

        /// <summary>
        /// Charge type enum, copied by Copy and SetMemItem and returned boxed by GetColumnValue.
        /// </summary>
        private QuaveNor.Feed.Lanmenia.EChargeType bidType;
        /// <summary>
        /// 计价方式
        /// </summary>
        public QuaveNor.Feed.Lanmenia.EChargeType BidType
        {
            get
            {
                return this.bidType;
            }
            set
            {
                this.bidType = value;
                this.NotifyPropertyChanged(nameof(BidType));
            }
        }
        private string vPlanDate;
        /// <summary>
        /// 投放日期
        /// </summary>
        public string VPlanDate
        {
            get
            {
                return this.vPlanDate;
            }
            set
            {
                this.vPlanDate = value;
                this.NotifyPropertyChanged(nameof(VPlanDate));
            }
        }
        private string vPlanTime;
        /// <summary>
        /// 投放时间
        /// </summary>
        public string VPlanTime
        {
            get
            {
                return this.vPlanTime;
            }
            set
            {
                this.vPlanTime = value;
                this.NotifyPropertyChanged(nameof(VPlanTime));
            }
        }
        private string planPause;

        /// <summary>
        /// 计划投放至预算不足时
        /// </summary>
        public string PlanPause
        {
            get
            {
                return this.planPause;
            }
            set
            {
                this.planPause = value;
                this.NotifyPropertyChanged(nameof(PlanPause));
            }
        }


        private string landingUrl;

        /// <summary>
        /// 广告落地页
        /// </summary>
        public string LandingUrl
        {
            get
            {
                return this.landingUrl;
            }
            set
            {
                this.landingUrl = value;
                this.NotifyPropertyChanged(nameof(LandingUrl));
            }
        }
        private string groupTargetUrl;
        /// <summary>
        /// 三方监测链接
        /// </summary>
        public string GroupTargetUrl
        {
            get
            {
                return this.groupTargetUrl;
            }
            set
            {
                this.groupTargetUrl = value;
                this.NotifyPropertyChanged(nameof(GroupTargetUrl));
            }
        }
        private string schemeUrl;
        /// <summary>
        /// DeeplinkUrl
        /// </summary>
        public string SchemeUrl
        {
            get
            {
                return this.schemeUrl;
            }
            set
            {
                this.schemeUrl = value;
                this.NotifyPropertyChanged(nameof(SchemeUrl));
            }
        }
        private string appName;
        /// <summary>
        /// 组件内容
        /// </summary>
        public string AppName
        {
            get
            {
                return this.appName;
            }
            set
            {
                this.appName = value;
                this.NotifyPropertyChanged(nameof(AppName));
            }
        }
        /// <summary>
        /// Read from CSV column "AA" and copied, but GetColumnValue has no case for it, so it reads
        /// there as an empty string.
        /// </summary>
        private string convertTarget;
        /// <summary>
        /// 转化目标
        /// </summary>
        public string ConvertTarget
        {
            get
            {
                return this.convertTarget;
            }
            set
            {
                this.convertTarget = value;
                this.NotifyPropertyChanged(nameof(ConvertTarget));
            }
        }
        /// <summary>
        /// Filled from CSV and exposed with notification, but not copied by Copy or SetMemItem.
        /// </summary>
        private string bidStarte;
        /// <summary>
        /// 自动出价策略
        /// </summary>
        public string BidStarte
        {
            get
            {
                return this.bidStarte;
            }
            set
            {
                this.bidStarte = value;
                this.NotifyPropertyChanged(nameof(BidStarte));
            }
        }
        private string deepBidStarte;
        /// <summary>
        /// 深度目标自动出价策略
        /// </summary>
        public string DeepBidStarte
        {
            get
            {
                return this.deepBidStarte;
            }
            set
            {
                this.deepBidStarte = value;
                this.NotifyPropertyChanged(nameof(DeepBidStarte));
            }
        }
        /// <summary>
        /// Copied by Copy and SetMemItem, though neither CSV nor GetColumnValue covers it.
        /// </summary>
        private string wholeLinkPrice;
        /// <summary>
        /// 通投定向价格
        /// </summary>
        public string WholeLinkPrice
        {
            get
            {
                return this.wholeLinkPrice;
            }
            set
            {
                this.wholeLinkPrice = value;
                this.NotifyPropertyChanged(nameof(WholeLinkPrice));
            }
        }
        private string wholeLinkDeepPrice;
        /// <summary>
        /// 通投定向深度转化价格
        /// </summary>
        public string WholeLinkDeepPrice
        {
            get
            {
                return this.wholeLinkDeepPrice;
            }
            set
            {
                this.wholeLinkDeepPrice = value;
                this.NotifyPropertyChanged(nameof(WholeLinkDeepPrice));
            }
        }
        /// <summary>
        /// Not notifying; Verify uses its ConvertTypes list to match each convert-chain entry for
        /// whitelisted accounts, and when it is null that match is skipped.
        /// </summary>
        private MyPlanConvert convertInfo;
        /// <summary>
        /// 配置转化JSON
        /// </summary>
        public MyPlanConvert ConvertInfo
        {
            get { return convertInfo; }
            set { convertInfo = value; }
        }
        private string convertType;
        /// <summary>
        /// 转化类型
        /// </summary>
        public string ConvertType
        {
            get
            {
                return this.convertType;
            }
            set
            {
                this.convertType = value;
                this.NotifyPropertyChanged(nameof(ConvertType));
            }
        }
        private string convertTrack;
        /// <summary>
        /// 转化链路
        /// </summary>
        public string ConvertTrack
        {
            get
            {
                return this.convertTrack;
            }
            set
            {
                this.convertTrack = value;
                this.NotifyPropertyChanged(nameof(ConvertTrack));
            }
        }
        private string converterName;
        /// <summary>
        /// 转化名称
        /// </summary>
        public string ConverterName
        {
            get
            {
                return this.converterName;
            }
            set
            {
                this.converterName = value;
                this.NotifyPropertyChanged(nameof(ConverterName));
            }
        }
        /// <summary>
        /// Not notifying; Verify reads it for non-whitelisted Convert plans to choose between the
        /// AdConvertId rule (most modes) and the ConvertType rule (NoWxQ).
        /// </summary>
        private ETrackMode trackMode;
        /// <summary>
        /// 链路类型
        /// </summary>
        public ETrackMode TrackMode
        {
            get
            {
                return this.trackMode;
            }
            set
            {
                this.trackMode = value;
            }
        }

        private string trackArgs;
        /// <summary>
        /// 转化参数
        /// </summary>
        public string TrackArgs
        {
            get
            {
                return this.trackArgs;
            }
            set
            {
                this.trackArgs = value;
                this.NotifyPropertyChanged(nameof(TrackArgs));
            }
        }
        private string vTargetingName;
        /// <summary>
        /// 定向名称
        /// </summary>
        public string VTargetingName
        {
            get
            {
                return this.vTargetingName;
            }
            set
            {
                this.vTargetingName = value;
                this.NotifyPropertyChanged(nameof(VTargetingName));
            }
        }
        private string vConvertFilter;
        /// <summary>
        /// 转化过滤
        /// </summary>
        public string VConvertFilter
        {
            get
            {
                return this.vConvertFilter;
            }
            set
            {
                this.vConvertFilter = value;
                this.NotifyPropertyChanged(nameof(VConvertFilter));
            }
        }
        /// <summary>
        /// Numeric counterpart of VConvertFilter; copied along with it and returned boxed by
        /// GetColumnValue.
        /// </summary>
        private int convertFilter;

        public int ConvertFilter
        {
            get
            {
                return this.convertFilter;
            }
            set
            {
                this.convertFilter = value;
                this.NotifyPropertyChanged(nameof(ConvertFilter));
            }
        }
        private string vAutoTargeting;
        /// <summary>
        /// 自动定向
        /// </summary>
        public string VAutoTargeting
        {
            get
            {
                return this.vAutoTargeting;
            }
            set
            {
                this.vAutoTargeting = value;
                this.NotifyPropertyChanged(nameof(VAutoTargeting));
            }
        }
        /// <summary>
        /// Not read from CSV, not copied and not a grid column here; it is set only through its own
        /// setter.
        /// </summary>
        private string roiTarget;
        /// <summary>
        /// ROI目标
        /// </summary>
        public string RoiTarget
        {
            get
            {
                return this.roiTarget;
            }
            set
            {
                this.roiTarget = value;
                this.NotifyPropertyChanged(nameof(RoiTarget));
            }
        }
        private string vAnxT;
        /// <summary>
        /// 安心投
        /// </summary>
        public string VAnxT
        {
            get
            {
                return this.vAnxT;
            }
            set
            {
                this.vAnxT = value;
                this.NotifyPropertyChanged(nameof(VAnxT));
            }
        }
        private string vChengxT;
        /// <summary>
        /// 橙子投
        /// </summary>
        public string VChengxT
        {
            get
            {
                return this.vChengxT;
            }
            set
            {
                this.vChengxT = value;
                this.NotifyPropertyChanged(nameof(VChengxT));
            }
        }
        private string audience;
        /// <summary>
        /// 定向人群包
        /// </summary>
        public string Audience
        {
            get
            {
                return this.audience;
            }
            set
            {
                this.audience = value;
                this.NotifyPropertyChanged(nameof(Audience));
            }
        }
        private string excludeAudience;
        /// <summary>
        /// 排除人群包
        /// </summary>
        public string ExcludeAudience
        {
            get
            {
                return this.excludeAudience;
            }
            set
            {
                this.excludeAudience = value;
                this.NotifyPropertyChanged(nameof(ExcludeAudience));
            }
        }
        private string region;
        /// <summary>
        /// 定向地域
        /// </summary>
        public string Region
        {
            get
            {
                return this.region;
            }
            set
            {
                this.region = value;
                this.NotifyPropertyChanged(nameof(Region));
            }
        }

        private string regionPeople;
        /// <summary>
        /// 排除地域
        /// </summary>
        public string RegionPeople
        {
            get
            {
                return this.regionPeople;
            }
            set
            {
                this.regionPeople = value;
                this.NotifyPropertyChanged(nameof(RegionPeople));
            }
        }
        private string gender;
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender
        {
            get
            {
                return this.gender;
            }
            set
            {
                this.gender = value;
                this.NotifyPropertyChanged(nameof(Gender));
            }
        }
        private string age;
        /// <summary>
        /// 年龄
        /// </summary>
        public string Age
        {
            get
            {
                return this.age;
            }
            set
            {
                this.age = value;
                this.NotifyPropertyChanged(nameof(Age));
            }
        }
        private string platform;
        /// <summary>
        /// 网络平台
        /// </summary>
        public string Platform
        {
            get
            {
                return this.platform;
            }
            set
            {
                this.platform = value;
                this.NotifyPropertyChanged(nameof(Platform));
            }
        }
        private string networkEnv;
        /// <summary>
        /// 网络环境
        /// </summary>
        public string NetworkEnv
        {
            get
            {
                return this.networkEnv;
            }
            set
            {
                this.networkEnv = value;
                this.NotifyPropertyChanged(nameof(NetworkEnv));
            }
        }
        private string interest;
        /// <summary>
        /// 兴趣关键词
        /// </summary>
        public string Interest
        {
            get
            {
                return this.interest;
            }
            set
            {
                this.interest = value;
                this.NotifyPropertyChanged(nameof(Interest));
            }
        }

        private string word;
        /// <summary>
        /// 关键词
        /// </summary>
        public string Word
        {
            get
            {
                return this.word;
            }
            set
            {
                this.word = value;
                this.NotifyPropertyChanged(nameof(Word));
            }
        }

        private string url;
        /// <summary>
        /// url
        /// </summary>
        public string Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
                this.NotifyPropertyChanged(nameof(Url));
            }
        }

        private string appcategory;
        /// <summary>
        /// 应用分类
        /// </summary>
        public string Appcategory
        {
            get
            {
                return this.appcategory;
            }
            set
            {
                this.appcategory = value;
                this.NotifyPropertyChanged(nameof(Appcategory));
            }
        }
        private string app;
        /// <summary>
        /// app
        /// </summary>
        public string App
        {
            get
            {
                return this.app;
            }
            set
            {
                this.app = value;
                this.NotifyPropertyChanged(nameof(App));
            }
        }
        /// <summary>
        /// Read from CSV column "N" into the backing field; later changes go through the notifying
        /// setter.
        /// </summary>
        private string iosName;

        /// <summary>
        /// IOS应用名称
        /// </summary>
        public string IOSName
        {
            get
            {
                return this.iosName;
            }
            set
            {
                this.iosName = value;
                this.NotifyPropertyChanged(nameof(IOSName));
            }
        }
        private string selectAndroid;

        /// <summary>
        /// 选择Android
        /// </summary>
        public string SelectAndroid
        {
            get
            {
                return this.selectAndroid;
            }
            set
            {
                this.selectAndroid = value;
                this.NotifyPropertyChanged(nameof(SelectAndroid));
            }
        }
        private string androidUrl;
        /// <summary>
        /// Android下载地址
        /// </summary>
        public string AndroidUrl
        {
            get
            {
                return this.androidUrl;
            }
            set
            {
                this.androidUrl = value;
                this.NotifyPropertyChanged(nameof(AndroidUrl));
            }
        }
        private string androidAppName;
        /// <summary>
        /// Android应用名称
        /// </summary>
        public string AndroidAppName
        {
            get
            {
                return this.androidAppName;
            }
            set
            {
                this.androidAppName = value;
                this.NotifyPropertyChanged(nameof(AndroidAppName));
            }
        }
        private string androidePackageName;
        /// <summary>
        /// Android包名
        /// </summary>
        public string AndroidePackageName
        {
            get
            {
                return this.androidePackageName;
            }
            set
            {
                this.androidePackageName = value;
                this.NotifyPropertyChanged(nameof(AndroidePackageName));
            }
        }
        private string developer;
        /// <summary>
        /// 开发者
        /// </summary>
        public string Developer
        {
            get
            {
                return this.developer;
            }
            set
            {
                this.developer = value;
                this.NotifyPropertyChanged(nameof(Developer));
            }
        }
        private string permission;
        /// <summary>
        /// 权限
        /// </summary>
        public string Permission
        {
            get
            {
                return this.permission;
            }
            set
            {
                this.permission = value;
                this.NotifyPropertyChanged(nameof(Permission));
            }
        }
        private string privacy;
        /// <summary>
        /// 隐私协议
        /// </summary>
        public string Privacy
        {
            get
            {
                return this.privacy;
            }
            set
            {
                this.privacy = value;
                this.NotifyPropertyChanged(nameof(Privacy));
            }
        }
        private string updateTime;
        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime
        {
            get
            {
                return this.updateTime;
            }
            set
            {
                this.updateTime = value;
                this.NotifyPropertyChanged(nameof(UpdateTime));
            }
        }
        private string appLogo;
        /// <summary>
        /// 应用logo
        /// </summary>
        public string AppLogo
        {
            get
            {
                return this.appLogo;
            }
            set
            {
                this.appLogo = value;
                this.NotifyPropertyChanged(nameof(AppLogo));
            }
        }
        private string packageName;
        /// <summary>
        /// 应用包名
        /// </summary>
        public string PackageName
        {
            get
            {
                return this.packageName;
            }
            set
            {
                this.packageName = value;
                this.NotifyPropertyChanged(nameof(PackageName));
            }
        }
        private string version;
        /// <summary>
        /// 应用版本
        /// </summary>
        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
                this.NotifyPropertyChanged(nameof(Version));
            }
        }
        private string keyword;
        /// <summary>
        /// 关键词
        /// </summary>
        public string Keyword
        {
            get
            {
                return this.keyword;
            }
            set
            {
                this.keyword = value;
                this.NotifyPropertyChanged(nameof(Keyword));
            }
        }
        /// <summary>
        /// Filled from CSV column "BL" but not copied by Copy or SetMemItem; Verify checks
        /// procedural ideas through ProceduralIdeaItem, not through these strings.
        /// </summary>
        private string proceduralSinglePic;
        /// <summary>
        /// 程序化创意图片
        /// </summary>
        public string ProceduralSinglePic
        {
            get
            {
                return this.proceduralSinglePic;
            }
            set
            {
                this.proceduralSinglePic = value;
                this.NotifyPropertyChanged(nameof(ProceduralSinglePic));
            }
        }
        private string proceduralThreePic;
        /// <summary>
        /// 程序化创意三图
        /// </summary>
        public string ProceduralThreePic
        {
            get
            {
                return this.proceduralThreePic;
            }
            set
            {
                this.proceduralThreePic = value;
                this.NotifyPropertyChanged(nameof(ProceduralThreePic));
            }
        }


        private string proceduralVideo;
        /// <summary>
        /// 程序化创意视频
        /// </summary>
        public string ProceduralVideo
        {
            get
            {
                return this.proceduralVideo;
            }
            set
            {
                this.proceduralVideo = value;
                this.NotifyPropertyChanged(nameof(ProceduralVideo));
            }
        }
        /// <summary>
        /// Text form read from CSV; it does not set the IdeaType enum that Verify branches on.
        /// </summary>
        private string ideaTypeStr;
        /// <summary>
        /// 物料类型
        /// </summary>
        public string IdeaTypeStr
        {
            get
            {
                return this.ideaTypeStr;
            }
            set
            {
                this.ideaTypeStr = value;
                this.NotifyPropertyChanged(nameof(IdeaTypeStr));
            }
        }

        /// <summary>
        /// Chooses which idea collection Verify requires: Procedural needs ProceduralIdeaItem
        /// sources, Common needs grid entries. It is not copied, so a copy keeps its default.
        /// </summary>
        private Prilarix.HuiChuan.Common.EIdeaType ideaType;
        /// <summary>
        /// 物料类型
        /// </summary>
        public Prilarix.HuiChuan.Common.EIdeaType IdeaType
        {
            get
            {
                return this.ideaType;
            }
            set
            {
                this.ideaType = value;
                this.NotifyPropertyChanged(nameof(IdeaType));
            }
        }
        private string ideaTitle;
        /// <summary>
        /// 创意标题
        /// </summary>
        public string IdeaTitle
        {
            get
            {
                return this.ideaTitle;
            }
            set
            {
                this.ideaTitle = value;
                this.NotifyPropertyChanged(nameof(IdeaTitle));
            }
        }
        private string ideaSubTitle;
        /// <summary>
        /// 创意子标题
        /// </summary>
        public string IdeaSubTitle
        {
            get
            {
                return this.ideaSubTitle;
            }
            set
            {
                this.ideaSubTitle = value;
                this.NotifyPropertyChanged(nameof(IdeaSubTitle));
            }
        }
        private string showMode;
        /// <summary>
        /// 样式
        /// </summary>
        public string ShowMode
        {
            get
            {
                return this.showMode;
            }
            set
            {
                this.showMode = value;
                this.NotifyPropertyChanged(nameof(ShowMode));
            }
        }
        private string ideaName;
        /// <summary>
        /// 点位名称
        /// </summary>
        public string IdeaName
        {
            get
            {
                return this.ideaName;
            }
            set
            {
                this.ideaName = value;
                this.NotifyPropertyChanged(nameof(IdeaName));
            }
        }

        private string materialstyle;
        /// <summary>
        /// 物料样式
        /// </summary>
        public string Materialstyle
        {
            get
            {
                return this.materialstyle;
            }
            set
            {
                this.materialstyle = value;
                this.NotifyPropertyChanged(nameof(Materialstyle));
            }
        }
        private string clickMonitorUrl;
        /// <summary>
        /// 监测链接
        /// </summary>
        public string ClickMonitorUrl
        {
            get
            {
                return this.clickMonitorUrl;
            }
            set
            {
                this.clickMonitorUrl = value;
                this.NotifyPropertyChanged(nameof(ClickMonitorUrl));
            }
        }
        /// <summary>
        /// Verify's procedural block needs both this text and a non-zero IdeaLogoId.
        /// </summary>
        private string ideaLogo;
        /// <summary>
        /// 应用logo
        /// </summary>
        public string IdeaLogo
        {
            get
            {
                return this.ideaLogo;
            }
            set
            {
                this.ideaLogo = value;
                this.NotifyPropertyChanged(nameof(IdeaLogo));
            }
        }

        /// <summary>
        /// Not notifying and not copied; must be non-zero when ProceduralIdeaItem is set or Verify
        /// fails.
        /// </summary>
        private long ideaLogoId;
        /// <summary>
        /// 应用logoId
        /// </summary>
        public long IdeaLogoId
        {
            get
            {
                return this.ideaLogoId;
            }
            set
            {
                this.ideaLogoId = value;
            }
        }
        /// <summary>
        /// Paired with Industry in Verify: both empty or both set.
        /// </summary>
        private string ideaLabel;
        /// <summary>
        /// 行业标签
        /// </summary>
        public string IdeaLabel
        {
            get
            {
                return this.ideaLabel;
            }
            set
            {
                this.ideaLabel = value;
                this.NotifyPropertyChanged(nameof(IdeaLabel));
            }
        }
        /// <summary>
        /// Read from CSV column "BU", copied, and shown as a grid column.
        /// </summary>
        private string ideaPause;
        /// <summary>
        /// 素材暂停行为
        /// </summary>
        public string IdeaPause
        {
            get
            {
                return this.ideaPause;
            }
            set
            {
                this.ideaPause = value;
                this.NotifyPropertyChanged(nameof(IdeaPause));
            }
        }
        private string ideaContentStr;
        /// <summary>
        /// 素材定向
        /// </summary>
        public string IdeaContentStr
        {
            get
            {
                return this.ideaContentStr;
            }
            set
            {
                this.ideaContentStr = value;
                this.NotifyPropertyChanged(nameof(IdeaContentStr));
            }
        }

        /// <summary>
        /// Numeric idea type; not notifying, copied by Copy and SetMemItem, and exposed read-only
        /// through VCustomType.
        /// </summary>
        private int? ideaTypeVal;

        public int? IdeaTypeVal
        {
            get
            {
                return this.ideaTypeVal;
            }
            set
            {
                this.ideaTypeVal = value;
            }
        }

        // VCustomType (FastAdd.ItemClicks's IdeaClick: rows of one kind of custom idea are edited together): the numeric idea type.
        public int? VCustomType => this.ideaTypeVal;
        private string source;
        /// <summary>
        /// 素材来源
        /// </summary>
        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
                this.NotifyPropertyChanged(nameof(Source));
            }
        }
        /// <summary>
        /// Filled only from CSV column "BV" or its setter; no notification, copy or grid column
        /// covers it.
        /// </summary>
        private string planCpcBid;

        public string PlanCpcBid
        {
            get
            {
                return this.planCpcBid;
            }
            set
            {
                this.planCpcBid = value;
            }
        }
        /// <summary>
        /// Row-level source text; when ProceduralIdeaItem is set, Verify requires it non-empty and
        /// 1 to 20 bytes in Encoding.Default.
        /// </summary>
        private string commonSource;
        /// <summary>
        /// 外层素材来源
        /// </summary>
        public string CommonSource
        {
            get
            {
                return this.commonSource;
            }
            set
            {
                this.commonSource = value;
                this.NotifyPropertyChanged(nameof(CommonSource));
            }
        }
        /// <summary>
        /// Row-level industry text, checked against IdeaLabel by the same pairing rule Verify
        /// applies to grid rows.
        /// </summary>
        private string industry;
        /// <summary>
        /// 行业
        /// </summary>
        public string Industry
        {
            get
            {
                return this.industry;
            }
            set
            {
                this.industry = value;
                this.NotifyPropertyChanged(nameof(Industry));
            }
        }
        private string industryAndLabel;
        /// <summary>
        /// 行业和行业标签
        /// </summary>
        public string IndustryAndLabel
        {
            get
            {
                return this.industryAndLabel;
            }
            set
            {
                this.industryAndLabel = value;
                this.NotifyPropertyChanged(nameof(IndustryAndLabel));
            }
        }
        private string bigPic;
        /// <summary>
        /// 大图
        /// </summary>
        public string BigPic
        {
            get
            {
                return this.bigPic;
            }
            set
            {
                this.bigPic = value;
                this.NotifyPropertyChanged(nameof(BigPic));
            }
        }
        private string smallPic;
        /// <summary>
        /// 小图
        /// </summary>
        public string SmallPic
        {
            get
            {
                return this.smallPic;
            }
            set
            {
                this.smallPic = value;
                this.NotifyPropertyChanged(nameof(SmallPic));
            }
        }
        private string threePic;
        /// <summary>
        /// 三图
        /// </summary>
        public string ThreePic
        {
            get
            {
                return this.threePic;
            }
            set
            {
                this.threePic = value;
                this.NotifyPropertyChanged(nameof(ThreePic));
            }
        }
        private string shuPic;
        /// <summary>
        /// 竖版大图
        /// </summary>
        public string ShuPic
        {
            get
            {
                return this.shuPic;
            }
            set
            {
                this.shuPic = value;
                this.NotifyPropertyChanged(nameof(ShuPic));
            }
        }
        private string horVideo;
        /// <summary>
        /// 横版视频
        /// </summary>
        public string HorVideo
        {
            get
            {
                return this.horVideo;
            }
            set
            {
                this.horVideo = value;
                this.NotifyPropertyChanged(nameof(HorVideo));
            }
        }
        private string verVideo;
        /// <summary>
        /// 竖版视频
        /// </summary>
        public string VerVideo
        {
            get
            {
                return this.verVideo;
            }
            set
            {
                this.verVideo = value;
                this.NotifyPropertyChanged(nameof(VerVideo));
            }
        }
        private string topviewVideo;
        /// <summary>
        /// 纯视频
        /// </summary>
        public string TopviewVideo
        {
            get
            {
                return this.topviewVideo;
            }
            set
            {
                this.topviewVideo = value;
                this.NotifyPropertyChanged(nameof(TopviewVideo));
            }
        }
        /// <summary>
        /// Holds an EBachAddState stored as int; SetStatus is the only writer in this class outside
        /// Copy and SetMemItem.
        /// </summary>
        private int status;
        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
                this.NotifyPropertyChanged(nameof(Status));
            }
        }
        /// <summary>
        /// Error text from the last failed Verify step, or empty after a passing run.
        /// </summary>
        private string vStatus;
        /// <summary>
        /// 状态描述
        /// </summary>
        public string VStatus
        {
            get
            {
                return this.vStatus;
            }
            set
            {
                this.vStatus = value;
                this.NotifyPropertyChanged(nameof(VStatus));
            }
        }
        private string landingType;
        /// <summary>
        /// 落地页类型
        /// </summary>
        public string LandingType
        {
            get
            {
                return this.landingType;
            }
            set
            {
                this.landingType = value;
                this.NotifyPropertyChanged(nameof(LandingType));
            }
        }
        /// <summary>
        /// Not notifying and not copied. Verify reads it heavily without first checking for null on
        /// most paths, so it should be set, with its Schedule, Targetings, Bids and Objectives,
        /// before Verify is called.
        /// </summary>
        private PlanEdit plan;
        /// <summary>
        /// 计划
        /// </summary>
        public PlanEdit Plan
        {
            get
            {
                return this.plan;
            }
            set
            {
                this.plan = value;
            }
        }

        /// <summary>
        /// Not notifying and not copied; Verify reads Budget and ObjectiveType.Value from it, so it
        /// must be set, with an objective type, before Verify.
        /// </summary>
        private GroupEdit group;

        /// <summary>
        /// 分组
        /// </summary>
        public GroupEdit Group
        {
            get
            {
                return this.group;
            }
            set
            {
                this.group = value;
            }
        }
        /// <summary>
        /// Starts as an empty list so Copy and SetMemItem can Add to it; replacing it with null
        /// through the setter would make those Add calls throw.
        /// </summary>
        private List<IdeaEdit> idea = new List<IdeaEdit>();

        /// <summary>
        /// 创意
        /// </summary>
        public List<IdeaEdit> Idea
        {
            get
            {
                return this.idea;
            }
            set
            {
                this.idea = value;
            }
        }
        /// <summary>
        /// Starts empty for the same reason as Idea; Verify checks its entries whenever it has any,
        /// and requires at least one for Common ideas.
        /// </summary>
        private List<IdeaGridItem> ideaGridItems = new List<IdeaGridItem>();

        /// <summary>
        /// 创意
        /// </summary>
        public List<IdeaGridItem> IdeaGridItems
        {
            get
            {
                return this.ideaGridItems;
            }
            set
            {
                this.ideaGridItems = value;
            }
        }
        /// <summary>
        /// Not copied by Copy or SetMemItem. Whenever it is non-null, Verify applies the procedural
        /// rules to it and to the row-level source, industry, label and logo fields.
        /// </summary>
        private ProceduralIdeaGridItem proceduralIdeaItem;

        /// <summary>
        /// 程序化创意
        /// </summary>
        public ProceduralIdeaGridItem ProceduralIdeaItem
        {
            get
            {
                return this.proceduralIdeaItem;
            }
            set
            {
                this.proceduralIdeaItem = value;
            }
        }
    }
}
