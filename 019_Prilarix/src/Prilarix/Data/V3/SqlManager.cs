/*
 * Runs SQL text against the database that a DBIndex selects, through a connection handler chosen
 * by the index's SQL type. Each operation builds a private command object that holds the SQL and a
 * result slot. It passes one of that object's methods as the DbConnectionOpenEvent callback to
 * SQLOpen or SQLOpenNew, then returns whatever the slot holds when that call returns. If no
 * handler exists for the SQL type, the callback is not invoked and the caller gets the slot's
 * starting value. Non-queries can also be queued in a shared static queue that a worker thread
 * drains one item at a time. Errors inside callbacks are logged rather than thrown.
 */
using App.Logging;
using Serialization;
using SqlGeneration;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// SQL管理器
    /// </summary>
    public class SQLManager
    {
        /// <summary>
        /// Queue length as last seen by the drain loop. IsWhileExecuteNonQuery reads it to decide
        /// whether a new drain thread is needed. The loop sets it back to 0 when it finds the queue
        /// empty and exits.
        /// </summary>
        private static int _queueCount = 0;//队列数量

        /// <summary>
        /// 数据库读写线程锁
        /// </summary>
        private readonly static ConcurrentDictionary<DBIndex, ReaderWriterLockSlim> _ldbDic = new ConcurrentDictionary<DBIndex, ReaderWriterLockSlim>();

        /// <summary>
        /// 待执行的NonQuery队列
        /// </summary>
        internal static Queue<QueueItem> PendingQueue;

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static SQLManager()
        {
            // Created once in the static constructor, so every SQLManager instance shares this one
            // queue. It also serves as the lock object for every enqueue and dequeue.
            PendingQueue = new Queue<QueueItem>();
        }

        /// <summary>
        /// 执行NonQuery队列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void WhileExecuteNonQuery()
        {
            // Takes one item per pass and exits on the first pass that finds the queue empty. For
            // example, three queued items take three passes, and a fourth pass sees count 0,
            // leaves _queueCount at 0 and breaks.
            while (true)
            {
                QueueItem item = null;
                try
                {
                    lock (PendingQueue)
                    {
                        // The count is recorded before the empty check, so _queueCount stays
                        // positive while items remain.
                        if ((_queueCount = PendingQueue.Count) <= 0)
                        {
                            break;
                        }

                        // Only the dequeue happens under the lock; the SQL runs after the lock is
                        // released, so EnqueueNonQuery callers are not held up by execution.
                        item = PendingQueue.Dequeue();
                    }
                }
                catch (Exception ex)
                {
                    // If the locked block throws, item stays null, nothing executes and the loop
                    // moves on to its next pass.
                    AppLoggers.GetPathLogger().Error("判断是否完了队列发生错误", ex);
                }

                if (item != null)
                {
                    // The affected-row count is discarded here; any failure has already been
                    // logged inside NonQueryCommand.
                    ExecuteNonQuery(item.Index, item.Sql);
                }

                // Pauses 1 ms between items.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// 判断是否需要添加线程处理队列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void IsWhileExecuteNonQuery()
        {
            // A positive count means a drain loop has seen items and has not yet exited, so no
            // thread is started. At 0, either initially or after a loop has exited, a new thread
            // starts.
            if (_queueCount > 0)
            {
                return;
            }

            // A new Thread is a foreground thread by default, so the process keeps running until
            // the loop ends.
            System.Threading.Thread thread = new Thread(WhileExecuteNonQuery);
            thread.Start();
        }

        /// <summary>
        /// SQL数据库操作
        /// 连接数据库(内置关闭事件)
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SQLOpen(DBIndex index, ExecuteType executeType, DbConnectionOpenEvent action)
        {
            // The handler is looked up by SQLType. A null result means no connection is opened and
            // the action is never called.
            var handler = SqlTextBuilder.ManagerFor(index.SQLType);

            if (handler != null)
            {
                // The handler receives the index, the execute type and the callback that will do
                // the work on the connection.
                handler.OpenConnection(index, executeType, action);
            }
        }

        /// <summary>
        /// SQL数据库操作
        /// 创建新的数据库连接 - 注意用完必须释放！
        /// 新数据库连接使用Dispose(),释放
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SQLOpenNewCon(DBIndex index, string aPath)
        {
            // Same lookup as SQLOpen, but this overload takes a string rather than a callback and
            // returns nothing to the caller.
            var handler = SqlTextBuilder.ManagerFor(index.SQLType);

            if (handler != null)
            {
                handler.OpenNewConnection(index, aPath);
            }
        }

        /// <summary>
        /// 添加执行队列 - NonQuery
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EnqueueNonQuery(DBIndex o, string p)
        {
            // Locks the same object the drain loop locks, so enqueue and dequeue never interleave.
            lock (PendingQueue)
            {
                PendingQueue.Enqueue(new QueueItem(o, p));
            }

            // Called after the lock is released, so starting a thread never happens while the
            // queue is locked.
            IsWhileExecuteNonQuery();
        }


        /// <summary>
        /// 执行命令 - NonQuery
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ExecuteNonQuery(DBIndex o, string p)
        {
            //执行并返回受影响的行数
            NonQueryCommand result = new NonQueryCommand
            {
                command = p,
                res = 0
            };
            // res starts at 0, so the caller gets 0 when no handler exists, the affected count on
            // success, and -1 when RunNonQuery caught an error.
            SQLOpen(o, ExecuteType.NonQuery, result.RunNonQuery);
            return result.res;
        }

        /// <summary>
        /// 执行多条SQL SQLite数据库操作
        /// </summary>
        /// <param name="o"> 库索引 </param>
        /// <param name="commands"> 组合命令 </param>
        /// <returns> 执行结果 </returns>
        internal int ExecuteNonQueryBatch(DBIndex o, params string[] commands)
        {
            BatchCommand result = new BatchCommand
            {
                commands = commands,
                res = 0
            };
            // All commands run in one transaction on one connection. The result is the summed row
            // count, or -1 if any command failed and the batch was rolled back.
            SQLOpen(o, ExecuteType.NonQuery, result.RunBatch);
            return result.res;
        }

        /// <summary>
        /// 执行命令 - Reader - SQLite数据库操作
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExecuteReader(DBIndex o, string p, DbDataReaderEvent readerEvent)
        {
            //dataReader 读取完成后关闭
            ReaderCommand result = new ReaderCommand
            {
                command = p,
                readerEvent = readerEvent
            };
            // Nothing is returned; rows reach the caller only through readerEvent, during this
            // call.
            SQLOpen(o, ExecuteType.Reader, result.ReadRows);
        }

        /// <summary>
        /// 执行命令 - Reader 返回类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataReader QueryTable(DBIndex o, string p)
        {
            TableCommand result = new TableCommand
            {
                command = p,
                index = o,
                table = new DataReader()
            };
            // The DataReader is created before the call and always returned. It is empty when no
            // handler exists, and it can be partly filled if reading failed midway.
            SQLOpen(result.index, ExecuteType.Reader, result.FillTable);
            return result.table;
        }

        /// <summary>
        /// 执行命令 - Scalar 返回类型 - SQLite数据库操作
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object ExecuteScalar(DBIndex o, string p)
        {
            ScalarCommand result = new ScalarCommand
            {
                command = p,
                index = o,
                data = null
            };
            // A null return covers several cases: a null or DBNull result, a caught error, or no
            // handler. Callers cannot tell these apart.
            SQLOpen(result.index, ExecuteType.Scalar, result.RunScalar);
            return result.data;
        }
        /// <summary>
        /// 创建新的SQLite连接
        /// </summary>
        /// <param name="o"></param>
        /// <param name="p"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExecuteNonQueryNewConnection(DBIndex o, string p)//建立新的数据库连接
        {
            // The SQL text is passed through as the aPath argument of SQLOpenNewCon.
            SQLOpenNewCon(o, p);
        }

        /// <summary>
        /// 执行命令 - Reader 返回类型 - SQLite数据库操作
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataReader QueryTableNewConnection(DBIndex o, string p)
        {
            NewConnectionTableCommand result = new NewConnectionTableCommand
            {
                command = p,
                index = o,
                table = new DataReader()
            };
            // Same flow as QueryTable, but the callback goes to SQLOpenNew, so the handler's
            // new-connection path supplies the connection.
            SQLOpenNew(result.index, result.FillTableNewConnection);
            return result.table;
        }

        /// <summary>
        /// 执行命令 - Scalar 返回类型 - SQLite数据库操作
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object ExecuteScalarNewConnection(DBIndex o, string p)
        {
            NewConnectionScalarCommand result = new NewConnectionScalarCommand
            {
                command = p,
                index = o,
                data = null
            };
            // Same result rules as ExecuteScalar: null for no value, DBNull, error or missing
            // handler.
            SQLOpenNew(result.index, result.RunScalarNewConnection);
            return result.data;
        }

        /// <summary>
        /// SQLite数据库操作
        /// 创建新的数据库连接 - 用完必须释放！，新数据库连接使用Dispose(),释放
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SQLOpenNew(DBIndex index, DbConnectionOpenEvent action)
        {
            var handler = SqlTextBuilder.ManagerFor(index.SQLType);

            if (handler != null)
            {
                // This overload of OpenNewConnection takes the callback, unlike the string
                // overload used by SQLOpenNewCon.
                handler.OpenNewConnection(index, action);
            }
        }

        /// <summary>
        /// 逐行读取命令结果
        /// </summary>
        private sealed class ReaderCommand
        {
            public string command;
            public DbDataReaderEvent readerEvent;

            /// <summary>
            /// 执行命令并将每一行交给回调
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ReadRows(DbConnection conn)
            {
                try
                {
                    // The command and the reader are both disposed by using blocks once all rows
                    // are read or an error occurs.
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = command;
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            // The callback receives the same reader for every row, and that reader
                            // is valid only during the call.
                            while (reader.Read())
                            {
                                readerEvent(reader);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception thrown by readerEvent is also caught here; it stops the
                    // remaining rows and is logged with the SQL text.
                    AppLoggers.GetPathLogger().Error("执行Reader发生错误 SQL:[" + command + "]", ex);
                }
            }
        }

        /// <summary>
        /// 查询数据表
        /// </summary>
        private sealed class TableCommand
        {
            public string command;
            public DataReader table;
            public DBIndex index;

            /// <summary>
            /// 执行命令并填充表头与数据行
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void FillTable(DbConnection conn)
            {
                try
                {
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = command;
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            // Column names are read before any row, so the table gets a header
                            // even when the query returns zero rows.
                            int fieldCount = reader.FieldCount;
                            string[] header = new string[fieldCount];
                            for (int i = 0; i < fieldCount; i++)
                            {
                                header[i] = reader.GetName(i);
                            }
                            table.SetHeader(header);

                            while (reader.Read())
                            {
                                // Each row gets its own array sized from FieldCount, and each row
                                // is added to the table as it is read.
                                DataReaderValue[] row = new DataReaderValue[reader.FieldCount];
                                for (int i = 0; i < row.Length; i++)
                                {
                                    // reader[i] is the raw provider value, including DBNull for
                                    // database nulls; it is wrapped without conversion.
                                    row[i] = new DataReaderValue(reader[i]);
                                }
                                table.Add(row);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The index is serialized to JSON so the log shows which database the failed
                    // SQL targeted.
                    AppLoggers.GetPathLogger().Error("查询数据表发生错误 DB:" + JsonHelper.SerializeToJson(index, "") + " SQL:[" + command + "]", ex);
                }
            }
        }

        /// <summary>
        /// 查询单个值
        /// </summary>
        private sealed class ScalarCommand
        {
            public string command;
            public object data;
            public DBIndex index;

            /// <summary>
            /// 执行命令，DBNull 转为 null
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RunScalar(DbConnection conn)
            {
                try
                {
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = command;
                        data = cmd.ExecuteScalar();
                        // ExecuteScalar gives null when there is no row and DBNull when the first
                        // column is null; both become null here.
                        if (data == null || data == DBNull.Value)
                        {
                            data = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLoggers.GetPathLogger().Error("查询单值发生错误 DB:" + JsonHelper.SerializeToJson(index, "") + " SQL:[" + command + "]", ex);
                }
            }
        }

        /// <summary>
        /// 使用新连接查询数据表
        /// </summary>
        private sealed class NewConnectionTableCommand
        {
            public string command;
            public DataReader table;
            public DBIndex index;

            /// <summary>
            /// 执行命令并填充表头与数据行
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void FillTableNewConnection(DbConnection conn)
            {
                try
                {
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = command;
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            // Same header-then-rows fill as TableCommand.FillTable, run on the
                            // connection supplied by SQLOpenNew.
                            int fieldCount = reader.FieldCount;
                            string[] header = new string[fieldCount];
                            for (int i = 0; i < fieldCount; i++)
                            {
                                header[i] = reader.GetName(i);
                            }
                            table.SetHeader(header);

                            while (reader.Read())
                            {
                                DataReaderValue[] row = new DataReaderValue[reader.FieldCount];
                                for (int i = 0; i < row.Length; i++)
                                {
                                    row[i] = new DataReaderValue(reader[i]);
                                }
                                table.Add(row);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLoggers.GetPathLogger().Error("查询数据表发生错误 DB:" + JsonHelper.SerializeToJson(index, "") + " SQL:[" + command + "]", ex);
                }
            }
        }

        /// <summary>
        /// 使用新连接查询单个值
        /// </summary>
        private sealed class NewConnectionScalarCommand
        {
            public string command;
            public object data;
            public DBIndex index;

            /// <summary>
            /// 执行命令，DBNull 转为 null
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RunScalarNewConnection(DbConnection conn)
            {
                try
                {
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = command;
                        // Same null and DBNull handling as ScalarCommand.RunScalar.
                        data = cmd.ExecuteScalar();
                        if (data == null || data == DBNull.Value)
                        {
                            data = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLoggers.GetPathLogger().Error("查询单值发生错误 DB:" + JsonHelper.SerializeToJson(index, "") + " SQL:[" + command + "]", ex);
                }
            }
        }

        /// <summary>
        /// 执行单条NonQuery命令
        /// </summary>
        private sealed class NonQueryCommand
        {
            public string command;
            public int res;

            /// <summary>
            /// 执行命令，累计受影响行数，出错时为 -1
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RunNonQuery(DbConnection conn)
            {
                try
                {
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = command;
                        // res starts at 0, so += stores exactly this command's count.
                        res += cmd.ExecuteNonQuery();
                    }

                    // Providers can report -1, for example for statements that change no rows;
                    // clamping it to 0 keeps -1 reserved for failure. A raw result of -1 ends up
                    // as res = 0.
                    if (res < 0)
                    {
                        res = 0;
                    }
                }
                catch (Exception ex)
                {
                    // A failure signal that replaces any count; the caller cannot tell how much
                    // ran before the error.
                    res = -1;
                    AppLoggers.GetPathLogger().Error("执行NonQuery发生错误 SQL:[" + command + "]", ex);
                }
            }
        }

        /// <summary>
        /// 在事务中执行多条NonQuery命令
        /// </summary>
        private sealed class BatchCommand
        {
            public string[] commands;
            public int res;

            /// <summary>
            /// 全部成功则提交，否则回滚并返回 -1
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RunBatch(DbConnection conn)
            {
                DbTransaction transaction = null;
                try
                {
                    // The transaction starts before any command. If BeginTransaction itself
                    // throws, transaction stays null and no rollback is attempted.
                    transaction = conn.BeginTransaction();
                    foreach (string sql in commands)
                    {
                        using (DbCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = sql;
                            // Each command must be enlisted in the transaction explicitly, so that
                            // Rollback can undo it.
                            cmd.Transaction = transaction;
                            // Each count is clamped at 0 before summing. For example, counts 2, -1
                            // and 3 give res = 5.
                            res += Math.Max(cmd.ExecuteNonQuery(), 0);
                        }
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The partial sum is discarded; callers see only -1.
                    res = -1;
                    if (transaction != null)
                    {
                        // Undoes every command that ran before the failing one.
                        transaction.Rollback();
                    }
                    AppLoggers.GetPathLogger().Error("执行NonQuery发生错误 SQL:[" + JsonHelper.SerializeIgnoringNulls(commands, "") + "]", ex);
                }
            }
        }
    }
}
