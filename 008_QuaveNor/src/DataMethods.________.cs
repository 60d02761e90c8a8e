/*
 * Turns FeedHuiChuan plan reports, creatives and creative reports into column/value Parameter
 * arrays and writes them to tables whose names come from GetTableName(auth). Each builder returns
 * two arrays per record: an out array of identity columns for a list table, and a returned array
 * for the detail or report table. The Add methods collect both arrays for every record and write
 * the list rows first. They write the detail or report rows only when the first write's count
 * passes a check. The Update method instead queues two update commands per creative and runs them
 * all in one Operation.ExecuteNonQuery call.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using static Prilarix.Data.V3.Tools;
using Prilarix.Common;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region 惠川_计划报表

        /// <summary>
        /// 获取惠川计划Report插入数据
        /// </summary>
        /// <param name="report">数据</param>
        /// <param name="cumparameter">计划列表数据</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetPlanHcReportData(PlanHcReport report, out Parameter[] cumparameter)
        {
            #region 基础信息

            // The out array holds the FeedHuiChuan.PlanList identity columns: group id, plan id
            // and plan name, each copied from the report unchanged. It is assigned before anything
            // else, so the out parameter is set on the single return path.
            cumparameter = new Parameter[3]
            {
                FeedHuiChuan.PlanList.GroupId == report.GroupId,
                FeedHuiChuan.PlanList.PlanId == report.PlanId,
                FeedHuiChuan.PlanList.PlanName == report.PlanName,
            };

            #endregion

            #region 常规占位信息

            // GetDate supplies the Year, Month, Day and Week values that are written as separate
            // columns below. report.Date itself is not written as a column.
            var date = Prilarix.Data.V3.Tools.GetDate(report.Date);
            // Raw counts are copied as they are. Each derived column passes a numerator and a
            // denominator to MyConvert.Division, with 4 as the last argument. Cvr columns use
            // count * 100 over Click, CTR uses Click * 100 over Display, cpa columns and CPC use
            // Cost over the count, and CPM uses Cost * 1000 over Display. Example: Cost 12.5,
            // Display 5000 and Click 50 give CTR arguments 5000 and 5000, CPC arguments 12.5 and
            // 50, and CPM arguments 12500 and 5000. Device is 0 for every row built here.
            var values = new Parameter[]
            {
                FeedHuiChuan.PlanReport.PlanId == report.PlanId,
                FeedHuiChuan.PlanReport.Device == 0,

                FeedHuiChuan.PlanReport.Year == date.Year,
                FeedHuiChuan.PlanReport.Month == date.Month,
                FeedHuiChuan.PlanReport.Day == date.Day,
                FeedHuiChuan.PlanReport.Week == date.Week,

                FeedHuiChuan.PlanReport.Cost == report.Cost,
                FeedHuiChuan.PlanReport.Display == report.Display,
                FeedHuiChuan.PlanReport.Click == report.Click,
                FeedHuiChuan.PlanReport.CTR == MyConvert.Division(report.Click * 100, report.Display, 4),

                FeedHuiChuan.PlanReport.CPC == MyConvert.Division(report.Cost, report.Click, 4),
                FeedHuiChuan.PlanReport.CPM == MyConvert.Division(report.Cost * 1000, report.Display, 4),

                FeedHuiChuan.PlanReport.BindingConversion == report.Conv,
                FeedHuiChuan.PlanReport.BindingCpa == MyConvert.Division(report.Cost, report.Conv, 4),
                FeedHuiChuan.PlanReport.BindingCvr == MyConvert.Division(report.Conv * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.DeepBindingConversion == report.DeepConv,
                FeedHuiChuan.PlanReport.DeepBindingCpa == MyConvert.Division(report.Cost, report.DeepConv, 4),
                FeedHuiChuan.PlanReport.DeepBindingCvr == MyConvert.Division(report.DeepConv * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.DownloadCreate_conversion == report.DownloadStarted,
                FeedHuiChuan.PlanReport.DownloadCreate_cpa == MyConvert.Division(report.Cost, report.DownloadStarted, 4),
                FeedHuiChuan.PlanReport.DownloadCreate_cvr == MyConvert.Division(report.DownloadStarted * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Downloaded_conversion == report.DownloadFinish,
                FeedHuiChuan.PlanReport.Downloaded_cpa == MyConvert.Division(report.Cost, report.DownloadFinish, 4),
                FeedHuiChuan.PlanReport.Downloaded_cvr == MyConvert.Division(report.DownloadFinish * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Activate_conversion == report.Active,
                FeedHuiChuan.PlanReport.Activate_cpa == MyConvert.Division(report.Cost, report.Active, 4),
                FeedHuiChuan.PlanReport.Activate_cvr == MyConvert.Division(report.Active * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.CompleteRegistration_conversion == report.Register,
                FeedHuiChuan.PlanReport.CompleteRegistration_cpa == MyConvert.Division(report.Cost, report.Register, 4),
                FeedHuiChuan.PlanReport.CompleteRegistration_cvr == MyConvert.Division(report.Register * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.PurchaseApi_conversion == report.AppBuy,
                FeedHuiChuan.PlanReport.PurchaseApi_cpa == MyConvert.Division(report.Cost, report.AppBuy, 4),
                FeedHuiChuan.PlanReport.PurchaseApi_cvr == MyConvert.Division(report.AppBuy * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Retained_conversion == report.EventNextDayStay,
                FeedHuiChuan.PlanReport.Retained_cpa == MyConvert.Division(report.Cost, report.EventNextDayStay, 4),
                FeedHuiChuan.PlanReport.Retained_cvr == MyConvert.Division(report.EventNextDayStay * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.ViewContent_conversion == report.View,
                FeedHuiChuan.PlanReport.ViewContent_cpa == MyConvert.Division(report.Cost, report.View, 4),
                FeedHuiChuan.PlanReport.ViewContent_cvr == MyConvert.Division(report.View * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Search_conversion == report.Search,
                FeedHuiChuan.PlanReport.Search_cpa == MyConvert.Division(report.Cost, report.Search, 4),
                FeedHuiChuan.PlanReport.Search_cvr == MyConvert.Division(report.Search * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.FormSubmit_conversion == report.Form,
                FeedHuiChuan.PlanReport.FormSubmit_cpa == MyConvert.Division(report.Cost, report.Form, 4),
                FeedHuiChuan.PlanReport.FormSubmit_cvr == MyConvert.Division(report.Form * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Phone_conversion == report.PhoneCallCount,
                FeedHuiChuan.PlanReport.Phone_cpa == MyConvert.Division(report.Cost, report.PhoneCallCount, 4),
                FeedHuiChuan.PlanReport.Phone_cvr == MyConvert.Division(report.PhoneCallCount * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Download_conversion == report.DownloadClick,
                FeedHuiChuan.PlanReport.Download_cpa == MyConvert.Division(report.Cost, report.DownloadClick, 4),
                FeedHuiChuan.PlanReport.Download_cvr == MyConvert.Division(report.DownloadClick * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.AddToCartApi_conversion == report.WebAddToCartCount,
                FeedHuiChuan.PlanReport.AddToCartApi_cpa == MyConvert.Division(report.Cost, report.WebAddToCartCount, 4),
                FeedHuiChuan.PlanReport.AddToCartApi_cvr == MyConvert.Division(report.WebAddToCartCount * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.AddToWishlist_conversion == report.AddToWishListCount,
                FeedHuiChuan.PlanReport.AddToWishlist_cpa == MyConvert.Division(report.Cost, report.AddToWishListCount, 4),
                FeedHuiChuan.PlanReport.AddToWishlist_cvr == MyConvert.Division(report.AddToWishListCount * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.InitiateCheckout_conversion == report.GoToCheckCount,
                FeedHuiChuan.PlanReport.InitiateCheckout_cpa == MyConvert.Division(report.Cost, report.GoToCheckCount, 4),
                FeedHuiChuan.PlanReport.InitiateCheckout_cvr == MyConvert.Division(report.GoToCheckCount * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Purchase_conversion == report.WebBuy,
                FeedHuiChuan.PlanReport.Purchase_cpa == MyConvert.Division(report.Cost, report.WebBuy, 4),
                FeedHuiChuan.PlanReport.Purchase_cvr == MyConvert.Division(report.WebBuy * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.CompleteRegistrationApi_conversion == report.WebRegisterCount,
                FeedHuiChuan.PlanReport.CompleteRegistrationApi_cpa == MyConvert.Division(report.Cost, report.WebRegisterCount, 4),
                FeedHuiChuan.PlanReport.CompleteRegistrationApi_cvr == MyConvert.Division(report.WebRegisterCount * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Consult_conversion == report.Consult,
                FeedHuiChuan.PlanReport.Consult_cpa == MyConvert.Division(report.Cost, report.Consult, 4),
                FeedHuiChuan.PlanReport.Consult_cvr == MyConvert.Division(report.Consult * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Other_conversion == report.OtherConv,
                FeedHuiChuan.PlanReport.Other_cpa == MyConvert.Division(report.Cost, report.OtherConv, 4),
                FeedHuiChuan.PlanReport.Other_cvr == MyConvert.Division(report.OtherConv * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Scheme_schemeNum == report.AppCallSuccess,
                FeedHuiChuan.PlanReport.Scheme_cpa == MyConvert.Division(report.Cost, report.AppCallSuccess, 4),
                FeedHuiChuan.PlanReport.Scheme_cvr == MyConvert.Division(report.AppCallSuccess * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.AttachCreative_phoneClick == report.PhoneCallCount,
                FeedHuiChuan.PlanReport.AttachCreative_phoneCtr == MyConvert.Division(report.PhoneCallCount * 100, report.Click, 4),
                FeedHuiChuan.PlanReport.AttachCreative_formSubmit == report.FormClick,
                FeedHuiChuan.PlanReport.AttachCreative_formCtr == MyConvert.Division(report.FormClick * 100, report.Click, 4),

                FeedHuiChuan.PlanReport.Video_playNum == report.TotalPlay,
                FeedHuiChuan.PlanReport.Video_effectPlayNum == report.ValidPlay,
                FeedHuiChuan.PlanReport.Video_effectPlayCpa == MyConvert.Division(report.Cost, report.ValidPlay, 4),
                FeedHuiChuan.PlanReport.Video_effectPlayCvr == MyConvert.Division(report.ValidPlay * 100, report.Click, 4),
                FeedHuiChuan.PlanReport.Video_p25PlayNum == report.Play25FeedBreak,
                FeedHuiChuan.PlanReport.Video_p50PlayNum == report.Play50FeedBreak,
                FeedHuiChuan.PlanReport.Video_p75PlayNum == report.Play75FeedBreak,
                FeedHuiChuan.PlanReport.Video_p90PlayNum == report.Play90FeedBreak,
                FeedHuiChuan.PlanReport.Video_p100PlayNum == report.Play100FeedBreak,
                FeedHuiChuan.PlanReport.Video_finishPlayCpa == MyConvert.Division(report.Cost, report.Play100FeedBreak, 4),
                FeedHuiChuan.PlanReport.Video_finishPlayCvr == MyConvert.Division(report.Play100FeedBreak * 100, report.Click, 4),
                FeedHuiChuan.PlanReport.Video_viewTimeCvr == report.AveragePlayTime,
            };

            #endregion

            // Some columns share a source. Phone_conversion and AttachCreative_phoneClick both
            // take PhoneCallCount, and Video_viewTimeCvr stores AveragePlayTime directly with no
            // division. Changing one of those model fields therefore changes several stored
            // columns.
            return values;
        }

        #endregion

        #region 惠川_创意(商品城)_计划_设备维度

        /// <summary>
        /// 添加 惠川_创意(商品城)报表 设备维度 "数组" 事件
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="infoArray">创意信息 Model 数组</param>
        /// <returns>成功添加行数, -1 表示失败</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_AddArrayEvent(Auth auth, IdeaHcInfo[] infoArray)
        {
            // 插入创意报表数据
            var valuesParameterArray = new List<Parameter[]>();
            // cumArray and valuesParameterArray grow in step, so index i in each list describes
            // the same creative.
            var cumArray = new List<Parameter[]>();

            // A null infoArray throws NullReferenceException at this loop. An empty array leaves
            // both lists empty, and the outcome then rests on how Insert handles no rows.
            foreach (var item in infoArray)
            {
                // The builder runs with its update flag left false. It may also replace a null
                // item.Content with a new IdeaContent on the caller's object.
                valuesParameterArray.Add(DataMethods.GetIdeaHcInfoData(item, out var cumParameter));
                cumArray.Add(cumParameter);
            }

            // IdeaList rows are written before Idea rows, both into the table name from auth. They
            // run as two separate ExecuteNonQuery calls rather than one batch.
            var rowIdea = FeedHuiChuan.IdeaList.Insert(GetTableName(auth), cumArray).ExecuteNonQuery();
            // The Idea insert runs only when the IdeaList insert reports at least one affected
            // row. A count of 0 falls through to -1.
            if (rowIdea > 0)
            {
                // The value returned is the Idea insert's own count, not the sum with the IdeaList
                // rows.
                return FeedHuiChuan.Idea.Insert(GetTableName(auth), valuesParameterArray).ExecuteNonQuery();
            }

            // -1 means the IdeaList write reported no affected rows, and no Idea insert was
            // attempted.
            return -1;
        }

        /// <summary>
        /// 编辑 惠川_创意(商品城)报表 设备维度 "数组" 事件
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="infoArray">创意信息 Model 数组</param>
        /// <returns>编辑影响的行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_UpdateArrayEvent(Auth auth, IdeaHcInfo[] infoArray)
        {
            // 插入创意报表数据
            var commands = new List<Command>();

            // Each creative adds two commands in a fixed order: the Idea update first, then the
            // IdeaList update, both filtered by item.IdeaId.
            foreach (var item in infoArray)
            {
                // The builder runs with update set to true. cumParameter is declared by this out
                // argument and is assigned by the time the builder call returns, so the next
                // statement can read it.
                commands.Add(FeedHuiChuan.Idea.Update(GetTableName(auth), DataMethods.GetIdeaHcInfoData(item, out var cumParameter, true)
                    , FeedHuiChuan.Idea.IdeaId == item.IdeaId));

                // The IdeaList update reuses the list columns from the same builder call: PlanId,
                // GroupId, IdeaId and Content.Title. Those columns take the values carried by the
                // item.
                commands.Add(FeedHuiChuan.IdeaList.Update(GetTableName(auth), cumParameter, FeedHuiChuan.IdeaList.IdeaId == item.IdeaId));
            }

            // All queued commands, two per creative, go to a single Operation.ExecuteNonQuery
            // call, and its result is returned as is. An empty infoArray yields an empty command
            // array.
            return Operation.ExecuteNonQuery(commands.ToArray());
        }

        /// <summary>
        /// 获取惠川创意Info插入数据
        /// </summary>
        /// <param name="info">数据</param>
        /// <returns></returns>
        /// <param name="update">编辑状态</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] GetIdeaHcInfoData(IdeaHcInfo info, out Parameter[] cumparameter, bool update = false)
        {
            #region 基础信息

            // Defaulting Content lets the Title and content columns below read its members without
            // null checks. The new object is written back into the caller's info, so the caller
            // sees the change.
            if (info.Content == null)
                info.Content = new IdeaContent();

            // ParameterArray.Add takes the column, the value and the update flag, so every column
            // in both collections receives the same flag.
            var cumParameter = new ParameterArray();
            // PlanId and GroupId come from the creative model itself, which ties the list row to
            // its plan and group.
            cumParameter.Add(FeedHuiChuan.IdeaList.PlanId, info.PlanId, update);
            cumParameter.Add(FeedHuiChuan.IdeaList.GroupId, info.GroupId, update);
            cumParameter.Add(FeedHuiChuan.IdeaList.IdeaId, info.IdeaId, update);
            // Only Content.Title goes to the list table; the remaining Content members go to the
            // Idea table below.
            cumParameter.Add(FeedHuiChuan.IdeaList.Title, info.Content.Title, update);

            // The list columns are converted to an array now, before the separate values
            // collection is built.
            cumparameter = cumParameter.ToArray();

            #endregion

            #region 常规占位信息

            // values holds the Idea table columns. IdeaId is added here as well as in the list
            // columns, so both tables carry the key that IdeaInfo_UpdateArrayEvent filters on.
            var values = new ParameterArray();

            values.Add(FeedHuiChuan.Idea.IdeaId, info.IdeaId, update);
            values.Add(FeedHuiChuan.Idea.Style, info.Style, update);
            values.Add(FeedHuiChuan.Idea.ShowMode, info.ShowMode, update);
            values.Add(FeedHuiChuan.Idea.ClickMonitorUrl, info.ClickMonitorUrl, update);
            values.Add(FeedHuiChuan.Idea.RefuseReason, info.RefuseReason, update);
            // Model property Paused feeds column Pause; the names differ.
            values.Add(FeedHuiChuan.Idea.Pause, info.Paused, update);
            values.Add(FeedHuiChuan.Idea.VideoId, info.VideoId, update);
            values.Add(FeedHuiChuan.Idea.Wildcards, info.Wildcards, update);
            // AttachCreative, InvalidReasonList and Wildcards are passed as the model values with
            // no conversion in this method.
            values.Add(FeedHuiChuan.Idea.AttachCreative, info.AttachCreative, update);
            values.Add(FeedHuiChuan.Idea.State, info.State, update);
            values.Add(FeedHuiChuan.Idea.InvalidReasonList, info.InvalidReasonList, update);
            values.Add(FeedHuiChuan.Idea.Label, info.Label, update);
            values.Add(FeedHuiChuan.Idea.Industry, info.Industry, update);
            values.Add(FeedHuiChuan.Idea.LogoId, info.LogoId, update);

            // Content.HalfTitle feeds the SubTitle column; the names differ.
            values.Add(FeedHuiChuan.Idea.SubTitle, info.Content.HalfTitle, update);
            values.Add(FeedHuiChuan.Idea.Description, info.Content.Description, update);
            values.Add(FeedHuiChuan.Idea.Source, info.Content.Source, update);
            // Pic1Img to Pic3Img are copied one to one from Content into three separate columns.
            values.Add(FeedHuiChuan.Idea.Pic1Img, info.Content.Pic1Img, update);
            values.Add(FeedHuiChuan.Idea.Pic2Img, info.Content.Pic2Img, update);
            values.Add(FeedHuiChuan.Idea.Pic3Img, info.Content.Pic3Img, update);

            #endregion

            // The array keeps Add order. Callers use it as the row for Insert or as the column set
            // for Update.
            return values.ToArray();
        }

        /// <summary>
        /// 添加 惠川_商品城计划报表 设备维度 "数组" 事件
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="infoArray">商品城报表 Model 数组</param>
        /// <returns>成功添加行数, -1 表示失败</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_AddArrayEvent(Auth auth, IdeaHcReport[] infoArray)
        {
            // 插入商品城报表数据
            var reportParameter = new List<Parameter[]>();
            // reportParameter and cumParameter grow in step, one entry each per report, so
            // matching indexes describe the same creative.
            var cumParameter = new List<Parameter[]>();

            // A null infoArray throws NullReferenceException here. Each item is converted by the
            // local function GetIdeaData, declared after the return statement.
            foreach (var item in infoArray)
            {
                // GetIdeaData's out array is added to cumParameter at the same index as the report
                // array.
                reportParameter.Add(GetIdeaData(item, out var parameter));
                cumParameter.Add(parameter);
            }

            // The list rows for reports are written with InsertIgnore, whereas
            // IdeaInfo_AddArrayEvent uses Insert for the same table.
            var rowIdeaList = FeedHuiChuan.IdeaList.InsertIgnore(GetTableName(auth), cumParameter).ExecuteNonQuery();
            // The check is >= 0, so a count of 0 still lets the report insert run and only a
            // negative count returns -1. IdeaInfo_AddArrayEvent uses a stricter check, > 0.
            if (rowIdeaList >= 0)
            {
                // The report rows are passed as an array from ToArray. The value returned is the
                // IdeaReport insert count alone.
                return FeedHuiChuan.IdeaReport.Insert(GetTableName(auth), reportParameter.ToArray()).ExecuteNonQuery();
            }

            // Reached only when the IdeaList write returned a negative count; the IdeaReport
            // insert is skipped.
            return -1;

            /// <summary>
            /// 获取惠川计划Report插入数据
            /// </summary>
            /// <param name="report">数据</param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Parameter[] GetIdeaData(IdeaHcReport report, out Parameter[] cumparameter)
            {
                #region 基础信息

                // A report's list identity is group, plan and creative id. Unlike
                // GetIdeaHcInfoData, no Title column is set from this path.
                cumparameter = new Parameter[3]
                {
                    FeedHuiChuan.IdeaList.GroupId == report.GroupId,
                    FeedHuiChuan.IdeaList.PlanId == report.PlanId,
                    FeedHuiChuan.IdeaList.IdeaId == report.IdeaId,
                };

                #endregion

                #region 常规占位信息

                // As in GetPlanHcReportData, GetDate supplies the four date parts stored below,
                // and report.Date itself is not a column.
                var date = Prilarix.Data.V3.Tools.GetDate(report.Date);
                var values = new Parameter[]
                {
                    /*0*/FeedHuiChuan.IdeaReport.IdeaId == report.IdeaId,
                    /*1*/FeedHuiChuan.IdeaReport.Device == 0,//默认都是0，在DataForm取出时为默认设备（总计“-”，安卓计算机“H5”）

                    /*2*/FeedHuiChuan.IdeaReport.Year == date.Year,
                    /*3*/FeedHuiChuan.IdeaReport.Month == date.Month,
                    /*4*/FeedHuiChuan.IdeaReport.Day == date.Day,
                    /*5*/FeedHuiChuan.IdeaReport.Week == date.Week,

                    /*6*/FeedHuiChuan.IdeaReport.Cost == report.Cost,
                    /*7*/FeedHuiChuan.IdeaReport.Display == report.Display,
                    /*8*/FeedHuiChuan.IdeaReport.Click == report.Click,
                    /*9*/FeedHuiChuan.IdeaReport.CTR == MyConvert.Division(report.Click * 100, report.Display, 4),
                    /*12*/FeedHuiChuan.IdeaReport.RealClick == report.RealClick,

                    /*10*/FeedHuiChuan.IdeaReport.CPC == MyConvert.Division(report.Cost, report.Click, 4),
                    /*11*/FeedHuiChuan.IdeaReport.CPM == MyConvert.Division(report.Cost * 1000, report.Display, 4),

                    /*13*/FeedHuiChuan.IdeaReport.BindingConversion == report.Conv,
                    /*14*/FeedHuiChuan.IdeaReport.BindingCpa == MyConvert.Division(report.Cost, report.Conv, 4),
                    /*15*/FeedHuiChuan.IdeaReport.BindingCvr == MyConvert.Division(report.Conv * 100, report.Click, 4),

                    /*16*/FeedHuiChuan.IdeaReport.DeepBindingConversion == report.DeepConv,
                    /*17*/FeedHuiChuan.IdeaReport.DeepBindingCpa == MyConvert.Division(report.Cost, report.DeepConv, 4),
                    /*18*/FeedHuiChuan.IdeaReport.DeepBindingCvr == MyConvert.Division(report.DeepConv * 100, report.Click, 4),

                    /*19*/FeedHuiChuan.IdeaReport.DownloadCreate_conversion == report.DownloadStarted,
                    /*20*/FeedHuiChuan.IdeaReport.DownloadCreate_cpa == MyConvert.Division(report.Cost, report.DownloadStarted, 4),
                    /*21*/FeedHuiChuan.IdeaReport.DownloadCreate_cvr == MyConvert.Division(report.DownloadStarted * 100, report.Click, 4),

                    /*22*/FeedHuiChuan.IdeaReport.Downloaded_conversion == report.DownloadFinish,
                    /*23*/FeedHuiChuan.IdeaReport.Downloaded_cpa == MyConvert.Division(report.Cost, report.DownloadFinish, 4),
                    /*24*/FeedHuiChuan.IdeaReport.Downloaded_cvr == MyConvert.Division(report.DownloadFinish * 100, report.Click, 4),

                    /*25*/FeedHuiChuan.IdeaReport.Activate_conversion == report.Active,
                    /*26*/FeedHuiChuan.IdeaReport.Activate_cpa == MyConvert.Division(report.Cost, report.Active, 4),
                    /*27*/FeedHuiChuan.IdeaReport.Activate_cvr == MyConvert.Division(report.Active * 100, report.Click, 4),

                    /*28*/FeedHuiChuan.IdeaReport.CompleteRegistration_conversion == report.Register,
                    /*29*/FeedHuiChuan.IdeaReport.CompleteRegistration_cpa == MyConvert.Division(report.Cost, report.Register, 4),
                    /*30*/FeedHuiChuan.IdeaReport.CompleteRegistration_cvr == MyConvert.Division(report.Register * 100, report.Click, 4),

                    /*31*/FeedHuiChuan.IdeaReport.PurchaseApi_conversion == report.AppBuy,
                    /*32*/FeedHuiChuan.IdeaReport.PurchaseApi_cpa == MyConvert.Division(report.Cost, report.AppBuy, 4),
                    /*33*/FeedHuiChuan.IdeaReport.PurchaseApi_cvr == MyConvert.Division(report.AppBuy * 100, report.Click, 4),

                    /*34*/FeedHuiChuan.IdeaReport.Retained_conversion == report.EventNextDayStay,
                    /*35*/FeedHuiChuan.IdeaReport.Retained_cpa == MyConvert.Division(report.Cost, report.EventNextDayStay, 4),
                    /*36*/FeedHuiChuan.IdeaReport.Retained_cvr == MyConvert.Division(report.EventNextDayStay * 100, report.Click, 4),

                    /*37*/FeedHuiChuan.IdeaReport.ViewContent_conversion == report.View,
                    /*38*/FeedHuiChuan.IdeaReport.ViewContent_cpa == MyConvert.Division(report.Cost, report.View, 4),
                    /*39*/FeedHuiChuan.IdeaReport.ViewContent_cvr == MyConvert.Division(report.View * 100, report.Click, 4),

                    /*40*/FeedHuiChuan.IdeaReport.Search_conversion == report.Search,
                    /*41*/FeedHuiChuan.IdeaReport.Search_cpa == MyConvert.Division(report.Cost, report.Search, 4),
                    /*42*/FeedHuiChuan.IdeaReport.Search_cvr == MyConvert.Division(report.Search * 100, report.Click, 4),

                    /*43*/FeedHuiChuan.IdeaReport.FormSubmit_conversion == report.Form,
                    /*44*/FeedHuiChuan.IdeaReport.FormSubmit_cpa == MyConvert.Division(report.Cost, report.Form, 4),
                    /*45*/FeedHuiChuan.IdeaReport.FormSubmit_cvr == MyConvert.Division(report.Form * 100, report.Click, 4),

                    /*46*/FeedHuiChuan.IdeaReport.Phone_conversion == report.PhoneCallCount,
                    /*47*/FeedHuiChuan.IdeaReport.Phone_cpa == MyConvert.Division(report.Cost, report.PhoneCallCount, 4),
                    /*48*/FeedHuiChuan.IdeaReport.Phone_cvr == MyConvert.Division(report.PhoneCallCount * 100, report.Click, 4),

                    /*49*/FeedHuiChuan.IdeaReport.Download_conversion == report.DownloadClick,
                    /*50*/FeedHuiChuan.IdeaReport.Download_cpa == MyConvert.Division(report.Cost, report.DownloadClick, 4),
                    /*51*/FeedHuiChuan.IdeaReport.Download_cvr == MyConvert.Division(report.DownloadClick * 100, report.Click, 4),

                    /*52*/FeedHuiChuan.IdeaReport.AddToCartApi_conversion == report.WebAddToCartCount,
                    /*53*/FeedHuiChuan.IdeaReport.AddToCartApi_cpa == MyConvert.Division(report.Cost, report.WebAddToCartCount, 4),
                    /*54*/FeedHuiChuan.IdeaReport.AddToCartApi_cvr == MyConvert.Division(report.WebAddToCartCount * 100, report.Click, 4),

                    /*55*/FeedHuiChuan.IdeaReport.AddToWishlist_conversion == report.AddToWishListCount,
                    /*56*/FeedHuiChuan.IdeaReport.AddToWishlist_cpa == MyConvert.Division(report.Cost, report.AddToWishListCount, 4),
                    /*57*/FeedHuiChuan.IdeaReport.AddToWishlist_cvr == MyConvert.Division(report.AddToWishListCount * 100, report.Click, 4),

                    /*58*/FeedHuiChuan.IdeaReport.InitiateCheckout_conversion == report.GoToCheckCount,
                    /*59*/FeedHuiChuan.IdeaReport.InitiateCheckout_cpa == MyConvert.Division(report.Cost, report.GoToCheckCount, 4),
                    /*60*/FeedHuiChuan.IdeaReport.InitiateCheckout_cvr == MyConvert.Division(report.GoToCheckCount * 100, report.Click, 4),

                    /*61*/FeedHuiChuan.IdeaReport.Purchase_conversion == report.WebBuy,
                    /*62*/FeedHuiChuan.IdeaReport.Purchase_cpa == MyConvert.Division(report.Cost, report.WebBuy, 4),
                    /*63*/FeedHuiChuan.IdeaReport.Purchase_cvr == MyConvert.Division(report.WebBuy * 100, report.Click, 4),

                    /*64*/FeedHuiChuan.IdeaReport.CompleteRegistrationApi_conversion == report.WebRegisterCount,
                    /*65*/FeedHuiChuan.IdeaReport.CompleteRegistrationApi_cpa == MyConvert.Division(report.Cost, report.WebRegisterCount, 4),
                    /*66*/FeedHuiChuan.IdeaReport.CompleteRegistrationApi_cvr == MyConvert.Division(report.WebRegisterCount * 100, report.Click, 4),

                    /*67*/FeedHuiChuan.IdeaReport.Consult_conversion == report.Consult,
                    /*68*/FeedHuiChuan.IdeaReport.Consult_cpa == MyConvert.Division(report.Cost, report.Consult, 4),
                    /*69*/FeedHuiChuan.IdeaReport.Consult_cvr == MyConvert.Division(report.Consult * 100, report.Click, 4),

                    /*70*/FeedHuiChuan.IdeaReport.Other_conversion == report.OtherConv,
                    /*71*/FeedHuiChuan.IdeaReport.Other_cpa == MyConvert.Division(report.Cost, report.OtherConv, 4),
                    /*72*/FeedHuiChuan.IdeaReport.Other_cvr == MyConvert.Division(report.OtherConv * 100, report.Click, 4),

                    /*73*/FeedHuiChuan.IdeaReport.Scheme_schemeNum == report.AppCallSuccess,
                    /*74*/FeedHuiChuan.IdeaReport.Scheme_cpa == MyConvert.Division(report.Cost, report.AppCallSuccess, 4),
                    /*75*/FeedHuiChuan.IdeaReport.Scheme_cvr == MyConvert.Division(report.AppCallSuccess * 100, report.Click, 4),

                    /*76*/FeedHuiChuan.IdeaReport.AttachCreative_phoneClick == report.PhoneCallCount,
                    /*77*/FeedHuiChuan.IdeaReport.AttachCreative_phoneCtr == MyConvert.Division(report.PhoneCallCount * 100, report.Click, 4),
                    /*78*/FeedHuiChuan.IdeaReport.AttachCreative_formSubmit == report.FormClick,
                    /*79*/FeedHuiChuan.IdeaReport.AttachCreative_formCtr == MyConvert.Division(report.FormClick * 100, report.Click, 4),

                    /*80*/FeedHuiChuan.IdeaReport.Video_playNum == report.TotalPlay,
                    /*81*/FeedHuiChuan.IdeaReport.Video_effectPlayNum == report.ValidPlay,
                    /*82*/FeedHuiChuan.IdeaReport.Video_effectPlayCpa == MyConvert.Division(report.Cost, report.ValidPlay, 4),
                    /*83*/FeedHuiChuan.IdeaReport.Video_effectPlayCvr == MyConvert.Division(report.ValidPlay * 100, report.Click, 4),
                    /*84*/FeedHuiChuan.IdeaReport.Video_p25PlayNum== report.Play25FeedBreak,
                    /*85*/FeedHuiChuan.IdeaReport.Video_p50PlayNum== report.Play50FeedBreak,
                    /*86*/FeedHuiChuan.IdeaReport.Video_p75PlayNum== report.Play75FeedBreak,
                    /*87*/FeedHuiChuan.IdeaReport.Video_p90PlayNum== report.Play90FeedBreak,
                    /*88*/FeedHuiChuan.IdeaReport.Video_p100PlayNum== report.Play100FeedBreak,
                    /*89*/FeedHuiChuan.IdeaReport.Video_finishPlayCpa== MyConvert.Division(report.Cost, report.Play100FeedBreak, 4),
                    /*90*/FeedHuiChuan.IdeaReport.Video_finishPlayCvr==MyConvert.Division(report.Play100FeedBreak*100, report.Click, 4),
                    /*91*/FeedHuiChuan.IdeaReport.Video_viewTimeCvr == report.AveragePlayTime,

                };

                #endregion

                // As in the plan report, PhoneCallCount feeds both Phone_conversion and
                // AttachCreative_phoneClick, and Video_viewTimeCvr stores AveragePlayTime
                // directly. Device stays 0 for every row built here.
                return values;
            }
        }

        #endregion
    }
}
