/*
 * Wraps one crown-style record as a grid row and turns its raw column values into display text.
 * Every property reads the base row's indexer with a column descriptor from the editor, plan,
 * group, account or report-statistics tables. The row key combines the platform, the account from
 * DBIndex and the record id. Most string properties map null to an empty string. Status properties
 * turn numeric codes into messages or texts. The picture URL property may run a query against the
 * account's image table each time it is read.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public class CrownStyleItem : ExGridDataItem
    {
        /// <summary>
        /// Joins platform, account and record id with underscores, so platform 3, account 1001 and
        /// id 55 give "3_1001_55". Records from different accounts that share an id still get
        /// distinct keys.
        /// </summary>
        public override string GetKey()
        {
            return this.platid.ToString() + "_" + this.accountid.ToString() + "_" + this.id.ToString();
        }
        /// <summary>
        /// Converts DBIndex.Plat with 0 passed as the fallback value. The result is the first part
        /// of GetKey.
        /// </summary>
        public int platid
        {
            get => Prilarix.Common.MyConvert.ToInt(base.DBIndex.Plat, 0);
        }

        /// <summary>
        /// Builds a multi-line text from two sources: the JSON list stored in the LocalStatus
        /// column, then the repeat message.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                // Each deserialized entry contributes only its ErrorCode, looked up as an
                // EPlatform.Sogou error message. A null result or an empty list adds nothing.
                List<LocalStatusModel> result = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)this[CrownStyleEditor.LocalStatus]);
                if (result != null && result.Count > 0)
                {
                    for (int i = 0; i < result.Count; i++)
                    {
                        stringBuilder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Sogou, result[i].ErrorCode, ""));
                    }
                }
                // repeattag returns null when the repeat status is zero, so this check skips it.
                // When both parts exist, two list entries plus a repeat message give three lines,
                // each ending in a newline.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    stringBuilder.AppendLine(repeattag);
                }
                return stringBuilder.ToString();
            }
        }
        public string repeattag
        {
            get
            {
                // Zero means no repeat message. Any other value in the RepeatStatus column is
                // passed on as an error code.
                if ((int)this[CrownStyleEditor.RepeatStatus] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.Sogou, (long)this[CrownStyleEditor.RepeatStatus], "");
                }
                return null;
            }
        }
        /// <summary>
        /// Also used as the middle part of GetKey and to choose the table index in piconlineurl.
        /// </summary>
        public long accountid
        {
            get => base.DBIndex.ID;
        }
        /// <summary>
        /// Null column values become an empty string here and in the other plain text properties
        /// below.
        /// </summary>
        public string accountname
        {
            get
            {
                object obj = this[Prilarix.Data.V3.Sem.Account.AccountName];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// Converted with 0L as the fallback value.
        /// </summary>
        public long planid
        {
            get => Prilarix.Common.MyConvert.ToLong(this[PlanList.PlanId], 0L);
        }
        public string planname
        {
            get
            {
                object obj = this[PlanEditor.PlanName];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Unboxed directly without MyConvert. The cast accepts only a boxed int.
        /// </summary>
        public int tag
        {
            get => (int)this[CrownStyleEditor.Tag];
        }
        public long groupid
        {
            get => Prilarix.Common.MyConvert.ToLong(this[GroupEditor.GroupId], 0L);
        }
        public string groupname
        {
            get
            {
                object obj = this[GroupEditor.GroupName];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// Taken from the second element of the row's Key, not from a data column. The converted
        /// value becomes the last part of GetKey.
        /// </summary>
        public long id
        {
            get => Prilarix.Common.MyConvert.ToLong(this.Key[1], 0L);
        }
        /// <summary>
        /// Returns 1 when the status text lacks the fixed marker text and 0 when it contains it.
        /// subchainstatus returns "" for a null column, so a missing status also yields 1.
        /// </summary>
        public int subchainstatuscolor
        {
            get
            {
                if (!this.subchainstatus.Contains("通过"))
                {
                    return 1;
                }
                return 0;
            }
        }
        /// <summary>
        /// Same rule as subchainstatuscolor, applied to picstatus.
        /// </summary>
        public int picstatuscolor
        {
            get
            {
                if (!this.picstatus.Contains("通过"))
                {
                    return 1;
                }
                return 0;
            }
        }
        /// <summary>
        /// A null column gives "". Otherwise the value is converted to int with fallback 0. Code
        /// 1000 returns a fixed text. Every other code is cast to EExIdeaStatus and returns that
        /// member's attached binder text. For example, 1000 gives the fixed text and 2 gives the
        /// text bound to EExIdeaStatus value 2.
        /// </summary>
        public string subchainstatus
        {
            get
            {
                int? num = null;
                object obj = this[CrownStyleEditor.SubChainStatus];
                if (obj == null)
                {
                    return "";
                }
                num = new int?(Prilarix.Common.MyConvert.ToInt(obj, 0));
                int? num2 = num;
                int enumValue = 1000;
                // num was assigned just above, so HasValue is true here and the test reduces to
                // whether the code equals 1000.
                if (!((num2.GetValueOrDefault() == enumValue) & num2.HasValue))
                {
                    return ((Prilarix.Editor.SogouSEM.Common.EExIdeaStatus)num.Value).GetAttachBinderData();
                }
                return "链接审核中";
            }
        }
        /// <summary>
        /// Same mapping as subchainstatus, applied to the PicStatus column.
        /// </summary>
        public string picstatus
        {
            get
            {
                int? num = null;
                object obj = this[CrownStyleEditor.PicStatus];
                if (obj == null)
                {
                    return "";
                }
                num = new int?(Prilarix.Common.MyConvert.ToInt(obj, 0));
                int? num2 = num;
                int enumValue = 1000;
                // As in subchainstatus, only code 1000 bypasses the enum lookup.
                if (!((num2.GetValueOrDefault() == enumValue) & num2.HasValue))
                {
                    return ((Prilarix.Editor.SogouSEM.Common.EExIdeaStatus)num.Value).GetAttachBinderData();
                }
                return "链接审核中";
            }
        }
        /// <summary>
        /// The raw column value, including null, is handed to CommonTypeManager.GetPauseDesc
        /// unchanged.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[CrownStyleEditor.Pause]);
            }
        }

        public string encryptid
        {
            get
            {
                object obj = this[CrownStyleEditor.EncryptId];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// Values beginning with "http:" or "https:" are treated as online addresses and resolved
        /// to a local path. Any other non-null value is returned as stored.
        /// </summary>
        public string piconlineurl
        {
            get
            {
                object value = this[CrownStyleEditor.PicOnlineUrl];
                if (value != null)
                {
                    string url = this[CrownStyleEditor.PicOnlineUrl].ToString();
                    // StartsWith here is case-sensitive, so a value starting with "HTTP:" is
                    // returned unchanged instead of being looked up.
                    if (url.StartsWith("http:") || url.StartsWith("https:"))
                    {
                        // Selects only the LocalPath column of ImageInfoList for the row whose
                        // OnLineUrl equals the stored address.
                        Command table = ImageInfoList.Select(new SqlColumn[] { ImageInfoList.LocalPath });
                        table.WhereBuilder = ImageInfoList.OnLineUrl == url;
                        // The database table index comes from the account id. When no image row
                        // matches, ExecuteScalar's result is null, the ?. yields null, and the
                        // property returns null rather than "".
                        string obj = table.ExecuteScalar(DBKeyHelper.GetTableIndex(this.accountid))?.ToString();
                        return obj;
                    }
                    return value.ToString();
                }
                return "";
            }
        }
        public string picurl
        {
            get
            {
                object obj = this[CrownStyleEditor.PicUrl];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// The five sub-chain name and URL pairs are read independently. A missing name or URL
        /// becomes "" without affecting its partner.
        /// </summary>
        public string subchain1name
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChain1Name];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string subchain1url
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChain1Url];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string subchain2name
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChain2Name];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string subchain2url
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChain2Url];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string subchain3name
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChain3Name];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string subchain3url
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChain3Url];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string subchain4name
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChain4Name];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string subchain4url
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChain4Url];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string subchain5name
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChain5Name];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string subchain5url
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChain5Url];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// Returned as stored text, or "" when the column is null.
        /// </summary>
        public string updatenoteffect
        {
            get
            {
                object obj = this[CrownStyleEditor.UpdateNotEffect];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// The failure reason texts are shown verbatim from their columns, separately from the
        /// status codes above.
        /// </summary>
        public string subchainfailedreason
        {
            get
            {
                object obj = this[CrownStyleEditor.SubChainFailedReason];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string picfailedreason
        {
            get
            {
                object obj = this[CrownStyleEditor.PicFailedReason];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// The report metrics below cast the column to a nullable type and leave formatting to
        /// DisplayHelper. Counts use Long, amounts use Double and ratios use DoublePercent. Each
        /// cast accepts null or a boxed value of exactly that type.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Display]);
            }
        }
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Click]);
            }
        }
        /// <summary>
        /// Cost, CPC and the per-conversion cost columns go through DisplayHelper.Double.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Cost]);
            }
        }
        /// <summary>
        /// CTR is passed as a nullable double to DoublePercent, so it is shown as a percentage.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CTR]);
            }
        }
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CPC]);
            }
        }
        /// <summary>
        /// Conversion, dialogue, guest and Fleave counts each pair with a cost column formatted by
        /// Double.
        /// </summary>
        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Conv]);
            }
        }
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ConvCost]);
            }
        }
        public string dialogue
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Dialogue]);
            }
        }
        public string dialoguecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DialogueCost]);
            }
        }
        public string guest
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Guest]);
            }
        }
        public string guestcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.GuestCost]);
            }
        }
        public string fleave
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Fleave]);
            }
        }
        public string fleavecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.FleaveCost]);
            }
        }
        /// <summary>
        /// ITR, WSR and CAR follow the same percentage path as CTR.
        /// </summary>
        public string itr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.ITR]);
            }
        }
        public string wsr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.WSR]);
            }
        }

        /// <summary>
        /// Like the other metrics, a null CAR value is passed to DisplayHelper as null rather than
        /// being replaced here.
        /// </summary>
        public string car
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CAR]);
            }
        }
    }
}
