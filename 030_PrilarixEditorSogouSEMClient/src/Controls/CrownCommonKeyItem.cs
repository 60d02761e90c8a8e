/*
 * Turns one grid row of Sogou keyword-related data into display strings for an editor grid. Each
 * property reads a column through the base indexer and converts it on every access, with nothing
 * cached. Missing values mostly show as "/". Status codes become text through ErrorManager and
 * enum binder data. The row identity comes from the platform, the account and the item id. The
 * online picture URL is mapped back to a local file path through a query on the account's
 * ImageInfoList table.
 */
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public class CrownCommonKeyItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity as platform, account and item id joined by underscores. For
        /// example, platid 3, accountid 1001 and id 42 give "3_1001_42". Two rows with the same
        /// three values get the same key.
        /// </summary>
        public override string GetKey()
        {
            return this.platid + "_" + this.accountid + "_" + this.id;
        }

        /// <summary>
        /// Reads the platform from DBIndex.Plat with ToInt(0). It is used here only as the first
        /// part of GetKey.
        /// </summary>
        public int platid => base.DBIndex.Plat.ToInt(0);

        public string localstatus
        {
            get
            {
                var result = new StringBuilder();

                // The LocalStatus column holds a serialized list of LocalStatusModel. It is
                // deserialized again on every read, so reading this property often repeats the
                // parsing.
                var status = ((string)base[CrownCommonKeyEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                if (status != null && status.Count > 0)
                {
                    for (int i = 0; i < status.Count; i++)
                    {
                        // Each stored error code adds one line of Sogou error text, in list order.
                        // Duplicate codes produce duplicate lines.
                        result.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Sogou, status[i].ErrorCode));
                    }
                }

                //重复关键词状态
                if (!string.IsNullOrEmpty(repeattag))
                    result.AppendLine(repeattag);

                // The result is an empty string when there are no status entries and no repeat
                // tag. Each message ends with a line break because AppendLine is used.
                return result.ToString();
            }
        }

        public string repeattag
        {
            get
            {
                // A RepeatStatus of zero means there is no repeat message. Any other value is
                // passed on as a long error code, and ErrorManager turns it into Sogou error text.
                if ((int)base[CrownCommonKeyEditor.RepeatStatus] != 0)
                    return ErrorManager.GetErrorMessage(EPlatform.Sogou, (long)base[CrownCommonKeyEditor.RepeatStatus]);
                return null;
            }
        }

        /// <summary>
        /// The account id comes from the row's DBIndex. It is the middle part of GetKey and selects
        /// the table index for the picture lookup in piconlineurl.
        /// </summary>
        public long accountid => base.DBIndex.ID;
        /// <summary>
        /// This uses Value?.ToString(), so a null column value gives "/". The other name columns
        /// call ToString() on the indexer result directly.
        /// </summary>
        public string accountname => base[Prilarix.Data.V3.Sem.Account.AccountName].Value?.ToString() ?? "/";
        public long planid => ((object)base[PlanList.PlanId]).ToLong(0);
        public string planname => base[PlanEditor.PlanName].ToString() ?? "/";
        public int tag => (int)base[CrownCommonKeyEditor.Tag];
        public long groupid => ((object)base[GroupEditor.GroupId]).ToLong(0);
        public string groupname => base[GroupEditor.GroupName].ToString() ?? "/";
        /// <summary>
        /// The item id is the second element of the row Key, converted with ToLong(0). It is the
        /// last part of GetKey.
        /// </summary>
        public long id => base.Key[1].ToLong(0);
        /// <summary>
        /// The color flag is 0 when the status text contains the fixed review-rejected substring
        /// and 1 otherwise. It depends on the exact wording that status produces.
        /// </summary>
        public int statuscolor => status.Contains("审核拒绝") ? 0 : 1;
        public string status
        {
            get
            {
                // A null status value shows "/" rather than being converted to an enum.
                object status = base[CrownCommonKeyEditor.Status].Value;
                if (status == null)
                    return "/";

                var statusi = status.ToInt(0);

                // The Deleted state is answered with a fixed literal. It does not go through the
                // enum's binder data like the other states.
                if (statusi == (int)ECrownStatus.Deleted)
                    return "已删除";

                // Any other integer is cast to ECrownStatus, and its attached binder data becomes
                // the display text.
                return ((ECrownStatus)statusi).GetAttachBinderData();
            }
        }

        public string pause => CommonTypeManager.GetPauseDesc(base[CrownCommonKeyEditor.Pause]);
        public string encryptid => base[CrownCommonKeyEditor.EncryptId].ToString() ?? "/";

        /// <summary>
        /// Four row blocks follow, each with a name and eight text/url pairs, which makes 68
        /// properties. They all follow the same pattern: ToString() of the column, with "/" used
        /// only when that call yields null.
        /// </summary>
        public string row1name => base[CrownCommonKeyEditor.Row1Name].ToString() ?? "/";
        public string row1_1text => base[CrownCommonKeyEditor.Row1_1Text].ToString() ?? "/";
        public string row1_1url => base[CrownCommonKeyEditor.Row1_1Url].ToString() ?? "/";
        public string row1_2text => base[CrownCommonKeyEditor.Row1_2Text].ToString() ?? "/";
        public string row1_2url => base[CrownCommonKeyEditor.Row1_2Url].ToString() ?? "/";
        public string row1_3text => base[CrownCommonKeyEditor.Row1_3Text].ToString() ?? "/";
        public string row1_3url => base[CrownCommonKeyEditor.Row1_3Url].ToString() ?? "/";
        public string row1_4text => base[CrownCommonKeyEditor.Row1_4Text].ToString() ?? "/";
        public string row1_4url => base[CrownCommonKeyEditor.Row1_4Url].ToString() ?? "/";
        public string row1_5text => base[CrownCommonKeyEditor.Row1_5Text].ToString() ?? "/";
        public string row1_5url => base[CrownCommonKeyEditor.Row1_5Url].ToString() ?? "/";
        public string row1_6text => base[CrownCommonKeyEditor.Row1_6Text].ToString() ?? "/";
        public string row1_6url => base[CrownCommonKeyEditor.Row1_6Url].ToString() ?? "/";
        public string row1_7text => base[CrownCommonKeyEditor.Row1_7Text].ToString() ?? "/";
        public string row1_7url => base[CrownCommonKeyEditor.Row1_7Url].ToString() ?? "/";
        public string row1_8text => base[CrownCommonKeyEditor.Row1_8Text].ToString() ?? "/";
        public string row1_8url => base[CrownCommonKeyEditor.Row1_8Url].ToString() ?? "/";

        public string row2name => base[CrownCommonKeyEditor.Row2Name].ToString() ?? "/";
        public string row2_1text => base[CrownCommonKeyEditor.Row2_1Text].ToString() ?? "/";
        public string row2_1url => base[CrownCommonKeyEditor.Row2_1Url].ToString() ?? "/";
        public string row2_2text => base[CrownCommonKeyEditor.Row2_2Text].ToString() ?? "/";
        public string row2_2url => base[CrownCommonKeyEditor.Row2_2Url].ToString() ?? "/";
        public string row2_3text => base[CrownCommonKeyEditor.Row2_3Text].ToString() ?? "/";
        public string row2_3url => base[CrownCommonKeyEditor.Row2_3Url].ToString() ?? "/";
        public string row2_4text => base[CrownCommonKeyEditor.Row2_4Text].ToString() ?? "/";
        public string row2_4url => base[CrownCommonKeyEditor.Row2_4Url].ToString() ?? "/";
        public string row2_5text => base[CrownCommonKeyEditor.Row2_5Text].ToString() ?? "/";
        public string row2_5url => base[CrownCommonKeyEditor.Row2_5Url].ToString() ?? "/";
        public string row2_6text => base[CrownCommonKeyEditor.Row2_6Text].ToString() ?? "/";
        public string row2_6url => base[CrownCommonKeyEditor.Row2_6Url].ToString() ?? "/";
        public string row2_7text => base[CrownCommonKeyEditor.Row2_7Text].ToString() ?? "/";
        public string row2_7url => base[CrownCommonKeyEditor.Row2_7Url].ToString() ?? "/";
        public string row2_8text => base[CrownCommonKeyEditor.Row2_8Text].ToString() ?? "/";
        public string row2_8url => base[CrownCommonKeyEditor.Row2_8Url].ToString() ?? "/";

        public string row3name => base[CrownCommonKeyEditor.Row3Name].ToString() ?? "/";
        public string row3_1text => base[CrownCommonKeyEditor.Row3_1Text].ToString() ?? "/";
        public string row3_1url => base[CrownCommonKeyEditor.Row3_1Url].ToString() ?? "/";
        public string row3_2text => base[CrownCommonKeyEditor.Row3_2Text].ToString() ?? "/";
        public string row3_2url => base[CrownCommonKeyEditor.Row3_2Url].ToString() ?? "/";
        public string row3_3text => base[CrownCommonKeyEditor.Row3_3Text].ToString() ?? "/";
        public string row3_3url => base[CrownCommonKeyEditor.Row3_3Url].ToString() ?? "/";
        public string row3_4text => base[CrownCommonKeyEditor.Row3_4Text].ToString() ?? "/";
        public string row3_4url => base[CrownCommonKeyEditor.Row3_4Url].ToString() ?? "/";
        public string row3_5text => base[CrownCommonKeyEditor.Row3_5Text].ToString() ?? "/";
        public string row3_5url => base[CrownCommonKeyEditor.Row3_5Url].ToString() ?? "/";
        public string row3_6text => base[CrownCommonKeyEditor.Row3_6Text].ToString() ?? "/";
        public string row3_6url => base[CrownCommonKeyEditor.Row3_6Url].ToString() ?? "/";
        public string row3_7text => base[CrownCommonKeyEditor.Row3_7Text].ToString() ?? "/";
        public string row3_7url => base[CrownCommonKeyEditor.Row3_7Url].ToString() ?? "/";
        public string row3_8text => base[CrownCommonKeyEditor.Row3_8Text].ToString() ?? "/";
        public string row3_8url => base[CrownCommonKeyEditor.Row3_8Url].ToString() ?? "/";

        public string row4name => base[CrownCommonKeyEditor.Row4Name].ToString() ?? "/";
        public string row4_1text => base[CrownCommonKeyEditor.Row4_1Text].ToString() ?? "/";
        public string row4_1url => base[CrownCommonKeyEditor.Row4_1Url].ToString() ?? "/";
        public string row4_2text => base[CrownCommonKeyEditor.Row4_2Text].ToString() ?? "/";
        public string row4_2url => base[CrownCommonKeyEditor.Row4_2Url].ToString() ?? "/";
        public string row4_3text => base[CrownCommonKeyEditor.Row4_3Text].ToString() ?? "/";
        public string row4_3url => base[CrownCommonKeyEditor.Row4_3Url].ToString() ?? "/";
        public string row4_4text => base[CrownCommonKeyEditor.Row4_4Text].ToString() ?? "/";
        public string row4_4url => base[CrownCommonKeyEditor.Row4_4Url].ToString() ?? "/";
        public string row4_5text => base[CrownCommonKeyEditor.Row4_5Text].ToString() ?? "/";
        public string row4_5url => base[CrownCommonKeyEditor.Row4_5Url].ToString() ?? "/";
        public string row4_6text => base[CrownCommonKeyEditor.Row4_6Text].ToString() ?? "/";
        public string row4_6url => base[CrownCommonKeyEditor.Row4_6Url].ToString() ?? "/";
        public string row4_7text => base[CrownCommonKeyEditor.Row4_7Text].ToString() ?? "/";
        public string row4_7url => base[CrownCommonKeyEditor.Row4_7Url].ToString() ?? "/";
        public string row4_8text => base[CrownCommonKeyEditor.Row4_8Text].ToString() ?? "/";
        public string row4_8url => base[CrownCommonKeyEditor.Row4_8Url].ToString() ?? "/";

        public string piconlineurl
        {
            get
            {
                // A null picture value shows "/" and skips the lookup.
                if (base[CrownCommonKeyEditor.PicOnlineUrl].Value == null)
                    return "/";
                else
                {
                    string piconlineurl = base[CrownCommonKeyEditor.PicOnlineUrl].ToString();
                    if (piconlineurl.StartsWith("http://") || piconlineurl.StartsWith("https://"))
                    {
                        // Runs a query on every read. It selects the LocalPath whose OnLineUrl
                        // equals the stored value, in the table chosen by
                        // accountid.GetTableIndex(). When no row matches, the result is null
                        // rather than "/".
                        var path = ImageInfoList.Select(ImageInfoList.LocalPath).Where(ImageInfoList.OnLineUrl == piconlineurl).ExecuteScalar(accountid.GetTableIndex())?.ToString();
                        return path;
                    }
                    else
                    {
                        // A value that is not an http or https URL is returned unchanged.
                        return piconlineurl.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike piconlineurl, the plain picture URL is shown as stored, with no lookup.
        /// </summary>
        public string picurl => base[CrownCommonKeyEditor.PicUrl].ToString() ?? "/";

        public string updatenoteffect => base[CrownCommonKeyEditor.UpdateNotEffect].ToString() ?? "/";
        public string failedreason => base[CrownCommonKeyEditor.FailedReason].ToString() ?? "/";

        /// <summary>
        /// The report metrics are cast to nullable long or double before formatting. Counts go
        /// through DisplayHelper.Long, amounts through DisplayHelper.Double, and ratios through
        /// DoublePercent. The stored column types must match these casts, or the unboxing fails.
        /// </summary>
        public string display => DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Display]);
        public string click => DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Click]);
        public string cost => DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Cost]);
        public string ctr => DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.CTR]);
        public string cpc => DisplayHelper.Double((double?)base[IdeaReportConvertStatis.CPC]);

        /// <summary>
        /// The conversion metrics follow the same rule. Each count has a matching cost column,
        /// formatted as a double.
        /// </summary>
        public string conv => DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Conv]);
        public string convcost => DisplayHelper.Double((double?)base[IdeaReportConvertStatis.ConvCost]);
        public string dialogue => DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Dialogue]);
        public string dialoguecost => DisplayHelper.Double((double?)base[IdeaReportConvertStatis.DialogueCost]);
        public string guest => DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Guest]);
        public string guestcost => DisplayHelper.Double((double?)base[IdeaReportConvertStatis.GuestCost]);
        public string fleave => DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Fleave]);
        public string fleavecost => DisplayHelper.Double((double?)base[IdeaReportConvertStatis.FleaveCost]);
        /// <summary>
        /// These three ratios, like ctr, are formatted as percentages. They assume the stored value
        /// is a double.
        /// </summary>
        public string itr => DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.ITR]);
        public string wsr => DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.WSR]);
        public string car => DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.CAR]);
    }
}
