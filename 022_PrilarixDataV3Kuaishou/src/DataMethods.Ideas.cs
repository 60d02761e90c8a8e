/*
 * Turns Kuaishou feed model objects (ad groups, ideas, program ideas, creative categories, action
 * bar texts and images) into column/value parameter sets and writes them through the KuaiShou
 * table objects, using the database that GetDatabase returns for the given Auth. Each List method
 * builds one parameter set per input item and inserts the whole batch. Each Edit method builds one
 * UpdateIgnoreNull command per item, keyed by an id column, and runs the commands together through
 * Operation.ExecuteNonQuery. The Build helpers split one model object into a main row plus
 * optional side-table rows returned through out parameters, leaving an out value null when its
 * side data is absent. Every method is marked NoInlining, so the JIT keeps each one as a separate
 * call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Model;
using Age = QuaveNor.Feed.Kuaishou.Model.Age;
using IntelliExtend = QuaveNor.Feed.Kuaishou.Model.IntelliExtend;
using ImageInfo = QuaveNor.Feed.Kuaishou.Model.ImageInfo;

namespace Prilarix.Data.V3.Kuaishou
{
    public partial class DataMethods
    {
        /// <summary>
        /// Splits one GroupInfo into a main group row (the return value) plus side rows: the list
        /// row always, targeting and target rows only when a template id or an inline Target
        /// exists, and gift and diverse rows only when that data is present. Callers must check
        /// each out value for null before inserting it. The method can modify info, because it
        /// creates empty Age and IntelliExtend objects on info.Target when they are missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray BuildGroupParameters(Auth auth, GroupInfo info, out Parameter[] listParameters, out Parameter[] targetParameters, out Parameter[] targetingParameters, out Parameter[] giftParameters, out Parameter[] diverseParameters)
        {
            // Every optional output starts as null and is assigned only inside its branch, so a
            // null output means the group had no data for that table.
            targetParameters = null;
            targetingParameters = null;
            giftParameters = null;
            diverseParameters = null;
            ParameterArray list = new ParameterArray();
            // The list row holds only the ids and name, and is produced for every group whatever
            // else is set.
            list.Add(KuaiShou.GroupList.GroupId, info.GroupId);
            list.Add(KuaiShou.GroupList.PlanId, info.PlanId);
            list.Add(KuaiShou.GroupList.GroupName, info.GroupName);
            listParameters = list.ToArray();
            ParameterArray targeting = new ParameterArray();
            targeting.Add(KuaiShou.GroupTargeting.GroupId, info.GroupId);
            targeting.Add(KuaiShou.GroupTargeting.TemplateId, info.TemplateId);
            // A positive template id takes priority over an inline Target: the targeting row then
            // gets its hash from the template, and no target row is built, so targetParameters
            // stays null. A template id of null or 0 falls through to the Target branch.
            if (info.TemplateId.HasValue && info.TemplateId.Value > 0)
            {
                // The hash comes from GetTargetMd5 for this Auth and template id, so the targeting
                // row points at a target identified by the template rather than by this group's
                // own settings.
                targeting.Add(KuaiShou.GroupTargeting.TargetMd5, GetTargetMd5(auth, info.TemplateId.Value));
                targetingParameters = targeting.ToArray();
            }
            else if (info.Target != null)
            {
                // The hash is taken over the Target serialized with null members left out, so two
                // groups with identical non-null targeting settings get the same hash. The same
                // value is written into the targeting row and the target row, which links the two.
                string targetMd5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(info.Target));
                targeting.Add(KuaiShou.GroupTargeting.TargetMd5, targetMd5);
                ParameterArray target = new ParameterArray();
                target.Add(KuaiShou.GroupTarget.TargetMd5, targetMd5);
                target.Add(KuaiShou.GroupTarget.DistrictIds, info.Target.DistrictIds);
                target.Add(KuaiShou.GroupTarget.Region, info.Target.Region);
                target.Add(KuaiShou.GroupTarget.UserType, info.Target.UserType);
                // A missing Age is replaced on the caller's object with an empty one, so the Min
                // and Max reads below cannot throw. Both columns then take whatever an empty Age
                // holds.
                if (info.Target.Age == null)
                {
                    info.Target.Age = new Age();
                }
                // Age is flattened into two columns, Age_Min and Age_Max, instead of being stored
                // as one nested value.
                target.Add(KuaiShou.GroupTarget.Age_Min, info.Target.Age.Min);
                target.Add(KuaiShou.GroupTarget.Age_Max, info.Target.Age.Max);
                target.Add(KuaiShou.GroupTarget.AgesRange, info.Target.AgesRange);
                target.Add(KuaiShou.GroupTarget.Gender, info.Target.Gender);
                target.Add(KuaiShou.GroupTarget.PlatformOs, info.Target.PlatformOs);
                target.Add(KuaiShou.GroupTarget.AndroidOsv, info.Target.AndroidOsv);
                target.Add(KuaiShou.GroupTarget.IosOsv, info.Target.IosOsv);
                target.Add(KuaiShou.GroupTarget.Network, info.Target.Network);
                target.Add(KuaiShou.GroupTarget.DeviceBrand, info.Target.DeviceBrand);
                target.Add(KuaiShou.GroupTarget.DevicePrice, info.Target.DevicePrice);
                target.Add(KuaiShou.GroupTarget.BusinessInterestType, info.Target.BusinessInterestType);
                target.Add(KuaiShou.GroupTarget.BusinessInterest, info.Target.BusinessInterest);
                target.Add(KuaiShou.GroupTarget.FansStar, info.Target.FansStar);
                target.Add(KuaiShou.GroupTarget.InterestVideo, info.Target.InterestVideo);
                target.Add(KuaiShou.GroupTarget.AppInterest, info.Target.AppInterest);
                target.Add(KuaiShou.GroupTarget.AppInterestIds, info.Target.AppInterestIds);
                target.Add(KuaiShou.GroupTarget.AppIds, info.Target.AppIds);
                target.Add(KuaiShou.GroupTarget.AppNames, info.Target.AppNames);
                target.Add(KuaiShou.GroupTarget.FilterConvertedLevel, info.Target.FilterConvertedLevel);
                target.Add(KuaiShou.GroupTarget.Population, info.Target.Population);
                target.Add(KuaiShou.GroupTarget.ExcludePopulation, info.Target.ExcludePopulation);
                // As with Age, a missing IntelliExtend is created on info.Target so that the four
                // flag reads below work. This replaces null on the caller's object.
                if (info.Target.IntelliExtend == null)
                {
                    info.Target.IntelliExtend = new IntelliExtend();
                }
                // The IntelliExtend object is flattened into one column per flag.
                target.Add(KuaiShou.GroupTarget.IntelliExtend_IsOpen, info.Target.IntelliExtend.IsOpen);
                target.Add(KuaiShou.GroupTarget.IntelliExtend_NoAgeBreak, info.Target.IntelliExtend.NoAgeBreak);
                target.Add(KuaiShou.GroupTarget.IntelliExtend_NoGenderBreak, info.Target.IntelliExtend.NoGenderBreak);
                target.Add(KuaiShou.GroupTarget.IntelliExtend_NoAreaBreak, info.Target.IntelliExtend.NoAreaBreak);
                target.Add(KuaiShou.GroupTarget.PaidAudience, info.Target.PaidAudience);
                target.Add(KuaiShou.GroupTarget.BehaviorInterest, info.Target.BehaviorInterest);
                // The null-conditional chain lets a Target without BehaviorInterest or Behavior
                // still produce a row. Each nested column then receives null instead of throwing.
                target.Add(KuaiShou.GroupTarget.Behavior, info.Target.BehaviorInterest?.Behavior);
                target.Add(KuaiShou.GroupTarget.Keyword, info.Target.BehaviorInterest?.Behavior?.Keyword);
                target.Add(KuaiShou.GroupTarget.Label, info.Target.BehaviorInterest?.Behavior?.Label);
                target.Add(KuaiShou.GroupTarget.TimeType, info.Target.BehaviorInterest?.Behavior?.TimeType);
                target.Add(KuaiShou.GroupTarget.StrengthType, info.Target.BehaviorInterest?.Behavior?.StrengthType);
                target.Add(KuaiShou.GroupTarget.SceneType, info.Target.BehaviorInterest?.Behavior?.SceneType);
                target.Add(KuaiShou.GroupTarget.Interest, info.Target.BehaviorInterest?.Interest);
                target.Add(KuaiShou.GroupTarget.Label, info.Target.BehaviorInterest?.Interest?.Label);
                target.Add(KuaiShou.GroupTarget.Media, info.Target.Media);
                target.Add(KuaiShou.GroupTarget.ExcludeMedia, info.Target.ExcludeMedia);
                target.Add(KuaiShou.GroupTarget.MediaSourceType, info.Target.MediaSourceType);
                // The target and targeting arrays are produced together only in this branch, so a
                // caller gets both or neither when no template id applies.
                targetParameters = target.ToArray();
                targetingParameters = targeting.ToArray();
            }

            // The gift row repeats the group id so it can be joined back to the group, and it
            // exists only when GiftData is set.
            if (info.GiftData != null)
            {
                ParameterArray gift = new ParameterArray();
                gift.Add(KuaiShou.GroupGiftData.GroupId, info.GroupId);
                gift.Add(KuaiShou.GroupGiftData.TargetActionType, info.GiftData.TargetActionType);
                gift.Add(KuaiShou.GroupGiftData.Code, info.GiftData.Code);
                giftParameters = gift.ToArray();
            }
            // Like the gift row, the diverse row carries the group id and is skipped entirely when
            // DiverseData is null.
            if (info.DiverseData != null)
            {
                ParameterArray diverse = new ParameterArray();
                diverse.Add(KuaiShou.GroupDiverseData.GroupId, info.GroupId);
                diverse.Add(KuaiShou.GroupDiverseData.AppName, info.DiverseData.AppName);
                diverse.Add(KuaiShou.GroupDiverseData.AppPackageName, info.DiverseData.AppPackageName);
                diverse.Add(KuaiShou.GroupDiverseData.DeviceOsType, info.DiverseData.DeviceOsType);
                diverseParameters = diverse.ToArray();
            }

            ParameterArray group = new ParameterArray();
            group.Add(KuaiShou.Group.GroupId, info.GroupId);
            // Pause is stored as a code rather than a bool: true becomes 2, false becomes 1, and
            // an unset Pause stays null. For example, Pause = false writes 1.
            int? pause = null;
            if (info.Pause.HasValue)
            {
                pause = info.Pause.Value ? 2 : 1;
            }
            group.Add(KuaiShou.Group.Pause, pause);
            group.Add(KuaiShou.Group.Status, info.Status);
            group.Add(KuaiShou.Group.CreateChannel, info.CreateChannel);
            group.Add(KuaiShou.Group.UpdateTime, info.UpdateTime);
            group.Add(KuaiShou.Group.ReviewDetail, info.ReviewDetail);
            group.Add(KuaiShou.Group.DayBudget, info.DayBudget);
            group.Add(KuaiShou.Group.DayBudgetSchedule, info.DayBudgetSchedule);
            group.Add(KuaiShou.Group.BidType, info.BidType);
            group.Add(KuaiShou.Group.Bid, info.Bid);
            group.Add(KuaiShou.Group.CpaBid, info.CpaBid);
            group.Add(KuaiShou.Group.SmartBid, info.SmartBid);
            group.Add(KuaiShou.Group.OcpxActionType, info.OcpxActionType);
            group.Add(KuaiShou.Group.DeepConversionType, info.DeepConversionType);
            group.Add(KuaiShou.Group.DeepConversionBid, info.DeepConversionBid);
            group.Add(KuaiShou.Group.RoiRatio, info.RoiRatio);
            group.Add(KuaiShou.Group.Speed, info.Speed);
            group.Add(KuaiShou.Group.BeginTime, info.BeginTime);
            group.Add(KuaiShou.Group.EndTime, info.EndTime);
            group.Add(KuaiShou.Group.ScheduleTime, info.ScheduleTime);
            group.Add(KuaiShou.Group.SceneId, info.SceneId);
            group.Add(KuaiShou.Group.ShowMode, info.ShowMode);
            group.Add(KuaiShou.Group.UnitType, info.UnitType);
            group.Add(KuaiShou.Group.ConvertId, info.ConvertId);
            group.Add(KuaiShou.Group.UseAppMarket, info.UseAppMarket);
            group.Add(KuaiShou.Group.AppStore, info.AppStore);
            group.Add(KuaiShou.Group.UrlType, info.UrlType);
            group.Add(KuaiShou.Group.WebUriType, info.WebUriType);
            group.Add(KuaiShou.Group.Url, info.Url);
            group.Add(KuaiShou.Group.SchemaUri, info.SchemaUri);
            group.Add(KuaiShou.Group.AppId, info.AppId);
            group.Add(KuaiShou.Group.AppIconUrl, info.AppIconUrl);
            group.Add(KuaiShou.Group.SiteType, info.SiteType);
            group.Add(KuaiShou.Group.VideoLandingPage, info.VideoLandingPage);
            group.Add(KuaiShou.Group.AutoTarget, info.AutoTarget);
            group.Add(KuaiShou.Group.SmartCover, info.SmartCover);
            group.Add(KuaiShou.Group.AssetMining, info.AssetMining);
            group.Add(KuaiShou.Group.AutoCreatePhoto, info.AutoCreatePhoto);
            group.Add(KuaiShou.Group.IntentionTarget, info.IntentionTarget);
            group.Add(KuaiShou.Group.PageGroupDetail, info.PageGroupDetail);
            // Only the main group row is returned; the side rows reach the caller through the out
            // parameters.
            return group;
        }

        /// <summary>
        /// Calls Delete with no condition on the group targeting table and returns the count from
        /// ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteTargetingEvent(Auth auth)
        {
            return KuaiShou.GroupTargeting.Delete().ExecuteNonQuery(GetDatabase(auth));
        }

        /// <summary>
        /// Inserts a batch of ideas. The list, display and material side rows are inserted first,
        /// one batch insert per table, and the idea rows are inserted last. Returns the insert
        /// count for the idea rows, or -1 when the idea insert was skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListIdeaEvent(Auth auth, IdeaInfo[] infoArray)
        {
            List<Parameters> ideas = new List<Parameters>();
            List<Parameters> displayInfos = new List<Parameters>();
            List<Parameters> materials = new List<Parameters>();
            List<Parameters> ideaLists = new List<Parameters>();
            IdeaInfo[] infos = infoArray;
            for (int i = 0; i < infos.Length; i++)
            {
                IdeaInfo info = infos[i];
                // One call yields the idea row and its side rows. Display and material rows are
                // collected only when BuildIdeaParameters produced them.
                ideas.Add(BuildIdeaParameters(info, out ParameterArray listParameters, out ParameterArray displayParameters, out ParameterArray materialParameters));
                if (displayParameters != null)
                {
                    displayInfos.Add(displayParameters);
                }

                if (materialParameters != null)
                {
                    materials.Add(materialParameters);
                }

                // The list row is collected for every idea, including one left with no columns
                // because PlanId or GroupId was not positive.
                ideaLists.Add(listParameters);
            }

            // success starts true, so an empty input array touches no side table and still runs
            // the idea insert, with no rows.
            bool success = true;
            if (ideaLists.Count > 0)
            {
                // Each side-table insert that runs assigns success anew from whether it affected
                // at least one row. The value checked below therefore comes from the last of these
                // inserts that ran.
                success = KuaiShou.IdeaList.Insert(ideaLists.ToArray()).ExecuteNonQuery(GetDatabase(auth)) > 0;
            }
            if (displayInfos.Count > 0)
            {
                success = KuaiShou.IdeaDisplayInfo.Insert(displayInfos.ToArray()).ExecuteNonQuery(GetDatabase(auth)) > 0;
            }
            if (materials.Count > 0)
            {
                success = KuaiShou.IdeaProgrammedCreativeMaterial.Insert(materials.ToArray()).ExecuteNonQuery(GetDatabase(auth)) > 0;
            }

            // The idea rows are written only after the side tables, and only when success is still
            // true at this point.
            if (success)
            {
                return KuaiShou.Idea.Insert(ideas.ToArray()).ExecuteNonQuery(GetDatabase(auth));
            }
            // -1 tells the caller that the idea rows were not inserted. It cannot be mistaken for
            // a row count.
            return -1;
        }


        /// <summary>
        /// Builds one program-idea row per item and inserts them all in one batch, returning the
        /// count from ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListProgramIdeaEvent(Auth auth, ProgramIdeaInfo[] infoArray)
        {
            List<Parameters> parameters = new List<Parameters>();
            ProgramIdeaInfo[] infos = infoArray;
            for (int i = 0; i < infos.Length; i++)
            {
                ProgramIdeaInfo info = infos[i];
                parameters.Add(BuildProgramIdeaParameters(info));
            }
            return KuaiShou.AdvProgramIdea.Insert(parameters.ToArray()).ExecuteNonQuery(GetDatabase(auth));
        }

        /// <summary>
        /// Updates ideas in place. Each idea adds up to four commands, in this order: idea,
        /// display, material and list. All commands for all ideas are run in one
        /// Operation.ExecuteNonQuery call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditIdeaEvent(Auth auth, IdeaInfo[] infoArray)
        {
            List<Command> commands = new List<Command>();
            IdeaInfo[] infos = infoArray;
            for (int i = 0; i < infos.Length; i++)
            {
                IdeaInfo info = infos[i];
                // UpdateIgnoreNull is given the full idea row, keyed by IdeaId. Null model values
                // are therefore left out of the update and do not clear the stored columns.
                commands.Add(KuaiShou.Idea.UpdateIgnoreNull(BuildIdeaParameters(info, out ParameterArray listParameters, out ParameterArray displayParameters, out ParameterArray materialParameters), KuaiShou.Idea.IdeaId == info.IdeaId));
                if (displayParameters != null)
                {
                    // Display and material updates are added only when the model carried that
                    // data. Ideas without it leave those rows untouched.
                    commands.Add(KuaiShou.IdeaDisplayInfo.UpdateIgnoreNull(displayParameters, KuaiShou.IdeaDisplayInfo.IdeaId == info.IdeaId));
                }

                if (materialParameters != null)
                {
                    commands.Add(KuaiShou.IdeaProgrammedCreativeMaterial.UpdateIgnoreNull(materialParameters, KuaiShou.IdeaProgrammedCreativeMaterial.IdeaId == info.IdeaId));
                }

                // The list update is added for every idea, keyed by IdeaId like the other
                // commands.
                commands.Add(KuaiShou.IdeaList.UpdateIgnoreNull(listParameters, KuaiShou.IdeaList.IdeaId == info.IdeaId));
            }
            // Returns the single count that Operation.ExecuteNonQuery reports for the whole
            // command array.
            return Operation.ExecuteNonQuery(GetDatabase(auth), commands.ToArray());
        }

        /// <summary>
        /// Splits an IdeaInfo into the main idea row (the return value) plus list, display and
        /// material rows. listParameters is never null; displayParameters and materialParameters
        /// are null when the matching model part is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray BuildIdeaParameters(IdeaInfo info, out ParameterArray listParameters, out ParameterArray displayParameters, out ParameterArray materialParameters)
        {
            // The optional outputs start as null so that ListIdeaEvent and EditIdeaEvent can skip
            // tables the idea has no data for.
            displayParameters = null;
            materialParameters = null;
            listParameters = new ParameterArray();
            // GetValueOrDefault treats a null id as 0, so the list columns are filled only when
            // both ids are set and positive. For example, PlanId 5 with GroupId null leaves
            // listParameters empty.
            if (info.PlanId.GetValueOrDefault() > 0 && info.GroupId.GetValueOrDefault() > 0)
            {
                listParameters.Add(KuaiShou.IdeaList.IdeaId, info.IdeaId);
                listParameters.Add(KuaiShou.IdeaList.PlanId, info.PlanId);
                listParameters.Add(KuaiShou.IdeaList.Name, info.IdeaName);
                listParameters.Add(KuaiShou.IdeaList.GroupId, info.GroupId);
            }
            // The display row carries IdeaId so it can be matched to the idea in both the insert
            // and the IdeaId-keyed update.
            if (info.DisplayInfo != null)
            {
                ParameterArray display = new ParameterArray();
                display.Add(KuaiShou.IdeaDisplayInfo.IdeaId, info.IdeaId);
                display.Add(KuaiShou.IdeaDisplayInfo.ActionBarText, info.DisplayInfo.ActionBarText);
                display.Add(KuaiShou.IdeaDisplayInfo.Description, info.DisplayInfo.Description);
                displayParameters = display;
            }
            // The material row is likewise keyed by IdeaId and copies the four programmed-creative
            // lists as they are.
            if (info.ProgrammedCreativeMaterial != null)
            {
                ParameterArray material = new ParameterArray();
                material.Add(KuaiShou.IdeaProgrammedCreativeMaterial.IdeaId, info.IdeaId);
                material.Add(KuaiShou.IdeaProgrammedCreativeMaterial.Materials, info.ProgrammedCreativeMaterial.Materials);
                material.Add(KuaiShou.IdeaProgrammedCreativeMaterial.StickerStyleIds, info.ProgrammedCreativeMaterial.StickerStyleIds);
                material.Add(KuaiShou.IdeaProgrammedCreativeMaterial.DescriptionTitles, info.ProgrammedCreativeMaterial.DescriptionTitles);
                material.Add(KuaiShou.IdeaProgrammedCreativeMaterial.StickerTitles, info.ProgrammedCreativeMaterial.StickerTitles);
                materialParameters = material;
            }
            ParameterArray idea = new ParameterArray();
            idea.Add(KuaiShou.Idea.IdeaId, info.IdeaId);
            idea.Add(KuaiShou.Idea.CreativeMaterialType, info.CreativeMaterialType);
            idea.Add(KuaiShou.Idea.PhotoId, info.PhotoId);
            idea.Add(KuaiShou.Idea.MaterialUrl, info.MaterialUrl);
            idea.Add(KuaiShou.Idea.ImageTokens, info.ImageTokens);
            idea.Add(KuaiShou.Idea.Status, info.Status);
            // This uses the same Pause coding as groups: true gives 2, false gives 1, and null
            // stays null, so UpdateIgnoreNull leaves the stored value alone.
            int? pause = null;
            if (info.Pause.HasValue)
            {
                pause = info.Pause.Value ? 2 : 1;
            }
            idea.Add(KuaiShou.Idea.Pause, pause);
            idea.Add(KuaiShou.Idea.CreateChannel, info.CreateChannel);
            idea.Add(KuaiShou.Idea.ReviewDetail, info.ReviewDetail);
            idea.Add(KuaiShou.Idea.RejectVideoSnapshot, info.RejectVideoSnapshot);
            idea.Add(KuaiShou.Idea.CoverUrl, info.CoverUrl);
            idea.Add(KuaiShou.Idea.ImageToken, info.ImageToken);
            idea.Add(KuaiShou.Idea.FirstFrameType, info.FirstFrameType);
            idea.Add(KuaiShou.Idea.CoverWidth, info.CoverWidth);
            idea.Add(KuaiShou.Idea.CoverHeight, info.CoverHeight);
            idea.Add(KuaiShou.Idea.OverlayBgUrl, info.OverlayBgUrl);
            idea.Add(KuaiShou.Idea.StickerTitle, info.StickerTitle);
            idea.Add(KuaiShou.Idea.OverlayType, info.OverlayType);
            idea.Add(KuaiShou.Idea.ShortSlogan, info.ShortSlogan);
            idea.Add(KuaiShou.Idea.ExposeTag, info.ExposeTag);
            idea.Add(KuaiShou.Idea.NewExposeTag, info.NewExposeTag);
            idea.Add(KuaiShou.Idea.SiteId, info.SiteId);
            idea.Add(KuaiShou.Idea.ClickTrackUrl, info.ClickTrackUrl);
            idea.Add(KuaiShou.Idea.ImpressionUrl, info.ImpressionUrl);
            idea.Add(KuaiShou.Idea.AdPhotoPlayedT3sUrl, info.AdPhotoPlayedT3sUrl);
            idea.Add(KuaiShou.Idea.CreativeCategory, info.CreativeCategory);
            idea.Add(KuaiShou.Idea.CreativeTag, info.CreativeTag);
            idea.Add(KuaiShou.Idea.CreateTime, info.CreateTime);
            idea.Add(KuaiShou.Idea.UpdateTime, info.UpdateTime);
            idea.Add(KuaiShou.Idea.OverlayBgImageToken, info.OverlayBgImageToken);
            return idea;
        }

        /// <summary>
        /// Updates program ideas with one UpdateIgnoreNull command per item and runs them all in
        /// one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditProgramIdeaEvent(Auth auth, ProgramIdeaInfo[] infoArray)
        {
            List<Command> commands = new List<Command>();
            ProgramIdeaInfo[] infos = infoArray;
            for (int i = 0; i < infos.Length; i++)
            {
                ProgramIdeaInfo info = infos[i];
                // The update is keyed by GroupId, not by IdeaId, so it applies to every row whose
                // GroupId matches the item's group.
                commands.Add(KuaiShou.AdvProgramIdea.UpdateIgnoreNull(BuildProgramIdeaParameters(info), KuaiShou.AdvProgramIdea.GroupId == info.GroupId));
            }
            return Operation.ExecuteNonQuery(GetDatabase(auth), commands.ToArray());
        }
        /// <summary>
        /// Deletes program-idea rows by id. When no ids are given, null is passed as the condition
        /// instead of a condition built from an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteProgramIdeaEvent(Auth auth, params long[] datas)
        {
            // Each long id is cast to Value so that the IdeaId column can be compared against the
            // whole array in one condition.
            return KuaiShou.AdvProgramIdea.Delete(datas.Length == 0 ? null : KuaiShou.AdvProgramIdea.IdeaId == datas.Select(id => (Value)id).ToArray()).ExecuteNonQuery(GetDatabase(auth));
        }

        /// <summary>
        /// This deletes from the idea table and follows the same pattern as DeleteProgramIdeaEvent:
        /// with no ids, the condition is null. Side-table rows are not deleted here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteIdeaEvent(Auth auth, params long[] datas)
        {
            return KuaiShou.Idea.Delete(datas.Length == 0 ? null : KuaiShou.Idea.IdeaId == datas.Select(id => (Value)id).ToArray()).ExecuteNonQuery(GetDatabase(auth));
        }

        /// <summary>
        /// Maps a ProgramIdeaInfo to one row. Unlike groups and ideas, PutStatus and ViewStatus are
        /// copied directly into the Pause and Status columns, with no 1/2 conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray BuildProgramIdeaParameters(ProgramIdeaInfo info)
        {
            return new ParameterArray
            {
                {
                    KuaiShou.AdvProgramIdea.GroupId,
                    info.GroupId
                },
                {
                    KuaiShou.AdvProgramIdea.IdeaId,
                    info.GroupId
                },
                {
                    KuaiShou.AdvProgramIdea.PackageName,
                    info.PackageName
                },
                {
                    KuaiShou.AdvProgramIdea.HorizontalPhotoIds,
                    info.HorizontalPhotoIds
                },
                {
                    KuaiShou.AdvProgramIdea.VerticalPhotoIds,
                    info.VerticalPhotoIds
                },
                {
                    KuaiShou.AdvProgramIdea.CoverImageTokens,
                    info.CoverImageTokens
                },
                {
                    KuaiShou.AdvProgramIdea.CoverImageUrls,
                    info.CoverImageUrls
                },
                {
                    KuaiShou.AdvProgramIdea.SiteId,
                    info.SiteId
                },
                {
                    KuaiShou.AdvProgramIdea.StickerStyles,
                    info.StickerStyles
                },
                {
                    KuaiShou.AdvProgramIdea.CoverSlogans,
                    info.CoverSlogans
                },
                {
                    KuaiShou.AdvProgramIdea.ActionBar,
                    info.ActionBar
                },
                {
                    KuaiShou.AdvProgramIdea.Captions,
                    info.Captions
                },
                {
                    KuaiShou.AdvProgramIdea.ClickUrl,
                    info.ClickUrl
                },
                {
                    KuaiShou.AdvProgramIdea.ActionbarClickUrl,
                    info.ActionbarClickUrl
                },
                {
                    KuaiShou.AdvProgramIdea.Pause,
                    info.PutStatus
                },
                {
                    KuaiShou.AdvProgramIdea.Status,
                    info.ViewStatus
                },
                {
                    KuaiShou.AdvProgramIdea.ViewStatusReason,
                    info.ViewStatusReason
                },
                {
                    KuaiShou.AdvProgramIdea.CreateTime,
                    info.CreateTime
                },
                {
                    KuaiShou.AdvProgramIdea.UpdateTime,
                    info.UpdateTime
                },
                {
                    KuaiShou.AdvProgramIdea.CreativeCategory,
                    info.CreativeCategory
                },
                {
                    KuaiShou.AdvProgramIdea.CreativeTag,
                    info.CreativeTag
                },
                {
                    KuaiShou.AdvProgramIdea.PhotoList,
                    info.PhotoList
                }
            };
        }

        /// <summary>
        /// Inserts all creative categories in one batch and returns the count from ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListCreativeCategoryEvent(Auth auth, CreativeCategoryInfo[] infoArray)
        {
            List<Parameters> parameters = new List<Parameters>();
            CreativeCategoryInfo[] infos = infoArray;
            for (int i = 0; i < infos.Length; i++)
            {
                CreativeCategoryInfo info = infos[i];
                parameters.Add(BuildCreativeCategoryParameters(info));
            }
            return KuaiShou.MaterialCreativeCategory.Insert(parameters.ToArray()).ExecuteNonQuery(GetDatabase(auth));
        }

        /// <summary>
        /// Each category row keeps its ParentId and Level, which are copied as they are, so the
        /// table can hold a tree of categories.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray BuildCreativeCategoryParameters(CreativeCategoryInfo info)
        {
            return new ParameterArray
            {
                {
                    KuaiShou.MaterialCreativeCategory.CategoryId,
                    info.CategoryId
                },
                {
                    KuaiShou.MaterialCreativeCategory.ParentId,
                    info.ParentId
                },
                {
                    KuaiShou.MaterialCreativeCategory.CategoryName,
                    info.CategoryName
                },
                {
                    KuaiShou.MaterialCreativeCategory.Level,
                    info.Level
                }
            };
        }

        /// <summary>
        /// Calls Delete with no condition on the creative category table and returns the count from
        /// ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteCreativeCategoryEvent(Auth auth)
        {
            return KuaiShou.MaterialCreativeCategory.Delete().ExecuteNonQuery(GetDatabase(auth));
        }

        /// <summary>
        /// Inserts all action bar texts in one batch, with each row holding the text and its plan
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListActionBarTextEvent(Auth auth, ActionBarTextInfo[] infoArray)
        {
            List<Parameters> parameters = new List<Parameters>();
            ActionBarTextInfo[] infos = infoArray;
            for (int i = 0; i < infos.Length; i++)
            {
                ActionBarTextInfo info = infos[i];
                parameters.Add(BuildActionBarTextParameters(info));
            }
            return KuaiShou.MaterialActionBarText.Insert(parameters.ToArray()).ExecuteNonQuery(GetDatabase(auth));
        }

        /// <summary>
        /// The row has only two columns: the text and the PlanType it belongs to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray BuildActionBarTextParameters(ActionBarTextInfo info)
        {
            return new ParameterArray
            {
                {
                    KuaiShou.MaterialActionBarText.ActionBarText,
                    info.ActionBarText
                },
                {
                    KuaiShou.MaterialActionBarText.PlanType,
                    info.PlanType
                }
            };
        }
        /// <summary>
        /// Calls Delete with no condition on the action bar text table and returns the count from
        /// ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteActionBarTextEvent(Auth auth)
        {
            return KuaiShou.MaterialActionBarText.Delete().ExecuteNonQuery(GetDatabase(auth));
        }

        /// <summary>
        /// Builds one image row per item through GetImageParameter and inserts the whole batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListImageEvent(Auth auth, ImageInfo[] infoArray)
        {
            List<Parameters> parameters = new List<Parameters>();
            ImageInfo[] infos = infoArray;
            for (int i = 0; i < infos.Length; i++)
            {
                ImageInfo info = infos[i];
                parameters.Add(GetImageParameter(info));
            }
            return KuaiShou.MaterialImage.Insert(parameters.ToArray()).ExecuteNonQuery(GetDatabase(auth));
        }
        /// <summary>
        /// Updates stored images with one command per item, using the same GetImageParameter row
        /// that ListImageEvent inserts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, ImageInfo[] infoArray)
        {
            List<Command> commands = new List<Command>();
            ImageInfo[] infos = infoArray;
            for (int i = 0; i < infos.Length; i++)
            {
                ImageInfo info = infos[i];
                // Images are matched by ImageToken, and UpdateIgnoreNull leaves out null model
                // values, so they do not overwrite stored columns.
                commands.Add(KuaiShou.MaterialImage.UpdateIgnoreNull(GetImageParameter(info), KuaiShou.MaterialImage.ImageToken == info.ImageToken));
            }
            return Operation.ExecuteNonQuery(GetDatabase(auth), commands.ToArray());
        }
    }
}
