using System;
using System.Collections.Generic;
using QuaveNor;
using QuaveNor.Baidu;
using Transport;

namespace QuaveNor.Baidu.Api
{
    /// <summary>
    /// 定制化关键词工具API
    /// </summary>
    public class KRService : serviceBaisc
    {
        /// <summary>
        /// Route of this service; each call's command is this route and the method name (as
        /// ToolkitService sends "CommonService/getOperationRecord").
        /// </summary>
        private const string apiKRService = "KRService/";

        /// <summary>
        /// The method names of this service, as the platform spells them.
        /// </summary>
        private static class SR
        {
            internal const string getKRCustom = "getKRCustom";
            internal const string getKRByQuery = "getKRByQuery";
            internal const string getEstimatedDataByBid = "getEstimatedDataByBid";
            internal const string getEstimatedData = "getEstimatedData";
            internal const string getKRFileIdByWords = "getKRFileIdByWords";
            internal const string getFileStatus = "getFileStatus";
            internal const string getFilePath = "getFilePath";
        }

        #region 方法函数相关

        /// <summary>
        /// 获取关键词列表
        /// </summary>
        /// <param name="header">授权token</param>
        /// <param name="postData">产品信息</param>
        /// <returns></returns>
        public Result<KRResult> getKRCustom(AuthHeader header, getKRCustomRequest postData)
        {
            // The header and the request object are wrapped together, so the same AuthHeader must
            // be supplied for every call.
            PostData<getKRCustomRequest> sendData = new PostData<getKRCustomRequest>(header, postData);
            // Every call in this class posts to apiKRService plus the method's endpoint name, with
            // an empty second argument to BuildUrl, and allows 3 attempts through PostWithRetry.
            return HttpPoster.PostWithRetry<KRResult>(BuildUrl(apiKRService + SR.getKRCustom, ""), sendData.Data(), 3);
        }

        /// <summary>
        /// 关键词获取(使用查询词)
        /// </summary>
        /// <param name="header">授权token</param>
        /// <param name="postData">产品信息</param>
        /// <returns></returns>
        public Result<KRResult> getKRByQuery(AuthHeader header, getKRByQueryRequest postData)
        {
            PostData<getKRByQueryRequest> sendData = new PostData<getKRByQueryRequest>(header, postData);
            // queryType decides how query is read: 1 search term, 2 competitor domain, 3 URL, 4
            // industry id; the default is 1.
            return HttpPoster.PostWithRetry<KRResult>(BuildUrl(apiKRService + SR.getKRByQuery, ""), sendData.Data(), 3);
        }

        /// <summary>
        /// 关键词预估搜索网盟词包
        /// </summary>
        /// <param name="header">授权token</param>
        /// <param name="postData">产品信息</param>
        /// <returns></returns>
        public Result<getEstimatedDataByBidResponse> getEstimatedDataByBid(AuthHeader header, KRService.getEstimatedDataByBidRequest postData)
        {
            PostData<getEstimatedDataByBidRequest> sendData = new PostData<getEstimatedDataByBidRequest>(header, postData);
            // Each word carries its own bid and matchType, and the answer gives all, pc and mobile
            // estimates for that bid.
            return HttpPoster.PostWithRetry<getEstimatedDataByBidResponse>(BuildUrl(apiKRService + SR.getEstimatedDataByBid, ""), sendData.Data(), 3);
        }

        /// <summary>
        /// 关键词预估搜索网盟
        /// </summary>
        /// <param name="header">授权token</param>
        /// <param name="postData">产品信息</param>
        /// <returns></returns>
        public Result<getEstimatedDataResponse> getEstimatedData(AuthHeader header, getEstimatedDataRequest postData)
        {
            PostData<getEstimatedDataRequest> sendData = new PostData<getEstimatedDataRequest>(header, postData);
            // The bid in each word sets the mode: 0 asks for the suggested bid, a value between 0
            // and 1 is a percentile (0.5 is the median), and a value above 1 is estimated as an
            // actual bid.
            return HttpPoster.PostWithRetry<getEstimatedDataResponse>(BuildUrl(apiKRService + SR.getEstimatedData, ""), sendData.Data(), 3);
        }

        /// <summary>
        /// 加载查询词并返回结果集的唯一标示FileId
        /// </summary>
        /// <param name="header">授权token</param>
        /// <param name="postData">产品信息</param>
        /// <returns></returns>
        public Result<getKRFileIdByWordsResponse> getKRFileIdByWords(AuthHeader header, getKRFileIdByWordsRequest postData)
        {
            PostData<getKRFileIdByWordsRequest> sendData = new PostData<getKRFileIdByWordsRequest>(header, postData);
            // Bulk rbrilavia is asynchronous: this call only returns a fileId, and the results must
            // then be polled with getFileStatus and fetched with getFilePath.
            return HttpPoster.PostWithRetry<getKRFileIdByWordsResponse>(BuildUrl(apiKRService + SR.getKRFileIdByWords, ""), sendData.Data(), 3);
        }

        /// <summary>
        /// 根据fileId查询文件的生成状态
        /// </summary>
        /// <param name="header">授权token</param>
        /// <param name="fileId">文件ID</param>
        /// <returns></returns>
        public Result<getFileStatusResponse> getFileStatus(AuthHeader header, string fileId)
        {
            // This request has only fileId, so the body comes from the header-only constructor and
            // the id is written after construction, before Data() builds the payload.
            PostData<getFileStatusRequest> sendData = new PostData<getFileStatusRequest>(header);
            // The fileId is passed on as given; a null or empty value is not checked here and goes
            // to the service unchanged.
            sendData.body.fileId = fileId;
            // Call this only after getKRFileIdByWords has returned a fileId; isGenerated is 1 when
            // ready, 0 while still generating and 302 when the id is unknown.
            return HttpPoster.PostWithRetry<getFileStatusResponse>(BuildUrl(apiKRService + SR.getFileStatus, ""), sendData.Data(), 3);
        }

        /// <summary>
        /// 根据fileId获取结果文件下载链接
        /// </summary>
        /// <param name="header">授权token</param>
        /// <param name="fileId">文件ID</param>
        /// <returns></returns>
        public Result<getFilePathResponse> getFilePath(AuthHeader header, string fileId)
        {
            // Same pattern as getFileStatus: build the body from the header alone and then set
            // fileId before serializing.
            PostData<getFilePathRequest> sendData = new PostData<getFilePathRequest>(header);
            sendData.body.fileId = fileId;
            // Request the download path only once getFileStatus reports isGenerated == 1; before
            // that the file does not exist yet.
            return HttpPoster.PostWithRetry<getFilePathResponse>(BuildUrl(apiKRService + SR.getFilePath, ""), sendData.Data(), 3);
        }


        #endregion

        #region 数据结构体相关的的类


        /// <summary>
        /// id and idType are nullable, so either can be left out of the request; idType chooses
        /// what id refers to, with 5 for accounts used only by search agencies.
        /// </summary>
        [Serializable]
        public class getKRCustomRequest
        {
            /// <summary>
            /// 业务对象ID，依据idType类型传对应的ID值：1为物料ID，2为创意 ID，3为单元ID ，4为计划 ID，5为account ID（仅供大搜代理机构使用）
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 1：物料ID，2：创意ID，3：单元ID，4：计划ID，5：账户ID（仅供大搜代理机构使用）
            /// </summary>
            public int? idType { get; set; }

            /// <summary>
            /// 过滤对象，包括相关性，搜索量，网盟竞争度等过滤条件
            /// </summary>
            public KRService.SeedFilter seedFilter { get; set; }
        }

        [Serializable]
        public class getKRCustomResponse
        {
            /// <summary>
            /// krResult is private here, so this type does not expose any results; getKRCustom
            /// returns Result&lt;KRResult&gt; directly.
            /// </summary>
            private List<KRResult> krResult { get; set; }
        }

        [Serializable]
        public class getKRByQueryRequest
        {
            /// <summary>
            /// 查询类型，默认为1，1为搜索查询词，2为竞品域名，3为网址或者URL，4为行业ID
            /// </summary>
            public int queryType { get; set; } = 1;
            /// <summary>
            /// 检索内容
            /// </summary>
            public string query { get; set; }
            /// <summary>
            /// 过滤对象
            /// </summary>
            public KRService.SeedFilter seedFilter { get; set; }
        }

        [Serializable]
        public class getKRByQueryResponse
        {
            /// <summary>
            /// Same as getKRCustomResponse: the list is private and getKRByQuery returns
            /// Result&lt;KRResult&gt; instead.
            /// </summary>
            private List<KRResult> krResult { get; set; }
        }

        [Serializable]
        public class getEstimatedDataByBidRequest
        {
            /// <summary>
            /// 关键词及出价
            /// </summary>
            public KREstimatedType[] words { get; set; }
            /// <summary>
            /// 账户所属推广地域内码
            /// </summary>
            public int[] searchRegions { get; set; }
        }

        /// <summary>
        /// Results are reported per device: all, pc and mobile each have their own
        /// EstimatedBidType.
        /// </summary>
        [Serializable]
        public class getEstimatedDataByBidResponse
        {
            /// <summary>
            /// 关键词
            /// </summary>
            public string word { get; set; }
            /// <summary>
            /// 出价
            /// </summary>
            public double bid { get; set; }
            /// <summary>
            /// 匹配类型
            /// </summary>
            public int matchType { get; set; }
            /// <summary>
            /// 竞争度
            /// </summary>
            public long competition { get; set; }
            /// <summary>
            /// 全网预估数据 
            /// </summary>
            public EstimatedBidType all { get; set; }
            /// <summary>
            /// PC预估数据
            /// </summary>
            public EstimatedBidType pc { get; set; }
            /// <summary>
            /// 移动预估数据
            /// </summary>
            public EstimatedBidType mobile { get; set; }
        }

        [Serializable]
        public class getEstimatedDataRequest
        {
            /// <summary>
            /// 出价默认为0，返回建议出价；如果传入出价为0-1范围，则预测对应出价分位的数据，如0.5对应的是中位的，如果传入大于1的数则表示直接预测这个出价的数据
            /// </summary>
            public KREstimatedType[] words { get; set; }
            /// <summary>
            /// 账户所属推广地域内码
            /// </summary>
            public int[] searchRegions { get; set; }
        }

        /// <summary>
        /// Each device field holds a list, one EstimatedDataType per estimated word or bid point,
        /// unlike the single object per device in getEstimatedDataByBidResponse.
        /// </summary>
        [Serializable]
        public class getEstimatedDataResponse
        {
            /// <summary>
            /// 全网预估数据 
            /// </summary>
            public List<EstimatedDataType> all { get; set; }
            /// <summary>
            /// PC预估数据
            /// </summary>
            public List<EstimatedDataType> pc { get; set; }
            /// <summary>
            /// 移动预估数据
            /// </summary>
            public List<EstimatedDataType> mobile { get; set; }
        }

        [Serializable]
        public class getKRFileIdByWordsRequest
        {
            /// <summary>
            /// 种子词数组
            /// </summary>
            public string[] seedWords { get; set; }
            /// <summary>
            /// 过滤对象
            /// </summary>
            public SeedFilter seedFilter { get; set; }
        }

        [Serializable]
        public class getKRFileIdByWordsResponse
        {
            /// <summary>
            /// 结果集的唯一标示
            /// </summary>
            public string fileId { get; set; }
        }

        /// <summary>
        /// 查询文件生成状态请求
        /// </summary>
        [Serializable]
        public class getFileStatusRequest
        {
            /// <summary>
            /// 用户查询的文件
            /// </summary>
            public string fileId { get; set; }
        }

        /// <summary>
        /// 查询文件生成状态回应
        /// </summary>
        public class getFileStatusResponse
        {
            /// <summary>
            /// 已生成(1),未生成(0),不存在(302)
            /// </summary>
            public int isGenerated { get; set; }
        }

        /// <summary>
        /// Unlike the other request types, this one and getFilePathResponse are not marked
        /// [Serializable].
        /// </summary>
        public class getFilePathRequest
        {
            /// <summary>
            /// 文件ID
            /// </summary>
            public string fileId { get; set; }
        }

        public class getFilePathResponse
        {
            /// <summary>
            /// 文件路径
            /// </summary>
            public string filePath { get; set; }
        }


        /// <summary>
        /// device takes 1 for pc, 3 for mobile and 2 for both; its default of 0 is none of these.
        /// </summary>
        [Serializable]
        public class SeedFilter
        {
            /// <summary>
            /// 过滤端类型(pc:1,mobile:3,both:2)
            /// </summary>
            public int device { get; set; }
            /// <summary>
            /// 短词数量限制，默认为300
            /// </summary>
            public int maxNum
            {
                get
                {
                    return _maxNum;
                }
                set
                {
                    _maxNum = value;
                }
            }
            /// <summary>
            /// Defaults to 300 so a filter built with new SeedFilter() asks for up to 300 words
            /// without setting maxNum.
            /// </summary>
            private int _maxNum = 300;

            /// <summary>
            /// 搜不相关词过滤，如果为传递此参数表示不过滤。如 搜狗 相关词带“搜狗搜索”或者”搜狗浏览器“
            /// </summary>
            public string[] negativeWords { get; set; }
            /// <summary>
            /// 必须包含的词，如果为传递此参数表示不搜不过滤包含此词的词
            /// </summary>
            public string positiveWord { get; set; }
            /// <summary>
            /// 竞争度下限，0-100之间的整数，默认为0
            /// </summary>
            public long competeLow { get; set; }
            /// <summary>
            /// 竞争度上限，0-100之间的整数，默认为100
            /// </summary>
            public long competeHigh
            {
                get
                {
                    return _competeHigh;
                }
                set
                {
                    _competeHigh = value;
                }
            }
            /// <summary>
            /// Defaults to 100, the top of the 0-100 competition range, so an untouched filter
            /// keeps every competition level; competeLow stays at 0.
            /// </summary>
            private long _competeHigh = 100;

            /// <summary>
            /// 搜索量下限，大于等于0的整数，默认为1
            /// </summary>
            public long pvLow
            {
                get
                {
                    return _pvLow;
                }
                set
                {
                    _pvLow = value;
                }
            }
            /// <summary>
            /// Defaults to 1, so words with no recorded search volume are excluded unless pvLow is
            /// set to 0 explicitly.
            /// </summary>
            private long _pvLow = 1;

            /// <summary>
            /// 搜索量上限，大于等于0的整数，默认为10000000
            /// </summary>
            public long pvHigh
            {
                get
                {
                    return _pvHigh;
                }
                set
                {
                    _pvHigh = value;
                }
            }
            /// <summary>
            /// Defaults to 10000000; together with pvLow = 1 an untouched filter keeps any word
            /// with search volume from 1 to 10000000.
            /// </summary>
            private long _pvHigh = 10000000;

            /// <summary>
            /// 行业延伸，是否扩展行业，开启则说明在行业原始词不足时会扩展推荐该行业下的其他关键词；开拓型的功能，尽量不要误用
            /// true：扩展，false：不扩展
            /// </summary>
            public bool regionExtend { get; set; }
            /// <summary>
            /// 去重，英文不区分大小写，中文会去掉词序不一样但是意思一样的词，开启则会在查询结果中进行去重，结果会按照竞争度从低到高排序
            /// </summary>
            public bool removeDuplicate
            {
                get
                {
                    return _removeDuplicate;
                }
                set
                {
                    _removeDuplicate = value;
                }
            }
            /// <summary>
            /// Defaults to true, so results come back de-duplicated and ordered by competition from
            /// low to high unless removeDuplicate is set to false.
            /// </summary>
            private bool _removeDuplicate = true;

            /// <summary>
            /// 搜索地域内码，用于过滤
            /// </summary>
            public int[] searchRegions { get; set; }
        }

        /// <summary>
        /// PV is the total search volume, with pcPV and mobilePV giving the per-device split.
        /// </summary>
        [Serializable]
        public class KRResult
        {
            /// <summary>
            /// 关键词
            /// </summary>
            public string word { get; set; }
            /// <summary>
            /// 竞争度， 为该词自身的竞争度
            /// </summary>
            public int competition { get; set; }
            /// <summary>
            /// 词包
            /// </summary>
            public string wordPackage { get; set; }
            /// <summary>
            /// 词组的业务点
            /// </summary>
            public string[] businessPoints { get; set; }
            /// <summary>
            /// 建议出价
            /// </summary>
            public double recBid { get; set; }

            /// <summary>
            /// 搜索量
            /// </summary>
            public long PV { get; set; }

            /// <summary>
            /// PC搜索量
            /// </summary>
            public long pcPV { get; set; }

            /// <summary>
            /// 移动搜索量
            /// </summary>
            public long mobilePV { get; set; }
            /// <summary>
            /// 词条推荐原因，为一个数组，一个词可以有多个推荐原因
            /// </summary>
            public string[] showReasons { get; set; }
        }

        /// <summary>
        /// matchType is 1 exact, 2 broad, 3 phrase, 4 smart segmentation; its default of 0 is none
        /// of these.
        /// </summary>
        [Serializable]
        public class KREstimatedType
        {
            /// <summary>
            /// 关键词
            /// </summary>
            public string word { get; set; }
            /// <summary>
            /// 出价
            /// </summary>
            public double bid { get; set; }
            /// <summary>
            /// 匹配类型
            /// 1.EXACT 精确匹配 | 2.EXTENDED 广泛 | 3.PHRASE 短语 | 4.MODIFIED 智能切词匹配
            /// </summary>
            public int matchType { get; set; }
        }

        /// <summary>
        /// Extends KREstimatedType, so each estimate keeps the word, bid and matchType it was
        /// computed for.
        /// </summary>
        [Serializable]
        public class KREstimatedResponse : KREstimatedType
        {
            /// <summary>
            /// 全网预估数据 
            /// </summary>
            public EstimatedBidType all { get; set; }
            /// <summary>
            /// PC预估数据
            /// </summary>
            public EstimatedBidType pc { get; set; }
            /// <summary>
            /// 移动预估数据
            /// </summary>
            public EstimatedBidType mobile { get; set; }
        }

        [Serializable]
        public class KREstimatedDataResponse
        {
            /// <summary>
            /// 全网预估数据 
            /// </summary>
            public EstimatedDataType all { get; set; }
            /// <summary>
            /// PC预估数据
            /// </summary>
            public EstimatedDataType pc { get; set; }
            /// <summary>
            /// 移动预估数据
            /// </summary>
            public EstimatedDataType mobile { get; set; }
        }

        /// <summary>
        /// 关键词预估搜索网盟来预测关键词的相关信息,有预测点击，展示量，消费，位置等
        /// </summary>
        [Serializable]
        public class EstimatedBidType
        {
            /// <summary>
            /// 预估展示量
            /// </summary>
            public long show { get; set; }
            /// <summary>
            /// 预估点击量
            /// </summary>
            public double click { get; set; }
            /// <summary>
            /// 预估CPC
            /// </summary> 
            public double cpc { get; set; }
            /// <summary>
            /// 预估消费
            /// </summary>
            public double charge { get; set; }
            /// <summary>
            /// 预估位置
            /// </summary>
            public int rank { get; set; }
            /// <summary>
            /// 预估点击率
            /// </summary>
            public double ctr { get; set; }
            /// <summary>
            /// 预估展点比
            /// </summary>
            public double showCmpR { get; set; }
            /// <summary>
            /// 预估竞争PV
            /// </summary>
            public long pv { get; set; }
            /// <summary>
            /// 预估建议出价
            /// </summary>
            public double recBid { get; set; }
        }

        /// <summary>
        /// 关键词预估搜索网盟
        /// </summary>
        [Serializable]
        public class EstimatedDataType
        {
            /// <summary>
            /// 预估建议出价
            /// </summary>
            public double bid { get; set; }
            /// <summary>
            /// 预估展示量
            /// </summary>
            public long show { get; set; }
            /// <summary>
            /// 预估点击量
            /// </summary>
            public double click { get; set; }
            /// <summary>
            /// 预估消费
            /// </summary>
            public double charge { get; set; }
        }

        #endregion

    }
}
