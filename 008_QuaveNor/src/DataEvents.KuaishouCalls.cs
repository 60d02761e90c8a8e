/*
 * Forwards add, delete and query requests for creative word, keyframe, landing page, targeting
 * tag, whitelist, behaviour and interest records, and for image and video MD5 records, to a
 * delegate member of the same name. Each method reads its handler into a local, invokes it with
 * the arguments unchanged, and falls back to 0 or a new empty list when no handler is attached or,
 * where checked, the input array is null. No state is kept here beyond those handler members, and
 * no call order is required.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Prilarix.Data;
using Prilarix.Common;
using QuaveNor.Kuaishou.Model;

namespace QuaveNor
{
    public partial class DataEvents
    {
        #region 快手
        /// <summary>
        /// 添加创意词包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeWordInfo_AddArray(Auth auth, CreativeWordInfo[] infoArray)
        {
            // A null array returns 0 before the handler is read. An empty array is not filtered
            // and still reaches the handler.
            if (infoArray == null) return 0;
            // Copying the delegate into a local means the null check and the call below see the
            // same value. A handler removed on another thread between the two therefore cannot
            // cause a NullReferenceException.
            CreativeWordInfo_AddArrayEvent handler = this.CreativeWordInfo_AddArrayEvent;
            // The result is whatever the handler returns. If several handlers are combined into
            // one multicast delegate, only the last one's return value comes back. A 0 from this
            // line cannot be told apart from a handler that itself returned 0.
            return handler == null ? 0 : handler(auth, infoArray);
        }

        /// <summary>
        /// 删除创意词包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeWordInfo_DeleteArray(Auth auth)
        {
            // Delete methods take no array, so only the handler check applies. Auth is never
            // checked for null in this file, so any check on it is left to the handler.
            CreativeWordInfo_DeleteArrayEvent handler = this.CreativeWordInfo_DeleteArrayEvent;
            return handler == null ? 0 : handler(auth);
        }

        /// <summary>
        /// 添加关键帧
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeyFrameInfo_AddArray(Auth auth, KeyFrameInfo[] infoArray)
        {
            if (infoArray == null) return 0;
            KeyFrameInfo_AddArrayEvent handler = this.KeyFrameInfo_AddArrayEvent;
            // Same forwarding as the other add methods: keyframes reach the handler only when both
            // the array and the handler are non-null.
            return handler == null ? 0 : handler(auth, infoArray);
        }

        /// <summary>
        /// 删除关键帧
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeyFrameInfo_DeleteArray(Auth auth)
        {
            KeyFrameInfo_DeleteArrayEvent handler = this.KeyFrameInfo_DeleteArrayEvent;
            return handler == null ? 0 : handler(auth);
        }

        /// <summary>
        /// 添加落地页
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PageInfo_AddArray(Auth auth, PageInfo[] infoArray)
        {
            // As with every add method, a null array and a missing handler both give 0, so the
            // caller cannot tell which case occurred.
            if (infoArray == null) return 0;
            PageInfo_AddArrayEvent handler = this.PageInfo_AddArrayEvent;
            return handler == null ? 0 : handler(auth, infoArray);
        }

        /// <summary>
        /// 删除落地页
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PageInfo_DeleteArray(Auth auth)
        {
            PageInfo_DeleteArrayEvent handler = this.PageInfo_DeleteArrayEvent;
            return handler == null ? 0 : handler(auth);
        }

        /// <summary>
        /// 定向标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetingTagsInfo_AddArray(Auth auth, TargetTagInfo[] infoArray)
        {
            // The TargetTagInfo array is handed on as is, with no copying or validation of its
            // elements here.
            if (infoArray == null) return 0;
            TargetingTagsInfo_AddArrayEvent handler = this.TargetingTagsInfo_AddArrayEvent;
            return handler == null ? 0 : handler(auth, infoArray);
        }

        /// <summary>
        /// 定向标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetingTagsInfo_DeleteArray(Auth auth)
        {
            TargetingTagsInfo_DeleteArrayEvent handler = this.TargetingTagsInfo_DeleteArrayEvent;
            return handler == null ? 0 : handler(auth);
        }

        /// <summary>
        /// 设备帐号白名单
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WhiteListInfo_AddArray(Auth auth, WhiteListInfo[] infoArray)
        {
            // Whitelist items follow the same rule: a null array returns 0 without touching the
            // handler.
            if (infoArray == null) return 0;
            WhiteListInfo_AddArrayEvent handler = this.WhiteListInfo_AddArrayEvent;
            return handler == null ? 0 : handler(auth, infoArray);
        }

        /// <summary>
        /// 设备帐号白名单
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WhiteListInfo_DeleteArray(Auth auth)
        {
            WhiteListInfo_DeleteArrayEvent handler = this.WhiteListInfo_DeleteArrayEvent;
            return handler == null ? 0 : handler(auth);
        }

        /// <summary>
        /// 行为兴趣标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BehaviorInfo_AddArray(Auth auth, BehaviorInterestItem[] infoArray)
        {
            // This method and InterestInfo_AddArray take the same element type but read different
            // handler members. The method called alone decides which handler receives the items.
            if (infoArray == null) return 0;
            BehaviorInfo_AddArrayEvent handler = this.BehaviorInfo_AddArrayEvent;
            return handler == null ? 0 : handler(auth, infoArray);
        }

        /// <summary>
        /// 行为兴趣标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BehaviorInfo_DeleteArray(Auth auth)
        {
            BehaviorInfo_DeleteArrayEvent handler = this.BehaviorInfo_DeleteArrayEvent;
            return handler == null ? 0 : handler(auth);
        }

        /// <summary>
        /// 行为兴趣标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InterestInfo_AddArray(Auth auth, BehaviorInterestItem[] infoArray)
        {
            // This path uses the interest handler, not the behaviour one, even though the item
            // type is shared.
            if (infoArray == null) return 0;
            InterestInfo_AddArrayEvent handler = this.InterestInfo_AddArrayEvent;
            return handler == null ? 0 : handler(auth, infoArray);
        }

        /// <summary>
        /// 行为兴趣标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InterestInfo_DeleteArray(Auth auth)
        {
            InterestInfo_DeleteArrayEvent handler = this.InterestInfo_DeleteArrayEvent;
            return handler == null ? 0 : handler(auth);
        }
        #endregion

        #region 百度
        /// <summary>
        /// 添加图片MD5
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageBfMd5_AddArray(Auth auth, QuaveNor.Baidu.Feed.Model.ImageMd5Info[] infoArray)
        {
            if (infoArray == null) return 0;
            ImageBfMd5_AddArrayEvent handler = this.ImageBfMd5_AddArrayEvent;
            return handler == null ? 0 : handler(auth, infoArray);
        }

        /// <summary>
        /// 删除图片MD5
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageBfMd5_DeleteArray(Auth auth, string[] infoArray, bool isEqual = true)
        {
            // isEqual defaults to true and is forwarded as is. This method does not interpret it;
            // its meaning depends on the attached handler.
            if (infoArray == null) return 0;
            ImageBfMd5_DeleteArrayEvent handler = this.ImageBfMd5_DeleteArrayEvent;
            return handler == null ? 0 : handler(auth, infoArray, isEqual);
        }

        /// <summary>
        /// 查询图片MD5
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Baidu.Feed.Model.ImageMd5Info> ImageBfMd5_ListArray(Auth auth, params string[] infoArray)
        {
            // Because the parameter is params, a call with no strings passes an empty array, not
            // null, and so reaches the handler. Only an explicit null takes this branch, which
            // returns a new list the caller may change.
            if (infoArray == null) return new List<Baidu.Feed.Model.ImageMd5Info>();
            ImageBfMd5_ListArrayEvent handler = this.ImageBfMd5_ListArrayEvent;
            // Each fallback builds a fresh list, so callers never share one instance across calls.
            return handler == null ? new List<Baidu.Feed.Model.ImageMd5Info>() : handler(auth, infoArray);
        }

        /// <summary>
        /// 查询图片详情
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Baidu.Feed.Model.ImageFileInfo> ImageBfMd5_DetailListArray(Auth auth, bool isMd5, params object[] infoArray)
        {
            // With params object[], a string[] passed directly becomes the argument array itself.
            // A long[], which cannot convert to object[], is wrapped as a single element. isMd5 is
            // forwarded untouched for the handler to read.
            if (infoArray == null) return new List<Baidu.Feed.Model.ImageFileInfo>();
            ImageBfMd5_DetailListArrayEvent handler = this.ImageBfMd5_DetailListArrayEvent;
            return handler == null ? new List<Baidu.Feed.Model.ImageFileInfo>() : handler(auth, isMd5, infoArray);
        }

        /// <summary>
        /// 添加视频MD5
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoBfMd5_AddArray(Auth auth, QuaveNor.Baidu.Feed.Model.VideoMd5Info[] infoArray)
        {
            if (infoArray == null) return 0;
            VideoBfMd5_AddArrayEvent handler = this.VideoBfMd5_AddArrayEvent;
            return handler == null ? 0 : handler(auth, infoArray);
        }

        /// <summary>
        /// 删除视频MD5
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoBfMd5_DeleteArray(Auth auth, long[] infoArray, bool isEqual = true)
        {
            // Unlike the image variant, deletion here takes long values instead of strings. A null
            // array still yields 0, and isEqual is passed through as given.
            if (infoArray == null) return 0;
            VideoBfMd5_DeleteArrayEvent handler = this.VideoBfMd5_DeleteArrayEvent;
            return handler == null ? 0 : handler(auth, infoArray, isEqual);
        }

        /// <summary>
        /// 查询视频MD5
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Baidu.Feed.Model.VideoMd5Info> VideoBfMd5_ListArray(Auth auth, params long[] infoArray)
        {
            // With params long[], calling with no values sends an empty array to the handler; only
            // an explicit null returns the empty list here.
            if (infoArray == null) return new List<Baidu.Feed.Model.VideoMd5Info>();
            VideoBfMd5_ListArrayEvent handler = this.VideoBfMd5_ListArrayEvent;
            return handler == null ? new List<Baidu.Feed.Model.VideoMd5Info>() : handler(auth, infoArray);
        }

        /// <summary>
        /// 查询视频详情
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Baidu.Feed.Model.VideoFileInfo> VideoBfMd5_DetailListArray(Auth auth, params object[] infoArray)
        {
            // Unlike the image detail query, there is no isMd5 flag. The object array goes to the
            // handler unchanged, and the same params wrapping applies to arrays passed in.
            if (infoArray == null) return new List<Baidu.Feed.Model.VideoFileInfo>();
            VideoBfMd5_DetailListArrayEvent handler = this.VideoBfMd5_DetailListArrayEvent;
            return handler == null ? new List<Baidu.Feed.Model.VideoFileInfo>() : handler(auth, infoArray);
        }
        #endregion
    }
}
