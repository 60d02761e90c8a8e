/*
 * Keeps the SqlType passed to its constructor and looks up Database objects by name in one static
 * dictionary shared by every registry instance. Both lookups lower-case the name before searching,
 * so lookups ignore case only if stored keys are lower-case. An unknown name gives null, and a
 * null name throws at ToLower.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Data.Registry
{
   internal class DatabaseRegistry
   {
      /// <summary>
      /// Static, so registries built with different SqlType values still see the same entries.
      /// </summary>
      private static readonly Dictionary<string, Database> Databases = new Dictionary<string, Database>();

      private SqlType sqlType;
      public DatabaseRegistry(SqlType sqlType)
      {
         SetSqlType(sqlType);
      }

      public SqlType GetSqlType()
      {
         return sqlType;
      }

      private void SetSqlType(SqlType value)
      {
         sqlType = value;
      }

      /// <summary>
      /// 公开索引查询
      /// </summary>
      /// <param name="dbName"></param>
      /// <returns></returns>
      public Database GetDatabase(string dbName)
      {
         if (Databases.TryGetValue(dbName.ToLower(), out Database db))
         {
            return db;
         }
         return null;
      }

      /// <summary>
      /// 查找数据库
      /// </summary>
      /// <param name="dbName"></param>
      /// <returns></returns>
      public Database FindDatabase(string dbName)
      {
         // Same result as GetDatabase, but the read happens while holding the dictionary's own
         // lock, so it waits for any other code holding that lock.
         lock (Databases)
         {
            string key = dbName.ToLower();
            if (Databases.TryGetValue(key, out Database db))
            {
               return db;
            }

            return null;
         }
      }
   }
}
