/*
 * Stores Toutiao tool data through Insert, Update and Delete commands on the TouTiao.* targets:
 * audience packages with their targeting and geolocation rows, creative words, interest tags with
 * their words, union flow packages, app management entries and conversion tracking settings. Each
 * public method turns its input objects into parameter rows with a private builder, then runs the
 * resulting commands with ToWhere(auth). Where one input spans several targets, the child rows are
 * written first, and each later step runs only if every earlier insert affected at least one row;
 * otherwise -1 is returned. Audience package rows are tied to their targeting and geolocation rows
 * by a shared TargetMd5 hash of the audience settings.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        #region 人群包

        /// <summary>
        /// Inserts audience packages in three steps: targeting rows, then geolocation rows, then
        /// the package rows themselves. If a step that has rows to write affects zero rows, the
        /// chain stops and the method returns -1. Otherwise the result is the row count of the
        /// package insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListAudiencePackageInfoEvent(Auth auth, AudiencePInfo[] infoArray)
        {
            // Package rows, targeting rows and geo rows are collected across all items so that
            // each target gets a single batched insert.
            var tmp = new List<Parameters>();
            var commands = new List<Parameters>();
            var geoCommands = new List<Parameters>();

            foreach (var item in infoArray)
            {
                // Cmd_AudiencePackage returns the package row and passes back the targeting row
                // and the geo rows through its out parameters. commands gets one entry per item,
                // and geoCommands gets as many entries as the item's Geolocation list has.
                tmp.Add(Cmd_AudiencePackage(auth, item, out var parameters, out var geo));
                commands.Add(parameters);
                geoCommands.AddRange(geo);
            }

            // execute starts true so the first step runs. It becomes false as soon as an insert
            // affects no rows, which skips every later step; for example, if the geolocation
            // insert reports 0, the package insert is not run and -1 is returned.
            var execute = true;
            if (execute && commands.Count > 0)
            {
                execute = TouTiao.MaterialTargeting.Insert(commands.ToArray()).ExecuteNonQuery(ToWhere(auth)) > 0;
            }
            if (execute && geoCommands.Count > 0)
            {
                execute = TouTiao.PlanGeolocation.Insert(geoCommands.ToArray()).ExecuteNonQuery(ToWhere(auth)) > 0;
            }

            // The package rows go last, after the targeting and geo rows they share a TargetMd5
            // with have been written.
            if (execute)
            {
                return TouTiao.MaterialTargetingPackage.Insert(tmp.ToArray()).ExecuteNonQuery(ToWhere(auth));
            }

            return -1;
        }

        /// <summary>
        /// Edits audience packages by inserting new geolocation and targeting rows and then
        /// updating each package row in place by its AudiencePackageId. Unlike the list path,
        /// geolocation is written before targeting, and an empty update list also yields -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditAudiencePackageInfoEvent(Auth auth, AudiencePInfo[] infoArray)
        {
            var parameterTmps = new List<Parameter>();
            var parametersGroupArr = new List<Parameters>();
            var updateArr = new List<Command>();

            foreach (var item in infoArray)
            {
                // This reuses the insert path's builder. Its package row becomes the SET list of
                // an update whose filter is TargetingPackageId equal to the item's
                // AudiencePackageId.
                var tall = Cmd_AudiencePackage(auth, item, out var parameters, out var gp);
                if (tall.Count > 0)
                {
                    updateArr.Add(TouTiao.MaterialTargetingPackage.Update(tall, TouTiao.MaterialTargetingPackage.TargetingPackageId == item.AudiencePackageId));
                }

                // The targeting row is null when the item has no AudiencePackageId, so it is
                // collected only when it is present and non-empty.
                if (parameters != null && parameters.Length > 0)
                {
                    parameterTmps.AddRange(parameters);
                }

                if (gp != null)
                {
                    parametersGroupArr.AddRange(gp);
                }
            }

            // The chaining is the same as in the list path: an insert that has rows but affects
            // none skips the rest, and the method returns -1.
            var execute = true;
            if (execute && parametersGroupArr.Count > 0)
            {
                execute = TouTiao.PlanGeolocation.Insert(parametersGroupArr.ToArray()).ExecuteNonQuery(ToWhere(auth))>0;
            }
            if (execute && parameterTmps.Count > 0)
            {
                execute = TouTiao.MaterialTargeting.Insert(parameterTmps.ToArray()).ExecuteNonQuery(ToWhere(auth))>0;
            }

            if (execute && updateArr.Count > 0)
            {
                // All package updates are sent together through Operation.ExecuteNonQuery, and
                // that call's result is returned.
                return Operation.ExecuteNonQuery(ToWhere(auth), updateArr.ToArray());
            }

            return -1;
        }

        /// <summary>
        /// Deletes audience package rows by TargetingPackageId. Only the package target is touched;
        /// the matching targeting and geolocation rows are left as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteAudiencePackagesEvent(Auth auth, params long[] infoArray)
        {
            // For any platform other than TouTiao, nothing is deleted and 0 is returned.
            if (auth.Plat != QuaveNor.EPlatform.TouTiao)
            {
                return 0;
            }

            // With an empty id array the filter stays null, and Delete receives null.
            WhereBuilder filter = null;
            
            if (infoArray.Length > 0)
            {
                filter = new WhereBuilder();
                // The ids are cast to Value so the whole array can be compared against the
                // TargetingPackageId column in one condition.
                filter.And(TouTiao.MaterialTargetingPackage.TargetingPackageId == infoArray.Select(w=>(Value)w).ToArray());
            }

            return TouTiao.MaterialTargetingPackage.Delete(filter).ExecuteNonQuery(ToWhere(auth));
        }

        /// <summary>
        /// Builds the parameter rows for one audience package: the package row is returned, the
        /// targeting row goes to audiencePackage, and one row per geolocation entry goes to geoArr.
        /// info.Audience is read unconditionally, so it must not be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray Cmd_AudiencePackage(Auth auth, AudiencePInfo info, out Parameter[] audiencePackage, out List<Parameters> geoArr)
        {
            // geoArr is always a fresh list, possibly empty, so callers can AddRange it without a
            // null check.
            geoArr = new List<Parameters>();

            var args0 = new ParameterArray
            {
                {TouTiao.MaterialTargetingPackage.TargetingPackageId, info.AudiencePackageId},
                {TouTiao.MaterialTargetingPackage.Name, info.Name},
                {TouTiao.MaterialTargetingPackage.Description, info.Description},
                {TouTiao.MaterialTargetingPackage.LandingType, info.LandingType},
                {TouTiao.MaterialTargetingPackage.DeliveryRange, info.DeliveryRange},
                {TouTiao.MaterialTargetingPackage.HideIfExists, info.HideIfExists},
            };

            // The hash is taken over the JSON of the audience settings with null members left out,
            // so packages whose settings serialize the same way get the same TargetMd5. This value
            // is the only link written between the package row, its targeting row and its geo
            // rows.
            var md5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(info.Audience, ""));
            args0.Add(TouTiao.MaterialTargetingPackage.TargetMd5, md5);

            // audiencePackage stays null unless the item carries an AudiencePackageId.
            audiencePackage = null;

            if (info.AudiencePackageId != null)
            {
                // A single targeting row mirrors the audience settings field by field and is keyed
                // by the same md5 as the package row.
                var args1 = new ParameterArray
                {
                    {TouTiao.MaterialTargeting.TargetMd5, md5},
                    {TouTiao.MaterialTargeting.RetargetingTagsInclude, info.Audience.RetargetingTags},
                    {TouTiao.MaterialTargeting.RetargetingTagsExclude, info.Audience.RetargetingTagsExclude},
                    {TouTiao.MaterialTargeting.Gender, info.Audience.Gender},
                    {TouTiao.MaterialTargeting.Age, info.Audience.Age},
                    {TouTiao.MaterialTargeting.AndroidOsv, info.Audience.AndroidOsv},
                    {TouTiao.MaterialTargeting.IosOsv, info.Audience.IosOsv},
                    {TouTiao.MaterialTargeting.Ac, info.Audience.Ac},
                    {TouTiao.MaterialTargeting.Carrier, info.Audience.Carrier},
                    {TouTiao.MaterialTargeting.ActivateType, info.Audience.ActivateType},
                    {TouTiao.MaterialTargeting.ArticleCategory, info.Audience.ArticleCategory},
                    {TouTiao.MaterialTargeting.DeviceBrand, info.Audience.DeviceBrand},
                    {TouTiao.MaterialTargeting.Platform, info.Audience.Platform},
                    {TouTiao.MaterialTargeting.AppCategory, info.Audience.AppCategory},
                    {TouTiao.MaterialTargeting.AppIds, info.Audience.AppIds},
                    {TouTiao.MaterialTargeting.LaunchPrice, info.Audience.LaunchPrice},
                    {TouTiao.MaterialTargeting.InterestActionMode, info.Audience.InterestActionMode},
                    {TouTiao.MaterialTargeting.ActionScene, info.Audience.ActionScene},
                    {TouTiao.MaterialTargeting.ActionDays, info.Audience.ActionDays},
                    {TouTiao.MaterialTargeting.ActionCategories, info.Audience.ActionCategories},
                    {TouTiao.MaterialTargeting.ActionWords, info.Audience.ActionWords},
                    {TouTiao.MaterialTargeting.InterestCategories, info.Audience.InterestCategories},
                    {TouTiao.MaterialTargeting.InterestWords, info.Audience.InterestWords},
                    {TouTiao.MaterialTargeting.City, info.Audience.City},
                    {TouTiao.MaterialTargeting.District, info.Audience.District},
                    {TouTiao.MaterialTargeting.RegionVersion, info.Audience.RegionVersion},
                    {TouTiao.MaterialTargeting.BusinessIds, info.Audience.BusinessIds},
                    {TouTiao.MaterialTargeting.LocationType, info.Audience.LocationType},
                    {TouTiao.MaterialTargeting.AutoExtendEnabled, info.Audience.AutoExtendEnabled},
                    {TouTiao.MaterialTargeting.AutoExtendTargets, info.Audience.AutoExtendTargets},
                    {TouTiao.MaterialTargeting.AwemeFansNumbers, info.Audience.AwemeFansNumbers},
                    {TouTiao.MaterialTargeting.FilterAwemeAbnormalActive, info.Audience.FilterAwemeAbnormalActive},
                    {TouTiao.MaterialTargeting.FilterAwemeFansCount, info.Audience.FilterAwemeFansCount},
                    {TouTiao.MaterialTargeting.FilterOwnAwemeFans, info.Audience.FilterOwnAwemeFans},
                    {TouTiao.MaterialTargeting.SuperiorPopularityType, info.Audience.SuperiorPopularityType},
                    {TouTiao.MaterialTargeting.FlowPackage, info.Audience.FlowPackage},
                    {TouTiao.MaterialTargeting.ExcludeFlowPackage, info.Audience.ExcludeFlowPackage},
                    {TouTiao.MaterialTargeting.OwnAwemeNumber, info.Audience.OwnAwemeNumber},
                    {TouTiao.MaterialTargeting.AwemeFanCategories, info.Audience.AwemeFanCategories},
                    {TouTiao.MaterialTargeting.AwemeFanAccounts, info.Audience.AwemeFanAccounts},
                    {TouTiao.MaterialTargeting.AwemeFanBehaviors, info.Audience.AwemeFanBehaviors},
                    {TouTiao.MaterialTargeting.BindInfo, info.Audience.BindInfo},
                };
                
                audiencePackage = args1.ToArray();
            }

            //geographical location
            if (info.Audience.Geolocation != null)
            {
                // Each Geolocation entry becomes its own row; for example, three entries yield
                // three rows that all carry the same TargetMd5.
                for (var i = 0; i < info.Audience.Geolocation.Count; i++)
                {
                    var gp = new ParameterArray
                    {
                        {TouTiao.PlanGeolocation.TargetMd5, md5},
                        {TouTiao.PlanGeolocation.Province, info.Audience.Geolocation[i].Province},
                        {TouTiao.PlanGeolocation.City, info.Audience.Geolocation[i].City},
                        {TouTiao.PlanGeolocation.Name, info.Audience.Geolocation[i].Name},
                        {TouTiao.PlanGeolocation.Long, info.Audience.Geolocation[i].Long},
                        {TouTiao.PlanGeolocation.Lat, info.Audience.Geolocation[i].Lat},
                        {TouTiao.PlanGeolocation.Street, info.Audience.Geolocation[i].Street},
                        {TouTiao.PlanGeolocation.District, info.Audience.Geolocation[i].District},
                    };
                    geoArr.Add(gp.ToArray());
                }
            }

            return args0;
        }

        #endregion

        #region 创意词

        /// <summary>
        /// Inserts creative words as one batched statement with one row per item. An empty input
        /// returns -1 without running anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ToolsCreativeWordInfo[] infoArray)
        {
            var tmp = new List<Parameters>();
            foreach (var item in infoArray)
            {
                tmp.Add(builderCmd(item));
            }

            if (tmp.Count > 0)
            {
                return TouTiao.MaterialCreativeWords.Insert(tmp.ToArray()).ExecuteNonQuery(ToWhere(auth));
            }

            return -1;
        }

        /// <summary>
        /// Updates each creative word by CreativeWordId, skipping null values via UpdateIgnoreNull,
        /// and runs all updates as one batch. An empty input still passes an empty command array to
        /// Operation.ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, ToolsCreativeWordInfo[] infoArray)
        {
            var tmpUpdate = new List<Command>();

            foreach (var item in infoArray)
            {
                tmpUpdate.Add(TouTiao.MaterialCreativeWords.UpdateIgnoreNull(builderCmd(item), TouTiao.MaterialCreativeWords.CreativeWordId == item.CreativeWordId));
            }

            return Operation.ExecuteNonQuery(ToWhere(auth), tmpUpdate.ToArray());
        }
        /// <summary>
        /// Builds one creative word row. It is shared by insert and update, so in an update the id
        /// is also among the values passed to UpdateIgnoreNull, not only in the filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray builderCmd(ToolsCreativeWordInfo arg1)
        {
            var p = new ParameterArray
            {
                {TouTiao.MaterialCreativeWords.CreativeWordId, arg1.CreativeWordId},
                {TouTiao.MaterialCreativeWords.Name, arg1.Name},
                {TouTiao.MaterialCreativeWords.DefaultWord, arg1.DefaultWord},
                {TouTiao.MaterialCreativeWords.Words, arg1.Words},
                {TouTiao.MaterialCreativeWords.ContentType, arg1.ContentType},
                {TouTiao.MaterialCreativeWords.MaxWordLen, arg1.MaxWordLen},
                {TouTiao.MaterialCreativeWords.Status, arg1.Status},
                {TouTiao.MaterialCreativeWords.Rate, arg1.Rate},
            };
            return p;
        }
        /// <summary>
        /// Deletes creative words by CreativeWordId, and an empty array passes a null filter to
        /// Delete. Unlike DeleteAudiencePackagesEvent, no platform check is made here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteCreativeWordsEvent(Auth auth, long[] infoArray)
        {
            return TouTiao.MaterialCreativeWords.Delete(infoArray.Length == 0
                ? null
                : TouTiao.MaterialCreativeWords.CreativeWordId == infoArray.Select(w => (Value) w).ToArray()).ExecuteNonQuery(ToWhere(auth));
        }



        #endregion

        #region 兴趣标签

        /// <summary>
        /// Inserts interest tags by writing the word rows of all tags first and then the tag rows.
        /// If there were words and their insert affected no rows, -1 is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, InterestTagsInfo[] infoArray)
        {
            var temp = new List<Parameters>();
            var tempWord = new List<Parameters>();

            foreach (var item in infoArray)
            {
                temp.Add(builderCmd(item, out var tempItem));
                tempWord.AddRange(tempItem);
            }

            var execute = true;
            if (execute && tempWord.Count > 0)
            {
                execute = TouTiao.MaterialInterestTagsWord.Insert(tempWord.ToArray()).ExecuteNonQuery(ToWhere(auth))>0;
            }

            // temp holds one row per input tag, so it is empty, and -1 is returned, only when
            // infoArray is empty.
            if (execute && temp.Count > 0)
            {
                return TouTiao.MaterialInterestTags.Insert(temp.ToArray()).ExecuteNonQuery(ToWhere(auth));
            }
            
            return -1;
        }

        /// <summary>
        /// Edits interest tags by inserting their words as new rows and then updating each tag by
        /// Id, ignoring null values. Existing word rows are not removed here;
        /// DeleteInterestTagsWordEvent deletes word rows by tag Id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, InterestTagsInfo[] infoArray)
        {
            var tmpUpdate = new List<Command>();
            var temp = new List<Parameters>();

            foreach (var item in infoArray)
            {
                tmpUpdate.Add(TouTiao.MaterialInterestTags.UpdateIgnoreNull(builderCmd(item, out var tempWord), TouTiao.MaterialInterestTags.Id == item.Id));
                if (tempWord.Count > 0)
                {
                    temp.AddRange(tempWord);
                }
            }

            var execute = true;

            if (execute && temp.Count > 0)
            {
                // If there were words and their insert affected no rows, the tag updates are
                // skipped and -1 is returned.
                execute = TouTiao.MaterialInterestTagsWord.Insert(temp.ToArray()).ExecuteNonQuery(ToWhere(auth))>0;
            }

            if (execute && tmpUpdate.Count > 0)
            {
                return Operation.ExecuteNonQuery(ToWhere(auth), tmpUpdate.ToArray());
            }

            return -1;
        }
        
        /// <summary>
        /// Builds one tag row of Id and Name, and puts one word row into tmp for each entry of
        /// Words, each carrying the tag's own Id. For example, a tag with Id 7 and two words yields
        /// two word rows with Id 7 and one tag row. Words is read without a null check, so it must
        /// be set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray builderCmd(InterestTagsInfo arg1, out List<Parameters> tmp)
        {
            tmp = new List<Parameters>();
            if (arg1.Words.Count > 0)
            {
                for (var i = 0; i < arg1.Words.Count; i++)
                {
                    var p = new ParameterArray
                    {
                        {TouTiao.MaterialInterestTagsWord.Id, arg1.Id},
                        {TouTiao.MaterialInterestTagsWord.WordId, arg1.Words[i].WordId},
                        {TouTiao.MaterialInterestTagsWord.Word, arg1.Words[i].Word},
                    };
                    tmp.Add(p.ToArray());
                }
            }

            var p1 = new ParameterArray
            {
                {TouTiao.MaterialInterestTags.Id, arg1.Id},
                {TouTiao.MaterialInterestTags.Name, arg1.Name},
            };
            return p1;
        }

        /// <summary>
        /// Deletes word rows whose Id matches the given ids. Because the builder stores the tag's
        /// Id in each word row, this removes all words of those tags. An empty array passes a null
        /// filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteInterestTagsWordEvent(Auth auth, long[] ids)
        {
            return TouTiao.MaterialInterestTagsWord.Delete(ids.Length == 0
                ? null
                : TouTiao.MaterialInterestTagsWord.Id == ids.Select(w => (Value) w).ToArray()).ExecuteNonQuery(ToWhere(auth));
        }

        #endregion

        #region 合并流量包

        /// <summary>
        /// Inserts union flow packages as one batch. There is no empty-input check, so an empty
        /// array still reaches Insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, FlowPackageInfo[] ids)
        {
            var temp = new List<Parameters>();
            
            foreach (var item in ids)
            {
                temp.Add(builderCmd4(item));
            }

            return TouTiao.MaterialUnionFlowPackage.Insert(temp.ToArray()).ExecuteNonQuery(ToWhere(auth));
        }

        /// <summary>
        /// Updates each flow package by FlowPackageId and runs all the updates as one batch. It
        /// uses Update rather than UpdateIgnoreNull, so the full row from builderCmd4 is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, FlowPackageInfo[] ids)
        {
            var tmpUpdate = new List<Command>();

            foreach (var item in ids)
            {
                tmpUpdate.Add(TouTiao.MaterialUnionFlowPackage.Update(builderCmd4(item), TouTiao.MaterialUnionFlowPackage.FlowPackageId == item.FlowPackageId));
            }

            return Operation.ExecuteNonQuery(ToWhere(auth), tmpUpdate.ToArray());
        }

        /// <summary>
        /// Builds one flow package row and returns it already converted to a Parameter array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] builderCmd4(FlowPackageInfo arg1)
        {
            var p = new ParameterArray
            {
                {TouTiao.MaterialUnionFlowPackage.FlowPackageId, arg1.FlowPackageId},
                {TouTiao.MaterialUnionFlowPackage.Name, arg1.Name},
                {TouTiao.MaterialUnionFlowPackage.Status, arg1.Status},
                {TouTiao.MaterialUnionFlowPackage.FlowPackageType, arg1.FlowPackageType},
                {TouTiao.MaterialUnionFlowPackage.Rit, arg1.Rit},
            };
            return p.ToArray();
        }

        /// <summary>
        /// Deletes flow packages by FlowPackageId, and an empty array passes a null filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteUnionFlowPackageEvent(Auth auth, long[] ids)
        {
            return TouTiao.MaterialUnionFlowPackage.Delete(ids.Length == 0
                ? null
                : TouTiao.MaterialUnionFlowPackage.FlowPackageId == ids.Select(w => (Value) w).ToArray()).ExecuteNonQuery(ToWhere(auth));
        }

        #endregion

        #region 应用管理

        /// <summary>
        /// Inserts app management entries as one batch. An empty input returns -1 without running
        /// anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListAppManagementEvent(Auth auth, AppManagementInfo[] infoArray)
        {
            var temp = new List<Parameters>();
            
            foreach (var item in infoArray)
            {
                temp.Add(builderAppManagementCmd(item));
            }

            if (temp.Count > 0)
            {
                return TouTiao.MaterialAppManagement.Insert(temp.ToArray()).ExecuteNonQuery(ToWhere(auth));
            }

            return -1;
        }
        /// <summary>
        /// Builds one app management row; PackageId is the string key that the delete method
        /// filters on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray builderAppManagementCmd(AppManagementInfo arg1)
        {
            var p = new ParameterArray
            {
                {TouTiao.MaterialAppManagement.PackageId, arg1.PackageId},
                {TouTiao.MaterialAppManagement.PackageName, arg1.PackageName},
                {TouTiao.MaterialAppManagement.AppCloudId, arg1.AppCloudId},
                {TouTiao.MaterialAppManagement.AppName, arg1.AppName},
                {TouTiao.MaterialAppManagement.Version, arg1.Version},
                {TouTiao.MaterialAppManagement.DownloadUrl, arg1.DownloadUrl},
                {TouTiao.MaterialAppManagement.IconUrl, arg1.IconUrl},
                {TouTiao.MaterialAppManagement.PublishTime, arg1.PublishTime},
                {TouTiao.MaterialAppManagement.UpdateTime, arg1.UpdateTime},
                {TouTiao.MaterialAppManagement.CreateTime, arg1.CreateTime},
            };
            return p;
        }

        /// <summary>
        /// Deletes app management entries by their string PackageId, and an empty array passes a
        /// null filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AppManagementInfo_DeleteArrayEvent(Auth auth, params string[] ids)
        {
            return TouTiao.MaterialAppManagement.Delete(ids.Length == 0
                ? null
                : TouTiao.MaterialAppManagement.PackageId == ids.Select(w => (Value) w).ToArray()).ExecuteNonQuery(ToWhere(auth));
        }

        #endregion

        #region 程序化创意转化追踪

        /// <summary>
        /// Inserts conversion tracking settings as one batch, with each row built with isAdd set to
        /// false. There is no empty-input check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdConvertInfo_AddArrayEvent(Auth auth, ToolsAdConvertCreateInfo[] infoArray)
        {
            var tmp = new List<Parameters>();

            foreach (var item in infoArray)
            {
                tmp.Add(builderCmd(item, false));
            }

            return TouTiao.MaterialToolsAdConvert.Insert(tmp.ToArray()).ExecuteNonQuery(ToWhere(auth));
        }
        /// <summary>
        /// Builds one conversion tracking row. The same isAdd flag is passed as the third argument
        /// for every column, so all columns are added under the same rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] builderCmd(ToolsAdConvertCreateInfo arg1, bool isAdd = false)
        {
            var p = new ParameterArray
            {
                {TouTiao.MaterialToolsAdConvert.Id, arg1.Id, isAdd},
                {TouTiao.MaterialToolsAdConvert.Name, arg1.Name, isAdd},
                {TouTiao.MaterialToolsAdConvert.AppType, arg1.AppType, isAdd},
                {TouTiao.MaterialToolsAdConvert.PackageName, arg1.PackageName, isAdd},
                {TouTiao.MaterialToolsAdConvert.DownloadUrl, arg1.DownloadUrl, isAdd},
                {TouTiao.MaterialToolsAdConvert.Status, arg1.Status, isAdd},
                {TouTiao.MaterialToolsAdConvert.OptStatus, arg1.OptStatus, isAdd},
                {TouTiao.MaterialToolsAdConvert.ConvertSourceType, arg1.ConvertSourceType, isAdd},
                {TouTiao.MaterialToolsAdConvert.ConvertType, arg1.ConvertType, isAdd},
                {TouTiao.MaterialToolsAdConvert.ActionTrackUrl, arg1.ActionTrackUrl, isAdd},
                {TouTiao.MaterialToolsAdConvert.DisplayTrackUrl, arg1.DisplayTrackUrl, isAdd},
                {TouTiao.MaterialToolsAdConvert.VideoPlayEffectiveTrackUrl, arg1.VideoPlayEffectiveTrackUrl, isAdd},
                {TouTiao.MaterialToolsAdConvert.VideoPlayDoneTrackUrl, arg1.VideoPlayDoneTrackUrl, isAdd},
                {TouTiao.MaterialToolsAdConvert.VideoPlayTrackUrl, arg1.VideoPlayTrackUrl, isAdd},
                {TouTiao.MaterialToolsAdConvert.ConvertActivateCallbackUrl, arg1.ConvertActivateCallbackUrl, isAdd},
                {TouTiao.MaterialToolsAdConvert.AppId, arg1.AppId, isAdd},
                {TouTiao.MaterialToolsAdConvert.ExternalUrl, arg1.ExternalUrl, isAdd},
                {TouTiao.MaterialToolsAdConvert.ConvertTrackParams, arg1.ConvertTrackParams, isAdd},
                {TouTiao.MaterialToolsAdConvert.ConvertBaseCode, arg1.ConvertBaseCode, isAdd},
                {TouTiao.MaterialToolsAdConvert.ConvertJsCode, arg1.ConvertJsCode, isAdd},
                {TouTiao.MaterialToolsAdConvert.ConvertHtmlCode, arg1.ConvertHtmlCode, isAdd},
                {TouTiao.MaterialToolsAdConvert.ConvertXpathUrl, arg1.ConvertXpathUrl, isAdd},
                {TouTiao.MaterialToolsAdConvert.ConvertXpathValue, arg1.ConvertXpathValue, isAdd},
                {TouTiao.MaterialToolsAdConvert.OpenUrl, arg1.OpenUrl, isAdd},
                {TouTiao.MaterialToolsAdConvert.CreateTime, arg1.CreateTime, isAdd},
                {TouTiao.MaterialToolsAdConvert.ModifyTime, arg1.ModifyTime, isAdd},
                {TouTiao.MaterialToolsAdConvert.IgnoreParams, arg1.IgnoreParams, isAdd},
                {TouTiao.MaterialToolsAdConvert.ConvertDataType, arg1.ConvertDataType, isAdd},
            };
            return p.ToArray();
        }
        /// <summary>
        /// Deletes conversion tracking rows by Id. For platforms other than TouTiao it deletes
        /// nothing and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdConvertInfo_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            if (auth.Plat != QuaveNor.EPlatform.TouTiao)
            {
                return 0;
            }

            // Unlike DeleteAudiencePackagesEvent, the WhereBuilder is always created, so an empty
            // id array passes an empty builder rather than null to Delete.
            var where = new WhereBuilder();
            if (ids.Length > 0)
            {
                where.And(TouTiao.MaterialToolsAdConvert.Id == ids.Select(w => (Value) w).ToArray());
            }

            return TouTiao.MaterialToolsAdConvert.Delete(where).ExecuteNonQuery(ToWhere(auth));
        }

        #endregion
    }
}
