/*
 * PlanItem turns one grid row of Sogou SEM plan data into display properties, reading each column
 * through the base class indexer with PlanEditor, Account and PlanReportConvertStatis keys. Most
 * text properties return "--" when a column is missing, while the v-prefixed properties and
 * regions hand back raw values. Some properties build on others: localstatus appends the repeattag
 * message, and statuscolor inspects the text produced by status. The report region formats counts,
 * amounts and rates through DisplayHelper, and HourSegment is a small holder for a start and end
 * hour.
 */
using System.Collections.Generic;
using static Prilarix.Data.V3.Sem;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.ExControl;
using Prilarix.Common;
using log4net;
using System;
using Prilarix.Editor.SogouSEM.Common;
using System.Text;
using QuaveNor.SEM;
using Prilarix.Control;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public class PlanItem : ExGridDataItem
    {
        /// <summary>
        /// The key joins the three ids with underscores, so platform 3, account 1001 and plan 55
        /// give "3_1001_55"; items with the same three ids share a key.
        /// </summary>
        public override string GetKey()
        {
            return platid + "_" + accountid + "_" + planid;
        }

        public int platid
        {
            // MyConvert falls back to 0 when Plat cannot be converted to an int.
            get { return MyConvert.ToInt(DBIndex.Plat, 0); }
        }

        public long accountid
        {
            get { return DBIndex.ID; }
        }

        public long planid
        {
            // The plan id is read from the second element of Key and becomes 0 when that element
            // does not convert to a long.
            get { return MyConvert.ToLong(Key[1], 0); }
        }

        public string localstatus
        {
            get
            {
                StringBuilder s = new StringBuilder();
                // The LocalStatus column holds a JSON array of LocalStatusModel, and each entry's
                // ErrorCode is looked up as a Sogou error message written on its own line.
                List<LocalStatusModel> localstatus = MyJson.Deserialize<List<LocalStatusModel>>((string)this[PlanEditor.LocalStatus]);
                if (localstatus != null && localstatus.Count > 0)
                {
                    for (int i = 0; i < localstatus.Count; i++)
                    {
                        s.AppendLine(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Sogou, localstatus[i].ErrorCode, ""));
                    }
                }

                // The duplicate message always comes last, and each AppendLine adds a line break.
                // The result is empty only when there are no local errors and repeattag is null or
                // empty.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    s.AppendLine(repeattag);
                }
                return s.ToString();
            }
        }

        public string repeattag
        {
            get
            {
                // A zero RepeatTag means no duplicate message, and the getter then returns null,
                // which localstatus skips.
                if ((int)this[PlanEditor.RepeatTag] != 0)
                {
                    return  ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Sogou, (long)this[PlanEditor.RepeatTag], "");
                }
                return null;
            }
        }

        public string accountname
        {
            get
            {
                // Any non-null account name is shown through ToString, and null shows as "--".
                object accountname = this[Prilarix.Data.V3.Sem.Account.AccountName];
                if (accountname != null)
                {
                    return accountname.ToString();
                }
                return "--";
            }
        }

        public int tag
        {
            get
            {
                return (int)this[PlanEditor.Tag];
            }
        }

        public string planname
        {
            get
            {
                // A null or empty plan name shows as "--".
                string name= (string)this[PlanEditor.PlanName];
                if (string.IsNullOrEmpty(name))
                {
                    return "--";
                }
                return name.ToString();
            }
        }

        public string status
        {
            get
            {
                // status stays null when the column is null, and that null is passed on to
                // StatusManager.
                int? status = null;
                object s = this[PlanEditor.Status];
                if (s != null)
                {
                    status = MyConvert.ToInt(s, 0);
                }
                // The value 1000 is answered with "重复" before the lookup. Other values are
                // described as a Unit material on PC for SogouSEM.
                if (status == 1000)
                {
                    return "重复";
                }
                return StatusManager.ToDesc(EPlatform.SogouSEM, EMaterialType.Unit, status, EDevice.PC);
            }
        }

        public int statuscolor
        {
            get
            {
                // The check searches the text from status, which is recomputed on every read: 0
                // when it contains "审核中" and 1 otherwise.
                if (status.Contains("审核中"))
                {
                    return 0;
                }
                return 1;
            }
        }

        public string pause
        {
            get { return QuaveNor.CommonTypeManager.GetPauseDesc(this[PlanEditor.Pause]); }
        }

        public string budget
        {
            get
            {
                // A null budget shows "--". A zero budget, or one MyConvert cannot parse and so
                // turns into 0, shows "不限". Anything else gets two decimals, so 150.5 becomes
                // "150.50".
                object budget = this[PlanEditor.Budget];
                if (budget != null)
                {
                    double b = MyConvert.ToDouble(budget, 0);
                    if (b == 0)
                    {
                        return "不限";
                    }
                    return b.ToString("0.00");
                }
                return "--";
            }
        }

        public string priceratio
        {
            get
            {
                // The cast requires the stored value to be a boxed double or null, and
                // DisplayHelper.Double does the formatting.
                return DisplayHelper.Double((double?)this[PlanEditor.PriceRatio]);
            }
        }

        public double vpriceratio
        {
            get
            {
                // Unlike priceratio, this returns the unformatted number.
                return (double)this[PlanEditor.PriceRatio];
            }
        }

        public string joinunion
        {
            get
            {
                // An empty or missing value shows "--", exactly "0" means search only, and every
                // other string means search plus union promotion.
                string joinUnion = (string)this[PlanEditor.JoinUnion];

                if (string.IsNullOrEmpty(joinUnion))
                    return "--";

                if (joinUnion.Equals("0"))
                    return "只投放搜索网络";

                return "参与搜索及网盟推广";
            }
        }

        public object vbudget
        {
            get
            {
                // Returns the raw Budget value, without the "--" and "不限" substitutions that
                // budget applies.
                return this[PlanEditor.Budget];
            }
        }

        public string schedule
        {
            get
            {
                object o = this[PlanEditor.Schedule];
                string schedule=null;
                if (o != null)
                {
                    string s = o.ToString();
                    // Seven comma-separated zeros short-circuit to "0" without calling
                    // GetScheduleTypeDesc. Every other case, including a null column, gets its
                    // text from that method's out parameter.
                    if ("0,0,0,0,0,0,0".Equals(s))
                    {
                        return "0";
                    }
                }

                CommonTypeManager.GetScheduleTypeDesc(o, out schedule);
                return schedule;
            }
        }

        public object vschedule
        {
            get
            {
                // Returns the raw Schedule value, without the special cases handled in schedule.
                return this[PlanEditor.Schedule];
            }
        }

        public string regiontype
        {
            get
            {
                string regionType = null;
                // The description comes from the out parameter of GetRegionTypeDesc.
                CommonTypeManager.GetRegionTypeDesc(this[PlanEditor.RegionType] as object, out regionType);
                return regionType;
            }
        }

        public string regiontarget
        {
            get
            {
                object o = this[PlanEditor.RegionTarget];
                if (o == null)
                {
                    return "--";
                }
                // The column holds a JSON list of region ids. A null column or a failed or null
                // deserialization shows "--", and otherwise RegionManager turns the list into
                // text.
                List<int> list = MyJson.Deserialize<List<int>>(o.ToString());
                if (list == null)
                {
                    return "--";
                }
                return RegionManager.ToRegionText(list);
            }
        }

        public List<int> regions
        {
            get
            {
                // This is the same list as regiontarget but unformatted, so it is null when the
                // column is null.
                object o = this[PlanEditor.RegionTarget];
                if (o == null)
                {
                    return null;
                }
                return MyJson.Deserialize<List<int>>(o.ToString());
            }
        }

        public int rtype
        {
            // rtype is the numeric region type, with 0 when it cannot be converted.
            get { return MyConvert.ToInt(this[PlanEditor.RegionType],0); }
        }

        public string negativewords
        {
            get
            {
                object o = this[PlanEditor.NegativeWords];
                if (o != null)
                {
                    // The column holds a JSON string array whose items are joined with the
                    // full-width comma, so ["a","b"] becomes "a，b". A null column, null result or
                    // empty array shows "--".
                    string[] ss = MyJson.Deserialize<string[]>(o.ToString());
                    if (ss == null || ss.Length==0)
                    {
                        return "--";
                    }
                    return string.Join("，", ss);
                }
                return "--";
            }
        }

        public string negativewordscount
        {
            get
            {
                object o = this[PlanEditor.NegativeWordsCount];
                if (o != null)
                {
                    // The count is shown as stored via ToString, and null shows "--".
                    return o.ToString();
                }
                return "--";
            }
        }

        public string exactnegativewordscount
        {
            get
            {
                object o = this[PlanEditor.ExactNegativeWordsCount];
                if (o != null)
                {
                    // This is shown the same way as negativewordscount: ToString, or "--" for
                    // null.
                    return o.ToString();
                }
                return "--";
            }
        }

        public string exactnegativewords
        {
            get
            {
                object o = this[PlanEditor.ExactNegativeWords];
                if (o != null)
                {
                    // Formatted the same way as negativewords: joined with the full-width comma,
                    // or "--" when missing or empty.
                    string[] ss = MyJson.Deserialize<string[]>(o.ToString());
                    if (ss == null || ss.Length == 0)
                    {
                        return "--";
                    }
                    return string.Join("，", ss);
                }
                return "--";
            }
        }

        #region :数据

        public string display
        {
            get
            {
                // Each report metric is unboxed to a nullable type, so the stored value must be
                // that exact boxed type or null. Counts go through DisplayHelper.Long, amounts
                // through Double and rates through DoublePercent.
                return Prilarix.Control.DisplayHelper.Long((long?)this[PlanReportConvertStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                // The click count uses the same long formatting as display.
                return Prilarix.Control.DisplayHelper.Long((long?)this[PlanReportConvertStatis.Click]);
            }
        }

        public string cost
        {
            get
            {
                // The cost amount uses DisplayHelper.Double.
                return Prilarix.Control.DisplayHelper.Double((double?)this[PlanReportConvertStatis.Cost]);
            }
        }

        public string ctr
        {
            get
            {
                // The click rate is shown through DisplayHelper.DoublePercent.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[PlanReportConvertStatis.CTR]); 
            }
        }

        public string cpc
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[PlanReportConvertStatis.CPC]);
            }
        }

        public string conv
        {
            get
            {
                // Conversion counts use the long path, and convcost below uses the double path.
                return Prilarix.Control.DisplayHelper.Long((long?)this[PlanReportConvertStatis.Conv]);
            }
        }

        public string convcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[PlanReportConvertStatis.ConvCost]);
            }
        }

        public string dialogue
        {
            get
            {
                // The dialogue metrics follow the same count and cost pairing.
                return Prilarix.Control.DisplayHelper.Long((long?)this[PlanReportConvertStatis.Dialogue]);
            }
        }

        public string dialoguecost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[PlanReportConvertStatis.DialogueCost]);
            }
        }

        public string guest
        {
            get
            {
                // The guest metrics follow the same count and cost pairing.
                return Prilarix.Control.DisplayHelper.Long((long?)this[PlanReportConvertStatis.Guest]);
            }
        }

        public string guestcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[PlanReportConvertStatis.GuestCost]);
            }
        }

        public string fleave
        {
            get
            {
                // The fleave metrics follow the same count and cost pairing.
                return Prilarix.Control.DisplayHelper.Long((long?)this[PlanReportConvertStatis.Fleave]);
            }
        }

        public string fleavecost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[PlanReportConvertStatis.FleaveCost]);
            }
        }

        public string itr
        {
            get
            {
                // itr, wsr and car are the three remaining rate columns, all formatted as
                // percentages.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[PlanReportConvertStatis.ITR]); 
            }
        }

        public string wsr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[PlanReportConvertStatis.WSR]);
            }
        }

        public string car
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[PlanReportConvertStatis.CAR]);
            }
        }
        #endregion
    }

    /// <summary>
    /// With the field defaults, a new segment has StartHour 0 and EndHour 1 until the public fields
    /// are assigned.
    /// </summary>
    public class HourSegment
    {
        public int StartHour;
        public int EndHour = 1;
    }
}
