/*
 * Loads stored creative records for a set of idea ids from one of seven editor tables, chosen by
 * material type, and turns each joined row into an IdeaEdit. Every branch joins its editor table
 * to IdeaList on IdeaId and left-joins IdeaPubEdit on PlanId, so each record carries its group and
 * plan ids plus plan-level settings such as show mode, monitor URL, industry and label lists. When
 * the caller passes a list, rows whose plan or group id appears in the class-level
 * CreativeApplyPlanIds or CreativeApplyGroupIds sets go into that list instead of the result. The
 * plan ids of kept rows tagged as self material are gathered into the ref list as a second output.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using HuiChuanDataContext = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// Returns the kept records in reader order, with Index numbered 0, 1, 2 and so on over
        /// kept rows only. Every handled case replaces planIds with a new list, so the list the
        /// caller passed in is dropped. For a type value that no case handles, nothing is queried,
        /// the method returns null and planIds keeps the caller's list. creativeBlockedIdeaContents
        /// is appended to and never cleared, so entries from earlier calls stay in it. Passing null
        /// turns the blocked-id split off and keeps every row.
        /// </summary>
        IdeaEdit[] GetLocalMateriayIdeaContent(List<long> ids, ref List<long> planIds,ELocalMateriayType type,List<IdeaEdit> creativeBlockedIdeaContents = null)
        {
            // Stays null unless a case matches. Each case overwrites it with its own list's array,
            // which is empty rather than null when no row comes back.
            IdeaEdit[] retrueContents = null;
            // The seven branches run the same pipeline. They differ only in the editor table, its
            // column set and which picture, subtitle and video fields they copy. A change to the
            // shared mapping or filtering has to be repeated in each branch.
            switch (type)
            {
                // Single-picture branch: the content holds only Title, Source and Pic1Img.
                case ELocalMateriayType.BigFigure:
                    // The row lookups below also read IdeaList and IdeaPubEdit columns, which come
                    // in through the two joins added next.
                    Command cmd = HuiChuanDataContext.IdeaBigPicEditor.Select(BigPicEditorColumns);
                    // Inner join: an idea id with no IdeaList row yields no record, so the
                    // returned array can be shorter than ids.
                    cmd.InnerJoin(HuiChuanDataContext.IdeaList, new ColumnPair(HuiChuanDataContext.IdeaBigPicEditor.IdeaId, HuiChuanDataContext.IdeaList.IdeaId));
                    // The left join on PlanId keeps ideas whose plan has no IdeaPubEdit row, and
                    // the plan-level fields are read with nullable or string casts below. Each
                    // idea appears once only while IdeaPubEdit holds at most one row per PlanId.
                    cmd.LeftJoin(HuiChuanDataContext.IdeaList, HuiChuanDataContext.IdeaPubEdit, new ColumnPair(HuiChuanDataContext.IdeaList.PlanId, HuiChuanDataContext.IdeaPubEdit.PlanId));
                    // Restricts the query to the requested idea ids. ToArray copies the list, so
                    // later changes to ids do not reach this command.
                    cmd.WhereBuilder = (HuiChuanDataContext.IdeaBigPicEditor.IdeaId == ids.ToArray());
                    cmd.GetSqlText(CmdTextCallback);
                    // Read() is enumerated once in the loop below, so rows are handled in the
                    // order the reader yields them. No ordering is added here, so that order, and
                    // with it each Index, comes from the database.
                    var bigDataReader = cmd.ExecuteDataReader(CmdTextCallback);
                    List<IdeaEdit> bigContentList = new List<IdeaEdit>();
                    // Counts kept rows only. It becomes each record's Index and rises after a row
                    // is added, so kept records are numbered 0, 1, 2 with no gaps.
                    int temp = 0;
                    // The ref list is rebuilt inside the branch rather than appended to.
                    planIds = new List<long>(); ;
                    // Each row becomes a fresh IdeaEdit with its own IdeaContent, so no two
                    // records share objects.
                    foreach (var item in bigDataReader.Read())
                    {
                        IdeaEdit content = new IdeaEdit();
                        // GroupId and PlanId are unboxed as non-nullable long, so a null value for
                        // either would throw here. The fields read with int?, long? or string
                        // casts take a null value as null instead.
                        content.GroupId = (long)item[HuiChuanDataContext.IdeaList.GroupId];
                        content.PlanId = (long)item[HuiChuanDataContext.IdeaList.PlanId];
                        content.IdeaId = (long?)item[HuiChuanDataContext.IdeaBigPicEditor.IdeaId];
                        // ShowMode, ClickMonitorUrl, Industry, Label, LogoId and CommonSource come
                        // from IdeaPubEdit by PlanId, so ideas under the same plan get the same
                        // values.
                        content.ShowMode = (int?)item[HuiChuanDataContext.IdeaPubEdit.ShowMode];
                        content.ClickMonitorUrl = (string)item[HuiChuanDataContext.IdeaPubEdit.ClickMonitorUrl];
                        // Pause is stored as an int and mapped to a bool: 1 gives true, and any
                        // other value, such as 0 or 2, gives false.
                        content.Paused = (int)item[HuiChuanDataContext.IdeaBigPicEditor.Pause] == 1 ? true : false;
                        // Industry and Label are JSON arrays held in text columns. The ?. means
                        // that when deserialization returns null, the property is set to null
                        // rather than to an empty array.
                        content.Industry = MyJson.Deserialize<List<int>>((string)item[HuiChuanDataContext.IdeaPubEdit.Industry])?.ToArray();
                        content.Label = MyJson.Deserialize<List<string>>((string)item[HuiChuanDataContext.IdeaPubEdit.Label])?.ToArray();
                        // Blocked rows also receive the current counter value. Because temp is not
                        // raised for them, a blocked record shares its Index with the next kept
                        // one.
                        content.Index = temp;
                        content.Wildcards = (string)item[HuiChuanDataContext.IdeaBigPicEditor.Wildcards];
                        content.Style = (int?)item[HuiChuanDataContext.IdeaBigPicEditor.Style];
                        content.LogoId = (long?)item[HuiChuanDataContext.IdeaPubEdit.LogoId];
                        content.CommonSource = (string)item[HuiChuanDataContext.IdeaPubEdit.CommonSource];
                        content.Content = new IdeaContent();
                        content.Content.Title = (string)item[HuiChuanDataContext.IdeaBigPicEditor.Title];
                        content.Content.Source = (string)item[HuiChuanDataContext.IdeaBigPicEditor.Source];
                        content.Content.Pic1Img = (string)item[HuiChuanDataContext.IdeaBigPicEditor.Pic1Img];
                        // Example with the list given: rows for idea 11 (plan 5, self material),
                        // idea 12 (plan 6, listed in CreativeApplyPlanIds) and idea 13 (plan 5,
                        // self material) give a result of 11 with Index 0 and 13 with Index 1.
                        // planIds becomes [5, 5], and 12 is added to the blocked list with Index
                        // 1. With the list null, 12 stays in the result as Index 1 and 13 becomes
                        // Index 2.
                        if (creativeBlockedIdeaContents != null)
                        {
                            // A match on either the plan id or the group id is enough. The ids are
                            // read again from the row, and they hold the same values already
                            // stored in content.
                            if (CreativeApplyPlanIds.Contains((long)item[HuiChuanDataContext.IdeaList.PlanId]) || CreativeApplyGroupIds.Contains((long)item[HuiChuanDataContext.IdeaList.GroupId]))
                            {
                                creativeBlockedIdeaContents.Add(content);
                                // continue skips the self-material check, the result list and the
                                // counter, so a blocked row adds nothing to planIds or to the
                                // returned array.
                                continue;
                            }
                        }
                        // Only rows whose CommonEditorTag equals
                        // CommonEditorTag.Common_SelfMaterial add their plan id. The id is added
                        // once per row with no duplicate check, so several ideas under one plan
                        // repeat that plan id.
                        if ((int)item[HuiChuanDataContext.IdeaBigPicEditor.CommonEditorTag] == ((int)CommonEditorTag.Common_SelfMaterial))
                        {
                            planIds.Add(content.PlanId);
                        }
                        bigContentList.Add(content);
                        temp += 1;
                    }
                    // The kept records are copied into an array, and that array is what the method
                    // returns.
                    retrueContents = bigContentList.ToArray();
                    break;
                // Small-picture branch: the same steps and fields as the single-picture branch,
                // read from IdeaSmallPicEditor with SmallPicEditorColumns.
                case ELocalMateriayType.SmallFigure:
                    Command cmds = HuiChuanDataContext.IdeaSmallPicEditor.Select(SmallPicEditorColumns);
                    cmds.InnerJoin(HuiChuanDataContext.IdeaList, new ColumnPair(HuiChuanDataContext.IdeaSmallPicEditor.IdeaId, HuiChuanDataContext.IdeaList.IdeaId));
                    cmds.LeftJoin(HuiChuanDataContext.IdeaList, HuiChuanDataContext.IdeaPubEdit, new ColumnPair(HuiChuanDataContext.IdeaList.PlanId, HuiChuanDataContext.IdeaPubEdit.PlanId));
                    cmds.WhereBuilder = (HuiChuanDataContext.IdeaSmallPicEditor.IdeaId == ids.ToArray());
                    cmds.GetSqlText(CmdTextCallback);
                    var smallDataReader = cmds.ExecuteDataReader(CmdTextCallback);
                    List<IdeaEdit> smallContentList = new List<IdeaEdit>();
                    int sTemp = 0;
                    // Reset per branch as in the first case. Only the branch that runs touches
                    // planIds.
                    planIds = new List<long>(); ;
                    foreach (var item in smallDataReader.Read())
                    {
                        IdeaEdit content = new IdeaEdit();
                        content.GroupId = (long)item[HuiChuanDataContext.IdeaList.GroupId];
                        content.PlanId = (long)item[HuiChuanDataContext.IdeaList.PlanId];
                        content.IdeaId = (long?)item[HuiChuanDataContext.IdeaSmallPicEditor.IdeaId];
                        content.ShowMode = (int?)item[HuiChuanDataContext.IdeaPubEdit.ShowMode];
                        content.Wildcards = (string)item[HuiChuanDataContext.IdeaSmallPicEditor.Wildcards];
                        content.ClickMonitorUrl = (string)item[HuiChuanDataContext.IdeaPubEdit.ClickMonitorUrl];
                        content.Paused = (int)item[HuiChuanDataContext.IdeaSmallPicEditor.Pause] == 1 ? true : false;
                        content.Industry = MyJson.Deserialize<List<int>>((string)item[HuiChuanDataContext.IdeaPubEdit.Industry])?.ToArray();
                        content.Label = MyJson.Deserialize<List<string>>((string)item[HuiChuanDataContext.IdeaPubEdit.Label])?.ToArray();
                        content.Index = sTemp;
                        content.Style = (int?)item[HuiChuanDataContext.IdeaSmallPicEditor.Style];
                        content.LogoId = (long?)item[HuiChuanDataContext.IdeaPubEdit.LogoId];
                        content.CommonSource = (string)item[HuiChuanDataContext.IdeaPubEdit.CommonSource];
                        content.Content = new IdeaContent();
                        content.Content.Title = (string)item[HuiChuanDataContext.IdeaSmallPicEditor.Title];
                        content.Content.Source = (string)item[HuiChuanDataContext.IdeaSmallPicEditor.Source];
                        content.Content.Pic1Img = (string)item[HuiChuanDataContext.IdeaSmallPicEditor.Pic1Img];
                        // The same blocked-id split as in the first branch: matching rows go to
                        // the caller's list with the current sIndex and are not counted.
                        if (creativeBlockedIdeaContents != null)
                        {
                            if (CreativeApplyPlanIds.Contains((long)item[HuiChuanDataContext.IdeaList.PlanId]) || CreativeApplyGroupIds.Contains((long)item[HuiChuanDataContext.IdeaList.GroupId]))
                            {
                                creativeBlockedIdeaContents.Add(content);
                                continue;
                            }
                        }
                        if ((int)item[HuiChuanDataContext.IdeaSmallPicEditor.CommonEditorTag] == ((int)CommonEditorTag.Common_SelfMaterial))
                        {
                            planIds.Add(content.PlanId);
                        }
                        smallContentList.Add(content);
                        sTemp += 1;
                    }
                    retrueContents = smallContentList.ToArray();
                    break;
                // Vertical-picture branch: the same mapping again, read from IdeaVerPicEditor with
                // VerPicEditorColumns.
                case ELocalMateriayType.VerFigure:
                    Command cmdVers = HuiChuanDataContext.IdeaVerPicEditor.Select(VerPicEditorColumns);
                    cmdVers.InnerJoin(HuiChuanDataContext.IdeaList, new ColumnPair(HuiChuanDataContext.IdeaVerPicEditor.IdeaId, HuiChuanDataContext.IdeaList.IdeaId));
                    cmdVers.LeftJoin(HuiChuanDataContext.IdeaList, HuiChuanDataContext.IdeaPubEdit, new ColumnPair(HuiChuanDataContext.IdeaList.PlanId, HuiChuanDataContext.IdeaPubEdit.PlanId));
                    cmdVers.WhereBuilder = (HuiChuanDataContext.IdeaVerPicEditor.IdeaId == ids.ToArray());
                    cmdVers.GetSqlText(CmdTextCallback);
                    var verDataReader = cmdVers.ExecuteDataReader(CmdTextCallback);
                    List<IdeaEdit> verContentList = new List<IdeaEdit>();
                    int vTemp = 0;
                    planIds = new List<long>(); ;
                    foreach (var item in verDataReader.Read())
                    {
                        IdeaEdit content = new IdeaEdit();
                        content.GroupId = (long)item[HuiChuanDataContext.IdeaList.GroupId];
                        content.PlanId = (long)item[HuiChuanDataContext.IdeaList.PlanId];
                        content.IdeaId = (long?)item[HuiChuanDataContext.IdeaVerPicEditor.IdeaId];
                        content.ShowMode = (int?)item[HuiChuanDataContext.IdeaPubEdit.ShowMode];
                        content.Wildcards = (string)item[HuiChuanDataContext.IdeaVerPicEditor.Wildcards];
                        content.ClickMonitorUrl = (string)item[HuiChuanDataContext.IdeaPubEdit.ClickMonitorUrl];
                        content.Paused = (int)item[HuiChuanDataContext.IdeaVerPicEditor.Pause] == 1 ? true : false;
                        content.Industry = MyJson.Deserialize<List<int>>((string)item[HuiChuanDataContext.IdeaPubEdit.Industry])?.ToArray();
                        content.Label = MyJson.Deserialize<List<string>>((string)item[HuiChuanDataContext.IdeaPubEdit.Label])?.ToArray();
                        content.Index = vTemp;
                        content.Style = (int?)item[HuiChuanDataContext.IdeaVerPicEditor.Style];
                        content.LogoId = (long?)item[HuiChuanDataContext.IdeaPubEdit.LogoId];
                        content.CommonSource = (string)item[HuiChuanDataContext.IdeaPubEdit.CommonSource];
                        content.Content = new IdeaContent();
                        content.Content.Title = (string)item[HuiChuanDataContext.IdeaVerPicEditor.Title];
                        content.Content.Source = (string)item[HuiChuanDataContext.IdeaVerPicEditor.Source];
                        content.Content.Pic1Img = (string)item[HuiChuanDataContext.IdeaVerPicEditor.Pic1Img];
                        if (creativeBlockedIdeaContents != null)
                        {
                            if (CreativeApplyPlanIds.Contains((long)item[HuiChuanDataContext.IdeaList.PlanId]) || CreativeApplyGroupIds.Contains((long)item[HuiChuanDataContext.IdeaList.GroupId]))
                            {
                                creativeBlockedIdeaContents.Add(content);
                                continue;
                            }
                        }
                        // Self-material plan ids are collected per row here too, so duplicates are
                        // possible.
                        if ((int)item[HuiChuanDataContext.IdeaVerPicEditor.CommonEditorTag] == ((int)CommonEditorTag.Common_SelfMaterial))
                        {
                            planIds.Add(content.PlanId);
                        }
                        verContentList.Add(content);
                        vTemp += 1;
                    }
                    retrueContents = verContentList.ToArray();
                    break;
                // Three-picture branch: as above, plus Pic2Img and Pic3Img in the content.
                case ELocalMateriayType.ThreeFigure:
                    Command cmdThree = HuiChuanDataContext.IdeaThreePicEditor.Select(ThreePicEditorColumns);
                    cmdThree.InnerJoin(HuiChuanDataContext.IdeaList, new ColumnPair(HuiChuanDataContext.IdeaThreePicEditor.IdeaId, HuiChuanDataContext.IdeaList.IdeaId));
                    cmdThree.LeftJoin(HuiChuanDataContext.IdeaList, HuiChuanDataContext.IdeaPubEdit, new ColumnPair(HuiChuanDataContext.IdeaList.PlanId, HuiChuanDataContext.IdeaPubEdit.PlanId));
                    cmdThree.WhereBuilder = (HuiChuanDataContext.IdeaThreePicEditor.IdeaId == ids.ToArray());
                    cmdThree.GetSqlText(CmdTextCallback);
                    var threeDataReader = cmdThree.ExecuteDataReader(CmdTextCallback);
                    List<IdeaEdit> threeContentList = new List<IdeaEdit>();
                    int threeTemp = 0;
                    planIds = new List<long>(); ;
                    foreach (var item in threeDataReader.Read())
                    {
                        IdeaEdit content = new IdeaEdit();
                        content.GroupId = (long)item[HuiChuanDataContext.IdeaList.GroupId];
                        content.PlanId = (long)item[HuiChuanDataContext.IdeaList.PlanId];
                        content.IdeaId = (long?)item[HuiChuanDataContext.IdeaThreePicEditor.IdeaId];
                        content.ShowMode = (int?)item[HuiChuanDataContext.IdeaPubEdit.ShowMode];
                        content.Wildcards = (string)item[HuiChuanDataContext.IdeaThreePicEditor.Wildcards];
                        content.ClickMonitorUrl = (string)item[HuiChuanDataContext.IdeaPubEdit.ClickMonitorUrl];
                        content.Paused = (int)item[HuiChuanDataContext.IdeaThreePicEditor.Pause] == 1 ? true : false;
                        content.Industry = MyJson.Deserialize<List<int>>((string)item[HuiChuanDataContext.IdeaPubEdit.Industry])?.ToArray();
                        content.Label = MyJson.Deserialize<List<string>>((string)item[HuiChuanDataContext.IdeaPubEdit.Label])?.ToArray();
                        content.Index = threeTemp;
                        content.Style = (int?)item[HuiChuanDataContext.IdeaThreePicEditor.Style];
                        content.LogoId = (long?)item[HuiChuanDataContext.IdeaPubEdit.LogoId];
                        content.CommonSource = (string)item[HuiChuanDataContext.IdeaPubEdit.CommonSource];
                        content.Content = new IdeaContent();
                        content.Content.Title = (string)item[HuiChuanDataContext.IdeaThreePicEditor.Title];
                        content.Content.Source = (string)item[HuiChuanDataContext.IdeaThreePicEditor.Source];
                        content.Content.Pic1Img = (string)item[HuiChuanDataContext.IdeaThreePicEditor.Pic1Img];
                        // Among the picture branches, only this one fills the second and third
                        // image fields. The other picture branches leave them unset.
                        content.Content.Pic2Img = (string)item[HuiChuanDataContext.IdeaThreePicEditor.Pic2Img];
                        content.Content.Pic3Img = (string)item[HuiChuanDataContext.IdeaThreePicEditor.Pic3Img];
                        if (creativeBlockedIdeaContents != null)
                        {
                            if (CreativeApplyPlanIds.Contains((long)item[HuiChuanDataContext.IdeaList.PlanId]) || CreativeApplyGroupIds.Contains((long)item[HuiChuanDataContext.IdeaList.GroupId]))
                            {
                                creativeBlockedIdeaContents.Add(content);
                                continue;
                            }
                        }
                        if ((int)item[HuiChuanDataContext.IdeaThreePicEditor.CommonEditorTag] == ((int)CommonEditorTag.Common_SelfMaterial))
                        {
                            planIds.Add(content.PlanId);
                        }
                        threeContentList.Add(content);
                        threeTemp += 1;
                    }
                    retrueContents = threeContentList.ToArray();
                    break;
                // Horizontal-video branch: the content also gets HalfTitle and Pic2Img, and the
                // record gets VideoId.
                case ELocalMateriayType.HorVideo:
                    Command cmdVideo = HuiChuanDataContext.IdeaHorVideoEditor.Select(HorVideoEditorColumns);
                    cmdVideo.InnerJoin(HuiChuanDataContext.IdeaList, new ColumnPair(HuiChuanDataContext.IdeaHorVideoEditor.IdeaId, HuiChuanDataContext.IdeaList.IdeaId));
                    cmdVideo.LeftJoin(HuiChuanDataContext.IdeaList, HuiChuanDataContext.IdeaPubEdit, new ColumnPair(HuiChuanDataContext.IdeaList.PlanId, HuiChuanDataContext.IdeaPubEdit.PlanId));
                    cmdVideo.WhereBuilder = (HuiChuanDataContext.IdeaHorVideoEditor.IdeaId == ids.ToArray());
                    cmdVideo.GetSqlText(CmdTextCallback);
                    var videoDataReader = cmdVideo.ExecuteDataReader(CmdTextCallback);
                    List<IdeaEdit> videoContentList = new List<IdeaEdit>();
                    int videoTemp = 0;
                    planIds = new List<long>(); ;
                    foreach (var item in videoDataReader.Read())
                    {
                        IdeaEdit content = new IdeaEdit();
                        content.GroupId = (long)item[HuiChuanDataContext.IdeaList.GroupId];
                        content.PlanId = (long)item[HuiChuanDataContext.IdeaList.PlanId];
                        content.IdeaId = (long?)item[HuiChuanDataContext.IdeaHorVideoEditor.IdeaId];
                        content.ShowMode = (int?)item[HuiChuanDataContext.IdeaPubEdit.ShowMode];
                        content.Wildcards = (string)item[HuiChuanDataContext.IdeaHorVideoEditor.Wildcards];
                        content.ClickMonitorUrl = (string)item[HuiChuanDataContext.IdeaPubEdit.ClickMonitorUrl];
                        content.Paused = (int)item[HuiChuanDataContext.IdeaHorVideoEditor.Pause] == 1 ? true : false;
                        content.Industry = MyJson.Deserialize<List<int>>((string)item[HuiChuanDataContext.IdeaPubEdit.Industry])?.ToArray();
                        content.Label = MyJson.Deserialize<List<string>>((string)item[HuiChuanDataContext.IdeaPubEdit.Label])?.ToArray();
                        content.Index = videoTemp;
                        content.Style = (int?)item[HuiChuanDataContext.IdeaHorVideoEditor.Style];
                        content.LogoId = (long?)item[HuiChuanDataContext.IdeaPubEdit.LogoId];
                        content.CommonSource = (string)item[HuiChuanDataContext.IdeaPubEdit.CommonSource];
                        content.Content = new IdeaContent();
                        content.Content.Title = (string)item[HuiChuanDataContext.IdeaHorVideoEditor.Title];
                        content.Content.Source = (string)item[HuiChuanDataContext.IdeaHorVideoEditor.Source];
                        // The table's SubTitle column goes into the content's HalfTitle field.
                        // Both other video branches do the same.
                        content.Content.HalfTitle = (string)item[HuiChuanDataContext.IdeaHorVideoEditor.SubTitle];
                        content.Content.Pic1Img = (string)item[HuiChuanDataContext.IdeaHorVideoEditor.Pic1Img];
                        content.Content.Pic2Img = (string)item[HuiChuanDataContext.IdeaHorVideoEditor.Pic2Img];
                        // VideoId is read as long?, so a null value leaves it null instead of
                        // throwing.
                        content.VideoId = (long?)item[HuiChuanDataContext.IdeaHorVideoEditor.VideoId];
                        if (creativeBlockedIdeaContents != null)
                        {
                            if (CreativeApplyPlanIds.Contains((long)item[HuiChuanDataContext.IdeaList.PlanId]) || CreativeApplyGroupIds.Contains((long)item[HuiChuanDataContext.IdeaList.GroupId]))
                            {
                                creativeBlockedIdeaContents.Add(content);
                                continue;
                            }
                        }
                        if ((int)item[HuiChuanDataContext.IdeaHorVideoEditor.CommonEditorTag] == ((int)CommonEditorTag.Common_SelfMaterial))
                        {
                            planIds.Add(content.PlanId);
                        }
                        videoContentList.Add(content);
                        videoTemp += 1;
                    }
                    retrueContents = videoContentList.ToArray();
                    break;
                // Vertical-video branch: the same fields as the horizontal-video branch, read from
                // IdeaVerVideoEditor.
                case ELocalMateriayType.VerVideo:
                    Command cmdVerVideo = HuiChuanDataContext.IdeaVerVideoEditor.Select(VerVideoEditorColumns);
                    cmdVerVideo.InnerJoin(HuiChuanDataContext.IdeaList, new ColumnPair(HuiChuanDataContext.IdeaVerVideoEditor.IdeaId, HuiChuanDataContext.IdeaList.IdeaId));
                    cmdVerVideo.LeftJoin(HuiChuanDataContext.IdeaList, HuiChuanDataContext.IdeaPubEdit, new ColumnPair(HuiChuanDataContext.IdeaList.PlanId, HuiChuanDataContext.IdeaPubEdit.PlanId));
                    cmdVerVideo.WhereBuilder = (HuiChuanDataContext.IdeaVerVideoEditor.IdeaId == ids.ToArray());
                    // Unlike the four branches above, this one makes no GetSqlText call before
                    // executing. The callback is still passed to ExecuteDataReader.
                    var verVideoDataReader = cmdVerVideo.ExecuteDataReader(CmdTextCallback);
                    List<IdeaEdit> verVideoContentList = new List<IdeaEdit>();
                    int verVideoTemp = 0;
                    planIds = new List<long>(); ;
                    foreach (var item in verVideoDataReader.Read())
                    {
                        IdeaEdit content = new IdeaEdit();
                        content.GroupId = (long)item[HuiChuanDataContext.IdeaList.GroupId];
                        content.PlanId = (long)item[HuiChuanDataContext.IdeaList.PlanId];
                        content.IdeaId = (long?)item[HuiChuanDataContext.IdeaVerVideoEditor.IdeaId];
                        content.ShowMode = (int?)item[HuiChuanDataContext.IdeaPubEdit.ShowMode];
                        content.Wildcards = (string)item[HuiChuanDataContext.IdeaVerVideoEditor.Wildcards];
                        content.ClickMonitorUrl = (string)item[HuiChuanDataContext.IdeaPubEdit.ClickMonitorUrl];
                        content.Paused = (int)item[HuiChuanDataContext.IdeaVerVideoEditor.Pause] == 1 ? true : false;
                        content.Industry = MyJson.Deserialize<List<int>>((string)item[HuiChuanDataContext.IdeaPubEdit.Industry])?.ToArray();
                        content.Label = MyJson.Deserialize<List<string>>((string)item[HuiChuanDataContext.IdeaPubEdit.Label])?.ToArray();
                        content.Index = verVideoTemp;
                        content.Style = (int?)item[HuiChuanDataContext.IdeaVerVideoEditor.Style];
                        content.LogoId = (long?)item[HuiChuanDataContext.IdeaPubEdit.LogoId];
                        content.CommonSource = (string)item[HuiChuanDataContext.IdeaPubEdit.CommonSource];
                        content.Content = new IdeaContent();
                        content.Content.Title = (string)item[HuiChuanDataContext.IdeaVerVideoEditor.Title];
                        content.Content.Source = (string)item[HuiChuanDataContext.IdeaVerVideoEditor.Source];
                        content.Content.HalfTitle = (string)item[HuiChuanDataContext.IdeaVerVideoEditor.SubTitle];
                        content.Content.Pic1Img = (string)item[HuiChuanDataContext.IdeaVerVideoEditor.Pic1Img];
                        content.Content.Pic2Img = (string)item[HuiChuanDataContext.IdeaVerVideoEditor.Pic2Img];
                        content.VideoId = (long?)item[HuiChuanDataContext.IdeaVerVideoEditor.VideoId];
                        if (creativeBlockedIdeaContents != null)
                        {
                            if (CreativeApplyPlanIds.Contains((long)item[HuiChuanDataContext.IdeaList.PlanId]) || CreativeApplyGroupIds.Contains((long)item[HuiChuanDataContext.IdeaList.GroupId]))
                            {
                                creativeBlockedIdeaContents.Add(content);
                                continue;
                            }
                        }
                        if ((int)item[HuiChuanDataContext.IdeaVerVideoEditor.CommonEditorTag] == ((int)CommonEditorTag.Common_SelfMaterial))
                        {
                            planIds.Add(content.PlanId);
                        }
                        verVideoContentList.Add(content);
                        verVideoTemp += 1;
                    }
                    retrueContents = verVideoContentList.ToArray();
                    break;
                // TopView vertical-video branch: like the other video branches, except that the
                // first image comes from B1_img into b1_img and Pic1Img is not set.
                case ELocalMateriayType.TopViewVerVideo:
                    Command cmdTopviewVideo = HuiChuanDataContext.IdeaTopViewVerVideoEditor.Select(TopViewVerVideoEditorColumns);
                    cmdTopviewVideo.InnerJoin(HuiChuanDataContext.IdeaList, new ColumnPair(HuiChuanDataContext.IdeaTopViewVerVideoEditor.IdeaId, HuiChuanDataContext.IdeaList.IdeaId));
                    cmdTopviewVideo.LeftJoin(HuiChuanDataContext.IdeaList, HuiChuanDataContext.IdeaPubEdit, new ColumnPair(HuiChuanDataContext.IdeaList.PlanId, HuiChuanDataContext.IdeaPubEdit.PlanId));
                    cmdTopviewVideo.WhereBuilder = (HuiChuanDataContext.IdeaTopViewVerVideoEditor.IdeaId == ids.ToArray());
                    // As in the vertical-video branch, the command is executed without a separate
                    // GetSqlText call.
                    var topViewDataReader = cmdTopviewVideo.ExecuteDataReader(CmdTextCallback);
                    List<IdeaEdit> topviewVerVideoContentList = new List<IdeaEdit>();
                    int topviewVerVideoTemp = 0;
                    planIds = new List<long>(); ;
                    foreach (var item in topViewDataReader.Read())
                    {
                        IdeaEdit content = new IdeaEdit();
                        content.GroupId = (long)item[HuiChuanDataContext.IdeaList.GroupId];
                        content.PlanId = (long)item[HuiChuanDataContext.IdeaList.PlanId];
                        content.IdeaId = (long?)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.IdeaId];
                        content.ShowMode = (int?)item[HuiChuanDataContext.IdeaPubEdit.ShowMode];
                        content.Wildcards = (string)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.Wildcards];
                        content.ClickMonitorUrl = (string)item[HuiChuanDataContext.IdeaPubEdit.ClickMonitorUrl];
                        content.Paused = (int)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.Pause] == 1 ? true : false;
                        content.Industry = MyJson.Deserialize<List<int>>((string)item[HuiChuanDataContext.IdeaPubEdit.Industry])?.ToArray();
                        content.Label = MyJson.Deserialize<List<string>>((string)item[HuiChuanDataContext.IdeaPubEdit.Label])?.ToArray();
                        content.Index = topviewVerVideoTemp;
                        content.Style = (int?)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.Style];
                        content.LogoId = (long?)item[HuiChuanDataContext.IdeaPubEdit.LogoId];
                        content.CommonSource = (string)item[HuiChuanDataContext.IdeaPubEdit.CommonSource];
                        content.Content = new IdeaContent();
                        content.Content.Title = (string)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.Title];
                        content.Content.HalfTitle = (string)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.SubTitle];
                        content.Content.Source = (string)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.Source];
                        // b1_img takes the place of Pic1Img here, so records from this branch have
                        // Pic1Img unset.
                        content.Content.b1_img = (string)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.B1_img];
                        content.Content.Pic2Img = (string)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.Pic2Img];
                        content.VideoId = (long?)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.VideoId];
                        if (creativeBlockedIdeaContents != null)
                        {
                            // The blocked-id check runs after the content is filled, so blocked
                            // records from this branch carry the same full set of fields as kept
                            // ones.
                            if (CreativeApplyPlanIds.Contains((long)item[HuiChuanDataContext.IdeaList.PlanId]) || CreativeApplyGroupIds.Contains((long)item[HuiChuanDataContext.IdeaList.GroupId]))
                            {
                                creativeBlockedIdeaContents.Add(content);
                                continue;
                            }
                        }
                        if ((int)item[HuiChuanDataContext.IdeaTopViewVerVideoEditor.CommonEditorTag] == ((int)CommonEditorTag.Common_SelfMaterial))
                        {
                            planIds.Add(content.PlanId);
                        }
                        topviewVerVideoContentList.Add(content);
                        topviewVerVideoTemp += 1;
                    }
                    retrueContents = topviewVerVideoContentList.ToArray();
                    break;

            }
            // Null only when type matched none of the seven cases. Otherwise it is an array, which
            // may be empty.
            return retrueContents;
        }
    }
}
