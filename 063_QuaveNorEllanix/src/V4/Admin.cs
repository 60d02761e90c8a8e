/*
 * Builds URL strings for tag-related admin endpoints under one shared base path. Each method
 * passes its URL, and any model, to a Xiaolu* extension method on that string and returns that
 * Result directly. TagItem and TagValueItem put a tag group key into a "{0}" format slot;
 * TagGroup, Tag and TagValue use fixed paths. Only static strings are kept, so calls can come in
 * any order.
 */
using Prilarix.Common;
using QuaveNor.v3;
using log4net.Appender;
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// Acts only as a container with no instance members; nested classes can read the private Host
    /// because nested types may access their enclosing type's private statics.
    /// </summary>
    public class Admin
    {
        /// <summary>
        /// Base path for every admin endpoint below. It is read once in the static initializer, so
        /// a later change to EllanixConfig.BaseUrl does not reach these URIs.
        /// </summary>
        private static string Host = EllanixConfig.BaseUrl + $"/sdk/v4/admin";

        #region 标签

        #region 标签组

        public class TagGroup
        {
            /// <summary>
            /// Reads Admin.Host, so Admin's static initializer runs before this string is built,
            /// giving Host plus "/tag-group".
            /// </summary>
            private static string Uri = $"{Admin.Host}/tag-group";

            /// <summary>
            /// 获取标签组
            /// </summary>
            public static Result<TagGroupType> Get(long tagGroupId)
            {
                // The id is appended as a path segment: tagGroupId 7 gives
                // ".../sdk/v4/admin/tag-group/7", and no model is sent.
                return (Uri + $"/{tagGroupId}").XiaoluGet<TagGroupType>();
            }
            /// <summary>
            /// 获取标签组
            /// </summary>
            public static Result<ResultSearch<TagGroupType>> Get(GetTagTypbrilaViaModel model)
            {
                // Same path as the id overload but without an id segment; the filter model goes to
                // XiaoluGet instead.
                return Uri.XiaoluGet<ResultSearch<TagGroupType>>(model);
            }
        }
        #endregion
        #region 标签

        /// <summary>
        /// 标签
        /// </summary>
        public class Tag
        {
            private static string Uri = $"{Admin.Host}/tag";

            /// <summary>
            /// 根据标签id获取单个标签信息
            /// </summary>
            public static Result<TagType> Get(long tagId)
            {
                // Produces ".../tag/{tagId}" with no group segment, unlike TagItem.Get, which puts
                // the group key before the id.
                return (Uri + $"/{tagId}").XiaoluGet<TagType>();
            }
            /// <summary>
            /// 获取标签
            /// </summary>
            public static Result<List<TagType>> Get(bool? fetchChild = true, long? tagGroupId = null)
            {
                // Model is always forced to BrilaViaModel.Tree; the defaults send FetchChild true
                // and no TagGroupId, though a caller may still pass null for fetchChild
                // explicitly.
                return Uri.XiaoluGet<List<TagType>>(
                   new GetTagSearchModel()
                   {
                       Model = BrilaViaModel.Tree,
                       FetchChild = fetchChild,
                       TagGroupId = tagGroupId
                   });
            }
        }
        #endregion

        #region 标签组类型
        /// <summary>
        /// The member's name, not its number, reaches URLs through ToString, so Company becomes the
        /// segment "Company"; renaming a member changes the endpoint, and a cast undefined value
        /// such as (ETagGroupKey)3 yields "3".
        /// </summary>
        public enum ETagGroupKey
        {
            /// <summary>
            /// 公司分组
            /// </summary>
            Company = 0
        }
        #endregion

        #region 标签
        /// <summary>
        /// 标签
        /// </summary>
        public class TagItem
        {
            #region Models

            /// <summary>
            /// 标签添加入参
            /// </summary>
            [Serializable]
            public class PostModel
            {
                /// <summary>
                /// 标签名
                /// </summary>
                public string TagName { get; set; }
                /// <summary>
                /// 父标签id
                /// </summary>
                public long ParentId { get; set; }
                /// <summary>
                /// 标签颜色
                /// </summary>
                public string TagColor { get; set; }
            }

            /// <summary>
            /// Returned by Post; TagGroupId here is a string, while requests name the group through
            /// the ETagGroupKey path segment.
            /// </summary>
            [Serializable]
            public class PostData
            {
                /// <summary>
                /// 标签组Key
                /// </summary>
                public string TagGroupId { get; set; }
                /// <summary>
                /// 标签id
                /// </summary>
                public long TagId { get; set; }
            }

            /// <summary>
            /// 更新标签入参
            /// </summary>
            [Serializable]
            public class PatchModel
            {
                /// <summary>
                /// 标签id
                /// </summary>
                public long TagId { get; set; }
                /// <summary>
                /// 标签名
                /// </summary>
                public string TagName { get; set; }
                /// <summary>
                /// 标签颜色
                /// </summary>
                public string TagColor { get; set; }
            }
            #endregion

            /// <summary>
            /// The doubled braces survive interpolation as a literal "{0}", which String.Format
            /// later fills with either the group key or "key/id".
            /// </summary>
            private static string UriFormat = $"{Admin.Host}/tag/{{0}}";

            /// <summary>
            /// 根据标签分组和标签id获取单个标签信息
            /// </summary>
            public static Result<TagType> Get(ETagGroupKey tagGroupKey, long tagId)
            {
                // Worked example: Company with tagId 42 formats to
                // ".../sdk/v4/admin/tag/Company/42"; Delete builds the same URL.
                return String.Format(UriFormat, tagGroupKey.ToString() + "/" + tagId).XiaoluGet<TagType>();
            }
            /// <summary>
            /// 获取标签列表
            /// </summary>
            public static Result<List<TagType>> Get(ETagGroupKey tagGroupKey)
            {
                // Lists by group only, always asking for the Tree model with FetchChild and
                // TagGroupId left unset.
                return String.Format(UriFormat, tagGroupKey.ToString()).XiaoluGet<List<TagType>>(new GetTagSearchModel()
                {
                    Model = BrilaViaModel.Tree
                });
            }
            /// <summary>
            /// 添加标签
            /// </summary>
            public static Result<PostData> Post(ETagGroupKey tagGroupKey, PostModel model)
            {
                return String.Format(UriFormat, tagGroupKey.ToString()).XiaoluPost<PostData>(model);
            }
            /// <summary>
            /// 更新标签
            /// </summary>
            public static Result Patch(ETagGroupKey tagGroupKey, PatchModel model)
            {
                // The tag is identified only by model.TagId in the payload; the URL carries just
                // the group key, whereas Delete puts the id in the path.
                return String.Format(UriFormat, tagGroupKey.ToString()).XiaoluPatch(model);
            }
            /// <summary>
            /// 删除标签
            /// </summary>
            public static Result Delete(ETagGroupKey tagGroupKey, long tagId)
            {
                return String.Format(UriFormat, tagGroupKey.ToString() + "/" + tagId).XiaoluDelete();
            }
        }

        #endregion

        #region 标签元素
        /// <summary>
        /// 标签元素
        /// </summary>
        public class TagValueItem
        {
            #region Models

            /// <summary>
            /// Sent as Delete's payload rather than in the path, so TagId, TagType and the
            /// TagValues array travel together.
            /// </summary>
            [Serializable]
            public class DeleteModel
            {
                /// <summary>
                /// 标签Id
                /// </summary>
                public long TagId { get; set; }
                /// <summary>
                /// 删除标签值的类型
                /// </summary>
                public ETagType TagType { get; set; }
                /// <summary>
                /// 需要删除的标签值
                /// </summary>
                public string[] TagValues { get; set; }

            }
            #endregion

            /// <summary>
            /// Fills to ".../tag-value/Company"; all three TagValueItem methods share this URL and
            /// differ only in the Xiaolu* call and payload.
            /// </summary>
            private static string UriFormat = $"{Admin.Host}/tag-value/{{0}}";

            /// <summary>
            /// 获取标签元素
            /// </summary>
            public static Result<ResultSearch<TagValueType>> Get(ETagGroupKey tagGroupKey, GetSearch model)
            {
                return String.Format(UriFormat, tagGroupKey.ToString()).XiaoluGet<ResultSearch<TagValueType>>(model);
            }
            /// <summary>
            /// 批量添加标签值
            /// </summary>
            public static Result Post(ETagGroupKey tagGroupKey, TagValueType[] models)
            {
                // The whole array goes as one payload, so a batch is sent in a single call.
                return String.Format(UriFormat, tagGroupKey.ToString()).XiaoluPost(models);
            }
            /// <summary>
            /// 删除标签元素
            /// </summary>
            public static Result Delete(ETagGroupKey tagGroupKey, DeleteModel model)
            {
                return String.Format(UriFormat, tagGroupKey.ToString()).XiaoluDelete(model);
            }
        }
        #endregion

        #region 标签值
        /// <summary>
        /// 标签值
        /// </summary>
        public class TagValue
        {
            /// <summary>
            /// Uses the fixed segment "tagValue", a different path from TagValueItem's
            /// "tag-value/{group}", and takes no group key.
            /// </summary>
            private static string Uri = $"{Admin.Host}/tagValue";
            /// <summary>
            /// 获取tag值集合
            /// </summary>
            public static Result<ResultSearch<TagValueType>> Get(GetTagValubrilaViaModel model)
            {
                return Uri.XiaoluGet<ResultSearch<TagValueType>>(model);
            }
        }
        #endregion
        #endregion
    }
}
