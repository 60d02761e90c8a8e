/*
 * Turns Kuaishou feed-ad creative models into column/value parameter arrays and uses them to
 * insert, update and delete programmatic creative rows. IdeaKsInfo2Parameters splits one creative
 * into up to four arrays: one it returns and three it hands back through out parameters. The
 * programmatic methods map each ProgramIdeaKsInfo through ProgramIdeaKsInfo2Parameters and return
 * the int produced by ExecuteNonQuery. Only the update path passes isUpdate as true; insert relies
 * on the default false. Every write first passes the caller's Auth through this.Auth before the
 * command is built.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Kuaishou.Model;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Linq;
using ProgramIdeaKsInfo = QuaveNor.Model.ProgramIdeaKsInfo;

namespace QuaveNor
{
    /// <summary>
    /// 推广方法
    /// </summary>
    public partial class DataMethods : IDataMethods
    {
        #region 信息流广告

        /// <summary>
        /// Returns the Idea column set and fills three out sets: IdeaList, DisplayInfo and
        /// ProgrammedCreativeMaterial. Every set carries data.IdeaId, so rows written from them
        /// share one key. isUpdate is forwarded unchanged to every Add call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         Parameter[] IdeaKsInfo2Parameters(IdeaKsInfo data, out Parameter[] objectStorySpecParameters, out Parameter[] linkDataParameters, out Parameter[] videoDataParameters, bool isUpdate = false)
        {
            // Out parameters must be assigned on every path, so both start as null and stay null
            // when their source sub-object is absent. Callers must treat null as "nothing to
            // write" for that set.
            linkDataParameters = null;
            videoDataParameters = null;
            ParameterArray parameters = new ParameterArray();
            parameters.Add(FeedKuaiShou.IdeaList.IdeaId, data.IdeaId, isUpdate);
            parameters.Add(FeedKuaiShou.IdeaList.PlanId, data.PlanId, isUpdate);
            parameters.Add(FeedKuaiShou.IdeaList.Name, data.IdeaName, isUpdate);
            parameters.Add(FeedKuaiShou.IdeaList.GroupId, data.GroupId, isUpdate);
            // The out objectStorySpecParameters receives only these four IdeaList columns (IdeaId,
            // PlanId, Name, GroupId). The array built later in objectStorySpecParameterArray is a
            // different set, and that one is the return value.
            objectStorySpecParameters = parameters.ToArray();
            // When DisplayInfo is null, linkDataParameters keeps its null from above, and no
            // ActionBarText or Description values are produced.
            if (data.DisplayInfo != null)
            {
                ParameterArray linkDataParameterArray = new ParameterArray();
                linkDataParameterArray.Add(FeedKuaiShou.Idea_DisplayInfo.IdeaId, data.IdeaId, isUpdate);
                linkDataParameterArray.Add(FeedKuaiShou.Idea_DisplayInfo.ActionBarText, data.DisplayInfo.ActionBarText, isUpdate);
                linkDataParameterArray.Add(FeedKuaiShou.Idea_DisplayInfo.Description, data.DisplayInfo.Description, isUpdate);
                linkDataParameters = linkDataParameterArray.ToArray();
            }
            // When ProgrammedCreativeMaterial is null, videoDataParameters stays null, so no
            // material, sticker or title columns are produced.
            if (data.ProgrammedCreativeMaterial != null)
            {
                ParameterArray videoDataParameterArray = new ParameterArray();
                videoDataParameterArray.Add(FeedKuaiShou.Idea_ProgrammedCreativeMaterial.IdeaId, data.IdeaId, isUpdate);
                videoDataParameterArray.Add(FeedKuaiShou.Idea_ProgrammedCreativeMaterial.Materials, data.ProgrammedCreativeMaterial.Materials, isUpdate);
                videoDataParameterArray.Add(FeedKuaiShou.Idea_ProgrammedCreativeMaterial.StickerStyleIds, data.ProgrammedCreativeMaterial.StickerStyleIds, isUpdate);
                videoDataParameterArray.Add(FeedKuaiShou.Idea_ProgrammedCreativeMaterial.DescriptionTitles, data.ProgrammedCreativeMaterial.DescriptionTitles, isUpdate);
                videoDataParameterArray.Add(FeedKuaiShou.Idea_ProgrammedCreativeMaterial.StickerTitles, data.ProgrammedCreativeMaterial.StickerTitles, isUpdate);
                videoDataParameters = videoDataParameterArray.ToArray();
            }
            // The returned Idea set starts here. It holds every remaining scalar field of the
            // creative, keyed by the same IdeaId.
            ParameterArray objectStorySpecParameterArray = new ParameterArray();
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.IdeaId, data.IdeaId, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.CreativeMaterialType, data.CreativeMaterialType, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.PhotoId, data.PhotoId, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.MaterialUrl, data.MaterialUrl, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.ImageTokens, data.ImageTokens, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.Status, data.Status, isUpdate);
            // Pause is stored as a numeric code rather than a bool. A true value becomes 2, false
            // becomes 1, and null stays null. For example, data.Pause = true stores 2.
            int? pause = null;
            if(data.Pause != null)
            {
                pause = data.Pause.Value ? 2 : 1;
            }
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.Pause, pause, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.CreateChannel, data.CreateChannel, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.ReviewDetail, data.ReviewDetail, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.RejectVideoSnapshot, data.RejectVideoSnapshot, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.CoverUrl, data.CoverUrl, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.ImageToken, data.ImageToken, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.FirstFrameType, data.FirstFrameType, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.CoverWidth, data.CoverWidth, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.CoverHeight, data.CoverHeight, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.OverlayBgUrl, data.OverlayBgUrl, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.StickerTitle, data.StickerTitle, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.OverlayType, data.OverlayType, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.ShortSlogan, data.ShortSlogan, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.ExposeTag, data.ExposeTag, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.NewExposeTag, data.NewExposeTag, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.SiteId, data.SiteId, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.ClickTrackUrl, data.ClickTrackUrl, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.ImpressionUrl, data.ImpressionUrl, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.AdPhotoPlayedT3sUrl, data.AdPhotoPlayedT3sUrl, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.CreativeCategory, data.CreativeCategory, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.CreativeTag, data.CreativeTag, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.CreateTime, data.CreateTime, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.UpdateTime, data.UpdateTime, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Idea.OverlayBgImageToken, data.OverlayBgImageToken, isUpdate);
            return objectStorySpecParameterArray.ToArray();
        }
        #endregion

        #region 程序化广告

        /// <summary>
        /// All items are inserted by one Insert command that receives one parameter array per item,
        /// in input order. The return value is whatever ExecuteNonQuery reports. A null infoArray
        /// throws in the foreach before any command is built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AdvProgramIdeaInfo_AddArrayEvent(Auth auth, ProgramIdeaKsInfo[] infoArray)
        {
            List<Parameter[]> arrayParameters = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // Called without isUpdate, so every column is added with the default false.
                arrayParameters.Add(ProgramIdeaKsInfo2Parameters(item));
            }
            return FeedKuaiShou.AdvProgramIdea.Insert(this.Auth(auth), arrayParameters.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// Builds one Update command per item, each filtered on GroupId == item.GroupId. Every
        /// stored row with that GroupId therefore receives that item's values. Two items sharing a
        /// GroupId produce two commands against the same rows. All commands go to
        /// Operation.ExecuteNonQuery together, and its int is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AdvProgramIdeaInfo_UpdateArrayEvent(Auth auth, ProgramIdeaKsInfo[] infoArray)
        {
            List<Prilarix.Data.V3.Command> Commands = new List<Prilarix.Data.V3.Command>();
            foreach (var item in infoArray)
            {
                // isUpdate is true here, unlike the insert path. The same GroupId value is both
                // written and used as the filter.
                Commands.Add(FeedKuaiShou.AdvProgramIdea.Update(this.Auth(auth), ProgramIdeaKsInfo2Parameters(item, true), FeedKuaiShou.AdvProgramIdea.GroupId == item.GroupId));
            }
            return Operation.ExecuteNonQuery(Commands.ToArray());
        }

        /// <summary>
        /// Deletes rows by the IdeaIds listed in data. Other fields of IdeaDelete are not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AdvProgramIdeaInfo_DeleteArrayEvent(Auth auth,IdeaDelete data)
        {
            // With no IdeaIds, nothing is deleted and 0 is returned.
            if (data.IdeaIds == null || data.IdeaIds.Length == 0)
            {
                return 0;
            }
            // Collects the filter for the Delete command. Only the IdeaId condition is ever added.
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            if (data.IdeaIds != null && data.IdeaIds.Length > 0)
            {
                // Each id is cast to Value and the whole array goes into one condition. As a
                // result, a single Delete command is issued for all listed ids rather than one per
                // id.
                parameterBuilder.And(FeedKuaiShou.AdvProgramIdea.IdeaId == data.IdeaIds.Select(_ => (Value)_).ToArray());
            }
            // Returns the count reported by ExecuteNonQuery for the single Delete command.
            return FeedKuaiShou.AdvProgramIdea.Delete(this.Auth(auth), parameterBuilder).ExecuteNonQuery();
        }

        /// <summary>
        /// Builds one flat parameter array with no sub-object sets and no null checks on nested
        /// data. isUpdate is true only when called from the update method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         Parameter[] ProgramIdeaKsInfo2Parameters(ProgramIdeaKsInfo data, bool isUpdate = false)
        {
            ParameterArray objectStorySpecParameterArray = new ParameterArray();
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.GroupId, data.GroupId, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.IdeaId, data.GroupId, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.PackageName, data.PackageName, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.HorizontalPhotoIds, data.HorizontalPhotoIds, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.VerticalPhotoIds, data.VerticalPhotoIds, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.CoverImageTokens, data.CoverImageTokens, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.CoverImageUrls, data.CoverImageUrls, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.SiteId, data.SiteId, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.StickerStyles, data.StickerStyles, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.CoverSlogans, data.CoverSlogans, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.ActionBar, data.ActionBar, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.Captions, data.Captions, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.ClickUrl, data.ClickUrl, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.ActionbarClickUrl, data.ActionbarClickUrl, isUpdate);
            // PutStatus is written as-is to the Pause column, without the 1/2 mapping used for
            // IdeaKsInfo. Changing the stored codes on one path will not change them on the other.
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.Pause, data.PutStatus, isUpdate);
            // ViewStatus is stored in the Status column, and its reason goes to ViewStatusReason
            // on the next line.
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.Status, data.ViewStatus, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.ViewStatusReason, data.ViewStatusReason, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.CreateTime, data.CreateTime, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.UpdateTime, data.UpdateTime, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.CreativeCategory, data.CreativeCategory, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.CreativeTag, data.CreativeTag, isUpdate);
            // PhotoList is added last, after the category and tag columns. It is passed through as
            // the model holds it.
            objectStorySpecParameterArray.Add(FeedKuaiShou.AdvProgramIdea.PhotoList, data.PhotoList, isUpdate);
            return objectStorySpecParameterArray.ToArray();
        }
        #endregion
    }
}
