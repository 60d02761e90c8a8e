/*
 * Presents one OCPC package of an advertising account as a grid row, turning the fields of the
 * underlying data row into display strings. Every property reads the row through the inherited
 * indexer, keyed by column descriptors from OcpcEditor, IndustryUrlEditor, OcpcReportStatis and
 * Account. Numeric codes become enum values whose attached binder data gives the text, and zero,
 * negative or missing values mostly come out as empty strings. GetKey joins platform, account and
 * target package id into the row key. TryGetMember serves extra columns looked up in
 * BIndustryUrl.DisplayColumn as percentage strings when members are resolved dynamically.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Holds no fields of its own, so each property is recomputed from the current row every time
    /// it is read.
    /// </summary>
    public class OcpcItem : ExGridDataItem
    {
        /// <summary>
        /// 开户平台id
        /// </summary>
        public int platid
        {
            get
            {
                // Platform id comes from the row's DBIndex and is the first part of GetKey.
                return MyConvert.ToInt(DBIndex.Plat);
            }
        }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid
        {
            get
            {
                // Account id from DBIndex is the second part of GetKey.
                return DBIndex.ID;
            }
        }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            get
            {
                // A missing column gives an empty string rather than null, so the grid cell stays
                // blank.
                DataReaderValue txtval = this[Prilarix.Data.V3.Sem.Account.AccountName];
                if (txtval != null)
                    return txtval.ToString();
                return "";
            }
        }
        /// <summary>
        /// 开户状态_文字
        /// </summary>
        public string localstatus
        {
            get
            {
                // Builds multi-line status text: one error message per stored status entry, then
                // the repeat-tag message, each ending in a newline; two error codes plus a repeat
                // tag give three lines.
                StringBuilder sb = new StringBuilder();
                List<LocalStatusModel> localstatusList =
                    MyJson.Deserialize<List<LocalStatusModel>>(this[IndustryUrlEditor.LocalStatus]);
                // A null or empty deserialized list adds no lines, so the text may hold only the
                // repeat tag or be empty.
                if (localstatusList != null && localstatusList.Count > 0)
                {
                    foreach (LocalStatusModel item in localstatusList)
                    {
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.None, item.ErrorCode));
                    }
                }
                // Reading repeattag here and again on the next line runs its lookup twice.
                if (!String.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// 开户状态_文字
        /// </summary>
        public string repeattag
        {
            get
            {
                // Zero means no repeat tag and yields null, which localstatus skips; the code is
                // read as int for the test and as long for the message lookup.
                if ((int)this[IndustryUrlEditor.RepeatTag] != 0)
                    return ErrorManager.GetErrorMessage(EPlatform.None, (long)this[IndustryUrlEditor.RepeatTag]);
                return null;
            }
        }
        /// <summary>
        /// 包状态
        /// </summary>
        public string packagestatus
        {
            get
            {
                // The stored number is cast to EPackageStatus, and its attached binder data is the
                // display text.
                return ((EPackageStatus)MyConvert.ToInt(this[OcpcEditor.PackageStatus])).GetAttachBinderData();
            }
        }
        /// <summary>
        /// OCPC关联包-id
        /// </summary>
        public long targetpackageid
        {
            get
            {
                // The target package id is the second element of the composite key and the third
                // part of GetKey.
                return MyConvert.ToLong(this.Key[1]);
            }
        }

        public string targetpackagename
        {
            get
            {
                DataReaderValue txtval = this[OcpcEditor.TargetPackageName];
                if (txtval != null)
                    return txtval.ToString();
                return "";
            }
        }
        /// <summary>
        /// OCPC出价方式
        /// </summary>
        public string ocpcbidtype
        {
            get
            {
                return ((EOcpcBidType)MyConvert.ToInt(this[OcpcEditor.OcpcBidType])).GetAttachBinderData();

            }
        }
        /// <summary>
        /// OCPC包设备类型
        /// </summary>
        public string equipmenttype
        {
            get
            {
                return ((EEquipmentType)MyConvert.ToInt(this[OcpcEditor.EquipmentType])).GetAttachBinderData();
            }
        }
        /// <summary>
        /// OCPC出价
        /// </summary>
        public string ocpcbid
        {
            get
            {
                // Bid type code 2 shows no bid at all.
                if ((int)this[OcpcEditor.OcpcBidType] == 2) return "";
                double val = this[OcpcEditor.OcpcBid];
                // Values under 0.01, including 0, show a placeholder; otherwise "#.00" gives 1.5
                // as "1.50" and 0.5 as ".50", since "#" drops a leading zero.
                if (val < 0.01)
                    return "待ocpc计算";
                else
                    return val.ToString("#.00");
            }
        }
        /// <summary>
        /// OCPC放量比
        /// </summary>
        public string ecpcmaxbidratio
        {
            get
            {
                double maxratio = MyConvert.ToDouble(this[OcpcEditor.EcpcMaxBidRatio]);
                double minratio = MyConvert.ToDouble(this[OcpcEditor.EcpcMinBidRatio]);
                // Only when both ratios are -1 is the range treated as unset; a single -1 is still
                // printed as "-1.00".
                if (maxratio == -1 && minratio == -1)
                {
                    return "";
                }
                // Shown as "min-max"; min 0.8 and max 1.2 give ".80-1.20".
                return minratio.ToString("#.00") + "-" + maxratio.ToString("#.00");
            }
        }
        public string ecpcMinBidRatio
        {
            get
            {
                // Unlike ecpcmaxbidratio, this returns the raw stored text without formatting.
                DataReaderValue txtval = this[OcpcEditor.EcpcMinBidRatio];
                if (txtval != null)
                    return txtval.ToString();
                return "";
            }
        }
        /// <summary>
        /// OCPC范围
        /// </summary>
        public string scope
        {
            get
            {
                string scope = this[OcpcEditor.Scope].ToString();
                if (scope == null)
                    return "";
                // The scope string is reduced to a whole number by GetScopeCount and suffixed with
                // the yuan sign, so 50 shows as "50元".
                int ss = scope.GetScopeCount();
                return ss + "元";
            }
        }
        /// <summary>
        /// OCPC流量
        /// </summary>
        public string dataflowdata
        {
            get
            {
                ((string)this[OcpcEditor.DataFlowData]).SplitDataFlowData(out string capx, out string transtypex);
                // The data-flow string is split into a cap part and a conversion-type part; this
                // column shows the cap part.
                if ((capx.Equals("")))
                    return "";
                return capx;
            }
        }
        /// <summary>
        /// OCPC转换类型
        /// </summary>
        public string transtype
        {
            get
            {
                ((string)this[OcpcEditor.DataFlowData]).SplitDataFlowData(out string capx, out string transtypex);
                // Same split as dataflowdata, but this column shows the conversion-type part.
                if ((transtypex.Equals("")))
                    return "";
                return transtypex;
            }
        }
        /// <summary>
        /// OCPC阶段
        /// </summary>
        public string ocpcstage
        {
            get
            {
                // Stage, no-threshold and native-status codes all use the same pattern: the stored
                // number is cast to the enum and its binder text is shown.
                return ((EOcpcStage)MyConvert.ToInt(this[OcpcEditor.OcpcStage])).GetAttachBinderData();

            }
        }
        /// <summary>
        /// OCPC无门槛出价
        /// </summary>
        public string adoptnothreshold
        {
            get
            {
                return ((EAdoptNoThreshold)MyConvert.ToInt(this[OcpcEditor.AdoptNoThreshold])).GetAttachBinderData();
            }
        }
        /// <summary>
        /// 源生状态
        /// </summary>
        public string astat
        {
            get
            {
                return ((EAstat)MyConvert.ToInt(this[OcpcEditor.Astat])).GetAttachBinderData();
            }
        }
        /// <summary>
        /// 人机回填日期
        /// </summary>
        public string wiseaudittime
        {
            get
            {
                // The audit date is shown exactly as stored, with no date formatting.
                DataReaderValue txtval = this[OcpcEditor.WiseAuditTime];
                if (txtval != null)
                    return txtval.ToString();
                return "";
            }
        }
        /// <summary>
        /// OCPC辅助转化
        /// </summary>
        public string assisttranstypes
        {
            get
            {
                DataReaderValue arr = this[OcpcEditor.AssistTransTypes];
                string result = "";
                // The column holds a JSON array of type codes; each code's text is concatenated
                // with no separator, so [1,2] gives the text for 1 followed directly by the text
                // for 2.
                List<int> val_length = MyJson.Deserialize<List<int>>(arr);
                if (val_length != null)
                {
                    foreach (int item in val_length)
                    {
                        var assisttranstypes = ((EAssistTransTypes)MyConvert.ToInt(item)).GetAttachBinderData();
                        result += assisttranstypes;
                    }
                    return result;
                }
                // Reached only when the JSON could not be deserialized to a list.
                return "";
            }
        }
        /// <summary>
        /// OCPC-CPA出价
        /// </summary>
        public string ocpcdeepcpa
        {
            get
            {
                double val = this[OcpcEditor.OcpcDeepCpa];
                // A deep CPA of zero shows blank; other values use "#.00".
                if (val == 0)
                    return "";
                else
                    return val.ToString("#.00");
            }
        }
        /// <summary>
        /// OCPC-深度转化目标类型
        /// </summary>
        public string deeptypestat
        {
            get
            {

                double val = this[OcpcEditor.DeepTypeStat];
                // A zero code means no deep target and shows blank; any other value is converted
                // to int and mapped through EDeepTypeStat.
                if (val != 0)
                    return ((EDeepTypeStat)MyConvert.ToInt(val)).GetAttachBinderData();
                return "";
            }
        }

        /// <summary>
        /// 标签
        /// </summary>
        public int tag
        {
            get
            {
                // Returned through the indexer value's conversion to int, without a null fallback.
                return this[OcpcEditor.Tag];
            }
        }
        #region 

        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            get
            {
                long val = this[OcpcReportStatis.Display];
                // Report counts of zero or below show blank, so rows without report data stay
                // empty.
                if (val <= 0) return "";
                return val.ToString();
            }
        }

        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                long val = this[OcpcReportStatis.Click];
                if (val <= 0) return "";
                return val.ToString();
            }
        }

        /// <summary>
        /// 消耗
        /// </summary>
        public string cost
        {
            get
            {
                // Cost uses default double formatting, not "#.00", so decimals show as stored.
                double val = this[OcpcReportStatis.Cost];
                if (val <= 0) return "";
                return val.ToString();
            }
        }

        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // Click-through rate follows the same blank-when-non-positive rule, with default
                // formatting.
                double val = this[OcpcReportStatis.CTR];
                if (val <= 0) return "";
                return val.ToString();
            }
        }
        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            get
            {
                // Average click price formatting is left to the shared display helper.
                return Control.DisplayHelper.Double(this[OcpcReportStatis.CPC]);
            }
        }
        #endregion

        #region 附加列

        public override string GetKey() 
        {
            // Row key, e.g. platform 3, account 1001 and package 42 give "3_1001_42".
            return platid + "_" + accountid + "_" + targetpackageid;
        }

        /// <summary>
        /// 调用属性时会动态调用此方法，查找是否有附带的列，有则动态调用后返回。
        /// </summary>
        /// <param name="binder"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            // Starts as null so a known column with no value resolves to null instead of text.
            result = null;
            ///本地列判断
            Prilarix.Data.V3.SqlColumn col;
            // Only names listed in BIndustryUrl.DisplayColumn are handled; any other name returns
            // false, reporting the member as not found.
            if (BIndustryUrl.DisplayColumn.TryGetValue(binder.Name, out col))
            {
                object val = this[col.Column];
                if (val != null)
                {
                    // Column values are shown as percentages, e.g. 12.5 becomes "12.50%".
                    result = FormatPercent(val);
                }
                // True is returned even when the value is null, so the member counts as found but
                // empty.
                return true;
            }
            return false;
        }
        private string FormatPercent(object a)
        {
            // Uses "#.00", so 0.5 becomes ".50%" with no leading zero.
            return MyConvert.ToDouble(a).ToString("#.00")+"%";
        }
        #endregion


    }
}
