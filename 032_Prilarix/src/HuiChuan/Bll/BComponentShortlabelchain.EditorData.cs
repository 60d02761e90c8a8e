/*
 * Bulk edits, copies and lookups over the ComponentShortlabelchainEditor table, with the database
 * for each call chosen through DBKeyHelper.GetDBIndex. WordEditInsert and UrlEdit share one flow.
 * They merge the requested columns behind FixedColumns, split the ids into sublists and run up to
 * four sublists in parallel. Each sublist reads rows joined to ComponentList, and a row is written
 * back by key when its helper reports a change. PasteFromGrid turns selected columns into
 * delimited text, and UpdataEditor writes one validated value to many ids in batches. Parallel
 * workers share the Progress object, raising its counter with Interlocked and checking IsCancel
 * between steps.
 */
using System.Collections.Generic ;
using System.Linq ;
using ComponentData3 ;
using Diagnostics ;
using Prilarix.Common ;
using Prilarix.Data.V3 ;
using Prilarix.ExControl ;
using Prilarix.ExControl.Controls.ExWordEdit ;
using Prilarix.HuiChuan.Common ;
using Prilarix.HuiChuan.Model ;
using Prilarix.HuiChuan.Valid ;
using QuaveNor ;
using QuaveNor.Ellanix ;
using System ;
using System.Runtime.CompilerServices ;
using System.Text ;
using System.Text.RegularExpressions ;
using System.Threading ;
using System.Threading.Tasks ;
using static Prilarix.Data.V3.HuiChuan ;
using DBKeyHelper = Prilarix.HuiChuan.Helper.DBKeyHelper;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using ComponentShortlabelchainValid = Prilarix.LanmeNia.Valid.ComponentShortlabelchainValid;

namespace Prilarix.HuiChuan.Bll;

   public partial class BComponentShortlabelchain
   {

      /// <summary>
      /// 词组插入
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static void  WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
      {
         try
         {
            // aEditMode must be a WordInsertEditModel; any other type gives null here, so reading
            // Columns below throws and the catch at the end logs it without editing anything.
            WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel ;
            // The property pattern is false for a null aProgress, so a null progress never stops
            // the method here.
            if (aProgress is {IsCancel: true}) return ;

            // FixedColumns always come first, so positions 0 and 1 read at the row helper call are
            // the first two FixedColumns entries, cast to long and string.
            List<SqlColumn> _Columns = DistinctColumns(wordInsertEditModel.Columns) ;
            DBIndex _Index = DBKeyHelper.GetDBIndex(acc) ;
            // Each sublist produced from Ids becomes one query, so the database sees a few large
            // filters rather than one per id.
            var Tasks = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount) ;
            // At most four sublists run at once; each worker builds its own Command, while _Index,
            // _Columns and the model are only read and aProgress is shared.
            Parallel.ForEach(Tasks, new ParallelOptions {MaxDegreeOfParallelism = 4}, b =>
                                                                                         {
                                                                                            if (aProgress is {IsCancel: true})
                                                                                               return ;


                                                                                            // The inner join with ComponentList means an id with
                                                                                            // no ComponentList row returns nothing and is
                                                                                            // silently left unedited.
                                                                                            Command command = ComponentShortlabelchainEditor.Select(_Columns.ToArray()) ;
                                                                                            command.InnerJoin(ComponentList, new ColumnPair(ComponentShortlabelchainEditor.ComponentID, ComponentList.ComponentId)) ;
                                                                                            command.WhereBuilder =
                                                                                               (ComponentShortlabelchainEditor.ComponentID == b.ToArray()) ;
                                                                                            foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                                                                                            {
                                                                                               // break only stops this worker's reader; the other
                                                                                               // workers notice cancellation at their own checks.
                                                                                               if (aProgress is {IsCancel: true})
                                                                                               {
                                                                                                  break ;
                                                                                               }

                                                                                               ParameterArray para = new ParameterArray() ;
                                                                                               // InsertWordsInRow fills para through ref and
                                                                                               // decides by its return value whether anything is
                                                                                               // written; on false the row is skipped and progress
                                                                                               // is not advanced, so progress counts updated rows
                                                                                               // only.
                                                                                               if (InsertWordsInRow((long) item[0], (string) item[1], item, wordInsertEditModel, ref para))
                                                                                               {
                                                                                                  // The row is released once the helper has copied
                                                                                                  // what it needs into para, since the update below
                                                                                                  // uses para alone.
                                                                                                  item.Dispose() ;

                                                                                                  // Workers add to the same counter concurrently,
                                                                                                  // which is why the increment is atomic.
                                                                                                  Interlocked.Add(ref aProgress.CurrentProgress, 1) ;
                                                                                                  ComponentShortlabelchainEditor.UpdateByKey(_Index, para) ;
                                                                                               }

                                                                                            }

                                                                                         }) ;

         }
         catch (Exception ex)
         {
            // Exceptions thrown inside workers arrive here wrapped by Parallel.ForEach; rows
            // already updated stay written because each row is saved on its own.
            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex) ;
         }
      }






      /// <summary>
      /// 词阶Url编辑
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static void  UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
      {
         try
         {
            // Unlike WordEditInsert, the model arrives already typed, so there is no cast that can
            // yield null.
            if (aProgress is {IsCancel: true}) return ;

            List<SqlColumn> _Columns = DistinctColumns(aModel.Columns) ;

            DBIndex _Index = DBKeyHelper.GetDBIndex(acc) ;
            var Tasks = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount) ;

            // Same parallel, per-sublist flow as WordEditInsert, with EditUrlsInRow deciding per
            // row whether para holds a change to save.
            Parallel.ForEach(Tasks, new ParallelOptions {MaxDegreeOfParallelism = 4}, b =>
                                                                                         {
                                                                                            if (aProgress is {IsCancel: true})
                                                                                               return ;

                                                                                            Command command = ComponentShortlabelchainEditor.Select(_Columns.ToArray()) ;
                                                                                            command.InnerJoin(ComponentList, new ColumnPair(ComponentShortlabelchainEditor.ComponentID, ComponentList.ComponentId)) ;
                                                                                            command.WhereBuilder =
                                                                                               (ComponentShortlabelchainEditor.ComponentID == b.ToArray()) ;
                                                                                            foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                                                                                            {
                                                                                               if (aProgress is {IsCancel: true})
                                                                                               {
                                                                                                  break ;
                                                                                               }

                                                                                               ParameterArray para = new ParameterArray() ;
                                                                                               // Rows for which EditUrlsInRow returns false are
                                                                                               // neither saved nor counted in progress.
                                                                                               if (EditUrlsInRow((long) item[0], (string) item[1], item, aModel, ref para))
                                                                                               {
                                                                                                  item.Dispose() ;

                                                                                                  Interlocked.Add(ref aProgress.CurrentProgress, 1) ;
                                                                                                  ComponentShortlabelchainEditor.UpdateByKey(_Index, para) ;
                                                                                               }

                                                                                            }
                                                                                         }) ;

         }
         catch (Exception ex)
         {
            // Any failure in a worker ends the whole edit here, keeping rows saved before it.
            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex) ;
         }
      }




      /// <summary>
      /// Builds the select list with FixedColumns first and the caller's columns after them in
      /// their given order, skipping any column already present by Equals; for FixedColumns [A,B]
      /// and request [B,C,C], the loop yields [A,B,C].
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] private static List<SqlColumn> DistinctColumns(List<SqlColumn> aColumns)
      {
         List<SqlColumn> columns = new List<SqlColumn>() ;
         columns.AddRange(FixedColumns) ;
         foreach (SqlColumn item in aColumns)
         {
            if (columns.Find(c => c.Equals(item)) == null)
            {
               columns.Add(item) ;
            }
         }

         // Distinct also removes repeats that exist inside FixedColumns itself, which the loop
         // above never checks.
         return columns.Distinct().ToList() ;
      }

      /// <summary>
      /// Returns the first value of the parameter named like aColumn, as text, and falls back to
      /// aValue when no such parameter is in aParas; with a parameter Price holding 5, column Price
      /// gives "5".
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] private static string GetParameterValue(string aValue, ParameterArray aParas, Column aColumn)
      {
         string _Value = aValue ;
         Parameter para = QuaveNor.Extensions.Find(aParas.ToArray(), p => p.Name == aColumn.Name) ;
         if (para != null)
         {
            _Value = para.Values[0].ToString() ;
         }

         return _Value ;
      }


      /// <summary>
      /// 拷贝
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static void  PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
      {
         try
         {
            // Keys are account ids used to pick each database, and each value lists the component
            // ids to copy from it.
            List<long> list_dbIndex = aDic.Keys.ToList() ;
            // curValue keeps counting across all accounts, so the progress value is the total
            // number of rows written so far.
            int curValue = 0 ;
            for (int i = 0 ; i<list_dbIndex.Count ; i++)
            {
               long           dbIndex = list_dbIndex[i] ;
               DBIndex        _Index  = DBKeyHelper.GetDBIndex(dbIndex) ;
               var            l_Ids    = aDic[dbIndex] ;
               Command command = ComponentShortlabelchainEditor.Select(sqlColumns.ToArray()) ;
               command.InnerJoin(ComponentList, new ColumnPair(ComponentShortlabelchainEditor.ComponentID, ComponentList.ComponentId)) ;
               // The extra inner join with Account drops rows whose component has no account row,
               // on top of the ComponentList join.
               command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(ComponentList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId)) ;
               command.WhereBuilder = (ComponentShortlabelchainEditor.ComponentID == l_Ids.ToArray()) ;
               DataReader Reader = command.ExecuteDataReader(_Index) ;
               foreach (DataReaderItem item in Reader.Read())
               {
                  // With a null aProgress there is neither progress reporting nor any way to
                  // cancel.
                  if (aProgress!=null)
                  {
                     if (aProgress.IsCancel)
                     {
                        // Cancelling returns at once and leaves the rows already appended in
                        // _Builder.
                        return ;
                     }
                     Interlocked.Increment(ref curValue) ;
                     aProgress.SetValue(curValue) ;
                  }
                  // Every column, including the last, is followed by spltChar; columns [X,Y] with
                  // ',' give "x,y," and then a line break.
                  foreach (SqlColumn item2 in sqlColumns)
                  {
                     _Builder.Append(GetColumnText(item2, item)) ;
                     _Builder.Append(spltChar) ;
                  }
                  _Builder.AppendLine() ;
               }
            }
         }
         catch (Exception ex)
         {
            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125994), ex) ;
         }
      }


      [MethodImpl(MethodImplOptions.NoInlining)] public static object GetComponentShortlabelchain(long accId, long groupId, SqlColumn column)
      {
         // An account id of 0 returns null without touching any database.
         if (accId == 0) return null ;
         DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId) ;
         Command command = ComponentShortlabelchainEditor.Select(column) ;
         command.WhereBuilder = (ComponentShortlabelchainEditor.ComponentID == groupId) ;
         object obj = command.ExecuteScalar(dBIndex) ;
         // DBNull is mapped to null so callers only need one check for a missing value.
         if (obj is DBNull) return null ;
         return obj ;
      }


      /// <summary>
      /// No filter is set, so every row of the table in that account's database is read.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static DataReader Select(long accId, params SqlColumn[] groupColumns)
      {
         DBIndex        db      = DBKeyHelper.GetDBIndex(accId) ;
         Command command = ComponentShortlabelchainEditor.Select(groupColumns) ;
         return command.ExecuteDataReader(db) ;
      }

      /// <summary>
      /// Builds the same unfiltered query as the Select overload above and returns its reader.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
      {
         DBIndex        db      = DBKeyHelper.GetDBIndex(accId) ;
         Command command = ComponentShortlabelchainEditor.Select(groupColumns) ;
         DataReader DataReader = command.ExecuteDataReader(db) ;
         return DataReader ;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
      {
         DBIndex db = DBKeyHelper.GetDBIndex(accId) ;

         Command command = ComponentShortlabelchainEditor.Select(columns) ;
         command.WhereBuilder = (ComponentShortlabelchainEditor.ComponentID == groupId) ;
         DataReader dataReader = command.ExecuteDataReader(db) ;
         // A null reader or one with no rows gives null; otherwise only the first row for groupId
         // is returned.
         if (dataReader is {Count: > 0}) return dataReader.Read().FirstOrDefault() ;

         return null ;
      }


      [MethodImpl(MethodImplOptions.NoInlining)] public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
      {
         DBIndex _index = DBKeyHelper.GetDBIndex(accId) ;

         // The selected columns are whatever ExportColumn currently holds.
         Command command = ComponentShortlabelchainEditor.Select(ExportColumn.Values.ToArray()) ;

         command.WhereBuilder = (ComponentShortlabelchainEditor.ComponentID == groupid) ;
         DataReader dataReader  = command.ExecuteDataReader(_index) ;
         return dataReader.Read() ;
      }

      /// <summary>
      /// Returns the first row read, or null when the reader is null or yields nothing; unlike the
      /// Select overload it does not check Count first.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
      {
         DBIndex _index = DBKeyHelper.GetDBIndex(accId) ;

         Command command = ComponentShortlabelchainEditor.Select(aColumn) ;

         command.WhereBuilder = (ComponentShortlabelchainEditor.ComponentID == groupid) ;
         DataReader dataReader  = command.ExecuteDataReader(_index) ;
         if (dataReader != null)
         {
            foreach (DataReaderItem item in dataReader.Read())
            {

               return item ;
            }
         }

         return null ;
      }



      [MethodImpl(MethodImplOptions.NoInlining)] public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
      {
         // A missing or empty key list returns null before any query is built.
         if (searchKey.keys == null || searchKey.keys.Count <= 0) return null ;
         // Both dates are turned into day numbers by DateTimeHelper.GetDay, and both bounds are
         // inclusive below.
         int _BeginDay = DateTimeHelper.GetDay(beginDate) ;
         int _EndDay   = DateTimeHelper.GetDay(endDate) ;

         List<Value> aValues = new List<Value>() ;
         // Each id is turned into a Value so the ids can be passed to the filter as one array.
         foreach (long item in searchKey.keys)
         {
            aValues.Add(item) ;
         }


         Command command = ComponentList.Select(columns) ;
         command.WhereBuilder = ComponentList.ComponentId == aValues.ToArray() &
                                ComponentReport.Day >= _BeginDay &
                                ComponentReport.Day <= _EndDay ;
         // The database comes from searchKey.accId, not from any of the component ids.
         return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId)) ;
      }
      /// <summary>
      /// The caller's columns come first and ComponentID, LocalStatus and EditorTag are always
      /// appended after them, so those three sit at the end of each row.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] private static Command BuildSelectCommand(List<long> aId, params Column[] aColumn)
      {
         List<SqlColumn> aSqlColumn = new List<SqlColumn>() ;
         foreach (Column item in aColumn)
         {
            aSqlColumn.Add(item) ;
         }

         aSqlColumn.Add(ComponentShortlabelchainEditor.ComponentID) ;
         aSqlColumn.Add(ComponentShortlabelchainEditor.LocalStatus) ;
         aSqlColumn.Add(ComponentShortlabelchainEditor.EditorTag) ;

         Command command = ComponentShortlabelchainEditor.Select(aSqlColumn.ToArray()) ;
         // A null or empty id list leaves the command without a filter, selecting every row.
         if (aId != null && aId.Count > 0)
         {
            command.WhereBuilder = (ComponentShortlabelchainEditor.ComponentID == aId.ToArray()) ;
         }

         return command ;
      }

      /// <summary>
      /// Returns true only when every matched row in every listed account has EditorTag equal to 1;
      /// a null dictionary gives false and an empty one gives true.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static bool GetComponentShortlabelchainObj(Dictionary<long,List<long>> _ids)
      {
         try
         {
            if (_ids == null) return false ;
            foreach (var item in _ids.Keys)
            {
               DBIndex db = DBKeyHelper.GetDBIndex(item) ;
               Command command = ComponentShortlabelchainEditor.Select() ;
               command.WhereBuilder = (ComponentShortlabelchainEditor.ComponentID == _ids[item].ToArray()) ;
               DataReader dataReader = command.ExecuteDataReader(db) ;

               // First throws when an account has no matching rows, which the catch turns into a
               // false result.
               int editortag = (int) dataReader.Read().First()[ComponentShortlabelchainEditor.EditorTag] ;

               foreach (var items in dataReader.Read())
               {
                  if (1 != (int) items[ComponentShortlabelchainEditor.EditorTag])
                  {
                     return false ;
                  }
               }
            }
            // Reached only after all accounts have been checked without finding a row whose tag
            // differs from 1.
            return true ;

         } catch (Exception e)
         {
            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(132156), e);
            return false ;
         }


      }
      /// <summary>
      /// 修改数据
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
      {
         try
         {
            if (aProgress is {IsCancel: true}) return 0 ;

            // The value is validated once, and the same result is passed to every batch.
            Valid             _Valid                                          = ComponentShortlabelchainValid.ValidColumn(aColumn, aValue) ;
            DBIndex        _Index                                          = DBKeyHelper.GetDBIndex(accId) ;
            // Ids are split so each batch is written with one BatchModifyValue call.
            List<List<long>> _ids                                          = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount) ;
            int              successCount                                   = 0 ;
            Parallel.ForEach(_ids, _idsItem =>
                                   {
                                      // The parameters come from GetUpdataLocalstatus, built from
                                      // the batch, the validation result and the LocalStatus and
                                      // EditorTag columns, with the edited column and value added
                                      // at the end.
                                      Parameter[] para = ComponentLib.
                                                                      GetUpdataLocalstatus(_Index, ComponentShortlabelchainEditor, _idsItem, _Valid, ComponentShortlabelchainEditor.LocalStatus, ComponentShortlabelchainEditor.EditorTag.Name).
                                                                      Add(aColumn, aValue) ;
                                      ComponentLib.BatchModifyValue(ComponentShortlabelchainEditor, _Index, para, _idsItem) ;
                                      // successCount grows by the number of ids submitted in each
                                      // batch, not by rows the database reports as changed.
                                      Interlocked.Add(ref successCount, _idsItem.Count) ;
                                   }) ;

            // Cancellation is checked only before and after the parallel loop, so a cancel during
            // it still lets every batch run and then returns 0.
            if (aProgress is {IsCancel: true}) return 0 ;
            return successCount ;
         }
         catch (Exception ex)
         {

            // Any failure, including one wrapped from a parallel batch, returns 0 even though
            // earlier batches may already be written.
            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex) ;
            return 0 ;
         }
      }
   }
