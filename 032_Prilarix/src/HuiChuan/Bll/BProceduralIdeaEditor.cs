/*
 * Builds and runs SQL commands for the ProceduralIdeaEditor table, and builds the Tag table rows
 * that mark those records with an ETagType. Most operations come in pairs: one runs at once
 * against a given DBIndex and returns the affected row count, and the other returns the Command
 * unexecuted so the caller can run it later with others. Insert and paste paths copy a row read
 * from the database under a new PlanId, set EditorTag to Add, and pass CommonSource through
 * ResetComponentId. Restore paths overwrite a row with source values and reset EditorTag to 0 and
 * LocalStatus to empty. GetTagParameter needs a row from the GetJoinCommand query, because it also
 * reads PlanList columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using log4net;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.BelnoDex;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Holds no fields and has only static members, so calls share no state and can be made in any
    /// order.
    /// </summary>
    public class BProceduralIdeaEditor
    {
        /// <summary>
        ///  获取查询创意sql
        /// </summary>
        public static Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            // Selects the requested columns from ProceduralIdeaEditor. The caller may pass
            // PlanList columns too, because the join below makes them readable.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Select(aColumns.ToArray());
            // The inner join on PlanId drops editor rows that have no matching PlanList row, and
            // it lets readers such as GetTagParameter get PlanList.GroupId and PlanList.PlanId
            // from the same row.
            aCommand.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.ProceduralIdeaEditor.PlanId, HuiChuan.PlanList.PlanId));
            return aCommand;
        }

        /// <summary>
        /// 获得操作tag表的参数
        /// </summary>
        public static Parameter[] GetTagParameter(DataReaderItem item, ETagType aType)
        {
            // Tag.Id takes the editor row's PlanId, while GroupID and PlanID come from the joined
            // PlanList columns. A row read without the join cannot supply those values.
            // LocalStatus is copied from the editor row, and RepeatStatus is fixed at 0.
            return new Parameter[]
              {
                 HuiChuan.Tag.Id == (string)item[HuiChuan.ProceduralIdeaEditor.PlanId],
                 HuiChuan.Tag.GroupID == (string)item[HuiChuan.PlanList.GroupId],
                 HuiChuan.Tag.PlanID == (string)item[HuiChuan.PlanList.PlanId],
                 HuiChuan.Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ProceduralIdea,
                 HuiChuan.Tag.Tags == (int)aType,
                 HuiChuan.Tag.LocalStatus == (string)item[HuiChuan.ProceduralIdeaEditor.LocalStatus],
                 HuiChuan.Tag.RepeatStatus == 0
              };
        }

        /// <summary>
        /// 软删除ID
        /// </summary>
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            // Soft delete only changes EditorTag to the Delete value. The row stays in the table
            // and can still be selected or restored.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Update(HuiChuan.ProceduralIdeaEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            // The condition compares PlanId with the whole id array, so one statement covers every
            // id in aIds.
            aCommand.WhereBuilder = HuiChuan.ProceduralIdeaEditor.PlanId == aIds.ToArray();
            // Returns the affected-row count reported by ExecuteNonQuery.
            return aCommand.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 软删除
        /// </summary>
        public static Command UpdateToDeleteCommand(List<long> aIds)
        {
            // Same soft-delete statement as UpdateToDelete, returned without running so the caller
            // chooses when and where to execute it.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Update(HuiChuan.ProceduralIdeaEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            aCommand.WhereBuilder = HuiChuan.ProceduralIdeaEditor.PlanId == aIds.ToArray();
            return aCommand;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // Hard delete: rows are removed outright, unlike UpdateToDelete, which only retags
            // them.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Delete(HuiChuan.ProceduralIdeaEditor.PlanId == aIds.ToArray());
            return aCommand.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public static Command DeleteCommand(List<long> aIds)
        {
            // Unexecuted form of Delete, for the caller to run against a DBIndex of its choice.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Delete(HuiChuan.ProceduralIdeaEditor.PlanId == aIds.ToArray());
            return aCommand;
        }

        /// <summary>
        /// 插入粘贴数据
        /// </summary>
        public static int Insert(DBIndex aIndex, DataReaderItem aItem, long aId)
        {
            // Copies aItem under PlanId aId. LocalStatus keeps the source row's value because no
            // new local status is passed.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Insert(GetInsertParameter(aItem, aId));
            return aCommand.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public static int Insert(long aAccid, MProceduralIdea aItem)
        {
            // The target database is resolved from the account id rather than passed in.
            DBIndex aIndex = DBKeyHelper.GetDBIndex(aAccid);
            // The model overload writes EditorTag 0 and an empty LocalStatus, not the Add tag used
            // by the row-copy overloads.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Insert(BProceduralIdeaEditor.GetInsertParameter(aItem));
            return aCommand.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 创建粘贴
        /// </summary>
        public static int Past(DBIndex aIndex, DataReaderItem aItem, long aId, string aNewLocal)
        {
            // Same as the row-copy Insert, except LocalStatus is replaced with aNewLocal when it
            // is not null.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Insert(GetInsertParameter(aItem, aId, aNewLocal));
            return aCommand.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds the paste insert through GetPasterInsertParameter, which takes LogoId from
        /// aLogoId instead of the source row. aCustomDic can override PicContent and
        /// ThreePicContent.
        /// </summary>
        public static Command PasteCommand(DataReaderItem aItem, long aId,long? aLogoId, string aNewLocal, Dictionary<SqlColumn, object> aCustomDic = null)
        {
            return HuiChuan.ProceduralIdeaEditor.Insert(GetPasterInsertParameter(aItem, aId, aLogoId, aNewLocal, aCustomDic));
        }

        /// <summary>
        /// 获得插入数据参数
        /// </summary>
        public static Parameter[] GetInsertParameter(DataReaderItem item, long aId, string aNewLocal = null, Dictionary<SqlColumn, object> aCustomDic = null)
        {
            // Placeholder for the TryGetValue out argument below; its initial value is never read.
            object value = "";
            Dictionary<Column, object> aDic = null;
            // aCustomDic is keyed by SqlColumn, and it is re-keyed by the underlying Column so
            // lookups by ProceduralIdeaEditor columns can match. Two entries mapping to the same
            // Column make ToDictionary throw.
            if (aCustomDic != null)
            {
                aDic = aCustomDic.ToDictionary(r => r.Key.Column, r => r.Value);
            }

            // A null aNewLocal means keep the source row's LocalStatus; an empty string is used as
            // given.
            if (aNewLocal == null)
            {
                aNewLocal = (string)item[HuiChuan.ProceduralIdeaEditor.LocalStatus];
            }
            // PlanId is replaced by aId, and CommonSource is rewritten by ResetComponentId.
            // PicContent and ThreePicContent come from aDic when it has those keys, otherwise from
            // the row. EditorTag is set to Add. Only the *Content and *Count columns are copied
            // here; Pics, ThreePics, Videos and Titles are not written.
            return new Parameter[]
           {
                HuiChuan.ProceduralIdeaEditor.PlanId == aId,

                HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl == (string)item[HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl],
                 HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl == (string)item[HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl],
                 HuiChuan.ProceduralIdeaEditor.Label == (string)item[HuiChuan.ProceduralIdeaEditor.Label],
                 HuiChuan.ProceduralIdeaEditor.Pause == (string)item[HuiChuan.ProceduralIdeaEditor.Pause],
                 HuiChuan.ProceduralIdeaEditor.Industry == (string)item[HuiChuan.ProceduralIdeaEditor.Industry],
                  HuiChuan.ProceduralIdeaEditor.LogoId == (string)item[HuiChuan.ProceduralIdeaEditor.LogoId],
                 HuiChuan.ProceduralIdeaEditor.CommonSource == ResetComponentId((string)item[HuiChuan.ProceduralIdeaEditor.CommonSource]),
                 HuiChuan.ProceduralIdeaEditor.PicContent == (aDic != null && aDic.TryGetValue(HuiChuan.ProceduralIdeaEditor.PicContent, out value) ? MyConvert.ToString(value) : (string)item[HuiChuan.ProceduralIdeaEditor.PicContent]),
                 HuiChuan.ProceduralIdeaEditor.PicsCount == (string)item[HuiChuan.ProceduralIdeaEditor.PicsCount],
                 HuiChuan.ProceduralIdeaEditor.ThreePicContent == (aDic != null && aDic.TryGetValue(HuiChuan.ProceduralIdeaEditor.ThreePicContent, out value) ? MyConvert.ToString(value) : (string)item[HuiChuan.ProceduralIdeaEditor.ThreePicContent]),
                 HuiChuan.ProceduralIdeaEditor.ThreePicsCount == (string)item[HuiChuan.ProceduralIdeaEditor.ThreePicsCount],
                 HuiChuan.ProceduralIdeaEditor.VideoContent == (string)item[HuiChuan.ProceduralIdeaEditor.VideoContent],
                 HuiChuan.ProceduralIdeaEditor.VideosCount == (string)item[HuiChuan.ProceduralIdeaEditor.VideosCount],

                 HuiChuan.ProceduralIdeaEditor.TitleContent == (string)item[HuiChuan.ProceduralIdeaEditor.TitleContent],
                 HuiChuan.ProceduralIdeaEditor.TitlesCount == (string)item[HuiChuan.ProceduralIdeaEditor.TitlesCount],
                 HuiChuan.ProceduralIdeaEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                HuiChuan.ProceduralIdeaEditor.LocalStatus == aNewLocal

           };
        }

        /// <summary>
        /// Same column mapping as the row-copy GetInsertParameter, except LogoId is set from
        /// aLogoId. A null aLogoId writes a null LogoId.
        /// </summary>
        public static Parameter[] GetPasterInsertParameter(DataReaderItem item, long aId, long? aLogoId, string aNewLocal = null, Dictionary<SqlColumn, object> aCustomDic = null)
        {
            object value = "";
            Dictionary<Column, object> aDic = null;
            if (aCustomDic != null)
            {
                aDic = aCustomDic.ToDictionary(r => r.Key.Column, r => r.Value);
            }

            if (aNewLocal == null)
            {
                aNewLocal = (string)item[HuiChuan.ProceduralIdeaEditor.LocalStatus];
            }
            // Parameter order and overrides match GetInsertParameter; only the LogoId line
            // differs.
            return new Parameter[]
           {
                HuiChuan.ProceduralIdeaEditor.PlanId == aId,

                HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl == (string)item[HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl],
                 HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl == (string)item[HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl],
                 HuiChuan.ProceduralIdeaEditor.Label == (string)item[HuiChuan.ProceduralIdeaEditor.Label],
                 HuiChuan.ProceduralIdeaEditor.Pause == (string)item[HuiChuan.ProceduralIdeaEditor.Pause],
                 HuiChuan.ProceduralIdeaEditor.Industry == (string)item[HuiChuan.ProceduralIdeaEditor.Industry],
                  HuiChuan.ProceduralIdeaEditor.LogoId == aLogoId,
                 HuiChuan.ProceduralIdeaEditor.CommonSource == ResetComponentId((string)item[HuiChuan.ProceduralIdeaEditor.CommonSource]),
                 HuiChuan.ProceduralIdeaEditor.PicContent == (aDic != null && aDic.TryGetValue(HuiChuan.ProceduralIdeaEditor.PicContent, out value) ? MyConvert.ToString(value) : (string)item[HuiChuan.ProceduralIdeaEditor.PicContent]),
                 HuiChuan.ProceduralIdeaEditor.PicsCount == (string)item[HuiChuan.ProceduralIdeaEditor.PicsCount],
                 HuiChuan.ProceduralIdeaEditor.ThreePicContent == (aDic != null && aDic.TryGetValue(HuiChuan.ProceduralIdeaEditor.ThreePicContent, out value) ? MyConvert.ToString(value) : (string)item[HuiChuan.ProceduralIdeaEditor.ThreePicContent]),
                 HuiChuan.ProceduralIdeaEditor.ThreePicsCount == (string)item[HuiChuan.ProceduralIdeaEditor.ThreePicsCount],
                 HuiChuan.ProceduralIdeaEditor.VideoContent == (string)item[HuiChuan.ProceduralIdeaEditor.VideoContent],
                 HuiChuan.ProceduralIdeaEditor.VideosCount == (string)item[HuiChuan.ProceduralIdeaEditor.VideosCount],

                 HuiChuan.ProceduralIdeaEditor.TitleContent == (string)item[HuiChuan.ProceduralIdeaEditor.TitleContent],
                 HuiChuan.ProceduralIdeaEditor.TitlesCount == (string)item[HuiChuan.ProceduralIdeaEditor.TitlesCount],
                 HuiChuan.ProceduralIdeaEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                HuiChuan.ProceduralIdeaEditor.LocalStatus == aNewLocal

           };
        }

        /// <summary>
        /// Rewrites the CommonSource JSON so a copied component carries no id and has operateType
        /// 1. The source string is returned unchanged when it cannot be rewritten.
        /// </summary>
        private static string ResetComponentId(string aSource)
        {
             try
            {
                // Any deserialization error falls through to the catch below and does not stop the
                // copy.
                ComponentType aItem = MyJson.Deserialize<ComponentType>(aSource);
                // If the JSON deserializes to null, the text is kept as it was.
                if (aItem == null)
                {
                    return aSource;
                }
                // Clearing id and setting operateType to 1 is the only change. All other
                // ComponentType fields are serialized back as read.
                aItem.id = null;
                aItem.operateType = 1;
                return MyJson.SerializeObject(aItem);
            }
            catch (Exception e)
            {
                // The error is logged with a looked-up message, and the original text is returned
                // so the insert still gets a CommonSource value.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(119072), e);
                return aSource;
            }
        }

        /// <summary>
        /// 获得插入数据参数
        /// </summary>
        public static Parameter[] GetInsertParameter(MProceduralIdea aProceduralIdea)
        {

            // Maps the model's BigPics, ThreePics, Videos and Titles to the Pics, ThreePics,
            // Videos and Titles columns; the *Content columns are not written. CommonSource is
            // stored as given, without ResetComponentId.
            return new Parameter[]
           {
                HuiChuan.ProceduralIdeaEditor.PlanId == aProceduralIdea.PlanId,

                HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl == aProceduralIdea.ClickMonitorUrl,
                 HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl == aProceduralIdea.ExposureMonitorUrl,
                 HuiChuan.ProceduralIdeaEditor.Label == aProceduralIdea.Label,
                 HuiChuan.ProceduralIdeaEditor.Pause == aProceduralIdea.Pause,
                 HuiChuan.ProceduralIdeaEditor.Industry == aProceduralIdea.Industry,
                 HuiChuan.ProceduralIdeaEditor.LogoId == aProceduralIdea.LogoId,
                 HuiChuan.ProceduralIdeaEditor.CommonSource == aProceduralIdea.CommonSource,
                 HuiChuan.ProceduralIdeaEditor.Pics == aProceduralIdea.BigPics,
                 HuiChuan.ProceduralIdeaEditor.PicsCount == aProceduralIdea.BigPicsCount,
                 HuiChuan.ProceduralIdeaEditor.ThreePics == aProceduralIdea.ThreePics,
                 HuiChuan.ProceduralIdeaEditor.ThreePicsCount == aProceduralIdea.ThreePicsCount,
                 HuiChuan.ProceduralIdeaEditor.Videos == aProceduralIdea.Videos,
                 HuiChuan.ProceduralIdeaEditor.VideosCount == aProceduralIdea.VideosCount,

                 HuiChuan.ProceduralIdeaEditor.Titles == aProceduralIdea.Titles,
                 HuiChuan.ProceduralIdeaEditor.TitlesCount == aProceduralIdea.TitlesCount,
                 HuiChuan.ProceduralIdeaEditor.EditorTag == 0,
                HuiChuan.ProceduralIdeaEditor.LocalStatus == string.Empty
           };
        }

        /// <summary>
        /// 还原数据(客户录入的数据)
        /// </summary>
        public static int Restore(DBIndex aIndex, DataReaderItem _Row, long aId)
        {
            //修改状态为数据原状态
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Update(
                     HuiChuan.ProceduralIdeaEditor.PlanId == _Row[HuiChuan.ProceduralIdeaEditor.PlanId].ToString(),
                     HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl == _Row[HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl].ToString(),
                     HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl == _Row[HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl].ToString(),
                     HuiChuan.ProceduralIdeaEditor.Label == _Row[HuiChuan.ProceduralIdeaEditor.Label].ToString(),
                     HuiChuan.ProceduralIdeaEditor.Pause == MyConvert.ToBool(_Row[HuiChuan.ProceduralIdeaEditor.Pause].Value, false),
                     HuiChuan.ProceduralIdeaEditor.Industry == _Row[HuiChuan.ProceduralIdeaEditor.Industry].ToString(),
                     HuiChuan.ProceduralIdeaEditor.LogoId == MyConvert.ToLong(_Row[HuiChuan.ProceduralIdeaEditor.LogoId].Value, 0),
                     HuiChuan.ProceduralIdeaEditor.CommonSource == _Row[HuiChuan.ProceduralIdeaEditor.CommonSource].ToString(),
                     HuiChuan.ProceduralIdeaEditor.Pics == _Row[HuiChuan.ProceduralIdeaEditor.Pics].ToString(), HuiChuan.ProceduralIdeaEditor.PicContent == _Row[HuiChuan.ProceduralIdeaEditor.PicContent].ToString(),
                     HuiChuan.ProceduralIdeaEditor.PicsCount == MyConvert.ToInt((string)_Row[HuiChuan.ProceduralIdeaEditor.PicsCount], 0),
                     HuiChuan.ProceduralIdeaEditor.ThreePics == _Row[HuiChuan.ProceduralIdeaEditor.ThreePics].ToString(), HuiChuan.ProceduralIdeaEditor.ThreePicContent == _Row[HuiChuan.ProceduralIdeaEditor.ThreePicContent].ToString(),
                     HuiChuan.ProceduralIdeaEditor.ThreePicsCount == MyConvert.ToInt((string)_Row[HuiChuan.ProceduralIdeaEditor.ThreePicsCount], 0),
                     HuiChuan.ProceduralIdeaEditor.Videos == _Row[HuiChuan.ProceduralIdeaEditor.Videos].ToString(),
                     HuiChuan.ProceduralIdeaEditor.VideoContent == _Row[HuiChuan.ProceduralIdeaEditor.VideoContent].ToString(),
                     HuiChuan.ProceduralIdeaEditor.VideosCount == MyConvert.ToInt((string)_Row[HuiChuan.ProceduralIdeaEditor.VideosCount], 0),
                     HuiChuan.ProceduralIdeaEditor.Titles == _Row[HuiChuan.ProceduralIdeaEditor.Titles].ToString(),
                     HuiChuan.ProceduralIdeaEditor.TitleContent == _Row[HuiChuan.ProceduralIdeaEditor.TitleContent].ToString(),
                     HuiChuan.ProceduralIdeaEditor.TitlesCount == MyConvert.ToInt((string)_Row[HuiChuan.ProceduralIdeaEditor.TitlesCount], 0),
                     HuiChuan.ProceduralIdeaEditor.EditorTag == 0,
                    HuiChuan.ProceduralIdeaEditor.LocalStatus == ""
                 );
            // Every column, including PlanId, is overwritten from _Row, which is read by
            // ProceduralIdeaEditor columns. Pause, LogoId and the four counts are converted with
            // fallbacks of false, 0 and 0. EditorTag 0 and empty LocalStatus mark the row as
            // untouched. Only the row whose PlanId equals aId is updated.
            aCommand.WhereBuilder = HuiChuan.ProceduralIdeaEditor.PlanId == aId;
            // Returns the affected-row count. It is 0 when no editor row has PlanId aId.
            return aCommand.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 还原数据(客户录入的数据)
        /// </summary>
        public static Command RestoreCommand(DataReaderItem _Row, long aId)
        {
            //修改状态为数据原状态
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Update(
                     HuiChuan.ProceduralIdeaEditor.PlanId == _Row[HuiChuan.ProceduralIdea.PlanId].ToString(),
                     HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl == _Row[HuiChuan.ProceduralIdea.ClickMonitorUrl].ToString(),
                     HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl == _Row[HuiChuan.ProceduralIdea.ExposureMonitorUrl].ToString(),
                     HuiChuan.ProceduralIdeaEditor.Label == _Row[HuiChuan.ProceduralIdea.Label].ToString(),
                     HuiChuan.ProceduralIdeaEditor.Pause == MyConvert.ToBool(_Row[HuiChuan.ProceduralIdea.Pause].Value, false),
                     HuiChuan.ProceduralIdeaEditor.Industry == _Row[HuiChuan.ProceduralIdea.Industry].ToString(),
                     HuiChuan.ProceduralIdeaEditor.LogoId == MyConvert.ToLong(_Row[HuiChuan.ProceduralIdea.LogoId].Value, 0),
                     HuiChuan.ProceduralIdeaEditor.CommonSource == _Row[HuiChuan.ProceduralIdea.CommonSource].ToString(),
                     HuiChuan.ProceduralIdeaEditor.Pics == _Row[HuiChuan.ProceduralIdea.Pics].ToString(), HuiChuan.ProceduralIdeaEditor.PicContent == _Row[HuiChuan.ProceduralIdea.PicContent].ToString(),
                     HuiChuan.ProceduralIdeaEditor.PicsCount == MyConvert.ToInt((string)_Row[HuiChuan.ProceduralIdea.PicsCount], 0),
                     HuiChuan.ProceduralIdeaEditor.ThreePics == _Row[HuiChuan.ProceduralIdea.ThreePics].ToString(), HuiChuan.ProceduralIdeaEditor.ThreePicContent == _Row[HuiChuan.ProceduralIdea.ThreePicContent].ToString(),
                     HuiChuan.ProceduralIdeaEditor.ThreePicsCount == MyConvert.ToInt((string)_Row[HuiChuan.ProceduralIdea.ThreePicsCount], 0),
                     HuiChuan.ProceduralIdeaEditor.Videos == _Row[HuiChuan.ProceduralIdea.Videos].ToString(),
                     HuiChuan.ProceduralIdeaEditor.VideoContent == _Row[HuiChuan.ProceduralIdea.VideoContent].ToString(),
                     HuiChuan.ProceduralIdeaEditor.VideosCount == MyConvert.ToInt((string)_Row[HuiChuan.ProceduralIdea.VideosCount], 0),
                     HuiChuan.ProceduralIdeaEditor.Titles == _Row[HuiChuan.ProceduralIdea.Titles].ToString(),
                     HuiChuan.ProceduralIdeaEditor.TitleContent == _Row[HuiChuan.ProceduralIdea.TitleContent].ToString(),
                     HuiChuan.ProceduralIdeaEditor.TitlesCount == MyConvert.ToInt((string)_Row[HuiChuan.ProceduralIdea.TitlesCount], 0),
                     HuiChuan.ProceduralIdeaEditor.EditorTag == 0,
                    HuiChuan.ProceduralIdeaEditor.LocalStatus == ""
                 );
            // Unlike Restore, _Row is read through ProceduralIdea columns, so the editor row with
            // PlanId aId is reset to the values of a ProceduralIdea row. The conversions and the
            // EditorTag/LocalStatus reset are the same as in Restore.
            aCommand.WhereBuilder = HuiChuan.ProceduralIdeaEditor.PlanId == aId;
            return aCommand;
        }

        /// <summary>
        /// 查询创意数据
        /// </summary>
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            // Selects aColumns from ProceduralIdeaEditor only, without the PlanList join that
            // GetJoinCommand adds.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Select(aColumns);
            // With a null aWhere the command's where clause is left as created, so no filter is
            // added here.
            if (aWhere != null)
            {
                aCommand.WhereBuilder = aWhere;
            }
            // Returns the open DataReader. The caller reads it, as Copy does with Read().
            return aCommand.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// 改变配置数据
        /// </summary>
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // The update starts with no SET values; they come only from aParameters.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Update();
            // Null aParameters or aWhere leave the command's defaults in place. Nothing else
            // checks that a filter was given.
            if (aParameters != null)
                aCommand.Parameters = aParameters;
            if (aWhere != null)
                aCommand.WhereBuilder = aWhere;
            // Unlike other immediate methods, the affected-row count is discarded.
            aCommand.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Unexecuted form of Update, with the same null handling for aParameters and aWhere.
        /// </summary>
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Update();
            if (aParameters != null)
                aCommand.Parameters = aParameters;
            if (aWhere != null)
                aCommand.WhereBuilder = aWhere;
            return aCommand;
        }

        public static Parameter[] GetEditorTagParameter(long aId, long aGroupID, long aPlanId, ETagType aType, string aLocal = "", long aRepeat = 0)
        {
            // DataTypes is always the ProceduralIdea material type. Tags, LocalStatus and
            // RepeatStatus come from the arguments, which default to an empty local status and
            // repeat 0.
            return new Parameter[]
              {
                 HuiChuan.Tag.Id == aId,
                 HuiChuan.Tag.PlanID == aPlanId,
                 HuiChuan.Tag.GroupID == aGroupID,
                 HuiChuan.Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ProceduralIdea,
                 HuiChuan.Tag.Tags == (int)aType,
                 HuiChuan.Tag.LocalStatus == aLocal,
                 HuiChuan.Tag.RepeatStatus == aRepeat
              };
        }

        /// <summary>
        /// Builds, but does not run, insert parameters that copy the editor row of aOldPlanId to
        /// aNewId.
        /// </summary>
        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, long aNewId)
        {
            // Passes null as the column list to Selecte and filters by the old PlanId.
            DataReader aRed = Selecte(aIndex, null, HuiChuan.ProceduralIdeaEditor.PlanId == aOldPlanId);
            // Read() is materialized so First() below can pick a row.
            DataReaderItem[] aItems = aRed.Read().ToArray();

            // Only the first matching row is used. First() throws InvalidOperationException when
            // no row has aOldPlanId. LocalStatus keeps the source value because no new value is
            // passed.
            var aPrat = GetInsertParameter(aItems.First(), aNewId);
            return aPrat;
        }

        public static Command InsertCommand(long aId, DataReaderItem aItem, string aNewLocal = null)
        {
            // Argument order differs from Insert: the new PlanId comes first. A null aNewLocal
            // keeps the row's LocalStatus.
            Command aCommand = HuiChuan.ProceduralIdeaEditor.Insert(GetInsertParameter(aItem, aId, aNewLocal));
            return aCommand;
        }

        public static Command InsertTagCommand(long aId, DataReaderItem item, ETagType aType, string aLocalStatus = null)
        {
            // GroupId and PlanId are read as long from the PlanList columns, so item must come
            // from a joined query. A null aLocalStatus is passed through, so LocalStatus is null
            // rather than GetEditorTagParameter's empty-string default.
            Command aCommand = HuiChuan.Tag.Insert(GetEditorTagParameter(aId, (long)item[HuiChuan.PlanList.GroupId], (long)item[HuiChuan.PlanList.PlanId], aType, aLocalStatus));
            return aCommand;
        }

        public static Command InsertTagCommand(long aId,long newGroupId,long newPlanId, ETagType aType, string aLocalStatus = null)
        {

            // Uses the new group and plan ids given by the caller instead of reading them from a
            // row. A null aLocalStatus is passed through the same way.
            Command aCommand = HuiChuan.Tag.Insert(GetEditorTagParameter(aId, newGroupId, newPlanId, aType, aLocalStatus));
            return aCommand;
        }
    }
}
