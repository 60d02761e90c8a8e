/*
 * Serializable snapshot of a clipboard selection: the material type, the edit type, the selected
 * keys and the time they were stored.
 */
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// 复制粘贴模型
    /// </summary>
    [Serializable]
    public class CopyCutPasteModel
    {
        #region 构造函数

        public CopyCutPasteModel()
        {
            // The list is created here so callers can AddRange into Indexs on any new model
            // without a null check.
            Indexs = new List<SearchKey>();
        }

        #endregion

        #region 成员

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

        #endregion
    }
}
