/*
 * Asks the TitleRecommendService endpoint for recommended creative titles. getTitle pairs the auth
 * header with a getTitleRequest in a PostData wrapper, posts it, and gets a getTitleResponse back
 * inside a Result. The reply is a tree: getTitleResponse holds a TitleType array, and each
 * TitleType holds RecommendType entries. Because these classes are nested, outside code names them
 * as TitleRecommendService.getTitleRequest and so on.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    public class TitleRecommendService:serviceBaisc
    {
        /// <summary>
        /// 处理获取标题确定返回操作。
        /// </summary>
        /// <param name="header">保存没有操作的重要信息。</param>
        /// <param name="getTitle">请求参数。</param>
        /// <returns></returns>
        public Result<getTitleResponse> getTitle(AuthHeader header, getTitleRequest getTitle)
        {
            PostData<getTitleRequest> pd = new PostData<getTitleRequest>(header);
            // Assigning the caller's object replaces whatever body the wrapper held, so every
            // query and paging value comes from getTitle as given.
            pd.body = getTitle;
            // Only the service name changes between these services' GetUrl calls; the two empty
            // strings and the 3 are passed the same way each time.
            return Http.HttpPost<getTitleResponse>(GetUrl("TitleRecommendService", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// 获取标题请求参数。
        /// </summary>
        [Serializable]
        public class getTitleRequest
        {
            private string _query;
            private string _sortField;
            private string _sortOrder;
            /// <summary>
            /// These are plain ints, so unset values read as 0: pageNo 0 is in range, but pageSize
            /// 0 is outside the documented [1,50], so callers need to set it.
            /// </summary>
            private int _pageNo;
            private int _pageSize;
            /// <summary>
            /// 用户查询目录词。
            /// </summary>
            public string query { get => _query; set => _query = value; }
            /// <summary>
            /// 排序字段,按照 		
            /// 1) qScore 质量度 降序 		
            /// 2) qualityScore 点击率 降序 	
            /// </summary>
            public string sortField { get => _sortField; set => _sortField = value; }
            /// <summary>
            /// 正序:asc,倒序:desc
            /// </summary>
            public string sortOrder { get => _sortOrder; set => _sortOrder = value; }
            /// <summary>
            /// 分页选择第几页,范围为 >= 0.
            /// </summary>
            public int pageNo { get => _pageNo; set => _pageNo = value; }
            /// <summary>
            /// 每页显示的query质量度标题记录数,范围为[1,50], 默认值为10.
            /// </summary>
            public int pageSize { get => _pageSize; set => _pageSize = value; }
        }
        /// <summary>
        /// 推荐标题返回操作。
        /// </summary>
        [Serializable]
        public class getTitleResponse
        {
            /// <summary>
            /// Stored separately from listData, so code should not assume it equals
            /// listData.Length.
            /// </summary>
            private int _totalCount;
            private TitleType[] _listData;
            /// <summary>
            /// 创意标题结果集数量
            /// </summary>
            public int totalCount { get => _totalCount; set => _totalCount = value; }
            /// <summary>
            /// 结果集输出列表
            /// </summary>
            public TitleType[] listData { get => _listData; set => _listData = value; }
        }
        /// <summary>
        /// 历史创意标题信息记录类型
        /// </summary>
        [Serializable]
        public class TitleType
        {
            private string _title;
            /// <summary>
            /// Each entry gives one source the title was recommended from, coded by
            /// RecommendType.reasonType.
            /// </summary>
            private RecommendType[] _recommendTypeList;
            private string[] _salePoints;
            /// <summary>
            /// A plain int, so a missing score reads as 0 rather than null.
            /// </summary>
            private int _qscore;
            /// <summary>
            /// 推荐创意标题
            /// </summary>
            public string title { get => _title; set => _title = value; }
            /// <summary>
            /// 推荐类型
            /// </summary>
            public RecommendType[] recommendTypeList { get => _recommendTypeList; set => _recommendTypeList = value; }
            /// <summary>
            /// 推荐卖点
            /// </summary>
            public string[] salePoints { get => _salePoints; set => _salePoints = value; }
            /// <summary>
            /// 质量分,综合分析点击率和真实它对用户的吸引度...,可等效理解为点击率
            /// </summary>
            public int qscore { get => _qscore; set => _qscore = value; }
        }
        /// <summary>
        /// 推荐类型
        /// </summary>
        [Serializable]
        public class RecommendType
        {
            /// <summary>
            /// The setter stores any int, so codes outside the listed 0 to 5 are not rejected here.
            /// </summary>
            private int _reasonType;
            private string _content;
            /// <summary>
            /// 推荐来源类型 —— 0: 品牌词 1:专业词 2:大词扩展 3:长尾扩展 4:目录词扩展 5:行业关键词推荐
            /// </summary>
            public int reasonType { get => _reasonType; set => _reasonType = value; }
            /// <summary>
            /// 推荐来源创意标题
            /// </summary>
            public string content { get => _content; set => _content = value; }
        }
    }
}
