/*
 * Bulk edits are applied here to the product-detail rows of one Huichuan account. Five row-edit
 * helpers each take one read row and an edit model, compute a new value per selected column
 * through WordEditHelper or URLEditHelper, and add each changed value to a ParameterArray passed
 * by ref. They re-validate every changed column into the row's local-status list, add that list as
 * a serialized LocalStatus parameter only when something changed, and return whether the row
 * changed. Small helpers read values back from parameter arrays, merge column lists and build idea
 * inserts that combine the caller's parameters with defaults. AddPara and DeletePara rewrite
 * target URLs chunk by chunk in batches, and the restore method hands chunks to a parallel loop
 * over one shared context.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using SemEditorData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService
namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
  public partial class BSEMSeniorProductDetails
  {
    /// <summary>
    /// Overwrites the selected columns with model.CommonString. For the two looked-up column names,
    /// WordEditCommonHttp derives the new value from the old value and CommonString, and its
    /// NewValue is stored. For every other column, WordEditCommon only decides whether to write,
    /// and CommonString itself is stored. Returns true when at least one column was added, and
    /// false when none was added or an exception was caught.
    /// </summary>
    private static bool UpdateCommonWordEdit(long accountId, string localStatus, DataReaderItem reader, WordCommonEditModel model, ref ParameterArray parameters)
    {
      bool flag2;
      try
      {
        string value = null;
        // localStatus is parsed once per row, and the same list is passed through every
        // ValidColumn merge, so statuses set for earlier columns survive when later columns are
        // validated.
        List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
        bool flag3 = false;
        for (int i = 0; i < model.Columns.Count; i++)
        {
          Column column = model.Columns[i].Column;
          string text = column.Name;
          string key = text.ToLower();
          string key2 = key;
          // The two names come from the string table and are compared with the lowercased column
          // name, so they only match if the looked-up strings are lowercase; a matching column
          // takes the HTTP-aware path, any other column the plain one.
          if (key2 == StringResources.StringLookup.GetMessage(3716) || key2 == StringResources.StringLookup.GetMessage(6238))
          {
            // With IsSkipNull set, a null or empty current value leaves the column untouched;
            // without it, the empty value is still handed to the helper.
            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[text]))
            {
              continue;
            }
            WordEditResult httpResult = WordEditHelper.WordEditCommonHttp((string)reader[text], model.CommonString);
            string text3 = httpResult.NewValue;
            // A failed edit skips the column without adding anything or changing flag3.
            if (!httpResult.Result)
            {
              continue;
            }
            parameters.Add(column, text3, false);
            // ValidColumn's result is merged into the status list under the column's original-case
            // name, replacing the list with the returned one.
            list = ValidCommon.GetLocalStatusModel(SEMSeniorProductDetailsValid.ValidColumn(column, text3, new long?(accountId)), list, text);
            flag3 |= true;
          }
          else if (!model.IsSkipNull || !string.IsNullOrEmpty((string)reader[text]))
          {
            WordEditResult wordEditResult = WordEditHelper.WordEditCommon((string)reader[text], model.CommonString);
            if (wordEditResult.Result)
            {
              parameters.Add(column, model.CommonString, false);
              list = ValidCommon.GetLocalStatusModel(SEMSeniorProductDetailsValid.ValidColumn(column, model.CommonString, new long?(accountId)), list, text);
              flag3 |= true;
            }
          }
        }
        // Both branches return flag3; only the changed case adds the serialized status, so a row
        // with no edited column gets no LocalStatus parameter and callers can skip it on false.
        if (!flag3)
        {
          flag2 = flag3;
        }
        else
        {
          value = MyJson.SerializeObject(list, "");
          parameters.Add(SEMSeniorProductDetailsEditor.LocalStatus, value, false);
          flag2 = flag3;
        }
      }
      catch (Exception ex)
      {
        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
        flag2 = false;
      }
      return flag2;
    }
    /// <summary>
    /// Clears every selected column that currently holds a non-empty value by writing string.Empty,
    /// validating each with a null account id. Columns that are already empty are left alone, so a
    /// row whose selected columns are all empty returns false and gets no status update. There is
    /// no IsSkipNull check here, because empty values are never written.
    /// </summary>
    private static bool ApplyWordDelete(string localStatus, DataReaderItem reader, WordDeleteEditModel model, ref ParameterArray parameters)
    {
      bool flag2;
      try
      {
        string value = null;
        List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
        bool flag3 = false;
        for (int i = 0; i < model.Columns.Count; i++)
        {
          Column column = model.Columns[i].Column;
          string text = column.Name;
          text.ToLower();
          if (!string.IsNullOrEmpty((string)reader[text]))
          {
            parameters.Add(column, string.Empty, false);
            list = ValidCommon.GetLocalStatusModel(SEMSeniorProductDetailsValid.ValidColumn(column, string.Empty, null), list, text);
            flag3 |= true;
          }
        }
        if (!flag3)
        {
          flag2 = flag3;
        }
        else
        {
          value = MyJson.SerializeObject(list, "");
          parameters.Add(SEMSeniorProductDetailsEditor.LocalStatus, value, false);
          flag2 = flag3;
        }
      }
      catch (Exception ex)
      {
        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
        flag2 = false;
      }
      return flag2;
    }
    /// <summary>
    /// Applies the caller's regex with model.ReplaceString to each selected column, using the
    /// HTTP-aware helper for the two looked-up names and the plain helper otherwise. There is no
    /// IsSkipNull check, so null or empty values reach the helpers as well. The same Regex instance
    /// is passed in by the caller, so one compiled pattern serves every row.
    /// </summary>
    private static bool ApplyWordReplace(long accountId, string localStatus, DataReaderItem reader, WordReplaceEditModel model, Regex regex, ref ParameterArray parameters)
    {
      bool flag2;
      try
      {
        string value = null;
        List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
        bool flag3 = false;
        for (int i = 0; i < model.Columns.Count; i++)
        {
          Column column = model.Columns[i].Column;
          string text = column.Name;
          string key = text.ToLower();
          string key2 = key;
          WordEditResult wordEditResult;
          if (key2 == StringResources.StringLookup.GetMessage(3716) || key2 == StringResources.StringLookup.GetMessage(6238))
          {
            wordEditResult = WordEditHelper.WordEditReplaceHttp((string)reader[text], model.ReplaceString, regex);
            if (!wordEditResult.Result)
            {
              continue;
            }
            parameters.Add(column, wordEditResult.NewValue, false);
            list = ValidCommon.GetLocalStatusModel(SEMSeniorProductDetailsValid.ValidColumn(column, wordEditResult.NewValue, new long?(accountId)), list, text);
            flag3 |= true;
          }
          else
          {
            wordEditResult = WordEditHelper.WordEditReplace((string)reader[text], model.ReplaceString, regex);
            if (wordEditResult.Result)
            {
              parameters.Add(column, wordEditResult.NewValue, false);
              list = ValidCommon.GetLocalStatusModel(SEMSeniorProductDetailsValid.ValidColumn(column, wordEditResult.NewValue, new long?(accountId)), list, text);
              flag3 |= true;
            }
          }
        }
        if (!flag3)
        {
          flag2 = flag3;
        }
        else
        {
          value = MyJson.SerializeObject(list, "");
          parameters.Add(SEMSeniorProductDetailsEditor.LocalStatus, value, false);
          flag2 = flag3;
        }
      }
      catch (Exception ex)
      {
        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
        flag2 = false;
      }
      return flag2;
    }
    /// <summary>
    /// Inserts model.InsertString into each selected column, with model.Post handed to the helper
    /// to choose the placement. IsSkipNull is honoured on both paths: the HTTP-aware path nests the
    /// check, while the plain path uses continue. Returns true when at least one column got a new
    /// value.
    /// </summary>
    private static bool ApplyWordInsert(long accountId, string localStatus, DataReaderItem reader, WordInsertEditModel model, ref ParameterArray parameters)
    {
      bool result;
      try
      {
        string value = null;
        List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
        bool flag = false;
        for (int i = 0; i < model.Columns.Count; i++)
        {
          Column column = model.Columns[i].Column;
          string text = column.Name;
          string key = text.ToLower();
          string key2 = key;
          WordEditResult wordEditResult;
          if (key2 == StringResources.StringLookup.GetMessage(3716) || key2 == StringResources.StringLookup.GetMessage(6238))
          {
            if (!model.IsSkipNull || !string.IsNullOrEmpty((string)reader[text]))
            {
              wordEditResult = WordEditHelper.WordEditInsertHttp((string)reader[text], model.InsertString, model.Post);
              if (wordEditResult.Result)
              {
                parameters.Add(column, wordEditResult.NewValue, false);
                list = ValidCommon.GetLocalStatusModel(SEMSeniorProductDetailsValid.ValidColumn(column, wordEditResult.NewValue, new long?(accountId)), list, text);
                flag = true;
              }
            }
          }
          else
          {
            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[text]))
            {
              continue;
            }
            wordEditResult = WordEditHelper.WordEditInsert((string)reader[text], model.InsertString, model.Post);
            if (wordEditResult.Result)
            {
              parameters.Add(column, wordEditResult.NewValue, false);
              list = ValidCommon.GetLocalStatusModel(SEMSeniorProductDetailsValid.ValidColumn(column, wordEditResult.NewValue, new long?(accountId)), list, text);
              flag = true;
            }
          }
        }
        if (!flag)
        {
          result = flag;
        }
        else
        {
          value = MyJson.SerializeObject(list, "");
          parameters.Add(SEMSeniorProductDetailsEditor.LocalStatus, value, false);
          result = flag;
        }
      }
      catch (Exception ex)
      {
        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), ex);
        result = false;
      }
      return result;
    }
    /// <summary>
    /// Unlike the word edits, the single looked-up name here is sent through URLEditHelper.URLEdit,
    /// and every other column through URLEditHttp. A column is written only when the helper
    /// succeeds and its NewValue differs from the stored value.
    /// </summary>
    private static bool ApplyUrlEdit(long accountId, string localStatus, DataReaderItem reader, URLEditModel model, ref ParameterArray parameters)
    {
      bool flag2;
      try
      {
        bool flag3 = false;
        List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
        string value = null;
        foreach (SqlColumn current in model.Columns)
        {
          Column column = current.Column;
          string text = column.Name;
          string key = text.ToLower();
          string key2 = key;
          if (key2 == StringResources.StringLookup.GetMessage(4506))
          {
            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[text]))
            {
              continue;
            }
            URLEditResult uRLEditResult = URLEditHelper.URLEdit((string)reader[text], model);
            // For example, if the helper reports success but returns the stored value unchanged,
            // nothing is written and flag3 stays false, so a successful no-op edit does not count
            // as a change.
            if (uRLEditResult.Result && !uRLEditResult.NewValue.Equals((string)reader[text]))
            {
              flag3 |= true;
              parameters.Add(column, uRLEditResult.NewValue, false);
              list = ValidCommon.GetLocalStatusModel(SEMSeniorProductDetailsValid.ValidColumn(column, uRLEditResult.NewValue, new long?(accountId)), list, text);
            }
          }
          else if (!model.IsSkipNull || !string.IsNullOrEmpty((string)reader[text]))
          {
            URLEditResult uRLEditResult2 = URLEditHelper.URLEditHttp((string)reader[text], model);
            if (uRLEditResult2.Result && !uRLEditResult2.NewValue.Equals((string)reader[text]))
            {
              flag3 |= true;
              parameters.Add(column, uRLEditResult2.NewValue, false);
              list = ValidCommon.GetLocalStatusModel(SEMSeniorProductDetailsValid.ValidColumn(column, uRLEditResult2.NewValue, new long?(accountId)), list, text);
            }
          }
        }
        if (!flag3)
        {
          flag2 = flag3;
        }
        else
        {
          value = MyJson.SerializeObject(list, "");
          parameters.Add(SEMSeniorProductDetailsEditor.LocalStatus, value, false);
          flag2 = flag3;
        }
      }
      catch (Exception ex)
      {
        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex);
        flag2 = false;
      }
      return flag2;
    }
    /// <summary>
    /// Returns the first value of the first parameter accepted by
    /// ColumnFilter.Shared.MatchesLocalStatus, or defaultValue when none matches. The delegate is
    /// created on the first call and cached in ColumnFilter.FilterDelegate, which later calls
    /// reuse. Either of two looked-up marker strings is then mapped to string.Empty, so callers see
    /// an empty string instead of the marker.
    /// </summary>
    private static string GetParameterValue(string defaultValue, ParameterArray parameters)
    {
      string value = defaultValue;
      Parameter parameter = QuaveNor.Extensions.Find<Parameter>(parameters.ToArray(), ColumnFilter.FilterDelegate ?? (ColumnFilter.FilterDelegate = new Func<Parameter, bool>(ColumnFilter.Shared.MatchesLocalStatus)));
      if (parameter != null)
      {
        value = parameter.Values[0].ToString();
      }
      if (value.Equals(StringResources.StringLookup.GetMessage(125974)) || value.Equals(StringResources.StringLookup.GetMessage(125986)))
      {
        value = string.Empty;
      }
      return value;
    }
    /// <summary>
    /// Starts from the entries of LAyvwtArur, then appends each caller column whose name is not yet
    /// present, compared case-insensitively. On a name clash the entry already in the list wins,
    /// and repeats within columns are dropped after their first occurrence. For example, if
    /// LAyvwtArur held IdeaId and columns held ideaid and Title, the result would be IdeaId, Title.
    /// </summary>
    private static List<SqlColumn> MergeColumns(List<SqlColumn> columns)
    {
      List<SqlColumn> list = new List<SqlColumn>();
      list.AddRange(LAyvwtArur);
      using (List<SqlColumn>.Enumerator enumerator = columns.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          SqlColumn item = enumerator.Current;
          if (list.Find((SqlColumn existing) => existing.Column.Name.ToLower().Equals(item.Column.Name.ToLower())) == null)
          {
            list.Add(item);
          }
        }
      }
      return list.Distinct<SqlColumn>().ToList<SqlColumn>();
    }
    /// <summary>
    /// Finds a parameter by column name, ignoring case, and returns its first value as a string, or
    /// defaultValue when no parameter names that column.
    /// </summary>
    private static string FindColumnValue(string defaultValue, ParameterArray parameters, Column aColumn)
    {
      string value = defaultValue;
      Parameter parameter = QuaveNor.Extensions.Find<Parameter>(parameters.ToArray(), (Parameter candidate) => candidate.Column.Name.ToLower().Equals(aColumn.Name.ToLower()));
      if (parameter != null)
      {
        value = parameter.Values[0].ToString();
      }
      return value;
    }
    /// <summary>
    /// Allocates a new id for the index's account, then builds default parameters from the existing
    /// idea under that id. The caller's parameters are kept first, and a default is added only when
    /// its column is missing, so the caller's values override the defaults. The row insert, the tag
    /// insert and the idea-list insert then run immediately, in that order, all sharing addID.
    /// </summary>
    private static void InsertIdeaWithTag(DBIndex index, ParameterArray parameters, long ideaId, string listText, string listValue, string tagText, long createUser, long tagId)
    {
      long addID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Idea);
      Parameter[] collection = EditorQueries.BuildParametersFromIdea(index, ideaId, addID);
      List<Parameter> list = System.Linq.Enumerable.ToList<Parameter>(parameters.ToArray());
      Parameter[] array = collection;
      for (int i = 0; i < array.Length; i++)
      {
        Parameter item = array[i];
        if (list.Find((Parameter existing) => existing.Column.Name.ToLower().Equals(item.Column.Name.ToLower())) == null)
        {
          list.Add(item);
        }
      }
      SEMSeniorProductDetailsEditor.Insert(list.ToArray()).ExecuteNonQuery(index);
      BTag.InsertTag(index, addID, createUser, tagId, ETagType.Add, ELocalMateriayType.SEMSeniorProductDetails, tagText, StringResources.StringLookup.GetMessage(25322));
      BSEMIdeaList.Insert(index, addID, tagId, createUser, listText, listValue, 10119);
    }
    /// <summary>
    /// Performs the same merge as InsertIdeaWithTag, but takes its defaults from the read row and
    /// its new id from accountId. Instead of executing, it appends three commands to commands, in
    /// the order row insert, tag insert and idea-list insert, for the caller to run as one batch.
    /// </summary>
    private static void BuildInsertCommands(long accountId, List<Command> commands, ParameterArray parameters, DataReaderItem reader, string listText, string planText, string tagText)
    {
      long addID = AddMaterialID.GetAddID(accountId, ELocalMateriayType.Idea);
      Parameter[] collection = EditorQueries.BuildEditorInsertParameters(reader, addID, null, null);
      List<Parameter> list = System.Linq.Enumerable.ToList<Parameter>(parameters.ToArray());
      Parameter[] array = collection;
      for (int i = 0; i < array.Length; i++)
      {
        Parameter item = array[i];
        if (list.Find((Parameter existing) => existing.Column.Name.ToLower().Equals(item.Column.Name.ToLower())) == null)
        {
          list.Add(item);
        }
      }
      commands.Add(SEMSeniorProductDetailsEditor.Insert(list.ToArray()));
      commands.Add(EditorQueries.BuildTagInsertFromReader(addID, reader, ETagType.Add, tagText));
      commands.Add(BSEMIdeaList.InsertCommand(addID, reader, listText));
    }
    /// <summary>
    /// When Per.IsOpenDataLink is false for the account, it reports every id as done without
    /// touching the database. Otherwise it reads the rows chunk by chunk, in chunks of
    /// AppConfig.TaskCount, and gives each non-empty target URL the account's formatted parameter
    /// at urlParam.Position. The update commands are queued and executed in batches. It returns the
    /// number of rows handled, the count so far on cancellation, or 0 after a logged exception.
    /// </summary>
    public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
    {
      int result;
      try
      {
        if (!Per.IsOpenDataLink(EPlatform.Huichuan, aAccID))
        {
          result = aIDs.Count;
        }
        else
        {
          List<List<long>> list = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
          int num = 0;
          DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
          foreach (List<long> current in list)
          {
            // Cancellation is checked before each chunk and again before each row; returning from
            // either check skips ExCommand for commands still waiting in list2, although num
            // already includes their rows.
            bool flag = aProgress != null && aProgress.IsCancel;
            bool flag2 = flag;
            if (flag2)
            {
              result = num;
              return result;
            }
            DataReader dataReader = SelectIdeaStatuses(current).ExecuteDataReader(dBIndex);
            List<Command> list2 = new List<Command>();
            foreach (DataReaderItem dataReaderItem2 in dataReader.Read())
            {
              bool flag3 = aProgress != null && aProgress.IsCancel;
              flag2 = flag3;
              if (flag2)
              {
                result = num;
                return result;
              }
              // A row whose target URL is empty keeps value as an empty string, and the update
              // writes that empty string back.
              string value = "";
              if (dataReaderItem2[SEMSeniorProductDetailsEditor.Targeturl].ToString().Length > 0)
              {
                string xlPara = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                value = BTag.AddUrlParam(urlParam.Position, (string)dataReaderItem2[SEMSeniorProductDetailsEditor.Targeturl], xlPara);
              }
              // An EditorTag of 0 is written as 2, and that same value is passed on to IdeaXLPara
              // as the ETagType; any other tag value is kept as it is.
              int num2 = (int)dataReaderItem2[SEMSeniorProductDetailsEditor.EditorTag];
              bool flag4 = num2 == 0;
              if (flag4)
              {
                num2 = 2;
              }
              Command command = SEMSeniorProductDetailsEditor.Update(new Parameter[]
              {
              SEMSeniorProductDetailsEditor.Targeturl == value,
              SEMSeniorProductDetailsEditor.EditorTag == (Value)num2
              });
              command.WhereBuilder = (WhereBuilder)(SEMSeniorProductDetailsEditor.IdeaId == (string)dataReaderItem2[SEMSeniorProductDetailsEditor.IdeaId]);
              long ideaId = (long)dataReaderItem2[SEMSeniorProductDetailsEditor.IdeaId];
              string localStatus = (string)dataReaderItem2[SEMSeniorProductDetailsEditor.LocalStatus];
              // list2 is the batch that ExCommand runs later; the delegate lets IdeaXLPara build
              // tag-insert commands through EditorQueries.BuildTagInsertFromReader.
              BCommandHelper.IdeaXLPara(list2, command, ideaId, dataReaderItem2, (ETagType)num2, localStatus, new Func<long, DataReaderItem, ETagType, string, Command>(EditorQueries.BuildTagInsertFromReader));
              num++;
              // The batch is flushed once it holds more than LargeTaskCount commands, passing half
              // its size as the last argument; for example, a batch of 102 commands passes 51, and
              // clearing it starts the next batch empty.
              bool flag5 = list2.Count > AppConfig.LargeTaskCount;
              flag2 = flag5;
              if (flag2)
              {
                BCommandHelper.ExCommand(dBIndex, list2, aProgress, CommandName, new int?(list2.Count / 2));
                list2.Clear();
              }
            }
            // Whatever is left in the batch after a chunk's rows is executed before the next chunk
            // is read.
            BCommandHelper.ExCommand(dBIndex, list2, aProgress, CommandName, new int?(list2.Count / 2));
          }
          result = num;
        }
      }
      catch (Exception ex)
      {
        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), ex);
        result = 0;
      }
      return result;
    }
    /// <summary>
    /// Follows the same chunking, cancellation and batching as AddPara, but the new target URL
    /// comes from DefaultValueConfig.GetDelNewUrl. It returns aIDs.Count when data linking is off,
    /// the count so far on cancellation, or 0 after a logged exception.
    /// </summary>
    public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
    {
      int result;
      try
      {
        bool flag = !Per.IsOpenDataLink(EPlatform.Huichuan, aAccID);
        bool flag2 = flag;
        if (flag2)
        {
          result = aIDs.Count;
        }
        else
        {
          List<List<long>> list = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
          int completedCount = 0;
          DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
          foreach (List<long> current in list)
          {
            bool flag3 = aProgress != null && aProgress.IsCancel;
            flag2 = flag3;
            if (flag2)
            {
              result = completedCount;
              return result;
            }
            DataReader dataReader = SelectIdeaStatuses(current).ExecuteDataReader(dBIndex);
            List<Command> list2 = new List<Command>();
            foreach (DataReaderItem dataReaderItem2 in dataReader.Read())
            {
              bool flag4 = aProgress != null && aProgress.IsCancel;
              flag2 = flag4;
              if (flag2)
              {
                result = completedCount;
                return result;
              }
              string delNewUrl = DefaultValueConfig.GetDelNewUrl((string)dataReaderItem2[SEMSeniorProductDetailsEditor.Targeturl]);
              // A URL that GetDelNewUrl returns unchanged is counted and skipped without an
              // update; an updated row is counted below.
              bool flag5 = delNewUrl.Equals((string)dataReaderItem2[SEMSeniorProductDetailsEditor.Targeturl]);
              if (flag5)
              {
                Interlocked.Increment(ref completedCount);
              }
              else
              {
                // As in AddPara, an EditorTag of 0 is written as 2 and passed to IdeaXLPara as the
                // tag type.
                int num = (int)dataReaderItem2[SEMSeniorProductDetailsEditor.EditorTag];
                if (num == 0)
                {
                  num = 2;
                }
                Command command = SEMSeniorProductDetailsEditor.Update(new Parameter[]
                {
                SEMSeniorProductDetailsEditor.Targeturl == delNewUrl,
                SEMSeniorProductDetailsEditor.EditorTag == (Value)num
                });
                command.WhereBuilder = (WhereBuilder)(SEMSeniorProductDetailsEditor.IdeaId == (string)dataReaderItem2[SEMSeniorProductDetailsEditor.IdeaId]);
                long ideaId = (long)dataReaderItem2[SEMSeniorProductDetailsEditor.IdeaId];
                string localStatus = (string)dataReaderItem2[SEMSeniorProductDetailsEditor.LocalStatus];
                BCommandHelper.IdeaXLPara(list2, command, ideaId, dataReaderItem2, (ETagType)num, localStatus, new Func<long, DataReaderItem, ETagType, string, Command>(EditorQueries.BuildTagInsertFromReader));
                Interlocked.Increment(ref completedCount);
                // The batch is flushed only in the updating branch, because skipped rows add no
                // commands.
                bool flag12 = list2.Count > AppConfig.LargeTaskCount;
                flag5 = flag12;
                if (flag5)
                {
                  BCommandHelper.ExCommand(dBIndex, list2, aProgress, CommandName, new int?(list2.Count / 2));
                  list2.Clear();
                }
              }
            }
            BCommandHelper.ExCommand(dBIndex, list2, aProgress, CommandName, new int?(list2.Count / 2));
          }
          result = completedCount;
        }
      }
      catch (Exception ex)
      {
        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), ex);
        result = 0;
      }
      return result;
    }
    /// <summary>
    /// A DeleteContext carries the progress, the success count and the database index shared by
    /// every chunk. Cancellation is checked once before any work starts, and chunks of
    /// AppConfig.TaskCount ids are then handed to context.DeleteByIds concurrently, so the same
    /// context is used from several threads at once. The count is read after Parallel.ForEach
    /// returns.
    /// </summary>
    public static int ResotreSEMSeniorProductDetails(long acc, List<long> list, Progress aProgress = null)
    {
      DeleteContext context = new DeleteContext();
      context.aProgress = aProgress;
      context._SuccessCount = 0;
      int result;
      try
      {
        bool isCancel = context.aProgress != null && context.aProgress.IsCancel;
        if (isCancel)
        {
          result = context._SuccessCount;
        }
        else
        {
          // _Index is assigned before the parallel loop starts, so it is already set when any
          // chunk runs.
          context._Index = DBKeyHelper.GetDBIndex(acc);
          Parallel.ForEach<List<long>>(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), new Action<List<long>>(context.DeleteByIds));
          result = context._SuccessCount;
        }
      }
      catch (Exception ex)
      {
        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(140940), ex);
        result = context._SuccessCount;
      }
      return result;
    }
  }
}
