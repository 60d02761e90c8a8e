/*
 * Turns one FengwuwindowsType record into two parameter sets for the report tables. The first is a
 * key set, always filled with the plan, group and own id. The second is a row set, filled only
 * when the record carries list or link content. Both builders follow the same order: key columns,
 * then numbered content slots through AddListColumns or AddLinkColumns, then a status translated
 * through the string table, an OptStatus flag, a zero tag and a fixed ad type string. The key set
 * comes back through the out parameter r and the row set as the return value.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;
using QuaveNor.SEM.Qh360;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// NoInlining keeps this method as its own frame in stack traces and profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildListAdParameters(FengwuwindowsType o, out ParameterArray r)
        {
            // r is assigned before the null check, so the key set is filled even when o.lists is
            // null.
            r = new ParameterArray();
            // PlanId goes into the CampaignId column here and again in the row set below.
            r.Add(ReportTables.FengwuList.CampaignId, (long?)o.PlanId);
            r.Add(ReportTables.FengwuList.GroupId, (long?)o.GroupId);
            r.Add(ReportTables.FengwuList.Id, (long?)o.Id);
            ParameterArray ps = new ParameterArray();
            // With no list content the row set is returned holding no columns at all.
            if (o.lists != null)
            {
                // The repeat tag is hashed from a one-element array holding string table entry 0,
                // and that input does not depend on any field of o.
                ps.Add(ReportTables.FengwuLists.repeat, (long?)MyMD5.GetRepeatTag(new string[1]
                {
                    StringTable.StringTable.qoLuafbbg1(0)
                }));
                ps.Add(ReportTables.FengwuLists.Id, (long?)o.Id);
                ps.Add(ReportTables.FengwuLists.GroupId, (long?)o.GroupId);
                ps.Add(ReportTables.FengwuLists.CampaignId, (long?)o.PlanId);
                // Slots 0 to 5 map in order to the column groups numbered 1 to 6, so index 0 fills
                // Title1, Url1, Name1, Description1 and GoodsDes1. ps is passed by ref, so each
                // call adds to the same set.
                AddListColumns(o, 0, ReportTables.FengwuLists.Title1, ReportTables.FengwuLists.Url1, ReportTables.FengwuLists.Name1, ReportTables.FengwuLists.Description1, ReportTables.FengwuLists.GoodsDes1, ref ps);
                AddListColumns(o, 1, ReportTables.FengwuLists.Title2, ReportTables.FengwuLists.Url2, ReportTables.FengwuLists.Name2, ReportTables.FengwuLists.Description2, ReportTables.FengwuLists.GoodsDes2, ref ps);
                AddListColumns(o, 2, ReportTables.FengwuLists.Title3, ReportTables.FengwuLists.Url3, ReportTables.FengwuLists.Name3, ReportTables.FengwuLists.Description3, ReportTables.FengwuLists.GoodsDes3, ref ps);
                AddListColumns(o, 3, ReportTables.FengwuLists.Title4, ReportTables.FengwuLists.Url4, ReportTables.FengwuLists.Name4, ReportTables.FengwuLists.Description4, ReportTables.FengwuLists.GoodsDes4, ref ps);
                AddListColumns(o, 4, ReportTables.FengwuLists.Title5, ReportTables.FengwuLists.Url5, ReportTables.FengwuLists.Name5, ReportTables.FengwuLists.Description5, ReportTables.FengwuLists.GoodsDes5, ref ps);
                AddListColumns(o, 5, ReportTables.FengwuLists.Title6, ReportTables.FengwuLists.Url6, ReportTables.FengwuLists.Name6, ReportTables.FengwuLists.Description6, ReportTables.FengwuLists.GoodsDes6, ref ps);

                string str1 = string.Empty;
                string adStatus = o.ad_status;
                // ad_status is compared against four string table entries, and each one maps to
                // its own output entry: 6 to 84, 30 to 98, 46 to 106 and 64 to 116. Any other
                // value falls through to entry 128.
                if (adStatus == StringTable.StringTable.qoLuafbbg1(6))
                    str1 = StringTable.StringTable.qoLuafbbg1(84);
                else if (adStatus == StringTable.StringTable.qoLuafbbg1(30))
                    str1 = StringTable.StringTable.qoLuafbbg1(98);
                else if (adStatus == StringTable.StringTable.qoLuafbbg1(46))
                    str1 = StringTable.StringTable.qoLuafbbg1(106);
                else if (adStatus == StringTable.StringTable.qoLuafbbg1(64))
                    str1 = StringTable.StringTable.qoLuafbbg1(116);
                else
                    str1 = StringTable.StringTable.qoLuafbbg1(128);
                ps.Add(ReportTables.FengwuLists.Status, str1);
                // OptStatus defaults to 0 and becomes 1 when o.status equals table entry 98 or 30.
                // For example, a status equal to entry 30 yields 1, and anything else yields 0.
                int? nullable = new int?(0);
                if (o.status == StringTable.StringTable.qoLuafbbg1(98) || o.status == StringTable.StringTable.qoLuafbbg1(30))
                    nullable = new int?(1);
                ps.Add(ReportTables.FengwuLists.OptStatus, nullable);
                // tag is always written as 0, and AdType is the fixed entry 208 for rows from this
                // builder.
                ps.Add(ReportTables.FengwuLists.tag, new int?(0));
                ps.Add(ReportTables.FengwuLists.AdType, StringTable.StringTable.qoLuafbbg1(208));
            }
            // The cast hands back the row set, and the key set reaches the caller only through r.
            return (Parameters)ps;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildLinkAdParameters(FengwuwindowsType o, out ParameterArray r)
        {
            // As in BuildListAdParameters, the key set is built first, whether or not o.links is
            // null.
            r = new ParameterArray();
            r.Add(ReportTables.FengwuList.CampaignId, (long?)o.PlanId);
            r.Add(ReportTables.FengwuList.GroupId, (long?)o.GroupId);
            r.Add(ReportTables.FengwuList.Id, (long?)o.Id);
            ParameterArray ps = new ParameterArray();
            if (o.links != null)
            {
                ps.Add(ReportTables.FengwuLinks.repeat, (long?)MyMD5.GetRepeatTag(new string[1]
                {
                    StringTable.StringTable.qoLuafbbg1(0)
                }));
                ps.Add(ReportTables.FengwuLinks.Id, (long?)o.Id);
                ps.Add(ReportTables.FengwuLinks.GroupId, (long?)o.GroupId);
                ps.Add(ReportTables.FengwuLinks.CampaignId, (long?)o.PlanId);
                // Only link rows carry DeviceType, cast from device_type to a nullable int.
                ps.Add(ReportTables.FengwuLinks.DeviceType, (int?)o.device_type);
                // Ten slots, indices 0 to 9, fill the Link1 to Link10 groups of title, url and
                // text, so index 9 lands in Link10Title, Link10Url and Link10Text.
                AddLinkColumns(o, 0, ReportTables.FengwuLinks.Link1Title, ReportTables.FengwuLinks.Link1Url, ReportTables.FengwuLinks.Link1Text, ref ps);
                AddLinkColumns(o, 1, ReportTables.FengwuLinks.Link2Title, ReportTables.FengwuLinks.Link2Url, ReportTables.FengwuLinks.Link2Text, ref ps);
                AddLinkColumns(o, 2, ReportTables.FengwuLinks.Link3Title, ReportTables.FengwuLinks.Link3Url, ReportTables.FengwuLinks.Link3Text, ref ps);
                AddLinkColumns(o, 3, ReportTables.FengwuLinks.Link4Title, ReportTables.FengwuLinks.Link4Url, ReportTables.FengwuLinks.Link4Text, ref ps);
                AddLinkColumns(o, 4, ReportTables.FengwuLinks.Link5Title, ReportTables.FengwuLinks.Link5Url, ReportTables.FengwuLinks.Link5Text, ref ps);
                AddLinkColumns(o, 5, ReportTables.FengwuLinks.Link6Title, ReportTables.FengwuLinks.Link6Url, ReportTables.FengwuLinks.Link6Text, ref ps);
                AddLinkColumns(o, 6, ReportTables.FengwuLinks.Link7Title, ReportTables.FengwuLinks.Link7Url, ReportTables.FengwuLinks.Link7Text, ref ps);
                AddLinkColumns(o, 7, ReportTables.FengwuLinks.Link8Title, ReportTables.FengwuLinks.Link8Url, ReportTables.FengwuLinks.Link8Text, ref ps);
                AddLinkColumns(o, 8, ReportTables.FengwuLinks.Link9Title, ReportTables.FengwuLinks.Link9Url, ReportTables.FengwuLinks.Link9Text, ref ps);
                AddLinkColumns(o, 9, ReportTables.FengwuLinks.Link10Title, ReportTables.FengwuLinks.Link10Url, ReportTables.FengwuLinks.Link10Text, ref ps);

                string str1 = string.Empty;
                string adStatus = o.ad_status;
                // This is the same status mapping as the list builder, so a change to one copy
                // must be repeated in the other to keep list and link rows consistent.
                if (adStatus == StringTable.StringTable.qoLuafbbg1(6))
                    str1 = StringTable.StringTable.qoLuafbbg1(84);
                else if (adStatus == StringTable.StringTable.qoLuafbbg1(30))
                    str1 = StringTable.StringTable.qoLuafbbg1(98);
                else if (adStatus == StringTable.StringTable.qoLuafbbg1(46))
                    str1 = StringTable.StringTable.qoLuafbbg1(106);
                else if (adStatus == StringTable.StringTable.qoLuafbbg1(64))
                    str1 = StringTable.StringTable.qoLuafbbg1(116);
                else
                    str1 = StringTable.StringTable.qoLuafbbg1(128);
                ps.Add(ReportTables.FengwuLinks.Status, str1);
                // OptStatus here checks the same two table entries, 98 and 30, as the list
                // builder.
                int? nullable = new int?(0);
                if (o.status == StringTable.StringTable.qoLuafbbg1(98) || o.status == StringTable.StringTable.qoLuafbbg1(30))
                    nullable = new int?(1);
                ps.Add(ReportTables.FengwuLinks.OptStatus, nullable);
                ps.Add(ReportTables.FengwuLinks.tag, new int?(0));
                // AdType uses entry 222 here instead of the 208 written for list rows.
                ps.Add(ReportTables.FengwuLinks.AdType, StringTable.StringTable.qoLuafbbg1(222));
            }
            // As with lists, this row set is empty when o.links is null.
            return (Parameters)ps;
        }
    }
}
