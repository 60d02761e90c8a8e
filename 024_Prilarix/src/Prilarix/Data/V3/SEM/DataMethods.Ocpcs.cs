/*
 * Handles SDK OcpcInfo records across three tables keyed by ad_user_id: Sem.OcpcsList, Sem.Ocpcs
 * and Sem.OcpcsEditor. BuildOcpcsParameters splits one record into a list row and a main row.
 * InsertSelectOcpcsEditEvent copies joined list and main data into the editor table in one INSERT
 * ... SELECT. The two delete methods clear the editor table or the main table, optionally limited
 * to given ids.
 */
using QuaveNor;
using QuaveNor.v3;
using QuaveNor.SEM;
using System;
using System.Web;
using System.Linq;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int DeleteOcpcsEditEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if (datas.Length != 0)
            {
                where = (Sem.OcpcsEditor.ad_user_id == datas);
            }
            return Sem.OcpcsEditor.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int DeleteOcpcsEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if (datas.Length != 0)
            {
                where = (Sem.Ocpcs.ad_user_id == datas);
            }
            return Sem.Ocpcs.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }



        Parameters BuildOcpcsParameters(SDK.SEM.Qh360.OcpcInfo o, out ParameterArray prNoDomain)
        {
            prNoDomain = new ParameterArray();
            prNoDomain.Add(Sem.OcpcsList.accountid, o.AccountId);
            // The record's Id is stored as ad_user_id in both rows, which is the key the editor
            // copy later joins on.
            prNoDomain.Add(Sem.OcpcsList.ad_user_id, o.Id);
            prNoDomain.Add(Sem.OcpcsList.title, o.Title);
            ParameterArray pr1 = new ParameterArray();
            // Unlike the other builders, this repeat tag is computed from the record's own Repeat
            // value, not from its title.
            pr1.Add(Sem.Ocpcs.repeat, Common.MyMD5.GetRepeatTag(o.Repeat));
            pr1.Add(Sem.Ocpcs.ad_user_id, o.Id);
            pr1.Add(Sem.Ocpcs.conversion_bind, o.ConversionBind);
            pr1.Add(Sem.Ocpcs.create_time, o.CreateTime);
            pr1.Add(Sem.Ocpcs.device, o.Device);
            pr1.Add(Sem.Ocpcs.exp_amt, o.ExpAmt);
            pr1.Add(Sem.Ocpcs.ocpc_ext_info, o.OcpcExtInfo);
            pr1.Add(Sem.Ocpcs.operate_status, o.OperateStatus);
            pr1.Add(Sem.Ocpcs.plan_bind, o.PlanBind);
            pr1.Add(Sem.Ocpcs.stage, o.Stage);
            pr1.Add(Sem.Ocpcs.status, o.Status);
            // tag is written as a fixed 0 whatever the record holds.
            pr1.Add(Sem.Ocpcs.tag, 0);
            pr1.Add(Sem.Ocpcs.title, o.Title);
            pr1.Add(Sem.Ocpcs.type, o.Type);
            pr1.Add(Sem.Ocpcs.update_time, o.UpdateTime);
            return pr1;
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int InsertSelectOcpcsEditEvent(Auth auth, params long[] datas)
        {
            // Positions pair the selected values with the editor columns: 12 columns plus a
            // constant 0, so Ocpcs.tag lands in Tag and the constant 0 lands in RepeatTag.
            Command copy = Sem.OcpcsList.Select(
                Sem.OcpcsList.ad_user_id,
                Sem.OcpcsList.title,
                Sem.Ocpcs.type,
                Sem.Ocpcs.conversion_bind,
                Sem.Ocpcs.device,
                Sem.Ocpcs.exp_amt,
                Sem.Ocpcs.operate_status,
                Sem.Ocpcs.plan_bind,
                Sem.Ocpcs.repeat,
                Sem.Ocpcs.stage,
                Sem.Ocpcs.status,
                Sem.Ocpcs.tag,
                Column.ToValue((Value)0));
            // The inner join links each list row to its main row by ad_user_id, so a list row
            // without a matching main row is not copied.
            copy.InnerJoin(Sem.Ocpcs, new ColumnPair(Sem.OcpcsList.ad_user_id, Sem.Ocpcs.ad_user_id));
            if (datas.Length != 0)
            {
                // Without ids, the SELECT stays unfiltered and every joined row is copied.
                copy.WhereBuilder = (Sem.OcpcsList.ad_user_id == datas.Select(a => (Value)a).ToArray());
            }
            return Sem.OcpcsEditor.InsertSelect(new SqlColumn[]{
                Sem.OcpcsEditor.ad_user_id,
                Sem.OcpcsEditor.title,
                Sem.OcpcsEditor.type,
                Sem.OcpcsEditor.conversion_bind,
                Sem.OcpcsEditor.device,
                Sem.OcpcsEditor.exp_amt,
                Sem.OcpcsEditor.operate_status,
                Sem.OcpcsEditor.plan_bind,
                Sem.OcpcsEditor.Repeat,
                Sem.OcpcsEditor.stage,
                Sem.OcpcsEditor.status,
                Sem.OcpcsEditor.Tag,
                Sem.OcpcsEditor.RepeatTag
            }, copy).ExecuteNonQuery(GetDbIndex(auth));
        }

    }
}
