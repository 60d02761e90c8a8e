/*
 * Tag parameters and OcpcEditor rows are built and written here, with rows keyed on
 * TargetPackageId. Rows can be removed outright or marked with ETagType.Delete. They can also be
 * refreshed from a reader with defaults for missing values, selected with an optional filter, or
 * updated with caller-supplied parameters. Each method that touches the database takes the DBIndex
 * to act on and runs its command at once.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Common;
using QuaveNor.v3;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// 存储ocpc表的方法类
    /// </summary>
    public partial class BOcpc
    {
        /// <summary>
        /// 由读取的计划数据生成标记表的参数
        /// </summary>
        public static Parameter[] GetTagPara(DataReaderItem item, ETagType aTagType, long aId)
        {
            // Local status and repeat tag are read from the reader as strings under PlanEditor
            // column keys, and DataTypes is fixed to 7 here as in the other overload.
            return new[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.DataTypes == 7,
                Sem.Tag.Tags == (int)aTagType,
                Sem.Tag.LocalStatus == (string)item[Sem.PlanEditor.LocalStatus],
                Sem.Tag.RepeatStatus == (string)item[Sem.PlanEditor.RepeatTag],
            };
        }

        /// <summary>
        /// 生成标记表的参数
        /// </summary>
        public static Parameter[] GetTagPara(long aId, ETagType aTagType, string aLocalStatus = "", long aRepeatStatus = 0)
        {
            // With the defaults, LocalStatus is empty and RepeatStatus is 0. Unlike the reader
            // overload, RepeatStatus is passed as a long here.
            return new[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.DataTypes == 7,
                Sem.Tag.Tags == (int)aTagType,
                Sem.Tag.LocalStatus == aLocalStatus,
                Sem.Tag.RepeatStatus == aRepeatStatus,
            };
        }

        //删除基于目标包的数据
        public static int DeleteByDelete(DBIndex aIndex, List<long> aIds)
        {
            // Removes the rows from the table, whereas DeleteByUpdate keeps them and only sets a
            // delete tag.
            return Sem.OcpcEditor.Delete(Sem.OcpcEditor.TargetPackageId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 删除，标记为删除
        /// </summary>
        public static int DeleteByUpdate(DBIndex aIndex, List<long> aIds)
        {
            // Only the Tag column changes, and the rows stay in the table.
            var aComm = Sem.OcpcEditor.Update(Sem.OcpcEditor.Tag == (int)ETagType.Delete);
            aComm.WhereBuilder = Sem.OcpcEditor.TargetPackageId == aIds.ToArray();
            return aComm.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 用获取的数据更新ocpcEditor表中指定目标包的行
        /// </summary>
        public static int Insert(DBIndex aIndex, DataReader item, long aId)
        {
            // Each read value goes through MyConvert, with 0 as the numeric fallback. Tag is reset
            // to ETagType.Default and LocalStatus is cleared, so a refreshed row no longer carries
            // an earlier mark. TargetPackageName is read under the OcpcList key, and the other
            // values under Ocpc keys.
            var comm = Sem.OcpcEditor.Update(
                Sem.OcpcEditor.EquipmentType == MyConvert.ToInt(item[Sem.Ocpc.EquipmentType], 0),

                Sem.OcpcEditor.TargetPackageName == MyConvert.ToString(item[Sem.OcpcList.TargetPackageName]),
                Sem.OcpcEditor.OcpcBid == MyConvert.ToDouble(item[Sem.Ocpc.OcpcBid], 0),
                Sem.OcpcEditor.OcpcDeepCpa == MyConvert.ToDouble(item[Sem.Ocpc.OcpcDeepCpa], 0),
                Sem.OcpcEditor.Tag == (int)ETagType.Default,
                Sem.OcpcEditor.LocalStatus == "",

                Sem.OcpcEditor.Repeat == MyConvert.ToLong(item[Sem.Ocpc.Repeat], 0),
                Sem.OcpcEditor.DataFlowData == MyConvert.ToString(item[Sem.Ocpc.DataFlowData]),
                Sem.OcpcEditor.AssistTransTypes == MyConvert.ToString(item[Sem.Ocpc.AssistTransTypes]),
                Sem.OcpcEditor.OcpcBidType == MyConvert.ToInt(item[Sem.Ocpc.OcpcBidType], 0),
                Sem.OcpcEditor.Scope == MyConvert.ToString(item[Sem.Ocpc.Scope]),
                Sem.OcpcEditor.DeepTransTypeMode == MyConvert.ToInt(item[Sem.Ocpc.DeepTransTypeMode], 0)
                );
            // Only rows whose TargetPackageId equals aId are updated, so nothing is added when no
            // such row exists.
            comm.WhereBuilder = Sem.OcpcEditor.TargetPackageId == aId;
            return comm.ExecuteNonQuery(aIndex);

        }

        /// <summary>
        /// 按条件查询OcpcEditor表
        /// </summary>
        public static DataReader GetDataReader(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhereBuilder = null)
        {
            var aComm = Sem.OcpcEditor.Select(aColumns);

            // A null filter leaves the command as Select built it.
            if (aWhereBuilder != null)
            {
                aComm.WhereBuilder = aWhereBuilder;
            }
            return aComm.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// 更新
        /// </summary>
        public static void Update(DBIndex aIndex, WhereBuilder aWhereBuilder, params Parameters[] aParameters)
        {
            var aComm = Sem.OcpcEditor.Update();
            // Parameters and filter are each attached only when not null; otherwise the command
            // keeps what Sem.OcpcEditor.Update() set up.
            if (aParameters != null)
            {
                aComm.Parameters = aParameters;
            }

            if (aWhereBuilder != null)
            {
                aComm.WhereBuilder = aWhereBuilder;
            }

            aComm.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 在表优化器数据库中，删除OcpcEditor表和索引
        /// </summary>
        public static void CreateTable(DBIndex aIndex)
        {

            CreateTableOcpcEditor(aIndex);


        }

        /// <summary>
        /// 在表优化器数据库中删除OcpcEditor表和索引
        /// </summary>
        public static void CreateTableOcpcEditor(DBIndex aIndex)
        {
            // Two raw statements run one after the other: first the OcpcEditor table is dropped,
            // then the index named index_OcpcList_AccountId.
            Operation.ExecuteNonQuery(aIndex, "drop table OcpcEditor");
            Operation.ExecuteNonQuery(aIndex, "drop index index_OcpcList_AccountId");



        }
    }
}
