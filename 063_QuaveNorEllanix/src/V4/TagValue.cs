using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 获取标签值
    /// </summary>
    public class TagValue
    {
        /// <summary>
        /// 获取标签值
        /// </summary>
        /// <param name="tagGroupIds">标签分组Id</param>
        public static Result<List<TagValueType>> GetTagValue(params long[] tagGroupIds)
        {
            // Unqualified TagValue.Get is this class's own Get, which goes to _url. GetOrgTagValue
            // uses Admin.TagValue instead.
            return Paging.PageCollector.FetchAllPages<TagValueType>((page, pageSize) =>
            {
                return TagValue.Get(new GetTagValubrilaViaModel(tagGroupIds)
                {
                    Page = page,
                    PageSize = pageSize,
                    Model = BrilaViaModel.Simple
                });
            }, 100);
        }

        /// <summary>
        /// 删除标签值
        /// </summary>
        /// <param name="model">请求模型</param>
        public static Result DeleteTagValue(TagValue.DeleteModel model)
        {
            return TagValue.Delete(model);
        }

        /// <summary>
        /// 添加标签值
        /// </summary>
        /// <param name="model">请求模型</param>
        public static Result AddTagValue(params TagValueType[] model)
        {
            return TagValue.Post(model);
        }

        /// <summary>
        /// 获取组织标签值
        /// </summary>
        /// <param name="tagGroupIds">标签分组ID集合</param>
        public static Result<List<TagValueType>> GetOrgTagValue(params long[] tagGroupIds)
        {
            return Paging.PageCollector.FetchAllPages<TagValueType>((page, pageSize) =>
            {
                return Admin.TagValue.Get(new GetTagValubrilaViaModel(tagGroupIds)
                {
                    Page = page,
                    PageSize = pageSize,
                    Model = BrilaViaModel.Simple
                });
            }, 100);
        }

        /// <summary>
        /// 删除请求模型
        /// </summary>
        [Serializable]
        public class DeleteModel
        {
            /// <summary>
            /// 自定义标签Id
            /// </summary>
            public long TagId { get; set; }

            /// <summary>
            /// 自定义标签类型
            /// </summary>
            public ETagType TagType { get; set; }

            /// <summary>
            /// 自定义标签值
            /// </summary>
            public string[] TagValues { get; set; }
        }

        /// <summary>
        /// 删除标签值事件
        /// </summary>
        public static event Func<DeleteModel[], int> TagValueDelEvent;
        /// <summary>
        /// 触发删除标签值事件
        /// </summary>
        /// <param name="datas">删除标签值</param>
        public static int TagValueDel(params DeleteModel[] datas)
        {
            // Null or empty input returns 0 without calling any handler, so handlers always get at
            // least one item.
            if (datas == null || datas.Length == 0) return 0;
            // With no subscriber the result is 0. With several subscribers a multicast Func
            // returns only the last handler's value.
            return TagValueDelEvent?.Invoke(datas) ?? 0;
        }

        /// <summary>
        /// 添加标签值事件
        /// </summary>
        public static event Func<TagValueType[], int> TagValueAddEvent;
        /// <summary>
        /// 触发添加标签值事件
        /// </summary>
        /// <param name="datas">标签值数据</param>
        public static int TagValueAdd(params TagValueType[] datas)
        {
            // Same rule as TagValueDel: nothing is raised for null or empty data, and 0 means
            // either no data or no subscriber.
            if (datas == null || datas.Length == 0) return 0;
            return TagValueAddEvent?.Invoke(datas) ?? 0;
        }

        private static string _url;

        /// <summary>
        /// 获取标签值
        /// </summary>
        /// <param name="model">请求模型</param>
        public static Result<ResultSearch<TagValueType>> Get(GetTagValubrilaViaModel model)
        {
            // The search model goes to HttpOper.Get with the base URL, not as part of the path.
            return HttpOper.Get<ResultSearch<TagValueType>>(_url, model);
        }
        /// <summary>
        /// 更新标签值
        /// </summary>
        /// <param name="model">请求模型</param>
        public static Result Post(params TagValueType[] model)
        {
            return HttpOper.Post(_url, model);
        }
        /// <summary>
        /// 删除标签值
        /// </summary>
        /// <param name="model">请求模型</param>
        public static Result Delete(DeleteModel model)
        {
            return HttpOper.Delete(_url, model);
        }

        /// <summary>
        /// The URL is built once, when the type is first used. Changes to EllanixConfig.BaseUrl
        /// after that are not seen by this class.
        /// </summary>
        static TagValue()
        {
            _url = EllanixConfig.BaseUrl + URLConfig.TagValue;
        }
    }
}
