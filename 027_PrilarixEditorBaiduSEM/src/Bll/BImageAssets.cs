/*
 * Maps display field names to columns of the account and image tables, so a caller can look up the
 * SqlColumn for each listed field by its key.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// Holds only static data. Keys are matched case-sensitively because the dictionary uses the
    /// default string comparer.
    /// </summary>
    public class BImageAssets
    {
        #region 数据库
        /// <summary>
        /// 数据库字段解析
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            {"AccountId",Account.AccountId},
            {"AccountName",Account.AccountName},
            {"ImageId",Image.ImageId},
            {"Signature",Image.Signature},
            {"ImageName",Image.ImageName},
            {"Width",Image.Width},
            {"Height",Image.Height},
            {"ImageLocalPath",Image.ImageLocalpath},
        };
        #endregion
    }
}
