/*
 * Wraps four keyword operations of a remote advertising API: get, add, update and delete. Each
 * public method wraps the caller's AuthHeader in a PostData object and fills the typed request
 * body nested in this class. It then posts the result of post.Data() through
 * Transport.HttpPoster.PostWithRetry to a URL that BuildUrl builds from the operation name, always
 * passing 3 as the last argument. KeywordType carries keyword data in both directions, and the two
 * enums supply the ID kind and the field names that getWord asks for. The class declares no
 * fields, so nothing is shared between calls except what the base class holds.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Baidu.Api
{
    /// <summary>
    /// BuildUrl comes from serviceBaisc, and each method's result type is fixed by the generic
    /// argument it gives to PostWithRetry.
    /// </summary>
    public class KeywordService : serviceBaisc
    {
        /// <summary>
        /// 获取关键词表
        /// </summary>
        /// <param name="idType">ID类型: 11(关键词id)，5(推广组id)，默认为11: 获取具体某个推广组下的关键词</param>
        public Result<KeywordType> getWord(AuthHeader header, long[] ids, GetKeywordIdType idType, params KeywordField[] wordFields)
        {
            PostData<getWordRequest> post = new PostData<getWordRequest>(header);
            // A null or empty field list falls back to every name in KeywordField, so
            // getWord(header, ids, idType) asks for all 18 fields. Called that way the params
            // array is empty rather than null, but an explicit null argument also reaches this
            // branch, which is why both checks are needed.
            if (wordFields == null || wordFields.Length == 0)
                post.body.wordFields = System.Enum.GetNames(typeof(KeywordField));
            else
            {
                // Each enum member is turned into its name, so passing KeywordField.keyword and
                // KeywordField.price sends ["keyword", "price"], with the strings spelled exactly
                // as in the enum.
                string[] arr = new string[wordFields.Length];
                for (int i = 0; i < arr.Length; i++)
                    arr[i] = wordFields[i].ToString();
                post.body.wordFields = arr;
            }
            // How the ids are read depends on idType: they are keyword IDs with KeywordId (11) and
            // ad group IDs with AdGroupId (5).
            post.body.ids = ids;
            post.body.idType = idType;

            // The operation name given to BuildUrl has to match the remote method name. The second
            // argument is an empty string here and in every other method of this class.
            return Transport.HttpPoster.PostWithRetry<KeywordType>(BuildUrl("getWord", ""), post.Data(), 3);
        }

        /// <summary>
        /// 添加关键词。
        /// 注：
        /// 1.请求成功时，仅返回成功添加的关键词对象数组，无法添加的关键词以“错误响应”的形式给出。
        /// 2.在同一层级下通过一次调用，支持关键词分批次增量添加，批次无上限限制。
        /// 3.当某个或多个关键词对象缺失required字段时，相应的关键词项添加不会成功。
        /// </summary>
        public Result<KeywordType> addWord(AuthHeader header, KeywordType[] keywordTypes)
        {
            PostData<addWordRequest> post = new PostData<addWordRequest>(header);
            // The whole array goes out in one request. Per the summary, items that lack required
            // fields fail one by one, and only the keywords that were added come back.
            post.body.keywordTypes = keywordTypes;
            return Transport.HttpPoster.PostWithRetry<KeywordType>(BuildUrl("addWord", ""), post.Data(), 3);
        }

        /// <summary>
        /// 更新关键词
        /// </summary>
        public Result<KeywordType> updateWord(AuthHeader header, KeywordType[] keywordTypes)
        {
            PostData<updateWordRequest> post = new PostData<updateWordRequest>(header);
            // Same request shape as addWord; only the body class and the operation name differ.
            post.body.keywordTypes = keywordTypes;

            return Transport.HttpPoster.PostWithRetry<KeywordType>(BuildUrl("updateWord", ""), post.Data(), 3);
        }

        /// <summary>
        /// 删除关键词（支持批量）
        /// </summary>
        /// <returns>{"errors":null,"keywordTypes":null}</returns>
        public Result<object> deleteWord(AuthHeader header, long[] keywordIds)
        {
            PostData<deleteWordRequest> post = new PostData<deleteWordRequest>(header);
            post.body.keywordIds = keywordIds;

            // The result is typed as object, so a delete gives callers no KeywordType data back.
            return Transport.HttpPoster.PostWithRetry<object>(BuildUrl("deleteWord", ""), post.Data(), 3);
        }
        #region 相关对象定义

        /// <summary>
        /// Request body for getWord. getTemp is nullable and getWord never assigns it, so it stays
        /// null unless a caller sets it some other way.
        /// </summary>
        [Serializable]
        public class getWordRequest
        {
            public string[] wordFields { get; set; }
            public long[] ids { get; set; }
            public GetKeywordIdType idType { get; set; }
            public int? getTemp { get; set; }
        }

        /// <summary>
        /// 响应结果。
        /// </summary>
        [Serializable]
        public class getWordResponse
        {
            /// <summary>
            /// The response wrappers use List while the request bodies use arrays. The methods in
            /// this class pass KeywordType to PostWithRetry rather than these wrapper types.
            /// </summary>
            public List<KeywordType> keywordTypes { get; set; }
        }

        [Serializable]
        public class addWordRequest
        {
            public KeywordType[] keywordTypes { get; set; }
        }
        [Serializable]
        public class addWordResponse
        {
            public List<KeywordType> keywordTypes { get; set; }
        }

        [Serializable]
        public class updateWordRequest
        {
            public KeywordType[] keywordTypes { get; set; }
        }
        [Serializable]
        public class updateWordResponse
        {
            public List<KeywordType> keywordTypes { get; set; }
        }
        [Serializable]
        public class deleteWordRequest
        {
            public long[] keywordIds { get; set; }
        }

        /// <summary>
        /// Every value-type member except the three IDs is nullable, so one instance can hold only
        /// some of the attributes. keywordId, adgroupId and campaignId are plain long and read 0
        /// when not set. The quality fields can hold -502, as documented, so check for that value
        /// before treating one as a score.
        /// </summary>
        [Serializable]
        public class KeywordType
        {
            /// <summary>
            /// 关键词ID
            /// </summary>
            public long keywordId { get; set; }
            /// <summary>
            /// 推广组ID
            /// </summary>
            public long adgroupId { get; set; }
            /// <summary>
            /// 推广计划ID
            /// </summary>
            public long campaignId { get; set; }
            /// <summary>
            /// 关键词
            /// </summary>
            public string keyword { get; set; }
            /// <summary>
            /// 推广出价
            /// </summary>
            public double? price { get; set; }
            /// <summary>
            /// PC链接
            /// </summary>
            public string pcDestinationUrl { get; set; }
            /// <summary>
            /// 移动链接
            /// </summary>
            public string mobileDestinationUrl { get; set; }
            /// <summary>
            /// 匹配模式，1：精确匹配，2：短尾匹配，3：核心匹配(默认)，4：广泛匹配。
            /// </summary>
            public int? matchType { get; set; }
            /// <summary>
            /// 暂停推广:true-暂停推广，false-启用关键词(默认)
            /// </summary>
            public bool? pause { get; set; }
            /// <summary>
            /// 关键词状态
            /// </summary>
            public int? status { get; set; }
            /// <summary>
            /// 短语类型
            /// </summary>
            public int? phraseType { get; set; }
            /// <summary>
            /// 高精确匹配标识:0-标识非精确匹配，1-标识高精确匹配
            /// </summary>
            public int? wmatchPrefer { get; set; }
            /// <summary>
            /// 关键词PC质量度： 通常为3-7之间的数字(-502表示 获取不到 质量度尚未核算。)
            /// </summary>
            public long? pcQuality { get; set; }
            /// <summary>
            /// 综合质量度： 通常为1-10之间的数字(-502表示 获取不到 质量度尚未核算。)
            /// </summary>
            public long? quality { get; set; }
            /// <summary>
            /// 单元质量度是否可信。0：不可信（单元突然加入了大量关键词，或其他罕见的因素导致质量度跳水）,
            /// 1：可信
            /// </summary>
            public int? pcReliable { get; set; }
            /// <summary>
            /// 对判断理由的描述
            /// </summary>
            public int? pcReason { get; set; }
            /// <summary>
            /// 返回一个数组，数组内依次的四个数字分别代表：[现有展现概率，最佳展现概率预估，最佳推广结果预估，账户账面余额预估]。
            /// 例如：[3,4,5,3]代表：现有展现概率为3.该价格下预估展现概率为4.该价格下预估推广结果为5.按该价格设置账户账面余额不会在1天内消耗完。
            /// 注：展现概率有6个值。 2-没有把握 3-有点把握 4-有把握 5-很有把握 6-非常有把握
            /// </summary>
            public int[] pcScale { get; set; }
            /// <summary>
            /// 移动质量度： 通常为3-7之间的数字(-502表示 获取不到 质量度尚未核算。)
            /// </summary>
            public long? mobileQuality { get; set; }
            /// <summary>
            /// 单元质量度是否可信。0：不可信（单元突然加入了大量关键词，或其他罕见的因素导致质量度跳水）,
            /// 1：可信
            /// </summary>
            public int? mobileReliable { get; set; }
            /// <summary>
            /// 对判断理由的描述, 请参考pcReason
            /// </summary>
            public int? mobileReason { get; set; }
            /// <summary>
            /// 返回一个数组，数组内依次的四个数字分别代表：[现有展现概率，最佳展现概率预估，最佳推广结果预估，账户账面余额预估]。
            ///
            /// 例如：[3,4,5,3]代表：现有展现概率为3.该价格下预估展现概率为4.该价格下预估推广结果为5.按该价格设置账户账面余额不会在1天内消耗完。
            ///
            /// 注：展现概率有6个值。 2-没有把握 3-有点把握 4-有把握 5-很有把握 6-非常有把握
            /// </summary>
            public int[] mobileScale { get; set; }
            /// <summary>
            /// 推广模式
            /// </summary>
            public int[] tabs { get; set; }
            /// <summary>
            /// 左侧推广PC到达价格
            /// </summary>
            public string leftPriceGuide { get; set; }
            /// <summary>
            /// 左侧推广PC到达价格
            /// </summary>
            public string left3PriceGuide { get; set; }
            /// <summary>
            /// 移动到达价格
            /// </summary>
            public string mPriceGuide { get; set; }
        }

        /// <summary>
        /// The values 5 and 11 are the idType codes described on getWord, so they must stay
        /// explicit and must not be renumbered.
        /// </summary>
        public enum GetKeywordIdType
        {
            AdGroupId = 5,

            KeywordId = 11
        }

        /// <summary>
        /// 关键词属性
        /// </summary>
        public enum KeywordField
        {
            /// <summary>
            /// Each member's name is sent unchanged as a requested field, so renaming a member
            /// changes the request. The members take the values 0 to 17 in declaration order, and
            /// Enum.GetNames returns them in that order in getWord's default branch.
            /// </summary>
            keywordId,
            campaignId,
            adgroupId,
            keyword,
            price,
            pause,
            matchType,
            phraseType,
            status,
            wmatchprefer,
            pcDestinationUrl,
            pcQuality,
            pcScale,
            mobileDestinationUrl,
            mobileQuality,
            mobileScale,
            tabs,
            quality
        }
        #endregion
    }
}
