/*
 * Builds database column values for one FengwuwindowsType record. BuildGuidesParameters produces a
 * guides row of up to six titled groups, each with ten text/url link pairs. BuildLinksParameters
 * produces a links row of ten title/url/text links. Both fill an out listParameters with the
 * campaign, group and record ids keyed by FengwuList columns, and return a separate set keyed by
 * FengwuGuides_Mobile or FengwuLinks_Mobile columns. Both write in the same sequence: the repeat
 * tag and ids, then the per-slot columns through AddGuideLink or AddLinkColumns into one
 * parameters instance by ref, then status, opt status, a zero tag and a fixed AdType. When the
 * source collection is null, the returned set stays empty but listParameters is still filled.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.SEM.Qh360;

namespace Prilarix.BllSEM
{
    /// <summary>
    /// 数据同步方法
    /// </summary>
    public partial class DataMethods
    {
        /// <summary>
        /// The JIT is told never to inline this builder, so it always runs as its own call frame.
        /// It turns one record into two sets: listParameters keyed by FengwuList columns, and the
        /// returned guides set keyed by FengwuGuides_Mobile columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters BuildGuidesParameters(FengwuwindowsType o, out ParameterArray listParameters)
        {

            // listParameters is assigned first, so the caller receives the three id columns even
            // when o.guides is null and the returned set is empty.
            listParameters = new ParameterArray();
            ParameterArray parameters = new ParameterArray();
            // PlanId goes into the CampaignId column, both here and in the guides set further
            // down.
            listParameters.Add(ReportTables.FengwuList.CampaignId, o.PlanId);
            listParameters.Add(ReportTables.FengwuList.GroupId, o.GroupId);
            listParameters.Add(ReportTables.FengwuList.Id, o.Id);
            // A null guides collection skips every guides column, including status and AdType, so
            // the method returns an empty ParameterArray for such records.
            if (o.guides != null)
            {
                // The repeat tag is built from a fixed one-element array, so its input does not
                // vary with o.
                parameters.Add(ReportTables.FengwuGuides_Mobile.repeat, MyMD5.GetRepeatTag(new string[1] { "" }));
                parameters.Add(ReportTables.FengwuGuides_Mobile.Id, o.Id);
                parameters.Add(ReportTables.FengwuGuides_Mobile.DeviceType, o.device_type);
                #region 1
                string title1, title2, title3, title4, title5, title6;
                // Only a non-null guides collection reaches this line. An empty one skips all
                // title and link columns, but the id, status and AdType columns below are still
                // added. Count() is the LINQ extension, and guides must also support indexing by
                // position.
                if ((o.guides != null) && (o.guides.Count() > 0))
                {
                    #region 第1组

                    // The first group's title is read unconditionally because Count() > 0 was just
                    // checked. Replace removes every occurrence of the fixed Chinese marker text
                    // from the key, and a null key would throw NullReferenceException here.
                    title1 = o.guides[0].key.Replace("部门个性化限制", "");
                    // Each group adds its title column before its ten link columns, and groups 2
                    // to 6 repeat that sequence.
                    parameters.Add(ReportTables.FengwuGuides_Mobile.Guides1title, title1);
                    // Each call passes the guide index (0 here), the link index within that guide
                    // (0 to 9) and that slot's text and url column keys, and appends to the same
                    // parameters instance through ref. Six guides times ten links gives sixty
                    // text/url column pairs in all.
                    AddGuideLink(o, 0, 0, ReportTables.FengwuGuides_Mobile.Guides1link1text, ReportTables.FengwuGuides_Mobile.Guides1link1url, ref parameters);
                    AddGuideLink(o, 0, 1, ReportTables.FengwuGuides_Mobile.Guides1link2text, ReportTables.FengwuGuides_Mobile.Guides1link2url, ref parameters);
                    AddGuideLink(o, 0, 2, ReportTables.FengwuGuides_Mobile.Guides1link3text, ReportTables.FengwuGuides_Mobile.Guides1link3url, ref parameters);
                    AddGuideLink(o, 0, 3, ReportTables.FengwuGuides_Mobile.Guides1link4text, ReportTables.FengwuGuides_Mobile.Guides1link4url, ref parameters);
                    AddGuideLink(o, 0, 4, ReportTables.FengwuGuides_Mobile.Guides1link5text, ReportTables.FengwuGuides_Mobile.Guides1link5url, ref parameters);
                    AddGuideLink(o, 0, 5, ReportTables.FengwuGuides_Mobile.Guides1link6text, ReportTables.FengwuGuides_Mobile.Guides1link6url, ref parameters);
                    AddGuideLink(o, 0, 6, ReportTables.FengwuGuides_Mobile.Guides1link7text, ReportTables.FengwuGuides_Mobile.Guides1link7url, ref parameters);
                    AddGuideLink(o, 0, 7, ReportTables.FengwuGuides_Mobile.Guides1link8text, ReportTables.FengwuGuides_Mobile.Guides1link8url, ref parameters);
                    AddGuideLink(o, 0, 8, ReportTables.FengwuGuides_Mobile.Guides1link9text, ReportTables.FengwuGuides_Mobile.Guides1link9url, ref parameters);
                    AddGuideLink(o, 0, 9, ReportTables.FengwuGuides_Mobile.Guides1link10text, ReportTables.FengwuGuides_Mobile.Guides1link10url, ref parameters);

                    #endregion

                    #region 2
                    // Titles 2 to 6 default to an empty string, so their column is written even
                    // when the record has fewer guides. Example: with three guides, title1 to
                    // title3 come from guides[0..2].key and title4 to title6 are "".
                    title2 = "";
                    // The Count() > 1 guard keeps guides[1] from being read when only one guide
                    // exists. Each later group uses the next threshold: 2, 3, 4 and then 5.
                    if (o.guides.Count() > 1)
                    {
                        title2 = o.guides[1].key.Replace("部门个性化限制", "");
                    }
                    parameters.Add(ReportTables.FengwuGuides_Mobile.Guides2title, title2);
                    // The link calls for group 2 run whether or not guides[1] exists, with guide
                    // index 1 passed through unchanged.
                    AddGuideLink(o, 1, 0, ReportTables.FengwuGuides_Mobile.Guides2link1text, ReportTables.FengwuGuides_Mobile.Guides2link1url, ref parameters);
                    AddGuideLink(o, 1, 1, ReportTables.FengwuGuides_Mobile.Guides2link2text, ReportTables.FengwuGuides_Mobile.Guides2link2url, ref parameters);
                    AddGuideLink(o, 1, 2, ReportTables.FengwuGuides_Mobile.Guides2link3text, ReportTables.FengwuGuides_Mobile.Guides2link3url, ref parameters);
                    AddGuideLink(o, 1, 3, ReportTables.FengwuGuides_Mobile.Guides2link4text, ReportTables.FengwuGuides_Mobile.Guides2link4url, ref parameters);
                    AddGuideLink(o, 1, 4, ReportTables.FengwuGuides_Mobile.Guides2link5text, ReportTables.FengwuGuides_Mobile.Guides2link5url, ref parameters);
                    AddGuideLink(o, 1, 5, ReportTables.FengwuGuides_Mobile.Guides2link6text, ReportTables.FengwuGuides_Mobile.Guides2link6url, ref parameters);
                    AddGuideLink(o, 1, 6, ReportTables.FengwuGuides_Mobile.Guides2link7text, ReportTables.FengwuGuides_Mobile.Guides2link7url, ref parameters);
                    AddGuideLink(o, 1, 7, ReportTables.FengwuGuides_Mobile.Guides2link8text, ReportTables.FengwuGuides_Mobile.Guides2link8url, ref parameters);
                    AddGuideLink(o, 1, 8, ReportTables.FengwuGuides_Mobile.Guides2link9text, ReportTables.FengwuGuides_Mobile.Guides2link9url, ref parameters);
                    AddGuideLink(o, 1, 9, ReportTables.FengwuGuides_Mobile.Guides2link10text, ReportTables.FengwuGuides_Mobile.Guides2link10url, ref parameters);
                    #endregion

                    #region 3
                    title3 = "";
                    if (o.guides.Count() > 2)
                    {
                        title3 = o.guides[2].key.Replace("部门个性化限制", "");
                    }
                    parameters.Add(ReportTables.FengwuGuides_Mobile.Guides3title, title3);
                    AddGuideLink(o, 2, 0, ReportTables.FengwuGuides_Mobile.Guides3link1text, ReportTables.FengwuGuides_Mobile.Guides3link1url, ref parameters);
                    AddGuideLink(o, 2, 1, ReportTables.FengwuGuides_Mobile.Guides3link2text, ReportTables.FengwuGuides_Mobile.Guides3link2url, ref parameters);
                    AddGuideLink(o, 2, 2, ReportTables.FengwuGuides_Mobile.Guides3link3text, ReportTables.FengwuGuides_Mobile.Guides3link3url, ref parameters);
                    AddGuideLink(o, 2, 3, ReportTables.FengwuGuides_Mobile.Guides3link4text, ReportTables.FengwuGuides_Mobile.Guides3link4url, ref parameters);
                    AddGuideLink(o, 2, 4, ReportTables.FengwuGuides_Mobile.Guides3link5text, ReportTables.FengwuGuides_Mobile.Guides3link5url, ref parameters);
                    AddGuideLink(o, 2, 5, ReportTables.FengwuGuides_Mobile.Guides3link6text, ReportTables.FengwuGuides_Mobile.Guides3link6url, ref parameters);
                    AddGuideLink(o, 2, 6, ReportTables.FengwuGuides_Mobile.Guides3link7text, ReportTables.FengwuGuides_Mobile.Guides3link7url, ref parameters);
                    AddGuideLink(o, 2, 7, ReportTables.FengwuGuides_Mobile.Guides3link8text, ReportTables.FengwuGuides_Mobile.Guides3link8url, ref parameters);
                    AddGuideLink(o, 2, 8, ReportTables.FengwuGuides_Mobile.Guides3link9text, ReportTables.FengwuGuides_Mobile.Guides3link9url, ref parameters);
                    AddGuideLink(o, 2, 9, ReportTables.FengwuGuides_Mobile.Guides3link10text, ReportTables.FengwuGuides_Mobile.Guides3link10url, ref parameters);
                    #endregion

                    #region 4
                    title4 = "";
                    if (o.guides.Count() > 3)
                    {
                        title4 = o.guides[3].key.Replace("部门个性化限制", "");
                    }
                    parameters.Add(ReportTables.FengwuGuides_Mobile.Guides4title, title4);
                    AddGuideLink(o, 3, 0, ReportTables.FengwuGuides_Mobile.Guides4link1text, ReportTables.FengwuGuides_Mobile.Guides4link1url, ref parameters);
                    AddGuideLink(o, 3, 1, ReportTables.FengwuGuides_Mobile.Guides4link2text, ReportTables.FengwuGuides_Mobile.Guides4link2url, ref parameters);
                    AddGuideLink(o, 3, 2, ReportTables.FengwuGuides_Mobile.Guides4link3text, ReportTables.FengwuGuides_Mobile.Guides4link3url, ref parameters);
                    AddGuideLink(o, 3, 3, ReportTables.FengwuGuides_Mobile.Guides4link4text, ReportTables.FengwuGuides_Mobile.Guides4link4url, ref parameters);
                    AddGuideLink(o, 3, 4, ReportTables.FengwuGuides_Mobile.Guides4link5text, ReportTables.FengwuGuides_Mobile.Guides4link5url, ref parameters);
                    AddGuideLink(o, 3, 5, ReportTables.FengwuGuides_Mobile.Guides4link6text, ReportTables.FengwuGuides_Mobile.Guides4link6url, ref parameters);
                    AddGuideLink(o, 3, 6, ReportTables.FengwuGuides_Mobile.Guides4link7text, ReportTables.FengwuGuides_Mobile.Guides4link7url, ref parameters);
                    AddGuideLink(o, 3, 7, ReportTables.FengwuGuides_Mobile.Guides4link8text, ReportTables.FengwuGuides_Mobile.Guides4link8url, ref parameters);
                    AddGuideLink(o, 3, 8, ReportTables.FengwuGuides_Mobile.Guides4link9text, ReportTables.FengwuGuides_Mobile.Guides4link9url, ref parameters);
                    AddGuideLink(o, 3, 9, ReportTables.FengwuGuides_Mobile.Guides4link10text, ReportTables.FengwuGuides_Mobile.Guides4link10url, ref parameters);
                    #endregion

                    #region 5
                    title5 = "";
                    if (o.guides.Count() > 4)
                    {
                        title5 = o.guides[4].key.Replace("部门个性化限制", "");
                    }
                    parameters.Add(ReportTables.FengwuGuides_Mobile.Guides5title, title5);
                    AddGuideLink(o, 4, 0, ReportTables.FengwuGuides_Mobile.Guides5link1text, ReportTables.FengwuGuides_Mobile.Guides5link1url, ref parameters);
                    AddGuideLink(o, 4, 1, ReportTables.FengwuGuides_Mobile.Guides5link2text, ReportTables.FengwuGuides_Mobile.Guides5link2url, ref parameters);
                    AddGuideLink(o, 4, 2, ReportTables.FengwuGuides_Mobile.Guides5link3text, ReportTables.FengwuGuides_Mobile.Guides5link3url, ref parameters);
                    AddGuideLink(o, 4, 3, ReportTables.FengwuGuides_Mobile.Guides5link4text, ReportTables.FengwuGuides_Mobile.Guides5link4url, ref parameters);
                    AddGuideLink(o, 4, 4, ReportTables.FengwuGuides_Mobile.Guides5link5text, ReportTables.FengwuGuides_Mobile.Guides5link5url, ref parameters);
                    AddGuideLink(o, 4, 5, ReportTables.FengwuGuides_Mobile.Guides5link6text, ReportTables.FengwuGuides_Mobile.Guides5link6url, ref parameters);
                    AddGuideLink(o, 4, 6, ReportTables.FengwuGuides_Mobile.Guides5link7text, ReportTables.FengwuGuides_Mobile.Guides5link7url, ref parameters);
                    AddGuideLink(o, 4, 7, ReportTables.FengwuGuides_Mobile.Guides5link8text, ReportTables.FengwuGuides_Mobile.Guides5link8url, ref parameters);
                    AddGuideLink(o, 4, 8, ReportTables.FengwuGuides_Mobile.Guides5link9text, ReportTables.FengwuGuides_Mobile.Guides5link9url, ref parameters);
                    AddGuideLink(o, 4, 9, ReportTables.FengwuGuides_Mobile.Guides5link10text, ReportTables.FengwuGuides_Mobile.Guides5link10url, ref parameters);
                    #endregion

                    #region 6
                    // Group 6 is the last one mapped. A seventh or later guide gets no columns
                    // from this method.
                    title6 = "";
                    if (o.guides.Count() > 5)
                    {
                        title6 = o.guides[5].key.Replace("部门个性化限制", "");
                    }
                    parameters.Add(ReportTables.FengwuGuides_Mobile.Guides6title, title6);
                    AddGuideLink(o, 5, 0, ReportTables.FengwuGuides_Mobile.Guides6link1text, ReportTables.FengwuGuides_Mobile.Guides6link1url, ref parameters);
                    AddGuideLink(o, 5, 1, ReportTables.FengwuGuides_Mobile.Guides6link2text, ReportTables.FengwuGuides_Mobile.Guides6link2url, ref parameters);
                    AddGuideLink(o, 5, 2, ReportTables.FengwuGuides_Mobile.Guides6link3text, ReportTables.FengwuGuides_Mobile.Guides6link3url, ref parameters);
                    AddGuideLink(o, 5, 3, ReportTables.FengwuGuides_Mobile.Guides6link4text, ReportTables.FengwuGuides_Mobile.Guides6link4url, ref parameters);
                    AddGuideLink(o, 5, 4, ReportTables.FengwuGuides_Mobile.Guides6link5text, ReportTables.FengwuGuides_Mobile.Guides6link5url, ref parameters);
                    AddGuideLink(o, 5, 5, ReportTables.FengwuGuides_Mobile.Guides6link6text, ReportTables.FengwuGuides_Mobile.Guides6link6url, ref parameters);
                    AddGuideLink(o, 5, 6, ReportTables.FengwuGuides_Mobile.Guides6link7text, ReportTables.FengwuGuides_Mobile.Guides6link7url, ref parameters);
                    AddGuideLink(o, 5, 7, ReportTables.FengwuGuides_Mobile.Guides6link8text, ReportTables.FengwuGuides_Mobile.Guides6link8url, ref parameters);
                    AddGuideLink(o, 5, 8, ReportTables.FengwuGuides_Mobile.Guides6link9text, ReportTables.FengwuGuides_Mobile.Guides6link9url, ref parameters);
                    AddGuideLink(o, 5, 9, ReportTables.FengwuGuides_Mobile.Guides6link10text, ReportTables.FengwuGuides_Mobile.Guides6link10url, ref parameters);
                    #endregion
                }
                #endregion

                // GroupId and CampaignId are added once, after all guide columns. They are skipped
                // along with everything else when guides is null.
                parameters.Add(ReportTables.FengwuGuides_Mobile.GroupId, o.GroupId);
                parameters.Add(ReportTables.FengwuGuides_Mobile.CampaignId, o.PlanId);
                string status = string.Empty;
                // ad_status passes through unchanged when it is one of four known values. Any
                // other value, including null (a null string in a switch falls to default), is
                // stored as "Effective". Matching is exact and case-sensitive. Example: "Paused"
                // becomes "Effective", "deleted" also becomes "Effective", and "NoBudget" stays
                // "NoBudget".
                switch (o.ad_status)
                {
                    case "Deleted":
                        status = "Deleted";
                        break;
                    case "Suspend":
                        status = "Suspend";
                        break;
                    case "NoBudget":
                        status = "NoBudget";
                        break;
                    case "BudgetSuspend":
                        status = "BudgetSuspend";
                        break;
                    default:
                        status = "Effective";
                        break;
                }
                parameters.Add(ReportTables.FengwuGuides_Mobile.Status, status);
                // OptStatus reads o.status, a separate field from ad_status. It is 1 when status
                // is exactly "Deleted" or "Suspend" (== on strings is ordinal and case-sensitive)
                // and 0 otherwise, null included. Example: ad_status "NoBudget" with status
                // "Enabled" gives Status "NoBudget" and OptStatus 0.
                int optStatus = 0;
                if (o.status == "Deleted" || o.status == "Suspend")
                    optStatus = 1;
                parameters.Add(ReportTables.FengwuGuides_Mobile.OptStatus, optStatus);
                // tag is always 0 for rows built here. AdType "program" marks this as a guides
                // row, as against "linkPostback" in BuildLinksParameters.
                parameters.Add(ReportTables.FengwuGuides_Mobile.tag, 0);
                parameters.Add(ReportTables.FengwuGuides_Mobile.AdType, "program");

            }
            // The ParameterArray is returned as Parameters, and it holds no columns at all when
            // guides is null.
            return parameters;
        }
        /// <summary>
        /// Follows the same contract as BuildGuidesParameters but for o.links. listParameters
        /// always gets the three FengwuList id columns, and the returned set gets
        /// FengwuLinks_Mobile columns only when links is non-null. NoInlining again keeps the JIT
        /// from inlining the method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildLinksParameters(FengwuwindowsType o, out ParameterArray listParameters)
        {

            // The out parameter is filled before any branch, so it holds the id columns on every
            // path, including links == null.
            listParameters = new ParameterArray();
            listParameters.Add(ReportTables.FengwuList.CampaignId, o.PlanId);
            listParameters.Add(ReportTables.FengwuList.GroupId, o.GroupId);
            listParameters.Add(ReportTables.FengwuList.Id, o.Id);
            ParameterArray parameters = new ParameterArray();
            // Only a null check guards this block, with no Count() test. An empty links collection
            // still produces the repeat, id, status and AdType columns, and the ten AddLinkColumns
            // calls still run.
            if (o.links != null)
            {
                parameters.Add(ReportTables.FengwuLinks_Mobile.repeat,
                    MyMD5.GetRepeatTag(new string[1] { "" }));
                parameters.Add(ReportTables.FengwuLinks_Mobile.Id, o.Id);
                // GroupId and CampaignId are written before the per-link columns here, whereas the
                // guides builder writes them after its guide columns.
                parameters.Add(ReportTables.FengwuLinks_Mobile.GroupId, o.GroupId);
                parameters.Add(ReportTables.FengwuLinks_Mobile.CampaignId, o.PlanId);
                parameters.Add(ReportTables.FengwuLinks_Mobile.DeviceType, o.device_type);
                // Each call gets the zero-based link index and that slot's title, url and text
                // column keys, and writes into the shared parameters by ref. Indexes 0 to 9 map to
                // Link1 to Link10, so at most ten links get columns and any further ones are not
                // written here.
                AddLinkColumns(o, 0, ReportTables.FengwuLinks_Mobile.Link1Title, ReportTables.FengwuLinks_Mobile.Link1Url, ReportTables.FengwuLinks_Mobile.Link1Text, ref parameters);
                AddLinkColumns(o, 1, ReportTables.FengwuLinks_Mobile.Link2Title, ReportTables.FengwuLinks_Mobile.Link2Url, ReportTables.FengwuLinks_Mobile.Link2Text, ref parameters);
                AddLinkColumns(o, 2, ReportTables.FengwuLinks_Mobile.Link3Title, ReportTables.FengwuLinks_Mobile.Link3Url, ReportTables.FengwuLinks_Mobile.Link3Text, ref parameters);
                AddLinkColumns(o, 3, ReportTables.FengwuLinks_Mobile.Link4Title, ReportTables.FengwuLinks_Mobile.Link4Url, ReportTables.FengwuLinks_Mobile.Link4Text, ref parameters);
                AddLinkColumns(o, 4, ReportTables.FengwuLinks_Mobile.Link5Title, ReportTables.FengwuLinks_Mobile.Link5Url, ReportTables.FengwuLinks_Mobile.Link5Text, ref parameters);
                AddLinkColumns(o, 5, ReportTables.FengwuLinks_Mobile.Link6Title, ReportTables.FengwuLinks_Mobile.Link6Url, ReportTables.FengwuLinks_Mobile.Link6Text, ref parameters);
                AddLinkColumns(o, 6, ReportTables.FengwuLinks_Mobile.Link7Title, ReportTables.FengwuLinks_Mobile.Link7Url, ReportTables.FengwuLinks_Mobile.Link7Text, ref parameters);
                AddLinkColumns(o, 7, ReportTables.FengwuLinks_Mobile.Link8Title, ReportTables.FengwuLinks_Mobile.Link8Url, ReportTables.FengwuLinks_Mobile.Link8Text, ref parameters);
                AddLinkColumns(o, 8, ReportTables.FengwuLinks_Mobile.Link9Title, ReportTables.FengwuLinks_Mobile.Link9Url, ReportTables.FengwuLinks_Mobile.Link9Text, ref parameters);
                AddLinkColumns(o, 9, ReportTables.FengwuLinks_Mobile.Link10Title, ReportTables.FengwuLinks_Mobile.Link10Url, ReportTables.FengwuLinks_Mobile.Link10Text, ref parameters);
                string status = string.Empty;
                // This uses the same mapping as BuildGuidesParameters: the four known ad_status
                // values pass through and anything else becomes "Effective". The two switches are
                // separate copies, so editing one does not change the other.
                switch (o.ad_status)
                {
                    case "Deleted":
                        status = "Deleted";
                        break;
                    case "Suspend":
                        status = "Suspend";
                        break;
                    case "NoBudget":
                        status = "NoBudget";
                        break;
                    case "BudgetSuspend":
                        status = "BudgetSuspend";
                        break;
                    default:
                        status = "Effective";
                        break;
                }
                parameters.Add(ReportTables.FengwuLinks_Mobile.Status, status);
                // OptStatus again comes from o.status, not ad_status: 1 for exactly "Deleted" or
                // "Suspend", and 0 for anything else.
                int optStatus = 0;
                if (o.status == "Deleted" || o.status == "Suspend")
                    optStatus = 1;
                parameters.Add(ReportTables.FengwuLinks_Mobile.OptStatus, optStatus);
                parameters.Add(ReportTables.FengwuLinks_Mobile.tag, 0);
                // AdType "linkPostback" separates these rows from the "program" rows of the guides
                // builder, and tag is fixed at 0 as there.
                parameters.Add(ReportTables.FengwuLinks_Mobile.AdType, "linkPostback");
            }
            // The set comes back empty when links is null, and the caller still gets the ids
            // through listParameters.
            return parameters;
        }
    }
}
