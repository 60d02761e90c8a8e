/*
 * Names the kinds of SQL statement a command can run. Values start at one (Select = 1), so a
 * default value of zero matches no member.
 */
using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 当前命令使用的方法
    /// </summary>
    public enum CommandMethod
    {
        /// <summary>
        /// 查询数据
        /// </summary>
        Select = 1,
        /// <summary>
        /// Each member is numbered on from Select, so Insert is 2 and InsertOrUpdate is 14.
        /// </summary>
        Insert,
        Update,
        Delete,
        SelectCount,
        SelectIndex,
        InsertOrIgnore,
        InsertSelect,
        SelectUnion,
        InsertIgnoreNull,
        InsertAutoID,
        UpdateIgnoreNull,
        InsertOrReplace,
        InsertOrUpdate,
    }
}
