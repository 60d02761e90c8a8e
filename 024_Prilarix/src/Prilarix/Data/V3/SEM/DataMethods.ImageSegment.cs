/*
 * Writes image segments as two rows linked by SegmentId: a list row in Sem.ImageSegmentList
 * holding account, feed and name, and a detail row in Sem.ImageSegment, both produced by
 * BuildImageSegmentParameters from one record. ListEvent writes list rows and then details,
 * AddEvent writes details only, and EditEvent writes details and then calls
 * InsertSelectImageSegmentEditEvent. The delete methods take an optional set of segment ids, and
 * an empty set leaves the filter null.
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
        public int ListEvent(Auth auth, params SDK.SEM.Baidu.ImageSegmentInfo[] datas)
        {
            List<Parameters> pr = new List<Parameters>();
            List<Parameters> prNoDomain = new List<Parameters>();
            foreach (var item in datas)
            {
                ParameterArray prD;
                pr.Add(BuildImageSegmentParameters(item, out prD));
                // Both lists are filled in the same loop, so entry i of pr and entry i of
                // prNoDomain describe the same segment.
                prNoDomain.Add(prD);
            }
            // The list rows go in first; detail rows are inserted only if that insert affected at
            // least one row, and otherwise -1 is returned with no details written.
            if (Sem.ImageSegmentList.Insert(prNoDomain.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                return Sem.ImageSegment.Insert(pr.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }



        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int AddEvent(Auth auth, params SDK.SEM.Baidu.ImageSegmentInfo[] datas)
        {
            List<Parameters> pr = new List<Parameters>();
            foreach (var item in datas)
            {
                ParameterArray prD;
                // The list row from the out parameter is discarded here, so only Sem.ImageSegment
                // receives rows.
                pr.Add(BuildImageSegmentParameters(item, out prD));
            }
            int sucess = Sem.ImageSegment.Insert(pr.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            if (sucess > 0)
            {
                return sucess;
            }
            else
                return -1;

        }

        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int EditEvent(Auth auth, params SDK.SEM.Baidu.ImageSegmentInfo[] datas)
        {
            List<Parameters> pr = new List<Parameters>();
            foreach (var item in datas)
            {
                ParameterArray prD;
                pr.Add(BuildImageSegmentParameters(item, out prD));
            }
            if (Sem.ImageSegment.Insert(pr.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                // The result is whatever InsertSelectImageSegmentEditEvent returns, and it is
                // called only after the detail insert affected rows.
                return InsertSelectImageSegmentEditEvent(auth);
            }
            return -1;
        }

        public int DeleteImageSegmentEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            // A call with ids such as {5, 9} builds a SegmentId filter from them, while a call
            // with no ids leaves where null, and that value is passed as is to each Delete.
            if (datas.Length != 0)
            {
                where = (Sem.ImageSegment.SegmentId == datas);
            }
            // Editor and list rows are deleted before the detail rows, and only the detail count
            // from Sem.ImageSegment is returned.
            Sem.ImageSegmentEditor.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
            Sem.ImageSegmentList.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
            return Sem.ImageSegment.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        public int DeleteImageSegmentBindEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if (datas.Length != 0)
            {
                where = (Sem.ImageSegmentList.SegmentId == datas);
            }
            return Sem.ImageSegmentList.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        Parameters BuildImageSegmentParameters(SDK.SEM.Baidu.ImageSegmentInfo o, out ParameterArray prNoDomain)
        {
            prNoDomain = new ParameterArray();
            prNoDomain.Add(Sem.ImageSegmentList.AccountId, o.AccountId);
            prNoDomain.Add(Sem.ImageSegmentList.CampaignFeedId, o.CampaignFeedId);
            prNoDomain.Add(Sem.ImageSegmentList.SegmentId, o.SegmentId);
            prNoDomain.Add(Sem.ImageSegmentList.SegmentName, o.SegmentName);
            ParameterArray pr1 = new ParameterArray();
            // Repeat is derived from SegmentName via GetRepeatTag, and SegmentId is written into
            // both rows so they can be matched up again.
            pr1.Add(Sem.ImageSegment.Repeat, Common.MyMD5.GetRepeatTag(o.SegmentName));
            pr1.Add(Sem.ImageSegment.SegmentId, o.SegmentId);
            pr1.Add(Sem.ImageSegment.PlanId, o.PlanId);
            pr1.Add(Sem.ImageSegment.SegmentStatus, o.SegmentStatus);
            pr1.Add(Sem.ImageSegment.AddTime, o.AddTime);
            pr1.Add(Sem.ImageSegment.ModTime, o.ModTime);
            pr1.Add(Sem.ImageSegment.Description, o.Description);
            pr1.Add(Sem.ImageSegment.LameStatus, o.LameStatus);
            pr1.Add(Sem.ImageSegment.OcpcVersion, o.OcpcVersion);

            return pr1;
        }
    }



}
