/*
 * Copies target-package data into Sem.OcpcEditor and looks up package ids by name.
 * InsertSelectOcpcEditEvent builds a SELECT that joins Sem.OcpcList to Sem.Ocpc on TargetPackageId
 * and feeds it to an INSERT ... SELECT, so the copy runs in the database as one statement.
 * DeleteOcpcEditEvent removes editor rows, and GetNIDicByNameEvent reads name and id pairs back
 * from Sem.OcpcList.
 */
using QuaveNor;
using QuaveNor.v3;
using QuaveNor.SEM;
using System.Collections.Generic;
using System.Web;
using System.Linq;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int InsertSelectOcpcEditEvent(Auth auth, params long[] datas)
        {
            // The selected expressions and the editor columns below pair up by position: 20 table
            // columns plus a constant 0 are matched against 20 editor columns plus Tag, so every
            // copied row starts with Tag 0; a column added to one list must go into the other at
            // the same position.
            Command copy = Sem.OcpcList.Select(
                Sem.OcpcList.TargetPackageId,
                Sem.OcpcList.TargetPackageName,
                Sem.Ocpc.OcpcBidType,
                Sem.Ocpc.EquipmentType,
                Sem.Ocpc.OcpcBid,
                Sem.Ocpc.EcpcMaxBidRatio,
                Sem.Ocpc.EcpcMinBidRatio,
                Sem.Ocpc.Scope,
                Sem.Ocpc.DataFlowData,
                Sem.Ocpc.OcpcStage,
                Sem.Ocpc.AdoptNoThreshold,
                Sem.Ocpc.Astat,
                Sem.Ocpc.WiseAuditTime,
                Sem.Ocpc.AssistTransTypes,
                Sem.Ocpc.PackageStatus,
                Sem.Ocpc.OcpcDeepCpa,
                Sem.Ocpc.DeepTypeStat,
                Sem.Ocpc.Repeat,
                Sem.Ocpc.DataFlow,
                Sem.Ocpc.TransType,
                Column.ToValue((Value)0));
            copy.InnerJoin(Sem.OcpcList, Sem.Ocpc, new ColumnPair(Sem.OcpcList.TargetPackageId, Sem.Ocpc.TargetPackageId));
            // Only a non-empty id array narrows the copy; with no ids, WhereBuilder stays unset
            // and all joined packages are copied.
            if (datas.Length != 0)
            {
                copy.WhereBuilder = (Sem.OcpcList.TargetPackageId == datas.Select(a => (Value)a).ToArray());
            }
            return Sem.OcpcEditor.InsertSelect(new SqlColumn[]{
                Sem.OcpcEditor.TargetPackageId,
                Sem.OcpcEditor.TargetPackageName,
                Sem.OcpcEditor.OcpcBidType,
                Sem.OcpcEditor.EquipmentType,
                Sem.OcpcEditor.OcpcBid,
                Sem.OcpcEditor.EcpcMaxBidRatio,
                Sem.OcpcEditor.EcpcMinBidRatio,
                Sem.OcpcEditor.Scope,
                Sem.OcpcEditor.DataFlowData,
                Sem.OcpcEditor.OcpcStage,
                Sem.OcpcEditor.AdoptNoThreshold,
                Sem.OcpcEditor.Astat,
                Sem.OcpcEditor.WiseAuditTime,
                Sem.OcpcEditor.AssistTransTypes,
                Sem.OcpcEditor.PackageStatus,
                Sem.OcpcEditor.OcpcDeepCpa,
                Sem.OcpcEditor.DeepTypeStat,
                Sem.OcpcEditor.Repeat,
                Sem.OcpcEditor.DataFlow,
                Sem.OcpcEditor.TransType,
                Sem.OcpcEditor.Tag
            }, copy).ExecuteNonQuery(GetDbIndex(auth));
        }


        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int DeleteOcpcEditEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if (datas.Length != 0)
            {
                where = (Sem.OcpcEditor.TargetPackageId == datas);
            }
            return Sem.OcpcEditor.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }


        public Dictionary<string, long> GetNIDicByNameEvent(Auth auth, params string[] datas)
        {
            Command com = (Sem.OcpcList.Select(Sem.OcpcList.TargetPackageId, Sem.OcpcList.TargetPackageName));
            // The name filter is set unconditionally, unlike the id filters elsewhere, so the
            // lookup always compares against the given names.
            com.WhereBuilder = (Sem.OcpcList.TargetPackageName == datas);
            DataReader reader = com.ExecuteDataReader(GetDbIndex(auth));
            Dictionary<string, long> dic = new Dictionary<string, long>();
            // A null reader yields an empty dictionary; if two rows share a name, the id read
            // later overwrites the earlier one, and the casts require the name to be a string and
            // the id a long.
            if (reader != null)
                foreach (DataReaderItem item in reader.Read())
                {
                    dic[(string)item[Sem.OcpcList.TargetPackageName]] = (long)item[Sem.OcpcList.TargetPackageId];
                }
            return dic;
        }

    }
}
