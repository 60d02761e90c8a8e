/*
 * Fetches an account's image material list through the "images/get" endpoint. ImagesType_get
 * carries the request values, getPars joins them into an ampersand-separated parameter string, and
 * Images_get passes that string with the auth header to ApiUtil.MyDoService, which returns a
 * Result wrapping ImagesType_getRsp.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    public class imagesService : serviceBaisc
    {
        /// <summary>
        /// 获取素材列表
        /// </summary>
        public Result<ImagesType_getRsp> Images_get(
            AuthHeader header, ImagesType_get imagesType_Get)
        {
            return ApiUtil.MyDoService<ImagesType_getRsp>
                (header, GetUrl("images/get"),
                getPars(imagesType_Get), 3, false);
        }
        /// <summary>
        /// 获取参数
        /// </summary>
        private string getPars(ImagesType_get o)
        {
            // account_id always leads the string, even at its default of 0, so later parts can
            // each start with "&".
            string pars = "account_id=" + o.account_id;
            // Null values are left out entirely; for example, page 2 with no page_size gives
            // "account_id=5&page=2".
            if (o.page.HasValue)
                pars += "&page=" + o.page;
            if (o.page_size.HasValue)
                pars += "&page_size=" + o.page_size;
            // A null or empty filter list adds nothing, rather than sending "[]".
            if (o.filtering != null && o.filtering.Count > 0)
                pars += "&filtering=" + (Prilarix.Common.MyJson.SerializeObject(o.filtering));
            // Always sent as a fixed JSON array, so returning another column means editing this
            // list.
            pars += "&fields=" + Prilarix.Common.MyJson.SerializeObject(new List<string>() {
                "account_id","campaign_id","adgroup_id","adcreative_id","image_id",
                "signature","preview_url","file_size","width","height","description",
                "profile_image_url","created_time","width_height_rate"
            });
            return pars;
        }
    }
    /// <summary>
    /// 获取素材列表 参数
    /// </summary>
    public class ImagesType_get
    {
        private long _account_id;
        /// <summary>
        /// 推广账号id
        /// </summary>
        public long account_id { get => _account_id; set => _account_id = value; }

        private List<Filtering> _filtering;
        /// <summary>
        /// 过滤条件相关
        /// </summary>
        public List<Filtering> filtering { get => _filtering; set => _filtering = value; }

        /// <summary>
        /// Kept nullable so getPars can tell "not set" from a real value and omit the parameter.
        /// </summary>
        private Int64? _page_size;
        /// <summary>
        /// 分页使用的一页的大小
        /// 不传则采用默认值
        /// </summary>
        public Int64? page_size { get => _page_size; set => _page_size = value; }

        private Int64? _page;
        /// <summary>
        /// 分页查询指定的分页
        /// 不传则采用默认值
        /// </summary>
        public Int64? page { get => _page; set => _page = value; }
    }
    /// <summary>
    /// 获取素材列表 响应 数据结构
    /// </summary>
    public class ImagesType_getRsp
    {
        private List<ImagesType> _list;
        public List<ImagesType> list { get => _list; set => _list = value; }
        private PageInfo _page_info;
        /// <summary>
        /// 分页信息
        /// </summary>
        public PageInfo page_info { get => _page_info; set => _page_info = value; }
    }

}
