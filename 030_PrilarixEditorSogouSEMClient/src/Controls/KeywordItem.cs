/*
 * Wraps one keyword row of a grid as an ExGridDataItem and turns its column values into display
 * strings for binding. Identifiers come from DBIndex and Key, and GetKey joins them into one row
 * key. Text columns fall back to "--", empty text or null when unset, and report metrics go
 * through DisplayHelper. localstatus joins the messages for the JSON-encoded local error codes
 * with the repeat-tag message. TryGetMember lets dynamic binding reach the extra columns listed in
 * Bll.BKeyword.DisplaySelfColumn and shows them as percentages.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text;
using System.Windows;
using Prilarix.Data.V3;
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor.SEM;
using Prilarix.ExControl;
using System.Windows.Forms;
using QuaveNor;
using System.ComponentModel;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Common.Extensions;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public class KeywordItem : ExGridDataItem
    {
        /// <summary>
        /// Joins platform id, account id and keyword id with "|", so platform 3, account 100 and
        /// keyword 55 give "3|100|55".
        /// </summary>
        public override string GetKey()
        {
            return platid + "|" + accountid + "|" + keywordid;
        }

        /// <summary>
        /// Parses DBIndex.Plat with 0 passed as the fallback value.
        /// </summary>
        public int platid { get { return MyConvert.ToInt(base.DBIndex.Plat, 0); } }

        public long accountid { get { return base.DBIndex.ID; } }

        /// <summary>
        /// Shows "--" when the account name column has no value.
        /// </summary>
        public string accountname { get { return this[Prilarix.Data.V3.Sem.Account.AccountName].Value?.ToString() ?? "--"; } }

        /// <summary>
        /// Converts the column object itself, not its Value as most other members do.
        /// </summary>
        public long planid { get { return MyConvert.ToLong(this[PlanList.PlanId]); } }

        public string planname { get { return this[PlanEditor.PlanName].Value?.ToString() ?? "--"; } }

        public string localstatus
        {
            get
            {
                // Adds one line per error code in the local status JSON, each turned into a
                // message through ErrorManager for the Sogou platform, then the repeat-tag message
                // if there is one. With a null or empty list and no repeat tag the result is an
                // empty string.
                StringBuilder sb = new StringBuilder();
                var data = MyJson.Deserialize<List<LocalStatusModel>>((string)this[KeywordEditor.LocalStatus]);
                if (data != null && data.Count > 0)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Sogou, data[i].ErrorCode));
                    }
                }
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Returns the raw local status JSON, but null for the exact text "[]", so an empty list
        /// reads as no value.
        /// </summary>
        public string vlocalstatus
        {
            get
            {
                var v = (string)this[KeywordEditor.LocalStatus];
                if (v.Equals("[]"))
                {
                    return null;
                }
                return v;
            }

        }

        public string repeattag
        {
            get
            {
                // A non-zero repeat tag is itself an error code and is looked up as a message;
                // zero gives null.
                if ((int)this[KeywordEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.Sogou, (int)this[KeywordEditor.RepeatTag]);
                }
                return null;
            }
        }

        public int tag { get { return (int)this[KeywordEditor.Tag]; } }

        /// <summary>
        /// Null when the group id column is empty, instead of converting it to 0.
        /// </summary>
        public long? groupid { get { var v = this[GroupEditor.GroupId].Value; if (v != null) return MyConvert.ToLong(v); else return null; } }

        public string groupname { get { return this[GroupEditor.GroupName].Value?.ToString() ?? "--"; } }

        /// <summary>
        /// The keyword id is the second element of the item's Key.
        /// </summary>
        public long keywordid { get { return MyConvert.ToLong(this.Key[1]); } }

        public int statuscolor
        {
            get
            {
                // The colour code depends on the status description text: 0 when it contains 审核,
                // otherwise 1, so renaming status descriptions changes the colour.
                if (status.Contains("审核"))
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
        }

        public string status
        {
            get
            {
                // An unset status shows "--". Code 1000 gets fixed text here. Any other code is
                // described by StatusManager for SogouSEM keywords.
                int? p = null;
                var v = this[KeywordEditor.Status].Value;
                if (v != null)
                {
                    p = MyConvert.ToInt(v);
                }
                switch (p)
                {
                    case null: return "--";
                    case 1000: return "搜索无效";
                    default: return StatusManager.ToDesc(EPlatform.SogouSEM, EMaterialType.Keyword, p);
                }
            }
        }

        public string pause
        {
            get
            {
                // The raw pause column is passed to CommonTypeManager for its description.
                return CommonTypeManager.GetPauseDesc(this[KeywordEditor.Pause]);
            }
        }


        public string price
        {
            get
            {
                // With a uniform price the group's max price is shown inside the fixed label
                // brackets. Otherwise the keyword's own price is formatted, or null when unset.
                if (pricetype == EPriceType.Uniform)
                {
                    return "统一价格（" + maxprice + "）";
                }
                else
                {
                    var v = this[KeywordEditor.Price].Value;
                    if (v != null)
                    {
                        MyConvert.ToDouble(v);
                        return DisplayHelper.Double(MyConvert.ToDouble(v));
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// The stored value is read as a short, then converted to EPriceType.
        /// </summary>
        public EPriceType pricetype { get { return (EPriceType)(short)this[KeywordEditor.PriceType]; } }

        public string maxprice { get { return DisplayHelper.Double((double?)this[GroupEditor.MaxPrice]); } }

        public string matchtype
        {
            get
            {
                var v = this[KeywordEditor.MatchType];
                // Looked up in matchTypeNames through GetMatchTypeDesc.
                return GetMatchTypeDesc(v);
            }
        }

        public string keyword
        {
            get
            {
                var v = this[KeywordEditor.Keyword].Value;
                if (v != null)
                {
                    return v.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Quality values show "--" when missing, while the URL members below return null.
        /// </summary>
        public string mobilequality { get { return this[KeywordEditor.MobileQuality].Value?.ToString() ?? "--"; } }

        public string pcquality { get { return this[KeywordEditor.PcQuality].Value?.ToString() ?? "--"; } }

        public string mobiledestinationurl
        {
            get
            {
                var v = this[KeywordEditor.MobileDestinationUrl].Value;
                if (v != null)
                {
                    return v.ToString();
                }
                return null;
            }
        }

        public string pcdestinationurl
        {
            get
            {
                var v = this[KeywordEditor.PcDestinationUrl].Value;
                if (v != null)
                {
                    return v.ToString();
                }
                return null;
            }
        }

        public string isbackinsert
        {
            get
            {
                // Shows "--" when unset, "是" for 1 and "否" for any other number.
                var v = this[KeywordEditor.IsBackInsert].Value;
                if (v == null) return "--";
                int i = MyConvert.ToInt(v);
                if (i == 1) return "是"; else return "否";
            }
        }

        public string backinsertreason
        {
            get
            {
                // Shows an empty string when no reason is set.
                var v = this[KeywordEditor.BackInsertReason].Value;
                if (v == null) return "";
                return MyConvert.ToString(v);
            }
        }

        /// <summary>
        /// Maps the number to EIsShow and shows the text attached to that enum value.
        /// </summary>
        public string isshow { get { var v = this[KeywordEditor.IsShow].Value; if (v == null) return "--"; return ((EIsShow)MyConvert.ToInt(v)).GetAttachBinderData(); } }

        public string cantshowreason { get { var v = this[KeywordEditor.CantShowReason].Value; if (v == null) return ""; return MyConvert.ToString(v); } }

        /// <summary>
        /// Shows "--" when no failure reason is set.
        /// </summary>
        public string failedreason { get { return this[KeywordEditor.FailedReason].Value?.ToString() ?? "--"; } }

        /// <summary>
        /// Report metrics read nullable values from the KeywordReportConvertStatis columns. Counts
        /// use DisplayHelper.Long, amounts use Double, and ratios use DoublePercent.
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Display]); } }

        public string click { get { return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Click]); } }

        public string cost { get { return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.Cost]); } }

        public string ctr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportConvertStatis.CTR]); } }

        public string cpc { get { return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.CPC]); } }

        public string conv { get { return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Conv]); } }

        public string convcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.ConvCost]); } }

        public string dialogue { get { return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Dialogue]); } }

        public string dialoguecost { get { return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.DialogueCost]); } }

        public string guest { get { return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Guest]); } }

        public string guestcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.GuestCost]); } }

        public string fleave { get { return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Fleave]); } }

        public string fleavecost { get { return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.FleaveCost]); } }

        public string itr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportConvertStatis.ITR]); } }

        public string wsr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportConvertStatis.WSR]); } }

        public string car { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportConvertStatis.CAR]); } }

        /// <summary>
        /// Resolves dynamic member names through DisplaySelfColumn. A known name returns true even
        /// when its value is null, leaving result null. Any other name returns false, so the binder
        /// treats the member as missing.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = null;
            if (Bll.BKeyword.DisplaySelfColumn.TryGetValue(binder.Name, out Column c))
            {
                var v = this[c].Value;
                if (v != null)
                {
                    result = FormatPercent(v);
                }
                return true;
            }
            return false;
        }

        string FormatPercent(object a)
        {
            // Keeps at most two decimals and at least one integer digit, then appends "%" without
            // scaling. So 12.3 gives "12.3%" and 7 gives "7%".
            var s = MyConvert.ToDouble(a).ToString("#0.##") + "%";
            return s;
        }

        string GetMatchTypeDesc(object a)
        {
            // An unset match type shows "--". A code not in the table leaves sc null through
            // TryGetValue, so the result is null rather than empty.
            if (a == null)
            {
                return "--";
            }
            var k = MyConvert.ToInt(a);
            string sc = "";
            matchTypeNames.TryGetValue(k, out sc);
            return sc;
        }

        /// <summary>
        /// A static table shared by all items, mapping match type codes 1, 5, 7, 8 and 9 to
        /// bracketed labels. The int code converts implicitly to the long key.
        /// </summary>
        static Dictionary<long, string> matchTypeNames = new Dictionary<long, string>
        {
            {1,"[全匹配]" },
            {7,"[同义核心]" },
            {5,"[精确匹配]" },
            {8,"[同义包含]" },
            {9,"[长尾匹配 ]" }
        };
    }
}
