using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // The senior iOS app screen's entry points whose own stand in other-version pieces (BSEMSeniorIosApp.cs only
    // counts rows; .BatchEdits is on another data API), on the family's workers: delete through SEMSeniorDelete, delete and
    // re-add on .EditWorkers's DeleteReAddContext, the column edit on .EditWorkers's IdeaEditWorker, the word and URL edits on the
    // .EditWorkers/.WordWorkers runners, the app edit on .PasteWorkers's AppEditorState. Restore, paste and the URL parameters stand in .CopyCut.
    public partial class BSEMSeniorIosApp
    {
        // The editor columns the .EditWorkers/.WordWorkers runners read beside AppColumns' parent keys: the row keys and tag, and the
        // content that their edits, the backup insert and the re-add write again (AiodJP49Rq).
        static List<SqlColumn> Columns => new List<SqlColumn>(AiodJP49Rq) { SEMSeniorIosAppEditor.IdeaId, SEMSeniorIosAppEditor.EditorTag };

        // .WordWorkers's name for the same set.
        static List<SqlColumn> EditorColumns => Columns;

        /// <summary>
        /// 高级创意-IOS应用 列表: the grid's columns by name, in the sibling families' form (BSEMSeniorSupreme.DisplayColumn).
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>() {
                { "AccountId", Account.AccountId },{ "AccountName",  Account.AccountName },
                { "GroupId",  GroupList.GroupId },{ "GroupName",  GroupEditor.GroupName },{ "PlanId",  PlanList.PlanId },
                { "PlanName",PlanEditor.PlanName },{"RepeatTag",SEMSeniorIosAppEditor.RepeatTag },{ "LocalStatus",SEMSeniorIosAppEditor.LocalStatus },
                { "EditorTag" ,SEMSeniorIosAppEditor.EditorTag },{ "State" ,SEMSeniorIosAppEditor.State },{ "Pause" ,SEMSeniorIosAppEditor.Pause }, { "AppLibIds" ,SEMSeniorIosAppEditor.AppLibRelations }, { "SourceId" ,SEMSeniorIosAppEditor.IdeaId }
                ,{ "UpdateTime" ,SEMSeniorIosAppEditor.UpdateTime },{ "ImageLibIds" ,SEMSeniorIosAppEditor.ImageLibRelations },{ "PhoneLibRelation" ,SEMSeniorIosAppEditor.PhoneLibRelation },{ "NegativeReason" ,SEMSeniorIosAppEditor.NegativeReason },
                { "ShowMode", SEMSeniorIosAppEditor.ShowMode },
                { "Title", SEMSeniorIosAppEditor.Title },{ "Showurl", SEMSeniorIosAppEditor.Showurl },{  "Targeturl", SEMSeniorIosAppEditor.Targeturl },{ "Appdesc", SEMSeniorIosAppEditor.Appdesc },
                { "Appid", SEMSeniorIosAppEditor.Appid },{ "Appname", SEMSeniorIosAppEditor.Appname },{ "Apppic", SEMSeniorIosAppEditor.Apppic },{ "Appdownloadurl", SEMSeniorIosAppEditor.Appdownloadurl },
                { "MaterialLibRelations", SEMSeniorIosAppEditor.MaterialLibRelations },

                { "Display", IdeaReportStatis.Display },{ "Click", IdeaReportStatis.Click }, { "Cost", IdeaReportStatis.Cost }, { "CTR", IdeaReportStatis.CTR }, { "CPC", IdeaReportStatis.CPC }, { "CPM", IdeaReportStatis.CPM },
                { "DeepBindingConversion", IdeaReportStatis.DeepBindingConversion }, { "BindingConversion", IdeaReportStatis.BindingConversion }, { "DownloadCreate_conversion", IdeaReportStatis.DownloadCreate_conversion },
                { "Downloaded_conversion", IdeaReportStatis.Downloaded_conversion }, { "Activate_conversion", IdeaReportStatis.Activate_conversion },{ "CompleteRegistrationApi_conversion", IdeaReportStatis.CompleteRegistrationApi_conversion },{ "AddToCartApi_conversion", IdeaReportStatis.AddToCartApi_conversion },
                { "PurchaseApi_conversion", IdeaReportStatis.PurchaseApi_conversion }, { "Retained_conversion", IdeaReportStatis.Retained_conversion }, { "ViewContent_conversion", IdeaReportStatis.ViewContent_conversion }, { "Search_conversion", IdeaReportStatis.Search_conversion },
                { "FormSubmit_conversion", IdeaReportStatis.FormSubmit_conversion }, { "Phone_conversion", IdeaReportStatis.Phone_conversion }, { "Download_conversion", IdeaReportStatis.Download_conversion }, { "AddToCart_conversion", IdeaReportStatis.AddToCart_conversion },
                { "AddToWishlist_conversion", IdeaReportStatis.AddToWishlist_conversion }, { "InitiateCheckout_conversion", IdeaReportStatis.InitiateCheckout_conversion }, { "Purchase_conversion", IdeaReportStatis.Purchase_conversion }, { "CompleteRegistration_conversion", IdeaReportStatis.CompleteRegistration_conversion }, { "Consult_conversion", IdeaReportStatis.Consult_conversion },
                { "Other_conversion", IdeaReportStatis.Other_conversion }, { "Scheme_schemeNum", IdeaReportStatis.Scheme_schemeNum }, { "AttachCreative_phoneClick", IdeaReportStatis.AttachCreative_phoneClick }, { "AttachCreative_formSubmit", IdeaReportStatis.AttachCreative_formSubmit },
                { "SevenDayConsume", IdeaReportStatis.SevenDayConsume }, { "SevenDayConversion", IdeaReportStatis.SevenDayConversion }, { "SevenDayCostState", IdeaReportStatis.SevenDayCostState }, { "SevenDayDeepConversion", IdeaReportStatis.SevenDayDeepConversion },
                { "DayCostState", IdeaReportStatis.DayCostState }, { "AcceptAmount", IdeaReportStatis.AcceptAmount },
                { "PaidState", IdeaReportStatis.PaidState }, { "Amount", IdeaReportStatis.Amount },
                { "Video_playNum", IdeaReportStatis.Video_playNum }, { "Video_effectPlayNum", IdeaReportStatis.Video_effectPlayNum }, { "Video_p25PlayNum", IdeaReportStatis.Video_p25PlayNum },
                { "Video_p50PlayNum", IdeaReportStatis.Video_p50PlayNum }, { "Video_p75PlayNum", IdeaReportStatis.Video_p75PlayNum }, { "Video_p90PlayNum", IdeaReportStatis.Video_p90PlayNum },
                { "Video_p100PlayNum", IdeaReportStatis.Video_p100PlayNum }, { "Video_viewTimeCvr", IdeaReportStatis.Video_viewTimeCvr },
                { "BindingCvr", IdeaReportStatis.BindingCvr }, { "BindingCpa", IdeaReportStatis.BindingCpa }, { "DeepBindingCvr", IdeaReportStatis.DeepBindingCvr }, { "DeepBindingCpa", IdeaReportStatis.DeepBindingCpa },
                { "DownloadCreate_cvr", IdeaReportStatis.DownloadCreate_cvr }, { "DownloadCreate_cpa", IdeaReportStatis.DownloadCreate_cpa }, { "Downloaded_cvr", IdeaReportStatis.Downloaded_cvr }, { "Downloaded_cpa", IdeaReportStatis.Downloaded_cpa }, { "Activate_cvr", IdeaReportStatis.Activate_cvr }, { "Activate_cpa", IdeaReportStatis.Activate_cpa },
                { "CompleteRegistrationApi_cvr", IdeaReportStatis.CompleteRegistrationApi_cvr }, { "CompleteRegistrationApi_cpa", IdeaReportStatis.CompleteRegistrationApi_cpa }, { "AddToCartApi_cvr", IdeaReportStatis.AddToCartApi_cvr }, { "AddToCartApi_cpa", IdeaReportStatis.AddToCartApi_cpa },
                { "PurchaseApi_cvr", IdeaReportStatis.PurchaseApi_cvr }, { "PurchaseApi_cpa", IdeaReportStatis.PurchaseApi_cpa }, { "Retained_cvr", IdeaReportStatis.Retained_cvr }, { "Retained_cpa", IdeaReportStatis.Retained_cpa }, { "ViewContent_cvr", IdeaReportStatis.ViewContent_cvr }, { "ViewContent_cpa", IdeaReportStatis.ViewContent_cpa }, { "Search_cvr", IdeaReportStatis.Search_cvr }, { "Search_cpa", IdeaReportStatis.Search_cpa },
                { "FormSubmit_cvr", IdeaReportStatis.FormSubmit_cvr }, { "FormSubmit_cpa", IdeaReportStatis.FormSubmit_cpa }, { "Phone_cvr", IdeaReportStatis.Phone_cvr }, { "Phone_cpa", IdeaReportStatis.Phone_cpa }, { "Download_cvr", IdeaReportStatis.Download_cvr }, { "Download_cpa", IdeaReportStatis.Download_cpa }, { "AddToCart_cvr", IdeaReportStatis.AddToCart_cvr }, { "AddToCart_cpa", IdeaReportStatis.AddToCart_cpa },
                { "AddToWishlist_cvr", IdeaReportStatis.AddToWishlist_cvr }, { "AddToWishlist_cpa", IdeaReportStatis.AddToWishlist_cpa }, { "InitiateCheckout_cvr", IdeaReportStatis.InitiateCheckout_cvr }, { "InitiateCheckout_cpa", IdeaReportStatis.InitiateCheckout_cpa }, { "Purchase_cvr", IdeaReportStatis.Purchase_cvr }, { "Purchase_cpa", IdeaReportStatis.Purchase_cpa }, { "CompleteRegistration_cvr", IdeaReportStatis.CompleteRegistration_cvr }, { "CompleteRegistration_cpa", IdeaReportStatis.CompleteRegistration_cpa },
                { "Consult_cvr", IdeaReportStatis.Consult_cvr }, { "Consult_cpa", IdeaReportStatis.Consult_cpa }, { "Other_cvr", IdeaReportStatis.Other_cvr }, { "Other_cpa", IdeaReportStatis.Other_cpa }, { "Scheme_cvr", IdeaReportStatis.Scheme_cvr }, { "Scheme_cpa", IdeaReportStatis.Scheme_cpa }, { "SevenDayCvr", IdeaReportStatis.SevenDayCvr }, { "SevenDayCpa", IdeaReportStatis.SevenDayCpa },
                { "SevenDayDeepCvr", IdeaReportStatis.SevenDayDeepCvr }, { "SevenDayDeepCpa", IdeaReportStatis.SevenDayDeepCpa }, { "Video_effectPlayCvr", IdeaReportStatis.Video_effectPlayCvr }, { "Video_effectPlayCpa", IdeaReportStatis.Video_effectPlayCpa }, { "Video_finishPlayCvr", IdeaReportStatis.Video_finishPlayCvr },
                { "Video_finishPlayCpa", IdeaReportStatis.Video_finishPlayCpa }, { "AttachCreative_phoneCtr", IdeaReportStatis.AttachCreative_phoneCtr }, { "AttachCreative_formCtr", IdeaReportStatis.AttachCreative_formCtr }
            };

        //删除推广创意
        public static int DeleteSEMSeniorIosApp(long acc, List<long> list, Progress aProgress = null)
        {
            return SEMSeniorDelete.Delete(acc, list, SEMSeniorIosAppEditor, ELocalMateriayType.SEMSeniorIosApp, SeparatorText, aProgress);
        }

        /// <summary>
        /// 删除并重加: each chunk's creatives written again under new ids, then the originals deleted (.EditWorkers's DeleteReAddContext).
        /// </summary>
        public static int DeleteReAddSEMSeniorIosApp(long acc, List<long> list, Progress aProgress)
        {
            var context = new DeleteReAddContext { aProgress = aProgress, AccountId = acc, _NeedColumns = new List<SqlColumn>(Columns) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                context._NeedColumns.AddRange(AppColumns);
                context._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), context.CopyIdeas);
                return context._SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorIosApp DeleteReAddSEMSeniorIosApp", e);
                return context._SuccessCount;
            }
        }

        //推广创意批量编辑
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var worker = new IdeaEditWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = DBKeyHelper.GetDBIndex(accId), _Valid = SEMSeniorIosAppValid.ValidColumn(aColumn, aValue, accId) };
                // The chunks run one after another: the worker's count is a plain field.
                foreach (var ids in ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount))
                {
                    worker.EditIdeas(ids);
                }
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return worker._SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorIosApp UpdataEditor", e);
                return 0;
            }
        }

        // The word and URL edits: the chunks of ids run on the family's runners, up to 4 at once, as .BatchEdits's entry points did.
        private static void RunChunks(Progress aProgress, List<long> Ids, Action<List<long>> aRun, string aName)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, aRun);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(aName, e);
            }
        }

        //编辑链接
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var model = aEditMode as WordCommonEditModel;
            var worker = new WordCommonEditWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordCommonEditModel = model, _ParentIds = new ConcurrentBag<long>() };
            RunChunks(aProgress, Ids, worker.ApplyWordCommonEdits, "BSEMSeniorIosApp WordEditCommon");
        }

        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var model = aEditMode as WordDeleteEditModel;
            var worker = new WordDeleteEditWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordDeleteEditModel = model, _ParentIds = new ConcurrentBag<long>() };
            RunChunks(aProgress, Ids, worker.ApplyWordDeleteEdits, "BSEMSeniorIosApp WordEditDelete");
        }

        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var model = aEditMode as WordReplaceEditModel;
            // The regex is built once and shared by the chunks, as .BatchEdits's WordEditReplace did.
            Regex regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt);
            var worker = new ReplaceWordWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordReplaceEditModel = model, _Regex = regex, _ParentIds = new ConcurrentBag<long>() };
            RunChunks(aProgress, Ids, worker.CollectReplaceCommands, "BSEMSeniorIosApp WordEditReplace");
        }

        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var model = aEditMode as WordInsertEditModel;
            var worker = new InsertWordWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordInsertEditModel = model, _ParentIds = new ConcurrentBag<long>() };
            RunChunks(aProgress, Ids, worker.CollectInsertCommands, "BSEMSeniorIosApp WordEditInsert");
        }

        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // The runner reads the edited columns after the base columns, the parent keys among them (.BatchEdits's DistinctColumns).
            var columns = DistinctColumns(aModel.Columns);
            var state = new UrlEditState { aProgress = aProgress, AccountId = acc, aModel = aModel, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = columns, _ParentIds = new ConcurrentBag<long>() };
            RunChunks(aProgress, Ids, state.CollectUrlEditCommands, "BSEMSeniorIosApp UrlEdit");
        }

        /// <summary>
        /// 批量编辑 (应用): sets the chosen app on the creatives (.PasteWorkers's AppEditorState); creatives under a plan that
        /// carries its own app take that plan's app.
        /// </summary>
        public static int UpdataAPPEditor(long accId, List<long> aId, object aValue, Progress aProgress)
        {
            var state = new AppEditorState { aProgress = aProgress, aValue = aValue, _usePlanAppIdea = new List<long>() };
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                state._Index = DBKeyHelper.GetDBIndex(accId);
                // The creatives under app plans with an app key, as .BatchEdits's UpdataAPPEditor gathers them (its plan type, named
                // EMUpPlanModel.SEMSeniorIosAppSupportBuildPlan there, is the app-download type AddNew reads).
                Command _TaskCommand = IdeaList.Select(IdeaList.IdeaId);
                _TaskCommand.InnerJoin(PlanEditor, new ColumnPair[] { new ColumnPair(IdeaList.PlanId, PlanEditor.PlanId) });
                _TaskCommand.InnerJoin(PlanEditorObjective, new ColumnPair[] { new ColumnPair(PlanEditor.PlanId, PlanEditorObjective.PlanId) });
                _TaskCommand.WhereBuilder = PlanEditor.Type == PlanType.AppDownload & PlanEditorObjective.AppKey != new Value(null);
                foreach (DataReaderItem tem in _TaskCommand.ExecuteDataReader(state._Index).Read())
                {
                    state._usePlanAppIdea.Add((long)tem[IdeaList.IdeaId]);
                }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), state.ApplyAppIdeas);
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                return state._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMSeniorIosApp UpdataAPPEditor", ex);
                return state._SuccessCount;
            }
        }
    }
}
