/*
 * Maps a SqlType value to one of three static database managers, each created once with the class
 * and returned on every later call for that kind.
 */
using Prilarix.Data.V3.MySql;
using Prilarix.Data.V3.Sqlite;
using Prilarix.Data.V3.SqlServer;

namespace Prilarix.Data.V3
{
    public class DBInterface
    {
        private static readonly IDBManager sqliteManager = new SqliteManager();

        private static readonly IDBManager sqlServerManager = new SqlServerManager();

        private static readonly IDBManager mySqlManager = new MySqlManager();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IDBManager Manager(SqlType sqlType)
        {
            switch (sqlType)
            {
                case SqlType.Sqlite:
                    return sqliteManager;
                case SqlType.SqlServer:
                    return sqlServerManager;
                case SqlType.MySql:
                    return mySqlManager;
            }

            // Any SqlType value without a case above yields null, so callers must check the
            // result.
            return null;
        }
    }
}
