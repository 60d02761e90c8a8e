/*
 * Maps QianChuan SDK objects into column/value parameter sets and writes them through the table
 * helpers under QianChuan. The objects are accounts, groups, plans, ideas, keywords, image and
 * video materials with their MD5 records, custom audiences, creative words, industries and daily
 * reports. Every command goes to the database index that GetDBIndex picks from the caller's Auth.
 * Groups, plans, ideas and keywords each span two tables: a list row of ids and names and a detail
 * row. Their builders return the detail parameters and hand the list row back through an out
 * parameter. Their ListEvent methods write the list table first and return -1 when that insert
 * runs and reports no rows. Report writers fill list rows from report data, and a report index
 * table records, per account and report type, the date range already stored; ResetReportIndexEvent
 * trims that range when dates are fetched again.
 */
using QuaveNor.Toutiao.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using System.Data;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;
// QianChuan's images are the Toutiao SDK's (the SEM models of QuaveNor.Model bear the same names).
using ImageInfo = QuaveNor.Toutiao.Model.ImageInfo;
using ImageMd5Info = QuaveNor.Toutiao.Model.ImageMd5Info;
// Accounts, plans, groups, ideas, keywords and reports are the QianChuan SDK's own (QuaveNor.Feed.Qianchuan);
// the report models are named plainly below, as this namespace's report tables bear the same names.
using QuaveNor.Feed.Qianchuan;
using AccountInfo = QuaveNor.Feed.Qianchuan.AccountInfo;
using PlanInfo = QuaveNor.Feed.Qianchuan.PlanInfo;
using GroupInfo = QuaveNor.Feed.Qianchuan.GroupInfo;
using IdeaInfo = QuaveNor.Feed.Qianchuan.IdeaInfo;
using KeywordInfo = QuaveNor.Feed.Qianchuan.KeywordInfo;
using CustomAudience = QuaveNor.Feed.Qianchuan.CustomAudience;

namespace Prilarix.Data.V3.Qianchuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// Builds one parameter set per account with GetAccountInfo and inserts them all in a
        /// single Insert, returning the count from ExecuteNonQuery. Building the rows can change
        /// the Budget of the passed objects.
        /// </summary>
        public int InfoEvent(Auth auth, params AccountInfo[] datas)
        {
            return QianChuan.Account.Insert(datas.Select((c) => { return GetAccountInfo(c); }).ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Builds one UpdateIgnoreNull command per account and runs them together through
        /// Operation.ExecuteNonQuery. The condition passed is null, whereas the group, plan, idea,
        /// keyword and creative word edits each scope their update by id.
        /// </summary>
        public int EditEvent(Auth auth, params AccountInfo[] datas)
        {
            return Operation.ExecuteNonQuery(GetDBIndex(auth), datas.Select((c) => { return QianChuan.Account.UpdateIgnoreNull(GetAccountInfo(c), null); }).ToArray());
        }

        /// <summary>
        /// Shared by the insert and the edit of accounts, so both write the same columns and apply
        /// the same budget cap.
        /// </summary>
        Parameters GetAccountInfo(AccountInfo c)
        {
            ParameterArray parameter = new ParameterArray();

            // The platform id is fixed to the QianChuan value of Prilarix.Common.EPlatform and is
            // not read from the account or from Auth.
            parameter.Add(QianChuan.Account.PlatId, (int)EPlatform.QianChuan);
            parameter.Add(QianChuan.Account.AccountId, c.AccountId);
            parameter.Add(QianChuan.Account.AccountName, c.AccountName);

            // A budget above 9999999.99 is replaced by -1 on the passed object itself, so the
            // caller sees the change. For example, 12000000 becomes -1, while 9999999.99 is kept
            // as it is.
            if (c.Budget > 9999999.99)
            {
                c.Budget = -1;
            }

            parameter.Add(QianChuan.Account.Budget, c.Budget);
            parameter.Add(QianChuan.Account.BudgetMode, c.BudgetMode);
            parameter.Add(QianChuan.Account.Balance, c.Balance);
            // The CompanyName column is filled from the account's Company property.
            parameter.Add(QianChuan.Account.CompanyName, c.Company);
            return parameter;
        }

        /// <summary>
        /// Collects the detail rows in parameter and the matching list rows in parameter2, in the
        /// same order, before any database call.
        /// </summary>
        public int ListEvent(Auth auth, GroupInfo[] infoArray)
        {
            List<Parameters> parameter = new List<Parameters>();
            List<Parameters> parameter2 = new List<Parameters>();
            foreach (GroupInfo c in infoArray)
            {
                ParameterArray oo;
                parameter.Add(GetGroupInfo(c, out oo));
                parameter2.Add(oo);
            }

            // boo starts true, so an empty input skips the list insert and still runs the detail
            // insert, with an empty array.
            bool boo = true;
            if (parameter2.Count > 0)
            {
                // The detail insert runs only when the GroupList insert reports more than zero
                // rows written.
                boo = QianChuan.GroupList.Insert(parameter2.ToArray()).ExecuteNonQuery(GetDBIndex(auth)) > 0;
            }

            if (boo)
            {
                return QianChuan.Group.Insert(parameter.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
            }
            else
            {
                // -1 means the list insert wrote nothing, and the Group table was not touched.
                return -1;
            }
        }

        /// <summary>
        /// Groups whose Errors is not null are skipped entirely. Each remaining group gives two
        /// commands, the Group update and then the GroupList update, both keyed on GroupId. All of
        /// them run in one Operation.ExecuteNonQuery call.
        /// </summary>
        public int EditEvent(Auth auth, GroupInfo[] account)
        {
            List<Command> cArray = new List<Command>();
            foreach (GroupInfo args in account)
            {
                if (args.Errors == null)
                {
                    ParameterArray paraList;
                    cArray.Add(QianChuan.Group.UpdateIgnoreNull(GetGroupInfo(args, out paraList), QianChuan.Group.GroupId == args.GroupId));
                    cArray.Add(QianChuan.GroupList.UpdateIgnoreNull(paraList, QianChuan.GroupList.GroupId == args.GroupId));
                }
            }

            return Operation.ExecuteNonQuery(GetDBIndex(auth), cArray.ToArray());
        }

        public int DeleteGroupEvent(Auth auth, long[] datas)
        {
            // An empty id array passes null as the condition instead of an empty id list. Each id
            // is wrapped in a Value, and only the Group table is addressed, not GroupList.
            return QianChuan.Group.Delete(datas.Length == 0 ? null : QianChuan.Group.GroupId == datas.Select((c) => { return new Value(c); }).ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Returns the Group detail row and sets para to the GroupList row (AccountId, GroupId,
        /// GroupName). The group name goes to the detail table's Name column.
        /// </summary>
        ParameterArray GetGroupInfo(GroupInfo data, out ParameterArray para)
        {
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.GroupList.AccountId, data.AccountId);
            p.Add(QianChuan.GroupList.GroupId, data.GroupId);
            p.Add(QianChuan.GroupList.GroupName, data.GroupName);
            para = p;

            ParameterArray p2 = new ParameterArray();
            p2.Add(QianChuan.Group.GroupId, data.GroupId);

            p2.Add(QianChuan.Group.Name, data.GroupName);
            // The Budget column is added only when Budget or BudgetMode is set. It takes Budget
            // when that is positive and the mode is not Day, and 0 otherwise. For example, Budget
            // 300 with mode Day stores 0, Budget 300 with a null mode stores 300, and Budget 0
            // stores 0.
            if (data.Budget != null || data.BudgetMode != null)
            {
                p2.Add(QianChuan.Group.Budget, data.Budget.ToDouble() > 0 && data.BudgetMode != EBudgetType.Day ? data.Budget : 0);
            }
            p2.Add(QianChuan.Group.Status, data.Status);
            p2.Add(QianChuan.Group.BudgetMode, data.BudgetMode);
            p2.Add(QianChuan.Group.MarketingGoal, data.MarketingGoal);
            p2.Add(QianChuan.Group.MarketingScene, data.MarketingScene);
            p2.Add(QianChuan.Group.CreateDate, data.CreateDate);

            return p2;
        }

        /// <summary>
        /// Follows the same list-then-detail order as the group ListEvent, but null entries in the
        /// input are skipped.
        /// </summary>
        public int ListEvent(Auth auth, PlanInfo[] infoArray)
        {
            List<Parameters> dbData = new List<Parameters>();
            List<Parameters> dbData2 = new List<Parameters>();
            foreach (PlanInfo plan in infoArray)
            {
                // Only non-null plans yield rows, so dbData and dbData2 stay the same length and
                // in the same order.
                if (plan != null)
                {
                    dbData.Add(GetPlanInfo(auth, plan, out ParameterArray para));
                    dbData2.Add(para);
                }
            }

            bool boo = true;
            if (dbData2.Count > 0)
            {
                // The Plan insert runs only when the PlanList insert reports more than zero rows;
                // with no plans, the list insert is skipped and boo stays true.
                boo = QianChuan.PlanList.Insert(dbData2.ToArray()).ExecuteNonQuery(GetDBIndex(auth)) > 0;
            }

            if (boo)
            {
                return QianChuan.Plan.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
            }
            else
            {
                return -1;
            }

        }

        /// <summary>
        /// Gives a Plan update and then a PlanList update per plan, both keyed on PlanId. Unlike
        /// ListEvent there is no null check, so a null element fails when GetPlanInfo reads it.
        /// </summary>
        public int EditEvent(Auth auth, PlanInfo[] plans)
        {
            List<Command> cArray = new List<Command>();
            foreach (PlanInfo data in plans)
            {
                cArray.Add(QianChuan.Plan.UpdateIgnoreNull(GetPlanInfo(auth, data, out ParameterArray para3), QianChuan.Plan.PlanId == data.PlanId));
                cArray.Add(QianChuan.PlanList.UpdateIgnoreNull(para3, QianChuan.PlanList.PlanId == data.PlanId));
            }

            return Operation.ExecuteNonQuery(GetDBIndex(auth), cArray.ToArray());
        }

        /// <summary>
        /// Deletes Plan rows only. An empty array sends a null condition, the same way as the other
        /// id-array deletes.
        /// </summary>
        public int DeletePlanEvent(Auth auth, long[] plans)
        {
            return QianChuan.Plan.Delete(plans.Length == 0 ? null : QianChuan.Plan.PlanId == plans.Select((c) => { return new Value(c); }).ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Returns the Plan detail row and sets para to the PlanList row. Columns whose source
        /// object is missing (DeliverySetting, Audience, product or aweme data) are left out of the
        /// detail row.
        /// </summary>
        ParameterArray GetPlanInfo(Auth auth, PlanInfo data, out ParameterArray para)
        {
            ParameterArray parameter = new ParameterArray();
            parameter.Add(QianChuan.Plan.PlanId, data.PlanId);
            parameter.Add(QianChuan.Plan.PromotionWay, data.PromotionWay);
            parameter.Add(QianChuan.Plan.MarketingGoal, data.MarketingGoal);
            parameter.Add(QianChuan.Plan.MarketingScene, data.MarketingScene);
            parameter.Add(QianChuan.Plan.Name, data.PlanName);
            parameter.Add(QianChuan.Plan.Status, data.Status);
            // The Pause column takes the plan's OptStatus. The else branch below adds it again
            // when DeliverySetting is null.
            parameter.Add(QianChuan.Plan.Pause, data.OptStatus);

            parameter.Add(QianChuan.Plan.AdCreateTime, data.AdCreateTime);
            parameter.Add(QianChuan.Plan.AdModifyTime, data.AdModifyTime);
            parameter.Add(QianChuan.Plan.LabAdType, data.LabAdType);

            // The first ProductInfo entry's Id is added first. A non-empty ProductIds then adds
            // its first element to the same ProductInfo column.
            if (data.ProductInfo != null && data.ProductInfo.Length > 0)
            {
                parameter.Add(QianChuan.Plan.ProductInfo, data.ProductInfo.First().Id);
            }
            if (data.ProductIds != null && data.ProductIds.Length > 0)
            {
                parameter.Add(QianChuan.Plan.ProductInfo, data.ProductIds[0]);
            }
            // The aweme column follows the same order: first AwemeInfo's AwemeId, then AwemeId
            // when it is positive.
            if (data.AwemeInfo != null && data.AwemeInfo.Length > 0)
            {
                parameter.Add(QianChuan.Plan.AwemeInfo, data.AwemeInfo.First().AwemeId);
            }
            if (data.AwemeId > 0)
            {
                parameter.Add(QianChuan.Plan.AwemeInfo, data.AwemeId);
            }
            parameter.Add(QianChuan.Plan.IsIntelligent, data.IsIntelligent);

            // When DeliverySetting is present, bidding, budget and schedule all come from it.
            // Otherwise CpaBid and Budget come from the plan's top-level fields.
            if (data.DeliverySetting != null)
            {
                parameter.Add(QianChuan.Plan.SmartBidType, data.DeliverySetting.SmartBidType);
                parameter.Add(QianChuan.Plan.FlowControlMode, data.DeliverySetting.FlowControlMode);
                parameter.Add(QianChuan.Plan.ExternalAction, data.DeliverySetting.ExternalAction);
                parameter.Add(QianChuan.Plan.DeepExternalAction, data.DeliverySetting.DeepExternalAction);
                parameter.Add(QianChuan.Plan.Budget, data.DeliverySetting.Budget);
                parameter.Add(QianChuan.Plan.BudgetMode, data.DeliverySetting.BudgetMode);
                parameter.Add(QianChuan.Plan.CpaBid, data.DeliverySetting.CpaBid);
                // The same CpaBid value is written to both CpaBid and DCpaBid, in this branch and
                // in the else branch below.
                parameter.Add(QianChuan.Plan.DCpaBid, data.DeliverySetting.CpaBid);
                parameter.Add(QianChuan.Plan.VideoScheduleType, data.DeliverySetting.VideoScheduleType);
                parameter.Add(QianChuan.Plan.LiveScheduleType, data.DeliverySetting.LiveScheduleType);
                parameter.Add(QianChuan.Plan.StartTime, data.DeliverySetting.StartTime);
                parameter.Add(QianChuan.Plan.EndTime, data.DeliverySetting.EndTime);
                parameter.Add(QianChuan.Plan.ScheduleTime, data.DeliverySetting.ScheduleTime);
                parameter.Add(QianChuan.Plan.ScheduleFixedRange, data.DeliverySetting.ScheduleFixedRange);
                parameter.Add(QianChuan.Plan.DeepBidType, data.DeliverySetting.DeepBidType);
                parameter.Add(QianChuan.Plan.RoiGoal, data.DeliverySetting.RoiGoal);
            }
            else
            {
                parameter.Add(QianChuan.Plan.CpaBid, data.CpaBid);
                parameter.Add(QianChuan.Plan.DCpaBid, data.CpaBid);
                parameter.Add(QianChuan.Plan.Budget, data.Budget);
                parameter.Add(QianChuan.Plan.Pause, data.OptStatus);
            }

            // Without an Audience object, none of the targeting columns are added to the row.
            if (data.Audience != null)
            {
                parameter.Add(QianChuan.Plan.AudienceMode, data.Audience.AudienceMode);
                parameter.Add(QianChuan.Plan.District, data.Audience.District);
                parameter.Add(QianChuan.Plan.City, data.Audience.City);
                parameter.Add(QianChuan.Plan.LocationType, data.Audience.LocationType);
                parameter.Add(QianChuan.Plan.Gender, data.Audience.Gender);
                parameter.Add(QianChuan.Plan.Age, data.Audience.Age);
                parameter.Add(QianChuan.Plan.AwemeFanBehaviors, data.Audience.AwemeFanBehaviors);
                parameter.Add(QianChuan.Plan.AwemeFanBehaviorsDays, data.Audience.AwemeFanBehaviorsDays);
                parameter.Add(QianChuan.Plan.AwemeFanCategories, data.Audience.AwemeFanCategories);
                parameter.Add(QianChuan.Plan.AwemeFanAccounts, data.Audience.AwemeFanAccounts);
                parameter.Add(QianChuan.Plan.AutoExtendEnabled, data.Audience.AutoExtendEnabled);
                parameter.Add(QianChuan.Plan.AutoExtendTargets, data.Audience.AutoExtendTargets);
                parameter.Add(QianChuan.Plan.Platform, data.Audience.Platform);
                parameter.Add(QianChuan.Plan.SmartInterestAction, data.Audience.SmartInterestAction);
                parameter.Add(QianChuan.Plan.ActionScene, data.Audience.ActionScene);
                parameter.Add(QianChuan.Plan.ActionDays, data.Audience.ActionDays);
                parameter.Add(QianChuan.Plan.ActionCategories, data.Audience.ActionCategories);
                parameter.Add(QianChuan.Plan.ActionWords, data.Audience.ActionWords);
                parameter.Add(QianChuan.Plan.InterestCategories, data.Audience.InterestCategories);
                parameter.Add(QianChuan.Plan.InterestWords, data.Audience.InterestWords);
                // The AdCampaign column takes the audience's Ac value unchanged.
                parameter.Add(QianChuan.Plan.AdCampaign, data.Audience.Ac);
                parameter.Add(QianChuan.Plan.RetargetingTagsInclude, data.Audience.RetargetingTagsInclude);
                parameter.Add(QianChuan.Plan.RetargetingTagsExclude, data.Audience.RetargetingTagsExclude);
            }

            parameter.Add(QianChuan.Plan.CreativeMaterialMode, data.CreativeMaterialMode);
            parameter.Add(QianChuan.Plan.FirstIndustryId, data.FirstIndustryId);
            parameter.Add(QianChuan.Plan.SecondIndustryId, data.SecondIndustryId);
            parameter.Add(QianChuan.Plan.ThirdIndustryId, data.ThirdIndustryId);
            parameter.Add(QianChuan.Plan.AdKeywords, data.AdKeywords);
            parameter.Add(QianChuan.Plan.CreativeList, data.CreativeList);
            parameter.Add(QianChuan.Plan.ProgrammaticCreativeMediaList, data.ProgrammaticCreativeMediaList);
            parameter.Add(QianChuan.Plan.ProgrammaticCreativeTitleList, data.ProgrammaticCreativeTitleList);
            parameter.Add(QianChuan.Plan.ProgrammaticCreativeCard, data.ProgrammaticCreativeCard);
            parameter.Add(QianChuan.Plan.CreativeAutoGenerate, data.CreativeAutoGenerate);
            parameter.Add(QianChuan.Plan.IsHomepageHide, data.IsHomepageHide);
            parameter.Add(QianChuan.Plan.DynamicCreative, data.DynamicCreative);

            // The PlanList row carries only PlanId, PlanName and GroupId. GroupId links the plan
            // to its group.
            para = new ParameterArray();
            para.Add(QianChuan.PlanList.PlanId, data.PlanId);
            para.Add(QianChuan.PlanList.PlanName, data.PlanName);
            para.Add(QianChuan.PlanList.GroupId, data.GroupId);
            return parameter;
        }

        /// <summary>
        /// Fills in each idea's GroupId from PlanList before building rows, because the idea list
        /// row stores the group but the incoming idea may not carry it.
        /// </summary>
        public int ListEvent(Auth auth, IdeaInfo[] infoArray)
        {
            List<Parameters> dbData = new List<Parameters>();
            List<Parameters> dbData2 = new List<Parameters>();

            Command cmd = QianChuan.PlanList.Select(QianChuan.PlanList.PlanId, QianChuan.PlanList.GroupId);
            // One query covers every idea's plan. A null PlanId is turned into 0 by
            // GetValueOrDefault when the condition is built.
            cmd.WhereBuilder = QianChuan.PlanList.PlanId == infoArray?.Select((c) => { return c.PlanId.GetValueOrDefault(); }).ToArray();
            DataReader dr = cmd.ExecuteDataReader(GetDBIndex(auth));

            Dictionary<long, long[]> dic = new Dictionary<long, long[]>();

            foreach (var data in dr.Read())
            {
                // Plan and group ids are read as strings and parsed with ToLong, with 0 as the
                // fallback. The group is kept in a one-element array, and a repeated plan id
                // overwrites the earlier entry.
                dic[((string)data[QianChuan.PlanList.PlanId]).ToLong(0)] = new long[] { ((string)data[QianChuan.PlanList.GroupId]).ToLong(0) };
            }

            foreach (IdeaInfo plan in infoArray)
            {
                // PlanId.Value throws when PlanId is null, so every idea must carry a plan. The
                // GroupId found is written onto the caller's object; ideas whose plan is not in
                // PlanList keep their own GroupId.
                if (dic.TryGetValue(plan.PlanId.Value, out long[] g))
                {
                    plan.GroupId = g[0];
                }

                dbData.Add(GetIdeaInfo(plan, out ParameterArray para));
                dbData2.Add(para);
            }

            bool boo = true;
            if (dbData2.Count > 0)
            {
                // The Idea insert runs only when the IdeaList insert reports more than zero rows;
                // -1 is returned otherwise.
                boo = QianChuan.IdeaList.Insert(dbData2.ToArray()).ExecuteNonQuery(GetDBIndex(auth)) > 0;
            }

            if (boo)
            {
                return QianChuan.Idea.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
            }
            else
            {
                return -1;
            }

        }

        /// <summary>
        /// Deletes Idea rows by id. An empty array sends a null condition.
        /// </summary>
        public int DeleteIdeaEvent(Auth auth, long[] ideas)
        {
            return QianChuan.Idea.Delete(ideas.Length == 0 ? null : QianChuan.Idea.IdeaId == ideas.Select((c) => { return new Value(c); }).ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Finds the ideas of the given plans by joining Idea to IdeaList on IdeaId and filtering
        /// on IdeaList.PlanId. It then deletes those ids from the Idea table only, so the IdeaList
        /// rows remain.
        /// </summary>
        public int DeletePlanIdeaEvent(Auth auth, long[] planids)
        {
            Command cd = QianChuan.Idea.Select(QianChuan.Idea.IdeaId);
            cd.InnerJoin(QianChuan.IdeaList, new ColumnPair(QianChuan.Idea.IdeaId, QianChuan.IdeaList.IdeaId));
            cd.WhereBuilder = QianChuan.IdeaList.PlanId == planids;

            DataReader dr = cd.ExecuteDataReader(GetDBIndex(auth));

            List<long> list = new List<long>();
            foreach (var dd in dr.Read())
            {
                // Here the id column is cast straight to long.
                list.Add((long)dd[QianChuan.Idea.IdeaId]);
            }

            return QianChuan.Idea.Delete(QianChuan.Idea.IdeaId == list.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Updates only the Idea detail table, keyed on IdeaId. The list row built by GetIdeaInfo
        /// is discarded, so title and plan changes are not written to IdeaList here.
        /// </summary>
        public int EditEvent(Auth auth, IdeaInfo[] ideas)
        {
            List<Command> cArray = new List<Command>();
            foreach (IdeaInfo data in ideas)
            {
                cArray.Add(QianChuan.Idea.UpdateIgnoreNull(GetIdeaInfo(data, out ParameterArray _), QianChuan.Idea.IdeaId == data.IdeaId));
            }

            return Operation.ExecuteNonQuery(GetDBIndex(auth), cArray.ToArray());
        }

        /// <summary>
        /// Returns the Idea detail row and sets para to the IdeaList row. It can change the passed
        /// idea's IdeaContent.
        /// </summary>
        ParameterArray GetIdeaInfo(IdeaInfo data, out ParameterArray para)
        {
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.IdeaList.IdeaId, data.IdeaId);
            p.Add(QianChuan.IdeaList.PlanId, data.PlanId);
            p.Add(QianChuan.IdeaList.GroupId, data.GroupId);
            // Uses Title when it is non-empty, otherwise TitleMaterial's title. The result is null
            // when TitleMaterial is null too.
            var title = string.IsNullOrEmpty(data.Title) ? data.TitleMaterial?.Title : data.Title;
            p.Add(QianChuan.IdeaList.Title, title);
            // In title-material mode, IdeaContent becomes a count summary and is also stored on
            // the passed object; TitleMaterialList must not be null here. For example, 3 titles, 2
            // videos and 1 image give "3个标题3个素材创意". In any other mode, IdeaContent is the resolved
            // title.
            if (data.CreativeMaterialMode == ECreativeMaterialModel.TITLE_MATERIAL)
            {
                var material = (data.VideoMaterialList == null ? 0 : data.VideoMaterialList.Count)
                        + (data.ImageMaterialList == null ? 0 : data.ImageMaterialList.Count);
                data.IdeaContent = $"{data.TitleMaterialList.Count.ToString()}个标题{material.ToString()}个素材创意";
                p.Add(QianChuan.IdeaList.IdeaContent, data.IdeaContent);
            }
            else
            {
                p.Add(QianChuan.IdeaList.IdeaContent, title);
            }
            para = p;

            // The detail row stores both the material lists and the single video, image, title and
            // promotion card materials, whether or not they are set.
            ParameterArray p2 = new ParameterArray();
            p2.Add(QianChuan.Idea.IdeaId, data.IdeaId);
            p2.Add(QianChuan.Idea.CreativeMaterialMode, data.CreativeMaterialMode);
            p2.Add(QianChuan.Idea.Status, data.Status);
            p2.Add(QianChuan.Idea.Pause, data.OptStatus);
            p2.Add(QianChuan.Idea.ImageMode, data.ImageMode);
            p2.Add(QianChuan.Idea.CreativeCreateTime, data.CreativeCreateTime);
            p2.Add(QianChuan.Idea.CreativeModifyTime, data.CreativeModifyTime);
            p2.Add(QianChuan.Idea.LabAdType, data.LabAdType);

            p2.Add(QianChuan.Idea.VideoMaterialList, data.VideoMaterialList);
            p2.Add(QianChuan.Idea.ImageMaterialList, data.ImageMaterialList);
            p2.Add(QianChuan.Idea.TitleMaterialList, data.TitleMaterialList);

            p2.Add(QianChuan.Idea.VideoMaterial, data.VideoMaterial);
            p2.Add(QianChuan.Idea.ImageMaterial, data.ImageMaterial);
            p2.Add(QianChuan.Idea.TitleMaterial, data.TitleMaterial);
            p2.Add(QianChuan.Idea.PromotionCardMaterial, data.PromotionCardMaterial);


            return p2;
        }

        /// <summary>
        /// For each keyword, runs its own PlanList query to find the group of its plan, then builds
        /// the KeywordList and Keyword rows. The number of queries therefore grows with the number
        /// of keywords.
        /// </summary>
        public int ListEvent(Auth auth, params KeywordInfo[] datas)
        {
            List<Parameters> dbData = new List<Parameters>();
            List<Parameters> dbData2 = new List<Parameters>();
            foreach (KeywordInfo data in datas)
            {
                Command cmd = QianChuan.PlanList.Select(QianChuan.PlanList.GroupId);
                cmd.WhereBuilder = QianChuan.PlanList.PlanId == data.PlanId;
                DataReader r = cmd.ExecuteDataReader(GetDBIndex(auth));
                // The GroupId is changed only when the query returned rows. The first row's value
                // is cast to long? and stored on the caller's object.
                if (r != null && r.Count > 0)
                {
                    data.GroupId = (long?)r.Read().First()[QianChuan.PlanList.GroupId];
                }

                dbData.Add(GetKeywordInfo(data, out ParameterArray para));
                dbData2.Add(para);
            }
            // The KeywordList insert runs even for an empty input. The Keyword insert follows only
            // when it reports more than zero rows, and -1 is returned otherwise.
            if (QianChuan.KeywordList.Insert(dbData2.ToArray()).ExecuteNonQuery(GetDBIndex(auth)) > 0)
            {
                return QianChuan.Keyword.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
            }
            else
            {
                return -1;
            }

        }

        /// <summary>
        /// Each keyword gives a Keyword update and then a KeywordList update. Both are keyed on the
        /// keyword's Id, which maps to KeywordId.
        /// </summary>
        public int EditEvent(Auth auth, params KeywordInfo[] datas)
        {
            List<Command> cArray = new List<Command>();
            foreach (KeywordInfo data in datas)
            {
                cArray.Add(QianChuan.Keyword.UpdateIgnoreNull(GetKeywordInfo(data, out ParameterArray para), QianChuan.Keyword.KeywordId == data.Id));
                cArray.Add(QianChuan.KeywordList.UpdateIgnoreNull(para, QianChuan.KeywordList.KeywordId == data.Id));
            }
            return Operation.ExecuteNonQuery(GetDBIndex(auth), cArray.ToArray());
        }

        /// <summary>
        /// Deletes Keyword rows by id. An empty array sends a null condition.
        /// </summary>
        public int DeleteKeywordEvent(Auth auth, params long[] datas)
        {
            return QianChuan.Keyword.Delete(datas.Length == 0 ? null : QianChuan.Keyword.KeywordId == datas.Select((c) => { return new Value(c); }).ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        public int DeletePlanKeywordEvent(Auth auth, params long[] datas)
        {
            // A null or empty plan list returns 0 before any query runs.
            if (datas == null || datas.Length == 0) { return 0; }

            List<long> keys = new List<long>();
            // Collects the KeywordId values for the given plans, then deletes those ids from the
            // Keyword table. The delete condition is built from the collected list even when no
            // ids were found.
            Command cmd = QianChuan.Keyword.Select(QianChuan.KeywordList.KeywordId);
            cmd.WhereBuilder = QianChuan.KeywordList.PlanId == datas;
            var r = cmd.ExecuteDataReader(GetDBIndex(auth));
            foreach (var item in r.Read())
            {
                keys.Add((long)item[QianChuan.KeywordList.KeywordId]);
            }

            return QianChuan.Keyword.Delete(QianChuan.Keyword.KeywordId == keys.Select((c) => { return new Value(c); }).ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Sets para to the KeywordList row (group, plan, keyword id, word, word id) and returns
        /// the Keyword detail row.
        /// </summary>
        Parameters GetKeywordInfo(KeywordInfo data, out ParameterArray para)
        {
            para = new ParameterArray();
            para.Add(QianChuan.KeywordList.GroupId, data.GroupId);
            para.Add(QianChuan.KeywordList.PlanId, data.PlanId);
            para.Add(QianChuan.KeywordList.KeywordId, data.Id);
            para.Add(QianChuan.KeywordList.Word, data.Keyword);
            para.Add(QianChuan.KeywordList.WordId, data.WordId);

            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.Keyword.KeywordId, data.Id);
            p.Add(QianChuan.Keyword.MatchType, data.MatchType);
            p.Add(QianChuan.Keyword.Status, data.Status);
            // The Pause column is added from Status (ENABLE gives 1, any other value 0). A
            // non-null KeywordStatus then adds it again for the same column (SYSTEM_DISABLE gives
            // 1, any other value 0).
            if (data.Status != null)
            {
                p.Add(QianChuan.Keyword.Pause, data.Status == EKeywordStatus.ENABLE ? 1 : 0);
            }

            if (data.KeywordStatus != null)
            {
                p.Add(QianChuan.Keyword.Pause, data.KeywordStatus == EKeywordStatusType.SYSTEM_DISABLE ? 1 : 0);
            }

            p.Add(QianChuan.Keyword.WordId, data.WordId);
            return p;
        }

        /// <summary>
        /// Inserts one MaterialImage row per image in a single Insert. No MD5 rows are written
        /// here.
        /// </summary>
        public int ListImageEvent(Auth auth, ImageInfo[] infoArray)
        {
            List<Parameters> dbData = new List<Parameters>();
            foreach (ImageInfo data in infoArray)
            {
                dbData.Add(GetImageInfo(data));
            }
            return QianChuan.MaterialImage.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        public int DeleteImageInfoEventt(Auth auth, params long[] ids)
        {
            // For any platform other than Qianchuan, returns 0 without touching the database.
            // auth.Plat is the QuaveNor.EPlatform enum, not the Prilarix.Common one aliased above.
            if (auth.Plat != QuaveNor.EPlatform.Qianchuan)
            {
                return 0;
            }

            WhereBuilder wb = null;
            if (ids.Length > 0)
            {
                // The condition column is chosen by the runtime type of the first id: a string
                // selects Id and a long selects MaterialId.
                if (ids[0].GetType() == typeof(string))
                {
                    wb = QianChuan.MaterialImage.Id == ids;
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    wb = QianChuan.MaterialImage.MaterialId == ids;
                }
            }

            // The MD5 rows are deleted first. The image rows are deleted only when that call
            // returns zero or more, and -1 is returned otherwise. An empty id array skips the MD5
            // step and deletes with a null condition.
            if (ids.Length == 0 || DeleteImageTtMd5Eventt(auth, ids) >= 0)
            {
                return QianChuan.MaterialImage.Delete(wb).ExecuteNonQuery(GetDBIndex(auth));
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads ids[0] without a length check, so the array must not be empty.
        /// DeleteImageInfoEventt only calls it with at least one id. Non-Qianchuan platforms return
        /// 0.
        /// </summary>
        public int DeleteImageTtMd5Eventt(Auth auth, long[] ids, bool isEqual = true)
        {
            if (auth.Plat != QuaveNor.EPlatform.Qianchuan)
            {
                return 0;
            }

            WhereBuilder wb = null;
            if (ids[0].GetType() == typeof(string))
            {
                wb = QianChuan.ImagesMd5.Id == ids;
            }
            else if (ids[0].GetType() == typeof(long))
            {
                wb = QianChuan.ImagesMd5.MaterialId == ids;
            }
            return QianChuan.ImagesMd5.Delete(wb).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Copies the image's fields one-to-one into MaterialImage columns.
        /// </summary>
        Parameters GetImageInfo(ImageInfo data)
        {
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.MaterialImage.Id, data.Id);
            p.Add(QianChuan.MaterialImage.Size, data.Size);
            p.Add(QianChuan.MaterialImage.Width, data.Width);
            p.Add(QianChuan.MaterialImage.Height, data.Height);
            p.Add(QianChuan.MaterialImage.Url, data.Url);
            p.Add(QianChuan.MaterialImage.Format, data.Format);
            p.Add(QianChuan.MaterialImage.Signature, data.Signature);
            p.Add(QianChuan.MaterialImage.MaterialId, data.MaterialId);
            p.Add(QianChuan.MaterialImage.CreateTime, data.CreateTime);
            p.Add(QianChuan.MaterialImage.Filename, data.Filename);

            return p;
        }

        /// <summary>
        /// Inserts one MaterialVideo row per video in a single Insert. No MD5 rows are written
        /// here.
        /// </summary>
        public int ListVideoEvent(Auth auth, VideoInfo[] infoArray)
        {
            List<Parameters> dbData = new List<Parameters>();
            foreach (VideoInfo data in infoArray)
            {
                dbData.Add(GetVideoInfo(data));
            }
            return QianChuan.MaterialVideo.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Ids are objects here. A first id that is a string matches the Id column, using each id's
        /// ToString. A first id that is a boxed long matches MaterialId, unboxing each id. Any
        /// other type, such as a boxed int, leaves the condition null.
        /// </summary>
        public int DeleteVideoInfoEventt(Auth auth, params object[] ids)
        {
            if (auth.Plat != QuaveNor.EPlatform.Qianchuan)
            {
                return 0;
            }

            WhereBuilder wb = null;

            if (ids.Length > 0)
            {
                if (ids[0].GetType() == typeof(string))
                {
                    wb = QianChuan.MaterialVideo.Id == ids.Select((c) => { return c.ToString(); }).ToArray();
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    wb = QianChuan.MaterialVideo.MaterialId == ids.Select((c) => { return (long)c; }).ToArray();
                }
            }

            // Deletes the video MD5 rows first. The video rows are deleted only when that call
            // returns zero or more; an empty array skips straight to the delete with a null
            // condition.
            if (ids.Length == 0 || DeleteVideoTtMd5Eventt(auth, ids) >= 0)
            {
                return QianChuan.MaterialVideo.Delete(wb).ExecuteNonQuery(GetDBIndex(auth));
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Like the image version, it reads ids[0] and so needs a non-empty array. The object ids
        /// are put into the condition as they are, without conversion.
        /// </summary>
        public int DeleteVideoTtMd5Eventt(Auth auth, object[] ids, bool isEqual = true)
        {
            if (auth.Plat != QuaveNor.EPlatform.Qianchuan)
            {
                return 0;
            }

            WhereBuilder wb = null;
            if (ids[0].GetType() == typeof(string))
            {
                wb = QianChuan.VideosMd5.Id == ids;
            }
            else if (ids[0].GetType() == typeof(long))
            {
                wb = QianChuan.VideosMd5.MaterialId == ids;
            }


            return QianChuan.VideosMd5.Delete(wb).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// The Url and Signature columns take the video's VideoUrl and VideoSignature. Bit rate,
        /// source, duration and poster URL are added on top of the image-like fields.
        /// </summary>
        Parameter[] GetVideoInfo(VideoInfo data)
        {
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.MaterialVideo.Id, data.Id);
            p.Add(QianChuan.MaterialVideo.Size, data.Size);
            p.Add(QianChuan.MaterialVideo.Width, data.Width);
            p.Add(QianChuan.MaterialVideo.Height, data.Height);
            p.Add(QianChuan.MaterialVideo.Url, data.VideoUrl);
            p.Add(QianChuan.MaterialVideo.Format, data.Format);
            p.Add(QianChuan.MaterialVideo.Signature, data.VideoSignature);
            p.Add(QianChuan.MaterialVideo.MaterialId, data.MaterialId);
            p.Add(QianChuan.MaterialVideo.CreateTime, data.CreateTime);
            p.Add(QianChuan.MaterialVideo.Filename, data.Filename);

            p.Add(QianChuan.MaterialVideo.BitRate, data.BitRate);
            p.Add(QianChuan.MaterialVideo.Source, data.Source);
            p.Add(QianChuan.MaterialVideo.Duration, data.Duration);
            p.Add(QianChuan.MaterialVideo.PosterUrl, data.PosterUrl);

            return p.ToArray();
        }

        /// <summary>
        /// Inserts one MaterialCustomAudience row per audience in a single Insert.
        /// </summary>
        public int ListCustomAudienceInfoEvent(Auth auth, CustomAudience[] infoArray)
        {
            List<Parameters> dbData = new List<Parameters>();
            foreach (CustomAudience data in infoArray)
            {
                dbData.Add(GetCustomAudienceInfo(data));
            }
            return QianChuan.MaterialCustomAudience.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        Parameters GetCustomAudienceInfo(CustomAudience data)
        {
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.MaterialCustomAudience.RetargetingTagsId, data.RetargetingTagsId);
            p.Add(QianChuan.MaterialCustomAudience.Name, data.Name);
            p.Add(QianChuan.MaterialCustomAudience.Source, data.Source);
            p.Add(QianChuan.MaterialCustomAudience.Status, data.Status);
            p.Add(QianChuan.MaterialCustomAudience.RetargetingTagsOp, data.RetargetingTagsOp);
            p.Add(QianChuan.MaterialCustomAudience.CoverNum, data.CoverNum);
            p.Add(QianChuan.MaterialCustomAudience.RetargetingTagsTip, data.RetargetingTagsTip);
            p.Add(QianChuan.MaterialCustomAudience.IsCommon, data.IsCommon);
            return p;
        }

        public int ListEvent(Auth auth, ToolsCreativeWordInfo[] infoArray)
        {
            List<Parameters> dbData = new List<Parameters>();
            foreach (ToolsCreativeWordInfo data in infoArray)
            {
                dbData.Add(GetCreativeWordsInfo(data));
            }

            // An empty input returns -1 without a query, so -1 here does not mean a database
            // failure.
            return dbData.Count > 0 ? QianChuan.MaterialCreativeWords.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth)) : -1;
        }

        /// <summary>
        /// Each creative word gives one update keyed on CreativeWordId, and all of them run in one
        /// Operation.ExecuteNonQuery call.
        /// </summary>
        public int EditEvent(Auth auth, ToolsCreativeWordInfo[] infoArray)
        {
            List<Command> cmds = new List<Command>();
            foreach (ToolsCreativeWordInfo data in infoArray)
            {
                cmds.Add(QianChuan.MaterialCreativeWords.UpdateIgnoreNull(GetCreativeWordsInfo(data),
                    QianChuan.MaterialCreativeWords.CreativeWordId == data.CreativeWordId));
            }

            return Operation.ExecuteNonQuery(GetDBIndex(auth), cmds.ToArray());
        }

        /// <summary>
        /// The UserRate column takes the word's Rate property.
        /// </summary>
        ParameterArray GetCreativeWordsInfo(ToolsCreativeWordInfo data)
        {
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.MaterialCreativeWords.CreativeWordId, data.CreativeWordId);
            p.Add(QianChuan.MaterialCreativeWords.Name, data.Name);
            p.Add(QianChuan.MaterialCreativeWords.DefaultWord, data.DefaultWord);
            p.Add(QianChuan.MaterialCreativeWords.Words, data.Words);
            p.Add(QianChuan.MaterialCreativeWords.ContentType, data.ContentType);
            p.Add(QianChuan.MaterialCreativeWords.MaxWordLen, data.MaxWordLen);
            p.Add(QianChuan.MaterialCreativeWords.Status, data.Status);
            p.Add(QianChuan.MaterialCreativeWords.UserRate, data.Rate);
            return p;
        }

        /// <summary>
        /// Deletes creative words by CreativeWordId. An empty array sends a null condition.
        /// </summary>
        public int DeleteCreativeWordsEvent(Auth auth, long[] infoArray)
        {
            return QianChuan.MaterialCreativeWords.Delete(infoArray.Length == 0 ? null : QianChuan.MaterialCreativeWords.CreativeWordId == infoArray.Select((c) => { return new Value(c); }).ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }


        /// <summary>
        /// Inserts the image MD5 rows directly. Unlike the delete paths above, there is no platform
        /// check.
        /// </summary>
        public int AddImageTtMd5ArrayEvent(Auth auth, ImageMd5Info[] infoArray)
        {
            List<Parameters> dbData = new List<Parameters>();
            foreach (ImageMd5Info info in infoArray)
            {
                dbData.Add(GetImageMd5Info(info));
            }

            return QianChuan.ImagesMd5.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        Parameter[] GetImageMd5Info(ImageMd5Info info)
        {
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.ImagesMd5.MaterialId, info.MaterialId);
            p.Add(QianChuan.ImagesMd5.Id, info.Id);
            p.Add(QianChuan.ImagesMd5.MD5, info.Md5);
            p.Add(QianChuan.ImagesMd5.Extension, info.Extension);
            return p.ToArray();
        }

        /// <summary>
        /// Deletes by MaterialId only, wrapping each object id in a Value. An empty array sends a
        /// null condition, and there is no platform check.
        /// </summary>
        public int DeleteImageTtMd5ArrayEvent(Auth auth, object[] ids, bool isEqual = true)
        {
            return QianChuan.ImagesMd5.Delete(ids.Length == 0 ? null : QianChuan.ImagesMd5.MaterialId == ids.Select((c) => { return new Value(c); }).ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Selects MaterialId, MD5 and Extension for the given materials. The returned objects
        /// therefore never have Id set.
        /// </summary>
        public List<ImageMd5Info> ListImageTtMd5ArrayEvent(Auth auth, params long[] materialIds)
        {
            Command cd = QianChuan.ImagesMd5.Select(QianChuan.ImagesMd5.MaterialId, QianChuan.ImagesMd5.MD5, QianChuan.ImagesMd5.Extension);
            cd.WhereBuilder = QianChuan.ImagesMd5.MaterialId == materialIds;

            DataReader dr = cd.ExecuteDataReader(GetDBIndex(auth));
            // A null reader gives an empty list instead of null.
            if (dr == null)
            {
                return new List<ImageMd5Info>();
            }

            List<ImageMd5Info> list = new List<ImageMd5Info>();
            foreach (DataReaderItem dri in dr.Read())
            {
                list.Add(new ImageMd5Info
                {
                    MaterialId = ((string)dri[QianChuan.ImagesMd5.MaterialId]).ToLong(0),
                    Md5 = dri[QianChuan.ImagesMd5.MD5].ToString(),
                    Extension = dri[QianChuan.ImagesMd5.Extension].ToString(),
                });
            }

            return list;
        }

        /// <summary>
        /// Inserts the video MD5 rows in a single Insert. The row layout adds CoverExtension to the
        /// image MD5 columns.
        /// </summary>
        public int AddVideoTtMd5ArrayEvent(Auth auth, VideoMd5Info[] infoArray)
        {
            List<Parameters> dbData = new List<Parameters>();

            foreach (VideoMd5Info info in infoArray)
            {
                dbData.Add(GetVideoMd5Info(info));
            }

            return QianChuan.VideosMd5.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        Parameter[] GetVideoMd5Info(VideoMd5Info info)
        {
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.VideosMd5.MaterialId, info.MaterialId);
            p.Add(QianChuan.VideosMd5.Id, info.Id);
            p.Add(QianChuan.VideosMd5.MD5, info.Md5);
            p.Add(QianChuan.VideosMd5.Extension, info.Extension);
            p.Add(QianChuan.VideosMd5.CoverExtension, info.CoverExtension);
            return p.ToArray();
        }

        /// <summary>
        /// Deletes by MaterialId. An empty array sends a null condition.
        /// </summary>
        public int DeleteVideoTtMd5ArrayEvent(Auth auth, long[] ids, bool isEqual = true)
        {
            return QianChuan.VideosMd5.Delete(ids.Length == 0 ? null : QianChuan.VideosMd5.MaterialId == ids.Select((c) => { return new Value(c); }).ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Also reads CoverExtension, and like the image version leaves Id unset on the returned
        /// objects.
        /// </summary>
        public List<VideoMd5Info> ListVideoTtMd5ArrayEvent(Auth auth, params long[] ids)
        {
            Command cd = QianChuan.VideosMd5.Select(QianChuan.VideosMd5.MaterialId, QianChuan.VideosMd5.MD5, QianChuan.VideosMd5.Extension, QianChuan.VideosMd5.CoverExtension);
            cd.WhereBuilder = QianChuan.VideosMd5.MaterialId == ids;

            DataReader dr = cd.ExecuteDataReader(GetDBIndex(auth));
            // A null reader or one with no rows gives an empty list.
            if (dr == null || dr.Count == 0)
            {
                return new List<VideoMd5Info>();
            }

            List<VideoMd5Info> list = new List<VideoMd5Info>();

            foreach (DataReaderItem dri in dr.Read())
            {
                list.Add(new VideoMd5Info
                {
                    MaterialId = ((string)dri[QianChuan.VideosMd5.MaterialId]).ToLong(0),
                    Md5 = dri[QianChuan.VideosMd5.MD5].ToString(),
                    Extension = dri[QianChuan.VideosMd5.Extension].ToString(),
                    CoverExtension = dri[QianChuan.VideosMd5.CoverExtension].ToString(),
                });
            }

            return list;
        }

        public int ToolsIndustryInfo_AddArrayEvent(Auth auth, ToolsAdIndustryGetItem[] infoArray)
        {
            List<Parameters> dbData = new List<Parameters>();
            foreach (ToolsAdIndustryGetItem data in infoArray)
            {
                dbData.Add(GetToolsIndustryInfo(data));
            }

            // An empty input returns -1 without a query.
            return dbData.Count > 0 ? QianChuan.MaterialToolsIndustry.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth)) : -1;
        }

        /// <summary>
        /// The replace flag is passed unchanged to every Add. The only caller here uses the
        /// default, false.
        /// </summary>
        ParameterArray GetToolsIndustryInfo(ToolsAdIndustryGetItem data, bool replace = false)
        {
            ParameterArray p1 = new ParameterArray();
            p1.Add(QianChuan.MaterialToolsIndustry.IndustryId, data.IndustryId, replace);
            p1.Add(QianChuan.MaterialToolsIndustry.Level, data.Level, replace);
            p1.Add(QianChuan.MaterialToolsIndustry.IndustryName, data.IndustryName, replace);

            p1.Add(QianChuan.MaterialToolsIndustry.FirstIndustryId, data.FirstIndustryId, replace);
            p1.Add(QianChuan.MaterialToolsIndustry.FirstIndustryName, data.FirstIndustryName, replace);
            p1.Add(QianChuan.MaterialToolsIndustry.SecondIndustryId, data.SecondIndustryId, replace);
            p1.Add(QianChuan.MaterialToolsIndustry.SecondIndustryName, data.SecondIndustryName, replace);
            p1.Add(QianChuan.MaterialToolsIndustry.ThirdIndustryId, data.ThirdIndustryId, replace);
            p1.Add(QianChuan.MaterialToolsIndustry.ThirdIndustryName, data.ThirdIndustryName, replace);
            return p1;
        }

        public string GetUserMaterialPath_Event(EPlatform plat, EForderType fType)
        {
            // Passes the platform as its int value to the shared Config lookup, together with the
            // folder type.
            return Prilarix.Data.Config.GetUserMaterialPath((int)plat, fType);
        }

        /// <summary>
        /// Inserts one AccountReport row per report. Unlike the plan, group and idea reports, no
        /// list table is touched first.
        /// </summary>
        public int AccountReportEvent(Auth auth, QuaveNor.Feed.Qianchuan.AccountReport[] infoArray)
        {
            List<Parameters> dbData = new List<Parameters>();
            foreach (QuaveNor.Feed.Qianchuan.AccountReport rd in infoArray)
            {
                dbData.Add(AccountReport_Add(rd));
            }

            return QianChuan.AccountReport.Insert(dbData.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }

        Parameter[] AccountReport_Add(QuaveNor.Feed.Qianchuan.AccountReport c)
        {
            // Tools.GetDate splits the report date into the year, month, day and week columns.
            MDate d = Tools.GetDate(c.Date);
            ParameterArray p = new ParameterArray();
            // PlatId comes from the report's own Plat, not from Auth.
            p.Add(QianChuan.AccountReport.PlatId, c.Plat);
            p.Add(QianChuan.AccountReport.AccountId, c.AccountId);
            p.Add(QianChuan.AccountReport.Year, d.Year);
            p.Add(QianChuan.AccountReport.Month, d.Month);
            p.Add(QianChuan.AccountReport.Day, d.Day);
            p.Add(QianChuan.AccountReport.Week, d.Week);

            p.Add(QianChuan.AccountReport.Device, c.Device);

            p.Add(QianChuan.AccountReport.Click, c.Click);
            p.Add(QianChuan.AccountReport.Display, c.Display);
            p.Add(QianChuan.AccountReport.Cost, c.Cost);
            // The derived metrics use a precision argument of 4. CTR passes Click and Display to
            // GetExcepts, and CPC passes Cost and Click to GetExcept. CPM passes Cost times 1000
            // with Display, so for a cost of 50 and 20000 displays the pair is 50000 and 20000.
            p.Add(QianChuan.AccountReport.CTR, CalHelper.GetExcepts(c.Click, c.Display, 4));
            p.Add(QianChuan.AccountReport.CPC, CalHelper.GetExcept(c.Cost, c.Click, 4));
            p.Add(QianChuan.AccountReport.CPM, CalHelper.GetExcept(c.Cost * 1000, c.Display, 4));
            p.Add(QianChuan.AccountReport.PayOrderCount, c.PayOrderCount);
            p.Add(QianChuan.AccountReport.CreateOrderAmount, c.CreateOrderAmount);
            p.Add(QianChuan.AccountReport.CreateOrderCount, c.CreateOrderCount);
            p.Add(QianChuan.AccountReport.PayOrderAmount, c.PayOrderAmount);
            p.Add(QianChuan.AccountReport.CreateOrderRoi, c.CreateOrderRoi);

            p.Add(QianChuan.AccountReport.DyFollow, c.DyFollow);
            p.Add(QianChuan.AccountReport.PrepayAndPayOrderRoi, c.PrepayAndPayOrderRoi);

            p.Add(QianChuan.AccountReport.PrepayOrderCount, c.PrepayOrderCount);
            p.Add(QianChuan.AccountReport.PrepayOrderAmount, c.PrepayOrderAmount);
            p.Add(QianChuan.AccountReport.Conv, c.Conv);
            p.Add(QianChuan.AccountReport.DyShare, c.DyShare);
            p.Add(QianChuan.AccountReport.DyComment, c.DyComment);
            p.Add(QianChuan.AccountReport.DyLike, c.DyLike);
            p.Add(QianChuan.AccountReport.LivePayOrderCostPerOrder, c.LivePayOrderCostPerOrder);
            p.Add(QianChuan.AccountReport.LubanLiveEnterCnt, c.LubanLiveEnterCnt);
            p.Add(QianChuan.AccountReport.LiveWatchOneMinuteCount, c.LiveWatchOneMinuteCount);
            p.Add(QianChuan.AccountReport.LiveFansClubJoinCnt, c.LiveFansClubJoinCnt);
            p.Add(QianChuan.AccountReport.LubanLiveSlidecartClickCnt, c.LubanLiveSlidecartClickCnt);
            p.Add(QianChuan.AccountReport.LubanLiveClickProductCnt, c.LubanLiveClickProductCnt);
            p.Add(QianChuan.AccountReport.LubanLiveCommentCnt, c.LubanLiveCommentCnt);
            p.Add(QianChuan.AccountReport.LubanLiveShareCnt, c.LubanLiveShareCnt);
            p.Add(QianChuan.AccountReport.LubanLiveGiftCnt, c.LubanLiveGiftCnt);
            p.Add(QianChuan.AccountReport.LubanLiveGiftAmount, c.LubanLiveGiftAmount);

            p.Add(QianChuan.AccountReport.TotalPlay, c.TotalPlay);
            p.Add(QianChuan.AccountReport.PlayDuration3s, c.PlayDuration3s);
            p.Add(QianChuan.AccountReport.Play25FeedBreak, c.Play25FeedBreak);
            p.Add(QianChuan.AccountReport.Play50FeedBreak, c.Play50FeedBreak);
            p.Add(QianChuan.AccountReport.Play75FeedBreak, c.Play75FeedBreak);
            p.Add(QianChuan.AccountReport.PlayOver, c.PlayOver);

            // ConvCost passes Cost and Conv. ConvRatio here passes Conv times 100 with Click to
            // GetExcept, while the plan, group and idea reports pass Conv and Click to GetExcepts.
            p.Add(QianChuan.AccountReport.ConvCost, CalHelper.GetExcept(c.Cost, c.Conv, 4));
            p.Add(QianChuan.AccountReport.ConvRatio, CalHelper.GetExcept(c.Conv * 100, c.Click, 4));

            return p.ToArray();
        }

        /// <summary>
        /// The dictionary keyed by PlanId keeps one PlanList row per plan, so several reports for
        /// one plan give one list row, built from the last report. PlanId.Value throws when a
        /// report has no plan.
        /// </summary>
        public int PlanReportEvent(Auth auth, QuaveNor.Feed.Qianchuan.PlanReport[] infoArray)
        {
            List<Parameters> list = new List<Parameters>();
            Dictionary<long, Parameters> dic = new Dictionary<long, Parameters>();
            foreach (var item in infoArray)
            {
                list.Add(PlanReport_Add(item, out ParameterArray p1));
                dic[item.PlanId.Value] = p1;
            }

            // The reports are inserted whenever the PlanList InsertIgnoreNull returns zero or
            // more, so a result of 0 still lets them through.
            if (QianChuan.PlanList.InsertIgnoreNull(dic.Values.ToArray()).ExecuteNonQuery(GetDBIndex(auth)) >= 0)
            {
                return QianChuan.PlanReport.Insert(list.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
            }

            return -1;
        }

        /// <summary>
        /// Sets para to the PlanList row (GroupId, PlanId, PlanName) and returns the PlanReport
        /// row.
        /// </summary>
        ParameterArray PlanReport_Add(QuaveNor.Feed.Qianchuan.PlanReport c, out ParameterArray para)
        {
            ParameterArray uPara = new ParameterArray();
            uPara.Add(QianChuan.PlanList.GroupId, c.GroupId);
            uPara.Add(QianChuan.PlanList.PlanId, c.PlanId);
            // An empty plan name is passed as null instead of as an empty string.
            uPara.Add(QianChuan.PlanList.PlanName, string.IsNullOrEmpty(c.PlanName) ? null : c.PlanName);

            para = uPara;

            MDate d = Tools.GetDate(c.Date);
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.PlanReport.PlanId, c.PlanId);
            p.Add(QianChuan.PlanReport.Year, d.Year);
            p.Add(QianChuan.PlanReport.Month, d.Month);
            p.Add(QianChuan.PlanReport.Day, d.Day);
            p.Add(QianChuan.PlanReport.Week, d.Week);

            p.Add(QianChuan.PlanReport.Device, c.Device);

            p.Add(QianChuan.PlanReport.Display, c.Display);
            p.Add(QianChuan.PlanReport.Click, c.Click);
            p.Add(QianChuan.PlanReport.Cost, c.Cost);
            p.Add(QianChuan.PlanReport.CTR, CalHelper.GetExcepts(c.Click, c.Display, 4));
            p.Add(QianChuan.PlanReport.CPC, CalHelper.GetExcept(c.Cost, c.Click, 4));
            p.Add(QianChuan.PlanReport.CPM, CalHelper.GetExcept(c.Cost * 1000, c.Display, 4));
            p.Add(QianChuan.PlanReport.PayOrderCount, c.PayOrderCount);
            p.Add(QianChuan.PlanReport.CreateOrderAmount, c.CreateOrderAmount);
            p.Add(QianChuan.PlanReport.CreateOrderCount, c.CreateOrderCount);
            p.Add(QianChuan.PlanReport.PayOrderCount, c.PayOrderCount);
            p.Add(QianChuan.PlanReport.CreateOrderRoi, c.CreateOrderRoi);

            p.Add(QianChuan.PlanReport.DyFollow, c.DyFollow);
            p.Add(QianChuan.PlanReport.PrepayAndPayOrderRoi, c.PrepayAndPayOrderRoi);

            p.Add(QianChuan.PlanReport.PrepayOrderCount, c.PrepayOrderCount);
            p.Add(QianChuan.PlanReport.PrepayOrderAmount, c.PrepayOrderAmount);
            p.Add(QianChuan.PlanReport.Conv, c.Conv);
            p.Add(QianChuan.PlanReport.ConvCost, CalHelper.GetExcept(c.Cost, c.Conv, 4));
            // ConvRatio takes Conv and Click through GetExcepts, with precision 4.
            p.Add(QianChuan.PlanReport.ConvRatio, CalHelper.GetExcepts(c.Conv, c.Click, 4));
            p.Add(QianChuan.PlanReport.DyShare, c.DyShare);
            p.Add(QianChuan.PlanReport.DyComment, c.DyComment);
            p.Add(QianChuan.PlanReport.DyLike, c.DyLike);
            p.Add(QianChuan.PlanReport.LivePayOrderCostPerOrder, c.LivePayOrderCostPerOrder);
            p.Add(QianChuan.PlanReport.LubanLiveEnterCnt, c.LubanLiveEnterCnt);
            p.Add(QianChuan.PlanReport.LiveWatchOneMinuteCount, c.LiveWatchOneMinuteCount);
            p.Add(QianChuan.PlanReport.LiveFansClubJoinCnt, c.LiveFansClubJoinCnt);
            p.Add(QianChuan.PlanReport.LubanLiveSlidecartClickCnt, c.LubanLiveSlidecartClickCnt);
            p.Add(QianChuan.PlanReport.LubanLiveClickProductCnt, c.LubanLiveClickProductCnt);
            p.Add(QianChuan.PlanReport.LubanLiveCommentCnt, c.LubanLiveCommentCnt);
            p.Add(QianChuan.PlanReport.LubanLiveShareCnt, c.LubanLiveShareCnt);
            p.Add(QianChuan.PlanReport.LubanLiveGiftCnt, c.LubanLiveGiftCnt);
            p.Add(QianChuan.PlanReport.LubanLiveGiftAmount, c.LubanLiveGiftAmount);

            p.Add(QianChuan.PlanReport.TotalPlay, c.TotalPlay);
            p.Add(QianChuan.PlanReport.PlayDuration3s, c.PlayDuration3s);
            p.Add(QianChuan.PlanReport.Play25FeedBreak, c.Play25FeedBreak);
            p.Add(QianChuan.PlanReport.Play50FeedBreak, c.Play50FeedBreak);
            p.Add(QianChuan.PlanReport.Play75FeedBreak, c.Play75FeedBreak);
            p.Add(QianChuan.PlanReport.PlayOver, c.PlayOver);
            return p;
        }

        /// <summary>
        /// Keeps one GroupList row per GroupId, built from the last report for that group.
        /// </summary>
        public int GroupReportEvent(Auth auth, QuaveNor.Feed.Qianchuan.GroupReport[] infoArray)
        {
            List<Parameters> list = new List<Parameters>();
            Dictionary<long, Parameters> dic = new Dictionary<long, Parameters>();
            foreach (var item in infoArray)
            {
                list.Add(GroupReport_Add(item, out ParameterArray p1));
                dic[item.GroupId] = p1;
            }

            // Unlike the plan and idea reports, the reports are inserted only when the GroupList
            // insert returns more than zero. A result of 0 returns -1 and writes no reports.
            if (QianChuan.GroupList.InsertIgnoreNull(dic.Values.ToArray()).ExecuteNonQuery(GetDBIndex(auth)) > 0)
            {
                return QianChuan.GroupReport.Insert(list.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
            }

            return -1;
        }

        /// <summary>
        /// The list row carries AccountId, GroupId and GroupName, and the report row repeats
        /// AccountId and GroupName next to the metrics.
        /// </summary>
        ParameterArray GroupReport_Add(QuaveNor.Feed.Qianchuan.GroupReport c, out ParameterArray para)
        {
            ParameterArray uPara = new ParameterArray();


            uPara.Add(QianChuan.GroupList.AccountId, c.AccountId);
            uPara.Add(QianChuan.GroupList.GroupId, c.GroupId);
            uPara.Add(QianChuan.GroupList.GroupName, c.GroupName);
            para = uPara;

            MDate d = Tools.GetDate(c.Date);
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.GroupReport.GroupId, c.GroupId);
            p.Add(QianChuan.GroupReport.AccountId, c.AccountId);
            p.Add(QianChuan.GroupReport.GroupName, c.GroupName);
            p.Add(QianChuan.GroupReport.Year, d.Year);
            p.Add(QianChuan.GroupReport.Month, d.Month);
            p.Add(QianChuan.GroupReport.Day, d.Day);
            p.Add(QianChuan.GroupReport.Week, d.Week);
            p.Add(QianChuan.GroupReport.Device, c.Device);
            p.Add(QianChuan.GroupReport.Display, c.Display);
            p.Add(QianChuan.GroupReport.Click, c.Click);
            p.Add(QianChuan.GroupReport.Cost, c.Cost);
            p.Add(QianChuan.GroupReport.CTR, CalHelper.GetExcepts(c.Click, c.Display, 4));
            p.Add(QianChuan.GroupReport.CPC, CalHelper.GetExcept(c.Cost, c.Click, 4));
            p.Add(QianChuan.GroupReport.CPM, CalHelper.GetExcept(c.Cost * 1000, c.Display, 4));
            p.Add(QianChuan.GroupReport.PayOrderCount, c.PayOrderCount);
            p.Add(QianChuan.GroupReport.CreateOrderAmount, c.CreateOrderAmount);
            p.Add(QianChuan.GroupReport.CreateOrderCount, c.CreateOrderCount);
            p.Add(QianChuan.GroupReport.PayOrderCount, c.PayOrderCount);
            p.Add(QianChuan.GroupReport.CreateOrderRoi, c.CreateOrderRoi);

            p.Add(QianChuan.GroupReport.DyFollow, c.DyFollow);
            p.Add(QianChuan.GroupReport.PrepayAndPayOrderRoi, c.PrepayAndPayOrderRoi);

            p.Add(QianChuan.GroupReport.PrepayOrderCount, c.PrepayOrderCount);
            p.Add(QianChuan.GroupReport.PrepayOrderAmount, c.PrepayOrderAmount);
            p.Add(QianChuan.GroupReport.Conv, c.Conv);
            p.Add(QianChuan.GroupReport.ConvCost, CalHelper.GetExcept(c.Cost, c.Conv, 4));
            p.Add(QianChuan.GroupReport.ConvRatio, CalHelper.GetExcepts(c.Conv, c.Click, 4));
            p.Add(QianChuan.GroupReport.DyShare, c.DyShare);
            p.Add(QianChuan.GroupReport.DyComment, c.DyComment);
            p.Add(QianChuan.GroupReport.DyLike, c.DyLike);
            p.Add(QianChuan.GroupReport.LivePayOrderCostPerOrder, c.LivePayOrderCostPerOrder);
            p.Add(QianChuan.GroupReport.LubanLiveEnterCnt, c.LubanLiveEnterCnt);
            p.Add(QianChuan.GroupReport.LiveWatchOneMinuteCount, c.LiveWatchOneMinuteCount);
            p.Add(QianChuan.GroupReport.LiveFansClubJoinCnt, c.LiveFansClubJoinCnt);
            p.Add(QianChuan.GroupReport.LubanLiveSlidecartClickCnt, c.LubanLiveSlidecartClickCnt);
            p.Add(QianChuan.GroupReport.LubanLiveClickProductCnt, c.LubanLiveClickProductCnt);
            p.Add(QianChuan.GroupReport.LubanLiveCommentCnt, c.LubanLiveCommentCnt);
            p.Add(QianChuan.GroupReport.LubanLiveShareCnt, c.LubanLiveShareCnt);
            p.Add(QianChuan.GroupReport.LubanLiveGiftCnt, c.LubanLiveGiftCnt);
            p.Add(QianChuan.GroupReport.LubanLiveGiftAmount, c.LubanLiveGiftAmount);

            p.Add(QianChuan.GroupReport.TotalPlay, c.TotalPlay);
            p.Add(QianChuan.GroupReport.PlayDuration3s, c.PlayDuration3s);
            p.Add(QianChuan.GroupReport.Play25FeedBreak, c.Play25FeedBreak);
            p.Add(QianChuan.GroupReport.Play50FeedBreak, c.Play50FeedBreak);
            p.Add(QianChuan.GroupReport.Play75FeedBreak, c.Play75FeedBreak);
            p.Add(QianChuan.GroupReport.PlayOver, c.PlayOver);
            return p;
        }

        /// <summary>
        /// Fills in each report's GroupId from PlanList, then keeps one IdeaList row per idea
        /// before inserting the reports.
        /// </summary>
        public int IdeaReportEvent(Auth auth, QuaveNor.Feed.Qianchuan.IdeaReport[] infoArray)
        {
            List<Parameters> list = new List<Parameters>();
            Dictionary<long, Parameters> dic = new Dictionary<long, Parameters>();

            Command cmd = QianChuan.PlanList.Select(QianChuan.PlanList.PlanId, QianChuan.PlanList.GroupId);
            // One query covers every report's plan. A null PlanId becomes 0 in the condition.
            cmd.WhereBuilder = QianChuan.PlanList.PlanId == infoArray?.Select((c) => { return c.PlanId.GetValueOrDefault(); }).ToArray();
            var r = cmd.ExecuteDataReader(GetDBIndex(auth));
            Dictionary<long, long> dic2 = new Dictionary<long, long>();
            foreach (var item in r.Read())
            {
                // Plan and group ids are read as strings and parsed with ToLong, with 0 as the
                // fallback. A repeated plan id keeps its last group.
                dic2[((string)item[QianChuan.PlanList.PlanId]).ToLong(0)] = ((string)item[QianChuan.PlanList.GroupId]).ToLong(0);
            }

            foreach (var item in infoArray)
            {
                // PlanId.Value and, below, IdeaId.Value throw when they are null, so every report
                // needs both. Reports whose plan is not found keep their own GroupId.
                if (dic2.TryGetValue(item.PlanId.Value, out long groupId))
                {
                    item.GroupId = groupId;
                }
                list.Add(IdeaReport_Add(item, out ParameterArray p1));
                dic[item.IdeaId.Value] = p1;
            }

            // The list rows go through InsertOrIgnore, and the reports are inserted whenever it
            // returns zero or more.
            if (QianChuan.IdeaList.InsertOrIgnore(dic.Values.ToArray()).ExecuteNonQuery(GetDBIndex(auth)) >= 0)
            {
                return QianChuan.IdeaReport.Insert(list.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
            }

            return -1;
        }

        ParameterArray IdeaReport_Add(QuaveNor.Feed.Qianchuan.IdeaReport c, out ParameterArray para)
        {
            ParameterArray uPara = new ParameterArray();

            // A plan or group id that parses to 0 is stored as null. For example, a report with
            // GroupId 0 whose plan was not found in PlanList gets a null GroupId in its list row.
            uPara.Add(QianChuan.IdeaList.PlanId, c.PlanId.ToLong(0) == 0 ? null : c.PlanId);
            uPara.Add(QianChuan.IdeaList.GroupId, c.GroupId.ToLong(0) == 0 ? null : c.GroupId);
            uPara.Add(QianChuan.IdeaList.IdeaId, c.IdeaId);
            uPara.Add(QianChuan.IdeaList.Title, c.IdeaTitle);

            para = uPara;

            MDate d = Tools.GetDate(c.Date);
            ParameterArray p = new ParameterArray();
            p.Add(QianChuan.IdeaReport.IdeaId, c.IdeaId);
            p.Add(QianChuan.IdeaReport.Year, d.Year);
            p.Add(QianChuan.IdeaReport.Month, d.Month);
            p.Add(QianChuan.IdeaReport.Day, d.Day);
            p.Add(QianChuan.IdeaReport.Week, d.Week);

            p.Add(QianChuan.IdeaReport.Device, c.Device);

            p.Add(QianChuan.IdeaReport.Display, c.Display);
            p.Add(QianChuan.IdeaReport.Click, c.Click);
            p.Add(QianChuan.IdeaReport.Cost, c.Cost);
            p.Add(QianChuan.IdeaReport.CTR, CalHelper.GetExcepts(c.Click, c.Display, 4));
            p.Add(QianChuan.IdeaReport.CPC, CalHelper.GetExcept(c.Cost, c.Click, 4));
            p.Add(QianChuan.IdeaReport.CPM, CalHelper.GetExcept(c.Cost * 1000, c.Display, 4));
            p.Add(QianChuan.IdeaReport.PayOrderCount, c.PayOrderCount);
            p.Add(QianChuan.IdeaReport.CreateOrderAmount, c.CreateOrderAmount);
            p.Add(QianChuan.IdeaReport.CreateOrderCount, c.CreateOrderCount);
            p.Add(QianChuan.IdeaReport.PayOrderCount, c.PayOrderCount);
            p.Add(QianChuan.IdeaReport.CreateOrderRoi, c.CreateOrderRoi);

            p.Add(QianChuan.IdeaReport.DyFollow, c.DyFollow);
            p.Add(QianChuan.IdeaReport.PrepayAndPayOrderRoi, c.PrepayAndPayOrderRoi);

            p.Add(QianChuan.IdeaReport.PrepayOrderCount, c.PrepayOrderCount);
            p.Add(QianChuan.IdeaReport.PrepayOrderAmount, c.PrepayOrderAmount);
            p.Add(QianChuan.IdeaReport.Conv, c.Conv);
            p.Add(QianChuan.IdeaReport.ConvCost, CalHelper.GetExcept(c.Cost, c.Conv, 4));
            p.Add(QianChuan.IdeaReport.ConvRatio, CalHelper.GetExcepts(c.Conv, c.Click, 4));
            p.Add(QianChuan.IdeaReport.DyShare, c.DyShare);
            p.Add(QianChuan.IdeaReport.DyComment, c.DyComment);
            p.Add(QianChuan.IdeaReport.DyLike, c.DyLike);
            p.Add(QianChuan.IdeaReport.LivePayOrderCostPerOrder, c.LivePayOrderCostPerOrder);
            p.Add(QianChuan.IdeaReport.LubanLiveEnterCnt, c.LubanLiveEnterCnt);
            p.Add(QianChuan.IdeaReport.LiveWatchOneMinuteCount, c.LiveWatchOneMinuteCount);
            p.Add(QianChuan.IdeaReport.LiveFansClubJoinCnt, c.LiveFansClubJoinCnt);
            p.Add(QianChuan.IdeaReport.LubanLiveSlidecartClickCnt, c.LubanLiveSlidecartClickCnt);
            p.Add(QianChuan.IdeaReport.LubanLiveClickProductCnt, c.LubanLiveClickProductCnt);
            p.Add(QianChuan.IdeaReport.LubanLiveCommentCnt, c.LubanLiveCommentCnt);
            p.Add(QianChuan.IdeaReport.LubanLiveShareCnt, c.LubanLiveShareCnt);
            p.Add(QianChuan.IdeaReport.LubanLiveGiftCnt, c.LubanLiveGiftCnt);
            p.Add(QianChuan.IdeaReport.LubanLiveGiftAmount, c.LubanLiveGiftAmount);

            p.Add(QianChuan.IdeaReport.TotalPlay, c.TotalPlay);
            p.Add(QianChuan.IdeaReport.PlayDuration3s, c.PlayDuration3s);
            p.Add(QianChuan.IdeaReport.Play25FeedBreak, c.Play25FeedBreak);
            p.Add(QianChuan.IdeaReport.Play50FeedBreak, c.Play50FeedBreak);
            p.Add(QianChuan.IdeaReport.Play75FeedBreak, c.Play75FeedBreak);
            p.Add(QianChuan.IdeaReport.PlayOver, c.PlayOver);
            return p;
        }

        /// <summary>
        /// Loads the stored ranges for the given report types and compares each with the new range
        /// [sDate, eDate] by date only. A stored range the new one overlaps at one end is trimmed
        /// and re-saved. A stored range the new one lies inside or covers is removed. A range that
        /// does not overlap stays as it is.
        /// </summary>
        public void ResetReportIndexEvent(Auth auth, DateTime sDate, DateTime eDate, EReportType[] datas)
        {
            var d = GetReportIndexEvent(auth, datas);

            List<EReportType> defRs = new List<EReportType>();
            List<ReportIndex> modRs = new List<ReportIndex>();
            foreach (var item in d)
            {
                // The new range starts before the stored one and ends inside it, so the stored
                // start moves to the day after eDate. For example, stored 10–20 with new 5–15
                // becomes 16–20.
                if (sDate.Date < item.Value.ReportStart.Date && eDate.Date < item.Value.ReportEnd.Date && eDate.Date >= item.Value.ReportStart.Date)
                {
                    item.Value.ReportStart = eDate.Date.AddDays(1);
                    defRs.Add(item.Key);
                    modRs.Add(item.Value);
                }
                else if (sDate.Date > item.Value.ReportStart.Date && eDate.Date > item.Value.ReportEnd.Date && sDate.Date <= item.Value.ReportEnd.Date)
                {
                    // The new range starts inside the stored one and runs past its end, so the
                    // stored end moves to the day before sDate. For example, stored 10–20 with new
                    // 15–25 becomes 10–14.
                    item.Value.ReportEnd = sDate.Date.Date.AddDays(-1);
                    defRs.Add(item.Key);
                    modRs.Add(item.Value);
                }
                else if (sDate.Date >= item.Value.ReportStart.Date && eDate.Date <= item.Value.ReportEnd.Date ||
                    sDate.Date <= item.Value.ReportStart.Date && eDate.Date >= item.Value.ReportEnd.Date
                    )
                {
                    // The new range lies inside the stored one or covers it, for example stored
                    // 10–20 with new 12–18 or 5–25. The row is only deleted and not saved again.
                    defRs.Add(item.Key);
                }
            }

            // Every affected type is deleted before the trimmed ranges are inserted. Each trimmed
            // range then comes back as one new row that keeps the CreateTime and UpdateTime read
            // earlier.
            if (defRs.Count > 0)
            {
                DeleteReportIndexEvent(auth, defRs.ToArray());
            }

            // When nothing was trimmed, SetReportIndexEvent receives an empty array and returns 0
            // without a query.
            SetReportIndexEvent(auth, modRs.ToArray());
        }

        /// <summary>
        /// Returns the index rows of this platform and account, keyed by report type. A null type
        /// array adds no type condition. If two rows share a type, the later one read wins.
        /// </summary>
        public Dictionary<EReportType, ReportIndex> GetReportIndexEvent(Auth auth, EReportType[] datas)
        {
            Command cd = QianChuan.UserAccountReportIndex.Select(
                QianChuan.UserAccountReportIndex.ReportStart, QianChuan.UserAccountReportIndex.ReportEnd,
                QianChuan.UserAccountReportIndex.CreateTime, QianChuan.UserAccountReportIndex.UpdateTime,
                QianChuan.UserAccountReportIndex.Rtype);
            cd.WhereBuilder = QianChuan.UserAccountReportIndex.PlatId == (int)auth.Plat &
                               QianChuan.UserAccountReportIndex.AccountId == auth.AccountId;
            if (datas != null)
            {
                cd.WhereBuilder &= QianChuan.UserAccountReportIndex.Rtype == datas.Select((c) => { return (int)c; }).ToArray();
            }
            DataReader dr = cd.ExecuteDataReader(GetDBIndex(auth));

            Dictionary<EReportType, ReportIndex> dic = new Dictionary<EReportType, ReportIndex>();
            foreach (DataReaderItem dri in dr.Read())
            {
                // The report type is read as an int and cast to the enum. The date columns are
                // cast straight to DateTime.
                EReportType rtype = (EReportType)(int)dri[QianChuan.UserAccountReportIndex.Rtype];
                dic[rtype] = new ReportIndex()
                {
                    PlatId = (int)auth.Plat,
                    AccountId = auth.AccountId,
                    RType = rtype,
                    ReportStart = (DateTime)dri[QianChuan.UserAccountReportIndex.ReportStart],
                    ReportEnd = (DateTime)dri[QianChuan.UserAccountReportIndex.ReportEnd],
                    CreateTime = (DateTime)dri[QianChuan.UserAccountReportIndex.CreateTime],
                    UpdateTime = (DateTime)dri[QianChuan.UserAccountReportIndex.UpdateTime],
                };
            }
            return dic;

        }

        /// <summary>
        /// Returns the index row of one report type for this platform and account, or null when
        /// there is none. When several rows match, only the first is used.
        /// </summary>
        public ReportIndex GetReportIndexEvent(Auth auth, EReportType data)
        {
            Command cd = QianChuan.UserAccountReportIndex.Select(
                 QianChuan.UserAccountReportIndex.ReportStart, QianChuan.UserAccountReportIndex.ReportEnd,
                 QianChuan.UserAccountReportIndex.CreateTime, QianChuan.UserAccountReportIndex.UpdateTime);
            cd.WhereBuilder = QianChuan.UserAccountReportIndex.PlatId == (int)auth.Plat &
                                QianChuan.UserAccountReportIndex.AccountId == auth.AccountId &
                                QianChuan.UserAccountReportIndex.Rtype == (int)data;
            var d = cd.ExecuteDataReader(GetDBIndex(auth)).Read();
            if (d.Count() <= 0)
            {
                return null;
            }
            var item = d.First();
            return new ReportIndex()
            {
                PlatId = (int)auth.Plat,
                AccountId = auth.AccountId,
                RType = data,
                ReportStart = (DateTime)item[QianChuan.UserAccountReportIndex.ReportStart],
                ReportEnd = (DateTime)item[QianChuan.UserAccountReportIndex.ReportEnd],
                CreateTime = (DateTime)item[QianChuan.UserAccountReportIndex.CreateTime],
                UpdateTime = (DateTime)item[QianChuan.UserAccountReportIndex.UpdateTime],
            };
        }

        /// <summary>
        /// An empty array returns 0 before any query. Otherwise every index is inserted in one
        /// Insert.
        /// </summary>
        public int SetReportIndexEvent(Auth auth, ReportIndex[] datas)
        {
            if (datas.Length == 0)
            {
                return 0;
            }

            List<Parameters> items = new List<Parameters>();
            foreach (ReportIndex data in datas)
            {
                items.Add(RPT_ADD(data));
            }
            return QianChuan.UserAccountReportIndex.Insert(items.ToArray()).ExecuteNonQuery(GetDBIndex(auth));
        }
        /// <summary>
        /// 添加报告
        /// </summary>
        public int SetReportIndexEvent(Auth auth, EReportType data, DateTime sDate, DateTime eDate, DateTime? cDate)
        {
            // The clock is read once, so UpdateTime is always now and CreateTime equals it when no
            // cDate is given.
            var dt = DateTime.Now;
            return QianChuan.UserAccountReportIndex.Insert(RPT_ADD(new ReportIndex
            {
                PlatId = (int)auth.Plat,
                AccountId = auth.AccountId,
                RType = data,
                ReportStart = sDate,
                ReportEnd = eDate,
                CreateTime = cDate.HasValue ? cDate.Value : dt,
                UpdateTime = dt
            })).ExecuteNonQuery(GetDBIndex(auth));
        }

        /// <summary>
        /// Maps each ReportIndex field to its column, passing RType as the enum value. Both
        /// SetReportIndexEvent overloads use it.
        /// </summary>
        Parameters RPT_ADD(ReportIndex c)
        {
            ParameterArray p2 = new ParameterArray();
            p2.Add(QianChuan.UserAccountReportIndex.PlatId, c.PlatId);
            p2.Add(QianChuan.UserAccountReportIndex.AccountId, c.AccountId);
            p2.Add(QianChuan.UserAccountReportIndex.Rtype, c.RType);
            p2.Add(QianChuan.UserAccountReportIndex.ReportStart, c.ReportStart);
            p2.Add(QianChuan.UserAccountReportIndex.ReportEnd, c.ReportEnd);
            p2.Add(QianChuan.UserAccountReportIndex.UpdateTime, c.UpdateTime);
            p2.Add(QianChuan.UserAccountReportIndex.CreateTime, c.CreateTime);
            return p2;
        }

        /// <summary>
        /// Deletes this platform and account's index rows of the given report types. A null or
        /// empty array adds no report type condition.
        /// </summary>
        public int DeleteReportIndexEvent(Auth auth, EReportType[] datas)
        {
            WhereBuilder scope = QianChuan.UserAccountReportIndex.PlatId == (int)auth.Plat & QianChuan.UserAccountReportIndex.AccountId == auth.AccountId;
            return QianChuan.UserAccountReportIndex.Delete((datas == null || datas.Length == 0) ? scope : scope & QianChuan.UserAccountReportIndex.Rtype == datas.Select((c) => { return (int)c; }).ToArray()).ExecuteNonQuery(this.GetDBIndex(auth));
        }

        public void ResetUpdateTimeStampEvent(Auth auth, EReportType rType)
        {
            // Does nothing for platforms other than Qianchuan.
            if (auth.Plat != QuaveNor.EPlatform.Qianchuan)
            {
                return;
            }

            // Only the account, plan, group and idea report types reset a table. Any other type
            // falls through the switch without a call.
            switch (rType)
            {
                case EReportType.Account:
                    QianChuan.AccountReport.ResetUpdateTimeStamp(GetDBIndex(auth));
                    break;
                case EReportType.Plan:
                    QianChuan.PlanReport.ResetUpdateTimeStamp(GetDBIndex(auth));
                    break;
                case EReportType.Group:
                    QianChuan.GroupReport.ResetUpdateTimeStamp(GetDBIndex(auth));
                    break;
                case EReportType.Idea:
                    QianChuan.IdeaReport.ResetUpdateTimeStamp(GetDBIndex(auth));
                    break;
            }
        }

        /// <summary>
        /// Every database call in this class goes through here. The index is chosen from the Auth's
        /// user, group and account ids.
        /// </summary>
        DBIndex GetDBIndex(Auth auth)
        {
            return QianChuan.GetDBIndex(auth.UserId, auth.GroupId, auth.AccountId);
        }
    }
}
