using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl.Controls;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.ExControl;
using System.Windows;
using Diagnostics;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentIosAppDetail.cs, which stays out (README).
    public partial class BComponentIosAppDetail
    {
        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {

                // The new creative id is taken before validation, so an id is used up even when
                // the insert later fails.
                long creativeId = Common.AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);

                // The validation result is stored both on the row and on the Add tag, so both
                // carry the same local status.
                string localStatus = ComponentIosAppDetailValid.ValidColumns(aColumnDic);

                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);

                Int32 aTotalCount = 0;
                Int32 aSuccessCount = 0;

                ParameterArray aParameterArray = BuildParameters(aColumnDic);

                //创意属性
                List<Parameter> aNewAttrList = new List<Parameter>();
                foreach (Parameter aAttr in aParameterArray.ToArray())
                {
                    aNewAttrList.Add(aAttr);
                }

                // An empty column set writes nothing and returns false before any id or relation
                // is stored.
                if (aNewAttrList == null || aNewAttrList.Count == 0)
                {
                    return false;
                }

                //插入素材库关系
                var item = aColumnDic.Find(t => t.Key.Name.ToLower() == "APP_ID".ToLower());
                if (item.Key != null && item.Value != null)
                {
                    long libId = MyConvert.ToLong(item.Value, 0);
                    if (libId > 0)
                    {
                        MaterialLibRelationVo[] relationVo = new MaterialLibRelationVo[1];
                        relationVo[0] = new MaterialLibRelationVo() { LibType = 3, LibId = libId, IndexInMaterial = 1 };
                        aNewAttrList.Add(ComponentIosAppDetailEditor.MaterialLibRelations == relationVo);
                    }
                }

                // These fixed fields are added after the caller's fields, so the caller's values
                // cannot supply the id, editor tag, status 5 or local status.
                aNewAttrList.Add(ComponentIosAppDetailEditor.ComponentID == creativeId);
                aNewAttrList.Add(ComponentIosAppDetailEditor.EditorTag == (short)1);
                aNewAttrList.Add(ComponentIosAppDetailEditor.Status == 5);
                aNewAttrList.Add(ComponentIosAppDetailEditor.LocalStatus == localStatus);
                // Only a negative row count counts as failure here; a zero count goes on to the
                // list and tag inserts.
                if (ComponentIosAppDetailEditor.Insert(aNewAttrList.ToArray()).ExecuteNonQuery(dbIndex) < 0)
                {
                    return false;
                }


                //插入到集合中
                int aRet = BComponentList.Insert(dbIndex, creativeId, 105033);

                // When the list insert fails, no tag is written and the creative row stays in the
                // table.
                if (aRet < 0)
                {
                    return false;
                }
                //添加本地标签记录
                if (BTag.InsertTag(dbIndex, creativeId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentIosAppDetail, localStatus) > 0)
                {
                    Interlocked.Increment(ref aSuccessCount);
                }
                aTotalCount++;

                // With a single creative, the method returns true only when the Add tag insert
                // returned a positive value.
                return aSuccessCount == aTotalCount ? true : false; ;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.AddNew", ex);
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray aParameterArray = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> item in aColumnDic)
            {
                // Every column/value pair goes through BTag.GetParameter, so values are converted
                // the same way as for tags.
                BTag.GetParameter(item.Key.Column, item.Value, ref aParameterArray, false);
            }
            return aParameterArray;
        }
        /// <summary>
        /// 获取IOS   APP物料列表，ReturnType：DataReaderItem
        /// </summary>
        /// <param name="aAccID">账户ID</param>
        /// <param name="aIdeaID">创意ID</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetIOSApps(long aAccID, long aIdeaID)
        {
            try
            {
                List<SqlColumn> columns = new List<SqlColumn>
                {
                   ComponentIosAppDetailEditor.Appid,
                   ComponentIosAppDetailEditor.Appname,
                   ComponentIosAppDetailEditor.Apppic,
                   ComponentIosAppDetailEditor.Appdownloadurl,
                   ComponentIosAppDetailEditor.EditorTag,
                   ComponentIosAppDetailEditor.MaterialLibRelations
                };
                Prilarix.Data.V3.Command selectCommand = ComponentIosAppDetailEditor.Select(columns.ToArray());
                selectCommand.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == aIdeaID;
                DataReader dr = selectCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(aAccID));
                // Only the first row is returned when a component has more than one. Both an empty
                // result and an error give null.
                if (dr == null || dr.Count == 0)
                {
                    return null;
                }
                return dr.Read().FirstOrDefault();
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("GetIOSApps，获取APP物料出错", ex);
            }
            return null;
        }
    }
}
