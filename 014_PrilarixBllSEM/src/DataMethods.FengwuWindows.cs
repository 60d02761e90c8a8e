/*
 * Turns one FengwuwindowsType record into column/value parameter sets for three ad layouts: a
 * four-slot window, an eight-slot mobile window, and a bar of up to three guide groups with ten
 * links each. Each builder first puts the campaign, group and ad ids into an out list on
 * FengwuList columns. It then fills a value list with a repeat tag, ids, device type, the per-slot
 * fields, a mapped status, an operation flag, a zero tag and the ad type. The per-slot fields come
 * from two helpers that add to the caller's array and write empty strings for any missing slot or
 * link.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.ReportTables;
using QuaveNor.SEM.Qh360;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        #region 360凤舞广告
        /// <summary>
        /// Builds the desktop window set. Unlike the mobile builder, it fills every column even
        /// when the record has no windows, so all four slots may come back as empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildWindowParameters(FengwuwindowsType ftype, out ParameterArray plist)
        {
            // The id list is built apart from the value list and handed back through the out
            // parameter; it holds only the three ids.
            plist = new ParameterArray();
            plist.Add(FengwuList.CampaignId, ftype.PlanId);
            plist.Add(FengwuList.GroupId, ftype.GroupId);
            plist.Add(FengwuList.Id, ftype.Id);

            ParameterArray param = new ParameterArray();
            // The repeat tag is computed from a one-element array holding an empty string, not
            // from any field of the record, so it does not vary with the ad's content.
            param.Add(FengwuWindow.repeat, MyMD5.GetRepeatTag(new string[] { "" }));
            param.Add(FengwuWindow.Id, ftype.Id);
            param.Add(FengwuWindow.GroupId, ftype.GroupId);
            param.Add(FengwuWindow.CampaignId, ftype.PlanId);
            param.Add(FengwuWindow.DeviceType, ftype.device_type);

            // Slots 0 to 3 map to column groups 1 to 4. A record with two windows fills groups 1
            // and 2 and leaves groups 3 and 4 as empty strings, and any window past index 3 is not
            // read here.
            AddWindowSlot(ftype, 0, FengwuWindow.Title1, FengwuWindow.Url1, FengwuWindow.Image1, FengwuWindow.Description1, ref param);
            AddWindowSlot(ftype, 1, FengwuWindow.Title2, FengwuWindow.Url2, FengwuWindow.Image2, FengwuWindow.Description2, ref param);
            AddWindowSlot(ftype, 2, FengwuWindow.Title3, FengwuWindow.Url3, FengwuWindow.Image3, FengwuWindow.Description3, ref param);
            AddWindowSlot(ftype, 3, FengwuWindow.Title4, FengwuWindow.Url4, FengwuWindow.Image4, FengwuWindow.Description4, ref param);

            var status = string.Empty;
            // Maps the raw ad_status text onto the stored status. "delete" and "present" both map
            // to Deleted, and "invalid" maps to NoBalance. "archived" is written as the literal
            // "normal" instead of going through AdStatusTypeConvert. Null or any other text falls
            // to the default and becomes Active.
            switch (ftype.ad_status)
            {
                case "delete":
                    status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.Deleted);
                    break;
                case "archived":
                    status = "normal";
                    break;
                case "invalid":
                    status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.NoBalance);
                    break;
                case "present":
                    status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.Deleted);
                    break;
                default:
                    status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.Active);
                    break;
            }
            param.Add(FengwuWindow.Status, status);

            // The operation flag reads the separate status field, not ad_status. It is 1 only for
            // "normal" or "archived" and 0 for anything else, null included.
            int optStatus = 0;
            if (ftype.status == "normal" || ftype.status == "archived")
                optStatus = 1;
            param.Add(FengwuWindow.OptStatus, optStatus);

            param.Add(FengwuWindow.tag, 0);
            // This is the only line that tells this value set apart from the mobile one by type,
            // apart from the column constants used.
            param.Add(FengwuWindow.AdType, Parameter.AdTypeConvert(Enums.AdType.Window));

            return param;
        }

        /// <summary>
        /// Mobile variant with eight slots on FengwuWindow_Mobile columns. The id list is always
        /// filled, but the value list is left empty when the record has no windows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildMobileWindowParameters(FengwuwindowsType ftype, out ParameterArray plist)
        {
            plist = new ParameterArray();
            plist.Add(FengwuList.CampaignId, ftype.PlanId);
            plist.Add(FengwuList.GroupId, ftype.GroupId);
            plist.Add(FengwuList.Id, ftype.Id);

            ParameterArray param = new ParameterArray();
            // A null or zero-length windows array skips the whole block, so the caller gets an
            // empty value list rather than one full of blank slots.
            if (ftype.windows != null && ftype.windows.Length > 0)
            {
                param.Add(FengwuWindow_Mobile.repeat, MyMD5.GetRepeatTag(new string[] { "" }));
                param.Add(FengwuWindow_Mobile.Id, ftype.Id);
                param.Add(FengwuWindow_Mobile.GroupId, ftype.GroupId);
                param.Add(FengwuWindow_Mobile.CampaignId, ftype.PlanId);
                param.Add(FengwuWindow_Mobile.DeviceType, ftype.device_type);

                // Slot indexes 0 to 7 map to column groups 1 to 8. With three windows, groups 4 to
                // 8 are written as empty strings by AddWindowSlot.
                AddWindowSlot(ftype, 0, FengwuWindow_Mobile.Title1, FengwuWindow_Mobile.Url1, FengwuWindow_Mobile.Image1, FengwuWindow_Mobile.Description1, ref param);
                AddWindowSlot(ftype, 1, FengwuWindow_Mobile.Title2, FengwuWindow_Mobile.Url2, FengwuWindow_Mobile.Image2, FengwuWindow_Mobile.Description2, ref param);
                AddWindowSlot(ftype, 2, FengwuWindow_Mobile.Title3, FengwuWindow_Mobile.Url3, FengwuWindow_Mobile.Image3, FengwuWindow_Mobile.Description3, ref param);
                AddWindowSlot(ftype, 3, FengwuWindow_Mobile.Title4, FengwuWindow_Mobile.Url4, FengwuWindow_Mobile.Image4, FengwuWindow_Mobile.Description4, ref param);
                AddWindowSlot(ftype, 4, FengwuWindow_Mobile.Title5, FengwuWindow_Mobile.Url5, FengwuWindow_Mobile.Image5, FengwuWindow_Mobile.Description5, ref param);
                AddWindowSlot(ftype, 5, FengwuWindow_Mobile.Title6, FengwuWindow_Mobile.Url6, FengwuWindow_Mobile.Image6, FengwuWindow_Mobile.Description6, ref param);
                AddWindowSlot(ftype, 6, FengwuWindow_Mobile.Title7, FengwuWindow_Mobile.Url7, FengwuWindow_Mobile.Image7, FengwuWindow_Mobile.Description7, ref param);
                AddWindowSlot(ftype, 7, FengwuWindow_Mobile.Title8, FengwuWindow_Mobile.Url8, FengwuWindow_Mobile.Image8, FengwuWindow_Mobile.Description8, ref param);

                var status = string.Empty;
                // Uses the same status mapping as the desktop builder; a change to one copy has to
                // be made in all three builders to keep them in step.
                switch (ftype.ad_status)
                {
                    case "delete":
                        status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.Deleted);
                        break;
                    case "archived":
                        status = "normal";
                        break;
                    case "invalid":
                        status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.NoBalance);
                        break;
                    case "present":
                        status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.Deleted);
                        break;
                    default:
                        status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.Active);
                        break;
                }
                param.Add(FengwuWindow_Mobile.Status, status);

                int optStatus = 0;
                if (ftype.status == "normal" || ftype.status == "archived")
                    optStatus = 1;
                param.Add(FengwuWindow_Mobile.OptStatus, optStatus);

                param.Add(FengwuWindow_Mobile.tag, 0);
                // Only the ad type constant differs from the desktop builder here; repeat tag, tag
                // and flag logic are the same.
                param.Add(FengwuWindow_Mobile.AdType, Parameter.AdTypeConvert(Enums.AdType.Window_Mobile));
            }
            return param;
        }

        /// <summary>
        /// Appends four columns for one window slot in the order url, title, image, description. It
        /// always appends all four, so each column is present whether or not the slot exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddWindowSlot(FengwuwindowsType ftype, int idx, Column title, Column url, Column img, Column dece, ref ParameterArray param)
        {
            // Guards against a null array, an index past the end (a three-element array with idx
            // 3), and a null entry inside the array; any of these sends the slot to the
            // empty-string branch.
            if (ftype.windows != null && ftype.windows.Length > idx && ftype.windows[idx] != null)
            {
                param.Add(url, ftype.windows[idx].url);
                param.Add(title, ftype.windows[idx].title);
                // The image column takes the entry's iurl field and the description column takes
                // dece.
                param.Add(img, ftype.windows[idx].iurl);
                param.Add(dece, ftype.windows[idx].dece);
            }
            else
            {
                param.Add(url, "");
                param.Add(title, "");
                param.Add(img, "");
                param.Add(dece, "");
            }
        }
        #endregion

        #region 360悬浮条
        /// <summary>
        /// Builds the guide bar set from ftype.guides. The id list is always filled, but nothing
        /// goes into the value list when guides is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildGuidesParameters2(FengwuwindowsType ftype, out ParameterArray plist)
        {
            plist = new ParameterArray();
            ParameterArray param = new ParameterArray();

            plist.Add(FengwuList.CampaignId, ftype.PlanId);
            plist.Add(FengwuList.GroupId, ftype.GroupId);
            plist.Add(FengwuList.Id, ftype.Id);
            // When guides is non-null but empty, this block still adds repeat tag, id, device
            // type, group, campaign, status, flag, tag and ad type, yet no title or link columns,
            // because the inner count check fails.
            if (ftype.guides != null)
            {
                param.Add(FengwuGuides.repeat, MyMD5.GetRepeatTag(new string[] { "" }));
                param.Add(FengwuGuides.Id, ftype.Id);
                param.Add(FengwuGuides.DeviceType, ftype.device_type);

                string title;
                if (ftype.guides != null && ftype.guides.Count() > 0)
                {
                    // Strips the text "<![CDATA[" from the first group's key to form its title; a
                    // null key would throw here, since Replace is called on it directly.
                    title = ftype.guides[0].key.Replace("<![CDATA[", "");
                    param.Add(FengwuGuides.Guides1title, title);
                    // Links 0 to 9 of group 0 map to link columns 1 to 10; links past index 9 are
                    // not read.
                    AddGuideLink(ftype, 0, 0, FengwuGuides.Guides1link1text, FengwuGuides.Guides1link1url, ref param);
                    AddGuideLink(ftype, 0, 1, FengwuGuides.Guides1link2text, FengwuGuides.Guides1link2url, ref param);
                    AddGuideLink(ftype, 0, 2, FengwuGuides.Guides1link3text, FengwuGuides.Guides1link3url, ref param);
                    AddGuideLink(ftype, 0, 3, FengwuGuides.Guides1link4text, FengwuGuides.Guides1link4url, ref param);
                    AddGuideLink(ftype, 0, 4, FengwuGuides.Guides1link5text, FengwuGuides.Guides1link5url, ref param);
                    AddGuideLink(ftype, 0, 5, FengwuGuides.Guides1link6text, FengwuGuides.Guides1link6url, ref param);
                    AddGuideLink(ftype, 0, 6, FengwuGuides.Guides1link7text, FengwuGuides.Guides1link7url, ref param);
                    AddGuideLink(ftype, 0, 7, FengwuGuides.Guides1link8text, FengwuGuides.Guides1link8url, ref param);
                    AddGuideLink(ftype, 0, 8, FengwuGuides.Guides1link9text, FengwuGuides.Guides1link9url, ref param);
                    AddGuideLink(ftype, 0, 9, FengwuGuides.Guides1link10text, FengwuGuides.Guides1link10url, ref param);

                    // The second and third titles default to empty strings when the array has too
                    // few groups, but their ten link pairs are still written; AddGuideLink turns
                    // them into empty strings because its index check fails.
                    var title2 = "";
                    if (ftype.guides.Count() > 1)
                    {
                        title2 = ftype.guides[1].key.Replace("<![CDATA[", "");
                    }
                    param.Add(FengwuGuides.Guides2title, title2);
                    AddGuideLink(ftype, 1, 0, FengwuGuides.Guides2link1text, FengwuGuides.Guides2link1url, ref param);
                    AddGuideLink(ftype, 1, 1, FengwuGuides.Guides2link2text, FengwuGuides.Guides2link2url, ref param);
                    AddGuideLink(ftype, 1, 2, FengwuGuides.Guides2link3text, FengwuGuides.Guides2link3url, ref param);
                    AddGuideLink(ftype, 1, 3, FengwuGuides.Guides2link4text, FengwuGuides.Guides2link4url, ref param);
                    AddGuideLink(ftype, 1, 4, FengwuGuides.Guides2link5text, FengwuGuides.Guides2link5url, ref param);
                    AddGuideLink(ftype, 1, 5, FengwuGuides.Guides2link6text, FengwuGuides.Guides2link6url, ref param);
                    AddGuideLink(ftype, 1, 6, FengwuGuides.Guides2link7text, FengwuGuides.Guides2link7url, ref param);
                    AddGuideLink(ftype, 1, 7, FengwuGuides.Guides2link8text, FengwuGuides.Guides2link8url, ref param);
                    AddGuideLink(ftype, 1, 8, FengwuGuides.Guides2link9text, FengwuGuides.Guides2link9url, ref param);
                    AddGuideLink(ftype, 1, 9, FengwuGuides.Guides2link10text, FengwuGuides.Guides2link10url, ref param);

                    var title3 = "";
                    if (ftype.guides.Count() > 2)
                    {
                        title3 = ftype.guides[2].key.Replace("<![CDATA[", "");
                    }
                    param.Add(FengwuGuides.Guides3title, title3);
                    AddGuideLink(ftype, 2, 0, FengwuGuides.Guides3link1text, FengwuGuides.Guides3link1url, ref param);
                    AddGuideLink(ftype, 2, 1, FengwuGuides.Guides3link2text, FengwuGuides.Guides3link2url, ref param);
                    AddGuideLink(ftype, 2, 2, FengwuGuides.Guides3link3text, FengwuGuides.Guides3link3url, ref param);
                    AddGuideLink(ftype, 2, 3, FengwuGuides.Guides3link4text, FengwuGuides.Guides3link4url, ref param);
                    AddGuideLink(ftype, 2, 4, FengwuGuides.Guides3link5text, FengwuGuides.Guides3link5url, ref param);
                    AddGuideLink(ftype, 2, 5, FengwuGuides.Guides3link6text, FengwuGuides.Guides3link6url, ref param);
                    AddGuideLink(ftype, 2, 6, FengwuGuides.Guides3link7text, FengwuGuides.Guides3link7url, ref param);
                    AddGuideLink(ftype, 2, 7, FengwuGuides.Guides3link8text, FengwuGuides.Guides3link8url, ref param);
                    AddGuideLink(ftype, 2, 8, FengwuGuides.Guides3link9text, FengwuGuides.Guides3link9url, ref param);
                    AddGuideLink(ftype, 2, 9, FengwuGuides.Guides3link10text, FengwuGuides.Guides3link10url, ref param);
                }

                // Group and campaign ids come after the link columns here, while the window
                // builders add them right after the ad id.
                param.Add(FengwuGuides.GroupId, ftype.GroupId);
                param.Add(FengwuGuides.CampaignId, ftype.PlanId);

                var status = string.Empty;
                // Same status mapping as the window builders: for example ad_status "invalid"
                // gives NoBalance, and null gives Active.
                switch (ftype.ad_status)
                {
                    case "delete":
                        status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.Deleted);
                        break;
                    case "archived":
                        status = "normal";
                        break;
                    case "invalid":
                        status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.NoBalance);
                        break;
                    case "present":
                        status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.Deleted);
                        break;
                    default:
                        status = Parameter.AdStatusTypeConvert(Enums.AdStatusType.Active);
                        break;
                }
                param.Add(FengwuGuides.Status, status);

                int optStatus = 0;
                if (ftype.status == "normal" || ftype.status == "archived")
                    optStatus = 1;
                param.Add(FengwuGuides.OptStatus, optStatus);

                param.Add(FengwuGuides.tag, 0);
                // Marks the value set with the Guides ad type.
                param.Add(FengwuGuides.AdType, Parameter.AdTypeConvert(Enums.AdType.Guides));
            }
            return param;
        }

        /// <summary>
        /// Appends a text and url column for one link of one guide group, always both, so the
        /// column layout stays fixed at two per link whether or not the link exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddGuideLink(FengwuwindowsType ftype, int idx, int link, Column title, Column url, ref ParameterArray param)
        {
            // Checks each level in turn, from the guides array to the group entry, its values list
            // and the link entry, before any field is read. For example, idx 1 on a one-group
            // array, or link 4 on a group with three values, both go to the empty branch.
            if (ftype.guides != null && ftype.guides.Length > idx && ftype.guides[idx] != null &&
                ftype.guides[idx].values != null && ftype.guides[idx].values.Count > link && ftype.guides[idx].values[link] != null)
            {
                // The title column prefers the link's dece text and uses its text field only when
                // dece is null or empty; so a link with dece "" and text "Shop" stores "Shop".
                if (string.IsNullOrEmpty(ftype.guides[idx].values[link].dece))
                    param.Add(title, ftype.guides[idx].values[link].text);
                else
                    param.Add(title, ftype.guides[idx].values[link].dece);
                // The url is written as given, with no check for null or empty.
                param.Add(url, ftype.guides[idx].values[link].url);
            }
            else
            {
                // Missing links are written as empty strings, never null.
                param.Add(title, "");
                param.Add(url, "");
            }
        }
        #endregion
    }
}
