/*
 * Checks OCPC settings, namely a base bid and a target package name, and turns a broken rule into
 * a ValidResult through ValidCommon.GetValidCommon; null means no error. ValidColumn holds the
 * per-field rules. ValidAllModel collects every failure of a model, while ValidModel and
 * ValidAddModel stop at the first. Each method catches, logs and swallows exceptions, reporting
 * them as null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using MyConvert = Prilarix.Common.MyConvert;

namespace Prilarix.Editor.BaiduSEM.Valid
{
    public class OCPCValid
    {
        /// <summary>
        /// 单个检测输入合法性
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static Common.ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                // The column name is matched against the case labels, which are the column names.
                switch (aColumn.Name)
                {
                    case nameof(OcpcEditor.OcpcBid):
                        #region 基础出价
                        // The bid must lie between 0.01 and 9999 inclusive. 0 and 0.005 fail with
                        // 901709, as does 9999.5, while 0.01 and 9999 pass.
                        double lPrice = MyConvert.ToDouble(aValue);
                        if (lPrice > 9999 || lPrice < 0.01)
                        {
                            //出价不能大于上线
                            return ValidCommon.GetValidCommon(901709, aColumn.Name);
                        }
                        #endregion
                        break;
                    case nameof(OcpcEditor.TargetPackageName):
                        #region
                        // ToString is called on aValue directly, so a null package name throws and
                        // the catch returns null. Otherwise the byte count under Encoding.Default
                        // must be 1 to 20, so an empty name gives 99910.
                        int lByteCount = Encoding.Default.GetBytes(aValue.ToString()).Length;
                        if (lByteCount > 20 || lByteCount < 1)
                        {
                            #region
                            return ValidCommon.GetValidCommon(99910, aColumn.Name);
                            #endregion
                        }
                        #endregion
                        break;
                    default:
                        return null;
                }
                return null;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller sees the same null as for a
                // valid value.
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }
        
        /// <summary>
        /// Runs the package name, base bid and deep CPA checks and gathers every failure. A model
        /// with none yields an empty list; null comes back only after an exception.
        /// </summary>
        public static List<Common.ValidResult> ValidAllModel(Model.MOcpc aItem)
        {
            try
            {
                List<Common.ValidResult> lResultList = new List<Common.ValidResult>();
                Common.ValidResult lR = null;
                lR = ValidColumn(OcpcEditor.TargetPackageName, aItem.TargetPackageName);
                if (lR != null)
                {
                    lResultList.Add(lR);
                }

                lR = ValidColumn(OcpcEditor.OcpcBid, aItem.OcpcBid);
                if (lR != null)
                {
                    lResultList.Add(lR);
                }

                lR = ValidColumn(OcpcEditor.OcpcDeepCpa, aItem.OcpcDeepCpa);
                if (lR != null)
                {
                    lResultList.Add(lR);
                }
                return lResultList;
            }
            catch (Exception ex)
            {
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }
        /// <summary>
        /// 合法性检测接口
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns>错误的列名称</returns>
        public static Common.ValidResult ValidModel(Model.MOcpc aItem)
        {
            try
            {
                Common.ValidResult lR = null;
                // The package name is checked before the bid, so a model failing both reports only
                // 99910.
                lR = ValidColumn(OcpcEditor.TargetPackageName, aItem.TargetPackageName);
                if (lR != null)
                {
                    return lR;
                }

                lR = ValidColumn(OcpcEditor.OcpcBid, aItem.OcpcBid);
                if (lR != null)
                {
                    return lR;
                }
                return null;
            }
            catch (Exception ex)
            {
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }

        
        public static Common.ValidResult ValidAddModel(Model.MOcpc aItem)
        {
            try
            {
                Common.ValidResult lR = null;
                lR = ValidColumn(OcpcEditor.TargetPackageName, aItem.TargetPackageName);
                if (lR != null)
                {
                    return lR;
                }

                // The bid is checked only when OcpcBidType is 1. For any other type lR is still
                // null here, and the model passes once the package name does.
                if (aItem.OcpcBidType == 1)
                {
                    lR = ValidColumn(OcpcEditor.OcpcBid, aItem.OcpcBid);
                    return lR;
                }
                return lR;
            }
            catch (Exception ex)
            {
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }
    }
}
