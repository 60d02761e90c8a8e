/*
 * Pairs a database index with a SQL text so both can be held together as one mutable record.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    public class QueueItem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QueueItem(DBIndex index, string sql)
        {
            Index = index;
            Sql = sql;
        }

        public DBIndex Index { get; set; }

        public string Sql { get; set; }
    }
}
