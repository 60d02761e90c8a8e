/*
 * Describes one keyword record. It is the element type of the keywordTypes arrays that AddKeyword
 * and UpdateKeyword send and that KeywordInfo returns. keywordId and campaignId are backed by
 * nullable fields that start at 0, and their getters turn null into 0, so reading them never
 * yields null. The other members are plain nullable auto-properties that stay null until set.
 */
using System;

namespace QuaveNor.BelnoDex
{
	public partial class Keyword
	{
        /// <summary>
        /// 响应参数模型
        /// </summary>
        [Serializable]
        public class KeywordType
        {

            /// <summary>
            /// Starts at 0, so a KeywordType built for an add request reads keywordId 0 unless one
            /// is assigned.
            /// </summary>
            private long? _keywordId = 0;
            /// <summary>
            ///关键词的唯一标识id
            /// </summary>
            public long? keywordId
            {
                get
                {
                    // A stored null comes back as 0: after keywordId = null, reading it gives 0.
                    if (_keywordId == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return _keywordId;
                    }
                }
                set {_keywordId = value; }
            }
            /// <summary>
            /// Same 0 default and null-to-0 getter as keywordId.
            /// </summary>
            private long? _campaignId = 0;
            /// <summary>
            ///推广计划的唯一标识id
            /// </summary>
            public long? campaignId
            {
                get
                {
                    if (_campaignId == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return _campaignId;
                    }
                }
                set {_campaignId = value; }
            }

            /// <summary>
            ///关键词
            /// </summary>
            public string keyword { get; set; }

            /// <summary>
            ///出价
            /// </summary>
            public double? price { get; set; }

            /// <summary>
            ///访问URL
            /// </summary>
            public string destinationUrl { get; set; }

            /// <summary>
            ///匹配模式(1 精确匹配、2 短语匹配、3 广泛匹配)
            /// </summary>
            public int? matchType { get; set; }

            /// <summary>
            ///是否暂停，默认为false
            /// </summary>
            public bool? pause { get; set; }

            /// <summary>
            ///请求状态，新增时为0：待审核，修改时为2：修改待审核
            /// </summary>
            public int? status { get; set; }

            /// <summary>
            ///否定原因
            /// </summary>
            public string negativeReason { get; set; }
        }
    }
}
