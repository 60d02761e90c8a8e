/*
 * Turns a Qh360 SEM ad object into database parameter sets for sublink, mobile sublink and
 * short-guide rows, and runs tag and tab deletes and tab inserts. Each Build method fills an out
 * set of key columns (campaign, group and ad id) and returns a separate detail set. The
 * Add...Columns helpers fill that detail set. They write every column either from the ad or as an
 * empty string, so the columns written do not depend on how many entries the ad carries. The
 * detail set stays empty when the ad's sublink or short-guide array is null. The event methods
 * pick the database through GetDbIndex(auth) and execute each statement as soon as it is built.
 */
using Prilarix;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.ReportTables;

namespace Prilarix.BllSEM
{
    /// <summary>
    /// 数据库操作方法
    /// </summary>
    public partial class DataMethods
    {
        /// <summary>
        /// pc
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Parameters BuildSublinkParameters(QuaveNor.SEM.Qh360.FengwuwindowsType ad, out ParameterArray listParams)
        {
            // The key set is filled before the null check, so callers get campaign, group and ad
            // id even when the returned detail set is empty.
            listParams = new ParameterArray();
            listParams.Add(FengwuList.CampaignId, ad.PlanId, false);
            listParams.Add(FengwuList.GroupId, ad.GroupId, false);
            listParams.Add(FengwuList.Id, ad.Id, false);
            ParameterArray detail = new ParameterArray();
            // With sublinks null nothing is added to detail and an empty parameter set is
            // returned; a non-null but empty array still writes every column, with all ten link
            // pairs as empty strings.
            if (ad.sublinks != null)
            {
                // The repeat column gets a tag computed from a fixed one-element input, not from
                // any field of the ad.
                detail.Add(FengwuSublinks.repeat, Prilarix.Common.MyMD5.GetRepeatTag(new[] { "" }), false);
                detail.Add(FengwuSublinks.Id, ad.Id, false);
                detail.Add(FengwuSublinks.GroupId, ad.GroupId, false);
                detail.Add(FengwuSublinks.CampaignId, ad.PlanId, false);
                detail.Add(FengwuSublinks.DeviceType, ad.device_type, false);
                // Indexes 0 to 9 map to Link1 to Link10; e.g. with three sublinks, Link1 to Link3
                // get title and url and Link4 to Link10 get empty strings, while any sublink past
                // index 9 is never written.
                AddSublinkColumns(ad, 0, FengwuSublinks.Link1Text, FengwuSublinks.Link1Url, ref detail);
                AddSublinkColumns(ad, 1, FengwuSublinks.Link2Text, FengwuSublinks.Link2Url, ref detail);
                AddSublinkColumns(ad, 2, FengwuSublinks.Link3Text, FengwuSublinks.Link3Url, ref detail);
                AddSublinkColumns(ad, 3, FengwuSublinks.Link4Text, FengwuSublinks.Link4Url, ref detail);
                AddSublinkColumns(ad, 4, FengwuSublinks.Link5Text, FengwuSublinks.Link5Url, ref detail);
                AddSublinkColumns(ad, 5, FengwuSublinks.Link6Text, FengwuSublinks.Link6Url, ref detail);
                AddSublinkColumns(ad, 6, FengwuSublinks.Link7Text, FengwuSublinks.Link7Url, ref detail);
                AddSublinkColumns(ad, 7, FengwuSublinks.Link8Text, FengwuSublinks.Link8Url, ref detail);
                AddSublinkColumns(ad, 8, FengwuSublinks.Link9Text, FengwuSublinks.Link9Url, ref detail);
                AddSublinkColumns(ad, 9, FengwuSublinks.Link10Text, FengwuSublinks.Link10Url, ref detail);
                string _state = string.Empty;
                // ad_status is mapped to the stored status text by exact, case-sensitive match;
                // any other value, including null, falls to the default and stores "delete".
                switch (ad.ad_status)
                {
                    case "audited":
                        _state = "正常";
                        break;
                    case "in progress":
                        _state = "关闭";
                        break;
                    case "permission denied":
                        _state = "暂停";
                        break;
                    case "waiting audited":
                        _state = "审核中";
                        break;
                    default:
                        _state = "delete";
                        break;
                }
                detail.Add(FengwuSublinks.Status, _state, false);
                int _opt = 0;
                // OptStatus is 1 only for status "open" or "in progress" and 0 otherwise; it reads
                // ad.status, a different field from the ad_status mapped above.
                if (ad.status == "open" || ad.status == "in progress")
                {
                    _opt = 1;
                }
                detail.Add(FengwuSublinks.OptStatus, _opt, false);
                // tag is always written as 0 and AdType as the constant "download", whatever
                // device_type the ad carries.
                detail.Add(FengwuSublinks.tag, 0, false);
                detail.Add(FengwuSublinks.AdType, "download", false);
            }
            return (Prilarix.Data.V3.Parameters)detail;
        }

        /// <summary>
        /// 移动
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Parameters BuildMobileSublinkParameters(QuaveNor.SEM.Qh360.FengwuwindowsType ad, out ParameterArray listParams)
        {
            // Same steps as BuildSublinkParameters but written to the FengwuSublinks_Mobile
            // columns; the status and OptStatus mappings are duplicated here, so a change to one
            // builder's mapping has to be repeated in the other to keep both tables consistent.
            listParams = new ParameterArray();
            listParams.Add(FengwuList.CampaignId, ad.PlanId, false);
            listParams.Add(FengwuList.GroupId, ad.GroupId, false);
            listParams.Add(FengwuList.Id, ad.Id, false);
            // detail is kept apart from listParams and only detail is returned; the key set
            // reaches the caller through the out parameter.
            ParameterArray detail = new ParameterArray();
            if (ad.sublinks != null)
            {
                detail.Add(FengwuSublinks_Mobile.repeat, Prilarix.Common.MyMD5.GetRepeatTag(new[] { "" }), false);
                detail.Add(FengwuSublinks_Mobile.Id, ad.Id, false);
                detail.Add(FengwuSublinks_Mobile.GroupId, ad.GroupId, false);
                detail.Add(FengwuSublinks_Mobile.CampaignId, ad.PlanId, false);
                detail.Add(FengwuSublinks_Mobile.DeviceType, ad.device_type, false);
                AddSublinkColumns(ad, 0, FengwuSublinks_Mobile.Link1Text, FengwuSublinks_Mobile.Link1Url, ref detail);
                AddSublinkColumns(ad, 1, FengwuSublinks_Mobile.Link2Text, FengwuSublinks_Mobile.Link2Url, ref detail);
                AddSublinkColumns(ad, 2, FengwuSublinks_Mobile.Link3Text, FengwuSublinks_Mobile.Link3Url, ref detail);
                AddSublinkColumns(ad, 3, FengwuSublinks_Mobile.Link4Text, FengwuSublinks_Mobile.Link4Url, ref detail);
                AddSublinkColumns(ad, 4, FengwuSublinks_Mobile.Link5Text, FengwuSublinks_Mobile.Link5Url, ref detail);
                AddSublinkColumns(ad, 5, FengwuSublinks_Mobile.Link6Text, FengwuSublinks_Mobile.Link6Url, ref detail);
                AddSublinkColumns(ad, 6, FengwuSublinks_Mobile.Link7Text, FengwuSublinks_Mobile.Link7Url, ref detail);
                AddSublinkColumns(ad, 7, FengwuSublinks_Mobile.Link8Text, FengwuSublinks_Mobile.Link8Url, ref detail);
                AddSublinkColumns(ad, 8, FengwuSublinks_Mobile.Link9Text, FengwuSublinks_Mobile.Link9Url, ref detail);
                AddSublinkColumns(ad, 9, FengwuSublinks_Mobile.Link10Text, FengwuSublinks_Mobile.Link10Url, ref detail);
                string _state = string.Empty;
                switch (ad.ad_status)
                {
                    case "audited":
                        _state = "正常";
                        break;
                    case "in progress":
                        _state = "关闭";
                        break;
                    case "permission denied":
                        _state = "暂停";
                        break;
                    case "waiting audited":
                        _state = "审核中";
                        break;
                    default:
                        _state = "delete";
                        break;
                }
                detail.Add(FengwuSublinks_Mobile.Status, _state, false);

                int _opt = 0;
                if (ad.status == "open" || ad.status == "in progress")
                {
                    _opt = 1;
                }
                detail.Add(FengwuSublinks_Mobile.OptStatus, _opt, false);
                detail.Add(FengwuSublinks_Mobile.tag, 0, false);
                detail.Add(FengwuSublinks_Mobile.AdType, "download", false);
            }
            return (Prilarix.Data.V3.Parameters)detail;
        }
        /// <summary>
        /// 快速指南
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Parameters BuildShortGuideParameters(QuaveNor.SEM.Qh360.FengwuwindowsType ad, out ParameterArray listParams)
        {
            // The key set is again filled whether or not short_guides is null.
            listParams = new ParameterArray();

            ParameterArray detail = new ParameterArray();
            listParams.Add(FengwuList.CampaignId, ad.PlanId, false);
            listParams.Add(FengwuList.GroupId, ad.GroupId, false);
            listParams.Add(FengwuList.Id, ad.Id, false);
            if (ad.short_guides != null)
            {
                detail.Add(FengwuShortGuides.repeat, Prilarix.Common.MyMD5.GetRepeatTag(new[] { "" }), false);
                detail.Add(FengwuShortGuides.Id, ad.Id, false);
                // The Count() > 0 part decides whether the four title and sixteen link columns are
                // written at all, so an empty array still produces ids, status and type but no
                // guide columns.
                if (ad.short_guides != null && ad.short_guides.Count() > 0)
                {
                    // Each group title is its key with the text "绑定营销组件-" removed wherever it
                    // occurs; index 0 is read unconditionally because Count() > 0 guarantees it
                    // exists.
                    string GuidesAtitle = ad.short_guides[0].key.Replace("绑定营销组件-", "");
                    detail.Add(FengwuShortGuides.GuidesAtitle, GuidesAtitle, false);
                    // Group A reads guide index 0, and value indexes 0 to 3 map to link1 to link4,
                    // so values beyond the fourth in a group are not written.
                    AddShortGuideColumns(ad, 0, 0, FengwuShortGuides.GuidesAlink1text, FengwuShortGuides.GuidesAlink1url, ref detail);
                    AddShortGuideColumns(ad, 0, 1, FengwuShortGuides.GuidesAlink2text, FengwuShortGuides.GuidesAlink2url, ref detail);
                    AddShortGuideColumns(ad, 0, 2, FengwuShortGuides.GuidesAlink3text, FengwuShortGuides.GuidesAlink3url, ref detail);
                    AddShortGuideColumns(ad, 0, 3, FengwuShortGuides.GuidesAlink4text, FengwuShortGuides.GuidesAlink4url, ref detail);

                    // Index 1 is read only when a second group exists, like groups C and D, and
                    // falls back to an empty title otherwise.
                    string GuidesBtitle = ad.short_guides.Length > 1 ? ad.short_guides[1].key.Replace("绑定营销组件-", "") : "";
                    detail.Add(FengwuShortGuides.GuidesBtitle, GuidesBtitle, false);
                    AddShortGuideColumns(ad, 1, 0, FengwuShortGuides.GuidesBlink1text, FengwuShortGuides.GuidesBlink1url, ref detail);
                    AddShortGuideColumns(ad, 1, 1, FengwuShortGuides.GuidesBlink2text, FengwuShortGuides.GuidesBlink2url, ref detail);
                    AddShortGuideColumns(ad, 1, 2, FengwuShortGuides.GuidesBlink3text, FengwuShortGuides.GuidesBlink3url, ref detail);
                    AddShortGuideColumns(ad, 1, 3, FengwuShortGuides.GuidesBlink4text, FengwuShortGuides.GuidesBlink4url, ref detail);
                    // Titles C and D follow the same rule as B: e.g. with two guides, A and B get
                    // titles, while C and D get "" and all eight of their link columns get empty
                    // strings from AddShortGuideColumns.
                    if (ad.short_guides.Length > 2)
                    {
                        string GuidesCtitle = ad.short_guides[2].key.Replace("绑定营销组件-", "");
                        detail.Add(FengwuShortGuides.GuidesCtitle, GuidesCtitle, false);
                    }
                    else
                    {
                        detail.Add(FengwuShortGuides.GuidesCtitle, "", false);
                    }
                    AddShortGuideColumns(ad, 2, 0, FengwuShortGuides.GuidesClink1text, FengwuShortGuides.GuidesClink1url, ref detail);
                    AddShortGuideColumns(ad, 2, 1, FengwuShortGuides.GuidesClink2text, FengwuShortGuides.GuidesClink2url, ref detail);
                    AddShortGuideColumns(ad, 2, 2, FengwuShortGuides.GuidesClink3text, FengwuShortGuides.GuidesClink3url, ref detail);
                    AddShortGuideColumns(ad, 2, 3, FengwuShortGuides.GuidesClink4text, FengwuShortGuides.GuidesClink4url, ref detail);
                    if (ad.short_guides.Length > 3)
                    {
                        string GuidesDtitle = ad.short_guides[3].key.Replace("绑定营销组件-", "");
                        detail.Add(FengwuShortGuides.GuidesDtitle, GuidesDtitle, false);
                    }
                    else
                    {
                        detail.Add(FengwuShortGuides.GuidesDtitle, "", false);
                    }
                    AddShortGuideColumns(ad, 3, 0, FengwuShortGuides.GuidesDlink1text, FengwuShortGuides.GuidesDlink1url, ref detail);
                    AddShortGuideColumns(ad, 3, 1, FengwuShortGuides.GuidesDlink2text, FengwuShortGuides.GuidesDlink2url, ref detail);
                    AddShortGuideColumns(ad, 3, 2, FengwuShortGuides.GuidesDlink3text, FengwuShortGuides.GuidesDlink3url, ref detail);
                    AddShortGuideColumns(ad, 3, 3, FengwuShortGuides.GuidesDlink4text, FengwuShortGuides.GuidesDlink4url, ref detail);

                }
                // GroupId and CampaignId are added after the guide columns here, whereas the
                // sublink builders add them before the links.
                detail.Add(FengwuShortGuides.GroupId, ad.GroupId, false);
                detail.Add(FengwuShortGuides.CampaignId, ad.PlanId, false);
                string _state = string.Empty;
                switch (ad.ad_status)
                {
                    case "audited":
                        _state = "正常";
                        break;
                    case "in progress":
                        _state = "关闭";
                        break;
                    case "permission denied":
                        _state = "暂停";
                        break;
                    case "waiting audited":
                        _state = "审核中";
                        break;
                    default:
                        _state = "delete";
                        break;
                }
                detail.Add(FengwuShortGuides.Status, _state, false);
                int _opt = 0;
                if (ad.status == "open" || ad.status == "in progress")
                {
                    _opt = 1;
                }
                detail.Add(FengwuShortGuides.OptStatus, _opt, false);
                detail.Add(FengwuShortGuides.tag, 0, false);
                // AdType is the constant "shortguides" here, where both sublink builders write
                // "download".
                detail.Add(FengwuShortGuides.AdType, "shortguides", false);



            }
            return (Prilarix.Data.V3.Parameters)detail;
        }

        /// <summary>
        /// pc图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddListColumns(QuaveNor.SEM.Qh360.FengwuwindowsType ad, int index, Prilarix.Data.V3.Column typeColumn, Prilarix.Data.V3.Column urlColumn, Prilarix.Data.V3.Column titleColumn, Prilarix.Data.V3.Column desc2Column, Prilarix.Data.V3.Column desc1Column, ref ParameterArray parameters)
        {
            // Each condition guards the one after it, so a null array, an array too short for
            // index, or a null entry all fall to the else branch and write five empty strings.
            if (ad.lists != null && ad.lists.Length > index && ad.lists[index] != null)
            {
                parameters.Add(urlColumn, ad.lists[index].url, false);
                string typeName = "";
                // dece3 holds a code string: "2" to "7" map to a type name, while "1" and any
                // unlisted value, including null, leave typeName empty.
                switch (ad.lists[index].dece3)
                {
                    case "1":
                        typeName = "";
                        break;
                    case "2":
                        typeName = "创意-推广信息背景轮播";
                        break;
                    case "3":
                        typeName = "创意-推荐背景轮播";
                        break;
                    case "4":
                        typeName = "创意-iconList";
                        break;
                    case "5":
                        typeName = "创意-单个图标";
                        break;
                    case "6":
                        typeName = "创意-百度经验";
                        break;
                    case "7":
                        typeName = "背景全屏广告";
                        break;
                }
                // Both branches add columns in the order url, type, title, dece2, dece1, so the
                // parameter order is the same whether or not the entry exists.
                parameters.Add(typeColumn, typeName, false);
                parameters.Add(titleColumn, ad.lists[index].title, false);
                parameters.Add(desc2Column, ad.lists[index].dece2, false);
                parameters.Add(desc1Column, ad.lists[index].dece1, false);
            }
            else
            {
                parameters.Add(urlColumn, "", false);
                parameters.Add(typeColumn, "", false);
                parameters.Add(titleColumn, "", false);
                parameters.Add(desc2Column, "", false);
                parameters.Add(desc1Column, "", false);
            }
        }

        /// <summary>
        /// pc链接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddLinkColumns(QuaveNor.SEM.Qh360.FengwuwindowsType ad, int index, Prilarix.Data.V3.Column descColumn, Prilarix.Data.V3.Column urlColumn, Prilarix.Data.V3.Column titleColumn, ref ParameterArray parameters)
        {
            // Same guard pattern as AddListColumns; a missing link writes empty description, url
            // and title.
            if (ad.links != null && ad.links.Length > index && ad.links[index] != null)
            {
                // The description has the prefix "展现-推广信息位-副标题_" and every "_1" removed, anywhere
                // in the string; e.g. "展现-推广信息位-副标题_abc_1" becomes "abc".
                parameters.Add(descColumn, ad.links[index].dece.Replace("展现-推广信息位-副标题_", "").Replace("_1", ""), false);
                parameters.Add(urlColumn, ad.links[index].url, false);
                parameters.Add(titleColumn, ad.links[index].title, false);
            }
            else
            {
                parameters.Add(descColumn, "", false);
                parameters.Add(urlColumn, "", false);
                parameters.Add(titleColumn, "", false);
            }
        }
        /// <summary>
        /// pc子链
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddSublinkColumns(QuaveNor.SEM.Qh360.FengwuwindowsType ad, int index, Prilarix.Data.V3.Column titleColumn, Prilarix.Data.V3.Column urlColumn, ref ParameterArray parameters)
        {
            // The bounds and null checks make any index the ad does not supply yield an empty url
            // and title, which lets the builders call this for all ten slots without checking the
            // count first.
            if (ad.sublinks != null && ad.sublinks.Length > index && ad.sublinks[index] != null)
            {
                // url is added before title, the reverse of the order of the column parameters.
                parameters.Add(urlColumn, ad.sublinks[index].url, false);
                parameters.Add(titleColumn, ad.sublinks[index].title, false);
            }
            else
            {
                parameters.Add(urlColumn, "", false);
                parameters.Add(titleColumn, "", false);
            }
        }
        /// <summary>
        /// pc快速指南
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddShortGuideColumns(QuaveNor.SEM.Qh360.FengwuwindowsType ad, int guideIndex, int valueIndex, Prilarix.Data.V3.Column textColumn, Prilarix.Data.V3.Column urlColumn, ref ParameterArray parameters)
        {
            // The checks run in sequence over the guide array, the guide entry, its values list
            // and the value entry, so a missing level at any point writes two empty strings
            // instead of throwing.
            if (ad.short_guides != null && ad.short_guides.Length > guideIndex && ad.short_guides[guideIndex] != null && ad.short_guides[guideIndex].values != null && ad.short_guides[guideIndex].values.Count > valueIndex && ad.short_guides[guideIndex].values[valueIndex] != null)
            {
                // The text column prefers text and falls back to dece when text is null or empty;
                // dece is written as it stands, even if it is empty too.
                if (string.IsNullOrEmpty(ad.short_guides[guideIndex].values[valueIndex].text))
                    parameters.Add(textColumn, ad.short_guides[guideIndex].values[valueIndex].dece, false);
                else
                    parameters.Add(textColumn, ad.short_guides[guideIndex].values[valueIndex].text, false);
                parameters.Add(urlColumn, ad.short_guides[guideIndex].values[valueIndex].url, false);
            }
            else
            {
                parameters.Add(textColumn, "", false);
                parameters.Add(urlColumn, "", false);
            }
        }
        /// <summary>
        /// 删除标签事件
        /// </summary>
        /// <param name="datas">
        /// 为null时不设置删除计划ID条件
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteTagEvent(Auth auth, long[] datas, bool isDelLoc)
        {
            // With isDelLoc set the condition is null; with datas null or empty only the Tags rule
            // applies. Rows match when PlanID or Id is in datas, and rows with Tags equal to 1 are kept.
            return Tag.Delete(isDelLoc ? null : datas == null || datas.Length == 0 ? (WhereBuilder)(Tag.Tags != 1) : (Tag.PlanID == datas | Tag.Id == datas) & Tag.Tags != 1).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// 插入列表事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params TabsInfo[] datas)
        {
            // One insert parameter set is collected per tab, and all of them are inserted in a
            // single statement after the loop.
            List<Prilarix.Data.V3.Parameters> pr = new List<Prilarix.Data.V3.Parameters>();
            foreach (var tab in datas)
            {
                ParameterArray updateParams;
                pr.Add(this.BuildTabParameters(tab, out updateParams));
                // Each tab's update runs right away, matched on both TabId and IdType, before the
                // batch insert; nothing in this method groups the updates and the insert in one
                // transaction, so updates already executed stay if the insert fails.
                TabsList.UpdateIgnoreNull((Prilarix.Data.V3.Parameters)updateParams, TabsList.TabId == tab.TabId & TabsList.IdType == tab.IdType).ExecuteNonQuery(GetDbIndex(auth));
            }
            // The returned count comes from the insert alone; the row counts of the per-tab
            // updates are discarded.
            return Tabs.Insert(pr.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 删除标签事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletetabEditEvent(Auth auth, params int[] datas)
        {
            // With no ids passed the condition stays null and is handed to Delete as it is;
            // otherwise rows whose TabId is among datas match.
            WhereBuilder pr = null;
            if (datas.Length > 0)
            {
                pr = (WhereBuilder)(TabsEditor.TabId == datas);
            }
            return TabsEditor.Delete(pr).ExecuteNonQuery(GetDbIndex(auth));

        }
        /// <summary>
        /// 删除标签事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletetabEvent(Auth auth, params int[] datas)
        {
            // Same pattern as DeletetabEditEvent, applied to Tabs instead of TabsEditor.
            WhereBuilder pr = null;
            if (datas.Length > 0)
            {
                pr = (WhereBuilder)(Tabs.TabId == datas);
            }
            return Tabs.Delete(pr).ExecuteNonQuery(GetDbIndex(auth));

        }
    }
}
