/*
 * Builds a three-level tree of NewCopyDataItem rows for copying material from the source database
 * (DBIndex) to the target database (TargetDBIndex), and checks each row against the target. Plans
 * become level-1 rows. Each plan gets level-2 app rows and group rows, and each group gets level-3
 * link, conversion, targeting-package and idea rows, plus a brand row under each idea. Every child
 * points to its parent through ParentKey. Rows are collected in small per-plan, per-group and
 * per-idea sets, and each set is pushed to tSource and view_new_copy_findAll before its children
 * are built, so a parent always arrives ahead of its children. After the last plan, the OK
 * button's enabled state is flipped on the dispatcher and Loading(false) ends the busy state.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Interface;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.Group;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.Plan;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using Prilarix.Login.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    using Convert = System.Convert;
    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Runs the whole load in one pass over the plans returned by GetPlans. It performs several
        /// database reads per plan, group and idea, against both DBIndex and TargetDBIndex, and
        /// returns nothing. Its output is the rows appended to tSource and view_new_copy_findAll,
        /// plus the AppTransId values it may write back into group OCPC data along the way.
        /// </summary>
        private void LoadNewCopyItems()
        {
            // The plan list depends on the DBIndex and Accounts values current at call time, so
            // both must be set before this method runs.
            List<PlanEdit> plans = GetPlans(DBIndex, Accounts);
            // Called once, before any plan row is built, so whatever it prepares is in place for
            // the whole loop.
            GetPlanReaderByPlans();
            foreach (PlanEdit plan in plans)
            {
                string planName = plan.PlanName;
                // A fresh set for each plan holds only the plan row and its app-related rows.
                // Groups and ideas get their own sets further down.
                HashSet<NewCopyDataItem> hashSet = new HashSet<NewCopyDataItem>();
                // The plan row starts selected, expanded and foldable, and is marked a successful
                // match. Its source and target values both carry the plan's own name and id, so
                // the target is identical to the source until the user edits it through
                // ISelectPlanData_EditorFil.
                NewCopyDataItem item = new NewCopyDataItem
                {
                    Level = 1,
                    IsSelected = true,
                    Filed = ENewCopyField.Plan,
                    ShowSelect = true,
                    ShowFold = true,
                    SelectedEnable = true,
                    EditType = ENewCopyEditType.Default,
                    MatchStatus = ENewCopyMatchStatus.Success,
                    PublishStatus = ENewCopyPublishStatus.Unknown,
                    SourceValue = new NewCopyTextValue
                    {
                        Value = planName,
                        MaterialId = plan.PlanId,
                    },
                    TargetValue = new NewCopyTextValue
                    {
                        Value = planName,
                        MaterialId = plan.PlanId,
                    },
                    ExpandedChangedCallback = ExpandedChanged,
                    IsExpanded = true,
                    EditCallback = ISelectPlanData_EditorFil,
                };
                // Gets the name and the finished row together, so the check can act on the row
                // before it is added to the set.
                ValidPlanName(planName, item);
                hashSet.Add(item);
                // Subject picks the extra plan-level rows. Value 3 adds an App row and an Openurl
                // switch row, value 2 adds iOS link and iOS name rows, and any other value adds
                // neither. Subject must have a value here, because reading Value of a null int?
                // throws InvalidOperationException.
                int? subject = plan.Subject;
                if (subject.Value == 3)
                {
                    // AppName starts empty, so a plan with no Appinfo still gets an App row, just
                    // with a blank name.
                    AppinfoTypeModel appinfoType = new AppinfoTypeModel
                    {
                        AppName = "",
                    };
                    if (plan.Appinfo != null)
                    {
                        // The displayed app name is the app name, a dot, the channel id, then the
                        // StaticParameters.Channel text. For example, app "Foo" with channel id 12
                        // gives "Foo.12" followed by that text.
                        appinfoType.AppName = plan.Appinfo.AppName + $".{plan.Appinfo.ChannelId}{StaticParameters.Channel}";
                        appinfoType.AppinfoType = plan.Appinfo;
                        appinfoType.Subject = plan.Subject ?? default(int);
                    }

                    // Prepares a query on GroupOcpcPackage for the app transfer id, doc id, app
                    // name and channel id. It only runs when there is an Appinfo whose DocId can
                    // filter it.
                    var appTransIdCommand = GroupOcpcPackage.Select(GroupOcpcPackage.AppTransId, GroupOcpcPackage.Docid, GroupOcpcPackage.AppName, GroupOcpcPackage.ChannelId);
                    // Stays null when the plan has no Appinfo, and the check below treats a null
                    // reader the same as an empty result.
                    DataReader appTransIdReader = null;
                    if (plan.Appinfo != null)
                    {
                        appTransIdCommand.WhereBuilder = GroupOcpcPackage.Docid == plan.Appinfo.DocId;
                        // The package lookup runs against the target database, because the
                        // question is whether the target account already has this app's promotion
                        // link.
                        appTransIdReader = appTransIdCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(TargetDBIndex));
                    }
                    // App row at level 2 under the plan. It is not selectable and starts
                    // collapsed. Both the source and target values are built from the same
                    // appinfoType, and MaterialId is the plan id converted with ToLong.
                    NewCopyDataItem appitem = new NewCopyDataItem
                    {
                        ParentKey = item.Key,
                        Filed = ENewCopyField.App,
                        Level = 2,
                        ShowSelect = false,
                        EditType = ENewCopyEditType.Default,
                        PublishStatus = ENewCopyPublishStatus.Unknown,
                        SourceValue = new NewCopyAppValue
                        {
                            Value = appinfoType,
                            MaterialId = plan.PlanId.ToLong()
                        },
                        TargetValue = new NewCopyAppValue
                        {
                            Value = appinfoType,
                            MaterialId = plan.PlanId.ToLong()
                        },
                        ExpandedChangedCallback = ExpandedChanged,
                        MatchStatus = ENewCopyMatchStatus.Success,
                        IsExpanded = false,
                        EditCallback = new Func<NewCopyDataItem, INewCopyValue>(EditAppEditor),
                    };
                    // With no Appinfo, or no matching package in the target, the App row is
                    // downgraded to a failed match, with a tooltip naming the app.
                    if (appTransIdReader == null || appTransIdReader.Count == 0)
                    {
                        appitem.MatchStatus = ENewCopyMatchStatus.Fail;
                        appitem.MatchStatusToolTip = "匹配失败,账户中没有推广链接:" + appinfoType.AppName;
                    }
                    hashSet.Add(appitem);
                    // Openurl switch row for app plans. The value is true only when
                    // Appinfo.Openurl is exactly "1". A missing Appinfo yields false through the
                    // null-conditional. This row has no EditCallback.
                    NewCopyDataItem appitemold = new NewCopyDataItem
                    {
                        ParentKey = item.Key,
                        Filed = ENewCopyField.Openurl,
                        Level = 2,
                        ShowSelect = false,
                        EditType = ENewCopyEditType.Switch,
                        PublishStatus = ENewCopyPublishStatus.Unknown,
                        SourceValue = new NewCopyBoolValue
                        {
                            Value = plan.Appinfo?.Openurl == "1",
                            MaterialId = plan.PlanId.ToLong()
                        },
                        TargetValue = new NewCopyBoolValue
                        {
                            Value = plan.Appinfo?.Openurl == "1",
                            MaterialId = plan.PlanId.ToLong()
                        },
                        ExpandedChangedCallback = ExpandedChanged,
                        MatchStatus = ENewCopyMatchStatus.Success,
                        IsExpanded = false,
                    };
                    hashSet.Add(appitemold);
                }
                subject = plan.Subject;
                // Subject 2 reads plan.Appinfo directly, with no null check, so Appinfo must be
                // present for these plans.
                if (subject.Value == 2)
                {
                    // iOS link row: source and target both start as the plan's AppUrl, and
                    // EditIOSAppEditor is the callback used to change it.
                    NewCopyDataItem appiositemold = new NewCopyDataItem
                    {
                        ParentKey = item.Key,
                        Filed = ENewCopyField.AppIOSLink,
                        Level = 2,
                        ShowSelect = false,
                        EditType = ENewCopyEditType.Default,
                        PublishStatus = ENewCopyPublishStatus.Unknown,
                        SourceValue = new NewCopyTextValue
                        {
                            Value = plan.Appinfo.AppUrl,
                            MaterialId = plan.PlanId.ToLong()
                        },
                        TargetValue = new NewCopyTextValue
                        {
                            Value = plan.Appinfo.AppUrl,
                            MaterialId = plan.PlanId.ToLong()
                        },
                        ExpandedChangedCallback = ExpandedChanged,
                        MatchStatus = ENewCopyMatchStatus.Success,
                        IsExpanded = false,
                        EditCallback = new Func<NewCopyDataItem, INewCopyValue>(EditIOSAppEditor),
                    };
                    hashSet.Add(appiositemold);
                    // iOS name row: it mirrors the link row but carries AppName, with its own
                    // editor callback.
                    NewCopyDataItem appiosname = new NewCopyDataItem
                    {
                        ParentKey = item.Key,
                        Filed = ENewCopyField.AppIOSName,
                        Level = 2,
                        ShowSelect = false,
                        EditType = ENewCopyEditType.Default,
                        PublishStatus = ENewCopyPublishStatus.Unknown,
                        SourceValue = new NewCopyTextValue
                        {
                            Value = plan.Appinfo.AppName,
                            MaterialId = plan.PlanId.ToLong()
                        },
                        TargetValue = new NewCopyTextValue
                        {
                            Value = plan.Appinfo.AppName,
                            MaterialId = plan.PlanId.ToLong()
                        },
                        ExpandedChangedCallback = ExpandedChanged,
                        MatchStatus = ENewCopyMatchStatus.Success,
                        IsExpanded = false,
                        EditCallback = new Func<NewCopyDataItem, INewCopyValue>(EditIOSAppEditorName),
                    };
                    hashSet.Add(appiosname);
                }
                // The plan's set is published before any of its groups are read, so the plan row
                // and its app rows come before group rows in both collections.
                tSource.AddRange(hashSet, NotifyCollectionChangedAction.Reset);
                view_new_copy_findAll.AddRange(hashSet);
                // Groups come from the source database for this plan id. Each group produces its
                // own set of rows below.
                foreach (GroupEdit group in SearchService.GetGroup(DBIndex, plan.PlanId))
                {
                    HashSet<NewCopyDataItem> hashSet2 = new HashSet<NewCopyDataItem>();
                    // Group row at level 2, parented to the plan row. It is selectable, foldable
                    // and starts expanded. GroupId goes through Convert.ToInt64 for MaterialId, so
                    // it must hold a value convertible to a 64-bit integer.
                    NewCopyDataItem item2 = new NewCopyDataItem
                    {
                        Level = 2,
                        ParentKey = item.Key,
                        ShowFold = true,
                        Filed = ENewCopyField.Group,
                        SelectedEnable = true,
                        ShowSelect = true,
                        EditType = ENewCopyEditType.Default,
                        MatchStatus = ENewCopyMatchStatus.Success,
                        PublishStatus = ENewCopyPublishStatus.Unknown,
                        SourceValue = new NewCopyTextValue
                        {
                            Value = group.GroupName,
                            MaterialId = Convert.ToInt64(group.GroupId)
                        },
                        TargetValue = new NewCopyTextValue
                        {
                            Value = group.GroupName,
                            MaterialId = Convert.ToInt64(group.GroupId)
                        },
                        ExpandedChangedCallback = new Action<NewCopyDataItem>(ExpandedChanged),
                        IsExpanded = true,
                        EditCallback = new Func<NewCopyDataItem, INewCopyValue>(EditSitePageGroup)
                    };
                    // Like the plan check, this gets the row itself so it can act on it before the
                    // row joins the set.
                    ValidGroupName(group.GroupName, item2);
                    hashSet2.Add(item2);
                    // The landing-page Link row is built only for subjects 1 and 7, and only for
                    // groups that pass the bid-type check below.
                    if (plan.Subject.Value == 1 || plan.Subject.Value == 7)
                    {
                        int? bidtype = group.Bidtype;
                        // A null Bidtype compares unequal to 3, so groups with no bid type and
                        // groups with no Ocpc both skip the Link row.
                        if (bidtype == 3 && group.Ocpc != null)
                        {
                            // The conversion name is looked up in the source database by the
                            // group's current AppTransId. It is the first candidate page name.
                            string adConvertName = BAdConvert.GetAdConvertName(DBIndex, Convert.ToInt64(group.Ocpc.AppTransId));
                            // Source and target get separate page objects, so the target's fields
                            // can be cleared or overwritten below without touching the source.
                            ModuleSitePageItem moduleSitePageItemOld = new ModuleSitePageItem
                            {
                                PageName = adConvertName,
                                OnlineUrl = group.Ocpc.LpUrl,
                            };
                            ModuleSitePageItem moduleSitePageItemNew = new ModuleSitePageItem
                            {
                                PageName = adConvertName,
                                OnlineUrl = group.Ocpc.LpUrl,
                            };
                            // Created without source or target values. Every branch below assigns
                            // both values and the match status.
                            NewCopyDataItem new_item = new NewCopyDataItem
                            {
                                ParentKey = item2.Key,
                                Filed = ENewCopyField.Link,
                                Level = 3,
                                ShowSelect = false,
                                EditType = ENewCopyEditType.Default,
                                PublishStatus = ENewCopyPublishStatus.Unknown,
                                ExpandedChangedCallback = new Action<NewCopyDataItem>(ExpandedChanged),
                                IsExpanded = false,
                                EditCallback = new Func<NewCopyDataItem, INewCopyValue>(EditSitePage),
                            };
                            // Site lookup in the source database. The filter chosen next decides
                            // whether sites are matched by landing URL or by page name.
                            Command command = BribevikSite.Select(BribevikSite.SiteId, BribevikSite.PageName, BribevikSite.OnlineUrl);
                            DBIndex dBIndex = DBKeyHelper.GetDBIndex(DBIndex);
                            var appTransId = group.Ocpc.AppTransId;
                            long num = 0L;
                            // An AppTransId of 0, or any subject-7 plan, matches the site by the
                            // group's landing URL. A non-zero AppTransId matches by conversion
                            // name. A null AppTransId compares unequal to 0, so it also uses the
                            // name, unless the subject is 7.
                            if (appTransId == num || plan.Subject.Value == 7)
                            {
                                command.WhereBuilder = BribevikSite.OnlineUrl == group.Ocpc.LpUrl;
                            }
                            else
                            {
                                command.WhereBuilder = BribevikSite.PageName == adConvertName;
                            }
                            // The count decides every branch that follows. The reader is opened
                            // only if it is needed.
                            int count = command.ExecuteCount(dBIndex);
                            appTransId = group.Ocpc.AppTransId;
                            num = 0L;
                            // Only URL-matched sites are read back. For example, AppTransId 0 and
                            // subject 1, with a landing URL matching a site with SiteId 55 and
                            // PageName "P", sets AppTransId to 55 and adConvertName to "P".
                            if (count > 0 && (appTransId == num || plan.Subject.Value == 7))
                            {
                                DataReader dataReader = command.ExecuteDataReader(dBIndex);
                                subject = plan.Subject;
                                if (subject.Value != 7)
                                {
                                    // This writes into the group's own Ocpc object. The Convert
                                    // row built further down reads AppTransId again, so for these
                                    // groups it looks up the conversion by the site id stored
                                    // here, not by the original value.
                                    group.Ocpc.AppTransId = (long?)dataReader.Read().First()[BribevikSite.SiteId];
                                }
                                // The site's page name replaces adConvertName, so the target
                                // lookup below searches for the page name actually found in the
                                // source.
                                moduleSitePageItemOld.PageName = adConvertName = (string)dataReader.Read().First()[BribevikSite.PageName];
                            }
                            // The target database is searched only when the source lookup found
                            // something. Otherwise the final else branch produces an empty but
                            // successful link.
                            if (count > 0)
                            {
                                Command targetCommand = BribevikSite.Select(BribevikSite.SiteId, BribevikSite.PageName, BribevikSite.OnlineUrl);
                                DBIndex targetIndex = DBKeyHelper.GetDBIndex(TargetDBIndex);
                                // Target sites are matched by page name only, whichever filter the
                                // source lookup used.
                                targetCommand.WhereBuilder = BribevikSite.PageName == adConvertName;
                                int targetCount = targetCommand.ExecuteCount(targetIndex);
                                DataReader targetReader = targetCommand.ExecuteDataReader(targetIndex);
                                if (targetCount > 0)
                                {
                                    // If several target sites share the page name, the loop leaves
                                    // the last row's SiteId and PageName in place. OnlineUrl stays
                                    // the source landing URL.
                                    foreach (DataReaderItem item3 in targetReader.Read())
                                    {
                                        moduleSitePageItemNew.SiteId = (long?)item3[BribevikSite.SiteId];
                                        moduleSitePageItemNew.PageName = (string)item3[BribevikSite.PageName];
                                    }
                                    new_item.TargetValue = new NewCopyLinkValue
                                    {
                                        Value = moduleSitePageItemNew,
                                        MaterialId = Convert.ToInt64(group.GroupId)
                                    };
                                    new_item.SourceValue = new NewCopyLinkValue
                                    {
                                        Value = moduleSitePageItemOld,
                                        MaterialId = Convert.ToInt64(group.GroupId)
                                    };
                                    new_item.MatchStatus = ENewCopyMatchStatus.Success;
                                    new_item.MatchStatusToolTip = $"匹配成功";
                                }
                                else
                                {
                                    // With no page of that name in the target, the target side is
                                    // blanked to empty strings and the row fails, with a tooltip
                                    // naming the missing page.
                                    moduleSitePageItemNew.PageName = "";
                                    moduleSitePageItemNew.OnlineUrl = "";
                                    new_item.TargetValue = new NewCopyLinkValue
                                    {
                                        Value = moduleSitePageItemNew,
                                        MaterialId = Convert.ToInt64(group.GroupId)
                                    };
                                    new_item.SourceValue = new NewCopyLinkValue
                                    {
                                        Value = moduleSitePageItemOld,
                                        MaterialId = Convert.ToInt64(group.GroupId)
                                    };
                                    new_item.MatchStatus = ENewCopyMatchStatus.Fail;
                                    new_item.MatchStatusToolTip = $"匹配失败,目标账户中没有对应转化:" + moduleSitePageItemOld.PageName;
                                }
                            }
                            else
                            {
                                // With no source site at all, both page names become null and the
                                // row still counts as a successful match, so nothing blocks the
                                // copy here.
                                moduleSitePageItemNew.PageName = null;
                                moduleSitePageItemOld.PageName = null;
                                new_item.TargetValue = new NewCopyLinkValue
                                {
                                    Value = moduleSitePageItemNew,
                                    MaterialId = Convert.ToInt64(group.GroupId)
                                };
                                new_item.SourceValue = new NewCopyLinkValue
                                {
                                    Value = moduleSitePageItemOld,
                                    MaterialId = Convert.ToInt64(group.GroupId)
                                };
                                new_item.MatchStatus = ENewCopyMatchStatus.Success;
                                new_item.MatchStatusToolTip = $"匹配成功";
                            }

                            hashSet2.Add(new_item);
                        }
                    }
                    // The Convert row is independent of Subject: any group with bid type 3 and
                    // OCPC data gets one. Subject 1 and 7 groups therefore get both a Link row and
                    // a Convert row.
                    int? bidtype2 = group.Bidtype;
                    if (bidtype2 == 3 && group.Ocpc != null)
                    {
                        // This runs after the Link block, so for URL-matched groups the id used
                        // here may already have been replaced by the site id.
                        string adConvertName = BAdConvert.GetAdConvertName(DBIndex, Convert.ToInt64(group.Ocpc.AppTransId));
                        OcpcConver value = new OcpcConver
                        {
                            TransName = adConvertName,
                            oCPC = group.Ocpc,
                        };
                        // The same transfer id is looked up in the target database. Both
                        // conversion values wrap the same group.Ocpc object and differ only in
                        // TransName.
                        string adConvertName2 = BAdConvert.GetAdConvertName(TargetDBIndex, Convert.ToInt64(group.Ocpc.AppTransId));
                        OcpcConver value2 = new OcpcConver
                        {
                            TransName = adConvertName2,
                            oCPC = group.Ocpc
                        };
                        NewCopyDataItem item4 = new NewCopyDataItem
                        {
                            ParentKey = item2.Key,
                            Filed = ENewCopyField.Convert,
                            Level = 3,
                            ShowSelect = false,
                            EditType = ENewCopyEditType.Default,
                            SourceValue = new NewCopyOcpcConverEditor
                            {
                                Value = value,
                                MaterialId = Convert.ToInt64(group.GroupId)
                            },
                            TargetValue = new NewCopyOcpcConverEditor
                            {
                                Value = value2,
                                MaterialId = Convert.ToInt64(group.GroupId)
                            },
                            PublishStatus = ENewCopyPublishStatus.Unknown,
                            ExpandedChangedCallback = new Action<NewCopyDataItem>(ExpandedChanged),
                            MatchStatus = ENewCopyMatchStatus.Success,
                            IsExpanded = false,
                            EditCallback = new Func<NewCopyDataItem, INewCopyValue>(EditNewCopyDataItem)
                        };
                        item4.MatchStatusToolTip = $"匹配成功";
                        // A null target name marks the conversion as missing from the target
                        // account. The tooltip uses the source name, since the target has none.
                        if (adConvertName2 == null)
                        {
                            item4.MatchStatus = ENewCopyMatchStatus.Fail;
                            item4.MatchStatusToolTip = $"匹配失败,账户中没有{value.TransName}";
                        }
                        hashSet2.Add(item4);
                    }
                    // The targeting-package row is skipped only when AtpFeedId is exactly 0. A
                    // null id fails the inner test because it is not non-null, so the negated
                    // condition lets it through with value 0. For example: null enters with 0, 0
                    // is skipped, and 42 enters with 42.
                    long? atpFeedId = group.AtpFeedId;
                    long num2 = 0L;
                    if (!(atpFeedId.GetValueOrDefault() == num2 & atpFeedId != null))
                    {
                        atpFeedId = group.AtpFeedId;
                        long value3 = atpFeedId.GetValueOrDefault();
                        // Both package names come from SearchService.GetPlanId, called with the
                        // target and then the source database for the same AtpFeedId.
                        string planId = SearchService.GetPlanId(TargetDBIndex, value3);
                        string text = SearchService.GetPlanId(DBIndex, value3);
                        TargetingPackage value4 = new TargetingPackage
                        {
                            AtpFeedId = value3,
                            PackageName = text
                        };
                        TargetingPackage value5 = new TargetingPackage
                        {
                            AtpFeedId = value3,
                            PackageName = planId
                        };
                        // Targeting-package row at level 3 under the group. The source side shows
                        // the source package name and the target side shows the name found in the
                        // target.
                        NewCopyDataItem newCopyDataItem = new NewCopyDataItem
                        {
                            ParentKey = item2.Key,
                            Filed = ENewCopyField.TargetingPackage,
                            Level = 3,
                            ShowSelect = false,
                            EditType = ENewCopyEditType.Default,
                            PublishStatus = ENewCopyPublishStatus.Unknown,
                            SourceValue = new NewCopyTargetingPackage
                            {
                                Value = value4,
                                MaterialId = Convert.ToInt64(group.GroupId)
                            },
                            TargetValue = new NewCopyTargetingPackage
                            {
                                Value = value5,
                                MaterialId = Convert.ToInt64(group.GroupId)
                            },
                            ExpandedChangedCallback = new Action<NewCopyDataItem>(ExpandedChanged),
                            MatchStatus = ENewCopyMatchStatus.Success,
                            IsExpanded = false,
                            EditCallback = new Func<NewCopyDataItem, INewCopyValue>(EditTargetingPackage)
                        };
                        // The failure check compares the target result with "" only. Any other
                        // result, including null, leaves the row marked Success.
                        if (planId == "")
                        {
                            newCopyDataItem.MatchStatus = ENewCopyMatchStatus.Fail;
                            newCopyDataItem.MatchStatusToolTip = $"匹配失败,账户中没有此定向包:{text}";
                        }
                        hashSet2.Add(newCopyDataItem);
                    }
                    // The group's set, holding the group row and its link, conversion and package
                    // rows, is published before its ideas are read, keeping the group ahead of its
                    // ideas.
                    tSource.AddRange(hashSet2, NotifyCollectionChangedAction.Reset);
                    view_new_copy_findAll.AddRange(hashSet2);
                    // Ideas are read from the source database by both group id and plan id. Both
                    // ids must convert to Int64.
                    foreach (IdeaEdit idea in SearchService.GetIdea(DBIndex, Convert.ToInt64(group.GroupId), Convert.ToInt64(group.PlanId)))
                    {
                        HashSet<NewCopyDataItem> hashSet3 = new HashSet<NewCopyDataItem>();
                        // Idea row at level 3 under the group. It is selectable, foldable and
                        // starts expanded, and uses EditIdeaAndFeed to change it.
                        NewCopyDataItem items = new NewCopyDataItem
                        {
                            Level = 3,
                            ParentKey = item2.Key,
                            Filed = ENewCopyField.Idea,
                            ShowSelect = true,
                            SelectedEnable = true,
                            ShowFold = true,
                            EditType = ENewCopyEditType.Default,
                            MatchStatus = ENewCopyMatchStatus.Success,
                            PublishStatus = ENewCopyPublishStatus.Unknown,
                            SourceValue = new NewCopyTextValue
                            {
                                Value = idea.IdeaName,
                                MaterialId = Convert.ToInt64(idea.IdeaId)
                            },
                            TargetValue = new NewCopyTextValue
                            {
                                Value = idea.IdeaName,
                                MaterialId = Convert.ToInt64(idea.IdeaId)
                            },
                            ExpandedChangedCallback = new Action<NewCopyDataItem>(ExpandedChanged),
                            IsExpanded = true,
                            EditCallback = new Func<NewCopyDataItem, INewCopyValue>(EditIdeaAndFeed)
                        };
                        // The same pattern as the plan and group checks: the row is passed in, so
                        // the result can be applied to it directly.
                        ValidIdeaName(idea.IdeaName, items);
                        hashSet3.Add(items);
                        // The brand row's ParentKey is the idea row's key, so it folds under the
                        // idea even though its Level is 3. Its values start without content and
                        // are filled in just below.
                        NewCopyDataItem new_item2 = new NewCopyDataItem
                        {
                            ParentKey = items.Key,
                            Filed = ENewCopyField.BrandPromotion,
                            Level = 3,
                            ShowSelect = false,
                            EditType = ENewCopyEditType.Default,
                            PublishStatus = ENewCopyPublishStatus.Unknown,
                            SourceValue = new NewCopyBrandPromotion
                            {
                                MaterialId = Convert.ToInt64(idea.IdeaId)
                            },
                            TargetValue = new NewCopyBrandPromotion
                            {
                                MaterialId = Convert.ToInt64(idea.IdeaId)
                            },
                            ExpandedChangedCallback = new Action<NewCopyDataItem>(ExpandedChanged),
                            MatchStatus = ENewCopyMatchStatus.Success,
                            IsExpanded = false,
                            EditCallback = new Func<NewCopyDataItem, INewCopyValue>(EditBrandPromotion),
                        };
                        new_item2.MatchStatusToolTip = $"匹配成功";
                        // Brand data comes from idea.Material, which is read with no null check,
                        // so every idea returned here must carry a Material. Source and target
                        // receive separate BrandPromotion objects with the same starting fields.
                        new_item2.SourceValue.Value = new BrandPromotion
                        {
                            ImgUrl = idea.Material.UserPortrait,
                            BrandName = idea.Material.Brand,
                            MonitorUrl = idea.Material.MonitorUrl,
                        };
                        new_item2.TargetValue.Value = new BrandPromotion
                        {
                            ImgUrl = idea.Material.UserPortrait,
                            BrandName = idea.Material.Brand,
                            MonitorUrl = idea.Material.MonitorUrl,
                        };
                        hashSet3.Add(new_item2);
                        // Each idea and its brand row are published as one set, right after they
                        // are built, so rows appear idea by idea.
                        tSource.AddRange(hashSet3, NotifyCollectionChangedAction.Reset);
                        view_new_copy_findAll.AddRange(hashSet3);
                    }
                }
            }
            // The button change is marshalled through InvokeHelper at Normal dispatcher priority,
            // because this method may not be running on the UI thread.
            InvokeHelper.Invoke(() =>
            {
                // This flips the current state instead of setting it. A disabled button becomes
                // enabled, and running the method twice restores the original state.
                okBtn.IsEnabled = !okBtn.IsEnabled;
            }, null, true, DispatcherPriority.Normal);
            // Called only after every plan, group and idea set has been added. Any exception
            // earlier in the loop skips both the button change and this call.
            Loading(false);
        }
    }
}
