/*
 * Stores recommendation records in three tables. Each record becomes one Sem.IdeaRecommend row,
 * and each material in its content becomes one detail row in IdeaRecommendMateria and one link row
 * in IdeaRecommendMateriaList. ListEvent gathers all three row sets through
 * BuildIdeaRecommendParameters before touching the database. It then inserts the parent rows, and
 * inserts the two child sets only after the parent insert reports rows. DeleteIdeaRecommendEvent
 * clears the same three tables, and each statement runs as its own ExecuteNonQuery on the database
 * picked by GetDbIndex(auth).
 */
using QuaveNor;
using QuaveNor.v3;
using System.Collections.Generic;
using System.Web;
using System.Linq;
using whereLibrary = Prilarix;
using QuaveNor.Model;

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
        public int ListEvent(Auth auth, params IdeaRecommendInfo[] datas)
        {
            List<Parameters> pr = new List<Parameters>();
            List<Parameters> pr2 = new List<Parameters>();
            List<Parameters> mlist = new List<Parameters>();
            var result = 0;
            foreach (var item in datas)
            {
                List<ParameterArray> list, mlistPr;
                // The builder returns the parent row and hands back the material rows through the
                // two out lists; a record with 3 materials adds 1 row to pr and 3 rows each to pr2
                // and mlist.
                pr.Add(BuildIdeaRecommendParameters(item, out list, out mlistPr));
                mlist.AddRange(mlistPr.Select(o => (Parameters)o));
                pr2.AddRange(list.Select(o => (Parameters)o));
            }

            result = Sem.IdeaRecommend.Insert(pr.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            if (result > 0)
            {
                // The builder adds to both child lists together, so they are empty or non-empty at
                // the same time; when no record had materials, the child inserts are skipped and
                // the parent count is returned.
                if (mlist.Count > 0 && pr2.Count > 0)
                {
                    Sem.IdeaRecommendMateria.Insert(pr2.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
                    // When materials exist, the return value is the link-row count rather than the
                    // parent count, and the count from the detail insert on the line above is
                    // discarded.
                    return Sem.IdeaRecommendMateriaList.Insert(mlist.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
                }
                return result;
            }
            else
                return -1;

        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int DeleteIdeaRecommendEvent(Auth auth, params long[] datas)
        {
            // All three deletes are issued with no filter, and only the row count of
            // IdeaRecommendMateria, the last table cleared, is returned.
            Sem.IdeaRecommend.Delete().ExecuteNonQuery(GetDbIndex(auth));
            Sem.IdeaRecommendMateriaList.Delete().ExecuteNonQuery(GetDbIndex(auth));
            return Sem.IdeaRecommendMateria.Delete().ExecuteNonQuery(GetDbIndex(auth));
        }

        Parameters BuildIdeaRecommendParameters(IdeaRecommendInfo o,
            out List<ParameterArray> list, out List<ParameterArray> mlist)
        {
            ParameterArray pr = new ParameterArray();
            pr.Add(Sem.IdeaRecommend.AdviceId, o.adviceId);
            pr.Add(Sem.IdeaRecommend.AdviceKey, o.adviceKey);
            pr.Add(Sem.IdeaRecommend.AdviceName, o.adviceName);
            pr.Add(Sem.IdeaRecommend.AdviceOutLine, o.adviceOutline);
            pr.Add(Sem.IdeaRecommend.AdviceType, o.adviceType);
            pr.Add(Sem.IdeaRecommend.Attributes, o.attributes);
            pr.Add(Sem.IdeaRecommend.Effect, o.effect);
            pr.Add(Sem.IdeaRecommend.HaveDetailPage, o.haveDetailPage);
            pr.Add(Sem.IdeaRecommend.Effect, o.effect);
            // Repeat comes from GetRepeatTag applied to adviceName, not from a field of the
            // record.
            pr.Add(Sem.IdeaRecommend.Repeat, Common.MyMD5.GetRepeatTag(o.adviceName));
            pr.Add(Sem.IdeaRecommend.LogicDesc, o.logicDesc);
            // Both out lists are created before the null check, so callers always receive lists,
            // empty when materialList is null; o.content itself is dereferenced, so it must be
            // set.
            list = new List<ParameterArray>();
            mlist = new List<ParameterArray>();
            if (o.content.materialList != null)
                for (var i = 0; i < o.content.materialList.Length; i++)
                {
                    var pr2 = new ParameterArray();
                    var pr3 = new ParameterArray();
                    pr2.Add(Sem.IdeaRecommendMateria.Title, o.content.materialList[i].Title);
                    pr2.Add(Sem.IdeaRecommendMateria.IdeaId, o.content.materialList[i].IdeaId);
                    pr2.Add(Sem.IdeaRecommendMateria.CrowdAttentionSellPoint, o.content.materialList[i].CrowdAttentionSellPoint);
                    pr2.Add(Sem.IdeaRecommendMateria.Click, o.content.materialList[i].Click);
                    pr2.Add(Sem.IdeaRecommendMateria.CreativeMd5, o.content.materialList[i].CreativeMd5);
                    pr2.Add(Sem.IdeaRecommendMateria.Ctr, o.content.materialList[i].Ctr);
                    pr2.Add(Sem.IdeaRecommendMateria.Description1, o.content.materialList[i].Description1);
                    pr2.Add(Sem.IdeaRecommendMateria.Description2, o.content.materialList[i].Description2);
                    pr2.Add(Sem.IdeaRecommendMateria.DevicePreference, o.content.materialList[i].DevicePreference);
                    pr2.Add(Sem.IdeaRecommendMateria.McId, o.content.materialList[i].McId);
                    pr2.Add(Sem.IdeaRecommendMateria.MobileDestinationUrl, o.content.materialList[i].MobileDestinationUrl);
                    pr2.Add(Sem.IdeaRecommendMateria.MobileDisplayUrl, o.content.materialList[i].MobileDisplayUrl);
                    pr2.Add(Sem.IdeaRecommendMateria.PcDestinationUrl, o.content.materialList[i].PcDestinationUrl);
                    pr2.Add(Sem.IdeaRecommendMateria.PcDisplayUrl, o.content.materialList[i].PcDisplayUrl);

                    // The link row repeats IdeaId and CreativeMd5 from the detail row and adds the
                    // material's GroupId and PlanId.
                    pr3.Add(Sem.IdeaRecommendMateriaList.IdeaId, o.content.materialList[i].IdeaId);
                    pr3.Add(Sem.IdeaRecommendMateriaList.GroupId, o.content.materialList[i].GroupId);
                    pr3.Add(Sem.IdeaRecommendMateriaList.PlanId, o.content.materialList[i].PlanId);
                    pr3.Add(Sem.IdeaRecommendMateriaList.CreativeMd5, o.content.materialList[i].CreativeMd5);
                    list.Add(pr2);
                    mlist.Add(pr3);
                }
            return pr;
        }
    }
}
