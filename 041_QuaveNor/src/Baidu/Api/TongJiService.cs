using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using QuaveNor.Baidu.Api;
using System.Security.Policy;

namespace QuaveNor.Baidu.Api
{
    /// <summary>
    /// 统计Api接口
    /// 基础文档：http://qianchuan.baidu.com/doc/index#id=7
    /// 基础通用的处理逻辑部分放在capi中以保持接口文档的简洁性
    /// 如果开发者在接入过程中有报错等相关情况，建议您参考接入文档里的错误码，https://cs.baidu.com/home
    /// </summary>
    public class TongJiService : serviceBaisc
    {

        /// <summary>
        /// 获取统计指标
        /// 点击https://api.e.qianchuan.jinritemai.com/open/api/docs?type=indicator查看可用的统计指标
        /// 点击https://api.e.qianchuan.jinritemai.com/open/api/docs?type=indicator_code查看指标参数与指标数据对应关系
        /// GET https://api.qianchuan.jinritemai.com/open_api/v1.1/qianchuan/data/get/
        /// </summary>
        public Result<JimuyuDataType> getJimuyuData(AuthHeader header, getJimuyuDataRequest aData)
        {
            // The request body travels inside a PostData envelope built from the auth header, so
            // the header and the filters go out together in one payload.
            var data2 = new PostData<getJimuyuDataRequest>(header) { body = aData };
            // The path is relative and ends with a slash, as in the service's GET address. The
            // response is bound to JimuyuDataType, so its JSON must carry a "result" key, as in
            // the sample.
            return Transport.HttpPoster.PostWithRetry<JimuyuDataType>("qianchuan/data/get/", data2.Data(), 0);
        }

        #region getJimuyuData

        /// <summary>
        /// getJimuyuData: 获取统计指标接口入参
        /// </summary>
        [Serializable]
        public class getJimuyuDataRequest
        {

            /// <summary>
            /// 开始日期，使用yyyy-MM-dd格式表示，时间范围限制：最近180 天数据
            /// </summary>
            public string start_date { get; set; }

            /// <summary>
            /// 截止日期，使用yyyy-MM-dd格式表示，时间范围限制：最近180 天数据
            /// </summary>
            public string end_date { get; set; }

            /// <summary>
            /// 指标字段名，与metric_name一致，更多指标字段 ,一次最多写15个指标
            /// 点击https://api.e.qianchuan.jinritemai.com/open/api/docs?type=indicator查看可用的统计指标
            /// </summary>
            public List<string> metrics { get; set; }

            /// <summary>
            /// 维度
            /// 点击https://api.e.qianchuan.jinritemai.com/open/api/docs?type=indicator查看可用的统计指标
            /// </summary>
            public List<string> dimensions { get; set; }

            /// <summary>
            /// 返回统计维度值的最大值，最大1000
            /// </summary>
            public int max_results { get; set; }

            /// <summary>
            /// 聚合粒度， 可选值为 ALL/STATIS/DAY
            /// </summary>
            public string gran { get; set; }

            /// <summary>
            /// 过滤条件
            /// </summary>
            public JimuyuWhereType where { get; set; }
        }

        /// <summary>
        /// The top-level filter joins its items with op, which is one of ALL, OR or AND. Leaving
        /// where null sends no filter at all.
        /// </summary>
        [Serializable]
        public class JimuyuWhereType
        {

            /// <summary>
            /// 组合多个过滤条件的操作
            /// 可选值为 ALL/OR/AND
            /// </summary>
            public string op { get; set; }

            /// <summary>
            /// 条件列表
            /// </summary>
            public List<JimuyuWhereItem> items { get; set; }
        }

        /// <summary>
        /// Each condition compares key against val using op. val is a list, but the sample cases
        /// carry a single value, e.g. val = ["1719790744564746"] to pick one creative ID.
        /// </summary>
        [Serializable]
        public class JimuyuWhereItem
        {

            /// <summary>
            /// 条件key，取值为 建议与 metric/dimension 中的key一致
            /// 查看：point_9.2.1的表格
            /// </summary>
            public string key { get; set; }

            /// <summary>
            /// 条件比较操作符 查看上文metric表格“可用Where操作符”
            /// </summary>
            public string op { get; set; }

            /// <summary>
            /// 比较值，数组类型，目前仅出现1个value的场景
            /// </summary>
            public List<string> val { get; set; }
        }


        /// <summary>
        /// This wraps only the innermost "result" object. The outer code/data/message layers in the
        /// sample are handled before this type is bound.
        /// </summary>
        [Serializable]
        public class JimuyuDataType
        {

            /// <summary>
            /// 此处的key是result，为保证返回数据的统一规范，卡皮巴拉已处理，开发者需使用对象包装
            /// 参考结果
            /// {
            /// 	"code": 0,
            /// 	"data": {
            ///         "code": 0,
            ///         "data": {
            ///             "result": {
            /// 		        "detailData": {
            ///         	        "metricFields": [{
            ///         	        	"label": "转化数",
            ///         	        	"field": "conversion_cnt",
            ///         	        	"unit": null
            ///         	        }, {
            ///         	        	"label": "曝光数",
            ///         	        	"field": "show_cnt",
            ///         	        	"unit": null
            ///         	        }, {
            ///         	        	"label": "点击数",
            ///         	        	"field": "click_cnt",
            ///         	        	"unit": null
            ///         	        }, {
            ///         	        	"label": "消耗",
            ///         	        	"field": "cost",
            ///         	        	"unit": "元"
            ///         	        }],
            ///         	        "dimensionFields": ["创意ID", "创意名称", "广告ID", "广告名称", "组ID", "组名称"],
            ///         	        "xAxis": null,
            ///         	        "truncateCount": 0,
            ///         	        "metricRows": [
            ///         		        [0, 605, 22, 0]
            ///         	        ],
            ///         	        "dimensionRows": [
            ///         		        ["1719790744564746", "cs-party-InitData-回传诊断状态5", "1720410574989325", "cs-party-InitData-测试账户过滤勿删", "1720615929161743", "cs-party-InitData"]
            ///         	        ]
            ///         	    },
            ///         	    "totalData": {
            ///         	        "metricFields": [{
            ///         	        	"label": "转化数",
            ///          	        	"field": "conversion_cnt",
            ///          	        	"unit": null
            ///         	        }, {
            ///         	        	"label": "曝光数",
            ///         	        	"field": "show_cnt",
            ///         	        	"unit": null
            ///         	        }, {
            ///         	        	"label": "点击数",
            ///         	        	"field": "click_cnt",
            ///         	        	"unit": null
            ///         	        }, {
            ///         	        	"label": "消耗",
            ///         	        	"field": "cost",
            ///         	        	"unit": "元"
            ///         	        }],
            ///         	        "dimensionFields": ["创意ID", "创意名称", "广告ID", "广告名称", "组ID", "组名称"],
            ///         	        "metricRows": [
            ///         		        [0, 605, 22, 0]
            ///         	        ],
            ///         	        "dimensionRows": [
            ///         		        ["1719790744564746", "cs-party-InitData-回传诊断状态5", "1720410574989325", "cs-party-InitData-测试账户过滤勿删", "1720615929161743", "cs-party-InitData"]
            ///         	        ]
            ///         	    }
            ///         	}
            ///         },
            ///         "message": "ok",
            ///         "request_id": "uiootNerbiv1KGG4GQtqZ6OEaYyQRvXy"
            ///     },
            ///     "request_id": "UGG00aRTi7J5OGGt24gQvyb46ZaEOGGa"
            /// }
            /// </summary>
            public JimuyuDataResult result { get; set; }

        }

        /// <summary>
        /// detailData holds the per-row breakdown, and totalData holds the aggregate rows with the
        /// same measure and dimension layout.
        /// </summary>
        [Serializable]

        public class JimuyuDataResult
        {

            /// <summary>
            /// 细化数据
            /// </summary>
            public JimuyuDetaildata detailData { get; set; }

            /// <summary>
            /// 统计数据
            /// </summary>
            public JimuyuTotaldata totalData { get; set; }
        }

        /// <summary>
        /// Rows are positional. Each metricRows entry lines up by index with metricFields, and each
        /// dimensionRows entry lines up with dimensionFields. In the sample, [0, 605, 22, 0] reads
        /// as 0 conversions, 605 impressions, 22 clicks and a cost of 0 元. The matching dimension
        /// row has six strings for the six dimension labels. metricRows[i] and dimensionRows[i]
        /// describe the same row, so reordering or filtering one list without the other breaks the
        /// pairing.
        /// </summary>
        [Serializable]
        public class JimuyuDetaildata
        {

            /// <summary>
            /// 指标数据域，数组
            /// </summary>
            public List<Metricfield> metricFields { get; set; }

            /// <summary>
            /// 维度数据域，数组
            /// </summary>
            public List<string> dimensionFields { get; set; }

            /// <summary>
            /// The sample returns null here. Readers must allow for a null xAxis rather than an
            /// empty list.
            /// </summary>
            public List<string> xAxis { get; set; }

            /// <summary>
            /// 折叠维度的平均值（以TongJiGranularity.TOTAL的时候才有此字段）
            /// </summary>
            public int truncateCount { get; set; }

            /// <summary>
            /// 指标数量宽度
            /// </summary>
            public List<List<long>> metricRows { get; set; }

            /// <summary>
            /// 维度数量宽度
            /// </summary>
            public List<List<string>> dimensionRows { get; set; }

        }

        /// <summary>
        /// A Metricfield carries the display label and unit of one measure. Its position in
        /// metricFields gives the column index into metricRows. unit can be null, as with the count
        /// measures in the sample, while cost has the unit 元.
        /// </summary>
        [Serializable]

        public class Metricfield
        {
            /// <summary>
            /// 单位
            /// </summary>
            public string unit { get; set; }

            /// <summary>
            /// 指标名称
            /// </summary>
            public string label { get; set; }
        }


        /// <summary>
        /// Totals share the positional layout of detailData, but there is no xAxis or truncateCount
        /// here. metricFields is an array in this type but a List in detailData, so code that
        /// handles both must allow for the two collection types.
        /// </summary>
        [Serializable]
        public class JimuyuTotaldata
        {


            /// <summary>
            /// 统计指标
            /// </summary>
            public Metricfield[] metricFields { get; set; }

            /// <summary>
            /// 维度
            /// </summary>
            public List<string> dimensionFields { get; set; }

            /// <summary>
            /// 指标数量
            /// </summary>
            public List<List<long>> metricRows { get; set; }

            /// <summary>
            /// 维度数量
            /// </summary>
            public List<List<string>> dimensionRows { get; set; }
        }

        #endregion


    }


}
