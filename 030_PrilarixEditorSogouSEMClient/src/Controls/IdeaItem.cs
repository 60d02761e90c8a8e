/*
 * Exposes one grid row as lowercase properties, each read by indexing the base item with column
 * constants from the idea, plan, group, account and report tables. Identity comes from DBIndex and
 * the row Key, and GetKey joins these into one string. Status, pause and error codes are turned
 * into display text through lookup helpers. Missing names show a placeholder, and report figures
 * are formatted by DisplayHelper.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Control;
using QuaveNor;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using Prilarix.Data.V3.SEM;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.Editor.SogouSEM.Common.EIdeaStatus;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// Every property is computed from the base item's indexer on each read, and nothing is cached
    /// here.
    /// </summary>
    public class IdeaItem : ExGridDataItem
    {
        /// <summary>
        /// Joins the platform, account and idea ids with "|". For example, platform 2, account 1001
        /// and idea 555 give "2|1001|555".
        /// </summary>
        public override string GetKey()
        {
            return platid + "|" + accountid + "|" + ideaid;
        }

        public int platid
        {
            get
            {
                // The platform id is read from DBIndex.Plat through MyConvert.ToInt.
                return MyConvert.ToInt(DBIndex.Plat);
            }
        }

        /// <summary>
        /// Builds one line per error code in the local status list, then adds the repeat tag text.
        /// With neither present, the result is an empty string.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder allerror = new StringBuilder();

                // The column holds a JSON array of LocalStatusModel. A null result or an empty
                // list adds no lines.
                List<LocalStatusModel> localstatus = MyJson.Deserialize<List<LocalStatusModel>>((string)this[IdeaEditor.LocalStatus]);

                if (localstatus != null && localstatus.Count > 0)
                {
                    for (int i = 0; i < localstatus.Count; i++)
                    {
                        allerror.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Sogou, localstatus[i].ErrorCode, ""));
                    }
                }
                if (!string.IsNullOrEmpty(repeattag))
                {
                    allerror.AppendLine(repeattag);
                }

                return allerror.ToString();
            }
        }

        public string repeattag
        {
            get
            {
                // A zero tag returns null, which localstatus then skips. Any other value is looked
                // up as a Sogou error code.
                if ((int)this[IdeaEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.Sogou, (long)this[IdeaEditor.RepeatTag], "");
                }

                return null;
            }
        }

        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }

        public string accountname
        {
            get
            {
                object val = this[Prilarix.Data.V3.Sem.Account.AccountName];

                // "(无)" stands in for a missing account name, as it does for the plan name, group
                // name and failure reason.
                return val != null ? val.ToString() : "(无)";
            }
        }
        public long planid { get { return MyConvert.ToLong(this[PlanList.PlanId]); } }

        public string planname
        {
            get
            {
                object val = this[PlanEditor.PlanName];

                return val != null ? val.ToString() : "(无)";
            }
        }

        public int tag
        {
            get
            {
                return (int)this[IdeaEditor.Tag];
            }
        }

        public long? groupid
        {
            get
            {
                object val = this[GroupEditor.GroupId];

                // Null is kept rather than converted, so a row with no group gives null instead of
                // zero.
                return val != null ? new long?(MyConvert.ToLong(val)) : null;
            }
        }
        public string groupname
        {
            get
            {
                object val = this[GroupEditor.GroupName];

                return val != null ? val.ToString() : "(无)";
            }
        }
        public long ideaid
        {
            get
            {
                // The idea id is the second element of the row's Key, converted to long.
                return MyConvert.ToLong(Key[1]);
            }
        }
        public int statuscolor
        {
            get
            {
                // 0 marks a status whose text contains "通过". Every other text, including the "(无)"
                // placeholder, gives 1.
                if (status.Contains("通过"))
                    return 0;
                return 1;
            }
        }

        public string status
        {
            get
            {
                int? iStatus = null;
                object val = this[IdeaEditor.Status];

                // A missing status shows "(无)". The value 1000 is checked before the enum cast and
                // shows "[提交中]". Any other number is cast to EIdeaStatus and shown with its
                // attached display text.
                if (val == null) return "(无)";
                iStatus = MyConvert.ToInt(val);
                if (iStatus == 1000)
                    return "[提交中]";
                else
                    return ((EIdeaStatus)iStatus.Value).GetAttachBinderData();
            }
        }

        public string pause
        {
            get
            {
                // The raw column value goes to CommonTypeManager.GetPauseDesc, which produces the
                // displayed text.
                return CommonTypeManager.GetPauseDesc(this[IdeaEditor.Pause]);
            }
        }
        /// <summary>
        /// Unlike the name properties, the title, description and URL properties return null rather
        /// than a placeholder when the column is empty.
        /// </summary>
        public string title
        {
            get
            {
                object val = this[IdeaEditor.Title];

                return val == null ? null : val.ToString();
            }
        }

        public string description1
        {
            get
            {
                object val = this[IdeaEditor.Description1];

                return val == null ? null : val.ToString();
            }
        }

        public string description2
        {
            get
            {
                object val = this[IdeaEditor.Description2];

                return val == null ? null : val.ToString();
            }
        }

        public string pcdestinationurl
        {
            get
            {
                object val = this[IdeaEditor.PcDestinationUrl];

                return val == null ? null : val.ToString();
            }
        }

        public string pcdisplayurl
        {
            get
            {
                object val = this[IdeaEditor.PcDisplayUrl];

                return val == null ? null : val.ToString();
            }
        }

        public string mobiledestinationurl
        {
            get
            {
                object val = this[IdeaEditor.MobileDestinationUrl];

                return val == null ? null : val.ToString();
            }
        }

        public string mobiledisplayurl
        {
            get
            {
                object val = this[IdeaEditor.MobileDisplayUrl];

                return val == null ? null : val.ToString();
            }
        }

        public string failedreason
        {
            get
            {
                object val = this[IdeaEditor.FailedReason];

                return val != null ? val.ToString() : "(无)";
            }
        }
        
        /// <summary>
        /// DisplayHelper formats the report columns: counts use Long, costs use Double, and rates
        /// such as CTR, ITR, WSR and CAR use DoublePercent.
        /// </summary>
        public string display { get { return DisplayHelper.Long(this[IdeaReportConvertStatis.Display]); } }
        public string click { get { return DisplayHelper.Long(this[IdeaReportConvertStatis.Click]); } }
        public string cost { get { return DisplayHelper.Double(this[IdeaReportConvertStatis.Cost]); } }
        public string ctr { get { return DisplayHelper.DoublePercent(this[IdeaReportConvertStatis.CTR]); } }
        public string cpc { get { return DisplayHelper.Double(this[IdeaReportConvertStatis.CPC]); } }
        public string conv { get { return DisplayHelper.Long(this[IdeaReportConvertStatis.Conv]); } }
        public string convcost { get { return DisplayHelper.Double(this[IdeaReportConvertStatis.ConvCost]); } }
        public string dialogue { get { return DisplayHelper.Long(this[IdeaReportConvertStatis.Dialogue]); } }
        public string dialoguecost { get { return DisplayHelper.Double(this[IdeaReportConvertStatis.DialogueCost]); } }
        public string guest { get { return DisplayHelper.Long(this[IdeaReportConvertStatis.Guest]); } }
        public string guestcost { get { return DisplayHelper.Double(this[IdeaReportConvertStatis.GuestCost]); } }
        public string fleave { get { return DisplayHelper.Long(this[IdeaReportConvertStatis.Fleave]); } }
        public string fleavecost { get { return DisplayHelper.Double(this[IdeaReportConvertStatis.FleaveCost]); } }
        public string itr { get { return DisplayHelper.DoublePercent(this[IdeaReportConvertStatis.ITR]); } }
        public string wsr { get { return DisplayHelper.DoublePercent(this[IdeaReportConvertStatis.WSR]); } }
        public string car { get { return DisplayHelper.DoublePercent(this[IdeaReportConvertStatis.CAR]); } }
    }
}
