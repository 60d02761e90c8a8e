/*
 * Turns the copy rows in CopyRows into upload payloads: a list of PlanEdit objects and a list of
 * IdeaEdit objects. GetPlanUploadModes walks each unit row to its child rows and collects their
 * MaterialId values as plan ids. It loads a plan reader over those ids, then builds one PlanEdit
 * per id from that id's component rows plus the matching reader row. GetIdeaUploadModes goes one
 * level deeper (unit, child, grandchild) to collect idea ids and builds one IdeaEdit per id,
 * uploading or converting images for TargetAccount. It also reads logo, tags and titles from
 * PlanLogos, PlanTags and PlanTitles, so CopyRows, the accounts and those dictionaries must be
 * filled before either method runs.
 */
using AdConvertInfo = QuaveNor.Feed.Lanmenia.Model.AdConvertInfo;
using BidType = QuaveNor.Feed.Lanmenia.Model.BidType;
using EAudienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting;
using EChargeType = QuaveNor.Feed.Lanmenia.EChargeType;
using EDelivery = QuaveNor.Feed.Lanmenia.EDelivery;
using EObjectiveType = QuaveNor.Feed.Lanmenia.EObjectiveType;
using EOptTarget = QuaveNor.Feed.Lanmenia.EOptTarget;
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using IdeaContent = QuaveNor.Feed.Lanmenia.Model.IdeaContent;
using Objective = QuaveNor.Feed.Lanmenia.Model.Objective;
using ScheduleType = QuaveNor.Feed.Lanmenia.Model.ScheduleType;
using Targeting = QuaveNor.Feed.Lanmenia.Model.Targeting;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Lanmenia;
using QuaveNor.Model;
using static QuaveNor.Ellanix.Cloud;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IdeaEdit = QuaveNor.Feed.Lanmenia.Model.IdeaEdit;
using PlanEdit = QuaveNor.Feed.Lanmenia.Model.PlanEdit;
using MFileInfo = QuaveNor.MFileInfo;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// 获取计划任务对象
        /// </summary>
        /// <returns></returns>
        public List<PlanEdit> GetPlanUploadModes()
        {
            // Items are added in the order the plan ids were collected, one PlanEdit per collected
            // id.
            List<PlanEdit> results = new List<PlanEdit>();
            // Unit rows are the roots of the copy tree; only their direct children are treated as
            // plans here.
            var units = CopyRows.FindAll((NewCopyDataItem item) => { return item.Filed == ENewCopyField.Unit; }).ToList();
            List<NewCopyDataItem> planItems = new List<NewCopyDataItem>();
            foreach (var unit in units)
            {
                // A child belongs to a unit when its ParentKey equals the unit row's
                // TargetValue.Key. If several unit rows share one key, the same children are added
                // again, giving duplicate ids and duplicate PlanEdit objects.
                var children = CopyRows.FindAll((NewCopyDataItem item) => { return item.ParentKey == unit.TargetValue.Key; });
                planItems.AddRange(children);
            }
            List<long> planMaterialIdList = new List<long>();
            foreach (var planItem in planItems)
            {
                // The MaterialId serves twice: it is the id passed to the reader, and, as a
                // string, it is the key that the plan's component rows point to.
                planMaterialIdList.Add(planItem.TargetValue.MaterialId);
            }
            //获取计划编辑器对象
            var planReader = GetPlanReaderByIds(planMaterialIdList);
            #region 遍历计划
            // Every local below is re-initialised per plan, so a value found for one plan never
            // leaks into the next.
            foreach (long planId in planMaterialIdList)
            {
                #region 初始化推广对象的参数
                long grpId = 0;
                string planName = "";
                List<Objective> Objectives = new List<Objective>();
                //APP推广目的
                Objective objective = new Objective();
                //H5推广目的
                LinkModel linkModel = new LinkModel();
                //转化与平台出价方式
                ConvertAndBidInfo convertAndOptInfo = new ConvertAndBidInfo();
                // These zero values reach the objective unchanged when no Convert row supplies
                // ConvertAndBidInfo. They also stay when the account is on the white list, because
                // that branch never touches adConvertInfo.
                AdConvertInfo adConvertInfo = new AdConvertInfo { Id = 0, ConvertType = 0, DeepConvertType = 0 };
                // The bid fields copied at the end come from here. Without a ConvertAndBidInfo
                // row, DeepBid stays null and DeepConvertStrategy stays 0.
                BidType bidInfo = new BidType { DeepBid = null, DeepConvertStrategy = 0 };
                // This starts as a non-null empty object, and only the non-whitelist branch sets
                // it to null. A whitelisted account without a Convert row therefore reaches the
                // CpcBid and ConvertInfoType logic with an empty object.
                PlanConvertInfoType planConvertInfoType = new PlanConvertInfoType();
                //定向包
                Targeting targeting = new Targeting();
                //1.兴趣定向
                int[] interest = null;
                //2.关键词定向
                string[] word = null;
                //3.人群定向(um)
                long[] uminterest = null;
                //4.DMP (2021-04-08迭加DMP功能)
                List<AudienceType> audiencesInclude = new List<AudienceType>();
                // The include and exclude lists start empty rather than null, so the Count checks
                // in the targeting section always work even when no Audiences row exists.
                List<AudienceType> audiencesExclude = new List<AudienceType>();
                //5.安心投
                bool enableAnxt = false;
                #endregion
                
                // The reader rows are read again for every plan and matched by converting the
                // PlanId column to long and comparing it with the current id.
                var planReaderItem = planReader.Read().Find((DataReaderItem item) => { return MyConvert.ToLong(item[PlanEditor.PlanId]) == planId; });
                // A plan's components are the copy items whose ParentKey equals the plan's key (its
                // plan id, as InitControl keys plan rows), not the unit's key.
                List<NewCopyDataItem> planDataItems = CopyRows.FindAll((NewCopyDataItem item) => { return item.ParentKey == planId.ToString(); }).ToList();
                #region 遍历计划中所有的组件
                // Rows are taken in CopyRows order. When two rows carry the same field, the later
                // one overwrites what the earlier one set.
                foreach (var planDataItem in planDataItems)
                {
                    // Fields that are not listed here are ignored. Most cases check the value's
                    // type first and keep the default when it does not match.
                    switch (planDataItem.Filed)
                    {
                        case ENewCopyField.Plan:
                            {
                                // The plan name is the row value's ToString.
                                planName = planDataItem.TargetValue.Value.ToString();
                                // The group id is the third '_'-separated segment of ParentKey,
                                // converted to long; for example, a key "x_y_42" gives 42.
                                grpId = MyConvert.ToLong(planDataItem.ParentKey.Split('_')[2]);
                            }
                            break;
                        case ENewCopyField.Android:
                        case ENewCopyField.IOS:
                            {
                                // Only the first element of the Objective array is kept. Android
                                // and IOS rows write the same variable, so whichever comes last
                                // wins.
                                if (planDataItem.TargetValue.Value is Objective[])
                                {
                                    objective = (planDataItem.TargetValue.Value as Objective[])[0];
                                }
                            }
                            break;
                        //H5推广
                        case ENewCopyField.Link:
                            {
                                // The link model supplies TargetUrl and GroupTargetUrl to all
                                // three objective branches, and SiteId only to the type 1 branch.
                                if (planDataItem.TargetValue.Value is LinkModel)
                                {
                                    linkModel = planDataItem.TargetValue.Value as LinkModel;
                                }
                            }
                            break;
                        //转化与价格方式说明
                        case ENewCopyField.Convert:
                            {
                                //2020年3月20日决定邀测客户
                                if (AppConfig.GetAccountWhiteList(TargetAccount))
                                {
                                    // In the whitelist branch, only the PlanConvertInfoType value
                                    // is taken; a value of another type leaves the earlier object
                                    // in place.
                                    var convertInfo = planDataItem.TargetValue.Value as PlanConvertInfoType;
                                    if (convertInfo != null)
                                    {
                                        planConvertInfoType = convertInfo;
                                    }
                                }
                                else
                                {
                                    // Setting null here makes both planConvertInfoType?. reads at
                                    // the end yield null. The leadsMiniApp comparison is then
                                    // false, so CpcBid and ConvertInfoType are both null.
                                    planConvertInfoType = null;
                                    if (planDataItem.TargetValue.Value is ConvertAndBidInfo)
                                    {
                                        var info = planDataItem.TargetValue.Value as ConvertAndBidInfo;
                                        // The convert info and bid type from the component replace
                                        // the defaults, and are then used by the objective and bid
                                        // sections.
                                        adConvertInfo = info.AdConvertInfo;
                                        bidInfo = info.BidType;
                                    }
                                }
                            }
                            break;
                        //定向组件
                        case ENewCopyField.TargetingPackage:
                            {
                                if (planDataItem.TargetValue.Value is Targeting)
                                {
                                    // A package whose TargetingPackageId converts to a positive
                                    // number later replaces every per-field targeting value.
                                    targeting = planDataItem.TargetValue.Value as Targeting;
                                }
                            }
                            break;
                        //1.兴趣组件
                        case ENewCopyField.TargetingInterest:
                            {
                                if (planDataItem.TargetValue.Value is TargetingInterestModel)
                                {
                                    // The interest ids stay null unless the row holds a
                                    // TargetingInterestModel.
                                    interest = (planDataItem.TargetValue.Value as TargetingInterestModel).TargetingInterest;
                                }
                            }
                            break;
                        //2.关键词定向组件
                        case ENewCopyField.TargetingWord:
                            {
                                // Unlike most cases there is no type check. A value that is not a
                                // string array gives null, which clears words set by an earlier
                                // row.
                                word = planDataItem.TargetValue.Value as string[];
                            }
                            break;
                        //3.UM人群组件
                        case ENewCopyField.UmInterest:
                            {
                                uminterest = (planDataItem.TargetValue.Value as UmInterestModel).UmInterest;
                            }
                            break;
                        //4.DMP包含人群
                        case ENewCopyField.Audiences:
                            {
                                if (planDataItem.TargetValue.Value is List<AudienceType>)
                                {
                                    // The list instance itself is kept, and its elements are later
                                    // appended to the combined Audiences list.
                                    audiencesInclude = planDataItem.TargetValue.Value as List<AudienceType>;
                                }
                            }
                            break;
                        //4.DMP排除人群
                        case ENewCopyField.AudiencesExcept:
                            {
                                if (planDataItem.TargetValue.Value is List<AudienceType>)
                                {
                                    audiencesExclude = planDataItem.TargetValue.Value as List<AudienceType>;
                                }
                            }
                            break;
                        //5.安心投
                        case ENewCopyField.AnXinTou:
                            {
                                // The value passes through MyConvert.ToBool; the flag stays false
                                // when no AnXinTou row exists.
                                enableAnxt = MyConvert.ToBool(planDataItem.TargetValue.Value);
                            }
                            break;
                    }
                }
                #endregion
                //APP或H5推广计划目的
                if ((int)planReaderItem[PlanEditor.Type] == 1)
                {
                    // Type 1 builds its objective from the convert info, the link model and the
                    // stored SchemeUrl. The app objective from Android or IOS rows is not used
                    // here.
                    Objective obj = new Objective
                    {
                        AdConvertId = adConvertInfo.Id,
                        ConvertType = adConvertInfo.ConvertType,
                        TargetUrl = linkModel.LinkUrl,
                        SiteId = linkModel.SiteId,
                        SchemeUrl = (string)planReaderItem[PlanEditorObjective.SchemeUrl],
                        DeepConvertType = adConvertInfo.DeepConvertType,
                        GroupTargetUrl = linkModel.GroupTargeturl?.ToArray()
                    };
                    // Each branch adds exactly one objective. For a type value other than 1, 4 or
                    // 2, Objectives stays empty and an empty array is sent.
                    Objectives.Add(obj);
                }
                //Android
                else if ((int)planReaderItem[PlanEditor.Type] == 4)
                {
                    var obj = new Objective();
                    obj.AdConvertId = adConvertInfo.Id;
                    obj.ConvertType = adConvertInfo.ConvertType;
                    obj.DeepConvertType = adConvertInfo.DeepConvertType;

                    // A PackageKey that converts to a positive long selects the branch that copies
                    // AppKey and PackageKey. The other branch sends no keys but adds UpdateTime
                    // and AppLogo instead.
                    if (MyConvert.ToLong(objective.PackageKey) > 0)
                    {
                        obj.AppKey = objective.AppKey;
                        obj.PackageKey = objective.PackageKey;
                        obj.AppName = objective.AppName;
                        obj.PackageName = objective.PackageName;
                        obj.TargetUrl = linkModel.LinkUrl;
                        obj.GroupTargetUrl = linkModel.GroupTargeturl?.ToArray();
                        obj.DownloadUrl = objective.DownloadUrl;
                        obj.VersionName = objective.VersionName;
                        obj.Developer = objective.Developer;
                        obj.Permission = objective.Permission;
                        obj.Privacy = objective.Privacy;
                        Objectives.Add(obj);
                    }
                    else
                    {
                        obj.DownloadUrl = objective.DownloadUrl;
                        obj.PackageName = objective.PackageName;
                        obj.AppName = objective.AppName;
                        obj.TargetUrl = linkModel.LinkUrl;
                        obj.GroupTargetUrl = linkModel.GroupTargeturl?.ToArray();
                        obj.VersionName = objective.VersionName;
                        // UpdateTime is converted to int, passed to MyConvert.ToDateTimeBySecond
                        // and formatted as year-month-day, so any time of day is dropped.
                        obj.UpdateTime = MyConvert.ToDateTimeBySecond(MyConvert.ToInt(objective.UpdateTime)).ToString("yyyy-MM-dd");
                        obj.Developer = objective.Developer;
                        obj.Permission = objective.Permission;
                        obj.Privacy = objective.Privacy;
                        obj.AppLogo = objective.AppLogo;
                        Objectives.Add(obj);
                    }
                }
                //IOS
                else if ((int)planReaderItem[PlanEditor.Type] == 2)
                {
                    // Type 2 sends only the convert id and type, app key, app name and download
                    // URL. DeepConvertType is not set here.
                    var obj = new Objective();
                    obj.AdConvertId = adConvertInfo.Id;
                    obj.ConvertType = adConvertInfo.ConvertType;
                    obj.AppKey = objective.AppKey;
                    obj.AppName = objective.AppName;
                    obj.DownloadUrl = objective.DownloadUrl;
                    Objectives.Add(obj);
                }
                #region 定向组件
                // The include list goes in first, then the exclude list, all in one array.
                // AudienceTargeting is what tells which combination is present.
                List<AudienceType> Audiences = new List<AudienceType>();
                // Without a TargetingPackage row, targeting is a fresh Targeting. Only an id that
                // converts to more than zero selects the package path.
                var packageId = MyConvert.ToLong(targeting.TargetingPackageId);
                Targeting pTargeting = null;
                //使用定向包判定，
                if (packageId > 0)
                {
                    // The package path sends only the package id. The interest, word, UM and
                    // audience components and the stored targeting are all dropped.
                    pTargeting = new Targeting { TargetingPackageId = packageId };
                }
                else
                {
                    //兴趣、关键词、UM数据
                    pTargeting = MyJson.Deserialize<Targeting[]>((string)planReaderItem[PlanEditor.Targetings]).First();
                    // The stored path starts from the first element of the Targetings JSON and
                    // then overwrites its audience, interest, word and UM fields. A component that
                    // was never set therefore clears the stored value with null.
                    Audiences.AddRange(audiencesInclude);
                    Audiences.AddRange(audiencesExclude);
                    // none_activate remains when both lists are empty, because none of the three
                    // checks below matches.
                    pTargeting.AudienceTargeting = EAudienceTargeting.none_activate;
                    // The two flags encode which lists have entries. For example, two included
                    // audiences and no excluded ones give chuan0 = 1 and chuan1 = 0, so
                    // AudienceTargeting becomes audience.
                    int chuan0 = 0;
                    int chuan1 = 0;
                    if (audiencesInclude.Count > 0)
                        chuan0 = 1;
                    if (audiencesExclude.Count > 0)
                        chuan1 = 1;
                    //只使用人群包
                    if (chuan0 == 1 && chuan1 == 0)
                    {
                        pTargeting.AudienceTargeting = EAudienceTargeting.audience;
                    }
                    //只排除人群包
                    if (chuan0 == 0 && chuan1 == 1)
                    {
                        pTargeting.AudienceTargeting = EAudienceTargeting.audienceExceptOnly;
                    }
                    //人群包+排除人群包
                    if (chuan0 == 1 && chuan1 == 1)
                    {
                        pTargeting.AudienceTargeting = EAudienceTargeting.audieneAndExcept;
                    }
                    pTargeting.Audiences = Audiences.ToArray();
                    pTargeting.Interest = interest;
                    pTargeting.Word = word;
                    pTargeting.Uminterest = uminterest;
                }
                #endregion
                #region 获取修改计划排期，add和edit结构体不同,都看看
                //使用add的计划排期，2020年3月3日无edit排期
                var schedule = MyJson.Deserialize<PlanSchedule[]>((string)planReaderItem[PlanEditor.Schedule]);
                // A missing stored start or end date comes back as null, which selects the
                // fallbacks below.
                DateTime? tempStartDate = MyConvert.ToDateTime((string)planReaderItem[PlanEditor.StartDate]);
                DateTime? tempEndDate = MyConvert.ToDateTime((string)planReaderItem[PlanEditor.EndDate]);
                DateTime nowDate = DateTime.Now;
                // dt0 is today at midnight, so the comparisons ignore the time of day.
                DateTime dt0 = new DateTime(nowDate.Year, nowDate.Month, nowDate.Day);
                DateTime dt1 = tempStartDate ?? dt0;
                // Without a stored end date, ModuleSchedule.EndDefDateTime is used.
                DateTime dt2 = tempEndDate ?? ModuleSchedule.EndDefDateTime;
                // A start date in the past is moved up to today.
                if (dt1 < dt0)
                {
                    dt1 = dt0;
                }
                // When the start is after the end, the end becomes tomorrow. For example, if today
                // is day 10 and the stored range is day 5 to day 8, the start becomes day 10 and
                // the end day 11.
                if (dt1 > dt2)
                {
                    dt2 = dt0.AddDays(1);
                }
                var planSchedule = new ScheduleType
                {
                    StartDate = dt1,
                    EndDate = dt2,
                    Schedule = schedule
                };
                #endregion
                #region 维护出价类型信息
                // A zero OptBid or DeepBid becomes null, for example OptBid 0 gives null and 5
                // gives 5. A null DeepConvertStrategy keeps the fresh object's value instead of
                // sending null.
                var bid = new BidType().Copy();
                if (bid != null)
                {
                    bid.Bid = bidInfo.Bid;
                    bid.OptBid = bidInfo.OptBid == 0 ? null : bidInfo.OptBid;
                    bid.DeepBid = bidInfo.DeepBid == 0 ? null : bidInfo.DeepBid;
                    bid.DeepConvertStrategy = bidInfo.DeepConvertStrategy == null ? bid.DeepConvertStrategy : bidInfo.DeepConvertStrategy;
                    bid.RoiTarget = bidInfo.RoiTarget;
                }
                #endregion
                // The name, group, bid, objectives, targeting, schedule dates and AnXinTou flag
                // come from the components. Budget, charge type, delivery, opt target, pause,
                // track args, type and component flag come from the reader row. When the convert
                // info's OptTarget is leadsMiniApp, CpcBid is read from the reader and
                // ConvertInfoType is a JSON round-trip copy of the convert info. Otherwise CpcBid
                // comes from the convert info and ConvertInfoType is null.
                PlanEdit planEdit = new PlanEdit
                {
                    GroupId = grpId,
                    PlanId = planId,
                    PlanName = planName,
                    Bids = new BidType[] { bid },
                    Budget = (double?)planReaderItem[PlanEditor.Budget],
                    ChargeType = (EChargeType)(int)planReaderItem[PlanEditor.ChargeType],
                    Delivery = (EDelivery)(int)planReaderItem[PlanEditor.Delivery],
                    EnableAnxt = enableAnxt,
                    Objectives = Objectives.ToArray(),
                    OptTarget = (EOptTarget)(int)planReaderItem[PlanEditor.OptTarget],
                    Paused = (bool?)planReaderItem[PlanEditor.Pause],
                    Schedule = planSchedule,
                    Targetings = new Targeting[] { pTargeting },
                    TrackArgs = (string)planReaderItem[PlanEditor.TrackArgs],
                    Type = (EObjectiveType)(int)planReaderItem[PlanEditor.Type],
                    CpcBid = planConvertInfoType?.OptTarget == EOptTarget.leadsMiniApp ? (string)planReaderItem[PlanEditor.CpcBid] : planConvertInfoType?.CpcBid,
                    ConvertInfoType = planConvertInfoType?.OptTarget == EOptTarget.leadsMiniApp ? MyJson.Deserialize<ConvertInfoType>(MyJson.SerializeObject(planConvertInfoType)) : null,
                    ComponentFlag = (int?)planReaderItem[PlanEditor.ComponentFlag]
                };
                results.Add(planEdit);
            }
            #endregion
            return results;
        }

        /// <summary>
        /// 获取创意任务对象
        /// </summary>
        /// <returns></returns>
        public List<IdeaEdit> GetIdeaUploadModes()
        {
            List<IdeaEdit> results = new List<IdeaEdit>();
            // Despite the variable name, these are unit rows. Ideas are found two levels below
            // them: unit, then its children, then their children.
            var plans = CopyRows.FindAll((NewCopyDataItem item) => { return item.Filed == ENewCopyField.Unit; }).ToList();
            List<NewCopyDataItem> ideaItems = new List<NewCopyDataItem>();
            foreach (var plan in plans)
            {
                // The direct children of every unit; as with plans, a repeated unit key adds the
                // same rows again.
                var idea = CopyRows.FindAll((NewCopyDataItem item) => { return item.ParentKey == plan.TargetValue.Key; });
                ideaItems.AddRange(idea);
            }
            List<NewCopyDataItem> ideas = new List<NewCopyDataItem>();
            foreach (var temp in ideaItems)
            {
                // The grandchildren of the units. Their MaterialId values become the idea ids.
                var idea = CopyRows.FindAll((NewCopyDataItem item) => { return item.ParentKey == temp.TargetValue.Key; }).ToList();
                ideas.AddRange(idea);
            }
            List<long> ideaMaterialIdList = new List<long>();
            foreach (var ideaItem in ideas)
            {
                ideaMaterialIdList.Add(ideaItem.TargetValue.MaterialId);
            }
            //获取视频/图片/封面显示区域/创意编辑器读取对象
            var ideaReader = GetIdeaReaderByIds(ideaMaterialIdList);

            #region 遍历创意
            // One IdeaEdit is built per collected id, with every local reset for each idea.
            foreach (var ideaId in ideaMaterialIdList)
            {
                // planId stays 0 when the idea has no Idea row, and the PlanTags and PlanTitles
                // lookups below then use key 0.
                long planId = 0;
                string ideaTitle = "";
                string wordsId = null; //通用词ID
                string source = "";                      //来源
                string pic1 = null;                                                  //图片1
                string pic2 = null;                                                  //图片2
                string pic3 = null;                                                  //图片3
                // logoId starts at 0 rather than null, so 0 is sent unless an Idea row supplies a
                // logo from PlanLogos.
                long? logoId = 0; //配图ID
                long vidId = 0;

                #region 遍历组件
                // Each idea's components are the items whose ParentKey equals its key (its idea
                // id).
                foreach (var ideaDataItem in CopyRows.FindAll((NewCopyDataItem item) => { return item.ParentKey == ideaId.ToString(); }).ToList())
                {
                    // Rows are handled in CopyRows order; for picture fields, the later row
                    // decides pic1.
                    switch (ideaDataItem.Filed)
                    {
                        case ENewCopyField.Idea:
                            {
                                // The plan id is the third '_'-separated segment of ParentKey. It
                                // is the key for PlanLogos, PlanTags and PlanTitles.
                                planId = MyConvert.ToLong(ideaDataItem.ParentKey.Split('_')[2]);
                                // The title and the wildcard id both come from the IdeaTitleModel.
                                var valueModel = ideaDataItem.TargetValue.Value as IdeaTitleModel;
                                ideaTitle = valueModel.Title;
                                wordsId = valueModel.WordsId;
                                logoId = PlanLogos[planId].LogoId;
                            }
                            break;
                        //来源
                        case ENewCopyField.Source:
                            {
                                source = ideaDataItem.TargetValue.Value.ToString();
                            }
                            break;
                        //视频上传
                        case ENewCopyField.VerticalVideo:
                        case ENewCopyField.HorizontalVideo:
                        case ENewCopyField.TopViewVerticalVideo:
                            {
                                // Only VideoId is taken. The three video fields share vidId, so
                                // the last matching row wins.
                                if (ideaDataItem.TargetValue.Value is PicsModel p)
                                {
                                    vidId = p.VideoId;
                                }
                            }
                            break;
                        //封面上传
                        case ENewCopyField.VerticalCover:
                        case ENewCopyField.HorizontalCover:
                        case ENewCopyField.TopViewVerticalCover:
                            {
                                if (ideaDataItem.TargetValue.Value is PicsModel p)
                                {
                                    // The cover is uploaded to TargetAccount from its local path,
                                    // whether or not the accounts differ. On a null or
                                    // unsuccessful result, pic1 keeps whatever it held before.
                                    Return<MFileInfo> ret = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(TargetAccount, p.Pic1LocalPath);
                                    if (ret != null && ret.Status == EStatus.Success)
                                    {
                                        pic1 = ret.Data.FileUrl;
                                    }
                                }
                            }
                            break;
                        //大图、小图、三图、动态和竖图
                        case ENewCopyField.BigPic:
                        case ENewCopyField.SmallPic:
                        case ENewCopyField.ThreePic:
                        case ENewCopyField.Gif:
                        case ENewCopyField.VerticalPic:
                            {
                                if (ideaDataItem.TargetValue.Value is PicsModel p)
                                {
                                    // With the same source and target account, the stored URLs are
                                    // reused as they are. Otherwise each local path is converted
                                    // for the target account through MyDataHelper.ConvertImages.
                                    if (TargetAccount == SourceAccount)
                                    {
                                        pic1 = p.Pic1Url;
                                        pic2 = p.Pic2Url;
                                        pic3 = p.Pic3Url;
                                    }
                                    else
                                    {
                                        //传入的字符串可以为达切图路径+图片相对路径，或者本地相对路径
                                        if (p.Pic1LocalPath != null)
                                        {
                                            // A null local path skips the conversion, so that
                                            // picture keeps its earlier value, which is null
                                            // unless a previous row set it.
                                            pic1 = MyDataHelper.ConvertImages(p.Pic1LocalPath, TargetAccount);
                                        }
                                        if (p.Pic2LocalPath != null)
                                        {
                                            pic2 = MyDataHelper.ConvertImages(p.Pic2LocalPath, TargetAccount);
                                        }
                                        if (p.Pic3LocalPath != null)
                                        {
                                            pic3 = MyDataHelper.ConvertImages(p.Pic3LocalPath, TargetAccount);
                                        }
                                    }
                                }
                            }
                            break;
                        // Any other field is ignored for ideas.
                        default:
                            break;
                    }
                }
                #endregion
                // The idea reader rows are read again for each idea and matched on the IdeaId
                // column converted to long.
                var ideaReaderItem = ideaReader.Read().Find((DataReaderItem item) => { return MyConvert.ToLong(item[Prilarix.Data.V3.HuiChuan.Idea.IdeaId]) == ideaId; });
                // pic1 fills both Pic1Img and b1_img, so a cover upload and the first picture land
                // in the same two fields.
                QuaveNor.Feed.Lanmenia.Model.IdeaContent content = new QuaveNor.Feed.Lanmenia.Model.IdeaContent
                {
                    Source = source,
                    Title = ideaTitle,
                    Pic1Img = pic1,
                    Pic2Img = pic2,
                    Pic3Img = pic3,
                    b1_img = pic1,
                };

                // Industry and label come from PlanTags and the common source from PlanTitles, all
                // keyed by the plan id. Pause, show mode and style come from the reader row, and
                // Wildcards from the title's WordsId.
                IdeaEdit ideaEdit = new IdeaEdit
                {
                    LogoId = logoId,
                    IdeaId = ideaId,
                    PlanId = planId,
                    Content = content,
                    Industry = PlanTags[planId].Industry,
                    Label = PlanTags[planId].Label,
                    CommonSource = PlanTitles[planId],
                    Paused = (bool?)ideaReaderItem[Prilarix.Data.V3.HuiChuan.Idea.Pause],
                    ShowMode = (int?)ideaReaderItem[Prilarix.Data.V3.HuiChuan.Idea.ShowMode],
                    Style = (int?)ideaReaderItem[Prilarix.Data.V3.HuiChuan.Idea.Style],
                    VideoId = vidId,
                    Wildcards = wordsId
                };
                results.Add(ideaEdit);
            }
            #endregion
            return results;
        }
    }
}
