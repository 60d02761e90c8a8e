/*
 * A static facade for database work: it builds SQL text from Command objects for a given DBIndex
 * and hands it, or raw SQL strings, to the shared Server implementation for non-query, scalar,
 * reader, count, version and schema calls. Paged reading is built in layers: the public
 * ExecuteDataReader overload with a callback builds a page-fetching delegate, and one of two
 * private iterators drives it page by page. Each fetch rewrites the caller's Command.Limit before
 * its SQL is generated, so these steps must run in this order.
 */
using App.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    public static class Operation
    {
        /// <summary>
        /// Every public method here reaches the database only through this one shared instance; it
        /// is internal and not readonly, so code in the same assembly can replace it, and the
        /// change affects all callers at once.
        /// </summary>
        internal static IOperation Server = new OperationServer();
        /// <summary>
        /// NoInlining keeps each wrapper as its own call frame instead of letting the JIT fold it
        /// into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DBSetting GetSetting(string dbName)
        {
            return Server.GetSetting(dbName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExecuteNonQuery(DBIndex index, params Command[] commands)
        {
            // A null or empty batch returns -1 without contacting the server, which callers can
            // tell apart from a real affected-row count.
            if (commands == null || commands.Length == 0)
            {
                return -1;
            }
            var sl = new List<string>();
            for (var i = 0; i < commands.Length; i++)
            {
                var item = commands[i];
                // Null entries are skipped rather than failing the batch; if every entry is null,
                // an empty SQL array still goes to the server.
                if (item == null)
                {
                    continue;
                }
                sl.Add(item.GetSqlText(index));
            }
            // Each command's SQL is generated with the same index, so the whole batch targets one
            // database and is sent in one call.
            return ExecuteNonQuery(index, sl.ToArray());
        }
        /// <summary>
        /// The older call shape (QuaveNor.DataMethods): commands that their table call gave an index
        /// (Table.Insert(dbIndex, ...)) run together on the first one's index.
        /// </summary>
        public static int ExecuteNonQuery(params Command[] commands) => ExecuteNonQuery(Array.Find(commands ?? new Command[0], c => c != null)?.BoundIndex, commands);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExecuteNonQuery(DBIndex index, params string[] sqlTexts)
        {
            return Server.ExecuteNonQuery(index, sqlTexts);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AsyncExecuteNonQuery(DBIndex index, Command command)
        {
            // A null command is ignored silently, so nothing is queued.
            if (command == null)
            {
                return;
            }
            AsyncExecuteNonQuery(index, command.GetSqlText(index));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AsyncExecuteNonQuery(DBIndex index, string sqltext)
        {
            Server.AsyncExecuteNonQuery(index, sqltext);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader ExecuteDataReader(DBIndex index, Command command)
        {
            return Server.ExecuteDataReader(index, command.GetSqlText(index));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader ExecuteDataReader(DBIndex index, string sqlText)
        {
            return Server.ExecuteDataReader(index, sqlText);
        }

        /// <summary>
        /// 分页读取（倒序读取）
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="command">sql语句</param>
        /// <param name="readEvent">读取方法</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="isDesc">是否倒序读取</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExecuteDataReader(DBIndex index, Command command, Func<DataReaderItem, bool> readEvent, int pageSize = 10000, bool isDesc = true)
        {
            // The descending path needs the total row count first, because it starts from the last
            // page and walks back toward the first.
            if (isDesc)
            {
                //最大页数
                var sumPage = ExecuteCount(index, command) / (double)pageSize;
                // sumPage is rounded up to a whole page count: for 25001 rows and pageSize 10000,
                // sumPage is 2.5001, the cast gives 2, the fraction is above zero, and subtracting
                // -1 raises it to 3; zero rows give 0 pages and no query runs.
                var itv = -1;
                itv = (int)sumPage;
                if (sumPage - itv > 0)
                {
                    itv -= -1;
                }
                foreach (var item in ExecuteDataReaderDesc((page, pSize) =>
                {
                    // Pages here are 1-based, so page 3 of size 10000 reads offset 20000; the
                    // Limit is written onto the caller's Command, which keeps the last Limit after
                    // the read ends.
                    command.Limit = new Limit((page - 1) * pSize, pSize);
                    var reader = Server.ExecuteDataReader(index, command.GetSqlText(index));
                    if (reader == null)
                    {
                        return null;
                    }
                    // Each page is fully materialised into an array before any of its rows reach
                    // the callback.
                    return reader.Read().ToArray();
                }, itv, pageSize))
                {
                    // With no callback, the loop stops at the first row, after at least one page
                    // has already been fetched.
                    if (readEvent == null)
                    {
                        break;
                    }
                    // Returning false from the callback ends the whole read; exceptions thrown by
                    // the callback are not caught by the iterator and reach the caller.
                    var iscontinue = readEvent(item);
                    if (!iscontinue)
                    {
                        return;
                    }
                }
            }
            else
            {
                // The ascending path needs no count query; it reads until a page comes back short.
                foreach (var item in ExecuteDataReaderDesc0((page, pSize) =>
                {
                    // Pages here are 0-based, so page 1 of size 10000 reads offset 10000.
                    command.Limit = new Limit(page * pSize, pSize);
                    var reader = Server.ExecuteDataReader(index, command.GetSqlText(index));
                    if (reader == null)
                    {
                        return null;
                    }
                    return reader.Read().ToArray();
                }, pageSize))
                {
                    if (readEvent == null)
                    {
                        break;
                    }
                    var iscontinue = readEvent(item);
                    if (!iscontinue)
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 降序分页查询方法
        /// </summary>
        /// <param name="getInfo">读取数据方法</param>
        /// <param name="sumPage">最大页数</param>
        /// <param name="pageSize">页大小</param>
        /// <returns></returns>
        static IEnumerable<DataReaderItem> ExecuteDataReaderDesc(Func<int, int, DataReaderItem[]> getInfo, int sumPage, int pageSize = 10000)
        {
            // Counting down from sumPage delivers pages last-to-first, while rows within a page
            // keep the order the query returned them in.
            var page = sumPage;
            while (page > 0)
            {
                DataReaderItem[] items = null;
                // Only failures from the fetch delegate are caught; they are logged and end the
                // sequence, and rows already yielded stay delivered.
                try
                {
                    items = getInfo?.Invoke(page, pageSize);
                }
                catch (Exception error)
                {
                    //读取错误结束读取
                    AppLoggers.GetPlainLogger().Error(StringTable.StringTable.dfCOQ7hNWU(7680), error);
                    yield break;
                }
                // A null page, which the fetch delegate returns when the server gives no reader,
                // stops the walk early even if lower pages remain.
                if (items == null)
                {
                    yield break;
                }
                foreach (var item in items)
                {
                    yield return item;
                }
                // The page number only drops after every row of the current page has been yielded,
                // so a consumer that stops early prevents further queries.
                page--;
            }
        }

        static IEnumerable<DataReaderItem> ExecuteDataReaderDesc0(Func<int, int, DataReaderItem[]> getInfo, int pageSize = 10000)
        {
            var page = 0;
            while (true)
            {
                DataReaderItem[] items = null;
                try
                {
                    items = getInfo?.Invoke(page, pageSize);
                }
                catch (Exception error)
                {
                    //读取错误结束读取
                    AppLoggers.GetPlainLogger().Error(StringTable.StringTable.dfCOQ7hNWU(7680), error);
                    yield break;
                }
                // Unlike the descending iterator, an empty page also ends the read here, since
                // there is no precomputed page count to stop at.
                if (items == null || items.Length == 0)
                {
                    yield break;
                }

                foreach (var item in items)
                {
                    yield return item;
                }
                // A full page means more rows may follow; when the total is an exact multiple of
                // pageSize, for example 20000 rows at 10000, one extra query returns an empty page
                // and ends the loop.
                if (items.Length >= pageSize)
                {
                    page++;
                    items = null;
                    continue;
                }
                // A short page is taken as the last one, so no further query is made.
                break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ExecuteScalar(DBIndex index, Command command)
        {
            if (command == null)
            {
                return null;
            }
            return ExecuteScalar(index, command.GetSqlText(index));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExecuteCount(DBIndex index, Command command)
        {
            if (command == null)
            {
                return 0;
            }
            // The count comes from the command's separate count SQL, not from running its select
            // and counting rows.
            var ret = ExecuteScalar(index, command.GetSelectCountText(index));
            if (ret == null)
            {
                return 0;
            }
            // The scalar is parsed through its string form, so any result that does not fit an
            // int, such as 30000000000, or is not numeric, reports 0 rather than throwing.
            if (int.TryParse(ret.ToString(), out int count))
            {
                return count;
            }
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ExecuteScalar(DBIndex index, string sqlCommand)
        {
            return Server.ExecuteScalar(index, sqlCommand);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConnectionClose(DBIndex index)
        {
            return Server.ConnectionClose(index);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetVersion(DBIndex index)
        {
            return Server.GetVersion(index);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SetDBVersion(DBIndex index, int version)
        {
            return Server.SetVersion(index, version);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<MColumn> GetColumns(DBIndex index, string tablename)
        {
            return Server.GetColumns(index, tablename);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<MTableIndex> GetTableIndexs(DBIndex index, string tablename)
        {
            return Server.GetTableIndexs(index, tablename);
        }

        /// <summary>
        /// 查询语句的记录数
        /// </summary>
        /// <param name="index">数据库索引</param>
        /// <param name="command">语句</param>
        /// <returns>记录数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExecuteCountWithNewConn(DBIndex index, Command command)
        {
            if (command == null)
            {
                return 0;
            }
            // This count follows the same rules as ExecuteCount, but its scalar runs through the
            // server's new-connection call instead of the shared one.
            var ret = ExecuteScalarWithNewConn(index, command.GetSelectCountText(index));
            if (ret == null)
            {
                return 0;
            }
            if (int.TryParse(ret.ToString(), out int count))
            {
                return count;
            }
            return 0;
        }
        /// <summary>
        /// 使用新连接执行查询并返回首行首列的值
        /// </summary>
        /// <param name="index">数据库索引</param>
        /// <param name="command">语句</param>
        /// <returns>查询结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ExecuteScalarWithNewConn(DBIndex index, Command command)
        {
            if (command == null)
            {
                return null;
            }
            // A null command yields null here, matching ExecuteScalar, while the count wrappers
            // turn the same case into 0.
            return ExecuteScalarWithNewConn(index, command.GetSqlText(index));
        }
        /// <summary>
        /// 使用新连接执行查询并返回首行首列的值
        /// </summary>
        /// <param name="index">数据库索引</param>
        /// <param name="command">语句</param>
        /// <returns>查询结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ExecuteScalarWithNewConn(DBIndex index, string command)
        {
            return Server.ExecuteScalarWithNewConn(index, command);
        }
        /// <summary>
        /// 根据索引打开路径的连接
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="aPath">连接路径</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenConnByPath(DBIndex index, string aPath)
        {
            // The path is passed straight through with the index; this wrapper does not check it.
            Server.OpenNewConn(index, aPath);
        }
    }
}
