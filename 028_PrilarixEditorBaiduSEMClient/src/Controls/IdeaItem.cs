/*
 * Adapts one grid row of a Baidu SEM ad creative into display-ready properties for a WPF data
 * grid, reading raw cells through the base row's indexer using column descriptors from the editor
 * and report tables. GetKey combines platid, accountid and ideaid, so those three getters together
 * define row identity. Text fields fall back to "--" or null when absent, status codes are mapped
 * to names through the SEM status manager, and tab ids stored as JSON are resolved to coloured tag
 * brushes through BIdea. Report metrics are formatted through DisplayHelper, and many conversion
 * counts show "--" unless platid is 0. Every getter recomputes its result from the current cells
 * on each read and caches nothing.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Media;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Grid row wrapper whose public lower-case properties are the values a data grid column reads.
    /// None of them store state; each getter reads the underlying cells again, so changes to the
    /// row's data are reflected the next time a property is read.
    /// </summary>
    public class IdeaItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by joining platid, accountid and ideaid with underscores, for
        /// example platid 0, accountid 123 and ideaid 456 give "0_123_456". Because ideaid reads
        /// element 1 of Key and platid reads DBIndex.Plat, both must be populated before this is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            return platid + "_" + accountid + "_" + ideaid;
        }
        /// <summary>
        /// Converts DBIndex.Plat to an int with 0 as the fallback, so an unconvertible value
        /// becomes 0. Many conversion-count getters below show real numbers only when this is 0 and
        /// "--" otherwise.
        /// </summary>
        public int platid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MyConvert.ToInt(DBIndex.Plat, 0); }
        }
        /// <summary>
        /// Builds a multi-line message: one Baidu error message per entry in the stored
        /// local-status JSON list, followed by the repeat-tag message when there is one. With no
        /// entries and no repeat tag the result is an empty string.
        /// </summary>
        public string localstatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();

                // The local-status cell is cast directly to string before parsing, so it is
                // expected to hold JSON text rather than another type.
                var json = this[IdeaEditor.LocalStatus];
                // The JSON is parsed as a list of LocalStatusModel entries; only each entry's
                // ErrorCode is used below.
                var model = MyJson.Deserialize<List<LocalStatusModel>>((string)json);
                // Both a null parse result and an empty list skip the loop, leaving the builder
                // empty at this point.
                if (model != null && model.Count > 0)
                {
                    foreach (var item in model)
                    {
                        // Each message is looked up for the Baidu platform with an empty default
                        // and written on its own line, so two stored codes produce two lines, each
                        // ending in a line break.
                        builder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Baidu, item.ErrorCode, ""));
                    }
                }
                // repeattag is null when the stored tag is 0, which skips this append; a non-empty
                // message is added as the last line.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    builder.AppendLine(repeattag);
                }
                // The result ends with a line break whenever at least one line was appended.
                return builder.ToString();
            }
        }

        /// <summary>
        /// Turns the stored repeat-tag code into a Baidu error message, or null when the code is 0.
        /// </summary>
        public string repeattag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var value = this[IdeaEditor.RepeatTag];
                // A code of 0 means no repeat tag, and null is returned so localstatus adds
                // nothing for it.
                if ((int)value == 0)
                    return null;
                // Any non-zero code is passed to the error lookup as a long, with an empty default
                // message.
                return ErrorManager.GetErrorMessage(EPlatform.Baidu, (long)value, "");
            }
        }
        /// <summary>
        /// Account id comes from DBIndex.ID, not from a cell, and is the middle part of the GetKey
        /// string.
        /// </summary>
        public long accountid
    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DBIndex.ID; }
        }
        /// <summary>
        /// Shows "--" when the account-name cell is null, otherwise its text.
        /// </summary>
        public string accountname
    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var oname = this[Prilarix.Data.V3.Sem.Account.AccountName];
                return oname == null ? "--" : oname.ToString();
            }
        }
        /// <summary>
        /// Plan id is converted from the plan-list cell with 0 as the fallback, so a missing or
        /// unconvertible value reads as 0.
        /// </summary>
        public long planid
    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MyConvert.ToLong(this[PlanList.PlanId], 0);
            }
        }
        /// <summary>
        /// Shows "--" when the plan-name cell is null, otherwise its text.
        /// </summary>
        public string planname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var oname = this[PlanEditor.PlanName];
                return oname == null ? "--" : oname.ToString();
            }
        }
        /// <summary>
        /// Unboxes the tag cell directly as int, so it needs the cell to hold a boxed int.
        /// </summary>
        public int tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int)this[IdeaEditor.Tag]; }
        }

        /// <summary>
        /// Returns null when the group-id cell is null, and otherwise converts it to long with a
        /// fallback of 0. That keeps "no group" separate from a group id of 0.
        /// </summary>
        public long? groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { object obj = this[GroupEditor.GroupId]; return obj == null ? null : new long?(MyConvert.ToLong(obj, 0)); }
        }
        /// <summary>
        /// Shows "--" when the group-name cell is null, otherwise its text.
        /// </summary>
        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var oname = this[GroupEditor.GroupName];
                return oname == null ? "--" : oname.ToString();
            }
        }
        /// <summary>
        /// Idea id is the second element of Key, converted to long with 0 as the fallback; it is
        /// the last part of the GetKey string.
        /// </summary>
        public long ideaid
    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MyConvert.ToLong(Key[1], 0); }
        }
        /// <summary>
        /// Returns 0 when the mapped status name contains the paused marker text and 1 otherwise,
        /// as a two-state colour switch. status returns "--" when no status is available, which
        /// counts as not paused.
        /// </summary>
        public int statuscolor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.status.Contains("已暂停") ? 0 : 1; }
        }
        /// <summary>
        /// Joins the descriptions of all resolved tabs with single spaces, for example tabs "A" and
        /// "B" give "A B". Returns an empty string when tabs is null or empty, which covers both of
        /// its null returns.
        /// </summary>
        public string tabsdesc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tabs != null && this.tabs.Count > 0 ? string.Join(" ", this.tabs.Select<MTabs, string>(x => x.TabDesc)) : string.Empty;
            }
        }

        /// <summary>
        /// Resolves the tab ids stored as JSON into tag models with a description and a fill brush.
        /// The result can be null (single id 0, or a single id that resolves to nothing) or a list.
        /// An unparsable cell yields an empty list.
        /// </summary>
        public List<MTabs> tabs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Starts empty, so a null parse result falls through and returns this empty list.
                List<MTabs> tabs = new List<MTabs>();
                var json = this[IdeaEditor.Tabs];
                // The tabs cell is cast to string and parsed as a JSON array of ints, for example
                // "[3]" or "[3,5]".
                var model = MyJson.Deserialize<List<int>>((string)json);
                if (model != null)
                {
                    // A single id takes a separate lookup path and produces a tab that shows its
                    // description. Any other count, including an empty array, goes to the multi-id
                    // branch.
                    if (model.Count == 1)
                    {
                        // A lone id of 0 means no tab, and null is returned instead of an empty
                        // list.
                        if (model[0] == 0)
                            return null;
                        // The single id is looked up for this row's account (DBIndex.ID); the
                        // returned item's Value holds the tab's name and colour cells.
                        var item = BIdea.GetSelectedTabsItem(this.DBIndex.ID, MyConvert.ToInt(model[0], 0));

                        // An id that no longer resolves gives null, the same as having no tab.
                        if (item == null)
                            return null;

                        // BrushConverter parses colour text such as "#FF0000" or a named colour
                        // into a WPF Brush. Text it cannot parse makes ConvertFromString throw
                        // here.
                        BrushConverter converter = new BrushConverter();
                        // IsShowDesc is true only on this single-tab path, so a lone tab displays
                        // its name next to its colour.
                        MTabs mTab = new MTabs() { IsShowDesc = true, TabDesc = (string)item.Value[TabsEditor.TabName], TabFill = (Brush)converter.ConvertFromString((string)item.Value[TabsEditor.tabColor]) };
                        tabs.Add(mTab);
                    }
                    else
                    {
                        // All ids are resolved in one query for the account, and Read materialises
                        // the rows; the loop adds one tab per returned row, which may be fewer
                        // than the ids requested.
                        var datas = BIdea.GetSelectTabItem(this.DBIndex.ID, model).Read();
                        foreach (var item in datas)
                        {
                            BrushConverter converter = new BrushConverter();
                            // Tabs from the multi-id path set IsShowDesc to false, so only their
                            // colours are meant to be shown, while tabsdesc still joins their
                            // names.
                            MTabs mTab = new MTabs() { IsShowDesc = false, TabDesc = (string)item[TabsEditor.TabName], TabFill = (Brush)converter.ConvertFromString((string)item[TabsEditor.tabColor]) };
                            tabs.Add(mTab);
                        }
                    }

                }

                // Reached with a filled list from either branch, or with the empty list when the
                // JSON did not parse.
                return tabs;

            }
        }
        /// <summary>
        /// Group-level version of statuscolor: 0 when groupstatus contains the paused marker,
        /// otherwise 1.
        /// </summary>
        public int groupstatuscolor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.groupstatus.Contains("已暂停") ? 0 : 1; }
        }
        /// <summary>
        /// Plan-level version of statuscolor: 0 when planstatus contains the paused marker,
        /// otherwise 1.
        /// </summary>
        public int planstatuscolor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.planstatus.Contains("已暂停") ? 0 : 1; }
        }
        /// <summary>
        /// Maps the idea status code to its display name through the SEM status manager, for the
        /// BaiduSEM platform, idea material and PC device.
        /// </summary>
        public string status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int? iststatus = new int?();
                var iststatustmp = this[IdeaEditor.Status];
                // A missing status cell shows "--" without calling the lookup.
                if (iststatustmp == null)
                    return "--";

                // The cell is converted to int with 0 as the fallback, so an unconvertible value
                // is looked up as status 0.
                iststatus = new int?(MyConvert.ToInt(iststatustmp, 0));

                var statusModel = SDK.SEM.StatusManager.GetStatus(EPlatform.BaiduSEM, EMaterialType.Idea, iststatus.Value, EDevice.PC);
                // A code the status manager does not know also shows "--".
                return statusModel == null ? "--" : statusModel.Name;
            }
        }
        /// <summary>
        /// Same mapping as status, but it reads the plan status cell and asks for plan material; a
        /// null cell or an unknown code gives "--".
        /// </summary>
        public string planstatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int? planstatus = new int?();
                var iststatustmp = this[PlanEditor.Status];
                if (iststatustmp == null)
                    return "--";

                planstatus = new int?(MyConvert.ToInt(iststatustmp, 0));

                var statusModel = SDK.SEM.StatusManager.GetStatus(EPlatform.BaiduSEM, EMaterialType.Plan, planstatus.Value, EDevice.PC);
                return statusModel == null ? "--" : statusModel.Name;
            }
        }
        /// <summary>
        /// Same mapping as status, but it reads the group status cell and asks for group material;
        /// a null cell or an unknown code gives "--".
        /// </summary>
        public string groupstatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int? groupstatus = new int?();
                var iststatustmp = this[GroupEditor.Status];
                if (iststatustmp == null)
                    return "--";

                groupstatus = new int?(MyConvert.ToInt(iststatustmp, 0));

                var statusModel = SDK.SEM.StatusManager.GetStatus(EPlatform.BaiduSEM, EMaterialType.Group, groupstatus.Value, EDevice.PC);
                return statusModel == null ? "--" : statusModel.Name;
            }
        }

        /// <summary>
        /// Hands the raw pause cell to CommonTypeManager, which produces the display text.
        /// </summary>
        public string pause
    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CommonTypeManager.GetPauseDesc(this[IdeaEditor.Pause]); }
        }
        /// <summary>
        /// Unlike the name fields, the ad text fields return null, not "--", when the cell is null.
        /// </summary>
        public string title
    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var oname = this[IdeaEditor.Title];
                return oname == null ? null : oname.ToString();
            }
        }
        public string description1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var oname = this[IdeaEditor.Description1];
                return oname == null ? null : oname.ToString();
            }
        }
        public string description2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var oname = this[IdeaEditor.Description2];
                return oname == null ? null : oname.ToString();
            }
        }
        /// <summary>
        /// Destination and mini-program URLs follow the same rule: the cell's text, or null when it
        /// is absent.
        /// </summary>
        public string mobiledestinationurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var oname = this[IdeaEditor.MobileDestinationUrl];
                return oname == null ? null : oname.ToString();
            }
        }
        public string pcdestinationurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var oname = this[IdeaEditor.PcDestinationUrl];
                return oname == null ? null : oname.ToString();
            }
        }
        public string miniprogramurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var oname = this[IdeaEditor.MiniProgramUrl];
                return oname == null ? null : oname.ToString();
            }
        }
        /// <summary>
        /// Returns null when the device-preference cell is absent; otherwise converts it to int
        /// with 0 as the fallback.
        /// </summary>
        public int? devicePreference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var oname = this[IdeaEditor.DevicePreference];
                return oname == null ? null : new int?(MyConvert.ToInt(oname, 0));
            }
        }
        /// <summary>
        /// Count-type report metrics are cast to long? and formatted by DisplayHelper.Long, so the
        /// cell must hold a boxed long or null.
        /// </summary>
        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Display]); }
        }
        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Click]); }
        }
        /// <summary>
        /// Money-type metrics such as cost and CPC are cast to double? and formatted by
        /// DisplayHelper.Double.
        /// </summary>
        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Cost]); }
        }
        /// <summary>
        /// Rate-type metrics (CTR, and below ITR, WSR and CAR) go through
        /// DisplayHelper.DoublePercent instead of Double.
        /// </summary>
        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CTR]); }
        }
        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CPC]); }
        }
        public string conv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Conv]); }
        }
        public string convcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ConvCost]); }
        }
        public string dialogue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Dialogue]); }
        }
        public string dialoguecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DialogueCost]); }
        }
        public string guest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Guest]); }
        }
        public string guestcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.GuestCost]); }
        }
        public string fleave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Fleave]); }
        }
        public string fleavecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.FleaveCost]); }
        }
        public string itr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.ITR]); }
        }
        public string wsr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.WSR]); }
        }
        public string car
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CAR]); }
        }
        /// <summary>
        /// Shows the deep-conversion count only when platid is 0; any other platid shows "--"
        /// without reading the cell. The matching cost property below is not gated this way.
        /// </summary>
        public string deepconv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DeepConv]) : "--"; }
        }
        /// <summary>
        /// Cost properties such as this one are formatted whatever the platid, so a cost can appear
        /// while the matching count shows "--".
        /// </summary>
        public string deepconvcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DeepConvCost]); }
        }
        /// <summary>
        /// Gated on platid 0 like the other conversion counts.
        /// </summary>
        public string invalidconv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.InvalidConv]) : "--"; }
        }
        /// <summary>
        /// The kfconv counts 1 to 6 are gated on platid 0; their cost properties fall back to the
        /// general cost instead.
        /// </summary>
        public string kfconv1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv1]) : "--"; }
        }
        /// <summary>
        /// Formats the KF conversion 1 cost; when the formatted text is exactly "--", the row's
        /// overall cost string is returned in its place.
        /// </summary>
        public string kfconv1cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var fromatcost = DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv1Cost]);
                // For example, when DisplayHelper yields "--" for this cell but the cost cell
                // formats as a number, the column shows that overall cost.
                if (fromatcost.Equals("--"))
                    return cost;
                return fromatcost;
            }
        }
        public string kfconv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv2]) : "--"; }
        }
        /// <summary>
        /// Same fallback to cost as kfconv1cost, for KF conversion 2.
        /// </summary>
        public string kfconv2cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var fromatcost = DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv2Cost]);
                if (fromatcost.Equals("--"))
                    return cost;
                return fromatcost;
            }
        }
        public string kfconv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv3]) : "--"; }
        }
        /// <summary>
        /// Same fallback to cost as kfconv1cost, for KF conversion 3.
        /// </summary>
        public string kfconv3cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var fromatcost = DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv3Cost]);
                if (fromatcost.Equals("--"))
                    return cost;
                return fromatcost;
            }
        }
        public string kfconv4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv4]) : "--"; }
        }
        /// <summary>
        /// Same fallback to cost as kfconv1cost, for KF conversion 4.
        /// </summary>
        public string kfconv4cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var fromatcost = DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv4Cost]);
                if (fromatcost.Equals("--"))
                    return cost;
                return fromatcost;
            }
        }
        public string kfconv5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv5]) : "--"; }
        }
        /// <summary>
        /// Same fallback to cost as kfconv1cost, for KF conversion 5.
        /// </summary>
        public string kfconv5cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var fromatcost = DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv5Cost]);
                if (fromatcost.Equals("--"))
                    return cost;
                return fromatcost;
            }
        }
        public string kfconv6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv6]) : "--"; }
        }
        /// <summary>
        /// Same fallback to cost as kfconv1cost, for KF conversion 6.
        /// </summary>
        public string kfconv6cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var fromatcost = DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv6Cost]);
                if (fromatcost.Equals("--"))
                    return cost;
                return fromatcost;
            }
        }
        /// <summary>
        /// The WeChat-related counts from here on (click, button click, copy, open, scan) are shown
        /// only when platid is 0.
        /// </summary>
        public string clickwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.ClickWx]) : "--"; }
        }
        /// <summary>
        /// Paired cost, formatted without the platid check.
        /// </summary>
        public string clickwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ClickWxCost]); }
        }
        public string clickbtnwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.ClickBtnWx]) : "--"; }
        }
        public string clickbtnwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ClickBtnWxCost]); }
        }
        public string copywx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.CopyWx]) : "--"; }
        }
        public string copywxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CopyWxCost]); }
        }
        public string openwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OpenWx]) : "--"; }
        }
        public string openwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.OpenWxCost]); }
        }
        public string scanwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.ScanWx]) : "--"; }
        }
        public string scanwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ScanWxCost]); }
        }
        /// <summary>
        /// The remaining action counts (submit, phone, download, register, login and so on) follow
        /// the same rule: a number only for platid 0, otherwise "--".
        /// </summary>
        public string submit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Submit]) : "--"; }
        }
        public string submitcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SubmitCost]); }
        }
        public string phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Phone]) : "--"; }
        }
        /// <summary>
        /// Paired phone cost, formatted whatever the platid.
        /// </summary>
        public string phonecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PhoneCost]); }
        }
        public string download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Download]) : "--"; }
        }
        public string downloadcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DownloadCost]); }
        }
        public string register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Register]) : "--"; }
        }
        public string registercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.RegisterCost]); }
        }
        public string login
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Login]) : "--"; }
        }
        public string logincost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.LoginCost]); }
        }
        public string dialoguezx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DialogueZx]) : "--"; }
        }
        public string dialoguezxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DialogueZxCost]); }
        }
        /// <summary>
        /// Cart count gated on platid 0; its cost below is not gated.
        /// </summary>
        public string cart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Cart]) : "--"; }
        }
        public string cartcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CartCost]); }
        }
        /// <summary>
        /// Reads the Order column; the property name differs from the column name.
        /// </summary>
        public string forder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Order]) : "--"; }
        }
        /// <summary>
        /// Order cost, formatted without the platid check.
        /// </summary>
        public string ordercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.OrderCost]); }
        }
        public string payment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Payment]) : "--"; }
        }
        public string paymentcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PaymentCost]); }
        }
        public string signup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Signup]) : "--"; }
        }
        public string signupcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SignupCost]); }
        }
        public string activity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Activity]) : "--"; }
        }
        public string activitycost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ActivityCost]); }
        }
        /// <summary>
        /// The tconv counts 1 to 3 are gated on platid 0, while their costs are formatted
        /// unconditionally.
        /// </summary>
        public string tconv1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.TConv1]) : "--"; }
        }
        public string tconv1cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.TConv1Cost]); }
        }
        public string tconv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.TConv2]) : "--"; }
        }
        public string tconv2cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.TConv2Cost]); }
        }
        public string tconv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.TConv3]) : "--"; }
        }
        public string tconv3cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.TConv3Cost]); }
        }
        /// <summary>
        /// OCPC detail properties are not gated on platid. Each casts its cell to string and
        /// returns "--" when that text equals "--"; otherwise the same cell is cast to long? and
        /// formatted. The cell is read twice per call.
        /// </summary>
        public string ocpcconversionsdetail1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail1] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail1]) : "--"; }
        }
        /// <summary>
        /// Cost variant of the OCPC detail pattern: the "--" check comes first, then formatting
        /// through DisplayHelper.Double.
        /// </summary>
        public string ocpcconversionsdetail19cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail19Cost] != "--" ? DisplayHelper.Double((double?)this[IdeaReportConvertStatis.OcpcConversionsDetail19Cost]) : "--"; }
        }
        /// <summary>
        /// Same "--" check and Double formatting, applied to detail 17's cost cell.
        /// </summary>
        public string ocpcconversionsdetail17cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail17Cost] != "--" ? DisplayHelper.Double((double?)this[IdeaReportConvertStatis.OcpcConversionsDetail17Cost]) : "--"; }
        }
        /// <summary>
        /// Same "--" check and Double formatting, applied to detail 3's cost cell.
        /// </summary>
        public string ocpcconversionsdetail3cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail3Cost] != "--" ? DisplayHelper.Double((double?)this[IdeaReportConvertStatis.OcpcConversionsDetail3Cost]) : "--"; }
        }
        /// <summary>
        /// Count variant of the OCPC detail pattern, formatted as long when the cell text is not
        /// "--".
        /// </summary>
        public string ocpcconversionsdetail19
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail19] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail19]) : "--"; }
        }
        public string ocpcconversionsdetail17
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail17] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail17]) : "--"; }
        }
        public string ocpcconversionsdetail18
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail18] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail18]) : "--"; }
        }
        public string ocpcconversionsdetail43
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail43] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail43]) : "--"; }
        }
        public string ocpcconversionsdetail51
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail51] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail51]) : "--"; }
        }
        public string ocpcconversionsdetail5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail5] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail5]) : "--"; }
        }
        public string ocpcconversionsdetail16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail16] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail16]) : "--"; }
        }
        /// <summary>
        /// Same count pattern as detail 1, for detail 3.
        /// </summary>
        public string ocpcconversionsdetail3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail3] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail3]) : "--"; }
        }
        public string ocpcconversionsdetail2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail2] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail2]) : "--"; }
        }
        public string ocpcconversionsdetail30
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail30] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail30]) : "--"; }
        }
        public string ocpcconversionsdetail35
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail35] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail35]) : "--"; }
        }
        public string ocpcconversionsdetail32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail32] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail32]) : "--"; }
        }
        public string ocpcconversionsdetail7
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail7] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail7]) : "--"; }
        }
        public string ocpcconversionsdetail10
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail10] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail10]) : "--"; }
        }
        public string ocpcconversionsdetail20
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail20] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail20]) : "--"; }
        }
        public string ocpcconversionsdetail6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail6] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail6]) : "--"; }
        }
        public string ocpcconversionsdetail50
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail50] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail50]) : "--"; }
        }
        public string ocpcconversionsdetail41
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail41] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail41]) : "--"; }
        }
        public string ocpcconversionsdetail42
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail42] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail42]) : "--"; }
        }
        public string ocpcconversionsdetail8
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail8] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail8]) : "--"; }
        }
        public string ocpcconversionsdetail31
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail31] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail31]) : "--"; }
        }
        public string ocpcconversionsdetail33
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail33] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail33]) : "--"; }
        }
        public string ocpcconversionsdetail12
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail12] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail12]) : "--"; }
        }
        public string ocpcconversionsdetail34
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail34] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail34]) : "--"; }
        }
        public string ocpcconversionsdetail36
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail36] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail36]) : "--"; }
        }
        public string ocpcconversionsdetail40
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail40] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail40]) : "--"; }
        }
        public string ocpcconversionsdetail15
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail15] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail15]) : "--"; }
        }
        public string ocpcconversionsdetail9
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail9] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail9]) : "--"; }
        }
        public string ocpcconversionsdetail14
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail14] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail14]) : "--"; }
        }
        public string ocpcconversionsdetail27
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail27] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail27]) : "--"; }
        }
        /// <summary>
        /// The landing-page detail 99 column uses the same "--" check and long formatting as the
        /// numbered OCPC details.
        /// </summary>
        public string ocpclandingpageconversionsdetail99
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcLandingPageConversionsDetail99] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcLandingPageConversionsDetail99]) : "--"; }
        }
        public string ocpcconversionsdetail4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail4] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail4]) : "--"; }
        }
        public string ocpcconversionsdetail25
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail25] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail25]) : "--"; }
        }
        public string ocpcconversionsdetail26
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail26] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail26]) : "--"; }
        }
        public string ocpcconversionsdetail52
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail52] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail52]) : "--"; }
        }
        public string ocpcconversionsdetail28
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail28] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail28]) : "--"; }
        }
        public string ocpcconversionsdetail49
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail49] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail49]) : "--"; }
        }
        /// <summary>
        /// The app detail 99 column follows the same pattern as the landing-page detail 99 column.
        /// </summary>
        public string ocpcappconversionsdetail99
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcAppConversionsDetail99] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcAppConversionsDetail99]) : "--"; }
        }
        public string ocpcconversionsdetail57
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail57] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail57]) : "--"; }
        }
        public string ocpcconversionsdetail61
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail61] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail61]) : "--"; }
        }
        public string ocpcconversionsdetail67
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail67] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail67]) : "--"; }
        }
        public string ocpcconversionsdetail68
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail68] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail68]) : "--"; }
        }
        public string ocpcconversionsdetail78
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail78] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail78]) : "--"; }
        }
        /// <summary>
        /// Last OCPC detail column; it follows the same "--" check before formatting as long.
        /// </summary>
        public string ocpcconversionsdetail46
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)this[IdeaReportConvertStatis.OcpcConversionsDetail46] != "--" ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OcpcConversionsDetail46]) : "--"; }
        }

        /// <summary>
        /// Converts a value to double with 0.0 as the fallback and formats it as a percentage
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatDouble(object value)
        {
            // The "#,##0.##" pattern adds group separators and at most two decimals before the "%"
            // is appended, for example 1234.567 becomes "1,234.57%" and an unconvertible value
            // becomes "0%".
            return MyConvert.ToDouble(value, 0.0).ToString("#,##0.##") + "%";
        }
    }
}
