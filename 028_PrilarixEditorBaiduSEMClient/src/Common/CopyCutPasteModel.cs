using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// 复制粘贴模型: what a copy or cut of plans, groups, keywords or creatives holds until it is pasted
    /// (the Baidu client's controls read it as Common.CopyCutPasteModel). Written from its callers, in the
    /// form of the Sogou editor's, on the Baidu editor's own CopyCutPasteType and ELocalMateriayType.
    /// </summary>
    [Serializable]
    public class CopyCutPasteModel
    {
        public CopyCutPasteModel()
        {
            Indexs = new List<SearchKey>();
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        public ELocalMateriayType DataType;

        /// <summary>
        /// 操作类型
        /// </summary>
        public CopyCutPasteType EditType;

        /// <summary>
        /// 索引集合
        /// </summary>
        public List<SearchKey> Indexs;

        /// <summary>
        /// 存储数据的时间戳
        /// </summary>
        public long TimeStamp { get; set; }
    }
}
