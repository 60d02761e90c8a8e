/*
 * Builds and caches connection indexes: Get and GetNew turn space, name, plat, id and readOnly
 * into one key string with Key. On a cache miss they look up the DBSetting for that key, create
 * the index, run the caller's init callback, and only then store it in the shared static
 * dictionary. Equality, hashing and ToString all rest on the same five values. Each index also
 * keeps a lazily built select command per table for callers to reuse.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
   /// <summary>
   /// 数据库连接索引
   /// </summary>
   [Serializable]
   public class DBIndex
   {
      /// <summary>
      /// Process-wide cache of every index made by Get or GetNew, keyed by the Key string; both
      /// methods also lock on this dictionary.
      /// </summary>
      private static readonly Dictionary<string, DBIndex> indexs = new Dictionary<string, DBIndex>();

      /// <summary>
      /// Marked NonSerialized, so it is null after deserialisation; SelectHelpCommand builds it
      /// again on first use.
      /// </summary>
      [NonSerialized] private Dictionary<Table, Command> helpCommands;

      /// <summary>
      /// One select command per table kept on this index: a caller sets its filter and runs it again.
      /// </summary>
      public Command SelectHelpCommand(Table table)
      {
         if (helpCommands == null) helpCommands = new Dictionary<Table, Command>();
         // table.Select() runs once per table; later calls return that same Command instance, so
         // whatever a caller sets on it is still there for the next caller.
         if (!helpCommands.TryGetValue(table, out var command)) helpCommands[table] = command = table.Select();
         return command;
      }

      public SqlType SQLType { get; set; }
      public string Space { get; private set; }
      public string Name { get; set; }
      public int Plat { get; set; }
      public long ID { get; private set; }
      /// <summary> The account whose database this is (027's _Index.Account): the index's id. </summary>
      public long Account => ID;
      public bool ReadOnly { get; private set; }
      public int RealPlat { get; set; }

      public override int GetHashCode()
      {
         // Equals compares the same five values that Key joins, so indexes that are Equal get the
         // same string and hash; SQLType and RealPlat play no part in either.
         return ToString().GetHashCode();
      }

      public override string ToString()
      {
         return Key(Space, Name, Plat, ID, ReadOnly);
      }

      public override bool Equals(object obj)
      {
         DBIndex other = obj as DBIndex;
         return other != null && Name == other.Name && Plat == other.Plat && Space == other.Space && ID == other.ID && ReadOnly == other.ReadOnly;
      }

      public string GetKey()
      {
         return Key(Space, Name, Plat, ID, ReadOnly);
      }

      public static string Key(string space, string name, int plat, long id, bool readOnly)
      {
         // Empty parts drop out: Key(null, "Main", 0, 0, false) is just "Main". A non-empty space,
         // a positive plat or id, or readOnly true each add a string-table piece, and
         // IndexKeyFormat 1 changes only the entry placed before the id.
         string spacePart = string.IsNullOrEmpty(space) ? string.Empty : space + StringTable.StringTable.GetString(858);
         string platPart = plat > 0 ? StringTable.StringTable.GetString(2246) + plat.ToString() : string.Empty;
         string readOnlyPart = readOnly ? StringTable.StringTable.GetString(2252) : string.Empty;
         switch (Config.IndexKeyFormat)
         {
            case 1:
               return spacePart + name + platPart + (id > 0L ? StringTable.StringTable.GetString(2260) + id.ToString() : string.Empty) + readOnlyPart;
            default:
               return spacePart + name + platPart + (id > 0L ? StringTable.StringTable.GetString(2246) + id.ToString() : string.Empty) + readOnlyPart;
         }
      }

      public static DBIndex Get(string space, string name, int plat, long id, bool readOnly, Func<DBIndex, bool> initEvent)
      {
         string key = Key(space, name, plat, id, readOnly);
         // The lookup runs under the lock, so concurrent callers create and initialise an index
         // only once.
         DBIndex index;
         lock (indexs)
         {
            if (!indexs.TryGetValue(key, out index))
            {
               // On a miss a setting must exist for the key, or an exception is thrown. initEvent
               // runs before the index is cached, so if it throws, nothing is stored and the next
               // call tries again.
               DBSetting setting = Operation.GetSetting(key);
               if (setting == null)
               {
                  throw new Exception(StringTable.StringTable.GetString(2266));
               }
               index = new DBIndex { SQLType = setting.SqlType, Space = space, Name = name, Plat = plat, ID = id, ReadOnly = readOnly };
               initEvent(index);
               indexs[key] = index;
            }
            return index;
         }
      }

      public static DBIndex GetNew(string space, string name, int plat, long id, bool readOnly, SqlType aSqlType, Func<DBIndex, bool> initEvent)
      {
         string key = Key(space, name, plat, id, readOnly);
         DBIndex index;
         lock (indexs)
         {
            if (!indexs.TryGetValue(key, out index))
            {
               DBSetting setting = Operation.GetSetting(key);
               if (setting == null)
               {
                  throw new Exception(StringTable.StringTable.GetString(2266));
               }
               // Unlike Get, the SQL type comes from aSqlType and initEvent may be null; on a
               // cache hit the stored index keeps the SQLType it was first built with.
               index = new DBIndex { SQLType = aSqlType, Space = space, Name = name, Plat = plat, ID = id, ReadOnly = readOnly };
               initEvent?.Invoke(index);
               indexs[key] = index;
            }
            return index;
         }
      }
   }
}
