/*
 * Keeps one cached SQLite connection source per DBIndex and generates the SQLite statement texts
 * that the data layer asks for. OpenConnection resolves a key to a database file through Config,
 * creates the file (from a template or empty) when it is missing, caches a SqliteConnectionSource
 * for it and runs the caller's callback on that source. A background loop started by
 * StartKeepAlive calls Disconnect on every cached source every 30 seconds, while the entries
 * themselves stay cached. The remaining methods build table, index, view, select, insert, update
 * and delete text from string-table entries. InitTable reads the live schema first through
 * GetColumns and GetTableIndexs and then creates or extends the table to match.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Threading;
using App.Logging;
using Prilarix.Data.V3;
using SqliteAccess;

namespace SqliteAccess
{
	/// <summary>
	/// Every instance shares the static connection cache. Each SQL fragment is assembled from
	/// StringTable entries concatenated in a fixed order.
	/// </summary>
	internal class SqliteManager : SQLManager, ISQLManager
	{
		/// <summary>
		/// Shared by every instance and thread. The concurrent dictionary covers single reads, but
		/// each compound check-then-add also locks this object, and so does the key snapshot in
		/// DisconnectLoop, so those sections never interleave.
		/// </summary>
		private static readonly ConcurrentDictionary<DBIndex, SqliteConnectionSource> connections;
		/// <summary>
		/// Runs forever on the thread from StartKeepAlive. Each pass sleeps 30 seconds, then
		/// disconnects every source cached at that moment; entries stay in the dictionary, so the
		/// next OpenConnection reuses the same source.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void DisconnectLoop()
		{
			while (true)
			{
				Thread.Sleep(30000);
				try
				{
					// An empty cache skips the pass entirely, so no array is allocated.
					if (0 < SqliteManager.connections.Keys.Count)
					{
						DBIndex[] array = new DBIndex[SqliteManager.connections.Keys.Count];
						lock (SqliteManager.connections)
						{
							// Copies the keys under the dictionary lock, so a key added during the
							// pass is left until the next one.
							SqliteManager.connections.Keys.CopyTo(array, 0);
						}
						DBIndex[] array2 = array;
						foreach (DBIndex item in array2)
						{
							SqliteConnectionSource value;
							// TryGetValue is repeated for each key, so a key that is missing by
							// then is skipped rather than throwing.
							if (SqliteManager.connections.TryGetValue(item, out value))
							{
								value.Disconnect();
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Any exception from a pass is logged and swallowed so the loop keeps running;
					// the next pass starts after another 30-second sleep.
					AppLoggers.GetPathLogger().Error(StringTable.StringTable.Get(5244), ex);
				}
			}
		}
		/// <summary>
		/// Starts the disconnect loop on a background thread, so the thread does not keep the
		/// process alive at exit. Each call starts its own loop thread.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void StartKeepAlive()
		{
			new Thread(DisconnectLoop)
			{
				IsBackground = true
			}.Start();
		}
		/// <summary>
		/// Builds the SQLite connection text for a key, returning null when Config has no setting
		/// for it. If the database file is missing, this creates its folder and then either copies
		/// a matching template or creates an empty file, so any text returned here points at a file
		/// that exists.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string GetConnctionText(DBIndex o)
		{
			DBSetting setting = Config.GetSetting(o);
			if (setting == null)
			{
				return null;
			}
			// The file name is Space plus entry 506 when Space is set, then Name, then entry 2246
			// plus Plat unless Plat is -1, then entry 2246 plus ID unless ID is -1, then entry
			// 5270. Example: empty Space, Name "orders", Plat 3, ID -1 gives "orders", entry 2246,
			// "3", then entry 5270.
			string text = string.Empty;
			if (!string.IsNullOrEmpty(o.Space))
			{
				text = o.Space + StringTable.StringTable.Get(506);
			}
			text += o.Name;
			if (-1 != o.Plat)
			{
				text = text + StringTable.StringTable.Get(2246) + o.Plat.ToString();
			}
			if (-1L != o.ID)
			{
				text = text + StringTable.StringTable.Get(2246) + o.ID.ToString();
			}
			text += StringTable.StringTable.Get(5270);
			string fileName = Path.Combine(setting.Connection, text);
			// The cache-size part is appended only when CacheSize is positive; zero or a negative
			// value leaves the connection text without it.
			string text2 = string.Format(StringTable.StringTable.Get(5280), fileName) + ((0 < setting.CacheSize) ? $"{StringTable.StringTable.Get(5410)}{setting.CacheSize.ToString()}{StringTable.StringTable.Get(2204)}" : "");
			FileInfo fileInfo = new FileInfo(fileName);
			if (!fileInfo.Exists)
			{
				if (!Directory.Exists(fileInfo.DirectoryName))
				{
					Directory.CreateDirectory(fileInfo.DirectoryName);
				}
				string fileName2;
				// A template is tried before an empty file, so a new database starts with the
				// template's contents when one exists.
				if (TryFindTemplateFile(o, setting.Connection, out fileName2))
				{
					File.Copy(fileName2, fileInfo.FullName);
					return text2;
				}
				SQLiteConnection.CreateFile(fileInfo.FullName);
			}
			return text2;
		}
		/// <summary>
		/// Looks for a template database in the same folder. Its name follows the same pattern as
		/// GetConnctionText, but entry 2234 comes before Name and there is no ID part, so one
		/// template serves every ID of a given Space, Name and Plat. The method returns false,
		/// leaving file empty, when no such file exists.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool TryFindTemplateFile(DBIndex o, string folder, out string file)
		{
			file = string.Empty;
			string text = string.Empty;
			if (!string.IsNullOrEmpty(o.Space))
			{
				text = o.Space + StringTable.StringTable.Get(506);
			}
			text = text + StringTable.StringTable.Get(2234) + o.Name;
			if (-1 != o.Plat)
			{
				text = text + StringTable.StringTable.Get(2246) + o.Plat.ToString();
			}
			text += StringTable.StringTable.Get(5270);
			string text2 = Path.Combine(folder, text);
			if (!File.Exists(text2))
			{
				return false;
			}
			file = text2;
			return true;
		}
		/// <summary>
		/// Finds or creates the cached source for ky, then runs the events callback on it. The
		/// method returns false only when no source can be made because Config has no setting for
		/// the key. Otherwise it returns whatever InvokeWithConnection returns.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool OpenConnection(DBIndex ky, ExecuteType type, DbConnectionOpenEvent events)
		{
			SqliteConnectionSource source = null;
			ConcurrentDictionary<DBIndex, SqliteConnectionSource> obj2 = SqliteManager.connections;
			bool lockTaken = false;
			string connctionText;
			try
			{
				// Explicit Monitor form of a lock on the dictionary. GetConnctionText runs inside
				// it, so two threads never create the same database file at once.
				Monitor.Enter(obj2, ref lockTaken);
				if (!SqliteManager.connections.TryGetValue(ky, out source))
				{
					connctionText = GetConnctionText(ky);
					if (!string.IsNullOrEmpty(connctionText))
					{
						// A source is cached only when connection text was produced. A key with no
						// setting caches nothing and is retried on the next call.
						SqliteManager.connections[ky] = (source = new SqliteConnectionSource(ky, connctionText));
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj2);
				}
			}
			if (source != null)
			{
				// Any operation other than Reader holds the source's closeLock for the whole
				// callback, so such calls on one source run one at a time. Reader calls skip the
				// lock and may overlap each other.
				if (ExecuteType.Reader != type)
				{
					object @lock = source.closeLock;
					bool lockTaken2 = false;
					try
					{
						Monitor.Enter(@lock, ref lockTaken2);
						return source.InvokeWithConnection(events);
					}
					finally
					{
						if (lockTaken2)
						{
							Monitor.Exit(@lock);
						}
					}
				}
				return source.InvokeWithConnection(events);
			}
			return false;
		}
		/// <summary>
		/// Registers a source for ky from an explicit database path instead of Config. It does not
		/// create or check the file, and an existing entry for ky is kept unchanged. It returns
		/// false on every path, so the cache, not the result, shows whether a source was
		/// registered.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool OpenNewConnection(DBIndex ky, string connection)
		{
			SqliteConnectionSource value = null;
			lock (SqliteManager.connections)
			{
				if (!SqliteManager.connections.TryGetValue(ky, out value))
				{
					// The DBSetting is built only to supply CacheSize for the connection text,
					// using the same optional cache-size suffix as GetConnctionText.
					DBSetting dBSetting = new DBSetting(SqlType.Sqlite, connection);
					string connctionText = string.Format(StringTable.StringTable.Get(5280), connection) + ((0 < dBSetting.CacheSize) ? $"{StringTable.StringTable.Get(5410)}{dBSetting.CacheSize.ToString()}{StringTable.StringTable.Get(2204)}" : "");
					if (!string.IsNullOrEmpty(connctionText))
					{
						SqliteManager.connections[ky] = (value = new SqliteConnectionSource(ky, connctionText));
					}
				}
				return false;
			}
		}
		/// <summary>
		/// Returns true when nothing is cached for ky; otherwise it returns Disconnect's result.
		/// The entry stays cached in both cases.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool CloseConnection(DBIndex ky)
		{
			SqliteConnectionSource value;
			return !SqliteManager.connections.TryGetValue(ky, out value) || value.Disconnect();
		}
		/// <summary>
		/// Runs the scalar query from entry 5436 and converts the result with Convert.ToInt32, so a
		/// null result reads as version 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetVersion(DBIndex ky)
		{
			return Convert.ToInt32(Operation.ExecuteScalar(ky, StringTable.StringTable.Get(5436)));
		}
		/// <summary>
		/// Returns the version it was given when the statement runs without error, or -1 after
		/// logging the exception. The affected-row count is not checked.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int SetVersion(DBIndex ky, int version)
		{
			try
			{
				Operation.ExecuteNonQuery(ky, new string[1]
				{
					$"{StringTable.StringTable.Get(5480)}{version.ToString()}{StringTable.StringTable.Get(2204)}"
				});
				return version;
			}
			catch (Exception ex)
			{
				AppLoggers.GetPathLogger().Error(StringTable.StringTable.Get(5528), ex);
				return -1;
			}
		}
		/// <summary>
		/// Brings the live table in line with the table definition. When the database reports no
		/// columns, it builds one script that creates the table and its indexes. Otherwise it only
		/// adds missing columns and indexes, never changing or dropping existing ones. The result
		/// is always true; exceptions from the server calls reach the caller.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool InitTable(DBIndex ky, Table table)
		{
			List<MColumn> columns = Operation.Server.GetColumns(ky, table.GetRawTableName());
			StringBuilder stringBuilder = new StringBuilder();
			bool flag = false;
			// AppliesTo takes a DBKey, so columns not meant for this key are left out in both
			// branches.
			DBKey dBKey = (DBKey)ky;
			if (0 == columns.Count)
			{
				foreach (Column column in table.GetColumns())
				{
					if (column.AppliesTo(dBKey))
					{
						// Auto-increment columns get only their type text and entry 5568, with no
						// size or not-null part. Setting flag also stops the table-level
						// primary-key clause from being added later.
						if (DataType.AutoIncrement == column.Type || DataType.AutoIncrementBig == column.Type)
						{
							flag = true;
							stringBuilder.Append($"{StringTable.StringTable.Get(2830)}{column.Name}{StringTable.StringTable.Get(2840)}{column.GetTypeText(SqlType.Sqlite)}{StringTable.StringTable.Get(5568)}");
							continue;
						}
						// Size text is empty when Size is -1 or less. It holds Size alone when
						// Precision is -1 or less, and Size and Precision otherwise. Example: Size
						// 10, Precision 2 gives entry 870, "10", entry 1206, "2", entry 876.
						string str = (column.Size <= -1) ? "" : ((column.Precision <= -1) ? $"{StringTable.StringTable.Get(870)}{column.Size.ToString()}{StringTable.StringTable.Get(876)}" : $"{StringTable.StringTable.Get(870)}{column.Size.ToString()}{StringTable.StringTable.Get(1206)}{column.Precision.ToString()}{StringTable.StringTable.Get(876)}");
						// Each ordinary column ends with separator entry 1206. The primary-key
						// clause then follows it, or the else branch trims it.
						stringBuilder.Append($"{StringTable.StringTable.Get(2830)}{column.Name}{StringTable.StringTable.Get(2840)}{column.GetTypeText(SqlType.Sqlite)}{str}{((column.NotNull) ? StringTable.StringTable.Get(2882) : "")}{StringTable.StringTable.Get(1206)}");
					}
				}
				if (0 < stringBuilder.Length)
				{
					// The primary-key clause is added only when PrimaryKeys is set and no
					// auto-increment column was seen; otherwise the trailing separator from the
					// last column is removed instead.
					if (table.PrimaryKeys != null && !flag)
					{
						string text = "";
						foreach (ColumnSort columnSort in table.PrimaryKeys.Items)
						{
							text = text + StringTable.StringTable.Get(1206) + columnSort.GetText(ky, ColumnNameStyle.Name, false);
						}
						if (!string.IsNullOrEmpty(text))
						{
							// Every key name was prefixed with entry 1206, and removing one
							// character drops the leading separator. This relies on that entry
							// being a single character, as does the Remove of one character below.
							text = text.Substring(1);
						}
						// A conflict type not listed in the switch keeps the default, which is the
						// same entry as Fail.
						string text2 = StringTable.StringTable.Get(5674);
						switch (table.PrimaryKeys.Type)
						{
						case PrimaryKey.Fail:
							text2 = StringTable.StringTable.Get(5674);
							break;
						case PrimaryKey.Ignore:
							text2 = StringTable.StringTable.Get(5686);
							break;
						case PrimaryKey.Rollback:
							text2 = StringTable.StringTable.Get(5702);
							break;
						case PrimaryKey.Abort:
							text2 = StringTable.StringTable.Get(5722);
							break;
						case PrimaryKey.Replace:
							text2 = StringTable.StringTable.Get(5736);
							break;
						}
						stringBuilder.AppendLine($"{StringTable.StringTable.Get(5754)}{text}{StringTable.StringTable.Get(5782)}{text2}");
					}
					else
					{
						stringBuilder.Remove(stringBuilder.Length - 1, 1);
					}
					// The header holding the raw table name is inserted only after all column text
					// is built. This is because the builder may be trimmed while the columns are
					// assembled.
					stringBuilder.Insert(0, $"{StringTable.StringTable.Get(3662)}{table.GetRawTableName()}{StringTable.StringTable.Get(3694)}");
					stringBuilder.AppendLine(StringTable.StringTable.Get(3736));
					// Index statements go into the same script after the create statement, one
					// line each, so the table and its indexes are created by a single
					// ExecuteNonQuery.
					foreach (TableIndex index in table.GetIndexes())
					{
						stringBuilder.AppendLine($"{StringTable.StringTable.Get(3744)}{((index.Unique) ? StringTable.StringTable.Get(3760) : "")}{StringTable.StringTable.Get(3778)}{index.Name}{StringTable.StringTable.Get(3798)}{table.GetRawTableName()}{StringTable.StringTable.Get(3694)}{string.Join(StringTable.StringTable.Get(1206), index.ColumnTexts(ky))}{StringTable.StringTable.Get(3736)}");
					}
				}
			}
			else
			{
				foreach (Column column2 in table.GetColumns())
				{
					if (!column2.AppliesTo(dBKey))
					{
						continue;
					}
					bool exists = false;
					foreach (MColumn item in columns)
					{
						// Column names match case-insensitively under the current culture, so a
						// column whose name differs only in case counts as present and is not
						// added.
						if (string.Equals(item.Name, column2.Name, StringComparison.CurrentCultureIgnoreCase))
						{
							exists = true;
							break;
						}
					}
					if (exists)
					{
						continue;
					}
					string text3 = (column2.Size <= -1) ? "" : ((column2.Precision <= -1) ? $"{StringTable.StringTable.Get(870)}{column2.Size.ToString()}{StringTable.StringTable.Get(876)}" : $"{StringTable.StringTable.Get(870)}{column2.Size.ToString()}{StringTable.StringTable.Get(1206)}{column2.Precision.ToString()}{StringTable.StringTable.Get(876)}");
					// Added columns carry name, type and size text only. The not-null flag and
					// auto-increment handling of the create branch are not applied here.
					stringBuilder.AppendLine($"{StringTable.StringTable.Get(3814)}{table.GetRawTableName()}{StringTable.StringTable.Get(5814)}{column2.Name}{StringTable.StringTable.Get(2840)}{column2.GetTypeText(SqlType.Sqlite)}{text3}{StringTable.StringTable.Get(2204)}");
				}
				// Existing indexes are matched by name only, so an index whose columns changed in
				// the definition is left as it is.
				List<MTableIndex> tableIndexs = Operation.Server.GetTableIndexs(ky, table.GetRawTableName());
				foreach (TableIndex obj in table.GetIndexes())
				{
					bool indexExists = false;
					foreach (MTableIndex current7 in tableIndexs)
					{
						if (string.Equals(current7.Name, obj.Name, StringComparison.CurrentCultureIgnoreCase))
						{
							indexExists = true;
							break;
						}
					}
					if (indexExists)
					{
						continue;
					}
					stringBuilder.AppendLine($"{StringTable.StringTable.Get(3744)}{((obj.Unique) ? StringTable.StringTable.Get(3760) : "")}{StringTable.StringTable.Get(3778)}{obj.Name}{StringTable.StringTable.Get(3798)}{table.GetRawTableName()}{StringTable.StringTable.Get(3694)}{string.Join(StringTable.StringTable.Get(1206), obj.ColumnTexts(ky))}{StringTable.StringTable.Get(3736)}");
				}
			}
			// An empty builder means nothing is missing, so no statement runs. This happens when
			// no columns apply, or when every column and index already exists.
			if (0 < stringBuilder.Length)
			{
				Operation.Server.ExecuteNonQuery(ky, new string[1]
				{
					stringBuilder.ToString()
				});
			}
			return true;
		}
		/// <summary>
		/// Returns true only when the server reports a positive count for the statement.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool DropTable(DBIndex ky, Table table)
		{
			string sql = $"{StringTable.StringTable.Get(3862)}{table.GetRawTableName()}{StringTable.StringTable.Get(3890)}";
			return 0 < Operation.Server.ExecuteNonQuery(ky, new string[1]
			{
				sql
			});
		}
		/// <summary>
		/// Returns false without running anything when the view, its name or its command is
		/// missing. Otherwise it builds the view text from entry 3898, the name, entry 3930 and the
		/// command's select text, and returns true only for a positive reported count.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool CreateView(DBIndex ky, View view)
		{
			if (view == null || string.IsNullOrEmpty(view.Name) || view.Command == null)
			{
				return false;
			}
			string sql = $"{StringTable.StringTable.Get(3898)}{view.Name}{StringTable.StringTable.Get(3930)}{view.Command.GetText_Select(ky)}";
			return 0 < Operation.Server.ExecuteNonQuery(ky, new string[1]
			{
				sql
			});
		}
		/// <summary>
		/// ExecuteReader calls ReadColumn once per row, and the reader's list is returned. An empty
		/// list is what makes InitTable treat the table as absent.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public List<MColumn> GetColumns(DBIndex ky, string tablename)
		{
			SqliteManager.ColumnReader columnReader = new SqliteManager.ColumnReader();
			columnReader.columns = new List<MColumn>();
			ExecuteReader(ky, $"{StringTable.StringTable.Get(5846)}{tablename}{StringTable.StringTable.Get(5888)}", new DbDataReaderEvent(columnReader.ReadColumn));
			return columnReader.columns;
		}
		/// <summary>
		/// Same pattern as GetColumns, collecting index name and uniqueness per row; InitTable
		/// compares these by name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public List<MTableIndex> GetTableIndexs(DBIndex ky, string tablename)
		{
			SqliteManager.IndexReader indexReader = new SqliteManager.IndexReader();
			indexReader.tableIndex = new List<MTableIndex>();
			ExecuteReader(ky, $"{StringTable.StringTable.Get(5898)}{tablename}{StringTable.StringTable.Get(5888)}", new DbDataReaderEvent(indexReader.ReadIndex));
			return indexReader.tableIndex;
		}
		/// <summary>
		/// A Length of zero or less yields no limit text. An Index of zero or less yields Length
		/// only. Example: Index 20, Length 10 gives entry 5940, "20", entry 1206, "10".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_Limit(Limit limit)
		{
			if (0 >= limit.Length)
			{
				return string.Empty;
			}
			if (0 >= limit.Index)
			{
				return $"{StringTable.StringTable.Get(5940)}{limit.Length.ToString()}";
			}
			return $"{StringTable.StringTable.Get(5940)}{limit.Index.ToString()}{StringTable.StringTable.Get(1206)}{limit.Length.ToString()}";
		}
		/// <summary>
		/// Wraps the name between entries 4492 and 4498. The insert and update builders receive it
		/// as a callback.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string QuoteName(string name)
		{
			return $"{StringTable.StringTable.Get(4492)}{name}{StringTable.StringTable.Get(4498)}";
		}
		/// <summary>
		/// The data type is not consulted; every value's text comes from GetText2.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetValueText(DataType type, Value value)
		{
			return value.GetText2();
		}
		/// <summary>
		/// Several types share one text: both auto-increment kinds, Decimal and Double, Text and
		/// BlobText, and Byte and Blob. String and any unlisted type both get entry 4684.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_DataType(DataType type)
		{
			switch (type)
			{
			case DataType.AutoIncrement:
			case DataType.AutoIncrementBig:
				return StringTable.StringTable.Get(5958);
			case DataType.Boolean:
				return StringTable.StringTable.Get(4536);
			case DataType.Int16:
				return StringTable.StringTable.Get(4546);
			case DataType.Int32:
				return StringTable.StringTable.Get(4510);
			case DataType.Int64:
				return StringTable.StringTable.Get(4520);
			case DataType.Char:
				return StringTable.StringTable.Get(4566);
			case DataType.Clob:
				return StringTable.StringTable.Get(4578);
			case DataType.Date:
				return StringTable.StringTable.Get(4590);
			case DataType.Datetime:
				return StringTable.StringTable.Get(4602);
			case DataType.Decimal:
			case DataType.Double:
				return StringTable.StringTable.Get(4622);
			case DataType.Float:
				return StringTable.StringTable.Get(4640);
			case DataType.Text:
			case DataType.BlobText:
				return StringTable.StringTable.Get(4654);
			case DataType.Byte:
			case DataType.Blob:
				return StringTable.StringTable.Get(4668);
			case DataType.String:
				return StringTable.StringTable.Get(4684);
			default:
				return StringTable.StringTable.Get(4684);
			}
		}
		/// <summary>
		/// The Int cast shares entry 5958 with the auto-increment types, and Float shares entry
		/// 4640 with DataType.Float. String and any unlisted cast type get entry 4684.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_SqlFunction_CastType(CastType type)
		{
			string text = StringTable.StringTable.Get(4684);
			switch (type)
			{
			case CastType.String:
				text = StringTable.StringTable.Get(4684);
				break;
			case CastType.Float:
				text = StringTable.StringTable.Get(4640);
				break;
			case CastType.Int:
				text = StringTable.StringTable.Get(5958);
				break;
			}
			return text;
		}
		/// <summary>
		/// When the main table has a command template, its select text is built recursively and
		/// wrapped between entries 870 and 1720, followed by the table's raw name, in place of the
		/// plain table name. Where, group, sort and limit parts that are null add nothing, because
		/// the null-conditional calls return null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_Select(DBIndex ky, Command cmd)
		{
			ColumnNameStyle cmdColumnNameStyle = cmd.GetColumnNameStyle();
			string commandColumnsText = cmd.BuildColumnList(ky, cmdColumnNameStyle);
			string commandTableText = cmd.BuildJoinClause(ky);
			string text;
			if (cmd.GetMainTable().GetCommandTemplate() != null)
			{
				text = $"{StringTable.StringTable.Get(870)}{GetText_Select(ky, cmd.GetMainTable().GetCommandTemplate())}{StringTable.StringTable.Get(1720)}{cmd.GetMainTable().GetRawTableName()}";
			}
			else
			{
				text = cmd.GetTableName();
			}
			return $"{StringTable.StringTable.Get(2090)}{commandColumnsText}{StringTable.StringTable.Get(2108)}{text}{commandTableText}{cmd.WhereBuilder?.GetText(ky, cmdColumnNameStyle)}{cmd.Group?.GetText(ky, cmdColumnNameStyle)}{cmd.Sort?.GetText(ky, cmd)}{cmd.Limit?.GetText(ky)}";
		}
		/// <summary>
		/// Without grouping, the count statement covers the table, joins and where clause. With
		/// grouping, the group text, after removing entry 4812 from it, becomes the column list of
		/// an inner select that carries the group clause. Entry 4834 then closes that select.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_Select_Count(DBIndex ky, Command cmd)
		{
			ColumnNameStyle cmdColumnNameStyle = cmd.GetColumnNameStyle();
			string commandTableText = cmd.BuildJoinClause(ky);
			string text = cmd.GetTableName();
			if (cmd.Group == null)
			{
				return $"{StringTable.StringTable.Get(4704)}{text}{commandTableText}{cmd.WhereBuilder?.GetText(ky, cmdColumnNameStyle)}";
			}
			string text2 = cmd.Group.GetText(ky, cmdColumnNameStyle);
			return $"{StringTable.StringTable.Get(4750)}{text2.Replace(StringTable.StringTable.Get(4812), "")}{StringTable.StringTable.Get(2108)}{text}{commandTableText}{cmd.WhereBuilder?.GetText(ky, cmdColumnNameStyle)}{text2}{StringTable.StringTable.Get(4834)}";
		}
		/// <summary>
		/// Built like GetText_Select, but the column list comes from GetKeyColumnsText and command
		/// templates are not expanded.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_Select_Indexs(DBIndex ky, Command cmd)
		{
			ColumnNameStyle cmdColumnNameStyle = cmd.GetColumnNameStyle();
			string normalIndexText = cmd.GetKeyColumnsText(ky, true);
			string commandTableText = cmd.BuildJoinClause(ky);
			string text = cmd.GetTableName();
			return $"{StringTable.StringTable.Get(2090)}{normalIndexText}{StringTable.StringTable.Get(2108)}{text}{commandTableText}{cmd.WhereBuilder?.GetText(ky, cmdColumnNameStyle)}{cmd.Group?.GetText(ky, cmdColumnNameStyle)}{cmd.Sort?.GetText(ky, cmd)}{cmd.Limit?.GetText(ky)}";
		}
		/// <summary>
		/// TryBuildWhereClause supplies the column list and value list, using QuoteName and
		/// GetValueText. When it fails, the result is an empty string rather than partial SQL.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_Insert(DBIndex ky, Command cmd, bool name)
		{
			if (cmd.TryBuildWhereClause(ky, name, QuoteName, GetValueText, out string column, out string values))
			{
				return $"{StringTable.StringTable.Get(4850)}{cmd.GetMainTable().GetRawTableName()}{StringTable.StringTable.Get(1712)}{column}{StringTable.StringTable.Get(4878)}{values}{StringTable.StringTable.Get(2204)}";
			}
			return string.Empty;
		}
		/// <summary>
		/// Same shape as GetText_Insert with entry 5976 as the prefix, but no trailing entry 2204
		/// is appended.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_InsertIgnore(DBIndex ky, Command cmd, bool name)
		{
			if (cmd.TryBuildWhereClause(ky, name, QuoteName, GetValueText, out string column, out string values))
			{
				return $"{StringTable.StringTable.Get(5976)}{cmd.GetMainTable().GetRawTableName()}{StringTable.StringTable.Get(1712)}{column}{StringTable.StringTable.Get(4878)}{values}";
			}
			return string.Empty;
		}
		/// <summary>
		/// Same shape as GetText_Insert, with entry 6024 as the prefix.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_InsertReplace(DBIndex ky, Command cmd, bool name)
		{
			if (cmd.TryBuildWhereClause(ky, name, QuoteName, GetValueText, out string column, out string values))
			{
				return $"{StringTable.StringTable.Get(6024)}{cmd.GetMainTable().GetRawTableName()}{StringTable.StringTable.Get(1712)}{column}{StringTable.StringTable.Get(4878)}{values}{StringTable.StringTable.Get(2204)}";
			}
			return string.Empty;
		}
		/// <summary>
		/// Builds the same text as GetText_InsertReplace, using entry 6024 as the prefix.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_InsertUpdate(DBIndex ky, Command cmd, bool name)
		{
			if (cmd.TryBuildWhereClause(ky, name, QuoteName, GetValueText, out string column, out string values))
			{
				return $"{StringTable.StringTable.Get(6024)}{cmd.GetMainTable().GetRawTableName()}{StringTable.StringTable.Get(1712)}{column}{StringTable.StringTable.Get(4878)}{values}{StringTable.StringTable.Get(2204)}";
			}
			return string.Empty;
		}
		/// <summary>
		/// Only the first union command supplies the select part; any others are ignored. With no
		/// union commands the result is empty. The column list is built before that check in either
		/// case.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_InsertSelect(DBIndex ky, Command cmd, bool name)
		{
			string commandColumnsText = cmd.BuildColumnList(ky, cmd.GetColumnNameStyle());
			if (0 >= cmd.GetUnionCommands().Length)
			{
				return string.Empty;
			}
			return $"{StringTable.StringTable.Get(4850)}{cmd.GetMainTable().GetRawTableName()}{StringTable.StringTable.Get(1712)}{commandColumnsText}{StringTable.StringTable.Get(5180)}{cmd.GetUnionCommands()[0].GetSqlText(ky)}";
		}
		/// <summary>
		/// The assignment list comes from TryBuildFirstWhereClause, and the where clause always
		/// uses plain column names. When the assignments can't be built, the result is empty.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_Update(DBIndex ky, Command cmd, bool name)
		{
			if (cmd.TryBuildFirstWhereClause(ky, name, QuoteName, GetValueText, out string columnValue))
			{
				return $"{StringTable.StringTable.Get(5188)}{cmd.GetMainTable().GetRawTableName()}{StringTable.StringTable.Get(5126)}{columnValue}{cmd.WhereBuilder?.GetText(ky, ColumnNameStyle.Name)}";
			}
			return string.Empty;
		}
		/// <summary>
		/// With no WhereBuilder the statement has no condition and so covers every row of the
		/// table.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_Delete(DBIndex ky, Command cmd)
		{
			return $"{StringTable.StringTable.Get(4992)}{cmd.GetMainTable().GetRawTableName()}{cmd.WhereBuilder?.GetText(ky, ColumnNameStyle.Name)}";
		}
		/// <summary>
		/// A null table gives the fixed text of entry 6074; otherwise the text is entry 6130
		/// followed by the table's raw name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetText_LastInsertId(Table o)
		{
			if (o == null)
			{
				return StringTable.StringTable.Get(6074);
			}
			return $"{StringTable.StringTable.Get(6130)}{o.GetRawTableName()}";
		}
		/// <summary>
		/// Opens a connection that is not cached, runs the callback and closes it; the using block
		/// disposes it even if the callback throws. GetConnctionText may create the file first. Any
		/// exception is logged and turned into false.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool OpenNewConnection(DBIndex ky, DbConnectionOpenEvent events)
		{
			try
			{
				using (DbConnection obj = new SQLiteConnection(GetConnctionText(ky)))
				{
					obj.Open();
					events(obj);
					obj.Close();
				}
				return true;
			}
			catch (Exception ex)
			{
				AppLoggers.GetPlainLogger().Error(StringTable.StringTable.Get(6198), ex);
				return false;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SqliteManager()
		{
		}
		/// <summary>
		/// Creates the shared cache once, before any instance or static member uses it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static SqliteManager()
		{
			connections = new ConcurrentDictionary<DBIndex, SqliteConnectionSource>();
		}
		/// <summary>
		/// Collects schema rows for GetColumns. ReadColumn appends one MColumn per row, taking six
		/// named fields.
		/// </summary>
		private sealed class ColumnReader
		{
			public List<MColumn> columns;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ColumnReader()
			{
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void ReadColumn(DbDataReader read)
			{
				// The integer and boolean fields go through Convert, so a DBNull there throws. The
				// text fields use ToString, which turns DBNull into an empty string.
				columns.Add(new MColumn
				{
					Cid = Convert.ToInt32(read[StringTable.StringTable.Get(8270)]),
					Name = read[StringTable.StringTable.Get(8258)].ToString(),
					Type = read[StringTable.StringTable.Get(8280)].ToString(),
					NotNull = Convert.ToBoolean(read[StringTable.StringTable.Get(8292)]),
					PK = Convert.ToBoolean(read[StringTable.StringTable.Get(8310)]),
					DafaultValue = read[StringTable.StringTable.Get(8318)].ToString()
				});
			}
		}
		/// <summary>
		/// Collects index rows for GetTableIndexs, keeping only each index's name and uniqueness
		/// flag.
		/// </summary>
		private sealed class IndexReader
		{
			public List<MTableIndex> tableIndex;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public IndexReader()
			{
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void ReadIndex(DbDataReader read)
			{
				tableIndex.Add(new MTableIndex
				{
					Name = read[StringTable.StringTable.Get(8258)].ToString(),
					Unique = Convert.ToBoolean(read[StringTable.StringTable.Get(8342)])
				});
			}
		}
	}
}
