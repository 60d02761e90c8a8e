/*
 * Writes SEM advertising data into report tables through a query builder, and each public method
 * runs its commands on the database chosen by GetDbIndex(auth). OCPC data comes in two shapes:
 * rows keyed by ad_user_id in Ocpcs and OcpcsList, and target packages keyed by TargetPackageId in
 * Ocpc and OcpcList. In each shape, a list table holds account, id and name, and a detail table
 * holds the settings. Private Build methods turn one input object into the detail parameters plus
 * the list or link parameters, which the ListEvent and EditEvent overloads insert or update.
 * InsertSelect methods copy joined list and detail rows into editor tables, most Delete methods
 * filter by the passed ids, and idea recommendations and images are inserted the same way.
 */
namespace Prilarix.BllSEM
{
    using System.Collections.Generic;
    using System.Linq;
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using QuaveNor;
    using QuaveNor.Model;
    using static Prilarix.Data.V3.ReportTables;

    public partial class DataMethods
    {
        /// <summary>
        /// Removes Ocpcs rows whose ad_user_id matches the passed ids and returns the affected
        /// count from ExecuteNonQuery. When the array is empty, no condition is built and Delete
        /// receives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteOcpcsEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if (datas.Length > 0)
            {
                where = Ocpcs.ad_user_id == datas;
            }

            return Ocpcs.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Overload for Qh360.OcpcInfo. It returns the detail parameters for Ocpcs and hands back
        /// through o1 the OcpcsList parameters (account id, ad_user_id, title). Both sets carry
        /// o.Id, so the two rows join on ad_user_id, and the title is written to both tables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters BuildOcpcsParameters(QuaveNor.SEM.Qh360.OcpcInfo o, out ParameterArray o1)
        {
            o1 = new ParameterArray();
            o1.Add(OcpcsList.accountid, o.AccountId);
            o1.Add(OcpcsList.ad_user_id, o.Id);
            o1.Add(OcpcsList.title, o.Title);

            ParameterArray m = new ParameterArray();
            m.Add(Ocpcs.repeat, MyMD5.GetRepeatTag(new[] { o.Repeat }));
            m.Add(Ocpcs.ad_user_id, o.Id);
            m.Add(Ocpcs.conversion_bind, o.ConversionBind);
            m.Add(Ocpcs.create_time, o.CreateTime);
            m.Add(Ocpcs.device, o.Device);
            m.Add(Ocpcs.exp_amt, o.ExpAmt);
            m.Add(Ocpcs.ocpc_ext_info, o.OcpcExtInfo);
            m.Add(Ocpcs.operate_status, o.OperateStatus);
            m.Add(Ocpcs.plan_bind, o.PlanBind);
            m.Add(Ocpcs.stage, o.Stage);
            m.Add(Ocpcs.status, o.Status);
            // The tag column is set to the constant 0 and is not taken from o.
            m.Add(Ocpcs.tag, 0);
            m.Add(Ocpcs.title, o.Title);
            m.Add(Ocpcs.type, o.Type);
            m.Add(Ocpcs.update_time, o.UpdateTime);

            return m;
        }

        /// <summary>
        /// Copies joined OcpcsList and Ocpcs rows into OcpcsEditor with an insert-from-select.
        /// Columns map by position: 13 selected expressions feed 13 editor columns, so both lists
        /// must keep the same order and length. Ocpcs.tag lands in OcpcsEditor.Tag, and the
        /// trailing literal 0 lands in OcpcsEditor.RepeatTag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int InsertSelectOcpcsEditEvent(Auth auth, params long[] datas)
        {
            Command cmd = OcpcsList
                .Select(OcpcsList.ad_user_id, OcpcsList.title,
                Ocpcs.type, Ocpcs.conversion_bind, Ocpcs.device, Ocpcs.exp_amt, Ocpcs.operate_status, Ocpcs.plan_bind,
                    Ocpcs.repeat, Ocpcs.stage, Ocpcs.status,
                Ocpcs.tag, Column.ToValue(0));
            // The inner join keeps only list rows that have a matching Ocpcs row on ad_user_id.
            cmd.InnerJoin(Ocpcs, new ColumnPair(OcpcsList.ad_user_id, Ocpcs.ad_user_id));
            if (datas.Length > 0)
            {
                // Each id is cast to Value to build the filter. With no ids, WhereBuilder is left
                // unset.
                cmd.WhereBuilder = OcpcsList.ad_user_id == datas.Select(c => (Value)c).ToArray();
            }

            return OcpcsEditor.InsertSelect(
                OcpcsEditor.ad_user_id, OcpcsEditor.title,
                OcpcsEditor.type, OcpcsEditor.conversion_bind, OcpcsEditor.device, OcpcsEditor.exp_amt, OcpcsEditor.operate_status, OcpcsEditor.plan_bind,
                    OcpcsEditor.Repeat, OcpcsEditor.stage, OcpcsEditor.status,
                OcpcsEditor.Tag, OcpcsEditor.RepeatTag,
                cmd).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Inserts the OcpcList rows first and then the Ocpc detail rows. The detail insert runs
        /// only when the list insert reported affected rows, so the method returns the detail
        /// count, or -1 when the list insert affected none. For example, two packages give two list
        /// and two detail parameter sets, in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params TargetPackageInfo[] datas)
        {
            List<Parameters> sqlList = new List<Parameters>();
            List<Parameters> parentList = new List<Parameters>();
            foreach (var item in datas)
            {
                ParameterArray m;
                // The Build return value holds the Ocpc detail parameters and goes to sqlList. The
                // out value holds the OcpcList parameters and goes to parentList.
                sqlList.Add(BuildOcpcsParameters(item, out m));
                parentList.Add(m);
            }

            // This count only gates the second insert and is never returned.
            int count = OcpcList.Insert(parentList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));

            if (count > 0)
            {
                return Ocpc.Insert(sqlList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            return -1;
        }

        /// <summary>
        /// Builds two updates per package, Ocpc first and then OcpcList, each matched on that
        /// package's TargetPackageId. All of them are sent in a single Operation.ExecuteNonQuery
        /// call, so n packages produce 2n commands.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params TargetPackageInfo[] datas)
        {
            var cmdList = new List<Command>();
            foreach (var item in datas)
            {
                ParameterArray parentUpdate;
                cmdList.Add(Ocpc.UpdateIgnoreNull(BuildOcpcsParameters(item, out parentUpdate), Ocpc.TargetPackageId == item.TargetPackageId));
                cmdList.Add(OcpcList.UpdateIgnoreNull(parentUpdate, OcpcList.TargetPackageId == item.TargetPackageId));
            }

            return Operation.ExecuteNonQuery(GetDbIndex(auth), cmdList.ToArray());
        }

        /// <summary>
        /// Deletes Ocpc detail rows by TargetPackageId. As in the other Delete methods, an empty
        /// array leaves the condition null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteOcpcEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if (datas.Length > 0)
            {
                where = Ocpc.TargetPackageId == datas;
            }

            return Ocpc.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Overload for TargetPackageInfo. OcpcList receives the account id, package id and name,
        /// and Ocpc receives the bid, ratio, stage and status settings. Both carry TargetPackageId,
        /// which EditEvent and InsertSelectOcpcEditEvent use to match the two tables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters BuildOcpcsParameters(TargetPackageInfo o, out ParameterArray o1)
        {
            o1 = new ParameterArray();
            o1.Add(OcpcList.AccountId, o.AccountId);
            o1.Add(OcpcList.TargetPackageId, o.TargetPackageId);
            o1.Add(OcpcList.TargetPackageName, o.TargetPackageName);

            ParameterArray m = new ParameterArray();
            // The Repeat value is computed from the package name alone, so no other field changes
            // it.
            m.Add(Ocpc.Repeat, MyMD5.GetRepeatTag(new[] { o.TargetPackageName }));
            m.Add(Ocpc.TargetPackageId, o.TargetPackageId);
            m.Add(Ocpc.OcpcBidType, o.OcpcBidType);
            m.Add(Ocpc.EquipmentType, o.EquipmentType);
            m.Add(Ocpc.OcpcBid, o.OcpcBid);
            m.Add(Ocpc.EcpcMaxBidRatio, o.EcpcMaxBidRatio);
            m.Add(Ocpc.EcpcMinBidRatio, o.EcpcMinBidRatio);
            m.Add(Ocpc.Scope, o.Scope);
            m.Add(Ocpc.DataFlowData, o.DataFlowData);
            m.Add(Ocpc.OcpcStage, o.OcpcStage);
            m.Add(Ocpc.AdoptNoThreshold, o.AdoptNoThreshold);
            m.Add(Ocpc.Astat, o.Astat);
            m.Add(Ocpc.WiseAuditTime, o.WiseAuditTime);
            m.Add(Ocpc.AssistTransTypes, o.AssistTransTypes);
            m.Add(Ocpc.PackageStatus, o.PackageStatus);
            m.Add(Ocpc.OcpcDeepCpa, o.OcpcDeepCpa);
            m.Add(Ocpc.DeepTypeStat, o.DeepTypeStat);
            m.Add(Ocpc.TransType, o.TransType);
            m.Add(Ocpc.DataFlow, o.DataFlow);

            return m;
        }

        /// <summary>
        /// Copies joined package rows into OcpcEditor by position: 21 selected expressions feed 21
        /// editor columns, and the trailing literal 0 fills OcpcEditor.Tag. Both lists put DataFlow
        /// before TransType, so any column added to one list must go into the same slot of the
        /// other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int InsertSelectOcpcEditEvent(Auth auth, params long[] datas)
        {
            Command cmd = OcpcList
                .Select(OcpcList.TargetPackageId, OcpcList.TargetPackageName,
                Ocpc.OcpcBidType, Ocpc.EquipmentType, Ocpc.OcpcBid, Ocpc.EcpcMaxBidRatio, Ocpc.EcpcMinBidRatio,
                    Ocpc.Scope, Ocpc.DataFlowData, Ocpc.OcpcStage, Ocpc.AdoptNoThreshold, Ocpc.Astat, Ocpc.WiseAuditTime,
                    Ocpc.AssistTransTypes, Ocpc.PackageStatus, Ocpc.OcpcDeepCpa, Ocpc.DeepTypeStat,
                    Ocpc.Repeat, Ocpc.DataFlow, Ocpc.TransType,
                Column.ToValue(0));
            // This InnerJoin overload names OcpcList as the left table explicitly, matching on
            // TargetPackageId.
            cmd.InnerJoin(OcpcList, Ocpc, new ColumnPair(OcpcList.TargetPackageId, Ocpc.TargetPackageId));
            if (datas.Length > 0)
            {
                cmd.WhereBuilder = OcpcList.TargetPackageId == datas.Select(c => (Value)c).ToArray();
            }

            return OcpcEditor.InsertSelect(
                OcpcEditor.TargetPackageId, OcpcEditor.TargetPackageName,
                OcpcEditor.OcpcBidType, OcpcEditor.EquipmentType, OcpcEditor.OcpcBid, OcpcEditor.EcpcMaxBidRatio, OcpcEditor.EcpcMinBidRatio,
                    OcpcEditor.Scope, OcpcEditor.DataFlowData, OcpcEditor.OcpcStage, OcpcEditor.AdoptNoThreshold, OcpcEditor.Astat, OcpcEditor.WiseAuditTime,
                    OcpcEditor.AssistTransTypes, OcpcEditor.PackageStatus, OcpcEditor.OcpcDeepCpa, OcpcEditor.DeepTypeStat,
                    OcpcEditor.Repeat, OcpcEditor.DataFlow, OcpcEditor.TransType,
                OcpcEditor.Tag,
                cmd).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Clears OcpcEditor rows for the given package ids and returns the affected count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteOcpcEditEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if (datas.Length > 0)
            {
                where = OcpcEditor.TargetPackageId == datas;
            }

            return OcpcEditor.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Maps package names to package ids for the given names. A null reader yields an empty
        /// dictionary. If several rows share a name, each assignment overwrites the previous one,
        /// so the last row read wins.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dictionary<string, long> GetNIDicByNameEvent(Auth auth, params string[] datas)
        {
            Command cmd = OcpcList.Select(
                OcpcList.TargetPackageId,
                OcpcList.TargetPackageName
            );
            cmd.WhereBuilder = OcpcList.TargetPackageName == datas;
            var dataReader = cmd.ExecuteDataReader(GetDbIndex(auth));

            var result = new Dictionary<string, long>();
            if (dataReader != null)
            {
                foreach (var item in dataReader.Read())
                {
                    // The casts expect the name column to read as string and the id column as
                    // long.
                    result[(string)item[OcpcList.TargetPackageName]] = (long)item[OcpcList.TargetPackageId];
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts one IdeaRecommend row per item and then, when materials were collected, the
        /// material rows and their link rows. It returns the link insert's count, the parent count
        /// when there were no materials, or -1 when the parent insert affected nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params IdeaRecommendInfo[] datas)
        {
            List<Parameters> Parent = new List<Parameters>();
            List<Parameters> child = new List<Parameters>();
            List<Parameters> child1 = new List<Parameters>();
            int count = 0;
            foreach (var item in datas)
            {
                List<ParameterArray>list;
                List<ParameterArray> list1;
                // The Build call returns the parent row and fills list with IdeaRecommendMateria
                // rows and list1 with IdeaRecommendMateriaList link rows, one entry each per
                // material.
                Parent.Add(BuildIdeaRecommendParameters(item, out list, out list1));
                child1.AddRange(list1.Select(c=>(Parameters)c));
                child.AddRange(list.Select(c=>(Parameters)c));
            }
            count= IdeaRecommend.Insert(Parent.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            if (count > 0)
            {
                // Both child lists grow together, one entry per material, so this test is true
                // exactly when at least one material exists.
                if (child1.Count > 0 && child.Count > 0)
                {
                   // The material insert's count is discarded; the caller sees only the link
                   // table's count.
                   IdeaRecommendMateria.Insert(child.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
                   return IdeaRecommendMateriaList.Insert(child1.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
                }
                else
                {
                    return count;
                }
            }
            return -1;
        }

        /// <summary>
        /// Runs unconditioned Delete calls on the three idea recommendation tables in turn. The
        /// returned value is the count from IdeaRecommendMateria, the last delete run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteIdeaRecommendEvent(Auth auth,params long[] datas)
        { 
            IdeaRecommend.Delete().ExecuteNonQuery(GetDbIndex(auth));
            IdeaRecommendMateriaList.Delete().ExecuteNonQuery(GetDbIndex(auth));
           return IdeaRecommendMateria.Delete().ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// Returns the IdeaRecommend parameters and fills two lists that line up by index for each
        /// material. o1 holds content rows for IdeaRecommendMateria, and o2 holds link rows that
        /// tie IdeaId and CreativeMd5 to GroupId and PlanId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters BuildIdeaRecommendParameters(IdeaRecommendInfo o, out List<ParameterArray> o1, out List<ParameterArray> o2)
        {
            ParameterArray m = new ParameterArray();
            m.Add(IdeaRecommend.AdviceId, o.adviceId);
            m.Add(IdeaRecommend.AdviceKey, o.adviceKey);
            m.Add(IdeaRecommend.AdviceName, o.adviceName);
            m.Add(IdeaRecommend.AdviceOutLine, o.adviceOutline);
            m.Add(IdeaRecommend.AdviceType, o.adviceType);
            m.Add(IdeaRecommend.Attributes, o.attributes);
            m.Add(IdeaRecommend.Effect, o.effect);
            m.Add(IdeaRecommend.HaveDetailPage, o.haveDetailPage);
            m.Add(IdeaRecommend.Effect, o.effect);
            // The Repeat tag is computed from adviceName alone.
            m.Add(IdeaRecommend.Repeat, MyMD5.GetRepeatTag(new[] { o.adviceName }));
            m.Add(IdeaRecommend.LogicDesc, o.logicDesc);
            //在关联条件列表
            o1 = new List<ParameterArray>();
            o2 = new List<ParameterArray>();
            // When materialList is null, both out lists stay empty, so ListEvent inserts only the
            // parent row and returns its count.
            if (o.content.materialList!=null)
            {
                for (int i = 0; i < o.content.materialList.Length; i++)
                {
                    ParameterArray n = new ParameterArray();
                    ParameterArray n1 = new ParameterArray();
                    n.Add(IdeaRecommendMateria.Title, o.content.materialList[i].Title);
                    n.Add(IdeaRecommendMateria.IdeaId, o.content.materialList[i].IdeaId);
                    n.Add(IdeaRecommendMateria.CrowdAttentionSellPoint, o.content.materialList[i].CrowdAttentionSellPoint);
                    n.Add(IdeaRecommendMateria.Click, o.content.materialList[i].Click);
                    n.Add(IdeaRecommendMateria.CreativeMd5, o.content.materialList[i].CreativeMd5);
                    n.Add(IdeaRecommendMateria.Ctr, o.content.materialList[i].Ctr);
                    n.Add(IdeaRecommendMateria.Description1, o.content.materialList[i].Description1);
                    n.Add(IdeaRecommendMateria.Description2, o.content.materialList[i].Description2);
                    n.Add(IdeaRecommendMateria.DevicePreference, o.content.materialList[i].DevicePreference);
                    n.Add(IdeaRecommendMateria.McId, o.content.materialList[i].McId);
                    n.Add(IdeaRecommendMateria.MobileDestinationUrl, o.content.materialList[i].MobileDestinationUrl);
                    n.Add(IdeaRecommendMateria.MobileDisplayUrl, o.content.materialList[i].MobileDisplayUrl);
                    n.Add(IdeaRecommendMateria.PcDestinationUrl, o.content.materialList[i].PcDestinationUrl);
                    n.Add(IdeaRecommendMateria.PcDisplayUrl, o.content.materialList[i].PcDisplayUrl);
                    //关联表
                    n1.Add(IdeaRecommendMateriaList.IdeaId, o.content.materialList[i].IdeaId);
                    n1.Add(IdeaRecommendMateriaList.GroupId, o.content.materialList[i].GroupId);
                    n1.Add(IdeaRecommendMateriaList.PlanId, o.content.materialList[i].PlanId);
                    n1.Add(IdeaRecommendMateriaList.CreativeMd5, o.content.materialList[i].CreativeMd5);
                    o1.Add(n);
                    o2.Add(n1);
                }
            }
            
            return m;

        }

        /// <summary>
        /// Builds one PictureVelsalix parameter set per image and inserts them all in a single
        /// call. An affected count of zero is returned as -1; any positive count is returned
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params QuaveNor.SEM.Velsalix.Model.ImageInfo[] datas)
        {
            List<Parameters> list = new List<Parameters>();
            foreach (var data in datas)
            {
                list.Add(BuildPictureParameters(data));
            }

            int count = PictureVelsalix.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));

            if (count > 0)
            {
                return count;
            }

            return -1;
        }
    }
}
