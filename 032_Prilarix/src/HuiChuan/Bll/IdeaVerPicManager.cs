/*
 * Manages locally edited vertical-picture creatives for one account database at a time; the
 * database is chosen with DBKeyHelper.GetDBIndex from an account id. A creative's local state
 * lives in the IdeaVerPicEditor row, its group and plan link in IdeaList, its plan-level settings
 * in IdeaPubEdit, and each pending change in a Tag row. The EditorTag read back from the editor
 * row decides how each operation treats a creative. A creative still tagged Add has never been
 * synced and is deleted outright, while other creatives are only marked or restored from the
 * synced Idea and IdeaPub tables. Bulk methods split the id list with AppConfig.TaskCount and
 * handle the parts in Parallel.ForEach. Each part checks Progress.IsCancel and advances
 * Progress.Value under a string lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using Prilarix.HuiChuan.ImportExport.Import;
using QuaveNor.Feed.Lanmenia;
using Prilarix.HuiChuan.Valid;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Model.AddModel;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll;

/// <summary>
/// Holds only static members, so the column lists and lock keys below are shared by every caller
/// and every parallel worker.
/// </summary>
public class IdeaVerPicManager
{
    /// <summary>
    /// Has no initializer, so it stays null until a caller assigns it.
    /// </summary>
    public static SqlColumn[] SelectedColumn { get; set; }

    /// <summary>
    /// Maps a display key to the column that is read for it, drawn from the account, group, plan,
    /// creative editor, group promotion settings and creative report tables. Each key is written
    /// the same as the column member it maps to. A duplicate key makes the collection initializer
    /// throw while the type is being initialized, and that failure makes every member of this class
    /// unusable.
    /// </summary>
    public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
    {
        //系统
        { "AccountId", Prilarix.Data.V3.HuiChuan.Account.AccountId}, { "AccountName", Prilarix.Data.V3.HuiChuan.Account.AccountName},
        
        //单元
        { "GroupId",GroupEditor.GroupId}, { "GroupName",GroupEditor.GroupName},
        
        //计划
        { "PlanId",PlanEditor.PlanId}, { "PlanName",PlanEditor.PlanName},
        
        //创意
        { "IdeaId",IdeaVerPicEditor.IdeaId}, { "Pic1Img",IdeaVerPicEditor.Pic1Img}, { "Title",IdeaVerPicEditor.Title},
        { "Source",IdeaVerPicEditor.Source}, { "Style",IdeaVerPicEditor.Style}, { "Pause",IdeaVerPicEditor.Pause},
        { "State",IdeaVerPicEditor.State}, { "EditorTag",IdeaVerPicEditor.EditorTag}, { "CommonEditorTag",IdeaVerPicEditor.CommonEditorTag},
        { "LocalStatus",IdeaVerPicEditor.LocalStatus},
        
        //推广设置
        {"ObjectiveType",GroupEditor.ObjectiveType},
            
        //创意报表
        { "Display",IdeaReportConvertStatis.Display}, { "Click",IdeaReportConvertStatis.Click}, { "Cost",IdeaReportConvertStatis.Cost},
        {"CTR",IdeaReportConvertStatis.CTR},{"CPC",IdeaReportConvertStatis.CPC}, {"CPM",IdeaReportConvertStatis.CPM},

        {"DeepBindingConversion",IdeaReportConvertStatis.DeepBindingConversion}, {"BindingConversion",IdeaReportConvertStatis.BindingConversion},
        {"DownloadCreate_conversion",IdeaReportConvertStatis.DownloadCreate_conversion},

        {"Downloaded_conversion",IdeaReportConvertStatis.Downloaded_conversion}, {"Activate_conversion",IdeaReportConvertStatis.Activate_conversion},
        {"CompleteRegistrationApi_conversion",IdeaReportConvertStatis.CompleteRegistrationApi_conversion},

        {"AddToCartApi_conversion",IdeaReportConvertStatis.AddToCartApi_conversion}, {"PurchaseApi_conversion",IdeaReportConvertStatis.PurchaseApi_conversion},
        {"Retained_conversion",IdeaReportConvertStatis.Retained_conversion},

        {"ViewContent_conversion",IdeaReportConvertStatis.ViewContent_conversion}, {"Search_conversion",IdeaReportConvertStatis.Search_conversion},
        {"FormSubmit_conversion",IdeaReportConvertStatis.FormSubmit_conversion},

        {"Phone_conversion",IdeaReportConvertStatis.Phone_conversion}, {"Download_conversion",IdeaReportConvertStatis.Download_conversion},
        {"AddToCart_conversion",IdeaReportConvertStatis.AddToCart_conversion},

        {"AddToWishlist_conversion",IdeaReportConvertStatis.AddToWishlist_conversion}, {"InitiateCheckout_conversion",IdeaReportConvertStatis.InitiateCheckout_conversion},
       {"Purchase_conversion",IdeaReportConvertStatis.Purchase_conversion},

        {"CompleteRegistration_conversion",IdeaReportConvertStatis.CompleteRegistration_conversion}, {"Consult_conversion",IdeaReportConvertStatis.Consult_conversion},
        {"Other_conversion",IdeaReportConvertStatis.Other_conversion},

        {"Scheme_schemeNum",IdeaReportConvertStatis.Scheme_schemeNum},{"AttachCreative_phoneClick",IdeaReportConvertStatis.AttachCreative_phoneClick},
        {"AttachCreative_formSubmit",IdeaReportConvertStatis.AttachCreative_formSubmit},

        {"SevenDayConsume",IdeaReportConvertStatis.SevenDayConsume},{"SevenDayConversion",IdeaReportConvertStatis.SevenDayConversion},

        {"SevenDayCostState",IdeaReportConvertStatis.SevenDayCostState}, {"SevenDayDeepConversion",IdeaReportConvertStatis.SevenDayDeepConversion},
        {"DayCostState",IdeaReportConvertStatis.DayCostState},

        {"AcceptAmount",IdeaReportConvertStatis.AcceptAmount}, {"PaidState",IdeaReportConvertStatis.PaidState},{"Amount",IdeaReportConvertStatis.Amount},

        {"Video_playNum",IdeaReportConvertStatis.Video_playNum}, {"Video_effectPlayNum",IdeaReportConvertStatis.Video_effectPlayNum},
        {"Video_p25PlayNum",IdeaReportConvertStatis.Video_p25PlayNum},

        {"Video_p50PlayNum",IdeaReportConvertStatis.Video_p50PlayNum}, {"Video_p75PlayNum",IdeaReportConvertStatis.Video_p75PlayNum},
        {"Video_p90PlayNum",IdeaReportConvertStatis.Video_p90PlayNum},

        {"Video_p100PlayNum",IdeaReportConvertStatis.Video_p100PlayNum}, {"Video_viewTimeCvr",IdeaReportConvertStatis.Video_viewTimeCvr},
        {"BindingCvr",IdeaReportConvertStatis.BindingCvr},

        {"BindingCpa",IdeaReportConvertStatis.BindingCpa}, {"DeepBindingCvr",IdeaReportConvertStatis.DeepBindingCvr},
        {"DeepBindingCpa",IdeaReportConvertStatis.DeepBindingCpa},

        {"DownloadCreate_cvr",IdeaReportConvertStatis.DownloadCreate_cvr}, {"DownloadCreate_cpa",IdeaReportConvertStatis.DownloadCreate_cpa},
        {"Downloaded_cvr",IdeaReportConvertStatis.Downloaded_cvr},

        {"Downloaded_cpa",IdeaReportConvertStatis.Downloaded_cpa}, {"Activate_cvr",IdeaReportConvertStatis.Activate_cvr},
        {"Activate_cpa",IdeaReportConvertStatis.Activate_cpa},

        {"CompleteRegistrationApi_cvr",IdeaReportConvertStatis.CompleteRegistrationApi_cvr}, {"CompleteRegistrationApi_cpa",IdeaReportConvertStatis.CompleteRegistrationApi_cpa},
        {"AddToCartApi_cvr",IdeaReportConvertStatis.AddToCartApi_cvr},

        {"AddToCartApi_cpa",IdeaReportConvertStatis.AddToCartApi_cpa}, {"PurchaseApi_cvr",IdeaReportConvertStatis.PurchaseApi_cvr},
        {"PurchaseApi_cpa",IdeaReportConvertStatis.PurchaseApi_cpa},

        {"Retained_cvr",IdeaReportConvertStatis.Retained_cvr}, {"Retained_cpa",IdeaReportConvertStatis.Retained_cpa},
        {"ViewContent_cvr",IdeaReportConvertStatis.ViewContent_cvr},

        {"ViewContent_cpa",IdeaReportConvertStatis.ViewContent_cpa},{"Search_cvr",IdeaReportConvertStatis.Search_cvr},  {"Search_cpa",IdeaReportConvertStatis.Search_cpa},

        {"FormSubmit_cvr",IdeaReportConvertStatis.FormSubmit_cvr}, {"FormSubmit_cpa",IdeaReportConvertStatis.FormSubmit_cpa},
        {"Phone_cvr",IdeaReportConvertStatis.Phone_cvr},

        {"Phone_cpa",IdeaReportConvertStatis.Phone_cpa}, {"Download_cvr",IdeaReportConvertStatis.Download_cvr},
        {"Download_cpa",IdeaReportConvertStatis.Download_cpa},

        {"AddToCart_cvr",IdeaReportConvertStatis.AddToCart_cvr}, {"AddToCart_cpa",IdeaReportConvertStatis.AddToCart_cpa},
        {"AddToWishlist_cvr",IdeaReportConvertStatis.AddToWishlist_cvr},

        {"AddToWishlist_cpa",IdeaReportConvertStatis.AddToWishlist_cpa}, {"InitiateCheckout_cvr",IdeaReportConvertStatis.InitiateCheckout_cvr},
        {"InitiateCheckout_cpa",IdeaReportConvertStatis.InitiateCheckout_cpa},

        {"Purchase_cvr",IdeaReportConvertStatis.Purchase_cvr}, {"Purchase_cpa",IdeaReportConvertStatis.Purchase_cpa},
        {"CompleteRegistration_cvr",IdeaReportConvertStatis.CompleteRegistration_cvr},

        {"CompleteRegistration_cpa",IdeaReportConvertStatis.CompleteRegistration_cpa}, {"Consult_cvr",IdeaReportConvertStatis.Consult_cvr},
        {"Consult_cpa",IdeaReportConvertStatis.Consult_cpa},

        {"Other_cvr",IdeaReportConvertStatis.Other_cvr}, {"Other_cpa",IdeaReportConvertStatis.Other_cpa}, {"Scheme_cvr",IdeaReportConvertStatis.Scheme_cvr},

        {"Scheme_cpa",IdeaReportConvertStatis.Scheme_cpa},

        {"SevenDayCvr",IdeaReportConvertStatis.SevenDayCvr}, {"SevenDayCpa",IdeaReportConvertStatis.SevenDayCpa},

        {"SevenDayDeepCvr",IdeaReportConvertStatis.SevenDayDeepCvr}, {"SevenDayDeepCpa",IdeaReportConvertStatis.SevenDayDeepCpa},
        {"Video_effectPlayCvr",IdeaReportConvertStatis.Video_effectPlayCvr},

        {"Video_effectPlayCpa",IdeaReportConvertStatis.Video_effectPlayCpa}, {"Video_finishPlayCvr",IdeaReportConvertStatis.Video_finishPlayCvr},
        {"Video_finishPlayCpa",IdeaReportConvertStatis.Video_finishPlayCpa},

        {"AttachCreative_phoneCtr",IdeaReportConvertStatis.AttachCreative_phoneCtr}, { "AttachCreative_formCtr",IdeaReportConvertStatis.AttachCreative_formCtr},
            
    };

    /// <summary>
    /// The list order is the column order of the tab-separated text that Copy produces, after the
    /// leading account name. Copy also passes this list as its select list, so any column added
    /// here must be reachable through Copy's joins.
    /// </summary>
    public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
    {
        //单元
        PlanList.GroupId,
               
        //计划
        PlanEditor.PlanName,

        //创意
        IdeaList.IdeaId, 
        IdeaVerPicEditor.Title, IdeaVerPicEditor.Pic1Img, IdeaVerPicEditor.Source, IdeaVerPicEditor.EditorTag, IdeaVerPicEditor.Pause,
        IdeaVerPicEditor.RepeatTag, IdeaVerPicEditor.LocalStatus, IdeaVerPicEditor.Style, IdeaVerPicEditor.Repeat,
        IdeaPubEdit.LogoId,IdeaPubEdit.ShowMode, IdeaPubEdit.Label, IdeaPubEdit.Industry,
        IdeaPubEdit.CommonSource,
        IdeaPubEdit.ClickMonitorUrl 
    };

    /// <summary>
    /// The editor and plan-level setting columns read from a source row when a creative is
    /// duplicated, re-added or pasted. The insert-parameter and paste-command builders read their
    /// fields from that row, so each field they need must be selected here.
    /// </summary>
    static List<SqlColumn> NeedColumn = new List<SqlColumn>
    {
        IdeaVerPicEditor.IdeaId, IdeaVerPicEditor.EditorTag, IdeaVerPicEditor.CommonEditorTag,IdeaVerPicEditor.Title, IdeaVerPicEditor.Pic1Img,
        IdeaVerPicEditor.Source, IdeaVerPicEditor.State, IdeaVerPicEditor.Wildcards, IdeaVerPicEditor.InvalidReasonList,
        IdeaVerPicEditor.Pause, IdeaVerPicEditor.RepeatTag, IdeaVerPicEditor.LocalStatus, IdeaVerPicEditor.Repeat, IdeaVerPicEditor.Style,
        IdeaPubEdit.LogoId, IdeaPubEdit.ShowMode, IdeaPubEdit.Label, IdeaPubEdit.Industry, IdeaPubEdit.CommonSource, IdeaPubEdit.ClickMonitorUrl };

    /// <summary>
    /// Columns read from the synced Idea and IdeaPub tables through IdeaList. The restore paths use
    /// this row to put a creative's editor values back to their synced state.
    /// </summary>
    static List<SqlColumn> IdeaColumn = new List<SqlColumn>
    {
        IdeaList.Title, Prilarix.Data.V3.HuiChuan.Idea.SubTitle, Prilarix.Data.V3.HuiChuan.Idea.Source, IdeaPub.ClickMonitorUrl, Prilarix.Data.V3.HuiChuan.Idea.IdeaId, Prilarix.Data.V3.HuiChuan.Idea.State, Prilarix.Data.V3.HuiChuan.Idea.RefuseReason, IdeaPub.ShowMode,
        Prilarix.Data.V3.HuiChuan.Idea.Pause,Prilarix.Data.V3.HuiChuan.Idea.Pic1Img,
        IdeaPub.LogoId, IdeaPub.Label, IdeaPub.Industry, IdeaPub.CommonSource };

    /// <summary>
    /// Index 0 is the group id and index 1 is the plan id. DeleteReAddIdea reads these two by
    /// position, so reordering the list swaps group and plan in the rows it writes.
    /// </summary>
    static List<SqlColumn> OtherColumn = new List<SqlColumn>
    {
        IdeaList.GroupId, IdeaList.PlanId 
    };

    /// <summary>
    /// These strings serve as lock objects. C# interns equal string literals, so
    /// mUpdataEditorRepeatKey and mUpdataPubEditorRepeatKey, which hold the same text, lock one
    /// shared monitor.
    /// </summary>
    private static string mDeleteIdeaRepeatKey = "删除创意公用锁：";
    private static string mUpdataEditorRepeatKey = "更新创意锁";
    private static string mRestoreRepeatKey = "恢复创意";
    private static string mCopyRepeatKey = "复制创意加锁";
    private static string mUpdataPubEditorRepeatKey = "更新创意锁";




    /// <summary>
    /// Returns the first row of the creative's editor fields joined with its plan's IdeaPubEdit
    /// settings, or null. The editor's own ShowMode is aliased as AddShowMode so it does not
    /// collide with IdeaPubEdit.ShowMode in the same row.
    /// </summary>
    public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
    {
        var db = DBKeyHelper.GetDBIndex(aAccId);
        var command = IdeaVerPicEditor.Select(IdeaVerPicEditor.IdeaId, IdeaVerPicEditor.EditorTag, IdeaVerPicEditor.Pause, IdeaVerPicEditor.State, IdeaVerPicEditor.Title,
            IdeaVerPicEditor.Source, IdeaVerPicEditor.Pic1Img, IdeaPubEdit.ShowMode, IdeaVerPicEditor.LocalStatus, IdeaVerPicEditor.RepeatTag,IdeaPubEdit.ClickMonitorUrl, IdeaPubEdit.Label, IdeaPubEdit.Industry,
            IdeaPubEdit.LogoId, IdeaPubEdit.CommonSource, IdeaVerPicEditor.ShowMode.As(IdeaAddVerPic.AddShowMode));


        // IdeaList provides the plan id that the next join needs. Because these are left joins, a
        // creative with no list row or no plan settings row is still returned, with those columns
        // empty.
        command.LeftJoin(IdeaList,
            new ColumnPair(IdeaVerPicEditor.IdeaId, IdeaList.IdeaId));

        // Joins IdeaPubEdit on the plan id taken from IdeaList, so every creative of one plan
        // reads the same plan-level settings row.
        command.LeftJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId)

           );

        command.WhereBuilder = IdeaVerPicEditor.IdeaId == aIdeaId;

        DataReader reader = command.ExecuteDataReader(db);
        string sql = command.GetSqlText(db);
        var ret = reader.Read();
        // A null from Read yields null. An empty sequence also yields null, because the cast to
        // the nullable type makes FirstOrDefault return null instead of a default struct.
        if (ret != null)
        {
            return ret.Cast<DataReaderItem?>().FirstOrDefault();
        }
        else
        {
            return null;
        }
    }



    /// <summary>
    /// Writes each MIdea as a new unsynced creative, tagged Add, together with its IdeaList row,
    /// its plan settings row and its Add tag. The method returns true only when every item reaches
    /// a positive tag insert. An empty sequence makes First throw; the catch logs it and returns
    /// false.
    /// </summary>
    public static bool Add(long acc, IEnumerable<MIdea> aValues)
    {
        try
        {
            int tempCount = 0;
            // The local status is computed once, from the first item only, and shared by all
            // items. SetAddStates can also fill in that first item's empty ClickMonitorUrl with
            // the account's first mobile allowed domain, while later items keep whatever they
            // hold.
            string localStatus = SetAddStates(acc, aValues.First());
            DBIndex db = DBKeyHelper.GetDBIndex(acc);
            foreach (MIdea item in aValues)
            {
                // Each creative gets a fresh local id from the account's id source, and the
                // editor, list and tag rows below all use that id.
                long id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                string image1 = BIdea.ConvertToOnliePath(acc, item.Image1,false);
                int result = IdeaVerPicEditor.Insert(IdeaVerPicEditor.IdeaId == id, IdeaVerPicEditor.Title == item.IdeaTitle,
                    IdeaVerPicEditor.Source == item.Source,IdeaVerPicEditor.Pic1Img == image1,IdeaVerPicEditor.ClickMonitorUrl == item.ClickMonitorUrl ,
                    IdeaVerPicEditor.Pause == (int)item.Pause,IdeaVerPicEditor.Wildcards == item.Wildcards, IdeaVerPicEditor.EditorTag == (int)ETagType.Add, 
                    IdeaVerPicEditor.Style == (int)EIdeaStyle.VerticalPic,
                    IdeaVerPicEditor.ShowMode == (int)item.ShowMode, IdeaVerPicEditor.LocalStatus == localStatus, IdeaVerPicEditor.LogoId == item.LogoId).ExecuteNonQuery(db);
                // The check is for >= 0, so an insert that reports 0 affected rows still goes on
                // to the list insert.
                if (result >= 0)
                {
                    // Links the new id to the item's group and plan. From here on, result holds
                    // the list insert's outcome, and that value is what the second check below
                    // tests.
                    result = BIdeaList.Insert(db, id, item.GroupId, item.PlanId, item.IdeaTitle, 0);

                    //查看计划是否已经添加
                    Command command = IdeaList.Select(IdeaList.PlanId);
                    command.WhereBuilder = IdeaList.IdeaId == id;
                    // Reads the plan id back from the IdeaList row just written, rather than using
                    // item.PlanId. If that row is missing, MyConvert falls back to 0.
                    long P = MyConvert.ToLong(command.ExecuteScalar(db), 0);
                    // When the plan is in the returned id list, only its CommonSource is updated.
                    // Otherwise a new IdeaPubEdit row is inserted for the plan.
                    List<long> planIds = BIdea.GetPlanIds(db);
                                        
                    QuaveNor.Feed.Lanmenia.Model.ImageFileInfo logo = BIdea.GetIdeaLogo(acc);
                    if (!planIds.Contains(P))
                    {
                        
                        // A new plan settings row starts as NoEdit with ShowMode 1 and the account
                        // logo returned by GetIdeaLogo; the item's own LogoId goes only into the
                        // editor row. Only the CommonSource comes from the item.
                        IdeaPubEdit.Insert(IdeaPubEdit.PlanId == P, IdeaPubEdit.EditorTag == (int)ETagType.NoEdit,IdeaPubEdit.ShowMode == 1, IdeaPubEdit.LogoId == logo.Id, IdeaPubEdit.CommonSource == item.CommonSource).ExecuteNonQuery(db);
                    }
                    else
                    {
                        Command updateCommand = IdeaPubEdit.Update(IdeaPubEdit.CommonSource == item.CommonSource);
                        updateCommand.WhereBuilder = IdeaPubEdit.PlanId == P;
                        updateCommand.ExecuteNonQuery(db);
                    }
                    if (result >= 0)
                    {
                        result = BTag.InsertTag(db, id,item.PlanId,item.GroupId, ETagType.Add, ELocalMateriayType.IdeaVerPic, localStatus, null);
                        // Only a positive tag insert counts an item as added. An item whose editor
                        // or list insert did not pass its check is never counted.
                        if (result > 0)
                        {
                            Interlocked.Increment(ref tempCount);
                        }
                    }
                }
            }
            // Enumerates aValues again to compare counts. Example: three items with two positive
            // tag inserts gives 2 == 3, which is false.
            return tempCount == aValues.ToList().Count;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error(ex);
            return false;
        }
    }


    /// <summary>
    /// For each creative, the EditorTag decides the action. A row already tagged Delete counts as
    /// done with no write. An Add row was never synced, so its editor, list and tag rows are
    /// removed. Any other row is marked deleted and gets a Delete tag so a later sync can remove it
    /// remotely. Returns the number of creatives counted as deleted; an error in one part is logged
    /// and the other parts go on.
    /// </summary>
    public static int DeleteIdea(long acc, List<long> list, Progress aProgress = null)
    {
        int tempCount = 0;
        try
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return tempCount;
            }
            DBIndex ImageDB = DBKeyHelper.GetDBIndex(acc);
            // GetTagParameters builds the Delete tag from this row, so it needs the local status,
            // the repeat tag and the group and plan ids that OtherColumn adds.
            List<SqlColumn> col = new List<SqlColumn> { IdeaVerPicEditor.EditorTag, IdeaVerPicEditor.IdeaId, IdeaVerPicEditor.LocalStatus, IdeaVerPicEditor.RepeatTag };
            col.AddRange(OtherColumn);

            // The parts run concurrently and all write the captured tempCount, which is why every
            // change to it below goes through Interlocked or the delete lock.
            System.Threading.Tasks.Parallel.ForEach(Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
            {
                try
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                    }
                    Command command = BIdeaVerPicEditor.GetJoinSelectCommand(col);
                    command.WhereBuilder = IdeaVerPicEditor.IdeaId == ids.ToArray();
                    DataReader reader = command.ExecuteDataReader(ImageDB);

                    List<long> delList = new List<long>();
                    List<long> updateList = new List<long>();
                    List<Parameters> pars = new List<Parameters>();
                    foreach (DataReaderItem item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // Reading Progress.Value and then setting it is two steps. The lock
                            // keeps workers that share this key from overwriting each other's
                            // increments.
                            lock (mDeleteIdeaRepeatKey)
                            {
                                int tempValue = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref tempValue);
                                aProgress.SetValue(tempValue);
                            }
                        }
                        // A missing or unreadable tag converts to 0 and then falls through to the
                        // branches below.
                        ETagType tagType = (ETagType)MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag], 0);
                        // A creative already marked Delete counts as deleted without any write, so
                        // deleting the same ids twice reports them both times.
                        if (tagType == ETagType.Delete)
                        {
                            Interlocked.Increment(ref tempCount);
                            continue;
                        }
                        else if (tagType == ETagType.Add)
                        {
                            //没有同步的计划，直接记录删除状态
                            delList.Add(MyConvert.ToLong(item[IdeaVerPicEditor.IdeaId]));
                        }
                        else
                        {
                            // The tag parameters are built from the row as it was read, before the
                            // update below changes its EditorTag.
                            updateList.Add(MyConvert.ToLong(item[IdeaVerPicEditor.IdeaId]));
                            pars.Add(BIdeaVerPicEditor.GetTagParameters(item, ETagType.Delete));
                        }
                       
                    }

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (delList != null && delList.Count > 0)
                    {
                        // The count comes from the editor-row delete. The IdeaList and Tag rows
                        // for the same ids are removed after it, and their results are not
                        // counted.
                        int tempDeleteCount = BIdeaVerPicEditor.Delete(ImageDB, delList);
                        lock (mDeleteIdeaRepeatKey)
                        {
                            tempCount += tempDeleteCount;
                        }
                        BIdeaList.Delete(ImageDB, delList);
                        BTag.DeleteTag(ImageDB, delList, ELocalMateriayType.IdeaVerPic, true);
                    }

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    if (updateList != null && updateList.Count > 0)
                    {
                        // If fewer rows are affected than ids passed, the shortfall is only
                        // logged; the affected count is still added and the Delete tags are still
                        // inserted for every id.
                        int tempUpdateCount = BIdeaVerPicEditor.UpdateToDelete(ImageDB, updateList);
                        lock (mDeleteIdeaRepeatKey)
                        {
                            tempCount += tempUpdateCount;
                        }
                        if (updateList != null && tempUpdateCount < updateList.Count)
                        {
                            AppLogger.Logger.Error("执行图片删除状态更新操作后，影响条数小于需要删除的创意ID数");
                        }
                        BTag.InsertTag(ImageDB, pars);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error("删除创意", ex);
                }
            });

            return tempCount;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("删除创意", ex);
            return tempCount;
        }
    }

    /// <summary>
    /// Replaces each creative with a copy under a new local id: a new editor row, an Add tag and a
    /// list row. DeleteIdea then removes or marks the originals of the same part. Returns the
    /// number of editor inserts that affected a row.
    /// </summary>
    public static int DeleteReAddIdea(long acc, List<long> list, Progress aProgress)
    {
        int tempSuccessCount = 0;
        try
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return tempSuccessCount;
            }
            List<List<long>> tempList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
            DBIndex ImageDB = DBKeyHelper.GetDBIndex(acc);
            // OtherColumn is appended so that every row also carries the group and plan ids that
            // the tag and list inserts read by position.
            var NeedColumns = new List<SqlColumn>();
            NeedColumns.AddRange(NeedColumn);
            NeedColumns.AddRange(OtherColumn);
            System.Threading.Tasks.Parallel.ForEach(tempList, (ids) =>
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                Command command = BIdeaVerPicEditor.GetJoinSelectCommand(NeedColumns);
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = IdeaVerPicEditor.IdeaId == ids.ToArray();
                }
                DataReader reader = command.ExecuteDataReader(ImageDB);
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        // Shares the delete lock with DeleteIdea, so progress updates from both
                        // methods are serialized against each other.
                        lock (mDeleteIdeaRepeatKey)
                        {
                            int tempValue = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref tempValue);
                            aProgress.SetValue(tempValue);
                        }
                    }
                    long newID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    // The copy keeps the source row's LocalStatus, so any recorded validation
                    // errors carry over to the new id.
                    int result = IdeaVerPicEditor.Insert(BIdeaVerPicEditor.GetEditorInsertParameter(item, newID, item[IdeaVerPicEditor.LocalStatus].AsStr())).ExecuteNonQuery(ImageDB);


                    if (result > 0)
                    {
                        Interlocked.Increment(ref tempSuccessCount);
                    }
                    // Argument order here is id, plan, group, with the plan taken from
                    // OtherColumn[1] and the group from OtherColumn[0]. A failed tag insert is
                    // logged, but the list row is still written.
                    result = BTag.InsertTag(ImageDB, newID, item.AsLong(OtherColumn[1]), item.AsLong(OtherColumn[0]), ETagType.Add, ELocalMateriayType.IdeaVerPic, item[IdeaVerPicEditor.LocalStatus].AsStr(),item[IdeaVerPicEditor.RepeatTag].AsStr());
                    
                    if (result <= 0)
                    {
                        AppLogger.Logger.Error("删除重添加创意时，插入TAG表失败");
                    }
                    // The list insert takes the group before the plan, the reverse of the tag call
                    // above.
                    BIdeaList.Insert(ImageDB, newID, item.AsLong(OtherColumn[0]), item.AsLong(OtherColumn[1]), item[IdeaList.Title].AsStr(), 0);

                }
                // Called once per part, after all the new ids for that part have been taken.
                AddMaterialID.SetUUID(acc);
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                // The originals are removed only after their copies are written. A cancel noticed
                // at the check above leaves both the copies and the originals of that part in
                // place.
                DeleteIdea(acc, ids, null);
            });

            return tempSuccessCount;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("删除创意", ex);
            return tempSuccessCount;
        }
    }

    /// <summary>
    /// Sets one editor column to aValue on every listed creative and records the column's
    /// validation result in LocalStatus. It also writes or refreshes the Update tag. Rows that
    /// already hold the value count as successes with no write. Returns the success count, or 0 on
    /// cancel or on error.
    /// </summary>
    public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
    {
        try
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }
            // Every creative receives the same value, so validation runs once. A non-null result
            // is stored as an error entry for this column in each row's LocalStatus.
            ValidResult valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
            DBIndex NetDb = DBKeyHelper.GetDBIndex(accId);
            List<List<long>> targetPlans = Prilarix.Common.ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
            int tempSuccessCount = 0;
            System.Threading.Tasks.Parallel.ForEach(targetPlans, (ids) =>
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                // Each part gets its own reader and its own reusable update command, so no command
                // object is shared across the parallel workers.
                DataReader reader = GetEditorSelectCommand(aColumn, ids).ExecuteDataReader(NetDb);
                Command command = IdeaVerPicEditor.Update();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        lock (mUpdataEditorRepeatKey)
                        {
                            int tempValue = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref tempValue);
                            aProgress.SetValue(tempValue);
                        }
                    }
                    object dbValue = item[aColumn];
                    // The equality shortcut applies only when both values are non-null. A null on
                    // either side always goes on to the update.
                    if (dbValue != null && aValue != null)
                    {
                        // For a title, the Wildcards column is set to the id of the word package
                        // named in the new title. This happens before the equality check, so it
                        // runs even when the title is unchanged.
                        if (aColumn.Name == IdeaVerPicEditor.Title.Name)
                        {
                            string dbStr = dbValue.ToString();
                            string setStr = aValue.ToString();

                            //查看template所对应的Id值。
                            string text = BIdea.getPackageName(setStr);
                            // A word package whose Tag does not match leaves Wildcards as it is.
                            KeyValueItem tempItem = BIdea.GetWordPackageDataSource(accId).Find(x => x.Tag.ToString() == text);

                            if (tempItem != null)
                            {
                                long templateId = MyConvert.ToLong(tempItem.Key, 0);
                                Command wildcardsCommand = IdeaVerPicEditor.Update(IdeaVerPicEditor.Wildcards == templateId);
                                wildcardsCommand.WhereBuilder = IdeaVerPicEditor.IdeaId == item[IdeaVerPicEditor.IdeaId].AsStr();
                                wildcardsCommand.ExecuteNonQuery(NetDb);
                            }

                            if (dbStr.Equals(setStr))
                            {
                                Interlocked.Increment(ref tempSuccessCount);
                                continue;
                            }
                        }
                        else if (aColumn.Name == IdeaVerPicEditor.Source.Name || aColumn.Name == IdeaVerPicEditor.Pic1Img.Name)
                        {
                            string dbStr = dbValue.ToString();
                            string setStr = aValue.ToString();
                            if (dbStr.Equals(setStr))
                            {
                                Interlocked.Increment(ref tempSuccessCount);
                                continue;
                            }
                        }
                        else if (aColumn.Name == IdeaVerPicEditor.Pause.Name)
                        {
                            // Pause is compared as a number, so a stored 1 and a passed "1" are
                            // equal. Both sides fall back to 0 when they cannot be converted.
                            short dbShort = MyConvert.ToShort(dbValue, 0);
                            short setShort = MyConvert.ToShort(aValue, 0);
                            if (dbShort == setShort)
                            {
                                Interlocked.Increment(ref tempSuccessCount);
                                continue;
                            }
                        }
                    }
                    // Replaces this column's entry in the stored LocalStatus list, adding an error
                    // entry if validation failed, and serializes the result. An empty list is
                    // written as an empty string.
                    var oldLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(item[IdeaVerPicEditor.LocalStatus].AsStr());
                    var localStatus = UpdateLocalStatus(valid, oldLocalStatusModels, aColumn.Name);
                    // Parameters and the filter are replaced for every row before the shared
                    // command runs, so a row never reuses the previous row's filter.
                    command.Parameters = new Parameters[]{GetEditorParameters(aColumn, aValue, MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]), localStatus)
                    };
                    command.WhereBuilder = IdeaVerPicEditor.IdeaId == item[IdeaVerPicEditor.IdeaId].AsStr();
                    int execuCount = command.ExecuteNonQuery(NetDb);
                    string Sql = command.GetSqlText(NetDb);

                    if (execuCount > 0)
                    {
                        Interlocked.Increment(ref tempSuccessCount);
                    }

                    // IsEdited reads the tag captured before this update. A NoEdit creative gets a
                    // new Update tag row; any other creative has its existing tag updated with the
                    // tag value and repeat tag read before the write. Example: a NoEdit row
                    // becomes EditedUpdate in the editor table and gains an Update tag.
                    if (!IsEdited(NetDb, item))
                    {
                        BTag.InsertTag(NetDb, item[IdeaVerPicEditor.IdeaId].AsLong(), item[IdeaList.PlanId].AsLong(), item[IdeaList.GroupId].AsLong(), ETagType.Update, ELocalMateriayType.IdeaVerPic, localStatus, null);
                    }
                    else
                    {
                        BTag.UpdateTag(NetDb, item[IdeaVerPicEditor.IdeaId].AsLong(), ELocalMateriayType.IdeaVerPic, MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]), localStatus, item[IdeaVerPicEditor.RepeatTag].AsLong());
                    }
                }
            });
            // A cancel noticed after the loop returns 0, even though some rows may already have
            // been written.
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }
            return tempSuccessCount;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("UpdataEditor更新编辑信息异常", ex);
            return 0;
        }
    }


    /// <summary>
    /// Does what UpdataEditor does, but for plan-level fields: link, industry, label, common
    /// source, show mode and logo. It also inserts or updates the plan's IdeaPubEdit row through
    /// BIdeaPubEdit and writes Add or CommonUpdate tags. Returns the success count, or 0 on cancel
    /// or on error.
    /// </summary>
    public static int UpdataPubEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
    {
        try
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }
            // Validated once for the shared value; the result feeds each row's LocalStatus update
            // below.
            ValidResult valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
            DBIndex NetDb = DBKeyHelper.GetDBIndex(accId);
            List<List<long>> targetPlans = Prilarix.Common.ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
            int tempSuccessCount = 0;
            System.Threading.Tasks.Parallel.ForEach(targetPlans, (ids) =>
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                DataReader reader = GetEditorSelectCommand(aColumn, ids).ExecuteDataReader(NetDb);
                Command command = IdeaVerPicEditor.Update();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        // Uses the same lock as UpdataEditor, and that lock's text is also the
                        // text of the pub-editor key.
                        lock (mUpdataEditorRepeatKey)
                        {
                            int tempValue = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref tempValue);
                            aProgress.SetValue(tempValue);
                        }
                    }
                    object dbValue = item[aColumn];
                    if (dbValue != null && aValue != null)
                    {
                        // The string-valued plan fields are compared as text, so JSON-encoded
                        // industry and label values count as equal only when their serialized text
                        // matches exactly.
                        if (aColumn.Name == IdeaPubEdit.ClickMonitorUrl.Name || aColumn.Name == IdeaPubEdit.Industry.Name
                            || aColumn.Name == IdeaPubEdit.Label.Name || aColumn.Name == IdeaPubEdit.CommonSource.Name)
                        {
                            string dbStr = dbValue.ToString();
                            string setStr = aValue.ToString();
                            if (dbStr.Equals(setStr))
                            {
                                Interlocked.Increment(ref tempSuccessCount);
                                continue;
                            }
                        }
                        else if (aColumn.Name == IdeaPubEdit.ShowMode.Name)
                        {
                            short dbShort = MyConvert.ToShort(dbValue, 0);
                            short setShort = MyConvert.ToShort(aValue, 0);
                            if (dbShort == setShort)
                            {
                                Interlocked.Increment(ref tempSuccessCount);
                                continue;
                            }
                        }
                        else if (aColumn.Name == IdeaPubEdit.LogoId.Name)
                        {
                            // The logo is compared as a long, and each side falls back to 0 when
                            // it cannot be converted.
                            long dbLong = MyConvert.ToLong(dbValue, 0);
                            long setLong = MyConvert.ToLong(aValue, 0);
                            if (dbLong == setLong)
                            {
                                Interlocked.Increment(ref tempSuccessCount);
                                continue;
                            }
                        }
                    }
                    var oldLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(item[IdeaVerPicEditor.LocalStatus].AsStr());
                    var localStatus = UpdateLocalStatus(valid, oldLocalStatusModels, aColumn.Name);

                    // Besides the field itself, the parameters set CommonEditorTag to CommonUpdate
                    // unless the creative is still tagged Add.
                    command.Parameters = new Parameters[] { GetPubEditorParameters(aColumn, aValue, MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]), localStatus) };
                    command.WhereBuilder = IdeaVerPicEditor.IdeaId == item[IdeaVerPicEditor.IdeaId].AsStr();
                    int execuCount = command.ExecuteNonQuery(NetDb);
                    string Sql = command.GetSqlText(NetDb);
                    if (execuCount > 0)
                    {
                        Interlocked.Increment(ref tempSuccessCount);
                    }

                    // Builds the plan settings to store: the changed column takes aValue and every
                    // other field keeps the value read from the row. Industry and Label are JSON
                    // arrays and fall back to empty arrays when parsing fails. Example: for Label
                    // with aValue ["a"], Label becomes ["a"] and the link, logo and show mode stay
                    // as read.
                    MIdeaPubEditor pubEditor = new MIdeaPubEditor
                    {
                        PlanId = item[IdeaList.PlanId].AsLong(),
                        ClickMonitorUrl = aColumn.Name == IdeaPubEdit.ClickMonitorUrl.Name ? aValue.AsStr() : item[IdeaPubEdit.ClickMonitorUrl].AsStr(),
                        Industry = aColumn.Name == IdeaPubEdit.Industry.Name ? MyJson.Deserialize<List<int>>(aValue, new List<int>()).ToArray() : MyJson.Deserialize<int[]>(item[IdeaPubEdit.Industry].AsStr(), new int[0]),
                        Label = aColumn.Name == IdeaPubEdit.Label.Name ? MyJson.Deserialize<List<string>>(aValue, new List<string>()).ToArray() : MyJson.Deserialize<string[]>(item[IdeaPubEdit.Label].AsStr(), new string[0]),
                        LogoId = aColumn.Name == IdeaPubEdit.LogoId.Name ? MyConvert.ToLong(aValue, 0) : item[IdeaPubEdit.LogoId].AsLong(),
                        ShowMode = (Prilarix.HuiChuan.Common.EShowMode)(aColumn.Name == IdeaPubEdit.ShowMode.Name ? MyConvert.ToInt(aValue, 0) : MyConvert.ToInt(item[IdeaPubEdit.ShowMode].AsStr(), 0)),
                        CommonSource = aColumn.Name == IdeaPubEdit.CommonSource.Name ? aValue.AsStr() : item[IdeaPubEdit.CommonSource].AsStr()
                    };

                    // An unsynced creative only needs its plan settings stored and an Add tag
                    // inserted; no CommonUpdate tag is written for it.
                    if (MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]) == (int)ETagType.Add)
                    {
                        // If the account already has settings for this plan, that row is updated;
                        // otherwise a row is inserted.
                        if (BIdea.SamePlanIsExist(accId, item[IdeaList.PlanId].AsLong()))
                        {
                            BIdeaPubEdit.Update(aColumn, aValue.AsStr(), accId, pubEditor);
                        }
                        else
                        {
                            BIdeaPubEdit.Insert(aColumn, aValue.AsStr(), accId, pubEditor);
                        }

                        BTag.InsertTag(NetDb, item[IdeaVerPicEditor.IdeaId].AsLong(), item[IdeaList.PlanId].AsLong(), item[IdeaList.GroupId].AsLong(), ETagType.Add, ELocalMateriayType.IdeaVerPic, localStatus, null);
                    }
                    else
                    {
                        // Reads CommonEditorTag from the database after this row's update has run,
                        // so the value just written is the one tested; a missing row also counts
                        // as edited.
                        if (IsCommonEdited(NetDb, item))
                        {
                            BTag.InsertTag(NetDb, item[IdeaVerPicEditor.IdeaId].AsLong(), item[IdeaList.PlanId].AsLong(), item[IdeaList.GroupId].AsLong(), ETagType.CommonUpdate, ELocalMateriayType.IdeaVerPic, localStatus, null);

                        }
                        if (BIdea.SamePlanIsExist(accId, item[IdeaList.PlanId].AsLong()))
                        {
                            BIdeaPubEdit.Update(aColumn, aValue.AsStr(), accId, pubEditor);
                        }
                        else
                        {
                            BIdeaPubEdit.Insert(aColumn, aValue.AsStr(), accId, pubEditor);
                        }
                    }

                }
            });
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }
            return tempSuccessCount;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("UpdataPubEditor更新编辑信息异常", ex);
            return 0;
        }
    }

    /// <summary>
    /// Restores creatives one row at a time. Untouched creatives count as done, Add creatives are
    /// deleted, and others get their synced values back. The creative's Tag rows and its plan's
    /// IdeaPubEdit row are then deleted. Returns the number of creatives restored or already
    /// untouched.
    /// </summary>
    public static int RestoreIdeaOld(long acc, List<long> list, Progress aProgress = null)
    {
        int tempSuccessCount = 0;
        try
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return tempSuccessCount;
            }
            var ImageDB = DBKeyHelper.GetDBIndex(acc);
            System.Threading.Tasks.Parallel.ForEach(Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                Command command = IdeaVerPicEditor.Select(IdeaList.PlanId, IdeaVerPicEditor.IdeaId, IdeaVerPicEditor.EditorTag, IdeaVerPicEditor.CommonEditorTag);

                // The inner join drops any creative with no IdeaList row, so its id is neither
                // counted nor restored.
                command.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, IdeaVerPicEditor.IdeaId));

                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = IdeaVerPicEditor.IdeaId == ids.ToArray();
                }

                var reader = command.ExecuteDataReader(ImageDB);
                // The synced-values query is built once per part, and only its filter changes for
                // each row.
                var sel = IdeaList.Select(IdeaColumn.ToArray());

                sel.LeftJoin(Prilarix.Data.V3.HuiChuan.Idea, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.Idea.IdeaId));
                sel.LeftJoin(IdeaList, IdeaPub, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));

                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        lock (mRestoreRepeatKey)
                        {
                            int tempValue = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref tempValue);
                            aProgress.SetValue(tempValue);
                        }
                    }
                    // A creative with neither EditorTag nor CommonEditorTag set has nothing to
                    // undo, so it counts as restored with no write.
                    if (MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]) == (int)ETagType.NoEdit && MyConvert.ToInt(item[IdeaVerPicEditor.CommonEditorTag]) == (int)ETagType.NoEdit)
                    {
                        Interlocked.Increment(ref tempSuccessCount);
                        continue;
                    }
                    if (MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]) == (int)ETagType.Add)
                    {
                        int result = BIdeaVerPicEditor.Delete(ImageDB, new List<long> 
                        { 
                            item[IdeaVerPicEditor.IdeaId].AsLong()              
                        });
                        if (result <= 0)
                        {
                            AppLogger.Logger.Error("RestoreIdea");
                        }
                        BIdeaList.Delete(ImageDB, new List<long> 
                        { 
                            item[IdeaVerPicEditor.IdeaId].AsLong()           
                        });
                        Interlocked.Increment(ref tempSuccessCount);
                    }
                    else
                    {
                        sel.WhereBuilder = Prilarix.Data.V3.HuiChuan.Idea.IdeaId == item[IdeaVerPicEditor.IdeaId].AsStr();
                        DataReader dataReader = sel.ExecuteDataReader(ImageDB);
                        // When no synced row exists, continue also skips the tag and plan-settings
                        // deletes below, so that creative keeps its Tag rows.
                        if (dataReader == null || dataReader.Count == 0)
                        {
                            continue;
                        }
                        DataReaderItem idea = dataReader.Read().FirstOrDefault();
                        if (BIdeaVerPicEditor.Restore(ImageDB, idea, item[IdeaVerPicEditor.IdeaId].AsLong(), item[IdeaList.PlanId].AsLong()) > 0)
                        {
                            Interlocked.Increment(ref tempSuccessCount);
                        }
                    }

                    BTag.DeleteTag(ImageDB, new List<long>
                    {
                        item[IdeaVerPicEditor.IdeaId].AsLong()
                    }, ELocalMateriayType.IdeaVerPic, true);

                    // Deletes the whole plan's settings row, which affects every creative in that
                    // plan, not only this one.
                    BIdeaPubEdit.Delete(ImageDB, new List<long>
                    {
                        item[IdeaList.PlanId].AsLong()
                    },  true);
                }
            });

            return tempSuccessCount;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("还原创意", ex);
            return tempSuccessCount;
        }
    }

    /// <summary>
    /// The batched form of RestoreIdeaOld. Per part it collects the Add ids and the synced ids and
    /// deletes all the Add ids in one call. Restore commands for the synced ids are run in batches,
    /// and the Tag rows of every id in the part are deleted at the end. Returns the number of
    /// deleted plus restored creatives.
    /// </summary>
    public static int RestoreIdea(long acc, List<long> list, Progress aProgress = null)
    {
        int tempSuccessCount = 0;
        try
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return tempSuccessCount;
            }
            var ImageDB = DBKeyHelper.GetDBIndex(acc);
            System.Threading.Tasks.Parallel.ForEach(Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                Command command = IdeaVerPicEditor.Select(IdeaList.PlanId, IdeaVerPicEditor.IdeaId, IdeaVerPicEditor.EditorTag, IdeaVerPicEditor.CommonEditorTag);

                command.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, IdeaVerPicEditor.IdeaId));

                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = IdeaVerPicEditor.IdeaId == ids.ToArray();
                }

                var reader = command.ExecuteDataReader(ImageDB);
                var sel = IdeaList.Select(IdeaColumn.ToArray());

                sel.LeftJoin(Prilarix.Data.V3.HuiChuan.Idea, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.Idea.IdeaId));
                sel.LeftJoin(IdeaList, IdeaPub, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));

                List<long> ideaIDList = new List<long>();
                List<long> delIdList = new List<long>();

                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // An untouched creative advances the progress but is not added to the success
                    // count. It is not added to either list, yet its Tag rows are still deleted at
                    // the end of the part.
                    if (MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]) == (int)ETagType.NoEdit && MyConvert.ToInt(item[IdeaVerPicEditor.CommonEditorTag]) == (int)ETagType.NoEdit)
                    {
                        lock (mRestoreRepeatKey)
                        {
                            // aProgress may be null here, so the null-conditional reads give 0 and
                            // the SetValue call is skipped.
                            int tempValue = MyConvert.ToInt(aProgress?.Value, 0);
                            Interlocked.Increment(ref tempValue);
                            aProgress?.SetValue(tempValue);
                        }
                        continue;
                    }
                    if (MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]) == (int)ETagType.Add)
                    {
                        ideaIDList.Add(item[IdeaVerPicEditor.IdeaId].AsLong());
                    }
                    else
                    {
                        delIdList.Add(item[IdeaVerPicEditor.IdeaId].AsLong());
                    }
                    // Deletes the plan settings row of each edited creative's plan inside the
                    // loop, before any editor row is deleted or restored.
                    BIdeaPubEdit.Delete(ImageDB, new List<long>
                    {
                        item[IdeaList.PlanId].AsLong()
                    }, true);
                }

                if (ideaIDList.Count > 0)
                {
                    // The affected-row count is added to both the progress value and the success
                    // count. Example: 5 Add ids with 5 rows deleted adds 5 to each.
                    int result = BIdeaVerPicEditor.Delete(ImageDB, ideaIDList);
                    if (result <= 0)
                    {
                        AppLogger.Logger.Error("RestoreIdea");
                    }
                    BSEMIdeaList.Delete(ImageDB, ideaIDList);

                    lock (mRestoreRepeatKey)
                    {
                        int tempValue = MyConvert.ToInt(aProgress?.Value, 0);
                        tempValue += result;
                        tempSuccessCount += result;
                        aProgress?.SetValue(tempValue);
                    }
                }
                if (delIdList.Count > 0)
                {
                    // One query fetches the synced rows for every non-Add id. An id with no synced
                    // row returns nothing and is neither restored nor counted.
                    sel.WhereBuilder = Prilarix.Data.V3.HuiChuan.Idea.IdeaId == delIdList.ToArray();
                    DataReader dataReader = sel.ExecuteDataReader(ImageDB);

                    var cList = new List<Command>();
                    foreach (DataReaderItem idea in dataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                        }

                        // A creative counts as restored only when RestoreCommand returns at least
                        // one command.
                        var result = BIdeaVerPicEditor.RestoreCommand(idea, idea[Prilarix.Data.V3.HuiChuan.Idea.IdeaId].AsLong(), idea[IdeaList.PlanId].AsLong());
                        if (result.Count > 0)
                        {
                            cList.AddRange(result);
                            lock (mRestoreRepeatKey)
                            {
                                int tempValue = MyConvert.ToInt(aProgress?.Value, 0);
                                Interlocked.Increment(ref tempValue);
                                Interlocked.Increment(ref tempSuccessCount);
                                aProgress?.SetValue(tempValue);
                            }
                        }

                        // Runs the queued commands once more than LargeTaskCount have built up;
                        // the remainder runs after the loop.
                        if (cList.Count > AppConfig.LargeTaskCount)
                        {
                            Operation.ExecuteNonQuery(ImageDB, cList.ToArray());
                            cList.Clear();
                        }
                    }

                    if (cList.Count > 0)
                    {
                        Operation.ExecuteNonQuery(ImageDB, cList.ToArray());
                    }
                }
                // Deletes the Tag rows of every id in the part, whatever branch each id took
                // above.
                BTag.DeleteTag(ImageDB, ids, ELocalMateriayType.IdeaVerPic, true);
            });

            return tempSuccessCount;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("还原创意", ex);
            return tempSuccessCount;
        }
    }


    /// <summary>
    /// Builds tab-separated text with one line per creative: a line break, the account name, then
    /// each mCopyColumn value followed by a tab. Example: two creatives give two lines, each
    /// starting with the account name. A cancel before the start returns an empty builder, a cancel
    /// during the loop returns null, and an error returns the text built so far.
    /// </summary>
    public static System.Text.StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
    {
        var result = new System.Text.StringBuilder();
        try
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return result;
            }
            var NetDb = DBKeyHelper.GetDBIndex(acc);
            Command command = IdeaVerPicEditor.Select(mCopyColumn.ToArray());
            // Inner joins through IdeaList, PlanList and PlanEditor, so a creative missing any of
            // those rows is left out of the text.
            command.InnerJoin(IdeaList, new ColumnPair(IdeaVerPicEditor.IdeaId, IdeaList.IdeaId));
            command.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
            command.InnerJoin(PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
            command.WhereBuilder = IdeaVerPicEditor.IdeaId == list.ToArray();
            DataReader reader = command.ExecuteDataReader(NetDb);
            // If the account is not in AppConfig.AccountList the name is null, and Append(null)
            // adds nothing, so the line starts with a bare tab.
            string accountName = AppConfig.AccountList.Find(account => account.Aid == acc)?.AName;

            foreach (DataReaderItem item in reader.Read())
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return null;
                    }
                    lock (mCopyRepeatKey)
                    {
                        int tempValue = MyConvert.ToInt(aProgress.Value, 0);
                        Interlocked.Increment(ref tempValue);
                        aProgress.SetValue(tempValue);
                    }
                }

                result.AppendLine();
                result.Append(accountName);
                result.Append("\t");
                foreach (SqlColumn col in mCopyColumn)
                {
                    result.Append(GetColString(col, item));
                    result.Append("\t");
                }
            }
            return result;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("复制创意信息出错", ex);
            return result;
        }
    }

    /// <summary>
    /// Turns the pause, show mode, style and editor tag codes into their descriptions. Codes that
    /// cannot be converted become 0 first. Every other column is written with ToString.
    /// </summary>
    private static string GetColString(SqlColumn column, DataReaderItem item)
    {
        switch (column.Name)
        {
            case "Pause":
                return CommonTypeManager.GetPauseDesc(item[column.Name]);
            case "ShowMode":
                return ((QuaveNor.Feed.Lanmenia.EShowMode)MyConvert.ToInt(item[column.Name], 0)).ToDesc();
            case "Style":
                return ((EIdeaStyle)MyConvert.ToInt(item[column.Name], 0)).ToDesc();
            case "EditorTag":
                return ((ETagType)MyConvert.ToInt(item[column.Name], 0)).ToDesc();
            default:
                return item[column.Name].ToString();
        }
    }

    /// <summary>
    /// 获取写入数据库的样式
    /// </summary>
    /// <param name="acc"></param>
    /// <param name="item"></param>
    /// <returns></returns>
    private static string SetAddStates(long acc, MIdea item)
    {

        // Fills a missing ClickMonitorUrl on the passed item with the account's first mobile
        // allowed domain, then validates it. Returns a JSON list holding the link's error entry,
        // or an empty string when validation returns null or anything throws.
        try
        {
            if (string.IsNullOrEmpty(item.ClickMonitorUrl))
            {
                item.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(acc)[0];
            }
            var oldLocalStatusModels = new List<LocalStatusModel>();
            var validResult1 = IdeaValid.ValidColumn(IdeaVerPicEditor.ClickMonitorUrl, item.ClickMonitorUrl, acc);
            if (validResult1 != null)
            {
                oldLocalStatusModels = AddOrUpdateLocalStatus(validResult1, oldLocalStatusModels, IdeaVerPicEditor.ClickMonitorUrl.Name);
            }

            return oldLocalStatusModels.Count > 0 ? MyJson.SerializeObject(oldLocalStatusModels, "") : "";
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("编辑状态序列化失败", ex);
            return "";
        }

    }

    /// <summary>
    /// 获取写入数据库的样式
    /// </summary>
    /// <param name="acc"></param>
    /// <param name="item"></param>
    /// <returns></returns>
    private static string SetPubEditorAddStates(long acc, MIdeaPubEditor item)
    {
        // Same steps as SetAddStates for plan settings, but a valid link returns null rather than
        // an empty string; an exception still returns an empty string.
        try
        {
            if (string.IsNullOrEmpty(item.ClickMonitorUrl))
            {
                item.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(acc)[0];
            }
            var oldLocalStatusModels = new List<LocalStatusModel>();
            var validResult1 = IdeaValid.ValidColumn(IdeaVerPicEditor.ClickMonitorUrl, item.ClickMonitorUrl, acc);
            if (validResult1 != null)
            {
                oldLocalStatusModels = AddOrUpdateLocalStatus(validResult1, oldLocalStatusModels, IdeaVerPicEditor.ClickMonitorUrl.Name);
            }

            return oldLocalStatusModels.Count > 0 ? MyJson.SerializeObject(oldLocalStatusModels, "") : null;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("编辑状态序列化失败", ex);
            return "";
        }

    }

    /// <summary>
    /// Keeps at most one entry per column. Example: [{ClickMonitorUrl,E1},{Title,E2}] with a
    /// non-null result E3 for ClickMonitorUrl becomes [{Title,E2},{ClickMonitorUrl,E3}]; with a
    /// null result it becomes [{Title,E2}]. A null list with a null result stays null.
    /// </summary>
    private static List<LocalStatusModel> AddOrUpdateLocalStatus(ValidResult valid, List<LocalStatusModel> oldLocalStatusModels, string validColumn)
    {
        if (valid != null)
        {
            if (oldLocalStatusModels == null)
            {
                oldLocalStatusModels = new List<LocalStatusModel>();
            }
            else
            {
                oldLocalStatusModels.RemoveAll(e => e.ColumnName == validColumn);
            }
            oldLocalStatusModels.Add(new LocalStatusModel { ColumnName = validColumn, ErrorCode = valid.ErrorCode });
        }
        else if (oldLocalStatusModels != null)
        {
            oldLocalStatusModels.RemoveAll(e => e.ColumnName == validColumn);
        }
        return oldLocalStatusModels;
    }


    /// <summary>
    /// Decides from the EditorTag already held in the row and does not query the database; any tag
    /// other than NoEdit counts as edited.
    /// </summary>
    private static bool IsEdited(DBIndex db, DataReaderItem item)
    {
        if (MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]) != (int)ETagType.NoEdit)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Queries the current CommonEditorTag, so writes made earlier in the same call are seen. No
    /// row, or any value other than NoEdit, counts as edited.
    /// </summary>
    private static bool IsCommonEdited(DBIndex db, DataReaderItem item)
    {
        Command select = IdeaVerPicEditor.Select(IdeaVerPicEditor.CommonEditorTag);
        select.WhereBuilder = IdeaVerPicEditor.IdeaId == item[IdeaVerPicEditor.IdeaId].AsStr();
        object tempValue = select.ExecuteScalar(db);
        if (tempValue == null || MyConvert.ToInt(tempValue) != (int)ETagType.NoEdit)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only Copy and Cut are handled; any other value returns without doing anything.
    /// </summary>
    public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
    {
        switch (editType)
        {
            case CopyCutPasteType.Copy:
                CopyPaste(aTargetAcc, targetPlans, sourceDic, aProgress);
                return;
            case CopyCutPasteType.Cut:
                CutPaste(aTargetAcc, targetPlans, sourceDic, aProgress);
                return;
        }
    }


    /// <summary>
    /// For each source account in sourceDic, reads the listed creatives with their plan settings in
    /// parallel parts and pastes each one into every target plan. Each part's queued commands run
    /// against the target database. Sources are not changed, and errors are only logged.
    /// </summary>
    private static void CopyPaste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
    {
        try
        {
            var targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

            foreach (long item in sourceDic.Keys)
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                // sourceDic keys are passed to GetDBIndex, so each key selects the database the
                // creatives are read from.
                var sourceIndex = DBKeyHelper.GetDBIndex(item);

                System.Threading.Tasks.Parallel.ForEach(Prilarix.Common.ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), (ids) =>
                {
                    Command select = IdeaVerPicEditor.Select(NeedColumn.ToArray());
                    // The group and plan list joins are inner, so a creative missing either row is
                    // not copied. The plan settings join is left, so a plan without settings still
                    // copies, with those fields empty.
                    select.InnerJoin(IdeaList, new ColumnPair(IdeaVerPicEditor.IdeaId, IdeaList.IdeaId));
                    select.InnerJoin(IdeaList, GroupList, new ColumnPair(IdeaList.GroupId, GroupList.GroupId));
                    select.InnerJoin(IdeaList, PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
                    select.LeftJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));

                    select.WhereBuilder = IdeaVerPicEditor.IdeaId == ids.ToArray();
                    select.GetSqlText(sourceIndex);
                    DataReader reader = select.ExecuteDataReader(sourceIndex);
                    List<Command> updateCommands = new List<Command>();
                    foreach (DataReaderItem reItem in reader.Read())
                    {
                        // Passing false means a failure inside the paste is logged and the
                        // remaining creatives in the part go on.
                        PasteIdeaToPlans(aTargetAcc, reItem, targetPlans, updateCommands, aProgress, false);
                    }
                    if (updateCommands.Count > 0)
                    {
                        Operation.ExecuteNonQuery(targetIndex, updateCommands.ToArray());
                    }
                });
            }
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("复制创意时出错", ex);
        }
    }

    /// <summary>
    /// Runs through each source account in turn: pastes every listed creative into the target
    /// plans, runs the queued target commands, and then removes the sources. A source still tagged
    /// Add is deleted. A synced source is marked Delete and gets a Delete tag. A paste error is
    /// rethrown and reaches the outer catch, which skips removing the sources for that account and
    /// for every account after it.
    /// </summary>
    private static void CutPaste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
    {
        try
        {
            DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(NeedColumn);
            columns.AddRange(OtherColumn);
            // One select command is reused for every source account, with only its filter replaced
            // each time.
            Command command = BIdeaVerPicEditor.GetJoinSelectCommand(NeedColumn);
            foreach (long item in sourceDic.Keys)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex sourceDB = DBKeyHelper.GetDBIndex(item);

                command.WhereBuilder = IdeaVerPicEditor.IdeaId == sourceDic[item].ToArray();
                DataReader dr = command.ExecuteDataReader(sourceDB);
                List<long> updateIdeaIds = new List<long>();
                List<long> deleteIdeaIds = new List<long>();
                List<Parameters> pars = new List<Parameters>();
                List<Command> updateCommands = new List<Command>();

                foreach (DataReaderItem reItem in dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    if (MyConvert.ToInt(reItem[IdeaVerPicEditor.EditorTag]) == (int)ETagType.Add)
                    {
                        deleteIdeaIds.Add(MyConvert.ToLong(reItem[IdeaVerPicEditor.IdeaId]));
                    }
                    else
                    {

                        updateIdeaIds.Add(MyConvert.ToLong(reItem[IdeaVerPicEditor.IdeaId]));
                        pars.Add(BIdeaVerPicEditor.GetTagParameters(reItem, ETagType.Delete));
                    }
                    // Both lists above are filled before the paste, but they are only used after
                    // the target commands have run.
                    PasteIdeaToPlans(aTargetAcc, reItem, targetPlans, updateCommands, aProgress, true);


                }
                // Target writes run before any source change, so if they throw, the outer catch is
                // reached while the sources are still intact.
                if (updateCommands.Count > 0)
                {
                    Operation.ExecuteNonQuery(targetIndex, updateCommands.ToArray());
                }

                if (updateIdeaIds.Count > 0)
                {
                    // Marks the synced sources as deleted in one statement. The tag parameters
                    // captured from the rows before the change are then inserted as Delete tags.
                    Command command1 = IdeaVerPicEditor.Update(IdeaVerPicEditor.EditorTag == (int)ETagType.Delete);
                    command1.WhereBuilder = IdeaVerPicEditor.IdeaId == updateIdeaIds.ToArray();
                    command1.ExecuteNonQuery(sourceDB);

                    Tag.Insert(pars.ToArray()).ExecuteNonQuery(sourceDB);
                }


                // Unsynced sources are deleted from the editor, Tag and IdeaList tables of the
                // source database.
                if (deleteIdeaIds.Count > 0)
                {
                    BIdeaVerPicEditor.Delete(sourceDB, deleteIdeaIds);
                    BTag.DeleteTag(sourceDB, deleteIdeaIds, ELocalMateriayType.IdeaVerPic, true);
                    BIdeaList.Delete(sourceDB, deleteIdeaIds);
                }
            }
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("剪切创意", ex);
        }
    }

    /// <summary>
    /// Queues the insert commands that put one source creative into every listed target plan of
    /// account a. targetPlans maps a group id to the plan ids under it. The plan-level settings row
    /// goes straight to the database through BIdeaPubEdit.Insert, while the creative, plan link,
    /// list row and tag are only added to the shared commands list. An error is only logged on a
    /// copy; on a cut (aCut) it is rethrown so the caller keeps the sources.
    /// </summary>
    private static void PasteIdeaToPlans(long a, DataReaderItem item, Dictionary<long, List<long>> targetPlans, List<Command> commands, Prilarix.Common.Progress aProgress, bool aCut)
    {
        // Plan settings are copied from the source row. Industry and Label are parsed from their
        // stored JSON and fall back to empty arrays.
        var item1 = new MIdeaPubEditor()
        {
            ClickMonitorUrl = item.AsStr(IdeaPubEdit.ClickMonitorUrl),
            LogoId = MyConvert.ToLong(item[IdeaPubEdit.LogoId]),
            CommonSource = item.AsStr(IdeaPubEdit.CommonSource),
            ShowMode = (Prilarix.HuiChuan.Common.EShowMode)MyConvert.ToInt(item[IdeaPubEdit.ShowMode]),
            Industry = MyJson.Deserialize<List<int>>((string)item[IdeaPubEdit.Industry], new List<int>()).ToArray(),
            Label = MyJson.Deserialize<List<string>>((string)item[IdeaPubEdit.Label], new List<string>()).ToArray()
        };
        // Computed once per source creative and shared by every target plan. It may also fill in
        // item1's empty ClickMonitorUrl before the settings are stored.
        string localStatus = SetPubEditorAddStates(a, item1);
        try
        {
            DBIndex targetIndex = DBKeyHelper.GetDBIndex(a);
            foreach (long item2 in targetPlans.Keys)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // A group with a null or empty plan list is skipped.
                if (targetPlans[item2] == null || targetPlans[item2].Count == 0)
                {
                    continue;
                }
                foreach (long planId in targetPlans[item2])
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Each target plan gets its own new id. Example: one source pasted into three
                    // plans gives three new creatives and three Add tags.
                    long newID = AddMaterialID.GetAddID(a, ELocalMateriayType.Idea);
                    commands.Add(BIdeaVerPicEditor.PasteCommand(item, newID, localStatus));
                    commands.Add(BIdeaBigPicEditor.PastePubCommand(item, planId));
                    // The list row is written with the group id from the targetPlans key and the
                    // plan id from its list.
                    commands.Add(BIdeaList.InsertCommand(newID, item2, planId, item.AsStr(IdeaVerPicEditor.Title), 0));

                    //创意推广设置一起设置进去添加进去
                    item1.PlanId = planId;
                    // item1 is reused for every plan with only PlanId changed, and this insert
                    // runs at once rather than being queued. A later failure of the queued
                    // commands therefore leaves the plan settings rows already written.
                    BIdeaPubEdit.Insert(targetIndex, item1);

                    commands.Add(BTag.InsertTagCommand(newID, planId, item2, ETagType.Add, ELocalMateriayType.IdeaVerPic, localStatus, item[IdeaVerPicEditor.RepeatTag].ToString()));
                    // Uses the pub-editor key, whose text is the same as the editor key's, so this
                    // shares one lock with UpdataEditor and UpdataPubEditor.
                    lock (mUpdataPubEditorRepeatKey)
                    {
                        int tempValue = MyConvert.ToInt(aProgress?.Value, 0);
                        Interlocked.Increment(ref tempValue);
                        aProgress?.SetValue(tempValue);
                    }
                    // Flushes the caller's list in place once it holds more than LargeTaskCount
                    // commands; whatever remains is run by the caller.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        Operation.ExecuteNonQuery(targetIndex, commands.ToArray());
                        commands.Clear();
                    }

                }
            }
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("粘贴创意信息错误", ex);
            if (aCut) throw;
        }
    }

    /// <summary>
    /// Same merge as AddOrUpdateLocalStatus, but returns the list as JSON. An empty or null list
    /// becomes an empty string, which clears the stored status.
    /// </summary>
    private static string UpdateLocalStatus(ValidResult valid, List<LocalStatusModel> oldLocalStatusModels, string validColumn)
    {
        if (valid != null)
        {
            if (oldLocalStatusModels == null)
            {
                oldLocalStatusModels = new List<LocalStatusModel>();
            }
            else
            {
                oldLocalStatusModels.RemoveAll(e => e.ColumnName == validColumn);
            }
            oldLocalStatusModels.Add(new LocalStatusModel { ColumnName = validColumn, ErrorCode = valid.ErrorCode });
        }
        else if (oldLocalStatusModels != null)
        {
            oldLocalStatusModels.RemoveAll(e => e.ColumnName == validColumn);
        }

        return oldLocalStatusModels == null || oldLocalStatusModels.Count == 0 ? "" : MyJson.SerializeObject(oldLocalStatusModels, "");
    }

    /// <summary>
    /// Selects the edited column together with the ids, tags, local status, repeat tag and every
    /// plan settings field. The update methods need all of these to compare values, merge
    /// LocalStatus and rebuild the full plan settings.
    /// </summary>
    private static Command GetEditorSelectCommand(Column aColumn, List<long> ids)
    {
        Command command = IdeaList.Select(new SqlColumn[]{
            aColumn,
            IdeaList.GroupId,
            IdeaList.IdeaId,
            IdeaList.PlanId,
            IdeaVerPicEditor.LocalStatus,
            IdeaVerPicEditor.EditorTag,
            IdeaPubEdit.Industry,IdeaPubEdit.Label,
            IdeaPubEdit.LogoId,IdeaPubEdit.ShowMode,
            IdeaPubEdit.ClickMonitorUrl,IdeaPubEdit.CommonSource,IdeaVerPicEditor.RepeatTag
        });

        // The editor join is inner, so only creatives that have an editor row are read. The plan
        // settings join is left, so a plan without settings returns nulls for those fields.
        command.InnerJoin(IdeaList, IdeaVerPicEditor, new ColumnPair(IdeaList.IdeaId, IdeaVerPicEditor.IdeaId));
        command.LeftJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
        if (ids != null && ids.Count > 0)
        {
            // The ids filter is set only when the list is non-empty.
            command.WhereBuilder = IdeaList.IdeaId == ids.ToArray();
        }
        return command;
    }

    /// <summary>
    /// Moves EditorTag from NoEdit to EditedUpdate; an Add or already-edited tag is left as it is.
    /// LocalStatus is always written, so an empty string clears earlier errors.
    /// </summary>
    private static Parameters GetEditorParameters(Column aColumn, object value, int editorTag, string localStatus = null)
    {
        ParameterArray par = new ParameterArray();
        SetColValue(aColumn, value, par);
        if (editorTag == (int)ETagType.NoEdit)
        {
            par.Add(IdeaVerPicEditor.EditorTag, (int)ETagType.EditedUpdate, false);
        }
        par.Add(IdeaVerPicEditor.LocalStatus, localStatus, false);
        return par;
    }

    /// <summary>
    /// Creatives not tagged Add get CommonEditorTag set to CommonUpdate, and LocalStatus is written
    /// in every case.
    /// </summary>
    private static Parameters GetPubEditorParameters(Column aColumn, object value, int editorTag, string localStatus = null)
    {
        ParameterArray par = new ParameterArray();
        SetColValue(aColumn, value, par);

        if (editorTag != (int)ETagType.Add)
        {
            par.Add(IdeaVerPicEditor.CommonEditorTag, (int)ETagType.CommonUpdate, false);
        }
        par.Add(IdeaVerPicEditor.LocalStatus, localStatus, false);
        return par;
    }

    /// <summary>
    /// Text columns are written with ToString, and the pause, logo and show mode columns with
    /// ToInt, falling back to 0. Example: ShowMode "2" is written as 2, and "x" as 0. A column not
    /// listed here adds no parameter.
    /// </summary>
    private static void SetColValue(Column aColumn, object value, ParameterArray par1)
    {
        switch (aColumn.Name)
        {
            case "Title":
            case "Source":
            case "Pic1Img":
            case "ClickMonitorUrl":
            case "CommonSource":
            case "Industry":
            case "Label":
                {
                    string val = value.ToString();
                    par1.Add(aColumn, val, true);
                    break;
                }
            case "Pause":
            case "LogoId":
            case "ShowMode":
                {
                    int val2 = MyConvert.ToInt(value, 0);
                    par1.Add(aColumn, val2, true);
                    break;
                }
        }
    }

    /// <summary>
    /// 删除计划内的创意
    /// </summary>
    /// <param name="accountId">账户ID</param>
    /// <param name="planId">计划ID</param>
    /// <param name="aProgress"></param>
    internal static void DeletePlanIdeas(long accountId, long planId, Prilarix.Common.Progress aProgress)
    {
        // Goes through the plan's creatives and undoes local edits. NoEdit creatives are left
        // untouched. Add creatives are deleted, synced edited creatives get their synced values
        // back, and the Tag rows of every edited creative are deleted. The three batches are
        // flushed whenever one holds more than AppConfig.TaskCount ids.
        if (aProgress != null)
        {
            if (aProgress.IsCancel)
            {
                return;
            }
        }
        DBIndex targetIndex = DBKeyHelper.GetDBIndex(accountId);
        var plan = IdeaList.Select(IdeaList.IdeaId);
        plan.WhereBuilder = IdeaList.PlanId == planId;
        var planReader = plan.ExecuteDataReader(targetIndex);
        List<long> planDels = new List<long>();
        foreach (var id in planReader.Read())
        {
            // Collects every IdeaList id of the plan; the editor query below keeps only those that
            // have a vertical-picture editor row.
            planDels.Add(id[IdeaList.IdeaId].AsLong());
        }

        if (planDels == null || planDels.Count == 0)
        {
            return;
        }

        Command command1 = IdeaVerPicEditor.Select(new SqlColumn[]
        {
            IdeaVerPicEditor.IdeaId,IdeaVerPicEditor.EditorTag
        });
        command1.WhereBuilder = IdeaVerPicEditor.IdeaId == planDels.ToArray();
        DataReader reader = command1.ExecuteDataReader(targetIndex);

        List<long> deleteIds = new List<long>();
        List<Command> deleteIdeaPlanList = new List<Command>();

        List<long> hasDeletedIds = new List<long>();

        foreach (DataReaderItem item in reader.Read())
        {
            if (aProgress != null)
            {
                if (aProgress.IsCancel)
                {
                    return;
                }
            }

            // Only edited creatives reach this block, and each of them is added to hasDeletedIds,
            // so its Tag rows are removed later.
            if (MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]) != (int)ETagType.NoEdit)
            {
                hasDeletedIds.Add(item[IdeaVerPicEditor.IdeaId].AsLong());
                if (MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]) == (int)ETagType.Add)
                {
                    deleteIds.Add(item[IdeaVerPicEditor.IdeaId].AsLong());
                }
                else
                {
                    var tempCommand = IdeaList.Select(IdeaColumn.ToArray());
                    tempCommand.LeftJoin(Prilarix.Data.V3.HuiChuan.Idea, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.Idea.IdeaId));
                    tempCommand.InnerJoin(IdeaPub, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));
                    tempCommand.WhereBuilder = IdeaList.IdeaId == item[IdeaVerPicEditor.IdeaId].AsStr();
                    var planReader1 = tempCommand.ExecuteDataReader(targetIndex);
                    // A synced creative with no synced row skips the restore and this pass's flush
                    // checks, but it is already in hasDeletedIds.
                    if (planReader1 == null || planReader1.Count == 0)
                    {
                        continue;
                    }

                    DataReaderItem planItem = planReader1.Read().FirstOrDefault();

                    deleteIdeaPlanList.Add(BIdeaVerPicEditor.RestoreCommand(planItem, item[IdeaVerPicEditor.IdeaId].AsLong()));
                }

                // A mid-loop flush deletes editor and list rows but not the plan settings row.
                // That row is deleted only in the final block, when deleteIds still holds ids
                // after the loop.
                if (deleteIds.Count > AppConfig.TaskCount)
                {
                    BIdeaVerPicEditor.Delete(targetIndex, deleteIds);

                    BSEMIdeaList.Delete(targetIndex, deleteIds);

                    deleteIds.Clear();
                }

                if (deleteIdeaPlanList.Count > AppConfig.TaskCount)
                {
                    Operation.ExecuteNonQuery(targetIndex, deleteIdeaPlanList.ToArray());
                    deleteIdeaPlanList.Clear();
                }

                if (hasDeletedIds.Count > AppConfig.TaskCount)
                {
                    BTag.DeleteTag(targetIndex, hasDeletedIds, ELocalMateriayType.IdeaVerPic, true);
                    hasDeletedIds.Clear();
                }
            }
        }

        if (deleteIds.Count > 0)
        {
            BIdeaVerPicEditor.Delete(targetIndex, deleteIds);

            BIdeaPubEdit.Delete(targetIndex, new List<long>()
            {
                planId
            }, true);

            BSEMIdeaList.Delete(targetIndex, deleteIds);
        }

        if (deleteIdeaPlanList.Count > 0)
        {
            Operation.ExecuteNonQuery(targetIndex, deleteIdeaPlanList.ToArray());
        }

        if (hasDeletedIds.Count > 0)
        {
            BTag.DeleteTag(targetIndex, hasDeletedIds, ELocalMateriayType.IdeaVerPic, true);
        }
    }


    /// <summary>
    /// Copies every creative of oldPlan in the old account into newPlan and newGroup in the new
    /// account as unsynced Add creatives, together with plan settings, list and tag rows. The
    /// originals are not changed. Commands run in batches, and errors are only logged.
    /// </summary>
    internal static void ReplicatePlanIdeas(long oldAcc, long oldPlan, long newAcc, long newPlan, long newGroup)
    {
        try
        {
            var oldDB = DBKeyHelper.GetDBIndex(oldAcc);
            var newDB = DBKeyHelper.GetDBIndex(newAcc);
            Command command1 = IdeaVerPicEditor.Select(NeedColumn.ToArray());
            command1.InnerJoin(IdeaList, new ColumnPair(IdeaVerPicEditor.IdeaId, IdeaList.IdeaId));
            // The plan settings join is inner, so creatives of a plan with no IdeaPubEdit row are
            // not copied.
            command1.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            command1.WhereBuilder = IdeaList.PlanId == oldPlan;
            command1.GetSqlText(oldDB);
            DataReader reader = command1.ExecuteDataReader(oldDB);

            List<Command> commandList = new List<Command>();
            foreach (DataReaderItem item in reader.Read())
            {
                Dictionary<Column, object> dic = new Dictionary<Column, object>();
                dic[IdeaVerPicEditor.Title] = item[IdeaVerPicEditor.Title].AsStr();
                dic[IdeaPubEdit.ClickMonitorUrl] = item[IdeaPubEdit.ClickMonitorUrl].AsStr();
                dic[IdeaPubEdit.ExposureMonitorUrl] = item[IdeaPubEdit.ExposureMonitorUrl].AsStr();
                dic[IdeaPubEdit.CommonSource] = item[IdeaPubEdit.CommonSource].AsStr();
                dic[IdeaPubEdit.LogoId] = MyConvert.ToLong(item[IdeaPubEdit.LogoId]);
                List<ValidResult> error = new List<ValidResult>();
                // The error list is created empty just above, so localStatus is an empty string
                // for every copied creative.
                var localStatus = (error == null || error.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(error), "");
                long toId = AddMaterialID.GetAddID(newAcc, ELocalMateriayType.Idea);
                commandList.Add(IdeaVerPicEditor.Insert(BIdeaVerPicEditor.GetEditorInsertParameter(item, toId, localStatus)));
                // A plan settings insert for newPlan is queued once per copied creative. Example:
                // a plan with four creatives queues four such inserts.
                commandList.Add(IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, newPlan)));
                commandList.Add(BSEMIdeaList.InsertCommand(toId, newGroup, newPlan, item[IdeaVerPicEditor.Title].AsStr(), null, 0));
                commandList.Add(BTag.InsertTagCommand(toId, newPlan, newGroup, ETagType.Add, ELocalMateriayType.IdeaVerPic, localStatus, item[IdeaVerPicEditor.RepeatTag].AsStr()));
                // Commands run once more than LargeTaskCount are queued; the rest run after the
                // loop.
                if (commandList.Count > AppConfig.LargeTaskCount)
                {
                    Operation.ExecuteNonQuery(newDB, commandList.ToArray());
                    commandList.Clear();
                }
            }
            if (commandList.Count > 0)
            {
                Operation.ExecuteNonQuery(newDB, commandList.ToArray());
            }


        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("数据库操作出错", ex);
        }
    }

    /// <summary>
    /// Moves a plan's creatives to another plan, possibly in another account. Copies are inserted
    /// into the new database as Add creatives. Then, in the old database, synced originals are
    /// marked Delete with Delete tags and unsynced ones are deleted with their tags. Errors are
    /// only logged.
    /// </summary>
    internal static void ApplyPlanIdeaChanges(long oldAcc, long oldPlan, long oldGroup, long newAcc, long newPlan, long newGroup)
    {
        // One MIdea is reused for every row. SetAddStates may write the first allowed domain into
        // its ClickMonitorUrl, which is why the link is reassigned from each row before the call.
        var model = new MIdea();
        try
        {
            var oldDB = DBKeyHelper.GetDBIndex(oldAcc);
            var newDB = DBKeyHelper.GetDBIndex(newAcc);
            Command command1 = IdeaVerPicEditor.Select(NeedColumn.ToArray());
            command1.InnerJoin(IdeaList, new ColumnPair(IdeaVerPicEditor.IdeaId, IdeaList.IdeaId));
            command1.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            command1.WhereBuilder = IdeaList.PlanId == oldPlan;
            command1.GetSqlText(oldDB);
            DataReader reader = command1.ExecuteDataReader(oldDB);

            List<Parameters> pars = new List<Parameters>();
            List<Parameters> pars1 = new List<Parameters>();
            List<Parameters> pars2 = new List<Parameters>();
            List<Parameters> pars3 = new List<Parameters>();
            List<Parameters> pars4 = new List<Parameters>();
            List<long> delList = new List<long>();
            List<long> ideaIDList = new List<long>();

            foreach (DataReaderItem item in reader.Read())
            {
                string title = item[IdeaVerPicEditor.Title].AsStr();
                string logo = item[IdeaPubEdit.LogoId].AsStr();
                // Despite the variable name, this holds the click monitor link and is assigned to
                // ClickMonitorUrl.
                string showMode = item[IdeaPubEdit.ClickMonitorUrl].AsStr();
                string exuMode = item[IdeaPubEdit.ExposureMonitorUrl].AsStr();
                string common = item[IdeaPubEdit.CommonSource].AsStr();
                model.IdeaTitle = title;

                model.LogoId = MyConvert.ToLong(logo, 0);
                model.ClickMonitorUrl = showMode;
                model.CommonSource = common;

                string localStatus = SetAddStates(newAcc, model);

                long toId = AddMaterialID.GetAddID(newAcc, ELocalMateriayType.Idea);
                // The tag read from the source row chooses the fate of the original, while the
                // copy below is built the same way in both cases.
                if (MyConvert.ToInt(item[IdeaVerPicEditor.EditorTag]) == (int)ETagType.Add)
                {
                    ideaIDList.Add(item[IdeaVerPicEditor.IdeaId].AsLong());
                }
                else
                {
                    delList.Add(item[IdeaVerPicEditor.IdeaId].AsLong());
                    pars3.Add(BTag.GetParameter(item[IdeaVerPicEditor.IdeaId].AsLong(), oldGroup, oldPlan, ETagType.Delete, ELocalMateriayType.IdeaVerPic, item[IdeaVerPicEditor.LocalStatus].AsStr(), item[IdeaVerPicEditor.RepeatTag].AsStr()
));
                }
                // The editor row uses the status computed from the link check, while the Add tag
                // below copies the original row's LocalStatus, so the two can differ.
                pars.Add(BIdeaVerPicEditor.GetEditorInsertParameter(item, toId, localStatus));
                pars1.Add(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, newPlan));
                pars2.Add(BSEMIdeaList.GetParameter(toId, newGroup, newPlan, item[IdeaVerPicEditor.Title].AsStr(), null, 0));
                pars4.Add(BTag.GetParameter(toId, newGroup, newPlan, ETagType.Add, ELocalMateriayType.IdeaVerPic, item[IdeaVerPicEditor.LocalStatus].AsStr(), item[IdeaVerPicEditor.RepeatTag].AsStr()));
            }

            // All inserts into the new database run before any change to the old one. If an insert
            // throws, the catch leaves the originals untouched.
            IdeaVerPicEditor.Insert(pars.ToArray()).ExecuteNonQuery(newDB);

            IdeaPubEdit.Insert(pars1.ToArray()).ExecuteNonQuery(newDB);

            IdeaList.Insert(pars2.ToArray()).ExecuteNonQuery(newDB);

            Tag.Insert(pars4.ToArray()).ExecuteNonQuery(newDB);

            // Synced originals are marked Delete and get the Delete tags built from their old
            // group and plan.
            if (delList.Count > 0)
            {
                BIdeaVerPicEditor.UpdateToDelete(oldDB, delList);
                Tag.Insert(pars3.ToArray()).ExecuteNonQuery(oldDB);
            }

            // Unsynced originals are deleted with their tags, but their IdeaList rows in the old
            // database are not deleted here.
            if (ideaIDList.Count > 0)
            {
                BIdeaVerPicEditor.Delete(oldDB, ideaIDList);
                BTag.DeleteTag(oldDB, ideaIDList, ELocalMateriayType.IdeaVerPic, true);
            }
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("数据库操作出错", ex);
        }
    }


    /// <summary>
    /// 将计划内的创意复制到新计划，并删除原创意
    /// </summary>
    /// <param name="oldAcc">账户ID</param>
    /// <param name="oldPlan">原计划ID</param>
    /// <param name="newGroup">新单元ID</param>
    /// <param name="newPlan">新计划ID</param>
    /// <param name="aProgress"></param>
    internal static void PasteIdeasIntoPlan(long oldAcc, long oldPlan, long newGroup, long newPlan, Prilarix.Common.Progress aProgress)
    {
        // Copies each creative of the plan into newPlan and newGroup under a new id in the same
        // account. The originals are then deleted only if no copy failed. A cancel stops the copy
        // loop, and only the originals of the creatives already copied are deleted.
        try
        {
            if (aProgress != null)
            {
                if (aProgress.IsCancel)
                {
                    return;
                }
            }
            var targetIndex = DBKeyHelper.GetDBIndex(oldAcc);
            var columns = new List<SqlColumn>();
            columns.AddRange(NeedColumn);
            columns.AddRange(OtherColumn);

            // Reads every IdeaList row of the plan; the editor query below keeps only creatives
            // that have a vertical-picture editor row.
            Command command1 = IdeaList.Select();
            command1.WhereBuilder = IdeaList.PlanId == oldPlan;
            var dataReader = command1.ExecuteDataReader(targetIndex);
            List<long> ideaIds = new List<long>();
            foreach (var item in dataReader.Read())
            {
                ideaIds.Add(item[IdeaList.IdeaId].AsLong());
            }
            Command command = BIdeaVerPicEditor.GetJoinSelectCommand(NeedColumn);
            command.WhereBuilder = IdeaVerPicEditor.IdeaId == ideaIds.ToArray();
            DataReader reader = command.ExecuteDataReader(targetIndex);
            bool insertFailed = false;
            List<long> copiedIds = new List<long>();
            foreach (DataReaderItem item in reader.Read())
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        break;
                    }
                }
                copiedIds.Add(item[IdeaVerPicEditor.IdeaId].AsLong());
                //这里将相关的资源进行复制
                long newID = AddMaterialID.GetAddID(oldAcc, ELocalMateriayType.Idea);
                // The copy is written with an empty local status, while the tag below keeps the
                // source row's LocalStatus.
                int addResult = BIdeaVerPicEditor.Past(targetIndex, item, newID, "");
                int addImageResult = BIdeaVerPicEditor.PastPub(targetIndex, item, newPlan);

                // A failed editor insert blocks the delete of originals, while a failed plan
                // settings copy is only logged.
                if (addResult <= 0)
                {
                    AppLogger.Logger.Error(string.Format("复制计划{0}内的创意失败", item[IdeaVerPicEditor.Title]));
                    insertFailed = true;
                }
                if (addImageResult <= 0)
                {
                    AppLogger.Logger.Error(string.Format("创意推广设置关系复制失败：{0}", item[IdeaVerPicEditor.Title]));
                }
                //这里复制状态
                int addTagResult = BTag.InsertTag(targetIndex, newID, newPlan, newGroup, ETagType.Add, ELocalMateriayType.IdeaVerPic, item[IdeaVerPicEditor.LocalStatus].AsStr(), item[IdeaVerPicEditor.RepeatTag].AsStr());
                if (addTagResult <= 0)
                {
                    AppLogger.Logger.Error("创意投放位置关系复制失败");
                    insertFailed = true;
                }
                // A list insert that affects no rows also marks the copy as failed.
                insertFailed |= BSEMIdeaList.Insert(targetIndex, newID, newGroup, newPlan, item[IdeaVerPicEditor.Title].AsStr(), "", 0) <= 0;
                if (addTagResult <= 0)
                {
                    AppLogger.Logger.Error(string.Format("创意复制到新的单元内失败：{0}", item[IdeaVerPicEditor.Title]));
                }
            }
            // Called once, after the copy loop ends.
            AddMaterialID.SetUUID(oldAcc);

            // A cancel deletes only the originals of the rows already copied, and nothing when
            // none was copied.
            bool cancelled = aProgress != null && aProgress.IsCancel;
            if (cancelled && copiedIds.Count == 0)
            {
                return;
            }
            // A failed copy keeps the originals.
            if (insertFailed)
            {
                return;
            }

            // After a cancel only the copied ids are removed. Otherwise every IdeaList id of the
            // plan is passed, and DeleteIdea acts only on the ids that have a vertical-picture
            // editor row.
            DeleteIdea(oldAcc, cancelled ? copiedIds : ideaIds, null);
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("剪切创意", ex);
        }
    }
}
