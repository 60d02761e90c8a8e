using System;
using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// SQL语法 CAST(field1 AS int)
    /// </summary>
    public enum CastType
    {
        /// <summary>
        /// The database-specific type name for each entry is produced by
        /// GetText_SqlFunction_CastType.
        /// </summary>
        String,
        Float,
        Int
    }
}
