/*
 * Deletes rows by id from nine report tables, with one public method per table and the same steps
 * in each. A method takes an auth object and any number of Int64 ids, compares the ids with that
 * table's Id column to form a condition, builds a Delete for the table with it, and runs it as a
 * non-query on the database index that GetDbIndex returns for the auth. The methods share no state
 * beyond GetDbIndex and can be called in any order. Each returns 1 whether or not any rows were
 * removed.
 */
using System;
namespace Prilarix.BllSEM
{
  public partial class DataMethods
  {
    /// <summary>
    /// If a caller passes null in place of an array, datas is null and datas.Length throws a
    /// NullReferenceException before any query is built. A call with no ids gives an empty array
    /// instead.
    /// </summary>
    public int DeleteFengwuGuidesEvent(QuaveNor.Auth auth, params System.Int64[] datas)
    {
      // Whenever a delete runs, this builder is first replaced by the Id comparison below, so the
      // empty one never reaches Delete.
      Prilarix.Data.V3.WhereBuilder whereBuilder1 = new Prilarix.Data.V3.WhereBuilder();
      // When no ids are given, no delete is issued and the method returns at once.
      if (datas.Length != 0)
        whereBuilder1 = (Prilarix.Data.V3.WhereBuilder) (Prilarix.Data.V3.ReportTables.FengwuGuides.Id == datas);
      else
        return 1;
      ((Prilarix.Data.V3.Table) Prilarix.Data.V3.ReportTables.FengwuGuides).Delete(whereBuilder1).ExecuteNonQuery(this.GetDbIndex(auth));
      // The count from ExecuteNonQuery is discarded, so callers cannot tell how many rows matched.
      // Any exception from the query is not caught here and reaches the caller.
      return 1;
    }

    /// <summary>
    /// Same steps as the guides delete, applied to FengwuLists. Ids that match no row delete
    /// nothing, and the method still returns 1.
    /// </summary>
    public int DeleteFengwuListsEvent(QuaveNor.Auth auth, params System.Int64[] datas)
    {
      Prilarix.Data.V3.WhereBuilder whereBuilder1 = new Prilarix.Data.V3.WhereBuilder();
      if (datas.Length != 0)
        whereBuilder1 = (Prilarix.Data.V3.WhereBuilder) (Prilarix.Data.V3.ReportTables.FengwuLists.Id == datas);
      else
        return 1;
      ((Prilarix.Data.V3.Table) Prilarix.Data.V3.ReportTables.FengwuLists).Delete(whereBuilder1).ExecuteNonQuery(this.GetDbIndex(auth));
      return 1;
    }

    /// <summary>
    /// This method issues a delete only on FengwuLinks. Rows in FengwuSublinks are removed through
    /// DeleteSubLinkEvent.
    /// </summary>
    public int DeleteFengwuLinksEvent(QuaveNor.Auth auth, params System.Int64[] datas)
    {
      Prilarix.Data.V3.WhereBuilder whereBuilder1 = new Prilarix.Data.V3.WhereBuilder();
      if (datas.Length != 0)
        whereBuilder1 = (Prilarix.Data.V3.WhereBuilder) (Prilarix.Data.V3.ReportTables.FengwuLinks.Id == datas);
      else
        return 1;
      ((Prilarix.Data.V3.Table) Prilarix.Data.V3.ReportTables.FengwuLinks).Delete(whereBuilder1).ExecuteNonQuery(this.GetDbIndex(auth));
      return 1;
    }

    /// <summary>
    /// The method name says SubLink, but the table it deletes from is FengwuSublinks.
    /// </summary>
    public int DeleteSubLinkEvent(QuaveNor.Auth auth, params System.Int64[] datas)
    {
      Prilarix.Data.V3.WhereBuilder whereBuilder1 = new Prilarix.Data.V3.WhereBuilder();
      if (datas.Length != 0)
        whereBuilder1 = (Prilarix.Data.V3.WhereBuilder) (Prilarix.Data.V3.ReportTables.FengwuSublinks.Id == datas);
      else
        return 1;
      ((Prilarix.Data.V3.Table) Prilarix.Data.V3.ReportTables.FengwuSublinks).Delete(whereBuilder1).ExecuteNonQuery(this.GetDbIndex(auth));
      return 1;
    }

    /// <summary>
    /// Deletes from FengwuShortGuides, a different table from FengwuGuides, so the same id values
    /// can be passed here without touching that table.
    /// </summary>
    public int DeleteShortGuidesEvent(QuaveNor.Auth auth, params System.Int64[] datas)
    {
      Prilarix.Data.V3.WhereBuilder whereBuilder1 = new Prilarix.Data.V3.WhereBuilder();
      if (datas.Length != 0)
        whereBuilder1 = (Prilarix.Data.V3.WhereBuilder) (Prilarix.Data.V3.ReportTables.FengwuShortGuides.Id == datas);
      else
        return 1;
      ((Prilarix.Data.V3.Table) Prilarix.Data.V3.ReportTables.FengwuShortGuides).Delete(whereBuilder1).ExecuteNonQuery(this.GetDbIndex(auth));
      return 1;
    }

    /// <summary>
    /// Each method from here on issues its delete only on a _Mobile table, which is a separate
    /// table from the one with the same base name above.
    /// </summary>
    public int DeleteFengwuWindowMobileEvent(QuaveNor.Auth auth, params System.Int64[] datas)
    {
      Prilarix.Data.V3.WhereBuilder whereBuilder1 = new Prilarix.Data.V3.WhereBuilder();
      if (datas.Length != 0)
        whereBuilder1 = (Prilarix.Data.V3.WhereBuilder) (Prilarix.Data.V3.ReportTables.FengwuWindow_Mobile.Id == datas);
      else
        return 1;
      ((Prilarix.Data.V3.Table) Prilarix.Data.V3.ReportTables.FengwuWindow_Mobile).Delete(whereBuilder1).ExecuteNonQuery(this.GetDbIndex(auth));
      return 1;
    }

    public int DeleteFengwuGuidesMobileEvent(QuaveNor.Auth auth, params System.Int64[] datas)
    {
      Prilarix.Data.V3.WhereBuilder whereBuilder1 = new Prilarix.Data.V3.WhereBuilder();
      if (datas.Length != 0)
        whereBuilder1 = (Prilarix.Data.V3.WhereBuilder) (Prilarix.Data.V3.ReportTables.FengwuGuides_Mobile.Id == datas);
      else
        return 1;
      ((Prilarix.Data.V3.Table) Prilarix.Data.V3.ReportTables.FengwuGuides_Mobile).Delete(whereBuilder1).ExecuteNonQuery(this.GetDbIndex(auth));
      return 1;
    }

    public int DeleteFengwuLinksMobileEvent(QuaveNor.Auth auth, params System.Int64[] datas)
    {
      Prilarix.Data.V3.WhereBuilder whereBuilder1 = new Prilarix.Data.V3.WhereBuilder();
      if (datas.Length != 0)
        whereBuilder1 = (Prilarix.Data.V3.WhereBuilder) (Prilarix.Data.V3.ReportTables.FengwuLinks_Mobile.Id == datas);
      else
        return 1;
      ((Prilarix.Data.V3.Table) Prilarix.Data.V3.ReportTables.FengwuLinks_Mobile).Delete(whereBuilder1).ExecuteNonQuery(this.GetDbIndex(auth));
      return 1;
    }

    /// <summary>
    /// Mobile counterpart of DeleteSubLinkEvent. It works on FengwuSublinks_Mobile and returns 1
    /// for empty and non-empty id lists alike.
    /// </summary>
    public int DeleteSubLinkMobileEvent(QuaveNor.Auth auth, params System.Int64[] datas)
    {
      Prilarix.Data.V3.WhereBuilder whereBuilder1 = new Prilarix.Data.V3.WhereBuilder();
      if (datas.Length != 0)
        whereBuilder1 = (Prilarix.Data.V3.WhereBuilder) (Prilarix.Data.V3.ReportTables.FengwuSublinks_Mobile.Id == datas);
      else
        return 1;
      ((Prilarix.Data.V3.Table) Prilarix.Data.V3.ReportTables.FengwuSublinks_Mobile).Delete(whereBuilder1).ExecuteNonQuery(this.GetDbIndex(auth));
      return 1;
    }
  }
}
