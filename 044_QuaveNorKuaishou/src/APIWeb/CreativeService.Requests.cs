using System;
using Prilarix.Common;
using log4net;

namespace QuaveNor.Kuaishou.APIWeb
{
    #region 内部类
    #region /v1/{user_id}/adCreative/{custom_name}
    [Serializable]
    public class getRequest
    {
        /// <summary>
        /// 推广计划id
        /// 在广告后台或通过添加推广计划的接口获取
        /// </summary>
        public long? campaignId { get; set; }
        /// <summary>
        /// 广告组id
        /// 在广告后台或通过添加广告组的接口获取
        /// </summary>
        public long? unitId { get; set; }
        /// <summary>
        /// 分页信息
        /// </summary>
        public pageInfo pageInfo { get; set; }
        /// <summary>
        /// 报表查询 开始日期 统计时间范围不超过90天 传入开始/结束时间的时间戳（单位：毫秒) 必填
        /// </summary>
        public long reportStartDay { get; set; }
        /// <summary>
        /// 报表查询 结束日期 统计时间范围不超过90天， 传入开始/结束时间的时间戳（单位：毫秒) 必填
        /// </summary>
        public long reportEndDay { get; set; }
        /// <summary>
        /// Defaults make a request usable without further setup: first page, 50 rows, and a one-day
        /// report window.
        /// </summary>
        public getRequest()
        {
            // totalCount starts at 0 because the server fills it in the response; only currentPage
            // and pageSize shape the query.
            pageInfo = new pageInfo
            {
                currentPage = 1, //默认为第一页
                pageSize = 50, //默认每页显示50条
                totalCount = 0
            };
            //运算日期 reportStartDay  reportEndDay   统计时间范围不超过90天，传入开始/结束时间的时间戳（单位：毫秒）
            reportStartDay = 1591718400000;  //2020/6/10 0:00:00
            // The end is the last millisecond of the start day, so the window is 1591804799999 -
            // 1591718400000 + 1 = 86400000 ms, exactly one day and well inside the 90-day limit.
            // Callers must overwrite both fields for any other period.
            reportEndDay = 1591804799999;  //2020/6/10 23:59:59
        }
    }
    #endregion
    #region /v1/{user_id}/adCreative/{custom_name}/updateName
    /// <summary>
    /// 修改命名规则
    /// POST /v1/{user_id}/adCreative/{custom_name}/updateName
    /// </summary>
    /// <summary>
    /// The values of updateNameRequest.type, one per level that can be renamed.
    /// </summary>
    internal static class requestType
    {
        internal const string camera = "camera";
        internal const string ad = "ad";
        internal const string idea = "idea";
    }

    [Serializable]
    public class updateNameRequest
    {
        /// <summary>
        /// Together with the nullable ids, type selects which level is renamed; ids left null are
        /// omitted rather than sent as 0.
        /// </summary>
        public string type { get; set; }
        public long? campaignId { get; set; }        
        public long? unitId { get; set; }
        public long? creativeId { get; set; }
        public string name { get; set; }
    }
    /// <summary>
    /// 响应参数
    /// </summary>
    public class updateResponse
    {
        /// <summary>
        /// 0,表示请求正常 非0，表示异常，可通过error_msg获取具体失败原因
        /// </summary>
        public long result { get; set; }

        /// <summary>
        /// 统一投放平台主机名，若遇到result为632099时，需使用hostname获取cookie方可进行正常访问
        /// </summary>
        public string hostname { get; set; }

        /// <summary>
        /// 失败原因
        /// </summary>
        public string error_msg { get; set; }
    }
    #endregion
    #region /v1/{user_id}/adCreative/{custom_name}/search
    /// <summary>
    /// 搜索创意
    /// POST /v1/{user_id}/adCreative/{custom_name}/search
    /// </summary>
    [Serializable]
    public class searchRequest
    {
        /// <summary>
        /// 搜索条件参数
        /// </summary>
        public searchparam searchParam { get; set; }

        /// <summary>
        /// 分页信息
        /// </summary>
        public pageInfo pageInfo { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public searchRequest()
        {
            // Same paging defaults as getRequest; callers change currentPage to step through
            // results.
            pageInfo = new pageInfo
            {
                currentPage = 1, //默认为第一页
                pageSize = 50, //默认每页显示50条
                totalCount = 0
            };
        }
    }

    /// <summary>
    /// Filter body for the search call; the constructor sets sentinel and empty defaults so unset
    /// filters stay distinguishable.
    /// </summary>
    public class searchparam
    {
        /// <summary>
        /// 创意名称 搜索关键字
        /// </summary>
        public string name{ get; set; }

        /// <summary>
        /// 广告创意状态
        /// 全部不传
        ///筛选类型   1-全部 2-投放中 3-已暂停 4-广告主余额不足 5-超出投放时间 6-广告组达到预算
        ///7-当日预算不足 8-超出当日上传量 9-超出最大上传量 10-达成投放系统暂停 11-审核不通过
        /// </summary>
         public long statusValue { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string sortingColumn{ get; set; }

        /// <summary>
        /// 0倒序 1正序
        /// </summary>
        public long order { get; set; }

        /// <summary>
        /// 投放样式id
        /// </summary>
        public long appId { get; set; }

        /// <summary>
        /// 搜索级别，默认为下列级别
        /// 0:创意 1:广告组级别 2:计划级别 3:账户级别 
        ///用户可以选择父级别以及祖父级别的搜索级别
        /// </summary>
        public long? searchLevel { get; set; }

        /// <summary>
        /// 查询报表数据的开始时间：时间日期，精确到小时，有分钟则为0分
        /// </summary>
        public long reportStartDay { get; set; }

        /// <summary>
        /// 查询报表数据的结束时间：时间日期，精确到小时，有分钟则为0分
        /// </summary>
        public long reportEndDay { get; set; }

        /// <summary>
        /// 父级推广计划id·
        /// 以创意为搜索节点，当父级无法搜索时需要填写此参数
        /// 建议此参数必填
        /// </summary>
        public long? campaignId { get; set; }

        /// <summary>
        /// Parent ad group id; like campaignId it is nullable so it can be left out.
        /// </summary>
        public long? unitId { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public searchparam()
        {
            name =string.Empty;
            // -1 is outside the listed codes 1 to 11 and marks "no status filter"; code 1 means
            // all.
            statusValue = -1;//全部为不传 1-全部 2-投放中 3-已暂停 4-广告主余额不足 5-超出投放时间 6-广告组达到预算
                             //7-当日预算不足 8-超出当日上传量 9-超出最大上传量 10-达成投放系统暂停 11-审核不通过
            sortingColumn = string.Empty;
            // The report window is a fixed one-day span in epoch milliseconds; callers must
            // replace it, and keep both values on the hour.
            reportStartDay = 1591718400000;  //2020/6/10 0:00:00
            reportEndDay = 1591804799999;  //2020/6/10 23:59:59
        }
    }
    #endregion

    public class pageInfo
    {
        public int currentPage { get; set; }
        /// <summary>
        /// Rows per page; the constructors default it to 50.
        /// </summary>
        public int pageSize { get; set; }
        public int totalCount { get; set; }
    }
    #endregion

}
