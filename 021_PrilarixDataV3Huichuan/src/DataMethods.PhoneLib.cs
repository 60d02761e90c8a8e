/*
 * Writes phone-number, recommended-conversion, tag and account-report data to the HuiChuan tables
 * through the Prilarix.Data.V3 query builders. Each insert method turns every input item into one
 * parameter set with a helper, gathers the sets into an array and runs a single Insert. Delete
 * methods build an optional filter and run one Delete. Every call passes DataMethods.AuthStr(auth)
 * to ExecuteNonQuery and returns the int it gives back.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using DbParam = Prilarix.Data.V3;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region ListEvent
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(QuaveNor.Auth auth, TelPhoneInfo[] datas)
        {
            List<DbParam.Parameters> parms = new List<DbParam.Parameters>();

            // A null datas array throws at this foreach, while an empty one still reaches Insert
            // with zero parameter sets.
            foreach (var data in datas)
            {
                parms.Add(TelPhonePD(data));
            }
            // All items go into one Insert call, so three numbers give one Insert built from three
            // parameter sets rather than three separate calls.
            return HuiChuan.MaterialPhoneLib.Insert(parms.ToArray()).ExecuteNonQuery(DataMethods.AuthStr(auth));
        }
        /// <summary>
        /// 号码库参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DbParam.Parameters TelPhonePD(TelPhoneInfo data)
        {
            DbParam.ParameterArray pm = new DbParam.ParameterArray();//参数集
            // Each set pairs a column with the item's value, and PhoneId and Phone are the only
            // two columns filled.
            pm.Add(HuiChuan.MaterialPhoneLib.PhoneId, data.PhoneId, false);

            pm.Add(HuiChuan.MaterialPhoneLib.Phone, data.Phone, false);

            return pm;
        }
        #endregion
        #region DeletePhoneLibEvent
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletePhoneLibEvent(QuaveNor.Auth auth, params long[] ids)
        {
            // A null ids array deletes nothing and returns -1. An empty array deletes every row
            // (the account download's local-data clear passes none); a non-empty one deletes those ids.
            if (ids != null)
            {
                // The == between the column and the array builds a condition on PhoneId against
                // the given ids, e.g. ids {5, 9} limits the delete to those two.
                return HuiChuan.MaterialPhoneLib.Delete(ids.Length != 0 ? HuiChuan.MaterialPhoneLib.PhoneId == ids : null).ExecuteNonQuery(DataMethods.AuthStr(auth));

            }
            return -1;
        }
        #endregion
        #region ListEvent
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(QuaveNor.Auth auth, RecommendConvertTypeInfo[] datas)
        {
            List<DbParam.Parameters> parms = new List<DbParam.Parameters>();

            foreach (var data in datas)
            {
                parms.Add(RecommendConvertTypePD(data));
            }
            return HuiChuan.MaterialRecommendConvert.Insert(parms.ToArray()).ExecuteNonQuery(DataMethods.AuthStr(auth));
        }
        /// <summary>
        /// 推荐转化库参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DbParam.Parameters RecommendConvertTypePD(RecommendConvertTypeInfo data)
        {
            DbParam.ParameterArray pm = new DbParam.ParameterArray();//参数集
            pm.Add(HuiChuan.MaterialRecommendConvert.ConvertChainId, data.ConvertChainId, false);

            // RecommendList is written as one JSON text value in a single column, so anything
            // reading the row must deserialize it.
            pm.Add(HuiChuan.MaterialRecommendConvert.RecommendList, Prilarix.Common.MyJson.SerializeObject(data.RecommendList, ""), false);

            return pm;
        }
        #endregion
        #region DeleteMaterialRecommendConvertEvent
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteMaterialRecommendConvertEvent(QuaveNor.Auth auth, params long[] ids)
        {
            // A null ids array deletes nothing and returns -1. An empty array deletes every row
            // (the account download's local-data clear passes none); a non-empty one deletes those ids.
            if (ids != null)
            {
                return HuiChuan.MaterialRecommendConvert.Delete(ids.Length != 0 ? HuiChuan.MaterialRecommendConvert.ConvertChainId == ids : null).ExecuteNonQuery(DataMethods.AuthStr(auth));

            }
            return -1;
        }
        #endregion
        #region Download_DeleteTagEvent
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Download_DeleteTagEvent(QuaveNor.Auth auth, long[] datas, bool isDelLoc)
        {
            WhereBuilder wb = null;
            // When isDelLoc is true, wb stays null and Delete gets no filter, the same form the
            // delete methods above use when given no ids.
            if (!isDelLoc)
            {
                // Otherwise rows whose Tags equals 1 are kept out of the delete in every case.
                wb = HuiChuan.Tag.Tags != 1;
                if (datas != null && datas.Length != 0)
                {
                    // An id in datas matches a tag either as its GroupID or as its own Id, e.g.
                    // datas {7} targets rows with GroupID 7 or Id 7 whose Tags is not 1.
                    WhereBuilder wb0 = HuiChuan.Tag.GroupID == datas | HuiChuan.Tag.Id == datas;

                    wb.And(wb0);
                }
            }
            return HuiChuan.Tag.Delete(wb).ExecuteNonQuery(DataMethods.AuthStr(auth));
        }
        #endregion
        #region AccountReportEvent
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountReportEvent(QuaveNor.Auth auth, params QuaveNor.Feed.Lanmenia.Model.AccountReport[] datas)
        {
            List<DbParam.Parameters> parms = new List<DbParam.Parameters>();

            foreach (var data in datas)
            {
                // Each report becomes one parameter set via ToParameters before the single Insert
                // below.
                parms.Add(ToParameters(data));
            }
            return HuiChuan.AccountReport.Insert(parms.ToArray()).ExecuteNonQuery(DataMethods.AuthStr(auth));
        }
        #endregion
    }
}
