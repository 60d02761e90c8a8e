/*
 * Carries out local editing operations on small-picture creatives for one account at a time:
 * reading one creative, adding new ones, deleting, recreating, changing a field, rolling back to
 * the synced state, copying rows as text, pasting by copy or cut, and moving creatives between
 * plans. Each operation resolves the account's database index and reads editor rows joined with
 * the idea list and the plan's public-pool edit row. It then branches on EditorTag: Add-tagged
 * rows exist only locally and are removed outright, while other rows are marked Delete, rebuilt
 * from the synced Idea and IdeaPub tables, or updated and tagged. Several batch operations split
 * the id list and run the parts with Parallel.ForEach, sharing a counter and an optional Progress
 * whose IsCancel is polled between rows. Validation errors are kept per column as a JSON list in
 * LocalStatus, and most methods log exceptions and return a partial count or false instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// The only state is the column lists, SelectedColumn and the lock objects. Every operation
    /// receives the account id and resolves its own database index from it.
    /// </summary>
    public class BSmallPic
    {
        /// <summary>
        /// Static and settable, so one column selection is shared by every caller of this class in
        /// the process.
        /// </summary>
        public static SqlColumn[] SelectedColumn { get; set; }

        /// <summary>
        /// Maps the Chinese captions shown to the user onto columns from the account, group, plan,
        /// small-picture editor and idea report statistics tables. The field is readonly, but the
        /// dictionary itself can still be changed. Captions must stay unique, because a duplicate
        /// key makes the initializer throw when the class is first used.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { "账户id", HuiChuan.Account.AccountId},
            { "账户名称", HuiChuan.Account.AccountName},
            { "组id", HuiChuan.GroupEditor.GroupId},
            { "组名称", HuiChuan.GroupEditor.GroupName},
            { "计划id", HuiChuan.PlanEditor.PlanId},
            { "计划名称", HuiChuan.PlanEditor.PlanName},
            { "创意id",HuiChuan.IdeaSmallPicEditor.IdeaId},
            { "图片",HuiChuan.IdeaSmallPicEditor.Pic1Img},
            { "小图标题",HuiChuan.IdeaSmallPicEditor.Title},
            { "推广链接",HuiChuan.IdeaSmallPicEditor.Source},
            { "创意样式",HuiChuan.IdeaSmallPicEditor.Style},
            { "暂停投放",HuiChuan.IdeaSmallPicEditor.Pause},
            { "状态",HuiChuan.IdeaSmallPicEditor.State},
            { "创意标签",HuiChuan.IdeaSmallPicEditor.EditorTag},
            { "公共池标签",HuiChuan.IdeaSmallPicEditor.CommonEditorTag},
            { "本地数据状态",HuiChuan.IdeaSmallPicEditor.LocalStatus},
            { "经营目标类型",HuiChuan.GroupEditor.ObjectiveType},

            { "展现数",HuiChuan.IdeaReportConvertStatis.Display},
            { "点击数",HuiChuan.IdeaReportConvertStatis.Click},
            { "花费",HuiChuan.IdeaReportConvertStatis.Cost},
            { "CTR",HuiChuan.IdeaReportConvertStatis.CTR},
            { "CPC",HuiChuan.IdeaReportConvertStatis.CPC},
            { "CPM",HuiChuan.IdeaReportConvertStatis.CPM},
            { "深度转化数",HuiChuan.IdeaReportConvertStatis.DeepBindingConversion},
            { "转化数",HuiChuan.IdeaReportConvertStatis.BindingConversion},
            { "下载开始数",HuiChuan.IdeaReportConvertStatis.DownloadCreate_conversion},
            { "下载完成数",HuiChuan.IdeaReportConvertStatis.Downloaded_conversion},
            { "激活数",HuiChuan.IdeaReportConvertStatis.Activate_conversion},
            { "完成注册数(API)",HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_conversion},
            { "添加购物车数(API)",HuiChuan.IdeaReportConvertStatis.AddToCartApi_conversion},
            { "完成购买数(API)",HuiChuan.IdeaReportConvertStatis.PurchaseApi_conversion},
            { "次日关键行为数",HuiChuan.IdeaReportConvertStatis.Retained_conversion},
            { "查看内容数",HuiChuan.IdeaReportConvertStatis.ViewContent_conversion},
            { "搜索量",HuiChuan.IdeaReportConvertStatis.Search_conversion},
            { "表单提交",HuiChuan.IdeaReportConvertStatis.FormSubmit_conversion},
            { "电话拨打数",HuiChuan.IdeaReportConvertStatis.Phone_conversion},
            { "下载量",HuiChuan.IdeaReportConvertStatis.Download_conversion},
            { "添加购物车数",HuiChuan.IdeaReportConvertStatis.AddToCart_conversion},
            { "添加愿望单数",HuiChuan.IdeaReportConvertStatis.AddToWishlist_conversion},
            { "发起结算数",HuiChuan.IdeaReportConvertStatis.InitiateCheckout_conversion},
            { "购买数",HuiChuan.IdeaReportConvertStatis.Purchase_conversion},
            { "完成注册数",HuiChuan.IdeaReportConvertStatis.CompleteRegistration_conversion},
            { "咨询数",HuiChuan.IdeaReportConvertStatis.Consult_conversion},
            { "其他转化数",HuiChuan.IdeaReportConvertStatis.Other_conversion},
            { "新线索",HuiChuan.IdeaReportConvertStatis.Scheme_schemeNum},
            { "拨打电话点击数",HuiChuan.IdeaReportConvertStatis.AttachCreative_phoneClick},
            { "表单预览数",HuiChuan.IdeaReportConvertStatis.AttachCreative_formSubmit},
            { "7日总转化花费",HuiChuan.IdeaReportConvertStatis.SevenDayConsume},
            { "7日总转化量",HuiChuan.IdeaReportConvertStatis.SevenDayConversion},
            { "7日转化花费状态",HuiChuan.IdeaReportConvertStatis.SevenDayCostState},
            { "7日深度转化量",HuiChuan.IdeaReportConvertStatis.SevenDayDeepConversion},
            { "当日转化花费状态",HuiChuan.IdeaReportConvertStatis.DayCostState},
            { "接受出价总量",HuiChuan.IdeaReportConvertStatis.AcceptAmount},
            { "转化数据回溯付费状态",HuiChuan.IdeaReportConvertStatis.PaidState},
            { "转化数据回溯花费总量",HuiChuan.IdeaReportConvertStatis.Amount},
            { "有效播放数",HuiChuan.IdeaReportConvertStatis.Video_playNum},
            { "有效播放数（2s）",HuiChuan.IdeaReportConvertStatis.Video_effectPlayNum},
            { "25%播放完成数",HuiChuan.IdeaReportConvertStatis.Video_p25PlayNum},
            { "50%播放完成数",HuiChuan.IdeaReportConvertStatis.Video_p50PlayNum},
            { "75%播放完成数",HuiChuan.IdeaReportConvertStatis.Video_p75PlayNum},
            { "90%播放完成数",HuiChuan.IdeaReportConvertStatis.Video_p90PlayNum},
            { "100%播放完成数",HuiChuan.IdeaReportConvertStatis.Video_p100PlayNum},
            { "播放时长转化率",HuiChuan.IdeaReportConvertStatis.Video_viewTimeCvr},

            { "转化率",HuiChuan.IdeaReportConvertStatis.BindingCvr},
            { "转化成本",HuiChuan.IdeaReportConvertStatis.BindingCpa},
            { "深度转化率",HuiChuan.IdeaReportConvertStatis.DeepBindingCvr},
            { "深度转化成本",HuiChuan.IdeaReportConvertStatis.DeepBindingCpa},
            { "下载开始转化率",HuiChuan.IdeaReportConvertStatis.DownloadCreate_cvr},
            { "下载开始成本",HuiChuan.IdeaReportConvertStatis.DownloadCreate_cpa},
            { "下载完成转化率",HuiChuan.IdeaReportConvertStatis.Downloaded_cvr},
            { "下载完成成本",HuiChuan.IdeaReportConvertStatis.Downloaded_cpa},
            { "激活转化率",HuiChuan.IdeaReportConvertStatis.Activate_cvr},
            { "激活成本",HuiChuan.IdeaReportConvertStatis.Activate_cpa},
            { "完成注册转化率（API）",HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cvr},
            { "完成注册成本（API）",HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cpa},
            { "添加购物车转化率（API）",HuiChuan.IdeaReportConvertStatis.AddToCartApi_cvr},
            { "添加购物车成本（API）",HuiChuan.IdeaReportConvertStatis.AddToCartApi_cpa},
            { "完成购买转化率（API）",HuiChuan.IdeaReportConvertStatis.PurchaseApi_cvr},
            { "完成购买成本（API）",HuiChuan.IdeaReportConvertStatis.PurchaseApi_cpa},
            { "次日关键行为转化率",HuiChuan.IdeaReportConvertStatis.Retained_cvr},
            { "次日关键行为成本",HuiChuan.IdeaReportConvertStatis.Retained_cpa},
            { "查看内容转化率",HuiChuan.IdeaReportConvertStatis.ViewContent_cvr},
            { "查看内容成本",HuiChuan.IdeaReportConvertStatis.ViewContent_cpa},
            { "搜索转化率",HuiChuan.IdeaReportConvertStatis.Search_cvr},
            { "搜索成本",HuiChuan.IdeaReportConvertStatis.Search_cpa},
            { "表单提交转化率",HuiChuan.IdeaReportConvertStatis.FormSubmit_cvr},
            { "表单提交成本",HuiChuan.IdeaReportConvertStatis.FormSubmit_cpa},
            { "电话拨打转化率",HuiChuan.IdeaReportConvertStatis.Phone_cvr},
            { "电话拨打成本",HuiChuan.IdeaReportConvertStatis.Phone_cpa},
            { "下载转化率",HuiChuan.IdeaReportConvertStatis.Download_cvr},
            { "下载成本",HuiChuan.IdeaReportConvertStatis.Download_cpa},
            { "添加购物车转化率",HuiChuan.IdeaReportConvertStatis.AddToCart_cvr},
            { "添加购物车成本",HuiChuan.IdeaReportConvertStatis.AddToCart_cpa},
            { "添加愿望单转化率",HuiChuan.IdeaReportConvertStatis.AddToWishlist_cvr},
            { "添加愿望单成本",HuiChuan.IdeaReportConvertStatis.AddToWishlist_cpa},
            { "发起结算转化率",HuiChuan.IdeaReportConvertStatis.InitiateCheckout_cvr},
            { "发起结算成本",HuiChuan.IdeaReportConvertStatis.InitiateCheckout_cpa},
            { "购买转化率",HuiChuan.IdeaReportConvertStatis.Purchase_cvr},
            { "购买成本",HuiChuan.IdeaReportConvertStatis.Purchase_cpa},
            { "完成注册转化率",HuiChuan.IdeaReportConvertStatis.CompleteRegistration_cvr},
            { "完成注册单位转化成本",HuiChuan.IdeaReportConvertStatis.CompleteRegistration_cpa},
            { "咨询转化率",HuiChuan.IdeaReportConvertStatis.Consult_cvr},
            { "咨询单位转化成本",HuiChuan.IdeaReportConvertStatis.Consult_cpa},
            { "拨打电话转化率",HuiChuan.IdeaReportConvertStatis.Other_cvr},
            { "拨打电话单位转化成本",HuiChuan.IdeaReportConvertStatis.Other_cpa},
            { "线索转化率",HuiChuan.IdeaReportConvertStatis.Scheme_cvr},
            { "线索转化成本",HuiChuan.IdeaReportConvertStatis.Scheme_cpa},
            { "7日总转化率",HuiChuan.IdeaReportConvertStatis.SevenDayCvr},
            { "7日总转化成本",HuiChuan.IdeaReportConvertStatis.SevenDayCpa},
            { "7日深度转化率",HuiChuan.IdeaReportConvertStatis.SevenDayDeepCvr},
            { "7日深度转化成本",HuiChuan.IdeaReportConvertStatis.SevenDayDeepCpa},
            { "(跟踪)有效播放转化率",HuiChuan.IdeaReportConvertStatis.Video_effectPlayCvr},
            { "(跟踪)有效播放成本",HuiChuan.IdeaReportConvertStatis.Video_effectPlayCpa},
            { "(跟踪)播放完成率",HuiChuan.IdeaReportConvertStatis.Video_finishPlayCvr},
            { "(跟踪)播放完成成本",HuiChuan.IdeaReportConvertStatis.Video_finishPlayCpa},
            { "拨打电话点击成本",HuiChuan.IdeaReportConvertStatis.AttachCreative_phoneCtr},
            { "表单预览转化成本",HuiChuan.IdeaReportConvertStatis.AttachCreative_formCtr},
        };

        /// <summary>
        /// Select list for a creative's editable state together with its plan's public-pool edit
        /// row. PasteItem, DeleteReAddIdea and the plan import, sync and copy paths read these
        /// fields back by column. For example, PasteItem reads LogoId, ShowMode, Industry, Label,
        /// CommonSource and ClickMonitorUrl from IdeaPubEdit, and Title and RepeatTag from the
        /// editor, so those entries must stay in this list.
        /// </summary>
        private static List<SqlColumn> columnEditor = new List<SqlColumn>
        {
            HuiChuan.IdeaSmallPicEditor.IdeaId,
            HuiChuan.IdeaSmallPicEditor.EditorTag,
            HuiChuan.IdeaSmallPicEditor.CommonEditorTag,
            HuiChuan.IdeaSmallPicEditor.Title,
            HuiChuan.IdeaSmallPicEditor.Pic1Img,
            HuiChuan.IdeaSmallPicEditor.Source,
            HuiChuan.IdeaSmallPicEditor.State,
            HuiChuan.IdeaSmallPicEditor.Wildcards,
            HuiChuan.IdeaSmallPicEditor.InvalidReasonList,
            HuiChuan.IdeaSmallPicEditor.Pause,
            HuiChuan.IdeaSmallPicEditor.RepeatTag,
            HuiChuan.IdeaSmallPicEditor.LocalStatus,
            HuiChuan.IdeaSmallPicEditor.Repeat,
            HuiChuan.IdeaSmallPicEditor.Style,
            HuiChuan.IdeaPubEdit.LogoId,
            HuiChuan.IdeaPubEdit.ShowMode,
            HuiChuan.IdeaPubEdit.Label,
            HuiChuan.IdeaPubEdit.Industry,
            HuiChuan.IdeaPubEdit.CommonSource,
            HuiChuan.IdeaPubEdit.ClickMonitorUrl,
        };//编辑相关的列
        /// <summary>
        /// Select list over the synced Idea, IdeaList and IdeaPub tables. RestoreIdeaOld,
        /// RestoreIdea and DeleteByPlan use it to rebuild an editor row from the last synced state.
        /// RestoreIdea reads Idea.IdeaId and IdeaList.PlanId from these rows.
        /// </summary>
        private static List<SqlColumn> columnIdea = new List<SqlColumn>
        {
            HuiChuan.IdeaList.Title,
            HuiChuan.IdeaList.PlanId,
            HuiChuan.Idea.SubTitle,
            HuiChuan.Idea.Source,
            HuiChuan.IdeaPub.ClickMonitorUrl,
            HuiChuan.Idea.IdeaId,
            HuiChuan.Idea.State,
            HuiChuan.Idea.RefuseReason,
            HuiChuan.IdeaPub.ShowMode,
            HuiChuan.Idea.Pause,
            HuiChuan.Idea.Pic1Img,
            HuiChuan.IdeaPub.LogoId,
            HuiChuan.IdeaPub.Label,
            HuiChuan.IdeaPub.Industry,
            HuiChuan.IdeaPub.CommonSource,
        };//审核相关的列
        /// <summary>
        /// Appended to other select lists so that each row carries the group and plan ids needed to
        /// write tag and idea-list rows.
        /// </summary>
        private static List<SqlColumn> columnGroup = new List<SqlColumn>
        {
            HuiChuan.IdeaList.GroupId,
            HuiChuan.IdeaList.PlanId,
        };//计划ID相关的列

        /// <summary>
        /// Serves as both the select list and the output order of Copy: each column becomes one
        /// tab-separated field after the account name, so reordering it reorders the copied text.
        /// It is public and mutable, so a change made elsewhere alters the query and the layout
        /// together.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            HuiChuan.PlanList.GroupId,
            HuiChuan.PlanEditor.PlanName,
            HuiChuan.IdeaList.IdeaId,
            HuiChuan.IdeaSmallPicEditor.Title,
            HuiChuan.IdeaSmallPicEditor.Pic1Img,
            HuiChuan.IdeaSmallPicEditor.Source,
            HuiChuan.IdeaSmallPicEditor.EditorTag,
            HuiChuan.IdeaSmallPicEditor.Pause,
            HuiChuan.IdeaSmallPicEditor.RepeatTag,
            HuiChuan.IdeaSmallPicEditor.LocalStatus,
            HuiChuan.IdeaSmallPicEditor.Style,
            HuiChuan.IdeaSmallPicEditor.Repeat,
            HuiChuan.IdeaPubEdit.LogoId,
            HuiChuan.IdeaPubEdit.ShowMode,
            HuiChuan.IdeaPubEdit.Label,
            HuiChuan.IdeaPubEdit.Industry,
            HuiChuan.IdeaPubEdit.CommonSource,
            HuiChuan.IdeaPubEdit.ClickMonitorUrl,
        };//复制时需要额外复制的列

        /// <summary>
        /// Each lock keeps the read, increment and SetValue of a shared Progress together across
        /// the parallel parts of an operation. DeleteLock and RestoreLock also guard a shared
        /// total, and DeleteLock is taken by DeleteReAddIdea as well.
        /// </summary>
        private static readonly object DeleteLock = new object();
        /// <summary>
        /// Taken by both UpdataEditor and UpdataPubEditor, so their progress updates are serialized
        /// against each other too.
        /// </summary>
        private static readonly object UpdateLock = new object();
        private static readonly object RestoreLock = new object();
        /// <summary>
        /// Copy runs on a single thread, so this lock only serializes progress updates between
        /// concurrent Copy calls.
        /// </summary>
        private static readonly object CopyLock = new object();
        /// <summary>
        /// Taken in PasteItem, which PasteOnCopy calls from several parallel parts at once.
        /// </summary>
        private static readonly object PasteLock = new object();

        /// <summary>
        /// 获取单个被选中的创意信息
        /// </summary>
        /// <param name="aAccId">账户Acc_Id</param>
        /// <param name="aIdeaId">创意Id</param>
        /// <returns></returns>
        public static DataReaderItem? GetSelectedItem(long aAccId,long aIdeaId)
        {
            // Each account has its own database index, and all queries below run against it.
            DBIndex tDBIndex = DBKeyHelper.GetDBIndex(aAccId);

            // Editor fields come from IdeaSmallPicEditor, and the plan-level fields (show mode,
            // label, industry, logo, common source, click monitor URL) come from IdeaPubEdit. The
            // editor's own ShowMode is aliased ImgShowMode so it does not clash with
            // IdeaPubEdit.ShowMode in the same row.
            var tCommand = HuiChuan.IdeaSmallPicEditor.Select(HuiChuan.IdeaSmallPicEditor.IdeaId
                                                              , HuiChuan.IdeaSmallPicEditor.EditorTag
                                                             , HuiChuan.IdeaSmallPicEditor.Pause
                                                              , HuiChuan.IdeaSmallPicEditor.State
                                                              , HuiChuan.IdeaSmallPicEditor.Title
                                                              , HuiChuan.IdeaSmallPicEditor.Source
                                                              , HuiChuan.IdeaSmallPicEditor.Pic1Img
                                                              , HuiChuan.IdeaPubEdit.ShowMode
                                                              , HuiChuan.IdeaSmallPicEditor.LocalStatus
                                                              , HuiChuan.IdeaSmallPicEditor.RepeatTag
                                                              , HuiChuan.IdeaPubEdit.ClickMonitorUrl
                                                              , HuiChuan.IdeaPubEdit.Label
                                                              , HuiChuan.IdeaPubEdit.Industry
                                                              , HuiChuan.IdeaPubEdit.CommonSource
                                                              , HuiChuan.IdeaPubEdit.LogoId
                                                              , HuiChuan.IdeaSmallPicEditor.ShowMode.As("ImgShowMode")
                                                              );

            // Left joins keep the editor row even when it has no idea-list or public-pool row; in
            // that case the IdeaPubEdit fields carry no value.
            tCommand.LeftJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.IdeaList.IdeaId)); //主键关联;
            // Public-pool edit rows belong to a plan, so they are reached through the idea list's
            // PlanId rather than through the idea id.
            tCommand.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaPubEdit, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPubEdit.PlanId));  //主键关联

            tCommand.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == aIdeaId;

            var tReader = tCommand.ExecuteDataReader(tDBIndex);
            tCommand.GetSqlText(tDBIndex);
            // The ?. guards against a null from Read(). Both null and an empty list give a null
            // result, and any rows after the first are ignored.
            var tResult = tReader.Read()?.ToList();
            if (tResult == null || tResult.Count == 0)
            {
                return null;
            }
            return tResult.First();
        }

        /// <summary>
        /// 新增 小图创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aValues"></param>
        /// <returns></returns>
        public static bool Add(long acc, IEnumerable<MIdea> aValues)
        {
            // Any exception is logged and turns into false, including the one First() throws for
            // an empty aValues. Items inserted before the failure stay in the database.
            try
            {
                int sucess = 0;
                // Local status is validated once from the first item and reused for every item.
                // GetIdeaLocalStatus may also fill an empty ClickMonitorUrl on that first item
                // with the account's first allowed mobile domain, and that value is then inserted
                // below.
                var localstatus = GetIdeaLocalStatus(acc, aValues.First());
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
                // Items are handled one after another. Each gets its own local id, editor row,
                // idea-list row, public-pool insert or update, and Add tag.
                foreach (var s in aValues)
                {
                    //新增本地不存在的小图标 
                    //计划 
                    //tag 标签

                    long addLocalID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    // The image path is converted by BIdea.ConvertToOnliePath before it is stored
                    // in Pic1Img.
                    string img_small = BIdea.ConvertToOnliePath(acc, s.Image1, false);
                    //add2数据库
                    int result = HuiChuan.IdeaSmallPicEditor.Insert(HuiChuan.IdeaSmallPicEditor.IdeaId == addLocalID
                                                               , HuiChuan.IdeaSmallPicEditor.Title == s.IdeaTitle
                                                               , HuiChuan.IdeaSmallPicEditor.Source == s.Source
                                                               , HuiChuan.IdeaSmallPicEditor.Pic1Img == img_small
                                                               , HuiChuan.IdeaSmallPicEditor.ClickMonitorUrl == s.ClickMonitorUrl
                                                               , HuiChuan.IdeaSmallPicEditor.Pause == (int)s.Pause
                                                               , HuiChuan.IdeaSmallPicEditor.Wildcards == s.Wildcards
                                                               , HuiChuan.IdeaSmallPicEditor.EditorTag == (int)ETagType.Add//写入数据库表示为新建图文创意
                                                               , HuiChuan.IdeaSmallPicEditor.Style == 2
                                                               , HuiChuan.IdeaSmallPicEditor.ShowMode == (int)s.ShowMode
                                                               , HuiChuan.IdeaSmallPicEditor.LocalStatus == localstatus
                                                               , HuiChuan.IdeaSmallPicEditor.LogoId == s.LogoId
                                                               ).ExecuteNonQuery(dBIndex);

                    // Only a negative insert result skips the remaining steps for this item; zero
                    // still continues.
                    if (result >= 0)
                    {
                        //新增计划判职
                        result = BIdeaList.Insert(dBIndex, addLocalID, s.GroupId, s.PlanId, s.IdeaTitle, (int)ETagType.None);

                        // The plan id is read back from the idea-list row just written rather than
                        // taken from s.PlanId, and falls back to 0 when nothing comes back.
                        var planCommand = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.PlanId);
                        planCommand.WhereBuilder = HuiChuan.IdeaList.IdeaId == addLocalID;
                        long planid = MyConvert.ToLong(planCommand.ExecuteScalar(dBIndex), 0);
                        List<long> planids = BIdea.GetPlanIds(dBIndex);
                        var logo = BIdea.GetIdeaLogo(acc);
                        // There is one public-pool edit row per plan. The first creative in a plan
                        // inserts it with show mode 1 (Preferred) and the account's logo. Later creatives
                        // in the same plan only overwrite CommonSource.
                        if (!planids.Contains(planid))
                            HuiChuan.IdeaPubEdit.Insert(HuiChuan.IdeaPubEdit.PlanId == planid
                             , HuiChuan.IdeaPubEdit.EditorTag == (int)ETagType.None
                             , HuiChuan.IdeaPubEdit.ShowMode == (int)Prilarix.HuiChuan.Common.EShowMode.Preferred
                             , HuiChuan.IdeaPubEdit.LogoId == logo.Id
                             , HuiChuan.IdeaPubEdit.CommonSource == s.CommonSource
                             ).ExecuteNonQuery(dBIndex);
                        else
                        {
                            var updateCommand = HuiChuan.IdeaPubEdit.Update(HuiChuan.IdeaPubEdit.CommonSource == s.CommonSource);
                            updateCommand.WhereBuilder = HuiChuan.IdeaPubEdit.PlanId == planid;
                            updateCommand.ExecuteNonQuery(dBIndex);
                        }

                        // The tag is inserted only when the idea-list insert did not return a
                        // negative value. The item counts as a success only when the tag insert
                        // affects at least one row.
                        if (result >= 0)
                        {
                            result = BTag.InsertTag(dBIndex, addLocalID, s.PlanId, s.GroupId,
                            ETagType.Add,
                            ELocalMateriayType.IdeaSmallPic,
                            localstatus);
                            if (result > 0)
                            {
                                Interlocked.Increment(ref sucess);
                            }
                        }
                    }
                }
                // Success means every item reached a tag insert that affected rows. For example,
                // three items where one tag fails give 2 against 3 and return false, although all
                // three editor rows remain.
                return sucess == aValues.ToList().Count;

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("新增小图创意失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int DeleteIdea(long acc, List<long> list, Progress aProgress = null)
        {
            // Running total shared by all parallel parts. It is returned even when a cancel or
            // error stops the work part-way.
            int result = 0;
            try
            {
                // A cancel before starting returns 0 without touching the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return result;
                }
                var index = DBKeyHelper.GetDBIndex(acc);
                // EditorTag drives the choice below. columnGroup adds the plan and group ids, so
                // each row also carries them when GetTagParameters builds the delete tag.
                var needColumn = new List<SqlColumn>{  //需要查询的列
                 HuiChuan.IdeaSmallPicEditor.EditorTag,
                 HuiChuan.IdeaSmallPicEditor.IdeaId,
                 HuiChuan.IdeaSmallPicEditor.LocalStatus,
                 HuiChuan.IdeaSmallPicEditor.RepeatTag,
                };
                needColumn.AddRange(columnGroup);

                // Ids are split by AppConfig.TaskCount and the parts run in parallel. A return
                // inside the lambda ends only the current part; other parts stop when they next
                // see IsCancel.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    // Each part catches its own errors, so a failed part is logged and the others
                    // still run. Whatever the failed part had already added to result stays
                    // counted.
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // A new command per part keeps parallel parts from sharing one
                        // WhereBuilder.
                        var command = BIdeaSmallPicEditor.GetJoinSelectCommand(needColumn);

                        // Comparing with an array restricts the read to this part's ids.
                        command.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == ids.ToArray();

                        List<long> deleteids = new List<long>();//需要进行删除表记录的ids
                        List<long> updateids = new List<long>();//需要进行修改为删除的ids
                        List<Parameters> tags = new List<Parameters>();

                        foreach (var item in command.ExecuteDataReader(index).Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                // The lock keeps the read of aProgress.Value and the SetValue
                                // together, so two parts cannot both write the same next value.
                                // The Interlocked call only acts on the local copy.
                                lock (DeleteLock)
                                {
                                    int value = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref value);
                                    aProgress.SetValue(value);
                                }
                            }
                            // The tag is read as a string and parsed, giving 0 when it cannot be
                            // parsed.
                            var tagType = (ETagType)MyConvert.ToInt((string)item[HuiChuan.IdeaSmallPicEditor.EditorTag], 0);//t0_创意标签
                            // A row already tagged Delete gets no write but still counts toward
                            // the result.
                            if (tagType == ETagType.Delete)
                            {
                                Interlocked.Increment(ref result);
                            }
                            else if (tagType == ETagType.Add)
                            {
                                // An Add-tagged row was never synced, so its editor, idea-list and
                                // tag rows are removed for real.
                                deleteids.Add(item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                            }
                            else
                            {
                                // Any other tag is kept as a row but switched to Delete. A Delete
                                // tag row is queued, so the deletion is recorded in the tag table.
                                updateids.Add(item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                                tags.Add(BIdeaSmallPicEditor.GetTagParameters(item, ETagType.Delete));
                            }
                        }
                        // Because cancel is checked between the phases, a part can finish its
                        // physical deletes and then skip its tag updates.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        if (deleteids != null && deleteids.Count > 0)
                        {
                            // Only the editor delete's row count is added. The idea-list and tag
                            // deletes that follow are not checked.
                            var count = BIdeaSmallPicEditor.Delete(index, deleteids);
                            lock (DeleteLock)
                            {
                                // The lock is needed because += on a shared int is not atomic
                                // across parallel parts.
                                result += count;
                            }
                            BIdeaList.Delete(index, deleteids);
                            BTag.DeleteTag(index, deleteids, ELocalMateriayType.IdeaSmallPic, true);
                        }
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        if (updateids != null && updateids.Count > 0)
                        {
                            // The affected-row count of the update is added. A count lower than
                            // the number of ids is logged, but the delete tags are still inserted
                            // for all of them.
                            var count = BIdeaSmallPicEditor.UpdateToDelete(index, updateids);//修改为删除
                            lock (DeleteLock)
                            {
                                result += count;
                            }
                            if (updateids != null && count < updateids.Count)
                            {
                                AppLogger.Logger.Error("修改tag为删除的 影响行数 与数据量不一致。请检查！");
                            }
                            // Inserts all delete tags gathered for this part in one batch.
                            BTag.InsertTag(index, tags);//添加标签
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error("删除小图创意失败", ex);
                    }
                });
                // Example: ids tagged Delete, Add and None give 1 from the Delete branch, plus 1
                // removed row and 1 marked row. That is 3 when both writes succeed.
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除小图创意失败", ex);
                return result;
            }

        }

        /// <summary>
        /// 删除和重新添加
        /// </summary>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeleteReAddIdea(long acc, List<long> list, Progress aProgress)
        {
            // Counts editor rows inserted as copies, not the deletions of the originals.
            int successCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return successCount;
                }
                // The ids are split by AppConfig.TaskCount; each part recreates its rows and then
                // removes its own originals.
                var idsList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                DBIndex index = DBKeyHelper.GetDBIndex(acc);

                // columnEditor supplies every field that GetEditorInsertParameter copies, and
                // columnGroup supplies the plan and group for the tag and idea-list rows.
                var needColumns = new List<SqlColumn>();
                needColumns.AddRange(columnEditor);
                needColumns.AddRange(columnGroup);

                Parallel.ForEach(idsList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var command = BIdeaSmallPicEditor.GetJoinSelectCommand(needColumns);

                    // When a part is null or empty, no id filter is set on the command.
                    if (ids != null && ids.Count > 0)
                    {
                        command.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == ids.ToArray();
                    }
                    foreach (var item in command.ExecuteDataReader(index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The progress update shares DeleteLock with DeleteIdea.
                            lock (DeleteLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }

                        // Each recreated creative gets a fresh local id, so it becomes a new
                        // Add-tagged row while the original keeps its own id.
                        long addLocalID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);

                        // The copy keeps the original row's local status.
                        if (HuiChuan.IdeaSmallPicEditor.Insert(BIdeaSmallPicEditor.GetEditorInsertParameter(item, addLocalID, item[HuiChuan.IdeaSmallPicEditor.LocalStatus])).ExecuteNonQuery(index) > 0)
                        {
                            Interlocked.Increment(ref successCount);
                        }
                        // A failed tag insert is only logged. The copy still counts as a success
                        // if its editor insert worked.
                        if (BTag.InsertTag(index, addLocalID, item[HuiChuan.IdeaList.PlanId], item[HuiChuan.IdeaList.GroupId],
                            ETagType.Add,
                            ELocalMateriayType.IdeaSmallPic,
                            item[HuiChuan.IdeaSmallPicEditor.LocalStatus],
                            item[HuiChuan.IdeaSmallPicEditor.RepeatTag]) <= 0)
                        {
                            AppLogger.Logger.Error("标签失败");
                        }

                        // The idea-list row places the copy under the same group and plan as the
                        // original, with tag None.
                        BIdeaList.Insert(index, addLocalID, item[HuiChuan.IdeaList.GroupId], item[HuiChuan.IdeaList.PlanId], item[HuiChuan.IdeaList.Title], (int)ETagType.None);
                    }
                    // Runs once per part, after the part has taken all its new ids.
                    AddMaterialID.SetUUID(acc);
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // DeleteIdea removes the Add-tagged originals and marks the rest Delete. It
                    // gets no Progress, so it neither moves the bar nor sees later cancels, and
                    // its count is not added to successCount.
                    DeleteIdea(acc, ids);//删除原数据
                });
                return successCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除并重新添加小图创意失败", ex);
                return successCount;
            }
        }

        /// <summary>
        /// 更新 多个 小图创意
        /// </summary>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Stays 0 and is only returned after a cancel, so a cancelled update reports 0 even if
            // some rows were already written.
            int result = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return result;
                }
                // The new value is validated once for all rows. The result decides whether this
                // column's entry in each row's LocalStatus is set or removed.
                var tValid = IdeaValid.ValidColumn(aColumn, aValue, aAccID: accId);
                var index = DBKeyHelper.GetDBIndex(accId);
                var idsList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                // Counts rows that already held the value plus rows whose update affected a row.
                var successCount = 0;

                Parallel.ForEach(idsList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // GetUpdateSelectCommand reads the edited column together with the ids, tags,
                    // local status and public-pool fields of each creative in this part.
                    var reader = GetUpdateSelectCommand(aColumn, ids).ExecuteDataReader(index);

                    // One update command per part, reused for every row with new Parameters and a
                    // new WhereBuilder.
                    Command command = HuiChuan.IdeaSmallPicEditor.Update();

                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (UpdateLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }
                        // For Title, Source, Pic1Img and Pause, an unchanged value is counted as
                        // done and the write is skipped. A break only leaves the switch, so a
                        // changed value goes on to the write. Other columns are always written,
                        // and so is any row where the old or new value is null.
                        object oldValue = item[aColumn];
                        if (oldValue != null && aValue != null)
                        {
                            switch (aColumn.Name)
                            {
                                case "Title":
                                    {
                                        #region 小图标属性,判断是否生成了quick 
                                        {
                                            // Before comparing, the new title is matched to a word
                                            // package by name. When one is found, its Key is
                                            // written to Wildcards at once, even if the title
                                            // itself is unchanged.
                                            long wildcards = 0;
                                            string oldtext = oldValue.ToString(), newText = aValue.ToString();
                                            var wbText = BIdea.getPackageName(newText);
                                            var findText = BIdea.GetWordPackageDataSource(accId).Find(f => f.Tag.ToString() == wbText);
                                            if (findText != null)
                                            {
                                                wildcards = MyConvert.ToLong(findText.Key, 0);
                                                var addparameter = HuiChuan.IdeaSmallPicEditor.Update(HuiChuan.IdeaSmallPicEditor.Wildcards == wildcards);
                                                addparameter.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == (string)item[HuiChuan.IdeaSmallPicEditor.IdeaId];
                                                addparameter.ExecuteNonQuery(index);
                                            }

                                            if (oldtext.Equals(newText))
                                            {
                                                Interlocked.Increment(ref successCount);
                                            }
                                            else
                                            {
                                                break;
                                            }
                                            continue;

                                        }
                                        #endregion
                                    }
                                case "Source":
                                case "Pic1Img":
                                    {
                                        #region 字符串类型
                                        string oldtext = oldValue.ToString(), newText = aValue.ToString();
                                        if (oldtext.Equals(newText))
                                        {
                                            Interlocked.Increment(ref successCount);
                                        }
                                        else
                                            break;
                                        continue;
                                        #endregion
                                    }
                                case "Pause":
                                    {
                                        #region 值类型
                                        {
                                            // Pause values are compared after conversion to short,
                                            // with 0 for values that do not convert. Two values
                                            // that convert to the same number count as equal.
                                            short oldtext = MyConvert.ToShort(oldValue, 0);
                                            short newtext = MyConvert.ToShort(aValue, 0);
                                            if (oldtext == newtext)
                                            {
                                                Interlocked.Increment(ref successCount);
                                                continue;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        #endregion
                                    }
                            }
                        }
                        #region 本地状态

                        // LocalStatus holds a JSON list of per-column errors. Only the entry for
                        // the edited column is replaced or dropped.
                        var tLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[HuiChuan.IdeaSmallPicEditor.LocalStatus]);
                        var tUpdateLocalStatus = BuildLocalStatus(tValid, tLocalStatus, aColumn.Name);

                        #endregion

                        // GetEditorParameters writes the new value and sets EditorTag to Update
                        // only when it was None, so Add and Delete tags stay. It also stores the
                        // rebuilt local status.
                        command.Parameters = new Parameters[] { GetEditorParameters(aColumn, aValue,
                             item[HuiChuan.IdeaSmallPicEditor.EditorTag],
                             tUpdateLocalStatus) };

                        command.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == (string)item[HuiChuan.IdeaSmallPicEditor.IdeaId];
                        var n = command.ExecuteNonQuery(index);
                        command.GetSqlText(index);
                        if (n > 0)
                        {
                            Interlocked.Increment(ref successCount);//成功保存数据
                        }
                        // HasEditorTag uses the tag read before this update. With None there is no
                        // tag row yet, so an Update tag is inserted. Otherwise the existing tag
                        // row is updated with the old tag value, the new local status and
                        // RepeatTag.
                        if (!HasEditorTag(index, item))
                        { 
                            BTag.InsertTag(index, item[HuiChuan.IdeaSmallPicEditor.IdeaId],
                      item[HuiChuan.IdeaList.PlanId], item[HuiChuan.IdeaList.GroupId], ETagType.Update, ELocalMateriayType.IdeaSmallPic, tUpdateLocalStatus);
                        }
                        else
                        {
                            BTag.UpdateTag(index, item[HuiChuan.IdeaSmallPicEditor.IdeaId], ELocalMateriayType.IdeaSmallPic, item[HuiChuan.IdeaSmallPicEditor.EditorTag], tUpdateLocalStatus, (long)item[HuiChuan.IdeaSmallPicEditor.RepeatTag]);
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return result;
                }
                return successCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("更新小图创意失败", ex);
                return 0;
            }

        }

        /// <summary>
        /// 批量更新 创意图文 账户公共池编辑表
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int UpdataPubEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // As in UpdataEditor, this is only returned after a cancel, so a cancel reports 0.
            int result = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return result;
                }
                // This single validation result decides this column's LocalStatus entry for every
                // row.
                var tValid = IdeaValid.ValidColumn(aColumn, aValue, aAccID: accId);
                var index = DBKeyHelper.GetDBIndex(accId);
                var idsList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                var successCount = 0;

                Parallel.ForEach(idsList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var reader = GetUpdateSelectCommand(aColumn, ids).ExecuteDataReader(index);

                    // The column is written to each creative's editor row. The plan's public-pool
                    // row is written separately further down.
                    Command command = HuiChuan.IdeaSmallPicEditor.Update();

                    foreach (var item in reader.Read())
                    {
                        #region 进度判职

                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (UpdateLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }

                        #endregion
                        object oldValue = item[aColumn];
                        if (oldValue != null && aValue != null)
                        {
                            // Names are lowercased, so case is ignored here. For the listed names
                            // an unchanged value skips the write; any other column is always
                            // written.
                            switch (aColumn.Name.ToLower())
                            {
                                case "shortname":
                                case "logoimgid":
                                case "normalmonitorurl":
                                case "surefooddomain":
                                    {
                                        #region 字符串类型
                                        string oldtext = oldValue.ToString(), newText = aValue.ToString();
                                        {
                                            if (oldtext.Equals(newText))
                                            {
                                                Interlocked.Increment(ref successCount);
                                            }
                                            else
                                                break;
                                            continue;
                                        }
                                        #endregion
                                    }
                                case "pause":
                                    {
                                        #region 短整数类型
                                        short oldtext = MyConvert.ToShort(oldValue, 0), newText = MyConvert.ToShort(aValue, 0);
                                        if (oldtext == newText)
                                        {
                                            Interlocked.Increment(ref successCount);
                                        }
                                        else
                                            break;
                                        continue;
                                        #endregion
                                    }
                                case "clickmonitorurl":
                                    {
                                        #region 字符串类型
                                        // clickmonitorurl is compared as text, so any change in
                                        // the URL is written.
                                        string oldtext = oldValue.ToString(), newText = aValue.ToString();
                                        if (oldtext == newText)
                                        {
                                            Interlocked.Increment(ref successCount);
                                        }
                                        else
                                            break;
                                        continue;
                                        #endregion
                                    }
                            }
                        }

                        #region 本地状态

                        var tLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[HuiChuan.IdeaSmallPicEditor.LocalStatus]);
                        var tUpdateLocalStatus = BuildLocalStatus(tValid, tLocalStatus, aColumn.Name);

                        #endregion

                        // GetPubEditorParameters sets CommonEditorTag to CommonUpdate unless the
                        // creative is tagged Add, so never-synced rows keep only their Add tag.
                        command.Parameters = new Parameters[] { GetPubEditorParameters(aColumn, aValue,
                           item[HuiChuan.IdeaSmallPicEditor.EditorTag],
                           tUpdateLocalStatus) };

                        command.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == (string)item[HuiChuan.IdeaSmallPicEditor.IdeaId];
                        var n = command.ExecuteNonQuery(index);
                        command.GetSqlText(index);
                        if (n > 0)
                        {
                            Interlocked.Increment(ref successCount);//成功保存数据
                        }

                        // The public-pool model takes the new value for the edited column and the
                        // current IdeaPubEdit value for every other field, so the plan row is
                        // written with all its fields at once. Label and Industry are stored as
                        // JSON and read back with empty arrays as defaults.
                        var tAddModel = new MIdeaPubEditor
                        {
                            PlanId = item[HuiChuan.IdeaList.PlanId],
                            ClickMonitorUrl = aColumn.Name == "ClickMonitorUrl" ? aValue.ToString() : (string)item[HuiChuan.IdeaPubEdit.ClickMonitorUrl],
                            Industry = aColumn.Name == "Industry" ? MyJson.Deserialize<List<int>>(aValue, new List<int>()).ToArray() : MyJson.Deserialize<int[]>((string)item[HuiChuan.IdeaPubEdit.Industry], new int[0]),//账户公共池参数内行业是数值数组而非列表
                            Label = aColumn.Name == "Label" ? MyJson.Deserialize<List<string>>(aValue, new List<string>()).ToArray() : MyJson.Deserialize<string[]>((string)item[HuiChuan.IdeaPubEdit.Label], new string[0]),
                            LogoId = aColumn.Name == "LogoId" ? MyConvert.ToLong(aValue, 0) : (long)item[HuiChuan.IdeaPubEdit.LogoId],
                            ShowMode = (Prilarix.HuiChuan.Common.EShowMode)(aColumn.Name == "ShowMode" ? MyConvert.ToInt(aValue, 0) : MyConvert.ToInt((string)item[HuiChuan.IdeaPubEdit.ShowMode], 0)),
                            CommonSource = aColumn.Name == "CommonSource" ? aValue.ToString() : (string)item[HuiChuan.IdeaPubEdit.CommonSource]
                        };//获取/转化model

                        // For Add-tagged creatives the Add tag is inserted again with the new
                        // local status. Other creatives may get a CommonUpdate tag instead.
                        int tag = item[HuiChuan.IdeaSmallPicEditor.EditorTag];//t0_创意标签
                        if (tag == (int)ETagType.Add)
                        {
                            // SamePlanIsExist chooses between updating the plan's public-pool row
                            // and inserting one.
                            if (BIdea.SamePlanIsExist(accId, item[HuiChuan.IdeaList.PlanId]))
                                BIdeaPubEdit.Update(aColumn, aValue.ToString(), accId, tAddModel);
                            else
                                BIdeaPubEdit.Insert(aColumn, aValue.ToString(), accId, tAddModel);//不存在 插入
                            BTag.InsertTag(index, item[HuiChuan.IdeaSmallPicEditor.IdeaId],
                            item[HuiChuan.IdeaList.PlanId], item[HuiChuan.IdeaList.GroupId], ETagType.Add, ELocalMateriayType.IdeaSmallPic, tUpdateLocalStatus);
                        }
                        else
                        {
                            // HasCommonEditorTag queries the database after the update above. When
                            // that update took effect it has already set CommonUpdate, so the
                            // CommonUpdate tag is inserted then. It also returns true when no
                            // value is found.
                            if (HasCommonEditorTag(index, item))//不同则插入新标签
                            {
                                BTag.InsertTag(index, item[HuiChuan.IdeaSmallPicEditor.IdeaId],
                                 item[HuiChuan.IdeaList.PlanId], item[HuiChuan.IdeaList.GroupId], ETagType.CommonUpdate, ELocalMateriayType.IdeaSmallPic, tUpdateLocalStatus);
                            }
                            if (BIdea.SamePlanIsExist(accId, item[HuiChuan.IdeaList.PlanId]))
                                BIdeaPubEdit.Update(aColumn, aValue.ToString(), accId, tAddModel);
                            else
                                BIdeaPubEdit.Insert(aColumn, aValue.ToString(), accId, tAddModel);//不存在 插入
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return result;
                }
                return successCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("更新小图创意失败", ex);
                return 0;
            }
        }
        /// <summary>
        /// 还原上一版
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        /// <remarks>还原上一个备份版本，新增的创意直接删除，其余按源数据恢复</remarks>
        public static int RestoreIdeaOld(long acc, List<long> list, Progress aProgress = null)
        {
            // Counts creatives that needed nothing, were removed, or were restored.
            int successCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return successCount;
                }
                var index = DBKeyHelper.GetDBIndex(acc);
                var idsList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(idsList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Only ids, tags and the plan are needed for the decision. The inner join
                    // drops editor rows that have no idea-list row.
                    var command = HuiChuan.IdeaSmallPicEditor.Select(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.IdeaSmallPicEditor.EditorTag, HuiChuan.IdeaSmallPicEditor.CommonEditorTag);

                    command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaSmallPicEditor.IdeaId));

                    if (ids != null && ids.Count > 0)
                    {
                        command.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == ids.ToArray();
                    }

                    var reader = command.ExecuteDataReader(index);
                    // command2 reads the last synced state from Idea and IdeaPub. It is built once
                    // per part, and only its WhereBuilder changes per row.
                    var command2 = HuiChuan.IdeaList.Select(columnIdea.ToArray());
                    command2.LeftJoin(HuiChuan.Idea, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.Idea.IdeaId));
                    command2.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaPub, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPub.PlanId));

                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (RestoreLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }

                        // Neither the creative nor its plan-level fields were edited, so nothing
                        // needs restoring. The creative counts as done and its tags are left
                        // alone.
                        if ((int)item[HuiChuan.IdeaSmallPicEditor.EditorTag] == (int)ETagType.None
                          && (int)item[HuiChuan.IdeaSmallPicEditor.CommonEditorTag] == (int)ETagType.None)
                        {
                            Interlocked.Increment(ref successCount);
                            continue;
                        }

                        // Add-tagged creatives have no synced state, so their editor and idea-list
                        // rows are removed. A failed editor delete is logged but still counted.
                        if ((int)item[HuiChuan.IdeaSmallPicEditor.EditorTag] == (int)ETagType.Add)
                        {
                            if (BIdeaSmallPicEditor.Delete(index, new List<long> { item[HuiChuan.IdeaSmallPicEditor.IdeaId] }) <= 0)
                            {
                                AppLogger.Logger.Error("删除失败");
                            }

                            BIdeaList.Delete(index, new List<long> { item[HuiChuan.IdeaSmallPicEditor.IdeaId] });
                            Interlocked.Increment(ref successCount);
                        }
                        else
                        {
                            // Looks up the synced row by this creative's idea id.
                            command2.WhereBuilder = HuiChuan.Idea.IdeaId == (string)item[HuiChuan.IdeaSmallPicEditor.IdeaId];
                            var reader2 = command2.ExecuteDataReader(index);
                            // With no synced row the creative is skipped without being counted.
                            // Its tag and public-pool rows are kept, because continue jumps past
                            // the cleanup below.
                            if (reader2 == null || reader2.Count == 0)
                            {
                                continue;
                            }
                            var reader3 = reader2.Read().FirstOrDefault();

                            //需要进行判断，如果不存在则需插入。存在并已经删除则进行还原
                            if (BIdeaSmallPicEditor.Restore(index, reader3, item[HuiChuan.IdeaSmallPicEditor.IdeaId], item[HuiChuan.IdeaList.PlanId]) > 0)
                            {
                                Interlocked.Increment(ref successCount);
                            }

                        }
                        // The tags and the plan's public-pool edit row are then deleted. That row
                        // is shared by all creatives of the plan, so its edits are dropped for all
                        // of them, not just this one.
                        BTag.DeleteTag(index, new List<long> { item[HuiChuan.IdeaSmallPicEditor.IdeaId] }, ELocalMateriayType.IdeaSmallPic, true);
                        BIdeaPubEdit.Delete(index, new List<long> { item[HuiChuan.IdeaList.PlanId] }, true);
                    }
                });
                return successCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("sm还原上一版异常", ex);
                return successCount;
            }
        }
        /// <summary>
        /// 恢复删除（多个）
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int RestoreIdea(long acc, List<long> list, Progress aProgress = null)
        {
            // Counts removed rows and creatives for which restore commands were built. Unlike in
            // RestoreIdeaOld, unedited creatives are not counted.
            int successCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return successCount;
                }
                var index = DBKeyHelper.GetDBIndex(acc);
                var idsList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(idsList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var command = HuiChuan.IdeaSmallPicEditor.Select(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.IdeaSmallPicEditor.EditorTag, HuiChuan.IdeaSmallPicEditor.CommonEditorTag);

                    command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaSmallPicEditor.IdeaId));

                    if (ids != null && ids.Count > 0)
                    {
                        command.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == ids.ToArray();
                    }
                    var reader = command.ExecuteDataReader(index);
                    var command2 = HuiChuan.IdeaList.Select(columnIdea.ToArray());
                    command2.LeftJoin(HuiChuan.Idea, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.Idea.IdeaId));
                    command2.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaPub, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPub.PlanId));

                    List<long> deleteids = new List<long>();//需要进行删除表记录的ids
                    List<long> updateids = new List<long>();//需要按源数据还原的ids
                    foreach (var item in reader.Read())
                    {
                        // A cancel here leaves the gathered ids unprocessed, but public-pool rows
                        // already deleted in this loop stay deleted.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Unedited creatives only advance the progress.
                        if ((int)item[HuiChuan.IdeaSmallPicEditor.EditorTag] == (int)ETagType.None
                            && (int)item[HuiChuan.IdeaSmallPicEditor.CommonEditorTag] == (int)ETagType.None)
                        {
                            if (aProgress != null)
                            {
                                lock (RestoreLock)
                                {
                                    int value = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref value);
                                    aProgress.SetValue(value);
                                }
                            }
                            continue;
                        }
                        if ((int)item[HuiChuan.IdeaSmallPicEditor.EditorTag] == (int)ETagType.Add)
                        {
                            deleteids.Add(item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                        }
                        else
                        {
                            updateids.Add(item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                        }
                        // Runs once per edited creative, so a plan with several edited creatives
                        // gets the delete for the same row several times.
                        BIdeaPubEdit.Delete(index, new List<long> { item[HuiChuan.IdeaList.PlanId] }, true);
                    }
                    // Add-tagged rows are removed in one batch from the editor table and through
                    // BSEMIdeaList. The editor delete count is added to the total and to the
                    // progress.
                    if (deleteids.Count > 0)
                    {
                        var count = BIdeaSmallPicEditor.Delete(index, deleteids);
                        if (count <= 0)
                        {
                            AppLogger.Logger.Error("恢复图文创意_Delete影响行数为0");
                        }
                        BSEMIdeaList.Delete(index, deleteids);
                        // Taken because successCount and the progress are shared by all parts.
                        lock (RestoreLock)
                        {
                            successCount += count;
                            if (aProgress != null)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                value += count;
                                aProgress.SetValue(value);
                            }
                        }
                    }
                    if (updateids.Count > 0)
                    {
                        // One query fetches the synced rows for all remaining ids of this part.
                        command2.WhereBuilder = HuiChuan.Idea.IdeaId == updateids.ToArray();
                        var reader2 = command2.ExecuteDataReader(index);
                        List<Command> commandlist = new List<Command>();
                        foreach (var item in reader2.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // RestoreCommand returns the commands for one creative. A creative
                            // counts as soon as it has commands, before they run, so a later
                            // failed batch does not lower the total.
                            var commands = BIdeaSmallPicEditor.RestoreCommand(item, (long)item[HuiChuan.Idea.IdeaId], (long)item[HuiChuan.IdeaList.PlanId]);
                            if (commands.Count > 0)
                            {
                                commandlist.AddRange(commands);
                                lock (RestoreLock)
                                {
                                    Interlocked.Increment(ref successCount);
                                    if (aProgress != null)
                                    {
                                        int value = MyConvert.ToInt(aProgress.Value, 0);
                                        Interlocked.Increment(ref value);
                                        aProgress.SetValue(value);
                                    }
                                }
                            }
                            // Commands are sent and cleared whenever the list grows past
                            // AppConfig.LargeTaskCount; the remainder is sent after the loop.
                            if (commandlist.Count > AppConfig.LargeTaskCount)
                            {
                                Operation.ExecuteNonQuery(index, commandlist.ToArray());
                                commandlist.Clear();
                            }
                        }
                        if (commandlist.Count > 0)
                        {
                            Operation.ExecuteNonQuery(index, commandlist.ToArray());//批量执行
                        }
                    }
                    // Tags are deleted for every id of the part, including unedited ones and ones
                    // without a synced row.
                    BTag.DeleteTag(index, ids, ELocalMateriayType.IdeaSmallPic, true);
                });
                return successCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("厂7还原异常", ex);
                return successCount;
            }
        }


        /// <summary>
        /// 复制 创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // Callers get a partly filled builder after an error but null after a cancel, so they
            // must handle both.
            StringBuilder copyText = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return copyText;
                }
                var index = DBKeyHelper.GetDBIndex(acc);
                // Selecting mCopyColumn keeps the fields in the same order the loop below writes
                // them.
                Command command = HuiChuan.IdeaSmallPicEditor.Select(mCopyColumn.ToArray());

                // Inner joins leave out creatives without an idea-list, plan-list or plan-editor
                // row, and they are dropped from the copy without notice.
                command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.IdeaList.IdeaId)); //主键关联;
                command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
                command.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));

                // Unlike the parallel operations, the whole id list goes into one query.
                command.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == list.ToArray();

                var reader = command.ExecuteDataReader(index);

                // Null when the account is not in AppConfig.AccountList.
                // StringBuilder.Append(null) adds nothing, so the line then starts with the tab.
                string accStr = AppConfig.AccountList.Find(f => f.Aid == acc)?.AName;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return null;
                        }
                        lock (CopyLock)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref value);
                            aProgress.SetValue(value);
                        }
                    }
                    #region 拼接需要复制的字符串
                    // The newline comes before each row, so the text begins with an empty line,
                    // and each row ends with a trailing tab. Example: account A with field values
                    // x and y gives the line A, tab, x, tab, y, tab.
                    copyText.AppendLine();
                    copyText.Append(accStr);//账户名
                    copyText.Append("	");
                    foreach (var column in mCopyColumn)
                    {
                        copyText.Append(FormatCopyValue(column, item));
                        copyText.Append("	");
                    }
                    #endregion
                }

                return copyText;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("获取待复制的数据 错误", ex);
                return copyText;
            }

        }
        /// <summary>
        /// Turns coded columns into description text for the copy: Pause, ShowMode, Style and
        /// EditorTag are mapped, and other columns use ToString. The lookup is by column name only.
        /// ShowMode goes through the QuaveNor.Feed.Lanmenia EShowMode, not the
        /// Prilarix.HuiChuan.Common one used when writing.
        /// </summary>
        private static string FormatCopyValue(SqlColumn column, DataReaderItem item)
        {
            switch (column.Name)
            {
                case "Pause":
                    return QuaveNor.CommonTypeManager.GetPauseDesc(item[column.Name]);
                case "ShowMode":
                    // Values that do not parse become 0 before the enum cast.
                    return ((QuaveNor.Feed.Lanmenia.EShowMode)MyConvert.ToInt((string)item[column.Name], 0)).ToDesc();
                case "Style":
                    return ((EIdeaStyle)MyConvert.ToInt((string)item[column.Name], 0)).ToDesc();
                case "EditorTag":
                    return ((ETagType)MyConvert.ToInt((string)item[column.Name], 0)).ToDesc();
            }
            return item[column.Name].ToString();
        }


        /// <summary>
        /// 粘贴
        /// </summary>
        /// <remarks></remarks>
        public static void Paste(long aTargetAcc,
            Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Only Copy and Cut are handled; any other edit type does nothing.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    PasteOnCopy(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    PasteOnCut(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        /// <param name="_Progress"></param>
        private static void PasteOnCopy(long aTargetAcc, Dictionary<long, List<long>> targetPlans
            , Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            // An error that escapes a parallel part is only logged, and the remaining source
            // accounts are not processed. The caller gets no result either way.
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // Source accounts are handled one at a time, and the ids of each account are split
                // and copied in parallel.
                foreach (var _SourceAcc in sourceDic.Keys)
                {
                    // Cancel is checked per account here and per copy inside PasteItem.
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAcc);

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[_SourceAcc], AppConfig.TaskCount), ids =>
                    {
                        // Each part builds its own command and command list, so parts share only
                        // the target database and the progress.
                        var command = HuiChuan.IdeaSmallPicEditor.Select(columnEditor.ToArray());
                        // Inner joins require the idea-list, group-list and plan-list rows; the
                        // public-pool row is optional through the left join.
                        command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
                        command.InnerJoin(HuiChuan.IdeaList, HuiChuan.GroupList, new ColumnPair(HuiChuan.IdeaList.GroupId, HuiChuan.GroupList.GroupId));
                        command.InnerJoin(HuiChuan.IdeaList, HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
                        command.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaPubEdit, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPubEdit.PlanId));

                        command.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == ids.ToArray();
                        command.GetSqlText(_SourceIndex);
                        var reader = command.ExecuteDataReader(_SourceIndex);

                        var commandlist = new List<Command>();
                        foreach (var item in reader.Read())//gongyong
                        {
                            // PasteItem queues the target inserts and may send them early. With
                            // aCut false its errors are logged and the next row goes on.
                            PasteItem(aTargetAcc, item, targetPlans, commandlist, _Progress, false);
                        }
                        // Sends the commands left after the last early send of this part.
                        if (commandlist.Count > 0)
                        {
                            Operation.ExecuteNonQuery(_TargetIndex, commandlist.ToArray());
                        }
                    });
                }

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("chuangyiweizhang报", ex);
            }
        }
        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        /// <param name="_Progress"></param>
        private static void PasteOnCut(long aTargetAcc, Dictionary<long, List<long>> targetPlans
            , Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // One command serves all source accounts and only its WhereBuilder changes. This
                // works because accounts are handled one at a time.
                var command = BIdeaSmallPicEditor.GetJoinSelectCommand(columnEditor);

                foreach (var _SourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAcc);

                    // The account's whole id list goes into one query, without splitting.
                    command.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == sourceDic[_SourceAcc].ToArray();

                    var reader = command.ExecuteDataReader(_SourceIndex);

                    List<long> lsIdeaCDelete = new List<long>();//需要删除的
                    List<long> lsIdeaC = new List<long>();//需要更新的
                    List<Parameters> updateIdea = new List<Parameters>();//修改字段
                    List<Command> commandlist = new List<Command>();//其他操作的命令
                    foreach (var item in reader.Read())
                    {
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }
                        // Add-tagged sources were never synced and will be removed outright. The
                        // others will be marked Delete, with a Delete tag queued.
                        if ((int)item[HuiChuan.IdeaSmallPicEditor.EditorTag] == (int)ETagType.Add)
                        {
                            lsIdeaCDelete.Add(item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                        }
                        else
                        {
                            lsIdeaC.Add(item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                            updateIdea.Add(BIdeaSmallPicEditor.GetTagParameters(item, ETagType.Delete));//删除需要修改的
                        }
                        // The copy is queued into the same command list that is sent below.
                        PasteItem(aTargetAcc, item, targetPlans, commandlist, _Progress, true);
                    }
                    // A cancel inside PasteItem on the last row leaves that row uncopied though its
                    // id is collected, so the sources are left as they are.
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }

                    // The target inserts run before the source is changed. A failed batch gives -1
                    // (the data layer does not throw), so it is raised into the catch before any
                    // source row is deleted.
                    if (commandlist.Count > 0 && Operation.ExecuteNonQuery(_TargetIndex, commandlist.ToArray()) < 0)
                    {
                        throw new InvalidOperationException("Small picture paste into the target account failed.");
                    }

                    // Synced sources are marked Delete, and a Delete tag row is inserted for each
                    // of them.
                    if (lsIdeaC.Count > 0)
                    {
                        var update = HuiChuan.IdeaSmallPicEditor.Update(HuiChuan.IdeaSmallPicEditor.EditorTag == (int)ETagType.Delete);
                        update.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == lsIdeaC.ToArray();
                        update.ExecuteNonQuery(_SourceIndex);
                        HuiChuan.Tag.Insert(updateIdea.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }
                    // Never-synced sources lose their editor, tag and idea-list rows.
                    if (lsIdeaCDelete.Count > 0)
                    {
                        BIdeaSmallPicEditor.Delete(_SourceIndex, lsIdeaCDelete);
                        BTag.DeleteTag(_SourceIndex, lsIdeaCDelete, ELocalMateriayType.IdeaSmallPic, true);
                        BIdeaList.Delete(_SourceIndex, lsIdeaCDelete);
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors here, including those rethrown by PasteItem, are logged and end the paste
                // for the remaining source accounts.
                AppLogger.Logger.Error("chuangyiweizhang报", ex);
            }
        }

        /// <summary>
        /// 执行复制操作
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="item"></param>
        /// <param name="targetPlans"></param>
        /// <param name="commandlist"></param>
        /// <param name="_Progress"></param>
        /// <param name="aCut">True on a cut: an error is rethrown so the sources are kept. On a copy it is only logged.</param>
        private static void PasteItem(long aTargetAcc, DataReaderItem item, Dictionary<long, List<long>> targetPlans, List<Command> commandlist, Progress _Progress, bool aCut)
        {

            #region 更新时需要用到的model
            // The plan-level fields of the source creative are copied into a model used to insert
            // each target's public-pool row. Industry and Label are read from their JSON text.
            MIdeaPubEditor tAddModel = new MIdeaPubEditor()
            {
                ClickMonitorUrl = (string)item[HuiChuan.IdeaPubEdit.ClickMonitorUrl],
                LogoId = (long)item[HuiChuan.IdeaPubEdit.LogoId],
                CommonSource = (string)item[HuiChuan.IdeaPubEdit.CommonSource],
                ShowMode = (Prilarix.HuiChuan.Common.EShowMode)(int)item[HuiChuan.IdeaPubEdit.ShowMode],
                Industry = MyJson.Deserialize((string)item[HuiChuan.IdeaPubEdit.Industry], new List<int>()).ToArray(),
                Label = MyJson.Deserialize((string)item[HuiChuan.IdeaPubEdit.Label], new List<string>()).ToArray(),
            };
            #endregion


            // The local status is validated once per source creative against the target account.
            // GetPubLocalStatus may fill an empty ClickMonitorUrl in tAddModel with the target's
            // first allowed mobile domain.
            string tLocalStatus = GetPubLocalStatus(aTargetAcc, tAddModel);
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // Each key of targetPlans is a target plan id, and one copy is made per entry of
                // its list. Example: {10: [1, 2], 11: []} gives two copies under key 10 and skips
                // 11.
                foreach (var targetPlanId in targetPlans.Keys)
                {
                    #region 进度判职
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    #endregion
                    if (targetPlans[targetPlanId] == null || targetPlans[targetPlanId].Count <= 0)
                    {
                        continue;
                    }
                    foreach (var groupid in targetPlans[targetPlanId])
                    {
                        #region 进度判职
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }
                        #endregion
                        // Each copy takes a new local id from the target account.
                        var nearId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);//下一个ID
                        // Four commands are queued per copy: the editor row, the public-pool row,
                        // the idea-list row and the Add tag.
                        commandlist.Add(BIdeaSmallPicEditor.PasteCommand(item, nearId, tLocalStatus));
                        // PastePubCommand comes from BIdeaBigPicEditor and receives the list
                        // entry, not the key.
                        commandlist.Add(BIdeaBigPicEditor.PastePubCommand(item, groupid));
                        commandlist.Add(BIdeaList.InsertCommand(nearId, targetPlanId, groupid, (string)item[HuiChuan.IdeaSmallPicEditor.Title], (int)ETagType.None));
                        // The list entry is used as the plan id of the public-pool model.
                        tAddModel.PlanId = groupid;
                        // Runs at once against the target, outside the queued commands, so it is
                        // written even if the queued batch is later not sent or fails.
                        BIdeaPubEdit.Insert(_TargetIndex, tAddModel);//更新公共池表

                        commandlist.Add(BTag.InsertTagCommand(nearId, groupid, targetPlanId,//添加标签
                               ETagType.Add,
                               ELocalMateriayType.IdeaSmallPic,
                               tLocalStatus,
                                (string)item[HuiChuan.IdeaSmallPicEditor.RepeatTag])
                            );
                        if (_Progress != null)
                        {
                            lock (PasteLock)
                            {
                                int value = MyConvert.ToInt(_Progress.Value, 0);
                                Interlocked.Increment(ref value);
                                _Progress.SetValue(value);
                            }
                        }
                        // The shared command list is sent and cleared once it holds more than
                        // LargeTaskCount commands. Whatever remains is sent by the caller.
                        // On a cut a failed batch (-1, the data layer does not throw) is raised, so
                        // the sources are kept.
                        if (commandlist.Count > AppConfig.LargeTaskCount)
                        {
                            // With four commands per copy and, say, a LargeTaskCount of 100, the
                            // first send comes after the 26th copy, when the list holds 104
                            // commands.
                            if (Operation.ExecuteNonQuery(_TargetIndex, commandlist.ToArray()) < 0 && aCut)
                            {
                                throw new InvalidOperationException("Small picture paste into the target account failed.");
                            }
                            // The list is cleared after a send, even after a failed one on a copy,
                            // so failed commands are not sent again.
                            commandlist.Clear();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // On a copy the error is only logged. Whatever was queued before it stays in the
                // command list and is still sent by the caller.
                AppLogger.Logger.Error("粘贴小图创意失败", ex);
                if (aCut) throw;
            }

        }

        /// <summary>
        /// Builds the LocalStatus JSON for a pasted creative from the click monitor URL check
        /// alone. Returns null when no error is recorded. Returns an empty string when the check
        /// itself throws, for example when the allowed-domain list is empty and indexing [0] fails.
        /// </summary>
        private static string GetPubLocalStatus(long accId, MIdeaPubEditor model)
        {
            try
            {
                #region 必选值处理
                if (string.IsNullOrEmpty(model.ClickMonitorUrl))
                {
                    // This changes the passed model, so the caller also uses the filled-in URL.
                    model.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(accId)[0];
                }
                #endregion
                var reslut = new List<LocalStatusModel>();//需要增加本地状态
                // A non-null result is recorded as an error entry for the ClickMonitorUrl column;
                // a null result adds nothing.
                var clickMonitorUrl = IdeaValid.ValidColumn(HuiChuan.IdeaSmallPicEditor.ClickMonitorUrl, model.ClickMonitorUrl, aAccID: accId);
                if (clickMonitorUrl != null)
                {
                    reslut = MergeLocalStatus(clickMonitorUrl, reslut, HuiChuan.IdeaSmallPicEditor.ClickMonitorUrl.Name);

                }
                if (reslut.Count > 0)
                {
                    return MyJson.SerializeObject(reslut, "");//保存新的本地状态
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("本地状态校验失败", ex);
                return "";
            }
        }
        /// <summary>
        /// Runs the same check for a new creative model. Unlike GetPubLocalStatus, it returns an
        /// empty string rather than null when no error is recorded.
        /// </summary>
        private static string GetIdeaLocalStatus(long accId, MIdea model)
        {
            try
            {
                #region 必选值处理
                if (string.IsNullOrEmpty(model.ClickMonitorUrl))
                {
                    model.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(accId)[0];
                }
                #endregion
                var reslut = new List<LocalStatusModel>();//需要增加本地状态
                var clickMonitorUrl = IdeaValid.ValidColumn(HuiChuan.IdeaSmallPicEditor.ClickMonitorUrl, model.ClickMonitorUrl, aAccID: accId);
                if (clickMonitorUrl != null)
                {
                    reslut = MergeLocalStatus(clickMonitorUrl, reslut, HuiChuan.IdeaSmallPicEditor.ClickMonitorUrl.Name);

                }
                if (reslut.Count > 0)
                {
                    return MyJson.SerializeObject(reslut, "");//保存新的本地状态
                }
                return "";
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("本地状态校验失败", ex);
                return "";
            }
        }

        /// <summary>
        /// Leaves at most one entry for the field: all existing entries for it are removed, and one
        /// with the new error code is added when valid is non-null. With both valid and the list
        /// null, it returns null.
        /// </summary>
        private static List<LocalStatusModel> MergeLocalStatus(ValidResult valid, List<LocalStatusModel> status, string multipleField)
        {
            #region 有效性验证部分
            if (valid != null)
            {
                if (status == null)
                {
                    status = new List<LocalStatusModel>();
                }
                else
                {
                    status.RemoveAll(e => e.ColumnName == multipleField);
                }
                status.Add(new LocalStatusModel
                {
                    ColumnName = multipleField,
                    ErrorCode = valid.ErrorCode
                });
            }
            else
            {
                if (status != null)
                {
                    status.RemoveAll(e => e.ColumnName == multipleField);
                }
            }
            #endregion
            return status;
        }

        /// <summary>
        /// Decides from the tag already read into the row, without a query; any value other than
        /// None counts as tagged.
        /// </summary>
        private static bool HasEditorTag(DBIndex index, DataReaderItem item)
        {
            if ((int)item[HuiChuan.IdeaSmallPicEditor.EditorTag] != (int)ETagType.None)
                return true;
            return false;
        }

        /// <summary>
        /// Reads CommonEditorTag from the database at call time. Returns true when no value comes
        /// back or when the value is not None.
        /// </summary>
        private static bool HasCommonEditorTag(DBIndex index, DataReaderItem item)
        {
            var c2 = HuiChuan.IdeaSmallPicEditor.Select(HuiChuan.IdeaSmallPicEditor.CommonEditorTag);
            c2.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == (string)item[HuiChuan.IdeaSmallPicEditor.IdeaId];//判断是否操作的 创意ID
            object n = c2.ExecuteScalar(index);
            if (n == null || (int)n != (int)ETagType.None)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does the same merge as MergeLocalStatus, then serializes it; a null or empty result
        /// becomes an empty string. Example: [{Title, e1}, {Source, e2}] with field Title gives
        /// [{Source, e2}] for a null valid, and [{Source, e2}, {Title, e3}] for a valid with code
        /// e3.
        /// </summary>
        private static string BuildLocalStatus(ValidResult valid, List<LocalStatusModel> status, string multipleField)
        {
            #region 有效性验证部分
            if (valid != null)
            {
                if (status == null)
                {
                    status = new List<LocalStatusModel>();
                }
                else
                {
                    status.RemoveAll(e => e.ColumnName == multipleField);
                }
                status.Add(new LocalStatusModel
                {
                    ColumnName = multipleField,
                    ErrorCode = valid.ErrorCode
                });
            }
            else
            {
                if (status != null)
                {
                    status.RemoveAll(e => e.ColumnName == multipleField);
                }
            }
            #endregion
            if (status == null || status.Count == 0)
            {
                return "";
            }

            return MyJson.SerializeObject(status, "");//保存新的本地状态
        }

        /// <summary>
        /// Builds the read used by the update methods, starting from the idea list. The inner join
        /// keeps only creatives with an editor row, and the left join adds the plan's public-pool
        /// fields when they exist. A null or empty id list sets no filter.
        /// </summary>
        private static Command GetUpdateSelectCommand(Column aColumn, List<long> aId)
        {
            var reader = HuiChuan.IdeaList.Select(aColumn, HuiChuan.IdeaList.GroupId, HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaList.PlanId,
                HuiChuan.IdeaSmallPicEditor.LocalStatus, HuiChuan.IdeaSmallPicEditor.EditorTag, HuiChuan.IdeaPubEdit.Industry, HuiChuan.IdeaPubEdit.Label, HuiChuan.IdeaPubEdit.LogoId, HuiChuan.IdeaPubEdit.ShowMode,
                HuiChuan.IdeaPubEdit.ClickMonitorUrl, HuiChuan.IdeaPubEdit.CommonSource, HuiChuan.IdeaSmallPicEditor.RepeatTag);
            reader.InnerJoin(HuiChuan.IdeaList, HuiChuan.IdeaSmallPicEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaSmallPicEditor.IdeaId));
            reader.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaPubEdit, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPubEdit.PlanId));
            if (aId != null && aId.Count > 0)
            {
                reader.WhereBuilder = HuiChuan.IdeaList.IdeaId == aId.ToArray();
            }
            return reader;
        }

        /// <summary>
        /// LocalStatus is always written, replacing the stored list with the one passed in.
        /// </summary>
        private static Parameters GetEditorParameters(Column col, object aValue, int EditorTag, string local = null)
        {
            var addTag = new ParameterArray();
            AddColumnParameter(col, aValue, addTag);
            if (EditorTag == (int)ETagType.None)
            {
                addTag.Add(HuiChuan.IdeaSmallPicEditor.EditorTag, (int)ETagType.Update, false);
            }
            addTag.Add(HuiChuan.IdeaSmallPicEditor.LocalStatus, local, false);
            return addTag;
        }

        /// <summary>
        /// Records the public-pool edit only in CommonEditorTag; EditorTag is never changed here.
        /// </summary>
        private static Parameters GetPubEditorParameters(Column col, object aValue, int EditorTag, string local = null)
        {
            var addTag = new ParameterArray();
            AddColumnParameter(col, aValue, addTag);
            if (EditorTag != (int)ETagType.Add)
            {
                addTag.Add(HuiChuan.IdeaSmallPicEditor.CommonEditorTag, (int)ETagType.CommonUpdate, false);
            }
            addTag.Add(HuiChuan.IdeaSmallPicEditor.LocalStatus, local, false);
            return addTag;
        }

        /// <summary>
        /// Adds the new value for the listed column names, matched with case. Text columns go in as
        /// strings, and LogoId, ShowMode and Pause as int with 0 when conversion fails. Any other
        /// name adds no value, so the update then writes only the tags and local status.
        /// </summary>
        private static void AddColumnParameter(Column col, object aValue, ParameterArray addTag)
        {
            switch (col.Name)
            {
                case "ClickMonitorUrl":
                    {
                        addTag.Add(col, aValue.ToString(), true);
                        break;
                    }
                case "Title":
                    {
                        addTag.Add(col, aValue.ToString(), true);
                        break;
                    }
                case "LogoId":
                    {
                        addTag.Add(col, MyConvert.ToInt(aValue, 0), true);
                        break;
                    }
                case "Source":
                    {
                        addTag.Add(col, aValue.ToString(), true);
                        break;
                    }
                case "Industry":
                    {
                        addTag.Add(col, aValue.ToString(), true);
                        break;
                    }
                case "Label":
                    {
                        addTag.Add(col, aValue.ToString(), true);
                        break;
                    }
                case "surefooddomain":
                    {
                        addTag.Add(col, aValue.ToString(), true);
                        break;
                    }
                case "ShowMode":
                    {
                        addTag.Add(col, MyConvert.ToInt(aValue, 0), true);
                        break;
                    }
                case "Pause":
                    {
                        addTag.Add(col, MyConvert.ToInt(aValue, 0), true);
                        break;
                    }
                case "Pic1Img":
                    {
                        addTag.Add(col, aValue.ToString(), true);
                        break;
                    }
            }
        }

        /// <summary>
        /// 还原计划
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="planId"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        internal static void DeleteByPlan(long acc, long planId, Progress aProgress)
        {
            #region 因为需要清空 除了已删除的tag相关
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            // Rolls back the edited creatives of one plan. Add-tagged creatives are deleted, other
            // tagged ones are rebuilt from the synced data, and the tags of all of them are
            // removed. Untagged creatives are left alone.
            var dBIndex = DBKeyHelper.GetDBIndex(acc);
            List<long> list = new List<long>();
            #region 计划获取其子组ID集合ids
            // Collects the plan's idea ids from the idea list; a plan with none returns at once.
            var c = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId);//获取计划的
            c.WhereBuilder = HuiChuan.IdeaList.PlanId == planId;
            var reader = c.ExecuteDataReader(dBIndex);
            foreach (var item in reader.Read())
            {
                list.Add(item[HuiChuan.IdeaList.IdeaId]);
            }
            if (list == null || list.Count == 0)
            {
                return;
            }
            #endregion
            //还原小图标
            {
                var c2 = HuiChuan.IdeaSmallPicEditor.Select(HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.IdeaSmallPicEditor.EditorTag);
                c2.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == list.ToArray();
                var reader2 = c2.ExecuteDataReader(dBIndex);
                List<long> addTag = new List<long>();
                List<Command> bigPicRestore = new List<Command>(); var deleteIds = new List<long>();
                foreach (var item in reader2.Read())
                {
                    // A cancel returns without sending what the lists still hold, so earlier
                    // batches stay applied and the rest are dropped.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Only tagged creatives are touched, and addTag collects all of them for tag
                    // removal.
                    if ((int)item[HuiChuan.IdeaSmallPicEditor.EditorTag] != (int)ETagType.None)
                    {
                        addTag.Add(item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                        if ((int)item[HuiChuan.IdeaSmallPicEditor.EditorTag] == (int)ETagType.Add)//新增的 则直接删除记录
                        {
                            deleteIds.Add(item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                        }
                        else
                        {
                            #region 还原对应的源数据
                            var c3 = HuiChuan.IdeaList.Select(columnIdea.ToArray());//获取创意的数据
                            c3.LeftJoin(HuiChuan.Idea, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.Idea.IdeaId));
                            // Inner join with IdeaPub: a creative whose plan has no synced
                            // public-pool row gets no row back and is skipped. That also skips the
                            // batch checks for this pass of the loop.
                            c3.InnerJoin(HuiChuan.IdeaPub, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPub.PlanId));
                            c3.WhereBuilder = HuiChuan.IdeaList.IdeaId == (string)item[HuiChuan.IdeaSmallPicEditor.IdeaId];
                            var reader3 = c3.ExecuteDataReader(dBIndex);
                            if (reader3 == null || reader3.Count == 0)
                            {
                                continue;
                            }
                            var tRestoreModel = reader3.Read().FirstOrDefault();
                            // Here RestoreCommand takes only the row and the idea id.
                            bigPicRestore.Add(BIdeaSmallPicEditor.RestoreCommand(tRestoreModel, (long)item[HuiChuan.IdeaSmallPicEditor.IdeaId]));
                            #endregion
                        }
                        // Each list is sent and cleared once it grows past AppConfig.TaskCount,
                        // and the remaining entries are sent after the loop.
                        if (deleteIds.Count > AppConfig.TaskCount) //批处理一定数量的数据
                        {
                            BIdeaSmallPicEditor.Delete(dBIndex, deleteIds);
                            BSEMIdeaList.Delete(dBIndex, deleteIds);
                            deleteIds.Clear();
                        }
                        if (bigPicRestore.Count > AppConfig.TaskCount) //批处理一定数量的数据
                        {
                            Operation.ExecuteNonQuery(dBIndex, bigPicRestore.ToArray());
                            bigPicRestore.Clear();
                        }
                        if (addTag.Count > AppConfig.TaskCount)
                        {
                            BTag.DeleteTag(dBIndex, addTag, ELocalMateriayType.IdeaSmallPic, true);
                            addTag.Clear();
                        }
                    }
                }
                if (deleteIds.Count > 0)
                {
                    BIdeaSmallPicEditor.Delete(dBIndex, deleteIds);
                    // The plan's public-pool edit row is removed only here, and only when delete
                    // ids remain after the last batch sent in the loop.
                    BIdeaPubEdit.Delete(dBIndex, new List<long> { planId }, true);
                    BSEMIdeaList.Delete(dBIndex, deleteIds);
                }
                if (bigPicRestore.Count > 0)
                {
                    Operation.ExecuteNonQuery(dBIndex, bigPicRestore.ToArray());
                }
                if (addTag.Count > 0)
                {
                    BTag.DeleteTag(dBIndex, addTag, ELocalMateriayType.IdeaSmallPic, true);
                }
            }
            #endregion
        }
        internal static void ImportIdeasToPlan(long sourceAcc, long sourcePlanId, long targetAcc, long targetPlanId, long targetGroupId)
        {
            try
            {
                // Reads from the source account and writes only to the target; the source rows are
                // not changed.
                var index = DBKeyHelper.GetDBIndex(sourceAcc);
                var aimIndex = DBKeyHelper.GetDBIndex(targetAcc);
                Command command = HuiChuan.IdeaSmallPicEditor.Select(columnEditor.ToArray());

                command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.IdeaList.IdeaId)); //主键关联;
                // Inner join with IdeaPubEdit, so only creatives whose plan has a public-pool edit
                // row are imported.
                command.InnerJoin(HuiChuan.IdeaList, HuiChuan.IdeaPubEdit, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPubEdit.PlanId));  //主键关联

                command.WhereBuilder = HuiChuan.IdeaList.PlanId == sourcePlanId;

                command.GetSqlText(index);
                var reader = command.ExecuteDataReader(index);

                var commandlist = new List<Command>();
                foreach (var item in reader.Read())//gongyong
                {
                    // The list is created empty for each row, so b1 is the empty string and every
                    // imported row is written without local errors.
                    var localstatus = new List<ValidResult>();
                    string b1 = null;
                    if (localstatus == null || localstatus.Count == 0)
                    {
                        b1 = "";
                    }
                    else
                    {
                        b1 = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(localstatus), "");
                    }
                    // The new id comes from the target account's sequence.
                    long c1 = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);
                    commandlist.Add(HuiChuan.IdeaSmallPicEditor.Insert(BIdeaSmallPicEditor.GetEditorInsertParameter(item, c1, b1)));
                    // A public-pool insert is queued for every creative, all for the same target
                    // plan.
                    commandlist.Add(HuiChuan.IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, targetPlanId)));
                    commandlist.Add(BSEMIdeaList.InsertCommand(c1, targetGroupId, targetPlanId, (string)item[HuiChuan.IdeaSmallPicEditor.Title], null, (int)ETagType.None));
                    commandlist.Add(BTag.InsertTagCommand(c1, targetPlanId, targetGroupId, ETagType.Add, ELocalMateriayType.IdeaSmallPic, b1, (string)item[HuiChuan.IdeaSmallPicEditor.RepeatTag]));

                    // Commands are sent in batches once the list grows past
                    // AppConfig.LargeTaskCount, and the remainder is sent after the loop.
                    if (commandlist.Count > AppConfig.LargeTaskCount)
                    {
                        Operation.ExecuteNonQuery(aimIndex, commandlist.ToArray());
                        commandlist.Clear();
                    }
                }
                if (commandlist.Count > 0)
                {
                    Operation.ExecuteNonQuery(aimIndex, commandlist.ToArray());
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and batches already sent to the target stay.
                AppLogger.Logger.Error("复制计划下的小图创意失败", ex);
            }

        }
        internal static void SyncIdeasToPlan(long acc, long sourceId, long sourceGroupId, long aimAccount, long aimPalnId, long groupId)
        {
            // One model is reused for every row; only the four fields set below change between
            // rows.
            MIdea tPubModel = new MIdea();
            try
            {

                var index = DBKeyHelper.GetDBIndex(acc);
                var aimIndex = DBKeyHelper.GetDBIndex(aimAccount);
                Command command = HuiChuan.IdeaSmallPicEditor.Select(columnEditor.ToArray());

                command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.IdeaList.IdeaId)); //主键关联;
                command.InnerJoin(HuiChuan.IdeaList, HuiChuan.IdeaPubEdit, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPubEdit.PlanId));  //主键关联

                // Moves every editor creative of the source plan that has a public-pool edit row,
                // because of the inner join above.
                command.WhereBuilder = HuiChuan.IdeaList.PlanId == sourceId;

                command.GetSqlText(index);
                var reader = command.ExecuteDataReader(index);
                List<Parameters> editParameters = new List<Parameters>();
                List<Parameters> pubParameters = new List<Parameters>();
                List<Parameters> GroupParameters = new List<Parameters>();
                List<Parameters> tagParameters = new List<Parameters>();
                List<Parameters> tagParameters2 = new List<Parameters>();
                List<long> deleteIds = new List<long>();
                List<long> updateIds = new List<long>();
                foreach (var item in reader.Read())//gongyong
                {
                    string name = item[HuiChuan.IdeaSmallPicEditor.Title];
                    string logo = item[HuiChuan.IdeaPubEdit.LogoId];
                    string cliUrl = item[HuiChuan.IdeaPubEdit.ClickMonitorUrl];
                    string pubsources = item[HuiChuan.IdeaPubEdit.CommonSource];
                    tPubModel.IdeaTitle = name;
                    tPubModel.LogoId = MyConvert.ToLong(logo, 0);
                    tPubModel.ClickMonitorUrl = cliUrl;
                    tPubModel.CommonSource = pubsources;
                    // The local status for the target is computed from the row's click monitor
                    // URL, checked against the target account.
                    var local = GetIdeaLocalStatus(aimAccount, tPubModel);
                    var nearId = AddMaterialID.GetAddID(aimAccount, ELocalMateriayType.Idea);
                    // Add-tagged sources will be removed. The others will be marked Delete, with a
                    // Delete tag built from the source group and plan.
                    if ((int)item[HuiChuan.IdeaSmallPicEditor.EditorTag] == (int)ETagType.Add)
                    {
                        deleteIds.Add(item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                    }
                    else
                    {
                        updateIds.Add(item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                        tagParameters2.Add(BTag.GetParameter(
                                item[HuiChuan.IdeaSmallPicEditor.IdeaId],
                                sourceGroupId,
                                sourceId,

                                 ETagType.Delete,
                                ELocalMateriayType.IdeaSmallPic,
                                item[HuiChuan.IdeaSmallPicEditor.LocalStatus],
                                item[HuiChuan.IdeaSmallPicEditor.RepeatTag]
                                )
                            );//删除标签
                    }
                    // The target editor row gets the recomputed local status, while the target tag
                    // row keeps the source row's LocalStatus.
                    editParameters.Add(BIdeaSmallPicEditor.GetEditorInsertParameter(item, nearId, local));
                    pubParameters.Add(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, aimPalnId));
                    GroupParameters.Add(BSEMIdeaList.GetParameter(nearId, groupId, aimPalnId, item[HuiChuan.IdeaSmallPicEditor.Title], null, (int)ETagType.None));//组id
                    tagParameters.Add(BTag.GetParameter(nearId, groupId, aimPalnId,//添加标签
                           ETagType.Add,
                           ELocalMateriayType.IdeaSmallPic,
                           item[HuiChuan.IdeaSmallPicEditor.LocalStatus],
                          item[HuiChuan.IdeaSmallPicEditor.RepeatTag])
                       );
                }
                // Target rows go in as four bulk inserts, one per table. Source rows change only
                // after all four have run, but their results are not checked.
                HuiChuan.IdeaSmallPicEditor.Insert(editParameters.ToArray()).ExecuteNonQuery(aimIndex);//此时小图标编辑表使用aimIndex
                HuiChuan.IdeaPubEdit.Insert(pubParameters.ToArray()).ExecuteNonQuery(aimIndex);
                HuiChuan.IdeaList.Insert(GroupParameters.ToArray()).ExecuteNonQuery(aimIndex);
                HuiChuan.Tag.Insert(tagParameters.ToArray()).ExecuteNonQuery(aimIndex);
                // UpdateToDelete switches the kept sources to Delete, and their Delete tags are
                // inserted.
                if (updateIds.Count > 0)
                {
                    BIdeaSmallPicEditor.UpdateToDelete(index, updateIds);
                    HuiChuan.Tag.Insert(tagParameters2.ToArray()).ExecuteNonQuery(index);
                }
                if (deleteIds.Count > 0)
                {
                    BIdeaSmallPicEditor.Delete(index, deleteIds);
                    BTag.DeleteTag(index, deleteIds, ELocalMateriayType.IdeaSmallPic, true);
                }

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制计划下的小图创意失败", ex);
            }

        }
        /// <summary>
        /// 计划复制成品 
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="sourceId"></param>
        /// <param name="aimAccount"></param>
        /// <param name="aimPalnId"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        internal static void CopyIdeasToPlan(long acc, long sourceId, long aimAccount, long aimPalnId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var index = DBKeyHelper.GetDBIndex(acc);//获取账户连接索引
                #region 获取原计划数据

                // Reads the idea-list rows of the source plan; their idea ids are collected in
                // groupIds.
                var c1 = HuiChuan.IdeaList.Select();
                c1.WhereBuilder = HuiChuan.IdeaList.PlanId == sourceId;
                var reader1 = c1.ExecuteDataReader(index);
                List<long> groupIds = new List<long>();
                foreach (var item in reader1.Read())
                {
                    groupIds.Add(item[HuiChuan.IdeaList.IdeaId]);
                }
                var command = BIdeaSmallPicEditor.GetJoinSelectCommand(columnEditor);
                command.WhereBuilder = HuiChuan.IdeaSmallPicEditor.IdeaId == groupIds.ToArray();
                var reader = command.ExecuteDataReader(index);
                bool insertFailed = false;
                List<long> copiedIds = new List<long>();


                #endregion

                foreach (var item in reader.Read())//复制成品 则只插入
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }
                    // The id is recorded before the copy is tried, so the list holds every
                    // processed row, whether it failed or not.
                    copiedIds.Add((long)item[HuiChuan.IdeaSmallPicEditor.IdeaId]);
                    // The new id and every write below use index, the source account's database;
                    // aimAccount is only passed as an argument.
                    long nearId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    // A failed editor insert, tag insert or idea-list insert sets insertFailed,
                    // while a failed public-pool insert is only logged.
                    var result1 = BIdeaSmallPicEditor.Past(index, item, nearId, "");
                    var result2 = BIdeaSmallPicEditor.PastPub(index, item, aimPalnId);
                    if (result1 <= 0)
                    {
                        AppLogger.Logger.Error(string.Format("插入创意{0}失败", item[HuiChuan.IdeaSmallPicEditor.Title]));
                        insertFailed = true;
                    }
                    if (result2 <= 0)
                    {
                        AppLogger.Logger.Error(string.Format("账户更新公共{0}失败", item[HuiChuan.IdeaSmallPicEditor.Title]));
                    }

                    var result3 = BTag.InsertTag(index, nearId, aimPalnId, aimAccount,
                              ETagType.Add,
                              ELocalMateriayType.IdeaSmallPic,
                              item[HuiChuan.IdeaSmallPicEditor.LocalStatus],
                              item[HuiChuan.IdeaSmallPicEditor.RepeatTag]);
                    if (result3 <= 0)
                    {
                        AppLogger.Logger.Error("标签失败");
                        insertFailed = true;
                    }
                    // The |= keeps insertFailed true once it is set; the idea-list insert sets it
                    // when it affects no row.
                    insertFailed |= BSEMIdeaList.Insert(index, nearId, aimAccount, aimPalnId, item[HuiChuan.IdeaSmallPicEditor.Title], "", (int)ETagType.None) <= 0;
                    if (result3 <= 0)
                    {
                        AppLogger.Logger.Error(string.Format("插入标签{0}失败", item[HuiChuan.IdeaSmallPicEditor.Title]));
                    }
                }
                // Runs once after the loop, including after a cancel.
                AddMaterialID.SetUUID(acc);

                if (insertFailed || (aProgress != null && aProgress.IsCancel && copiedIds.Count == 0))
                {
                    return;
                }
                // The originals of the copies written are deleted after them (on a cancel too), and
                // not at all if nothing was copied or a copy failed.
                DeleteIdea(acc, copiedIds);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("chuangyiweizhang报", ex);
            }

        }
    }
}
