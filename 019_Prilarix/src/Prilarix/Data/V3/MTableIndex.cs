using System;
using System.Data.SQLite;
using MySql.Data.MySqlClient;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 表索引
    /// </summary>
    [Serializable]
    public class MTableIndex
    {
        /// <summary> 索引名称
        /// </summary>
        public string Name { get; set; }
        /// <summary> 是否唯一索引
        /// </summary>
        public bool Unique { get; set; }
    }
}
