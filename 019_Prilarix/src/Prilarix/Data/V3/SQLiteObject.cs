/*
 * Declares a callback signature that receives a SQLiteConnection from System.Data.SQLite.
 */
using log4net;
using System.Data.SQLite;

namespace Prilarix.Data.V3
{
    public delegate void SqliteOpenEvent(SQLiteConnection conn);
}
