using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 查询视频 input
    /// </summary>
    [Serializable]
    public class IdeaTtList
    {
        /// <summary>
        /// Ⅱ参数(必选)】【>=1】
        /// 查询的页码，1表示第一页，默认为1，。
        /// </summary>
        public int? Page
        {
            get;
            set;
        }

        /// <summary>
        /// Ⅱ参数(必选)】【>=1】
        /// 每页多少个，默认大于=1。最大为1000大于1000我们只返回1000个。
        /// </summary>
        public int? PageSize
        {
            // Null leaves the size unset. A value of 5000 is still sent as 5000, because capping
            // it to 1000 happens on the receiving side.
            get;
            set;
        }

        /// <summary>
        /// Ⅰ参数(必选)】【 >0】
        /// </summary>
        public long[] Ids
        {
            get;
            set;
        }

        /// <summary>
        /// 俄ⅡOption】【default: “IdeaTitle,IdeaImgs,IdeaActionTypes,DestinationUrl”】 为response数据结构中需返回的字段列表，默认为： "IdeaTitle,IdeaImgs,IdeaActionTypes,DestinationUrl"。目前支持的字段有：
        /// https://dev.huichuan.baidu.com/marketing/api_doc/marketingmanager&type=http&url=%2Fmarketing%2Fapi_doc%2Fcfdad2bd05004d4f88a59e2dc7ca5c3f4454972.md
        /// </summary>
        public List<string> Fields
        {
            // Leaving this null is meant to get the default field list. An empty list is a
            // separate value and is not the same as unset.
            get;
            set;
        }

        /// <summary>
        /// 广告计划Id
        /// </summary>
        public long? PlanId
        {
            get;
            set;
        }

        /// <summary>
        /// 创意类型
        /// </summary>
        public EDataType dType
        {
            // This enum property is not nullable, so it always carries a value: the enum's zero
            // value when the caller never sets it.
            get;
            set;
        }
    }
}
