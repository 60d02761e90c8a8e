using System;

namespace QuaveNor.BelnoDex
{
	public partial class Keyword
	{
        /// <summary>
        /// 响应参数模型
        /// </summary>
        [Serializable]
        public class KeywordInfo
        {

            /// <summary>
            ///关键词信息
            /// </summary>
            public KeywordType[] keywordTypes { get; set; }
        }
    }
}
