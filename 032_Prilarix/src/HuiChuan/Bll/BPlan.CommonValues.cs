/*
 * Gathers plan data so that several ad plans can be shown or edited together. It finds a plan row
 * by name within a group, writes plan rows out as delimited text, and reduces many plan rows to
 * the values they all share: common column values, region targeting, and negative word lists.
 * Queries go to the database that DBKeyHelper.GetDBIndex picks for the account or key, and several
 * methods split plan ids into chunks of AppConfig.TaskCount. The merge helpers take a caller-owned
 * accumulator by ref. The first row seeds it, and later rows keep a field only while it still
 * matches, with null meaning the plans differ. Their return value lets the caller stop reading
 * rows early.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Threading;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Bll
{
  using HuiChuan = Prilarix.Data.V3.HuiChuan;

  public partial class BPlan
  {
    /// <summary>
    /// Returns the first plan with this name in the group, or null when the query yields no reader
    /// or no rows. The group must have no delivery mode, Search or SearchContain. Any extraColumns
    /// are selected after the four fixed columns, so the caller can read them from the same row.
    /// </summary>
    internal static DataReaderItem? FindPlanRow(DBIndex dbIndex, long groupId, string planName, List<SqlColumn> extraColumns = null)
    {
      List<SqlColumn> sqlColumnList = new List<SqlColumn>()
      {
        (SqlColumn) HuiChuan.PlanEditor.PlanId,
        (SqlColumn) HuiChuan.PlanEditor.LocalStatus,
        (SqlColumn) HuiChuan.PlanEditor.EditorTag,
        (SqlColumn) HuiChuan.GroupEditor.DeliveryMode
      };
      if (extraColumns != null)
        sqlColumnList.AddRange(extraColumns);
      Command command = HuiChuan.PlanEditor.Select(sqlColumnList.ToArray());
      command.WhereBuilder = HuiChuan.PlanEditor.PlanName == (Value) planName;
      // A group with a null DeliveryMode still matches, so plans in groups with no mode set are
      // not filtered out.
      command.WhereBuilder.And(HuiChuan.GroupEditor.DeliveryMode == new Value(null) | HuiChuan.GroupEditor.DeliveryMode == (Value) (int) EDeliveryMode.Search | HuiChuan.GroupEditor.DeliveryMode == (Value) (int) EDeliveryMode.SearchContain);
      command.WhereBuilder.And(HuiChuan.PlanList.GroupId == (Value) groupId);
      command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId));
      command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupEditor.GroupId));
      DataReader dataReader = command.ExecuteDataReader(dbIndex);
      // Only the first row is used. If several plans in the group share the name, which one comes
      // back depends on the database's row order.
      return dataReader == null || dataReader.Count == 0 ? new DataReaderItem?() : new DataReaderItem?(dataReader.Read().First<DataReaderItem>());
    }

    /// <summary>
    /// Appends one text line per plan row to _Builder, with the values of sqlColumns in the given
    /// order. Each value is followed by spltChar, so every line ends with a trailing separator.
    /// Each key of aDic picks a database, and its list holds the plan ids to read there.
    /// </summary>
    public static void PasteFromGrid(
      Progress aProgress,
      Dictionary<long, List<long>> aDic,
      List<SqlColumn> sqlColumns,
      char spltChar,
      ref StringBuilder _Builder)
    {
      try
      {
        // The progress counter runs across all keys, so it counts rows in total rather than
        // restarting for each database.
        List<long> list1 = aDic.Keys.ToList<long>();
        int num = 0;
        for (int index = 0; index < list1.Count; ++index)
        {
          long key = list1[index];
          DBIndex aDBIndex = DBKeyHelper.GetDBIndex(key);
          List<long> list2 = aDic[key];
          Command command = HuiChuan.PlanList.Select(sqlColumns.ToArray());
          // These are inner joins, so a plan with no bid type row or no objective row is left out
          // of the output.
          command.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
          command.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
          command.InnerJoin(HuiChuan.PlanEditorObjective, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId));
          command.WhereBuilder = HuiChuan.PlanEditor.PlanId == list2.ToArray();
          DataReader dataReader = command.ExecuteDataReader(aDBIndex);
          foreach (DataReaderItem dataReaderItem in dataReader.Read())
          {
            if (aProgress != null)
            {
              // Returns at once on cancel. Lines already appended stay in _Builder.
              if (aProgress.IsCancel)
                return;
              Interlocked.Increment(ref num);
              aProgress.SetValue(num);
            }
            foreach (SqlColumn sqlColumn in sqlColumns)
            {
              _Builder.Append(BPlan.FormatColumnValue(sqlColumn, dataReaderItem));
              _Builder.Append(spltChar);
            }
            _Builder.AppendLine();
          }
        }
      }
      catch (Exception ex)
      {
        // Errors are only logged. The caller gets whatever text was built before the failure and
        // no sign that it failed.
        AppLogger.Logger.Error("PasteFromGrid", ex);
      }
    }

    /// <summary>
    /// Fills aDic with the values shared by every plan in aPlanID. Returns false on error, or as
    /// soon as one row leaves every common column differing, since later rows can no longer change
    /// that. It returns true after all rows are merged.
    /// </summary>
    public static bool GetPlanCommonValue(
      long aAccId,
      List<long> aPlanID,
      ref Dictionary<Column, object> aDic)
    {
      try
      {
        DBIndex index = DBKeyHelper.GetDBIndex(aAccId);
        List<List<long>> listList = ListSplitHelper<long>.SplitByCount(aPlanID, AppConfig.TaskCount);
        // Left joins keep a plan in the result even when it has no bid type or objective row;
        // those columns then read as empty.
        Command command = HuiChuan.PlanEditor.Select(BPlan.CommonValueColumns.Select(c => (SqlColumn)c).ToArray());
        command.LeftJoin(HuiChuan.PlanEditor, HuiChuan.PlanEditorBidType, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
        command.LeftJoin(HuiChuan.PlanEditor, HuiChuan.PlanEditorObjective, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId));
        foreach (List<long> valueList in listList)
        {
          // The command is reused for each chunk; only its WHERE clause is replaced. Each query
          // therefore covers at most TaskCount plan ids.
          command.WhereBuilder = HuiChuan.PlanEditor.PlanId == valueList?.ToArray();
          foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(index).Read())
          {
            if (BPlan.MergeRowCommonValues(dataReaderItem, ref aDic))
              return false;
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        AppLogger.Logger.Error(nameof(GetPlanCommonValue), ex);
        return false;
      }
    }

    /// <summary>
    /// Merges one plan row into commonValues. A column's first value seeds the entry; a later
    /// differing value sets it to null for good. num counts the columns that are null after this
    /// row, and the method returns true when that equals the number of common columns, meaning
    /// nothing is shared any more.
    /// </summary>
    private static bool MergeRowCommonValues(DataReaderItem planRow, ref Dictionary<Column, object> commonValues)
    {
      try
      {
        int num = 0;
        foreach (Column key in BPlan.CommonValueColumns)
        {
          object obj = planRow[key].Value;
          // Targetings is compared only by the AutoTargeting flag of the first targeting entry,
          // read as false when missing. An empty or unparseable list marks the column as differing
          // without adding to num.
          if (key.Name.Equals(HuiChuan.PlanEditor.Targetings.Name))
          {
            List<Targeting> targetingList = MyJson.Deserialize<List<Targeting>>((string) planRow[key], new List<Targeting>());
            if (targetingList == null || targetingList.Count == 0)
            {
              commonValues[key] = null;
              continue;
            }
            obj = targetingList[0].AutoTargeting.GetValueOrDefault();
          }
          if (!commonValues.ContainsKey(key))
          {
            commonValues[key] = BTag.Convert(key.Type, obj);
            // On the first row, a deep bid of zero or less is stored as null. Every later row then
            // treats DeepBid as already differing.
            if (key.Name.Equals(HuiChuan.PlanEditorBidType.DeepBid.Name) && MyConvert.ToDouble(obj, 0.0) <= 0.0)
              commonValues[key] = null;
            // PackageKey is stored as a bool that is true when there is no package (key 0 or
            // less). Rows are compared on that flag, not on the key itself: keys 5 and 7 both give
            // false and so count as equal.
            if (key.Name.Equals(HuiChuan.PlanEditorObjective.PackageKey.Name))
              commonValues[key] = MyConvert.ToInt(obj, 0) <= 0;
          }
          else if (commonValues[key] == null)
            ++num;
          else if (key.Name.Equals(HuiChuan.PlanEditorObjective.PackageKey.Name))
          {
            bool flag = MyConvert.ToInt(obj, 0) <= 0;
            if (MyConvert.ToBool(commonValues[key], false) != flag)
            {
              commonValues[key] = null;
              ++num;
            }
          }
          else if (!BTag.CheckPara(key, obj, commonValues[key]))
          {
            commonValues[key] = null;
            ++num;
          }
        }
        object obj1;
        // When both negative word columns are already null there is nothing left to intersect, so
        // the word handling below is skipped.
        if (commonValues.TryGetValue(HuiChuan.PlanEditor.NegativeWords, out obj1) && obj1 == null)
        {
          object obj2;
          if (commonValues.TryGetValue(HuiChuan.PlanEditor.ExactNegativeWords, out obj2) && obj2 == null)
            return num == BPlan.CommonValueColumns.Count;
        }
        object obj3;
        commonValues.TryGetValue(HuiChuan.PlanEditor.Type, out obj3);
        // Negative words are intersected only when the stored Type is 1. For any other type, or a
        // missing type, both word lists are marked as not shared.
        if (obj3 != null && MyConvert.ToInt(obj3, 0) == 1)
        {
          commonValues = BPlan.IntersectWordLists(commonValues, planRow, HuiChuan.PlanEditor.NegativeWords);
          commonValues = BPlan.IntersectWordLists(commonValues, planRow, HuiChuan.PlanEditor.ExactNegativeWords);
        }
        else
        {
          commonValues[HuiChuan.PlanEditor.NegativeWords] = null;
          commonValues[HuiChuan.PlanEditor.ExactNegativeWords] = null;
        }
        return num == BPlan.CommonValueColumns.Count;
      }
      catch (System.Exception ex)
      {
        AppLogger.Logger.Error("aPlanDr", ex);
        return false;
      }
    }

    /// <summary>
    /// Narrows the JSON word list stored under column to the words it shares with the row's list,
    /// and returns the same dictionary. A missing entry is seeded with the row's raw string. A null
    /// entry stays null. An empty or unparseable list on either side, or an empty intersection,
    /// sets it to null. For example, stored ["a","b"] and row ["b","c"] become ["b"].
    /// </summary>
    private static Dictionary<Column, object> IntersectWordLists(
      Dictionary<Column, object> values,
      DataReaderItem row,
      Column column)
    {
      try
      {
        if (!values.ContainsKey(column))
        {
          values[column] = MyConvert.ToString(row[column]);
          return values;
        }
        object obj;
        if (values.TryGetValue(column, out obj) && obj == null)
          return values;
        List<string> aS = MyJson.Deserialize<List<string>>(values[column], new List<string>());
        if (aS == null || aS.Count == 0)
        {
          values[column] = null;
          return values;
        }
        List<string> list = MyJson.Deserialize<List<string>>((string) row[column], new List<string>());
        if (list == null || list.Count == 0)
        {
          values[column] = null;
          return values;
        }
        List<string> aExList = aS.Intersect<string>(list).ToList<string>();
        if (aExList == null || aExList.Count == 0)
        {
          values[column] = null;
          return values;
        }
        values[column] = MyJson.SerializeObject(aExList, "");
        return values;
      }
      catch (System.Exception ex)
      {
        AppLogger.Logger.Error("GetNewNe0", ex);
        // On a parse or cast error the column is treated as not shared.
        values[column] = null;
        return values;
      }
    }

    /// <summary>
    /// Works out the region targeting that all the given plans share, as a PlanEditCommonModel.
    /// Rows are merged one by one, and reading stops as soon as a merge returns false. On an
    /// exception the default model is returned instead of a partial one.
    /// </summary>
    public static PlanEditCommonModel GetMuiltyTargeting(
      long aAccID,
      List<long> aPlanIDs,
      EDeliveryMode aDeliveryMode)
    {
      try
      {
        PlanEditCommonModel editCommonModel = new PlanEditCommonModel();
        List<List<long>> listList = ListSplitHelper<long>.SplitByCount(aPlanIDs, AppConfig.TaskCount);
        DBIndex index = DBKeyHelper.GetDBIndex(aAccID);
        Command command = HuiChuan.PlanEditor.Select((SqlColumn) HuiChuan.PlanEditor.Targetings);
        foreach (List<long> valueList in listList)
        {
          command.WhereBuilder = HuiChuan.PlanEditor.PlanId == valueList?.ToArray();
          foreach (DataReaderItem aDataItem in command.ExecuteDataReader(index).Read())
          {
            if (!BPlan.MergeRegionTargeting(aDataItem, aDeliveryMode, ref editCommonModel))
              return editCommonModel;
          }
        }
        return editCommonModel;
      }
      catch (Exception ex)
      {
        AppLogger.Logger.Error("GetMuiltyTargeting", ex);
        return PlanEditCommonModel.CreateDefault();
      }
    }

    /// <summary>
    /// Merges one row's first targeting entry into model. For Search mode it compares the keyword
    /// region fields; otherwise it compares the general region fields. Returns false, which stops
    /// the caller, when the row has no usable targeting or when region types conflict. Returns true
    /// when merging can go on.
    /// </summary>
    private static bool MergeRegionTargeting(
      DataReaderItem row,
      EDeliveryMode deliveryMode,
      ref PlanEditCommonModel model)
    {
      try
      {
        List<Targeting> targetingList = MyJson.Deserialize<List<Targeting>>((string) row[HuiChuan.PlanEditor.Targetings]);
        if (targetingList == null || targetingList.Count == 0 || targetingList[0] == null)
          return false;
        // RegionType -1 is read as an unseeded model. The first row fills both the general and
        // keyword region fields and returns. A missing AllRegion becomes 2 and a missing
        // allRegionKeyword becomes 0.
        if (model.RegionType == -1)
        {
          model.RegionType = !targetingList[0].AllRegion.HasValue ? 2 : (int) targetingList[0].AllRegion.Value;
          model.RegionCode = targetingList[0].Region;
          model.KeywordRegionType = !targetingList[0].allRegionKeyword.HasValue ? 0 : targetingList[0].allRegionKeyword.Value;
          model.KeywordRegionCode = targetingList[0].regionKeyword;
          return true;
        }
        if (deliveryMode == EDeliveryMode.Search)
        {
          int num = !targetingList[0].allRegionKeyword.HasValue ? 0 : targetingList[0].allRegionKeyword.Value;
          // A row with type 1 leaves the model unchanged, so it does not narrow the shared
          // regions.
          if (num == 1)
            return true;
          if (num == model.KeywordRegionType)
          {
            if (model.KeywordRegionType == 1)
              return true;
            // A null code list on the model stays null: once the codes differ they are not
            // rebuilt.
            if (model.KeywordRegionCode == null)
              return true;
            if (targetingList[0].regionKeyword == null && model.KeywordRegionCode != null)
            {
              model.KeywordRegionCode = null;
              return true;
            }
            // For the same type, the shared codes are the intersection: model [11,12] and row
            // [12,13] give [12]. An empty intersection sets the codes to null but still returns
            // true.
            List<int> list = targetingList[0].regionKeyword.Intersect<int>(model.KeywordRegionCode).ToList<int>();
            if (list == null || list.Count == 0)
            {
              model.KeywordRegionCode = null;
              return true;
            }
            model.KeywordRegionCode = list.ToArray();
            return true;
          }
          // When the model holds type 1 and the row has another type, the model takes on the row's
          // type and codes.
          if (model.KeywordRegionType == 1)
          {
            model.KeywordRegionType = num;
            model.KeywordRegionCode = targetingList[0].regionKeyword;
            return true;
          }
          // The two types differ and neither is 1, so the keyword region is reset to type 0 with
          // no codes, and false ends the merge.
          model.KeywordRegionType = 0;
          model.KeywordRegionCode = null;
          return false;
        }
        int num1 = !targetingList[0].AllRegion.HasValue ? 2 : (int) targetingList[0].AllRegion.Value;
        if (num1 == 1)
          return true;
        if (num1 == model.RegionType)
        {
          if (model.RegionType == 1)
            return true;
          if (model.RegionCode == null)
            return true;
          if (targetingList[0].Region == null && model.RegionCode != null)
          {
            model.RegionCode = null;
            return true;
          }
          List<int> list = targetingList[0].Region.Intersect<int>(model.RegionCode).ToList<int>();
          if (list == null || list.Count == 0)
          {
            model.RegionCode = null;
            return true;
          }
          model.RegionCode = list.ToArray();
          return true;
        }
        if (model.RegionType == 1)
        {
          model.RegionType = num1;
          model.RegionCode = targetingList[0].Region;
          return true;
        }
        // The same conflict for general regions resets to type 2 with no codes.
        model.RegionType = 2;
        model.RegionCode = null;
        return false;
      }
      catch (Exception ex)
      {
        AppLogger.Logger.Error("GetNewTarget", ex);
        // On an error the ref model is replaced with the default one, and merging stops.
        model = PlanEditCommonModel.CreateDefault();
        return false;
      }
    }

    public static bool GetPlanCommonTargeting(
      long accid,
      List<long> keys,
      ref Dictionary<string, object> targetingDic)
    {
      return false;
    }

    /// <summary>
    /// Returns the exact negative words that every listed plan has, or null. It gives null when
    /// there are no rows, when any row's list does not parse, when the intersection becomes empty,
    /// or on an error. For example, ["a","b","c"] then ["b","c","d"] gives ["b","c"], and a further
    /// ["x"] gives null.
    /// </summary>
    public static List<string> GetSameExWord(long accId, List<long> keys)
    {
      try
      {
        Command command = HuiChuan.PlanEditor.Select((SqlColumn) HuiChuan.PlanEditor.ExactNegativeWords);
        command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
        command.WhereBuilder = HuiChuan.PlanEditor.PlanId == keys.ToArray();
        List<string> stringList = null;
        foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read())
        {
          List<string> aS = MyJson.Deserialize<List<string>>((string) dataReaderItem[HuiChuan.PlanEditor.ExactNegativeWords]);
          if (aS == null)
            return null;
          // The first row's list is copied to seed the result; each later row narrows it in place.
          if (stringList == null)
            stringList = new List<string>(aS);
          else if (!(stringList == null & aS == null))
          {
            if (stringList == null || aS == null)
              return null;
            List<string> list = stringList.Intersect<string>(aS).ToList<string>();
            if (list != null && list.Count != 0)
            {
              stringList.Clear();
              stringList.AddRange(list);
            }
            if (list.Count == 0)
              return null;
          }
        }
        return stringList;
      }
      catch (Exception ex)
      {
        AppLogger.Logger.Error(nameof(ex), ex);
        return null;
      }
    }

    /// <summary>
    /// Works the same way as GetSameExWord, but intersects the NegativeWords column.
    /// </summary>
    public static List<string> GetSameNeWord(long accId, List<long> keys)
    {
      try
      {
        Command command = HuiChuan.PlanEditor.Select((SqlColumn) HuiChuan.PlanEditor.NegativeWords);
        command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
        command.WhereBuilder = HuiChuan.PlanEditor.PlanId == keys.ToArray();
        List<string> stringList = null;
        foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read())
        {
          List<string> aS = MyJson.Deserialize<List<string>>((string) dataReaderItem[HuiChuan.PlanEditor.NegativeWords]);
          if (aS == null)
            return null;
          if (stringList == null)
            stringList = new List<string>(aS);
          else if (!(stringList == null & aS == null))
          {
            if (stringList == null || aS == null)
              return null;
            List<string> list = stringList.Intersect<string>(aS).ToList<string>();
            if (list != null && list.Count != 0)
            {
              stringList.Clear();
              stringList.AddRange(list);
            }
            if (list.Count == 0)
              return null;
          }
        }
        return stringList;
      }
      catch (Exception ex)
      {
        AppLogger.Logger.Error(nameof(ex), ex);
        return null;
      }
    }

    /// <summary>
    /// Finds the keyword regions shared by all listed plans. rtype is taken from the
    /// allRegionKeyword of the row that seeded the list, or 0 when it is missing. Returns null when
    /// the shared set becomes empty or on an error.
    /// </summary>
    public static RegionEditModel GetSameRegion(long accId, List<long> keys)
    {
      try
      {
        // This resource string is parsed below as a JSON list of region tree items, with each
        // item's value and its children.
        string s = StringResources.StringLookup.GetMessage(144724);
        // Select() with no arguments reads every column, but only Targetings is used.
        Command command = HuiChuan.PlanEditor.Select();
        command.WhereBuilder = HuiChuan.PlanEditor.PlanId == keys.ToArray();
        DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        List<int> intList = null;
        int num1 = 0;
        foreach (DataReaderItem dataReaderItem in dataReader.Read())
        {
          string aAResp = dataReaderItem[HuiChuan.PlanEditor.Targetings].ToString();
          QuaveNor.Feed.Lanmenia.Model.Targeting[] targetingArray = MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.Targeting[]>(aAResp);
          // Rows whose targeting does not parse are skipped and do not narrow the result. A parsed
          // array is expected to have at least one entry.
          if (targetingArray != null)
          {
            List<int> list = new List<int>();
            if (targetingArray[0].regionKeyword != null)
              list = new List<int>(targetingArray[0].regionKeyword);
            // A list holding only -1 is skipped, so such a row does not restrict the shared
            // regions.
            if (list.Count != 1 || !list.Contains(-1))
            {
              // Each top-level region in the row's list is expanded with all its children's
              // values. For example, [10], where item 10 has children 101 and 102, becomes
              // [10,101,102], so parent and child codes intersect correctly.
              foreach (RegionTreeItem regionTreeItem in MyJson.Deserialize<List<RegionTreeItem>>(s))
              {
                if (list.Contains(regionTreeItem.value.Value))
                {
                  foreach (RegionTreeItem child in regionTreeItem.children)
                    list.Add(child.value.Value);
                }
              }
              // A null or empty shared list is seeded from this row's expanded list. When the seed
              // is non-empty, the intersection below leaves it unchanged on this row.
              if (intList == null || intList.Count == 0)
              {
                intList = new List<int>(list);
                num1 = !targetingArray[0].allRegionKeyword.HasValue ? 0 : targetingArray[0].allRegionKeyword.Value;
              }
              // A row whose expanded list is empty does not narrow the shared set.
              if (list != null && list.Count != 0)
              {
                if (intList == null)
                  intList = new List<int>(list);
                else if (!(intList == null & list == null))
                {
                  if (intList == null || list == null)
                    return null;
                  List<int> list1 = intList.Intersect<int>(list).ToList<int>();
                  if (list1 != null && list1.Count != 0)
                  {
                    intList.Clear();
                    intList.AddRange(list1);
                  }
                  if (list1.Count == 0)
                    return null;
                }
              }
            }
          }
        }
        // same_regions is null when no row ever gave a non-empty list.
        return new RegionEditModel()
        {
          rtype = num1,
          same_regions = intList != null ? intList.ToArray() : null
        };
      }
      catch (Exception ex)
      {
        AppLogger.Logger.Error("GetSameRegion", ex);
        return null;
      }
    }
  }
}
