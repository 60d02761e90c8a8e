/*
 * Stores target packages as two rows sharing TargetPackageId, built by BuildOcpcParameters: a name
 * row in Sem.OcpcList and a settings row in Sem.Ocpc. ListEvent inserts list rows and then
 * settings rows. EditEvent updates both rows of each package in one batch of commands, and
 * DeleteOcpcEvent removes settings rows. These are the tables that InsertSelectOcpcEditEvent joins
 * when copying into the editor.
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
        public int ListEvent(Auth auth, params SDK.Model.TargetPackageInfo[] datas)
        {
            var prL = new List<Parameters>();
            var prLNoDomain = new List<Parameters>();
            foreach (var item in datas)
            {
                ParameterArray prD;
                prL.Add(BuildOcpcParameters(item, out prD));
                prLNoDomain.Add(prD);
            }
            // Settings rows are inserted only after the list insert affected rows; otherwise -1 is
            // returned and Sem.Ocpc is left untouched.
            if (Sem.OcpcList.Insert(prLNoDomain.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                return Sem.Ocpc.Insert(prL.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int EditEvent(Auth auth, params SDK.Model.TargetPackageInfo[] datas)
        {
            var pL = new List<Command>();
            foreach (var item in datas)
            {
                ParameterArray prD;
                // prD is assigned by BuildOcpcParameters inside this call, so this line must stay
                // before the OcpcList update that uses it.
                pL.Add(Sem.Ocpc.UpdateIgnoreNull(BuildOcpcParameters(item, out prD), Sem.Ocpc.TargetPackageId == item.TargetPackageId));
                pL.Add(Sem.OcpcList.UpdateIgnoreNull(prD, Sem.OcpcList.TargetPackageId == item.TargetPackageId));
            }
            return Operation.ExecuteNonQuery(GetDbIndex(auth), pL.ToArray());
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int DeleteOcpcEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if (datas.Length != 0)
            {
                where = (Sem.Ocpc.TargetPackageId == datas);
            }
            return Sem.Ocpc.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        Parameters BuildOcpcParameters(SDK.Model.TargetPackageInfo o, out ParameterArray prNoDomain)
        {
            prNoDomain = new ParameterArray();
            // The list row holds only account, id and name, and every bidding setting goes into
            // pr1.
            prNoDomain.Add(Sem.OcpcList.AccountId, o.AccountId);
            prNoDomain.Add(Sem.OcpcList.TargetPackageId, o.TargetPackageId);
            prNoDomain.Add(Sem.OcpcList.TargetPackageName, o.TargetPackageName);
            ParameterArray pr1 = new ParameterArray();
            // Repeat is derived from TargetPackageName via GetRepeatTag rather than taken from the
            // record.
            pr1.Add(Sem.Ocpc.Repeat, Common.MyMD5.GetRepeatTag(o.TargetPackageName));
            pr1.Add(Sem.Ocpc.TargetPackageId, o.TargetPackageId);
            pr1.Add(Sem.Ocpc.OcpcBidType, o.OcpcBidType);
            pr1.Add(Sem.Ocpc.EquipmentType, o.EquipmentType);
            pr1.Add(Sem.Ocpc.OcpcBid, o.OcpcBid);
            pr1.Add(Sem.Ocpc.EcpcMaxBidRatio, o.EcpcMaxBidRatio);
            pr1.Add(Sem.Ocpc.EcpcMinBidRatio, o.EcpcMinBidRatio);
            pr1.Add(Sem.Ocpc.Scope, o.Scope);
            pr1.Add(Sem.Ocpc.DataFlowData, o.DataFlowData);
            pr1.Add(Sem.Ocpc.OcpcStage, o.OcpcStage);
            pr1.Add(Sem.Ocpc.AdoptNoThreshold, o.AdoptNoThreshold);
            pr1.Add(Sem.Ocpc.Astat, o.Astat);
            pr1.Add(Sem.Ocpc.WiseAuditTime, o.WiseAuditTime);
            pr1.Add(Sem.Ocpc.AssistTransTypes, o.AssistTransTypes);
            pr1.Add(Sem.Ocpc.PackageStatus, o.PackageStatus);
            pr1.Add(Sem.Ocpc.OcpcDeepCpa, o.OcpcDeepCpa);
            pr1.Add(Sem.Ocpc.DeepTypeStat, o.DeepTypeStat);
            pr1.Add(Sem.Ocpc.TransType, o.TransType);
            pr1.Add(Sem.Ocpc.DataFlow, o.DataFlow);
            return pr1;
        }

    }
}
