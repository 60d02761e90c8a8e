/*
 * Holds a database's tables in a case-insensitive dictionary and computes the relation paths
 * between them. Table fields that subclasses declare but leave unset are filled by reflection
 * during construction. When an index is first requested, InitDB brings the database up to date:
 * every table listed under a version newer than the stored one is initialised, and the stored
 * version is raised. InitTableRelation walks the tables' relation lists depth-first and keeps the
 * shortest chain of relations found for each ordered pair of tables. GetTableRelations later reads
 * that chain back by the tables' unique ids.
 */
using System;
using System.Collections.Generic;
using SqlGeneration;

namespace Prilarix.Data.V3
{
   /// <summary>
   /// 当前数据库结构
   /// </summary>
   public abstract class Database
   {
      #region Table索引字典
      
      /// <summary>
      /// Keyed by the lower-cased raw table name, so every lookup ignores case; access in the
      /// indexer, Create, Add and Remove locks this dictionary.
      /// </summary>
      private readonly Dictionary<string, Table> TablesDictionary;
      /// <summary>
      /// Maps each key from GetRelationKey to the chain of relations joining that ordered pair of
      /// tables.
      /// </summary>
      private readonly Dictionary<string, TableRelation[]> _tableRelation;
      /// <summary>
      /// Next id handed out by Create and Add.
      /// </summary>
      private int _nextUniqueId;
      
      #endregion

      #region Constructor 构造函数

      /// <summary>
      /// Name, Title and DBKeys stay null here; the dictionaries must exist before
      /// CreateTableFields runs, because it calls Add.
      /// </summary>
      public Database()
      {
         TablesDictionary = new Dictionary<string, Table>();
         _tableRelation = new Dictionary<string, TableRelation[]>();
         CreateTableFields();
      }

      public Database(string name, params DBKey[] dbKeys) : this(name, name, dbKeys)
      {
      }

      public Database(string name, string title, params DBKey[] dbKeys)
      {
         TablesDictionary = new Dictionary<string, Table>();
         _tableRelation = new Dictionary<string, TableRelation[]>();
         Name = name;
         Title = title;
         DBKeys = dbKeys;
         CreateTableFields();
      }

      /// <summary>
      /// The platform databases (HuiChuan, TouTiao, ...) declare one field per table class and read
      /// it through their static properties, but assign none of them: each such field still null
      /// is given an instance of its table class, added to this database.
      /// </summary>
      private void CreateTableFields()
      {
         // DeclaredOnly, combined with the BaseType walk, reads each class's own fields once and
         // stops before Database itself.
         var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly;
         for (var type = GetType(); type != null && type != typeof(Database); type = type.BaseType)
         {
            foreach (var field in type.GetFields(flags))
            {
               // In C#, a derived class's field initialisers run before this base constructor, so
               // table fields initialised inline keep their instance. A field assigned later in a
               // derived constructor body replaces the instance made here, and that replacement is
               // never passed to Add.
               if (!typeof(Table).IsAssignableFrom(field.FieldType) || field.FieldType.IsAbstract || field.GetValue(this) != null) continue;
               // CreateInstance with nonPublic true needs a parameterless constructor, public or
               // not; types without one are passed over.
               if (field.FieldType.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, System.Type.EmptyTypes, null) == null) continue;
               var table = (Table)System.Activator.CreateInstance(field.FieldType, true);
               field.SetValue(this, table);
               Add(table);
            }
         }
      }
 
      #endregion

      #region Property 公开属性

      /// <summary>
      /// 数据库连接字符串构造参数描述
      /// </summary>
      public DBKey[] DBKeys { get; set; }
      /// <summary>
      /// 数据库名称
      /// </summary>
      public string Name { get; set; }
      /// <summary>
      /// 数据库标题
      /// </summary>
      public string Title { get; set; }
 
      #endregion

      #region DB Version 数据库升级相关

      /// <summary>
      /// 子类重写并返回数据库版本（定义与更新结构）
      /// key:int 版本号
      /// value:Table[] 更新的表
      /// </summary>
      /// <returns></returns>
      protected abstract Dictionary<int, Table[]> GetDBVersions();
      /// <summary>
      /// Passed to DBIndex.Get as the init callback, so it runs once for each new index key; if
      /// GetDBVersions returns null, no table is touched and the result is false.
      /// </summary>
      private bool InitDB(DBIndex dbIndex)
      {
         var versions = GetDBVersions();
         if (versions == null)
         {
            return false;
         }

         return VersionsAction(dbIndex, versions);
      }

      private bool VersionsAction(DBIndex dbIndex, Dictionary<int, Table[]> versions)
      {
         // Without a manager for the SQL type the stored version counts as 0, so every version is
         // treated as new, and SetVersion below is skipped as well.
         var version = SqlTextBuilder.ManagerFor(dbIndex.SQLType)?.GetVersion(dbIndex) ?? 0;

         var dbVersion = 0;
         var dbTables = new List<Table>();
         // Example: stored version 2 with versions {1:[A], 2:[B], 3:[A,C], 4:[C]} gathers A and C
         // once each and sets dbVersion to 4; with stored version 4, nothing is gathered.
         foreach (var versionKV in versions)
         {
            if (version < versionKV.Key)
            {
               if (versionKV.Key > dbVersion)
               {
                  dbVersion = versionKV.Key;
               }

               foreach (var table in versionKV.Value)
               {
                  if (!dbTables.Contains(table))
                  {
                     dbTables.Add(table);
                  }
               }
            }
         }

         foreach (var table in dbTables)
         {
            // Each gathered table is initialised once, in order of first appearance; null entries
            // are skipped.
            table?.TableInit(dbIndex);
         }

         // The stored version only moves up, and only after every TableInit has returned; an
         // exception leaves it unchanged and passes out through DBIndex.Get.
         if (dbVersion > version)
         {
            SqlTextBuilder.ManagerFor(dbIndex.SQLType)?.SetVersion(dbIndex, dbVersion);

            Operation.ConnectionClose(dbIndex);
         }

         return true;
      }

      #endregion

      #region GetDBIndex 辅助函数 
      /// <summary>
      /// 得到数据库连接索引
      /// </summary>
      /// <returns></returns>
      public DBIndex GetDBIndex()
      {
         // With no space, plat, id or readOnly, the key is just Name.
         return DBIndex.Get(null, this.Name, 0, 0, false, InitDB);
      }

      /// <summary>
      /// 获取运行时的数据库连接索引
      /// </summary>
      /// <param name="space"></param>
      /// <param name="plat"></param>
      /// <param name="id"></param>
      /// <param name="readOnly"></param>
      /// <returns></returns>
      public DBIndex GetDBIndex(string space, int plat, long id, bool readOnly)
      {
         return DBIndex.Get(space, this.Name, plat, id, readOnly, InitDB);
      }

      /// <summary>
      /// 获取运行时的数据库连接索引
      /// </summary>
      /// <param name="space"></param>
      /// <param name="plat"></param>
      /// <param name="id"></param>
      /// <param name="readOnly"></param>
      /// <returns></returns>
      public DBIndex GetDBTemplateIndex(string space, int plat, long id, bool readOnly)
      {
         // The "Template" prefix gives a separate cache entry and setting lookup, but the same
         // InitDB and version tables are applied.
         return DBIndex.Get(space, "Template" + this.Name, plat, id, readOnly, InitDB);
      }
      #endregion

      #region Table操作

      /// <summary>
      /// 取得表格
      /// </summary>
      /// <param name="tableName"></param>
      /// <returns></returns>
      public Table this[string tableName]
      {
         get
         {
            lock (TablesDictionary)
            {
               // Returns null when no table has that name; a null tableName throws at ToLower.
               if (TablesDictionary.TryGetValue(tableName.ToLower(), out Table table))
               {
                  return table;
               }
               return null;
            }
         }
      }

      /// <summary>
      /// 创建表格
      /// </summary>
      /// <param name="tableName"></param>
      /// <param name="dbKeys"></param>
      /// <returns></returns>
      public Table Create(string tableName, string title, params DBKey[] dbKeys)
      {
         lock (TablesDictionary)
         {
            string key = tableName.ToLower();
            // If the name already exists, the stored table is returned and title and dbKeys are
            // ignored.
            if (!TablesDictionary.TryGetValue(key, out Table table))
            {
               var newTable = new Table(tableName, title, dbKeys);
               newTable.SetDatabase(this);
               // The unique id comes from a running counter, so ids run 0, 1, 2 in add order and
               // are never reused after a Remove.
               newTable.SetUniqueId(_nextUniqueId++);
               return TablesDictionary[key] = newTable;
            }
            else
            {
               return table;
            }
         }
      }

      public Table Add(Table table)
      {
         lock (TablesDictionary)
         {
            string key = table.GetRawTableName().ToLower();
            // If the name is taken, the argument comes back unchanged; it is not the stored table,
            // and it gets no database or id.
            if (!TablesDictionary.ContainsKey(key))
            {
               table.SetDatabase(this);
               table.SetUniqueId(_nextUniqueId++);

               TablesDictionary[key] = table;
            }
            return table;
         }
      }

      public bool Remove(Table table)
      {
         lock (TablesDictionary)
         {
            string key = table.GetRawTableName().ToLower();
            // Returns true both when the table is removed and when it was never there; its id is
            // not reused.
            if (!TablesDictionary.ContainsKey(key))
            {
               return true;
            }
            else
            {
               return TablesDictionary.Remove(key);
            }
         }
      }
      #endregion

      #region Table关系处理
      private string GetRelationKey(Table table, Table table2)
      {
         // Ordered: tables with ids 3 and 7 give "3#7", a different key from "7#3".
         return table.GetUniqueId().ToString() + "#" + table2.GetUniqueId().ToString();
      }

      /// <summary>
      /// 初始化表之间的关系表
      /// </summary>
      public void InitTableRelation()
      {
         //牺牲时间换取空间
         foreach (var t in this.TablesDictionary)
         {
            Table tab1 = t.Value;
            // One depth-first search starts from each relation of each table, with tab1 as the
            // root.
            for (int ate = 0; ate < tab1.GetRelations().Count; ate++)
            {
               int index = 0;
               // ords[i] is the relation being tried at depth i, tabs holds the tables on the
               // current path, and relas the relations joining them; tabs.Contains keeps a path
               // from revisiting a table.
               List<int> ords = new List<int>(10) { ate };
               List<Table> tabs = new List<Table>(10) { tab1 };
               List<TableRelation> relas = new List<TableRelation>(10);
               while (true)
               {
                  // index < 5 caps how deep a path can grow.
                  while (ords[index] < tabs[index].GetRelations().Count && index < 5)
                  {
                     TableRelation rela = tabs[index].GetRelations()[ords[index]];
                     Table tab2 = rela.GetOtherTable(tabs[index]);
                     while (!tabs.Contains(tab2))
                     {
                        string key = GetRelationKey(tab1, tab2);
                        relas.Add(rela);
                        if (_tableRelation.TryGetValue(key, out TableRelation[] trs))
                        {
                           // Keeps the shortest chain: a stored chain is replaced only when it is
                           // longer than the current path.
                           if (trs.Length > relas.Count)
                           {
                              _tableRelation[key] = relas.ToArray();
                           }
                        }
                        else
                        {
                           _tableRelation.Add(key, relas.ToArray());
                        }
                        if (tab2.GetRelations().Count > 0)
                        {
                           index++;
                           tabs.Add(tab2);
                           if (ords.Count == index)
                           {
                              ords.Add(0);
                           }
                           rela = tab2.GetRelations()[ords[index]];
                           tab2 = rela.GetOtherTable(tabs[index]);
                        }
                     }
                     // Once the last relation at this depth has been tried, the level's table and
                     // the relation leading to it are popped and the search steps back a level.
                     if (ords[index] == tabs[index].GetRelations().Count - 1)
                     {
                        ords[index] = 0;
                        tabs.RemoveAt(index);
                        relas.RemoveAt(index - 1);
                        index--;
                     }
                     ords[index]++;
                  }
                  // The search from this start relation ends when it has backed out to the root.
                  if (index <= 0)
                  {
                     break;
                  }
                  ords[index] = 0;
                  tabs.RemoveAt(index);
                  relas.RemoveAt(index - 1);
                  index--;
                  ords[index]++;
               }
            }
         }
      }
      /// <summary>
      /// 得到两个表之间的关系表
      /// </summary>
      /// <param name="table"></param>
      /// <param name="table2"></param>
      /// <returns></returns>
      public TableRelation[] GetTableRelations(Table table, Table table2)
      {
         var key = GetRelationKey(table, table2);
         if (_tableRelation.TryGetValue(key, out TableRelation[] trs))
         {
            return trs;
         }

         // An unknown pair gives an empty array, never null.
         return new TableRelation[0];
      }

      public void SetTableRelation(Table table, Table table2, params ColumnPair[] columnPair)
      {
         lock (_tableRelation)
         {
            var key = GetRelationKey(table, table2);
            var tr = new TableRelation(table, table2, columnPair);
            // Overwrites any chain stored for table→table2 with this single relation and adds it
            // to both tables' lists; the table2→table key is not written here, but a later
            // InitTableRelation can fill it from those lists.
            _tableRelation[key] = new TableRelation[] { tr };
            table.GetRelations().Add(tr);
            table2.GetRelations().Add(tr);
         }
      }
      #endregion

      #region 遍历Table
      /// <summary>
      /// 遍历数据库表
      /// </summary>
      /// <returns></returns>
      public IEnumerable<Table> GetTables()
      {
         // Yields lazily in dictionary order without taking the lock; adding or removing a table
         // while enumerating makes the enumerator throw.
         foreach (KeyValuePair<string, Table> kv in TablesDictionary)
         {
            yield return kv.Value;
         }
      }
      #endregion
   }
}
