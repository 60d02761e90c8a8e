/*
 * Uploads local component changes for one account to the feed service and mirrors the results into
 * the local database while reporting progress. UploadComponent stores this run's context in fields
 * and totals the ids across all tag lists. It then deletes the Title ids, adds the Description ids
 * and edits the Image ids, in that order. Each step splits its ids into batches sized by the
 * platform quantity limit, calls the remote Component API once per batch, logs per-item failures
 * through the progress group and saves successes locally. Progress Value accumulates successes and
 * Tag accumulates failures, and a positive Tag at the end makes the run report Error.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Prilarix.HuiChuan.Client.Manager
{
    public class UploadComponentManager
    {
        private ELocalMateriayType m_Type;

        /// <summary>
        /// Text from m_Type's attach-binder data, reused as the label in the log rows.
        /// </summary>
        private string m_ProceduralTypeName;

        private Table m_Table;

        /// <summary>
        /// Builds request models for a batch of ids; a null result makes the edit and add steps
        /// fail that whole batch.
        /// </summary>
        private Func<ETagType, List<long>, ComponentEdit[]> m_GetModels;

        private DBIndex m_Index;

        private ProgressGroup m_ProgressGroup;

        /// <summary>
        /// Maps ids to display names for delete-failure log rows; when it is null or has no entry,
        /// the name column is left blank.
        /// </summary>
        private Func<List<long>, Table, Dictionary<long, string>> m_GetNames;

        public UploadComponentManager(ProgressGroup aProgressGroup)
        {
            m_ProgressGroup = aProgressGroup;
        }

        /// <summary>
        /// Returns Cancel if the task is cancelled before or after the three steps, Succ when the
        /// dictionary is null or empty, and Error if an exception escapes or the steps leave a
        /// positive failure count in task.Tag. The private steps read the fields set here, so they
        /// only work after this call, and the instance keeps the context of the most recent call.
        /// </summary>
        public ProgressState UploadComponent(Progress task, IProgress parent, DBIndex aIndex, Dictionary<ETagType, List<long>> dictionary, ELocalMateriayType aType, ETemplateType aTemplateType, Table aTable, Func<ETagType, List<long>, ComponentEdit[]> aGetModels, Func<List<long>, Table, Dictionary<long, string>> aGetNames)
        {
            try
            {
                // The fields are assigned before the cancel and empty checks, so they are updated
                // even when the method returns early.
                m_Type = aType;
                m_Table = aTable;
                m_ProceduralTypeName = m_Type.GetAttachBinderData();
                m_GetModels = aGetModels;
                m_Index = aIndex;
                m_GetNames = aGetNames;
                if (task.IsCancel) return ProgressState.Cancel;
                if (dictionary == null || dictionary.Count == 0) return ProgressState.Succ;
                int num = 0;
                foreach (KeyValuePair<ETagType, List<long>> item in dictionary)
                {
                    // Null lists count as zero; for example, lists of 3, null and 2 ids give a
                    // total of 5.
                    num += item.Value?.Count ?? 0;
                }
                task.SetTotalValue(num);
                // The order is fixed, and each step continues from the Value and Tag that the
                // previous step left on the task.
                if (dictionary.TryGetValue(ETagType.Title, out List<long> a)) DeleteComponents(task, a);
                if (dictionary.TryGetValue(ETagType.Description, out List<long> b)) AddComponents(task, b, aTemplateType);
                if (dictionary.TryGetValue(ETagType.Image, out List<long> c)) EditComponents(task, c, aTemplateType);
                if (task.IsCancel) return ProgressState.Cancel;
                // Tag is read as an integer failure count, with 0 as the fallback.
                if (MyConvert.ToInt(task.Tag, 0) > 0)
                {
                    return ProgressState.Error;
                }
                return ProgressState.Succ;
            }
            catch (Exception ex)
            {
                LogMan.Logger.Error("创意下载素材异常", ex);
                return ProgressState.Error;
            }
        }

        /// <summary>
        /// Sends edits for the Image ids in batches. The count that SaveEditedComponents reports is
        /// added to Value and the rest of the batch to Tag, so a batch of 10 with 7 saved adds 7 to
        /// Value and 3 to Tag.
        /// </summary>
        private void EditComponents(Progress a, List<long> b, ETemplateType c)
        {
            // Counts the ids of finished batches, which are already reflected in Tag, so the catch
            // block adds only the unprocessed remainder.
            int handled = 0;
            try
            {
                if (a == null || b == null)
                {
                    return;
                }
                if (a.IsCancel)
                {
                    return;
                }
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(b, OperManager.GetQuantityLimit(EPlatform.ALLFEEDS, EMaterialType.Creative, EOperationType.UpdateLiveness));
                // A Value of -1 is taken as no progress yet, so the count starts at 0.
                int num = ((a.Value == -1.0) ? 0 : ((int)a.Value));
                int result = MyConvert.ToInt(a.Tag, 0);
                foreach (List<long> item in list)
                {
                    if (a.IsCancel)
                    {
                        break;
                    }
                    ComponentEdit[] array = m_GetModels?.Invoke(ETagType.Image, item);
                    // A null model array fails every id in the batch, writes a log row for each
                    // and ends the method, so later batches are not sent.
                    if (array == null)
                    {
                        foreach (long item2 in item)
                        {
                            Interlocked.Increment(ref result);
                            a.Tag = result;
                            m_ProgressGroup.WriteLog(new string[] { m_Type.GetAttachBinderData(), item2.ToString(), m_ProceduralTypeName, "数据结构转换失败", m_ProceduralTypeName + "本身没数据" });
                        }
                        a.SetText($"Value({num}), Tag({result})");
                        return;
                    }
                    ReturnArray<ComponentInfo> returnArray = QuaveNor.Feed.Lanmenia.Component.Edit(m_Index.ID, array, (int)c);
                    if (returnArray.Fails != null)
                    {
                        Fail[] fails = returnArray.Fails;
                        foreach (Fail fail in fails)
                        {
                            string text = m_ProceduralTypeName + "添加物料";
                            // The position is bounds-checked before the edit's content is used as
                            // the log text; otherwise the generic label is kept.
                            if (fail.Postion >= 0 && array.Length > fail.Postion && array[fail.Postion].ComponentContent != null)
                            {
                                text = array[fail.Postion].ComponentContent;
                            }
                            m_ProgressGroup.WriteLog(new string[] { m_ProceduralTypeName, fail.Id.ToString(), text, fail.Code.ToString(), fail.Message });
                        }
                    }
                    ComponentInfo[] datas = returnArray.Datas;
                    // Success is measured by what the local save reports rather than by Fails, so
                    // failed items are counted through the difference on the next lines.
                    int num2 = ((datas == null || datas.Length == 0) ? 0 : UploadSaveManager.SaveEditedComponents(m_Index, datas, m_Table, m_Type));
                    num += num2;
                    result += item.Count - num2;
                    a.Tag = result;
                    handled += item.Count;
                    a.SetValue(num);
                    a.SetText($"Value({num}), Tag({result})");
                }
            }
            catch (Exception e)
            {
                LogMan.Logger.Error("添加合作素材物料异常", e);
                if (a != null && b != null)
                {
                    // For example, with 25 ids and 20 handled before the exception, Tag grows by
                    // 5.
                    a.Tag = MyConvert.ToInt(a.Tag, 0) + b.Count - handled;
                }
            }
        }

        /// <summary>
        /// Sends new components for the Description ids in batches. Each Fail entry adds one to
        /// Tag, and each returned entry with a nonzero ComponentId adds one to Value and is
        /// recorded locally.
        /// </summary>
        private void AddComponents(Progress a, List<long> b, ETemplateType c)
        {
            try
            {
                if (a == null || b == null)
                {
                    return;
                }
                if (a.IsCancel)
                {
                    return;
                }
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(b, OperManager.GetQuantityLimit(EPlatform.ALLFEEDS, EMaterialType.Creative, EOperationType.AddLiveness));
                int num = ((a.Value == -1.0) ? 0 : ((int)a.Value));
                int result = MyConvert.ToInt(a.Tag, 0);
                foreach (List<long> item in list)
                {
                    if (a.IsCancel)
                    {
                        break;
                    }
                    ComponentEdit[] array = m_GetModels?.Invoke(ETagType.Description, item);
                    if (array == null)
                    {
                        foreach (long item2 in item)
                        {
                            Interlocked.Increment(ref result);
                            a.Tag = result;
                            m_ProgressGroup.WriteLog(new string[] { m_Type.GetAttachBinderData(), item2.ToString(), m_ProceduralTypeName, "数据结构转换失败", m_ProceduralTypeName + "本身没数据" });
                        }
                        a.SetText($"Value({num}), Tag({result})");
                        return;
                    }
                    ReturnArray<ComponentInfo> returnArray = QuaveNor.Feed.Lanmenia.Component.Add(m_Index.ID, array, (int)c);
                    // Copy of the requests with failed positions removed; returned data at index j
                    // is matched to list2[j] below.
                    List<ComponentEdit> list2 = array.ToList();
                    if (returnArray.Fails != null && returnArray.Fails.Length > 0)
                    {
                        Fail[] fails = returnArray.Fails;
                        foreach (Fail fail in fails)
                        {
                            string text = m_ProceduralTypeName + "添加物料";
                            if (fail.Postion >= 0 && array.Length > fail.Postion)
                            {
                                list2.Remove(array[fail.Postion]);
                            }
                            long? id = fail.Id;
                            // A missing fail id is logged as an empty string.
                            string failId = id.HasValue ? id.ToString() : "";
                            m_ProgressGroup.WriteLog(new string[] { m_ProceduralTypeName, failId, text, fail.Code.ToString(), fail.Message });
                            Interlocked.Increment(ref result);
                        }
                    }
                    ComponentInfo[] datas = returnArray.Datas;
                    List<long> list3 = new List<long>();
                    List<Command> list4 = new List<Command>();
                    if (datas != null && datas.Length > 0)
                    {
                        for (int j = 0; j < datas.Length; j++)
                        {
                            if (datas[j] != null && datas[j].ComponentId != 0L)
                            {
                                // Passes the local id from the request and the remote id from the
                                // response; list4 is then run as commands and list3 supplies the
                                // ids whose ComponentList rows and Tag links are deleted.
                                UploadSaveManager.AppendAddedComponent(list3, list4, m_Index, list2[j].ComponentId.Value, datas[j].ComponentId.Value, datas[j].Status, m_Table, m_Type);
                                num++;
                            }
                        }
                    }
                    // The commands and both deletes run once per batch, commands first.
                    Operation.ExecuteNonQuery(m_Index, list4.ToArray());
                    ((Table)Prilarix.Data.V3.HuiChuan.ComponentList).Delete((WhereBuilder)(Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId == list3.ToArray())).ExecuteNonQuery(m_Index);
                    DeleteTags(m_Index, m_Type, list3);
                    // Unlike the edit step, items that neither fail nor come back with data add
                    // nothing to Tag here.
                    a.Tag = result;
                    a.SetValue(num);
                    a.SetText($"Value({num}), Tag({result})");
                }
            }
            catch (Exception e)
            {
                LogMan.Logger.Error("删除合作素材物料异常", e);
            }
        }

        /// <summary>
        /// Deletes the Title ids remotely in batches. Ids named in Fails are logged and collected,
        /// and the rest of each batch is removed locally and counted in Value only when the
        /// response carries a Datas array.
        /// </summary>
        private void DeleteComponents(Progress a, List<long> b)
        {
            try
            {
                if (a == null || b == null)
                {
                    return;
                }
                if (a.IsCancel)
                {
                    return;
                }
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(b, OperManager.GetQuantityLimit(EPlatform.ALLFEEDS, EMaterialType.Creative, EOperationType.DeleteLiveness));
                int num = ((a.Value == -1.0) ? 0 : ((int)a.Value));
                int num2 = MyConvert.ToInt(a.Tag, 0);
                // Failed ids accumulate across all batches, and each batch is filtered against
                // this list with Except.
                List<long> list2 = new List<long>();
                foreach (List<long> item in list)
                {
                    ReturnArray<DeleteReturnItem> returnArray = QuaveNor.Feed.Lanmenia.Component.Delete(m_Index.ID, item.ToArray());
                    var names = m_GetNames?.Invoke(item, m_Table);
                    if (returnArray.Fails != null && returnArray.Fails.Length > 0)
                    {
                        foreach (Fail fail in returnArray.Fails)
                        {
                            // Fail.Postion indexes into the batch that was sent, which gives the
                            // id to log.
                            long item2 = item[fail.Postion];
                            string name = (names != null && names.TryGetValue(item2, out string found)) ? found : "";
                            m_ProgressGroup.WriteLog(new string[] { m_Type.GetAttachBinderData(), item2.ToString(), name, fail.Code.ToString(), fail.Message });
                            list2.Add(item2);
                        }
                    }
                    DeleteReturnItem[] datas = returnArray.Datas;
                    int num3 = 0;
                    List<long> list3 = item.Except(list2).ToList();
                    // With null Datas, no local rows are removed and the whole batch counts as
                    // failed, so 10 ids with 2 fails add 10 to Tag. With Datas present, the same
                    // batch adds 8 to Value and 2 to Tag.
                    if (datas != null && list3.Count > 0)
                    {
                        num3 += list3.Count;
                        UploadSaveManager.DeleteLocalComponents(m_Index, list3, m_Table, m_Type);
                    }
                    num += num3;
                    num2 += item.Count - num3;
                    a.Tag = num2;
                    a.SetValue(num);
                    a.SetText($"Value({num}), Tag({num2})");
                }
            }
            catch (Exception e)
            {
                LogMan.Logger.Error("删除创意物料异常", e);
            }
        }

        /// <summary>
        /// Returns a value that already starts with http: or https: unchanged; otherwise it uploads
        /// the file at that path for the account and returns the uploaded file's URL. If the upload
        /// returns no data or throws, the input comes back as given, and a null input reaches the
        /// catch and is returned as null.
        /// </summary>
        public static string ConvertImages(string aUrl, long aAccountID)
        {
            try
            {
                if (aUrl.StartsWith("http:") || aUrl.StartsWith("https:"))
                {
                    return aUrl;
                }
                Return<QuaveNor.Ellanix.Cloud.MFileInfo> returnArray = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(aAccountID, aUrl);
                if (returnArray != null && returnArray.Data != null)
                {
                    return returnArray.Data.FileUrl;
                }
                return aUrl;
            }
            catch (Exception e)
            {
                LogMan.Logger.Error("创意上传图片异常", e);
                return aUrl;
            }
        }

        /// <summary>
        /// Deletes the Tag rows whose Id is in c and whose DataTypes equals b's integer value. It
        /// logs and returns false when the deleted row count differs from c.Count, for example 5
        /// ids with only 4 matching rows; an empty list deletes 0 rows and returns true.
        /// </summary>
        private static bool DeleteTags(DBIndex a, ELocalMateriayType b, List<long> c)
        {
            WhereBuilder whereBuilder = (WhereBuilder)(Prilarix.Data.V3.HuiChuan.Tag.Id == c.ToArray());
            whereBuilder.And(Prilarix.Data.V3.HuiChuan.Tag.DataTypes == (Value)(int)b);
            if (((Table)Prilarix.Data.V3.HuiChuan.Tag).Delete(whereBuilder).ExecuteNonQuery(a) != c.Count)
            {
                LogMan.Logger.Error(b.GetAttachBinderData() + "删除Tag和物料关系失败");
                return false;
            }
            return true;
        }
    }
}
