/*
 * Adds, updates and deletes rows of the MaterialCrowdPackage table for CrowdFeedInfo records. Add
 * and update both use the MaterialCrowdPackageParameter builder; add calls it with false and
 * update with true. Add sends every row in one Insert, while update builds one command per record
 * keyed on CrowdId and runs them together.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Baidu;
using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CrowdFeedInfo_AddArrayEvent(Auth auth, CrowdFeedInfo[] infoArray)
        {
            var pmList = new List<Parameter[]>();
            foreach (var cus in infoArray)
            {
                var param = MaterialCrowdPackageParameter(cus, false);
                pmList.Add(param);
            }
            // Returns the result of the single Insert that covers all records.
            return FeedBaiduFeed.MaterialCrowdPackage.Insert(ToDataAuth(auth), pmList.ToArray()).ExecuteNonQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CrowdFeedInfo_UpdateArrayEvent(Auth auth, CrowdFeedInfo[] infoArray)
        {
            var cmds = new List<Command>();
            foreach (var cus in infoArray)
            {
                // Update runs one command per record, each filtered on that record's own CrowdId.
                var param = MaterialCrowdPackageParameter(cus, true);
                //修改相关表信息
                cmds.Add(FeedBaiduFeed.MaterialCrowdPackage.Update(ToDataAuth(auth), param, FeedBaiduFeed.MaterialCrowdPackage.CrowdId == cus.CrowdId));

            }
            return Operation.ExecuteNonQuery(cmds.ToArray());
        }

        /// <summary>
        /// 删除数据【批量】
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CrowdFeedInfo_DeleteArrayEvent(Auth auth, params long[] datas)
        {
            var pb = new ParameterBuilder();
            // With no ids, no CrowdId condition is added and Delete receives an empty
            // ParameterBuilder. With ids, CrowdId is compared against the whole array of
            // Value-wrapped ids in one condition.
            if (datas.Length > 0)
            {
                pb.And(FeedBaiduFeed.MaterialCrowdPackage.CrowdId == datas.Select(m => new Value(m)).ToArray());
            }
            return FeedBaiduFeed.MaterialCrowdPackage.Delete(ToDataAuth(auth), pb).ExecuteNonQuery();
        }

    }
}
