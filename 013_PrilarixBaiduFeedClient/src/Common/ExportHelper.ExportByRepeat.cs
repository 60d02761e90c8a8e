/*
 * Turns imported MFastAdd rows into plan, group and idea edits, collects them in a shared output
 * list, and logs row errors keyed by the 1-based row number. Each row goes through the same chain:
 * convert the account ID, load that account's site pages into a per-account cache, build the plan,
 * check the media package string for CeladonMobile rows, build the group with the cached pages,
 * then build an idea and attach it to an output record. Rows with the same account, plan name and
 * group name are merged, so later rows only add their ideas to the first record. Progress is
 * reported after each row and finished once after the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Model;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using static QuaveNor.Ellanix.Material;
using QuaveNor.V3;
using static QuaveNor.Ellanix.Account;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {
        #region 生成计划、推广组、创意 By 查询(5/20)

        /// <summary>
        /// Search variant of the direct-create method below. It runs the same chain but has no
        /// account or plan-name checks and writes errors to the default Error.Save target. When
        /// IsRepeat is true the loop breaks on its first pass, so no row is processed and only the
        /// final progress call runs.
        /// </summary>
        private static void ExportBySearch(List<MFastAdd> _Data, bool IsRepeat, List<MFastAdd> Datas, CustomProgress progress)
        {
            int count = _Data.Count;
            // scount counts rows that reach the end of the loop body; rows that fail at the plan
            // step skip it, and the finish call reports count - scount as the remainder.
            int scount = 0;
            progress.ReportProgress(0, count);
            // i is the 1-based row number, used as the key of every Error.Save call and stored in
            // OIndex.
            int i = 0;
            foreach (var item in _Data)
            {
                if (IsRepeat)
                    break;
                i++;
                // An empty campaign type defaults to the zone style before any edit is built from
                // the row.
                if (string.IsNullOrEmpty(item.campaigntype))//样式
                    item.campaigntype = "专区";

                //账户ID
                long accId = MyConvert.ToLong(item.AccountId, 0L);
                // Because this dictionary is declared inside the loop, each row starts with an
                // empty cache and the pages are fetched again for every row.
                Dictionary<long, List<ModuleSitePageItem>> cachedSitePages = new Dictionary<long, List<ModuleSitePageItem>>();
                List<ModuleSitePageItem> cachedList = null;
                if (!cachedSitePages.TryGetValue(accId, out cachedList))
                {
                    cachedList = DataHelper.GetSitePages(accId, item.Subject == ESubject.Ecommercestore);
                    // A null result is replaced with an empty list so GetGroupId always receives a
                    // list for the account.
                    if (cachedList == null)
                    {
                        cachedList = new List<ModuleSitePageItem>();
                    }
                    cachedSitePages[accId] = cachedList;
                }
                // The two-argument overload builds the plan; null is taken as failure, and the row
                // is logged and skipped without being added to Datas or counted in scount.
                var planEdit = ExportByRepeat(accId, item);
                if (planEdit == null)
                {
                    Error.Save(i.ToString(), "计划错误");
                    continue;
                }
                //计划
                item.Plan = planEdit;
                item.OIndex = i;
                // _Item is looked up before group handling and is only used at the end to decide
                // whether a row left without a group is still added.
                var _Item = Datas.Find(p => p.Equals(item));

                //声明假组
                GroupEdit groupEdit = null;
                if (!string.IsNullOrEmpty(item.groupname))
                {
                    #region 判断单独程序，解决报错
                    // The media package is checked only for CeladonMobile rows with a non-blank
                    // value; a rejected value is cleared to empty and the row goes on.
                    if (item.ftypes.ToList().Contains(EFtype.CeladonMobile) && item.MediaPackage != null && item.MediaPackage != "" && item.MediaPackage.Trim() != "")
                    {
                        string Type1 = "";
                        string Type2 = "";
                        bool flag = false;
                        List<string> Type3 = new List<string>();
                        // The semicolon format is type/id;rest. Example: "HVIDEO/123;456" gives
                        // Type1 "HVIDEO" and Type3 ["123","456"], then Type2 "123", and after the
                        // id is removed Type3 is ["456"], so the value passes. At least one value
                        // must follow the id.
                        if (item.MediaPackage.Contains(";"))
                        {
                            Type1 = item.MediaPackage.Split('/')[0];
                            Type3 = item.MediaPackage.Contains("/") ? item.MediaPackage.Split('/')[1].Split(';').ToList() : new List<string>();
                            if (Type3.Count < 1)
                            {
                                flag = true;
                            }
                            if (!flag)
                            {
                                Type2 = Type3[0];
                            }
                            if (!flag)
                            {
                                Type3.Remove(Type3[0]);
                            }
                            if (Type3.Count < 1)
                            {
                                flag = true;
                            }
                        }
                        else
                        {
                            // Without a semicolon the whole value is one piece; once that piece is
                            // removed Type3 is empty, so this branch always sets flag.
                            Type1 = item.MediaPackage.Split(';')[0].ToString();
                            if (Type1 == "")
                            {
                                flag = true;
                            }
                            if (!flag)
                            {
                                Type3 = item.MediaPackage.Split(';').ToList();
                            }

                            if (!flag)
                            {
                                Type3.Remove(Type3[0]);
                            }
                            if (Type3.Count < 1)
                            {
                                flag = true;
                            }
                        }
                        if (!flag)
                        {
                            // HVIDEO and PACKAGE need a non-empty id, VVIDEO needs none, and any
                            // other type is rejected.
                            switch (Type1)
                            {
                                case "HVIDEO":
                                    if (Type2 == "")
                                        flag = true;
                                    break;
                                case "VVIDEO":
                                    break;
                                case "PACKAGE":
                                    if (Type2 == "")
                                        flag = true;
                                    break;
                                default:
                                    flag = true;
                                    break;
                            }
                        }
                        if (flag)
                        {
                            Error.Save(i.ToString(), "手百专享-媒体包ID错误");
                            item.MediaPackage = "";
                        }
                    }
                    #endregion
                    // The group is built from this account's cached pages; null is logged as
                    // having no group and failing to get the restricted-page status.
                    groupEdit = GetGroupId(accId, planEdit, item, sitePages: cachedSitePages[accId]);
                    if (groupEdit != null)
                    {
                        // This check and the next one only log; the group is still attached and
                        // used.
                        if (groupEdit.AtpFeedId <= 0)
                        {
                            Error.Save(i.ToString(), "没有ID，未知情况");
                        }
                        // A null Ocpc makes the lifted comparison false, so no error is logged for
                        // a missing conversion block.
                        if (groupEdit.Ocpc?.TransType <= 0)
                        {
                            Error.Save(i.ToString(), "没有转化（转化没填写转化目标时，需要填写URL）");
                        }
                        item.Group = groupEdit;
                        // The merge key is account, plan name and group name; the first matching
                        // record owns the ideas of later rows with the same key.
                        var _MFastAdd = Datas.Find(p => p.planname.Equals(planEdit.PlanName) && string.Equals(p.groupname, groupEdit.GroupName) && p.AccountId.Equals(item.AccountId));
                        if (_MFastAdd == null) Datas.Add(item);
                        if (!string.IsNullOrEmpty(item.IdeaName))
                        {
                            // The idea overload gets the row number and an empty error path, so
                            // its errors go to the default target like the others here.
                            var idea = ExportByRepeat(accId, planEdit, groupEdit, item, i, string.Empty);
                            if (idea != null)
                            {
                                // Logs when the idea has no image or video of any kind, or has no
                                // titles. If Elements is null, every lifted comparison is false
                                // and nothing is logged.
                                if ((idea.Material.Elements?.HorizontalVideos.Length == 0
                                    && idea.Material.Elements?.LargePic?.Length == 0
                                    && idea.Material.Elements?.Package3Pic.Length == 0
                                    && idea.Material.Elements?.VerticalVideos.Length == 0
                                    && idea.Material.Elements?.SinglePic.Length == 0
                                    && idea.Material.Elements?.PHImage.Count == 0
                                    && idea.Material.Elements?.PVImage.Count == 0)
                                    || idea.Material.Elements?.Titles.Length == 0)
                                {
                                    Error.Save(i.ToString(), "没有上传图片或者视频，或者没有标题");
                                }
                                // A new record keeps the idea on this row; otherwise the idea is
                                // appended to the existing record, so merged rows share one idea
                                // list.
                                if (_MFastAdd == null)
                                {
                                    item.Idea.Add(idea);
                                }
                                else
                                {
                                    _MFastAdd.Idea.Add(idea);
                                }
                            }
                            else
                            {
                                Error.Save(i.ToString(), "创意错误");
                            }
                        }
                        else
                        {
                            Error.Save(i.ToString(), "创意报错");
                        }
                    }
                    else
                    {
                        Error.Save(i.ToString(), "没有推广组，且获取受限页状态失败");
                    }
                }
                else
                {
                    Error.Save(i.ToString(), "没有推广组：数据至少需要计划、推广组名称，请添加计划和推广组名称");
                }
                // Rows that ended without a group are still added so they appear in the output,
                // unless an equal record was found before group handling.
                if (groupEdit == null && _Item == null) Datas.Add(item);
                scount++;
                progress.ReportProgress(i, count, scount);
            }
            progress.FinishReportProgress(scount, count - scount, string.Empty, "刷新数据中", "create");
        }
        #endregion

        #region 【直新建】计划推广组创意存储
        /// <summary>
        /// 【直新建】
        /// </summary>
        /// <param name="records"></param>
        /// <param name="progress"></param>
        public static void ExportByRepeat(List<MFastAdd> records, List<MFastAdd> rDatas, CustomProgress progress, string errPath)
        {
            // Direct-create path: unlike the search variant, it rejects rows with a missing or
            // unmanaged account or a missing plan name, and writes errors under errPath. The
            // site-page cache lives for the whole call, so each account's pages are fetched once
            // and reused by every later row of that account.
            Dictionary<long, List<ModuleSitePageItem>> cachedSitePages = new Dictionary<long, List<ModuleSitePageItem>>();
            int rCount = records.Count;
            // DataCount goes up exactly once per row on every path, including skipped rows, so
            // after each report it equals the row number.
            int DataCount = 0;
            progress.ReportProgress(0, rCount);

            int i = 0;
            foreach (var item in records)
            {
                i++;
                if (string.IsNullOrEmpty(item.campaigntype))//样式
                    item.campaigntype = "专区";

                //账户ID
                long accId = MyConvert.ToLong(item.AccountId, 0L);
                // A missing title only logs the no-group message; the row is not skipped.
                if (string.IsNullOrEmpty(item.Title))
                {
                    Error.Save(i.ToString(), "没有推广组：数据至少需要计划、推广组名称，请添加计划和推广组名称", errPath);
                }
                // An account ID of 0 from a failed conversion is rejected here before any fetch.
                if (accId <= 0)
                {
                    Error.Save(i.ToString(), "账户ID不能为空", errPath);
                    progress.ReportProgress(i, rCount, ++DataCount);
                    continue;
                }
                // The account must be one of AppConfig.AccountList, matched by Aid.
                if (AppConfig.AccountList.FindIndex(p => p.Aid == accId) < 0)
                {
                    Error.Save(i.ToString(), "账户ID不属于管理账户", errPath);
                    progress.ReportProgress(i, rCount, ++DataCount);
                    continue;
                }

                List<ModuleSitePageItem> cachedList = null;
                if (!cachedSitePages.TryGetValue(accId, out cachedList))
                {
                    cachedList = DataHelper.GetSitePages(accId, item.Subject == ESubject.Ecommercestore);
                    if (cachedList == null)
                    {
                        cachedList = new List<ModuleSitePageItem>();
                    }
                    cachedSitePages[accId] = cachedList;
                }
                if (string.IsNullOrEmpty(item.planname))
                {
                    Error.Save(i.ToString(), "数据至少需要计划名称，请添加计划名称", errPath);
                    progress.ReportProgress(i, rCount, ++DataCount);
                    continue;
                }
                // A null plan skips the row before any group work, and the row is not added to
                // rDatas.
                var planEdit = ExportByRepeat(accId, item);
                if (planEdit == null)
                {
                    Error.Save(i.ToString(), "计划错误", errPath);
                    progress.ReportProgress(i, rCount, ++DataCount);
                    continue;
                }
                //计划
                item.Plan = planEdit;
                item.OIndex = i;
                var _Data = rDatas.Find(p => p.planname.Equals(planEdit.PlanName) && p.AccountId.Equals(item.AccountId));


                //声明假组
                GroupEdit groupEdit = null;
                if (!string.IsNullOrEmpty(item.groupname))
                {
                    #region 判断单独程序，解决报错
                    // Here the check runs for any non-null package; blank values take the else
                    // branch below.
                    if (item.ftypes.Contains(EFtype.CeladonMobile) && item.MediaPackage != null)
                    {
                        string type = "";
                        string id = "";
                        bool boolType = false;
                        List<string> types = new List<string>();
                        if (item.MediaPackage != "" && item.MediaPackage.Trim() != "")
                        {
                            string[] parts;
                            // When a semicolon is present the value is split on '/' and needs at
                            // least two parts. Example: "PACKAGE/7;8" gives type "PACKAGE", types
                            // ["7","8"], id "7" and leftover ["8"], so it is accepted. A value
                            // without a semicolon splits into one part, so type stays empty and
                            // the switch rejects it.
                            if (!item.MediaPackage.Contains(";"))
                            {
                                parts = item.MediaPackage.Split(';');
                            }
                            else
                            {
                                parts = item.MediaPackage.Split('/');
                            }
                            if (parts != null && parts.Length >= 2)
                            {
                                type = parts[0];
                                types = parts[1].Split(';').ToList();
                                if (types.Count < 1)
                                {
                                    boolType = true;
                                }
                                if (!boolType)
                                {
                                    id = types[0];
                                }
                                if (!boolType)
                                {
                                    types.Remove(types[0]);
                                }
                                if (types.Count < 1)
                                {
                                    boolType = true;
                                }
                            }
                        }
                        else
                        {
                            // For a blank package the type is empty, so boolType is set at once,
                            // the switch is skipped, nothing is logged and the value is left as
                            // is.
                            type = item.MediaPackage.Split(';')[0].ToString();
                            if (type == "")
                            {
                                boolType = true;
                            }
                            if (!boolType)
                            {
                                types = item.MediaPackage.Split(';').ToList();
                            }

                            if (!boolType)
                            {
                                types.Remove(types[0]);
                            }
                            if (types.Count < 1)
                            {
                                boolType = true;
                            }
                        }
                        if (!boolType)
                        {
                            switch (type)
                            {
                                case "HVIDEO":
                                    if (string.IsNullOrEmpty(id))
                                        boolType = true;
                                    break;
                                case "VVIDEO":
                                    break;
                                case "PACKAGE":
                                    if (string.IsNullOrEmpty(id))
                                        boolType = true;
                                    break;
                                default:
                                    boolType = true;
                                    break;
                            }

                            // The error is logged and the package cleared only when the switch
                            // rejects the value; values rejected earlier are neither logged nor
                            // cleared.
                            if (boolType)
                            {
                                Error.Save(i.ToString(), "手百专享-媒体包ID错误", errPath);
                                item.MediaPackage = string.Empty;
                            }
                        }
                    }
                    #endregion
                    groupEdit = GetGroupId(accId, planEdit, item, sitePages: cachedSitePages[accId]);
                    // A failed group still records the row under its plan unless a record for that
                    // plan and account already exists, then moves on to the next row.
                    if (groupEdit == null)
                    {
                        Error.Save(i.ToString(), "没有推广组，且获取受限页状态失败", errPath);
                        if (!rDatas.Exists(p => p.planname.Equals(planEdit.PlanName) && p.AccountId.Equals(item.AccountId)))
                            rDatas.Add(item);
                        progress.ReportProgress(i, rCount, ++DataCount);
                        continue;
                    }
                    if (groupEdit.AtpFeedId <= 0)
                    {
                        Error.Save(i.ToString(), "没有ID，未知情况", errPath);
                    }

                    if (groupEdit.Ocpc?.TransType <= 0)
                    {
                        Error.Save(i.ToString(), "没有转化（转化没填写转化目标时，需要填写URL）", errPath);
                    }
                    // Adds a warning when there is no landing URL, or no Ocpc at all, for a plan
                    // with Subject 1 whose group has Bidtype 3.
                    if (groupEdit.Ocpc?.LpUrl == null && planEdit.Subject == 1)
                    {
                        if (groupEdit.Bidtype == 3)
                        {
                            Error.Save(i.ToString(), "放量模式下建议填写URL", errPath);
                        }
                    }

                    item.Group = groupEdit;
                    // Same merge as the search variant: account, plan name and group name decide
                    // whether this row becomes a new record or feeds its idea to an existing one.
                    var _rData = rDatas.Find(p => p.planname.Equals(planEdit.PlanName) && p.groupname.Equals(groupEdit.GroupName) && p.AccountId.Equals(item.AccountId));
                    if (_rData == null)
                        rDatas.Add(item);
                    if (!string.IsNullOrEmpty(item.IdeaName))
                    {
                        var idea = ExportByRepeat(accId, planEdit, groupEdit, item, i, errPath);
                        if (idea != null)
                        {
                            if ((idea.Material.Elements?.HorizontalVideos.Length == 0
                                && idea.Material.Elements?.LargePic?.Length == 0
                                && idea.Material.Elements?.Package3Pic.Length == 0
                                && idea.Material.Elements?.VerticalVideos.Length == 0
                                && idea.Material.Elements?.SinglePic.Length == 0
                                && idea.Material.Elements?.PHImage.Count == 0
                                && idea.Material.Elements?.PVImage.Count == 0)
                                || idea.Material.Elements?.Titles.Length == 0)
                            {
                                Error.Save(i.ToString(), "没有上传图片或者视频，或者没有标题", errPath);
                            }
                            if (_rData == null)
                            {
                                item.Idea.Add(idea);
                            }
                            else
                            {
                                _rData.Idea.Add(idea);
                            }
                        }
                        else
                        {
                            Error.Save(i.ToString(), "创意错误", errPath);
                        }

                    }
                    else
                    {
                        Error.Save(i.ToString(), "创意报错", errPath);
                    }
                    var _planExists = rDatas.Exists(p => p.planname.Equals(planEdit.PlanName) && p.AccountId.Equals(item.AccountId));
                    if (groupEdit == null && !_planExists)
                        rDatas.Add(item);
                    // Rows that got a group are counted here; rows without a group name are
                    // counted in the else branch.
                    DataCount++;
                    progress.ReportProgress(i, rCount, DataCount);
                }
                else
                {
                    progress.ReportProgress(i, rCount, ++DataCount);
                }
            }
            // Since every row raised DataCount, the second count passed here is zero after a full
            // pass.
            progress.FinishReportProgress(DataCount, rCount - DataCount, errPath, "刷新数据中", "create");
        }
        #endregion
    }
}
