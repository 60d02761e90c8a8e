/*
 * Maps advertising data into database parameter rows and runs writes for the audience and region
 * tables. Report figures for one idea become a report row plus a set of idea-list match
 * conditions, with rates derived from cost, displays, clicks and each conversion count. Audience
 * records flow through one shared column mapper, Audience, which both the batch insert and the
 * batch update use. Deletes filter by id and run for one platform only. Each write resolves its
 * data server from the Auth argument through GetDataServer and returns the int result of
 * ExecuteNonQuery.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using TreeItem = QuaveNor.Feed.Lanmenia.Model.TreeItem;
using AudienceInfo = QuaveNor.Feed.Lanmenia.Model.AudienceInfo;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 新建数据
        /// </summary>
        private Parameter[] IdeaReportParameters(IdeaHcReport data, out Parameter[] pJoin)
        {
            // pJoin is filled before the report row is returned. It holds the idea-list conditions
            // on group, plan, idea id and title, which the caller receives through the out
            // parameter alongside the row.
            pJoin = new Parameter[]
            {
                FeedHuiChuan.IdeaList.GroupId == data.GroupId,
                FeedHuiChuan.IdeaList.PlanId == data.PlanId,
                FeedHuiChuan.IdeaList.IdeaId == data.IdeaId,
                FeedHuiChuan.IdeaList.Title == data.IdeaTitle
            };
            // Tools.GetDate splits data.Date into year, month, day and week parts, and each part
            // is stored in its own column below rather than as one date value.
            MDate date = Tools.GetDate(data.Date);

            // Counts are stored as given, and each derived rate goes through MyConvert.Division
            // with 4 as its last argument. Rates ending in cvr or Ctr multiply the count by 100
            // and divide by Click, so they are percentages of clicks: 5 conversions over 200
            // clicks gives 500 / 200 = 2.5. Each cpa divides Cost by its count, so a cost of 30
            // with 6 conversions gives 5. CTR divides by Display instead of Click. CPM multiplies
            // Cost by 1000.0 before dividing by Display, so a cost of 3 over 1500 displays gives
            // 2. Device is written as 0 in every row.
            return new Parameter[]
                {
                    FeedHuiChuan.IdeaReport.IdeaId == data.IdeaId,
                    FeedHuiChuan.IdeaReport.Device == 0,
                    FeedHuiChuan.IdeaReport.Year == date.Year,
                    FeedHuiChuan.IdeaReport.Month == date.Month,
                    FeedHuiChuan.IdeaReport.Day == date.Day,
                    FeedHuiChuan.IdeaReport.Week == date.Week,
                    FeedHuiChuan.IdeaReport.Cost == data.Cost,
                    FeedHuiChuan.IdeaReport.Display == data.Display,
                    FeedHuiChuan.IdeaReport.Click == data.Click,
                    FeedHuiChuan.IdeaReport.CTR == MyConvert.Division(data.Click * 100, data.Display, 4),
                    FeedHuiChuan.IdeaReport.CPC == MyConvert.Division(data.Cost, data.Click, 4),
                    FeedHuiChuan.IdeaReport.CPM == MyConvert.Division(data.Cost * 1000.0, data.Display, 4),

                    FeedHuiChuan.IdeaReport.BindingConversion == data.Conv,
                    FeedHuiChuan.IdeaReport.BindingCpa == MyConvert.Division(data.Cost, data.Conv, 4),
                    FeedHuiChuan.IdeaReport.BindingCvr == MyConvert.Division(data.Conv * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.DeepBindingConversion == data.DeepConv,
                    FeedHuiChuan.IdeaReport.DeepBindingCpa == MyConvert.Division(data.Cost, data.DeepConv, 4),
                    FeedHuiChuan.IdeaReport.DeepBindingCvr == MyConvert.Division(data.DeepConv * 100, data.Click, 4),

                    FeedHuiChuan.IdeaReport.DownloadCreate_conversion == data.DownloadStarted,
                    FeedHuiChuan.IdeaReport.DownloadCreate_cpa == MyConvert.Division(data.Cost, data.DownloadStarted, 4),
                    FeedHuiChuan.IdeaReport.DownloadCreate_cvr == MyConvert.Division(data.DownloadStarted * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.Downloaded_conversion == data.DownloadFinish,
                    FeedHuiChuan.IdeaReport.Downloaded_cpa == MyConvert.Division(data.Cost, data.DownloadFinish, 4),
                    FeedHuiChuan.IdeaReport.Downloaded_cvr == MyConvert.Division(data.DownloadFinish * 100, data.Click, 4),

                    FeedHuiChuan.IdeaReport.Activate_conversion == data.Active,
                    FeedHuiChuan.IdeaReport.Activate_cpa == MyConvert.Division(data.Cost, data.Active, 4),
                    FeedHuiChuan.IdeaReport.Activate_cvr == MyConvert.Division(data.Active * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.CompleteRegistration_conversion == data.Register,
                    FeedHuiChuan.IdeaReport.CompleteRegistration_cpa == MyConvert.Division(data.Cost, data.Register, 4),
                    FeedHuiChuan.IdeaReport.CompleteRegistration_cvr == MyConvert.Division(data.Register * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.PurchaseApi_conversion == data.AppBuy,
                    FeedHuiChuan.IdeaReport.PurchaseApi_cpa == MyConvert.Division(data.Cost, data.AppBuy, 4),
                    FeedHuiChuan.IdeaReport.PurchaseApi_cvr == MyConvert.Division(data.AppBuy * 100, data.Click, 4),

                    FeedHuiChuan.IdeaReport.Retained_conversion == data.EventNextDayStay,
                    FeedHuiChuan.IdeaReport.Retained_cpa == MyConvert.Division(data.Cost, data.EventNextDayStay, 4),
                    FeedHuiChuan.IdeaReport.Retained_cvr == MyConvert.Division(data.EventNextDayStay * 100, data.Click, 4),

                    FeedHuiChuan.IdeaReport.ViewContent_conversion == data.View,
                    FeedHuiChuan.IdeaReport.ViewContent_cpa == MyConvert.Division(data.Cost, data.View, 4),
                    FeedHuiChuan.IdeaReport.ViewContent_cvr == MyConvert.Division(data.View * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.Search_conversion == data.Search,
                    FeedHuiChuan.IdeaReport.Search_cpa == MyConvert.Division(data.Cost, data.Search, 4),
                    FeedHuiChuan.IdeaReport.Search_cvr == MyConvert.Division(data.Search * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.FormSubmit_conversion == data.Form,
                    FeedHuiChuan.IdeaReport.FormSubmit_cpa == MyConvert.Division(data.Cost, data.Form, 4),
                    FeedHuiChuan.IdeaReport.FormSubmit_cvr == MyConvert.Division(data.Form * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.Phone_conversion == data.PhoneCallCount,
                    FeedHuiChuan.IdeaReport.Phone_cpa == MyConvert.Division(data.Cost, data.PhoneCallCount, 4),
                    FeedHuiChuan.IdeaReport.Phone_cvr == MyConvert.Division(data.PhoneCallCount * 100, data.Click, 4),

                    FeedHuiChuan.IdeaReport.Download_conversion == data.DownloadClick,
                    FeedHuiChuan.IdeaReport.Download_cpa == MyConvert.Division(data.Cost, data.DownloadClick, 4),
                    FeedHuiChuan.IdeaReport.Download_cvr == MyConvert.Division(data.DownloadClick * 100, data.Click, 4),

                    FeedHuiChuan.IdeaReport.AddToCartApi_conversion == data.WebAddToCartCount,
                    FeedHuiChuan.IdeaReport.AddToCartApi_cpa == MyConvert.Division(data.Cost, data.WebAddToCartCount, 4),
                    FeedHuiChuan.IdeaReport.AddToCartApi_cvr == MyConvert.Division(data.WebAddToCartCount * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.AddToWishlist_conversion == data.AddToWishListCount,
                    FeedHuiChuan.IdeaReport.AddToWishlist_cpa == MyConvert.Division(data.Cost, data.AddToWishListCount, 4),
                    FeedHuiChuan.IdeaReport.AddToWishlist_cvr == MyConvert.Division(data.AddToWishListCount * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.InitiateCheckout_conversion == data.GoToCheckCount,
                    FeedHuiChuan.IdeaReport.InitiateCheckout_cpa == MyConvert.Division(data.Cost, data.GoToCheckCount, 4),
                    FeedHuiChuan.IdeaReport.InitiateCheckout_cvr == MyConvert.Division(data.GoToCheckCount * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.Purchase_conversion == data.WebBuy,
                    FeedHuiChuan.IdeaReport.Purchase_cpa == MyConvert.Division(data.Cost, data.WebBuy, 4),
                    FeedHuiChuan.IdeaReport.Purchase_cvr == MyConvert.Division(data.WebBuy * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.CompleteRegistrationApi_conversion == data.WebRegisterCount,
                    FeedHuiChuan.IdeaReport.CompleteRegistrationApi_cpa == MyConvert.Division(data.Cost, data.WebRegisterCount, 4),
                    FeedHuiChuan.IdeaReport.CompleteRegistrationApi_cvr == MyConvert.Division(data.WebRegisterCount * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.Consult_conversion == data.Consult,
                    FeedHuiChuan.IdeaReport.Consult_cpa == MyConvert.Division(data.Cost, data.Consult, 4),
                    FeedHuiChuan.IdeaReport.Consult_cvr == MyConvert.Division(data.Consult * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.Other_conversion == data.OtherConv,
                    FeedHuiChuan.IdeaReport.Other_cpa == MyConvert.Division(data.Cost, data.OtherConv, 4),
                    FeedHuiChuan.IdeaReport.Other_cvr == MyConvert.Division(data.OtherConv * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.Scheme_schemeNum == data.AppCallSuccess,
                    FeedHuiChuan.IdeaReport.Scheme_cpa == MyConvert.Division(data.Cost, data.AppCallSuccess, 4),
                    FeedHuiChuan.IdeaReport.Scheme_cvr == MyConvert.Division(data.AppCallSuccess * 100, data.Click, 4),

                    FeedHuiChuan.IdeaReport.AttachCreative_phoneClick == data.PhoneCallCount,
                    FeedHuiChuan.IdeaReport.AttachCreative_phoneCtr == MyConvert.Division(data.PhoneCallCount * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.AttachCreative_formSubmit == data.FormClick,
                    FeedHuiChuan.IdeaReport.AttachCreative_formCtr == MyConvert.Division(data.FormClick * 100, data.Click, 4),

                    FeedHuiChuan.IdeaReport.Video_playNum == data.TotalPlay,
                    FeedHuiChuan.IdeaReport.Video_effectPlayNum == data.ValidPlay,
                    FeedHuiChuan.IdeaReport.Video_effectPlayCpa == MyConvert.Division(data.Cost, data.ValidPlay, 4),
                    FeedHuiChuan.IdeaReport.Video_effectPlayCvr == MyConvert.Division(data.ValidPlay * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.Video_p25PlayNum == data.Play25FeedBreak,
                    FeedHuiChuan.IdeaReport.Video_p50PlayNum == data.Play50FeedBreak,
                    FeedHuiChuan.IdeaReport.Video_p75PlayNum == data.Play75FeedBreak,
                    FeedHuiChuan.IdeaReport.Video_p90PlayNum == data.Play90FeedBreak,
                    FeedHuiChuan.IdeaReport.Video_p100PlayNum == data.Play100FeedBreak,
                    FeedHuiChuan.IdeaReport.Video_finishPlayCpa == MyConvert.Division(data.Cost, data.Play100FeedBreak, 4),
                    FeedHuiChuan.IdeaReport.Video_finishPlayCvr == MyConvert.Division(data.Play100FeedBreak * 100, data.Click, 4),
                    FeedHuiChuan.IdeaReport.Video_viewTimeCvr == data.AveragePlayTime
                };
        }

        /// <summary>
        /// Inserts every audience as a full row. Audience is called with isIgnore left at false
        /// here, unlike on the update path.
        /// </summary>
        public int Audience_AddArrayEvent(Auth auth, AudienceInfo[] infoArray)
        {
            // Collects one parameter row per audience so that the whole batch goes to a single
            // Insert call.
            List<Parameter[]> ps = new List<Parameter[]>();
            // Rows keep the order of infoArray.
            foreach (var item in infoArray)
            {
                ps.Add(this.Audience(item));
            }
            // Builds one insert command over the data server chosen for auth and returns its
            // ExecuteNonQuery result unchanged.
            return FeedHuiChuan.Material_Audience.Insert(this.GetDataServer(auth), ps.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// Updates each audience by its Id. It builds one command per item instead of one batched
        /// statement.
        /// </summary>
        public int Audience_UpdateArrayEvent(Auth auth, AudienceInfo[] infoArray)
        {
            // Holds the commands until all are built, so nothing is sent while the loop is still
            // running.
            List<Command> cs = new List<Command>();
            foreach (var item in infoArray)
            {
                // Passes isIgnore as true to Audience for the update row. The Id in the row
                // matches the Id in the where condition because both come from item.Id.
                // GetDataServer is called again for each item.
                cs.Add(FeedHuiChuan.Material_Audience.Update(this.GetDataServer(auth), this.Audience(item, true), 
                    FeedHuiChuan.Material_Audience.Id == item.Id));
            }
            // Operation.ExecuteNonQuery receives all commands in a single call, and its int result
            // is returned.
            return Operation.ExecuteNonQuery(cs.ToArray());
        }

        /// <summary>
        /// Maps each stored column of the audience table from the matching AudienceInfo property in
        /// a fixed order. It forwards isIgnore unchanged to every Add call, so insert and update
        /// share one column list, and adding a column here changes both paths.
        /// </summary>
        private Parameter[] Audience(AudienceInfo info, bool isIgnore = false)
        {
            // ParameterArray takes the isIgnore flag per Add call, which lets one builder serve
            // both the insert rows and the update rows.
            var p = new ParameterArray();
            // Id is part of the column list in both modes, so an update row also carries the Id it
            // is filtered by.
            p.Add(FeedHuiChuan.Material_Audience.Id, info.Id, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.Name, info.Name, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.PackageType, info.PackageType, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.PackageCustomType, info.PackageCustomType, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.PackageSource, info.PackageSource, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.GroupName, info.GroupName, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.CreateTime, info.CreateTime, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.ModifyTime, info.ModifyTime, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.ExpireTime, info.ExpireTime, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.PushTime, info.PushTime, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.PackageStatus, info.PackageStatus, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.PushStatus, info.PushStatus, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.UploadSize, info.UploadSize, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.AudienceSize, info.AudienceSize, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.CoverageSize, info.CoverageSize, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.Tags, info.Tags, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.WithCampaign, info.WithCampaign, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.LookAlikeAudienceVOList, info.LookAlikeAudienceVOList, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.CombinationAudienceVOList, info.CombinationAudienceVOList, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.CanPush, info.CanPush, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.CanLookAlike, info.CanLookAlike, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.CanCopy, info.CanCopy, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.CanDelete, info.CanDelete, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.CanCombine, info.CanCombine, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.WithSchedule, info.WithSchedule, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.ConfContent, info.ConfContent, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.TargetingAudienceVOList, info.TargetingAudienceVOList, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.ShareTargetAccountIdList, info.ShareTargetAccountIdList, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.CanShare, info.CanShare, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.HasDataReport, info.HasDataReport, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.IosCoverageSize, info.IosCoverageSize, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.AndroidCoverageSize, info.AndroidCoverageSize, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.Creator, info.Creator, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.CreatorRole, info.CreatorRole, isIgnore);
            p.Add(FeedHuiChuan.Material_Audience.ComputeErrorCause, info.ComputeErrorCause, isIgnore);
            // Converts the ParameterArray to the Parameter[] shape that both Insert and Update
            // take.
            return p.ToArray();
        }

        /// <summary>
        /// Deletes audience rows by id on the data server that auth selects. Ids arrive as params,
        /// so callers may pass none, one or many.
        /// </summary>
        public int Audience_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // For any platform other than HuiChuan, 0 is returned with no command built and no
            // data server looked up.
            if (auth.Plat != EPlatform.HuiChuan) return 0;
            // The builder starts with no conditions, and conditions are added only when ids were
            // given.
            ParameterBuilder @where = new ParameterBuilder();
            // With no ids, the builder gets no Id condition and is passed to Delete as it was
            // created.
            if (ids.Length > 0)
            {
                // Each long id is cast to Value so that the whole array forms one condition on Id.
                // For example, ids 7 and 9 give a single condition holding both values, not two
                // separate And terms.
                @where.And(FeedHuiChuan.Material_Audience.Id == ids.Select(id => (Value)id).ToArray());
            }
            // The delete command is built and run in one step, and its ExecuteNonQuery result is
            // returned.
            return FeedHuiChuan.Material_Audience.Delete(this.GetDataServer(auth), @where).ExecuteNonQuery();
        }

        /// <summary>
        /// Inserts the region list as rows built by BuildRegionParameters from the tree items.
        /// </summary>
        public int Region_AddArrayEvent(Auth auth, TreeItem[] infoArray)
        {
            // Builds all region rows from the tree items in one pass before any database call is
            // made.
            List<Parameter[]> ps = this.BuildRegionParameters(infoArray);
            // When BuildRegionParameters yields no rows, 0 is returned and no insert command is created.
            if (ps.Count <= 0) return 0;
            // Sends every row in a single Insert command against the data server resolved from
            // auth.
            return FeedHuiChuan.Material_Region.Insert(this.GetDataServer(auth), ps.ToArray()).ExecuteNonQuery();
        }
    }
}
