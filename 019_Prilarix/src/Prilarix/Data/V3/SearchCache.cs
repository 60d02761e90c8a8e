/*
 * Collects the primary keys of rows that match a query template across several database shards,
 * counts matches, and later fetches whole rows or single column values for those keys. Index
 * queries are built per shard, run in parallel, and merged into SearchKey objects: the sorted path
 * orders them across all shards and then cuts them to the limit, while the unsorted paths keep
 * them in collection order. The keys are then fed back through GetList, GetAutoList or GetValue.
 * Those methods rebuild a select per shard, filtered by the key values. GetValue keeps recently
 * read rows in a MemoryCache, which is replaced whenever the columns, the command or the key set
 * change.
 */
using App.Logging;
using Prilarix.Common;
using Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// One instance owns a mutable base command and changes it as it works. Index and count methods
    /// overwrite its Limit, so calls that share one instance from several threads see each other's
    /// settings.
    /// </summary>
    public class SearchCache
    {
        /// <summary>
        /// Holds one row per key string with sliding expiry. ClearCache replaces the whole
        /// instance, so do not keep a reference to it elsewhere.
        /// </summary>
        private MemoryCache Cache;

        private Table table;

        private Command command;

        private DataFields DataFields;

        private SqlColumn[] Columns_Save;

        /// <summary>
        /// Per-shard command most recently built by GetMySQLiteCommands or GetMySQLiteCommands2.
        /// GetCommand(SearchKey) prefers it over the base command, so single-value lookups use the
        /// same filter and shape as the index query that produced the key.
        /// </summary>
        private Dictionary<DBIndex, Command> commands = new Dictionary<DBIndex, Command>();

        private bool _isOpenNewConnGetCount;

        /// <summary>
        /// When true, ExecuteMethodAsync1 runs each count through ExecuteScalarWithNewConn instead
        /// of ExecuteScalar. No other method reads it.
        /// </summary>
        public bool IsOpenNewConnGetCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _isOpenNewConnGetCount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isOpenNewConnGetCount = value;
        }

        /// <summary>
        /// The cache is created before Init runs, because Init does not touch it and GetValue needs
        /// it from the first call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SearchCache(Command command, params Column[] primaryKeys)
        {
            this.Cache = new MemoryCache(Guid.NewGuid().ToString());
            Init(command, primaryKeys);
        }

        private Column[] _primaryKeys;

        /// <summary>
        /// Columns whose values make up SearchKey.Key, in order. Key[i] always pairs with
        /// PrimaryKeys[i] when filters are built and when readers are unpacked.
        /// </summary>
        public Column[] PrimaryKeys
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _primaryKeys;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _primaryKeys = value;
        }

        /// <summary>
        /// Sliding expiry for rows cached by GetValue. Each read of an entry pushes its expiry
        /// back, 10 seconds by default.
        /// </summary>
        private TimeSpan _cacheTimeSpan = TimeSpan.FromSeconds(10);

        public TimeSpan CacheTimeSpan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _cacheTimeSpan;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _cacheTimeSpan = value;
        }

        /// <summary>
        /// Reads and writes the base command's Sort directly, so the next index query is ordered by
        /// its first item.
        /// </summary>
        public Sort Sort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.command.Sort;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.command.Sort = value;
        }

        public SqlColumn[] Columns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.Columns_Save;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The column list and its saved copy are set together. The cache and DataFields
                // are then dropped, because cached rows and field indexes describe the old column
                // layout.
                this.command.Columns = this.Columns_Save = value;
                ClearCache();
                this.DataFields = null;
            }
        }

        /// <summary>
        /// Hands callers a Copy of the base command, leaving the instance's own command as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command GetNewCommand()
        {
            return this.command.Copy();
        }

        /// <summary>
        /// Cached rows belong to the old command, so the cache is cleared before Init swaps in the
        /// new command and keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Change(Command command, params Column[] primaryKeys)
        {
            ClearCache();
            Init(command, primaryKeys);
        }

        /// <summary>
        /// Builds a select for one key by ANDing PrimaryKeys[i] == Key[i].Value for every key
        /// column. It starts from the command stored for the key's shard if one exists, otherwise
        /// from the base command. Key must hold at least PrimaryKeys.Length values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command GetCommand(SearchKey searchKey)
        {
            if (this.command == null)
            {
                return null;
            }
            WhereBuilder whereBuilder1 = new WhereBuilder();
            for (int i = 0; i < this.PrimaryKeys.Length; i++)
            {
                whereBuilder1.And(this.PrimaryKeys[i] == new Value(searchKey.Key[i].Value));
            }

            if (this.commands.TryGetValue(searchKey.DBIndex, out Command newCommand))
            {
                return newCommand.Copy(whereBuilder1);
            }

            return this.command.Copy(whereBuilder1);
        }

        /// <summary>
        /// Builds one select that matches every key in the array, so that GetList needs a single
        /// query per shard. The key filter is ANDed onto a copy of the base WhereBuilder when the
        /// base has one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command GetCommand(params SearchKey[] searchKeys)
        {
            if (this.command == null)
            {
                return null;
            }

            WhereBuilder whereBuilder1 = new WhereBuilder();
            if (this.command.WhereBuilder != null)
            {
                whereBuilder1 = this.command.WhereBuilder.Copy();
            }

            if (this.PrimaryKeys != null && this.PrimaryKeys.Length > 0)
            {
                // With a single key column, the key texts are gathered and compared against that
                // column as one array, rather than as one equality per key.
                if (this.PrimaryKeys.Length == 1)
                {
                    List<string> list = new List<string>();
                    foreach (SearchKey searchKey in searchKeys)
                    {
                        list.Add(searchKey.Key[0].ToString());
                    }
                    whereBuilder1.And(this.PrimaryKeys[0] == list.ToArray());
                }
                else
                {
                    // With composite keys, each key becomes an AND group and the groups are ORed.
                    // For keys (1,a) and (2,b) this gives (k0=1 AND k1=a) OR (k0=2 AND k1=b).
                    WhereBuilder whereBuilder2 = new WhereBuilder();
                    foreach (SearchKey searchKey in searchKeys)
                    {
                        WhereBuilder whereBuilder3 = new WhereBuilder();
                        for (int i = 0; i < this.PrimaryKeys.Length; i++)
                        {
                            whereBuilder3.And(this.PrimaryKeys[i] == new Value(searchKey.Key[i].Value));
                        }
                        whereBuilder2.Or(whereBuilder3);
                    }
                    whereBuilder1.And(whereBuilder2);
                }

                // A fresh select on the main table takes over the base command's columns,
                // grouping, sort, limit, unions and joins, so only the WHERE differs from the
                // template.
                Command command1 = new Command(CommandMethod.Select, this.command.GetMainTable())
                {
                    Columns = this.command.Columns,
                    Group = this.command.Group,
                    Sort = this.command.Sort,
                    Limit = this.command.Limit,
                };
                command1.SetUnionCommands(this.command.GetUnionCommands());
                command1.WhereBuilder = whereBuilder1;
                command1.SetJoinTables(this.command.GetJoinTables());
                return command1;
            }

            // Reached only when PrimaryKeys is null or empty. It falls back to the table's
            // declared primary-key columns in the same single-or-composite manner.
            if (this.table.PrimaryKeys.Items.Length == 1)
            {
                List<string> list = new List<string>();
                foreach (SearchKey searchKey in searchKeys)
                {
                    list.Add(searchKey.Key[0].ToString());
                }
                whereBuilder1.And(this.table.PrimaryKeys.Items[0].Column == list.ToArray());
            }
            else
            {
                WhereBuilder whereBuilder2 = new WhereBuilder();
                foreach (SearchKey searchKey in searchKeys)
                {

                    WhereBuilder whereBuilder3 = new WhereBuilder();
                    for (int i = 0; i < this.table.PrimaryKeys.Items.Length; i++)
                    {
                        var columnSort = this.table.PrimaryKeys.Items[i];
                        whereBuilder3.And(columnSort.Column == new Value(searchKey.Key[i].Value));
                    }
                    whereBuilder2.Or(whereBuilder3);
                }
                whereBuilder1.And(whereBuilder2);
            }

            Command command = new Command(CommandMethod.Select, this.command.GetMainTable())
            {
                Columns = this.command.Columns,
                Group = this.command.Group,
                Sort = this.command.Sort,
                Limit = this.command.Limit,
            };
            command.SetUnionCommands(this.command.GetUnionCommands());
            command.WhereBuilder = whereBuilder1;
            command.SetJoinTables(this.command.GetJoinTables());
            return command;
        }

        /// <summary>
        /// Makes one IndexQuery per SearchIndex. Each selects only the key columns, plus the first
        /// sort column if there is one, so ExecuteMethodAsync2 can rebuild keys and order them
        /// without fetching full rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IndexQuery[] GetMySQLiteCommands(Limit limit, params SearchIndex[] searchIndexs)
        {
            if (this.command == null || searchIndexs == null)
            {
                return new IndexQuery[0];
            }

            List<IndexQuery> items = new List<IndexQuery>();
            // Sets Limit on the shared base command, so every shard query returned here, and any
            // later query built from it, carries this limit until it is changed again. A null
            // limit lifts the cap.
            this.command.Limit = limit;
            List<SqlColumn> columns = new List<SqlColumn>();

            for (int i = 0; i < this.PrimaryKeys.Length; i++)
            {
                columns.Add((SqlColumn)this.PrimaryKeys[i]);
            }
            // Only the first sort item is selected and later used for ordering. Any further sort
            // items play no part in merging across shards.
            SqlColumnSort sort = null;
            if (this.command.Sort != null && this.command.Sort.Items != null && this.command.Sort.Items.Length > 0)
            {
                sort = this.command.Sort.Items[0];
                columns.Add(sort?.SqlColumn);
            }
            foreach (var searchIndex in searchIndexs)
            {
                // The shard's filtered command is stored in commands before it is narrowed to key
                // columns, so later row lookups for that shard keep the filter but not the narrow
                // column list.
                var command = this.commands[searchIndex.Index] = this.command.Copy(searchIndex.Where);
                command = command.Copy(columns.ToArray());
                IndexQuery query = default(IndexQuery);
                query.SetDBIndex(searchIndex.Index);
                query.SetSql(command.GetText_Select(searchIndex.Index));
                items.Add(query);
            }
            return items.ToArray();
        }

        /// <summary>
        /// Like GetMySQLiteCommands, except that only each SearchIndex's Index is used and its
        /// Where is not applied. The selected columns are the key columns followed by all
        /// configured columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IndexQuery[] GetMySQLiteCommands2(Limit limit, params SearchIndex[] searchIndexs)
        {
            if (this.command == null || searchIndexs == null)
            {
                return new IndexQuery[0];
            }

            List<IndexQuery> items = new List<IndexQuery>();
            this.command.Limit = limit;
            this.command.Sort = this.Sort;
            List<SqlColumn> columns = new List<SqlColumn>();
            for (int i = 0; i < this.PrimaryKeys.Length; i++)
            {
                columns.Add((SqlColumn)this.PrimaryKeys[i]);
            }
            // Key columns come first, so ExecuteMethodAsync3 can read them by column. The
            // configured columns follow and may repeat a key column.
            if (this.command.Columns != null)
            {
                foreach (var item in this.command.Columns)
                {
                    columns.Add(item);
                }
            }

            foreach (var searchIndex in searchIndexs)
            {
                // Each shard entry gets its own copy of the command, so changing its Columns
                // affects only that shard.
                var command = this.commands[searchIndex.Index] = this.command.Copy();
                command.Columns = columns.ToArray();
                IndexQuery query = default(IndexQuery);
                query.SetDBIndex(searchIndex.Index);
                query.SetSql(command.GetText_Select(searchIndex.Index));
                items.Add(query);
            }
            return items.ToArray();
        }

        /// <summary>
        /// Resets DataFields and reloads the command, table and saved columns. The main table is
        /// read first because it supplies the default keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init(Command command, params Column[] primaryKeys)
        {
            this.DataFields = null;
            this.command = command;
            this.table = this.command.GetMainTable();
            this.Columns_Save = command.Columns;
            // Explicit keys win. An empty or null array falls back to the table's primary-key
            // columns, copied in declared order.
            if (primaryKeys != null && primaryKeys.Length > 0)
            {
                this.PrimaryKeys = primaryKeys;
            }
            else
            {
                this.PrimaryKeys = new Column[this.table.PrimaryKeys.Items.Length];
                int i = 0;
                foreach (ColumnSort item in this.table.PrimaryKeys.Items)
                {
                    this.PrimaryKeys[i] = item.Column;
                    i++;
                }
            }
        }

        /// <summary>
        /// Runs every count query in parallel and sums the scalars with Interlocked.Add, because
        /// the lambdas run on different threads. An empty array returns 0 without starting the
        /// loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ExecuteMethodAsync1(params IndexQuery[] items)
        {
            if (items.Length == 0)
            {
                return 0;
            }
            int count = 0;
            Parallel.ForEach(items, item =>
            {
                try
                {
                    int count1 = IsOpenNewConnGetCount ? MyConvert.ToInt(Operation.ExecuteScalarWithNewConn(item.GetDBIndex(), item.GetSql()), 0) : MyConvert.ToInt(Operation.ExecuteScalar(item.GetDBIndex(), item.GetSql()), 0);
                    // Each scalar is converted with MyConvert.ToInt given 0 as its second
                    // argument. A shard whose query throws adds nothing and is only logged, so a
                    // partial sum looks like a normal result.
                    System.Threading.Interlocked.Add(ref count, count1);
                }
                catch (Exception e)
                {
                    AppLoggers.GetPathLogger().Error("" + JsonHelper.SerializeToJson(item, ""), e);
                }
            });
            return count;
        }

        /// <summary>
        /// Reads key rows from every shard in parallel, builds SortableKeys, and returns them as T.
        /// When the base command has a sort, the keys are ordered across all shards by the first
        /// sort column before being cut to the limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private T[] ExecuteMethodAsync2<T>(Limit limit, params IndexQuery[] items) where T : SearchKey, new()
        {
            SqlColumnSort sortColumn = null;
            if (this.command == null)
            {
                return new T[0];
            }
            if (this.command.Sort != null && this.command.Sort.Items != null && this.command.Sort.Items.Length > 0)
            {
                sortColumn = this.command.Sort.Items[0];
            }
            // A thread-safe collection is used because parallel shard readers add keys at the same
            // time. Its enumeration order without sorting follows insertion and is not fixed from
            // run to run.
            BlockingCollection<SortableKey> keys = new BlockingCollection<SortableKey>();
            T[] itemss;
            try
            {
                Parallel.ForEach(items, item =>
                {
                    try
                    {
                        var dataReader = Operation.ExecuteDataReader(item.GetDBIndex(), item.GetSql());
                        if (dataReader == null)
                        {
                            return;
                        }
                        foreach (var dataReaderItem in dataReader.Read())
                        {
                            if (this.PrimaryKeys != null)
                            {
                                SortableKey key = new SortableKey(this.PrimaryKeys.Length)
                                {
                                    DBIndex = item.GetDBIndex(),
                                };
                                for (int i = 0; i < this.PrimaryKeys.Length; i++)
                                {
                                    key.Key[i] = dataReaderItem[this.PrimaryKeys[i]];
                                }
                                if (sortColumn != null)
                                {
                                    // Database nulls become a plain null sort value, so OrderBy
                                    // can compare them with the other values.
                                    if (dataReaderItem[sortColumn.SqlColumn].Value == DBNull.Value)
                                    {
                                        key.SetSortValue(null);
                                    }
                                    else
                                    {
                                        key.SetSortValue(dataReaderItem[sortColumn.SqlColumn].Value);
                                    }
                                    // String and text sort values are replaced by the text
                                    // GetRemarkByteNumbers builds from their UTF-16 code units. A
                                    // null value becomes an empty string here.
                                    if (sortColumn.SqlColumn.Column.Type == DataType.String || sortColumn.SqlColumn.Column.Type == DataType.Text)
                                    {
                                        key.SetSortValue(this.GetRemarkByteNumbers(key.GetSortValue()));
                                    }
                                }

                                keys.TryAdd(key);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        AppLoggers.GetPathLogger().Error("" + JsonHelper.SerializeToJson(item, ""), e);
                    }
                });
                int count;
                if (limit == null)
                {
                    count = keys.Count;
                }
                else
                {
                    // The limit applies to the merged total, not to each shard. Three shards with
                    // 5000 rows each under a limit of 5000 yield 15000 keys, of which only the
                    // first 5000 after ordering are kept.
                    count = limit.Length < keys.Count ? limit.Length : keys.Count;
                }

                itemss = new T[count];
                var index = 0;
                if (sortColumn != null)
                {
                    IOrderedEnumerable<SortableKey> items1 = null;
                    // sortColumn.Sort true sorts ascending and false sorts descending.
                    if (sortColumn.Sort)
                    {
                        items1 = keys.OrderBy(p =>
                        {
                            return p.GetSortValue();
                        });
                    }
                    else
                    {
                        items1 = keys.OrderByDescending(p =>
                        {
                            return p.GetSortValue();
                        });
                    }
                    foreach (var key in items1)
                    {
                        // The sort value is cleared as each key is copied out, since T only keeps
                        // the shard, the key values and this cache.
                        key.SetSortValue(null);
                        itemss[index++] = new T()
                        {
                            Cache = this,
                            DBIndex = key.DBIndex,
                            Key = key.Key
                        };
                        if (count <= index)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Unsorted results take the first count keys in collection order. That means
                    // which keys survive a limit depends on which shards answered first.
                    foreach (var key in keys)
                    {
                        itemss[index++] = new T()
                        {
                            Cache = this,
                            DBIndex = key.DBIndex,
                            Key = key.Key
                        };
                        if (count <= index)
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                keys?.Dispose();
            }

            // The row cache is dropped after every index query, so values read through the new
            // keys come from fresh queries.
            ClearCache();
            return itemss;
        }

        /// <summary>
        /// Turns a value's text into a string made of its UTF-16 code units. For each unit the high
        /// byte (bs[i + 1]) is rendered before the low byte, each padded to at least two
        /// characters, using formats from the string table. Null or empty text yields an empty
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetRemarkByteNumbers(object o)
        {
            if (o == null) return string.Empty;
            try
            {
                string val = o.ToString();
                if (string.IsNullOrEmpty(val)) return string.Empty;
                // Encoding.Unicode is little-endian, so each character occupies a pair of bytes
                // with the low byte first. The loop steps by 2 and swaps them.
                byte[] bs = System.Text.Encoding.Unicode.GetBytes(val);
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                for (int i = 0; i < bs.Length; i += 2)
                {
                    builder.AppendFormat(StringTable.StringTable.GetString(790), bs[i + 1].ToString(StringTable.StringTable.GetString(810)).PadLeft(2, '0'), bs[i].ToString(StringTable.StringTable.GetString(810)).PadLeft(2, '0'));
                }
                return builder.ToString();
            }
            catch (Exception e)
            {
                AppLoggers.GetPlainLogger().Error(StringTable.StringTable.GetString(816), e);
                // On any failure it logs and falls back to the plain text, so sorting still gets a
                // value.
                return o.ToString();
            }
        }

        /// <summary>
        /// Same parallel read as ExecuteMethodAsync2 but without any ordering. Each row gives only
        /// its key columns, and the limit again applies to the merged total.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private T[] ExecuteMethodAsync3<T>(Limit limit, params IndexQuery[] items) where T : SearchKey, new()
        {
            if (this.command == null)
            {
                return new T[0];
            }

            BlockingCollection<SortableKey> keys = new BlockingCollection<SortableKey>();
            T[] itemss;
            try
            {
                Parallel.ForEach(items, item =>
                {
                    try
                    {
                        var dataReader = Operation.ExecuteDataReader(item.GetDBIndex(), item.GetSql());
                        if (dataReader == null)
                        {
                            return;
                        }

                        foreach (var dataReaderItem in dataReader.Read())
                        {
                            if (this.PrimaryKeys != null)
                            {
                                SortableKey key = new SortableKey(this.PrimaryKeys.Length)
                                {
                                    DBIndex = item.GetDBIndex()
                                };
                                for (int i = 0; i < this.PrimaryKeys.Length; i++)
                                {
                                    key.Key[i] = dataReaderItem[this.PrimaryKeys[i]];
                                }

                                keys.TryAdd(key);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        AppLoggers.GetPathLogger().Error("" + JsonHelper.SerializeToJson(item, ""), e);
                    }
                });
                int count;
                if (limit == null)
                {
                    count = keys.Count;
                }
                else
                {
                    count = limit.Length < keys.Count ? limit.Length : keys.Count;
                }
                itemss = new T[count];
                int index = 0;
                // Keys are taken in collection order, and the loop stops once count keys have been
                // copied. With no rows, count is 0 and an empty array is returned.
                foreach (var key in keys)
                {
                    itemss[index++] = new T()
                    {
                        Cache = this,
                        DBIndex = key.DBIndex,
                        Key = key.Key
                    };
                    if (count <= index)
                    {
                        break;
                    }
                }
            }
            finally
            {
                keys?.Dispose();
            }
            ClearCache();
            return itemss;
        }

        /// <summary>
        /// Counts matching rows per shard, applying each SearchIndex's Where, and returns the sum
        /// over all shards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCount(params SearchIndex[] searchIndexs)
        {
            if (this.command == null || searchIndexs == null)
            {
                return 0;
            }

            List<IndexQuery> items = new List<IndexQuery>();

            // Limit is cleared on the shared command so the counts are not capped. It stays null
            // for later queries until an index method sets it again.
            this.command.Limit = null;

            foreach (var searchIndex in searchIndexs)
            {
                IndexQuery query = default(IndexQuery);
                query.SetDBIndex(searchIndex.Index);
                query.SetSql(this.command.Copy(searchIndex.Where).GetSelectCountText(searchIndex.Index));
                items.Add(query);
            }
            return ExecuteMethodAsync1(items.ToArray());
        }

        /// <summary>
        /// Counts with the base command's own filter on every shard, ignoring each SearchIndex's
        /// Where. Only its Index chooses the shard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCountCommon(params SearchIndex[] searchIndexs)
        {
            if (this.command == null || searchIndexs == null)
            {
                return 0;
            }

            List<IndexQuery> items = new List<IndexQuery>();

            this.command.Limit = null;

            foreach (var searchIndex in searchIndexs)
            {
                IndexQuery query = default(IndexQuery);
                query.SetDBIndex(searchIndex.Index);
                query.SetSql(this.command.GetSelectCountText(searchIndex.Index));
                items.Add(query);
            }
            return ExecuteMethodAsync1(items.ToArray());
        }

        /// <summary>
        /// Collects every matching key with no limit. Because the limit is null, the shared command
        /// is left uncapped and every row from every shard is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SearchKey[] GetIndexAll(params SearchIndex[] searches)
        {
            if (this.command == null)
            {
                return new SearchKey[0];
            }

            return ExecuteMethodAsync2<SearchKey>(null, GetMySQLiteCommands(null, searches));
        }

        // 036 IdeaControl's name for GetIndexs.
        public T[] GetItems<T>(params SearchIndex[] searches) where T : SearchKey, new() => GetIndexs<T>(searches);

        /// <summary>
        /// Caps both each shard's SQL and the merged result at 5000. With a sort, these are the
        /// first 5000 across all shards in sort order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T[] GetIndexs<T>(params SearchIndex[] searches) where T : SearchKey, new()
        {
            Limit limit = 5000;
            if (this.command == null)
            {
                return new T[0];
            }
            var items = GetMySQLiteCommands(limit, searches);
            return ExecuteMethodAsync2<T>(limit, items);
        }

        /// <summary>
        /// A null limit defaults to 5000. Results are unsorted and the SearchIndex filters are not
        /// applied, as in GetMySQLiteCommands2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T[] GetIndexsCommon<T>(Limit limit, params SearchIndex[] searches) where T : SearchKey, new()
        {
            if (limit == null)
            {
                limit = 5000;
            }
            if (this.command == null)
            {
                return new T[0];
            }
            var items = GetMySQLiteCommands2(limit, searches);
            return ExecuteMethodAsync3<T>(limit, items);
        }

        /// <summary>
        /// Streams full rows for keys in input order. It sends consecutive keys from the same shard
        /// to GetList in batches of up to PageSize. With PageSize 10, keys on shards A, A, B, A
        /// give three batches: [A,A], [B], [A].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<DataReaderItem> GetAutoList(SearchKey[] searchKeys, int PageSize)
        {
            if (searchKeys == null || searchKeys.Length == 0)
            {
                yield break;
            }
            var DBIndex = searchKeys[0].DBIndex;
            List<SearchKey> keys = new List<SearchKey>();
            foreach (var item in searchKeys)
            {
                // A batch is flushed once it reaches PageSize. If the next key is on another
                // shard, the now empty list may be flushed, which GetList turns into no rows.
                if (item.DBIndex.Equals(DBIndex))
                {
                    keys.Add(item);
                    if (keys.Count >= PageSize)
                    {
                        foreach (var dataReaderItem in GetList(keys.ToArray()))
                        {
                            yield return dataReaderItem;
                        }
                        keys.Clear();
                    }
                }
                else
                {
                    // A change of shard flushes the pending batch before the new key starts the
                    // next one, so each GetList call touches exactly one shard.
                    foreach (var dataReaderItem in GetList(keys.ToArray()))
                    {
                        yield return dataReaderItem;
                    }
                    keys.Clear();
                    DBIndex = item.DBIndex;
                    keys.Add(item);
                }
            }
            if (keys.Count > 0)
            {
                foreach (var dataReaderItem in GetList(keys.ToArray()))
                {
                    yield return dataReaderItem;
                }
            }
        }

        /// <summary>
        /// Splits keys into pages of PageSize and yields the rows of each page in turn. With 12
        /// keys and PageSize 5, offsets 0, 5 and 10 give pages of 5, 5 and 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<DataReaderItem> GetList(SearchKey[] searchKeys, int PageSize)
        {
            if (searchKeys == null || searchKeys.Length == 0)
            {
                yield break;
            }
            for (int i = 0; ; i++)
            {
                int offset = PageSize * i;
                var tempCount = searchKeys.Length - offset;
                if (tempCount <= 0)
                {
                    break;
                }
                // A full page is copied only when more than PageSize keys remain. Exactly PageSize
                // remaining goes to the else branch and ends the loop, so 10 keys with PageSize 5
                // make two pages.
                if (tempCount > PageSize)
                {
                    SearchKey[] searchKeys1 = new SearchKey[PageSize];
                    Array.Copy(searchKeys, offset, searchKeys1, 0, searchKeys1.Length);
                    foreach (var item in GetList(searchKeys1))
                    {
                        yield return item;
                    }
                }
                else
                {
                    // The last page holds the remaining keys, and the loop ends after it.
                    if (tempCount > 0)
                    {
                        SearchKey[] searchKeys1 = new SearchKey[searchKeys.Length - offset];
                        Array.Copy(searchKeys, offset, searchKeys1, 0, searchKeys1.Length);
                        foreach (var item in GetList(searchKeys1))
                        {
                            yield return item;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Groups keys by shard and runs one select per shard, built by GetCommand, that matches
        /// all of that shard's keys. Rows come out grouped by shard, in the order the database
        /// returns them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<DataReaderItem> GetList(SearchKey[] searchKeys)
        {
            if (searchKeys == null || searchKeys.Length == 0)
            {
                yield break;
            }
            // Grouping lets keys from different shards arrive mixed. Each shard's keys are still
            // queried together in one statement.
            Dictionary<DBIndex, List<SearchKey>> keyValues = new Dictionary<DBIndex, List<SearchKey>>();
            foreach (var item in searchKeys)
            {
                if (!keyValues.ContainsKey(item.DBIndex))
                {
                    keyValues[item.DBIndex] = new List<SearchKey>();
                }
                keyValues[item.DBIndex].Add(item);
            }
            foreach (var item in keyValues)
            {
                // The SQL is generated for the shard it runs on, since GetText_Select takes the
                // DBIndex.
                var command = this.GetCommand(item.Value.ToArray());
                var sql = command.GetText_Select(item.Key);
                var dataReader = Operation.ExecuteDataReader(item.Key, sql);
                foreach (var dataReaderItem in dataReader.Read())
                {
                    yield return dataReaderItem;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataReaderValue GetValue(SearchKey searchKey, Column column)
        {
            return this.GetValue(searchKey, column.Name);
        }

        /// <summary>
        /// Returns one column of the row for a key. It reads from the cache when it can, otherwise
        /// it queries the row, caches it and returns the column. DataReaderValue.Null covers a
        /// missing row, an unknown column, and a cached value that is not a row array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataReaderValue GetValue(SearchKey searchKey, string column)
        {
            // The key's ToString is the cache key, so two SearchKeys with equal text share one
            // cached row.
            string key = searchKey.ToString();
            var value = this.Cache.Get(key);
            if (value != null)
            {
                // Column positions come from DataFields, which is shared by all cached rows. It is
                // null right after Init or after Columns changes, so the lookup returns Null until
                // a query runs again.
                var index = this.DataFields?.GetIndex(column) ?? -1;
                if (index == -1)
                {
                    return DataReaderValue.Null;
                }

                if (value is DataReaderValue[] item)
                {
                    return item[index];
                }
            }
            else
            {
                var command = this.GetCommand(searchKey);
                var sql = command.GetText_Select(searchKey.DBIndex);

                var dataReader = Operation.ExecuteDataReader(searchKey.DBIndex, sql);
                // DataFields is replaced when missing or when a reader reports more fields,
                // keeping the widest layout seen.
                if (this.DataFields == null || dataReader.Fields?.Count > this.DataFields?.Count)
                {
                    this.DataFields = dataReader.Fields;
                }

                // No matching row is not cached, so every later call for that key queries again.
                if (dataReader.Count == 0)
                {
                    return DataReaderValue.Null;
                }

                var item = dataReader.Datas[0];
                // MemoryCache.Add leaves an existing entry in place. If two threads miss at once,
                // the first row stored is kept.
                this.Cache.Add(key, item, new CacheItemPolicy()
                {
                    SlidingExpiration = this.CacheTimeSpan
                });

                var index = this.DataFields?.GetIndex(column) ?? -1;
                if (index == -1)
                {
                    return DataReaderValue.Null;
                }

                return item[index];
            }
            // Reached when a cached entry is not a DataReaderValue array.
            return DataReaderValue.Null;
        }

        /// <summary>
        /// Disposes the current cache and starts an empty one under a fresh unique name, discarding
        /// every cached row at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearCache()
        {
            lock (this.Cache)
            {
                this.Cache?.Dispose();
                this.Cache = new MemoryCache(Guid.NewGuid().ToString());
            }
        }

        /// <summary>
        /// Pairs a shard with the SQL to run on it. As a struct, it is filled as a local value and
        /// then copied into the list.
        /// </summary>
        private struct IndexQuery
        {
            private DBIndex DBIndex0;

            private string SQL0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DBIndex GetDBIndex()
            {
                return DBIndex0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetDBIndex(DBIndex value)
            {
                DBIndex0 = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetSql()
            {
                return SQL0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetSql(string value)
            {
                SQL0 = value;
            }
        }

        /// <summary>
        /// A SearchKey that also carries the value of the first sort column, used only while
        /// ExecuteMethodAsync2 orders keys.
        /// </summary>
        private class SortableKey : SearchKey
        {
            private object sortValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SortableKey(int count)
            {
                // Key is sized to the number of key columns, so the readers can fill Key[i] for
                // each PrimaryKeys[i].
                this.Key = new DataReaderValue[count];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public object GetSortValue()
            {
                return sortValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetSortValue(object value)
            {
                sortValue = value;
            }
        }
    }
}
