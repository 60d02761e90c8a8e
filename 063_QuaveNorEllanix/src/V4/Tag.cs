/*
 * Routes tag operations through two paths: static events and a delegate that forward tag arrays to
 * whatever handler is attached, and HTTP wrappers that send requests to an org tag path read from
 * EllanixConfig.BaseUrl. The edit, add and delete entry points return 0 when there is nothing to
 * send or no subscriber, and GetTagValues returns null when no delegate is assigned. The Request
 * region methods pass straight through to this class's Get/Post/Patch/Delete or, for the org
 * variants, to Admin.Tag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace QuaveNor.Ellanix.V4
{
    public class Tag
    {
        /// <summary>
        /// Request body for Post; TagGroupId is nullable, while ParentId is 0 unless the caller
        /// sets it.
        /// </summary>
        [Serializable]
        public class PostModel
        {
            public long? TagGroupId { get; set; }
            public string TagName { get; set; }
            public long ParentId { get; set; }
            public string TagColor { get; set; }
        }
        
        
        /// <summary>
        /// Response of Post; TagGroupId is typed as a string here, although PostModel carries it as
        /// long?.
        /// </summary>
        [Serializable]
        public class PostData
        {
            public string TagGroupId { get; set; }
            public long TagId { get; set; }
        }
        
        /// <summary>
        /// Body for Patch; TagId also supplies the path segment, so it must name the tag being
        /// changed.
        /// </summary>
        [Serializable]
        public class PatchModel
        {
            public long TagId { get; set; }
            public string TagName { get; set; }
            public string TagColor { get; set; }
        }
        
        //修改标签
        public static event Func<TagType[], int> TagEditEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int TagEdit(params TagType[] datas)
        {
            // A null or empty array returns 0 before any handler runs, so subscribers never
            // receive empty input.
            if (datas == null || datas.Length == 0)
                return 0;

            // With no subscriber the null-conditional yields null, and ?? turns that into 0.
            return TagEditEvent?.Invoke(datas) ?? default(int);
        }
        
        //添加标签
        public static event Func<TagType[], int, int> TagAddEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int TagAdd(params TagType[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;

            // This entry point always passes 0 as the handler's second argument.
            return TagAddEvent?.Invoke(datas, 0) ?? default(int);
        }
        
        //删除标签
        public static event Func<long[], int> TagDeleteEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int TagDelete(params long[] datas)
        {
            // Only null is rejected here, unlike TagEdit and TagAdd, so an empty array still
            // reaches the handlers.
            if (datas == null)
                return 0;

            return TagDeleteEvent?.Invoke(datas) ?? default(int);
        }
        
        /// <summary>
        /// A public field rather than an event, so assigning it replaces any earlier handler.
        /// </summary>
        public static Func<EPlatform, string, TagType[]> GetTagsDelegate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TagType[] GetTagValues(EPlatform plat, string accountKey)
        {
            return GetTagsDelegate?.Invoke(plat, accountKey);
        }


        #region Request

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<TagType> GetTag(long tagId)
        {
            return Get(tagId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<List<TagType>> GetTags(bool? fetchChild = true, long? tagGroupId = null)
        {
            return Get(fetchChild, tagGroupId);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result DeleteTag(long tagId)
        {
            return Delete(tagId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result EditTag(PatchModel model)
        {
            return Patch(model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<PostData> AddTag(PostModel model)
        { 
            return Post(model); 
        }
        
        /// <summary>
        /// Org lookups go through Admin.Tag instead of this class's url.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<TagType> GetOrgTag(long tagId)
        {
            return Admin.Tag.Get(tagId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<List<TagType>> GetOrgTags(bool? fetchChild = true, long? tagGroupId = null)
        {
            return Admin.Tag.Get(fetchChild, tagGroupId);
        }
        
        #endregion


        /// <summary>
        /// Built once when the type is first used, so a later change to EllanixConfig.BaseUrl does not
        /// reach these requests.
        /// </summary>
        private static string url = EllanixConfig.BaseUrl + "/Org/Tag/";
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<TagType> Get(long tagId)
        {
            return HttpOper.Get<TagType>(url + "/" + tagId, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<List<TagType>> Get(bool? fetchChild = true, long? tagGroupId = null)
        {
            // The Tree mode is fixed. If fetchChild or tagGroupId is passed as null, that null is
            // forwarded unchanged in the query model.
            GetTagSearchModel model = new GetTagSearchModel
            {
                Model = BrilaViaModel.Tree,
                FetchChild = fetchChild,
                TagGroupId = tagGroupId
            };

            return HttpOper.Get<List<TagType>>(url, model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<PostData> Post(PostModel model)
        {
            return HttpOper.Post<PostData>(url, model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result Patch(PatchModel model)
        {
            // Reads model.TagId before sending, so a null model throws here instead of reaching
            // HttpOper.
            return HttpOper.Patch(url + "/" + model.TagId, model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result Delete(long tagId)
        {
            // No request model is sent; the tag is identified only by the id appended to the path.
            return HttpOper.Delete(url + "/" + tagId, null);
        }
    }
}
