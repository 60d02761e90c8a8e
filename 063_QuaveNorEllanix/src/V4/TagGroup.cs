/*
 * Provides static access to tag groups over HTTP, for both the user-level endpoint and the
 * Admin.TagGroup endpoint. Every request is built from _url, which the static constructor sets
 * once from EllanixConfig.BaseUrl and URLConfig.TagGroup. The public helpers wrap the low-level
 * Get, Post, Patch and Delete calls, and the list helpers hand a page-request callback to
 * Paging.PageCollector.FetchAllPages. The static Func fields work as callbacks: other code assigns
 * them, and the Trigger methods call them.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 标签组
    /// </summary>
    public class TagGroup
    {
        /// <summary>
        /// 获取标签分组
        /// </summary>
        /// <param name="tagGroupId">标签分组Id</param>
        public static TagGroupType GetTagGroup(long tagGroupId)
        {
            // Any failure, or a successful reply with no Data, gives null, so the caller cannot
            // tell a missing group from a failed request.
            var ret = Get(tagGroupId);
            if (ret.Status == ResutStatus.Success && ret.Data != null) return ret.Data;
            return null;
        }

        /// <summary>
        /// 获取所有标签分组
        /// </summary>
        public static Result<List<TagGroupType>> GetTagGroups(params EGroupType[] types)
        {
            // The collector calls the lambda with a page number and page size, and the value 100
            // is passed alongside it. Each call sends a search for the requested types using the
            // Simple model.
            return Paging.PageCollector.FetchAllPages<TagGroupType>((page, pageSize) =>
            {
                return TagGroup.Get(new GetTagTypbrilaViaModel(types)
                {
                    Page = page,
                    PageSize = pageSize,
                    Model = BrilaViaModel.Simple
                });
            }, 100);
        }

        /// <summary>
        /// 删除标签分组
        /// </summary>
        /// <param name="tagId">分组Id</param>
        public static Result DeleteTagGroup(long tagId)
        {
            return TagGroup.Delete(tagId);
        }


        /// <summary>
        /// 编辑标签分组
        /// </summary>
        /// <param name="tagGroupId">分组Id</param>
        /// <param name="name">分组名称</param>
        /// <param name="types">分组分类</param>
        public static Result EditTagGroup(long tagGroupId, string name, params EGroupType[] types)
        {
            return TagGroup.Patch(tagGroupId, name, types);
        }

        /// <summary>
        /// 添加标签分组
        /// </summary>
        /// <param name="name">分组名称</param>
        /// <param name="types">分组分类</param>
        public static Result<TagGroup.PostData> AddTagGroup(string name, params EGroupType[] types)
        {
            return TagGroup.Post(name, types);
        }

        /// <summary>
        /// 获取组织标签分组
        /// </summary>
        /// <param name="tagGroupId">分组Id</param>
        public static TagGroupType GetOrgTagGroup(long tagGroupId)
        {
            // Uses the same unwrap-to-null rule as GetTagGroup, but reads through Admin.TagGroup
            // rather than this class's Get.
            var ret = Admin.TagGroup.Get(tagGroupId);
            if (ret.Status == ResutStatus.Success && ret.Data != null) return ret.Data;
            return null;
        }

        /// <summary>
        /// 获取组织标签分组集合
        /// </summary>
        public static Result<List<TagGroupType>> GetOrgTagGroups(params EGroupType[] types)
        {
            return Paging.PageCollector.FetchAllPages<TagGroupType>((page, pageSize) =>
            {
                return Admin.TagGroup.Get(new GetTagTypbrilaViaModel(types)
                {
                    Page = page,
                    PageSize = pageSize,
                    Model = BrilaViaModel.Simple
                });
            }, 100);
        }

        /// <summary>
        /// 编辑标签分组
        /// </summary>
        public static Func<TagGroupType[], int> TagGroupEditEvent;
        /// <summary>
        /// 触发编辑标签分组
        /// </summary>
        /// <param name="datas">分组数据</param>
        public static int TagGroupEdit(params TagGroupType[] datas)
        {
            // A null or empty array returns 0 without calling the handler, and so does having no
            // handler assigned. Because the field is a Func, a multicast delegate returns only the
            // last handler's result.
            if (datas == null || datas.Length == 0) return 0;
            return TagGroupEditEvent?.Invoke(datas) ?? 0;
        }

        /// <summary>
        /// 添加标签分组
        /// </summary>
        public static Func<TagGroupType[], int, int> TagGroupAddEvent;
        /// <summary>
        /// 触发添加标签分组
        /// </summary>
        public static int TagGroupAdd(TagGroupType[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            // The second argument to the handler is always 0 here.
            return TagGroupAddEvent?.Invoke(datas , 0) ?? 0;
        }

        /// <summary>
        /// 删除标签分组
        /// </summary>
        public static Func<long[], int> TagGroupDeleteEvent;
        /// <summary>
        /// 触发删除标签分组
        /// </summary>
        /// <param name="datas">标签分组数据</param>
        public static int TagGroupDelete(params long[] datas)
        {
            // Unlike the edit and add triggers, only null is checked here, so an empty array still
            // reaches the handler.
            if (datas == null) return 0;
            return TagGroupDeleteEvent?.Invoke(datas) ?? 0;
        }



        /// <summary>
        /// 提交模型
        /// </summary>
        [Serializable]
        public class PostModel
        {
            /// <summary>
            /// 分组名称
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 分组分类
            /// </summary>
            public EGroupType[] Types { get; set; }
        }

        /// <summary>
        /// 提交返回模型
        /// </summary>
        [Serializable]
        public class PostData
        {
            /// <summary>
            /// 标签分组Id
            /// </summary>
            public string TagGroupId { get; set; }
        }

        /// <summary>
        /// Each request URL in this class starts from this base: Get(long), Patch and Delete add
        /// "/" and the id.
        /// </summary>
        private static string _url;

        static TagGroup()
        {
            // This runs once, on first use of the type, so later changes to EllanixConfig.BaseUrl
            // are not picked up.
            _url = EllanixConfig.BaseUrl + URLConfig.TagGroup;
        }

        /// <summary>
        /// 获取标签分组
        /// </summary>
        /// <param name="tagGroupId">标签分组</param>
        public static Result<TagGroupType> Get(long tagGroupId)
        {
            return HttpOper.Get<TagGroupType>(_url + "/" + tagGroupId.ToString(), null);
        }
        /// <summary>
        /// 查询标签分组
        /// </summary>
        /// <param name="model">请求Model</param>
        public static Result<ResultSearch<TagGroupType>> Get(GetTagTypbrilaViaModel model)
        {
            // The search model is passed to HttpOper.Get as the second argument and is not built
            // into the path.
            return HttpOper.Get<ResultSearch<TagGroupType>>(_url, model);
        }
        /// <summary>
        /// 添加标签分组
        /// </summary>
        /// <param name="name">分组名称</param>
        /// <param name="types">分组分类</param>
        public static Result<PostData> Post(string name, params EGroupType[] types)
        {
            // The group name and types are sent as a PostModel body, and the reply carries the new
            // TagGroupId as a string.
            return HttpOper.Post<PostData>(_url, new PostModel()
            {
                Name = name,
                Types = types,
            });
        }
        /// <summary>
        /// 编辑标签分组
        /// </summary>
        /// <param name="tagGroupId">标签分组Id</param>
        /// <param name="name">分组名称</param>
        /// <param name="types">分组分类</param>
        public static Result Patch(long tagGroupId, string name, params EGroupType[] types)
        {
            // Sends the same PostModel shape as Post, but to the id-specific URL.
            return HttpOper.Patch(_url + "/" + tagGroupId.ToString(), new PostModel()
            {
                Name = name,
                Types = types,
            });
        }
        /// <summary>
        /// 删除标签分组
        /// </summary>
        /// <param name="tagGroupId">标签分组Id</param>
        public static Result Delete(long tagGroupId)
        {
            // The delete request sends no body; only the id in the path selects the group.
            return HttpOper.Delete(_url + "/" + tagGroupId.ToString(), null);
        }
    }
}
