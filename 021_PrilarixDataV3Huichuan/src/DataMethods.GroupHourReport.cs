/*
 * Turns a batch of hourly group reports into database rows and writes them in two steps: group
 * rows first, through InsertOrIgnore, and then the hourly report rows. The hourly insert runs only
 * when the group step does not return a negative count. A private builder maps one
 * AccountHourReport onto the columns of the account-hour table. Beside the raw counts it fills
 * cost-per-action and rate columns, each made by one CalHelper.GetExcept call that always has 4 as
 * its last argument.
 */
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3.Huichuan
{
	public partial class DataMethods
	{
		/// <summary>
		/// Returns -1 when the group-row insert reports a negative count; otherwise it returns
		/// whatever the hourly insert's ExecuteNonQuery returns. An empty datas array is not
		/// checked for, so both inserts then get empty arrays.
		/// </summary>
		public int GroupHourReportEvent(SDK.Auth auth, params GroupHourReport[] datas)
		{
			// Hourly report rows, one per input, in the same order as datas.
			List<Parameters> list = new List<Parameters>();
			// Group rows taken from the out parameter, so list2[i] and list[i] both come from
			// datas[i].
			List<Parameters> list2 = new List<Parameters>();
			foreach (var dat in datas)
			{
				// The group-hour builder (GroupHourReport), not the account one below. It returns the
				// hourly row and hands back the group row through the out parameter.
				list.Add(GroupHourReport(dat, out var parameters));
				list2.Add(parameters);
			}
			
			// Groups are written before the hourly rows, so the hourly insert runs after the group
			// insert has finished. When that step reports failure the method returns here and the
			// batch gets no hourly rows.
			if(HuiChuan.GroupList.InsertOrIgnore(list2.ToArray()).ExecuteNonQuery(Sc(auth)) < 0) return -1;
			
			// Runs with the same Sc(auth) argument as the group insert and passes its count
			// straight back to the caller.
			return HuiChuan.GroupReportHour.Insert(list.ToArray()).ExecuteNonQuery(Sc(auth));
		}
		
		/// <summary>
		/// Builds one AccountReportHour row from one account report. Every Add passes false as its
		/// last argument. The ParameterArray is returned as Parameters.
		/// </summary>
		Parameters ParameterValuesWithProps(AccountHourReport c)
		{
			// The report date is broken into parts, and year, month, day and week are each stored
			// in their own column next to Hour.
			MDate mDate = Tools.GetDate(c.Date);
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(HuiChuan.AccountReportHour.PlatId, c.Plat, false);
			parameterArray.Add(HuiChuan.AccountReportHour.AccountId, (object)c.AccountId, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Hour, (object)c.Hour, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Year, (object)mDate.Year, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Month, (object)mDate.Month, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Day, (object)mDate.Day, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Week, (object)mDate.Week, false);
			// Device is not read from the report; every row gets 0.
			parameterArray.Add(HuiChuan.AccountReportHour.Device, (object)0, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Display, (object)c.Display, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Click, (object)c.Click, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Cost, (object)c.Cost, false);
			// CTR scales clicks by 100 and pairs them with Display. The CPC line below pairs Cost
			// with Click.
			parameterArray.Add(HuiChuan.AccountReportHour.CTR, (object)CalHelper.GetExcept(c.Click * 100, c.Display, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.CPC, (object)CalHelper.GetExcept(c.Cost, c.Click, 4), false);
			// CPM multiplies Cost by 1000.0, which makes the product floating-point, and pairs it
			// with Display.
			parameterArray.Add(HuiChuan.AccountReportHour.CPM, (object)CalHelper.GetExcept(c.Cost * 1000.0, c.Display, 4), false);
			// From here on, most conversion types fill three columns: the raw count, a cpa that
			// pairs Cost with that count, and a cvr that pairs count × 100 with Click. For
			// example, BindingCpa uses (Cost, Conv) and BindingCvr uses (Conv × 100, Click).
			parameterArray.Add(HuiChuan.AccountReportHour.BindingConversion, (object)c.Conv, false);
			parameterArray.Add(HuiChuan.AccountReportHour.BindingCpa, (object)CalHelper.GetExcept(c.Cost, c.Conv, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.BindingCvr, (object)CalHelper.GetExcept(c.Conv * 100, c.Click, 4), false);
			// The deep-conversion columns follow the same cpa/cvr pattern, with DeepConv in place
			// of Conv.
			parameterArray.Add(HuiChuan.AccountReportHour.DeepBindingConversion, (object)c.DeepConv, false);
			parameterArray.Add(HuiChuan.AccountReportHour.DeepBindingCpa, (object)CalHelper.GetExcept(c.Cost, c.DeepConv, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.DeepBindingCvr, (object)CalHelper.GetExcept(c.DeepConv * 100, c.Click, 4), false);
			// DownloadCreate stores DownloadStarted, the download starts, apart from the
			// DownloadClick count kept later in Download_conversion.
			parameterArray.Add(HuiChuan.AccountReportHour.DownloadCreate_conversion, (object)c.DownloadStarted, false);
			parameterArray.Add(HuiChuan.AccountReportHour.DownloadCreate_cpa, (object)CalHelper.GetExcept(c.Cost, c.DownloadStarted, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.DownloadCreate_cvr, (object)CalHelper.GetExcept(c.DownloadStarted * 100, c.Click, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Downloaded_conversion, (object)c.DownloadFinish, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Downloaded_cpa, (object)CalHelper.GetExcept(c.Cost, c.DownloadFinish, 4), false);
			// Unlike the other cvr columns, Downloaded_cvr takes DownloadStarted as its base
			// rather than Click, so it relates finished downloads to started ones.
			parameterArray.Add(HuiChuan.AccountReportHour.Downloaded_cvr, (object)CalHelper.GetExcept(c.DownloadFinish * 100, c.DownloadStarted, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Activate_conversion, (object)c.Active, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Activate_cpa, (object)CalHelper.GetExcept(c.Cost, c.Active, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Activate_cvr, (object)CalHelper.GetExcept(c.Active * 100, c.Click, 4), false);
			// CompleteRegistration takes c.Register. The CompleteRegistrationApi group further
			// down takes a different field.
			parameterArray.Add(HuiChuan.AccountReportHour.CompleteRegistration_conversion, (object)c.Register, false);
			parameterArray.Add(HuiChuan.AccountReportHour.CompleteRegistration_cpa, (object)CalHelper.GetExcept(c.Cost, c.Register, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.CompleteRegistration_cvr, (object)CalHelper.GetExcept(c.Register * 100, c.Click, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.PurchaseApi_conversion, (object)c.AppBuy, false);
			parameterArray.Add(HuiChuan.AccountReportHour.PurchaseApi_cpa, (object)CalHelper.GetExcept(c.Cost, c.AppBuy, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.PurchaseApi_cvr, (object)CalHelper.GetExcept(c.AppBuy * 100, c.Click, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Retained_conversion, (object)c.EventNextDayStay, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Retained_cpa, (object)CalHelper.GetExcept(c.Cost, c.EventNextDayStay, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Retained_cvr, (object)CalHelper.GetExcept(c.EventNextDayStay * 100, c.Click, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.ViewContent_conversion, (object)c.View, false);
			parameterArray.Add(HuiChuan.AccountReportHour.ViewContent_cpa, (object)CalHelper.GetExcept(c.Cost, c.View, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.ViewContent_cvr, (object)CalHelper.GetExcept(c.View * 100, c.Click, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Search_conversion, (object)c.Search, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Search_cpa, (object)CalHelper.GetExcept(c.Cost, c.Search, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Search_cvr, (object)CalHelper.GetExcept(c.Search * 100, c.Click, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.FormSubmit_conversion, (object)c.Form, false);
			parameterArray.Add(HuiChuan.AccountReportHour.FormSubmit_cpa, (object)CalHelper.GetExcept(c.Cost, c.Form, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.FormSubmit_cvr, (object)CalHelper.GetExcept(c.Form * 100, c.Click, 4), false);
			// PhoneCallCount fills Phone_conversion here and fills AttachCreative_phoneClick again
			// below, so the two columns always hold the same count.
			parameterArray.Add(HuiChuan.AccountReportHour.Phone_conversion, (object)c.PhoneCallCount, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Phone_cpa, (object)CalHelper.GetExcept(c.Cost, c.PhoneCallCount, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Phone_cvr, (object)CalHelper.GetExcept(c.PhoneCallCount * 100, c.Click, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Download_conversion, (object)c.DownloadClick, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Download_cpa, (object)CalHelper.GetExcept(c.Cost, c.DownloadClick, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Download_cvr, (object)CalHelper.GetExcept(c.DownloadClick * 100, c.Click, 4), false);
			// The web add-to-cart count fills the AddToCartApi columns, and the wishlist and
			// checkout groups after it repeat the same cpa/cvr pattern.
			parameterArray.Add(HuiChuan.AccountReportHour.AddToCartApi_conversion, (object)c.WebAddToCartCount, false);
			parameterArray.Add(HuiChuan.AccountReportHour.AddToCartApi_cpa, (object)CalHelper.GetExcept(c.Cost, c.WebAddToCartCount, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.AddToCartApi_cvr, (object)CalHelper.GetExcept(c.WebAddToCartCount * 100, c.Click, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.AddToWishlist_conversion, (object)c.AddToWishListCount, false);
			parameterArray.Add(HuiChuan.AccountReportHour.AddToWishlist_cpa, (object)CalHelper.GetExcept(c.Cost, c.AddToWishListCount, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.AddToWishlist_cvr, (object)CalHelper.GetExcept(c.AddToWishListCount * 100, c.Click, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.InitiateCheckout_conversion, (object)c.GoToCheckCount, false);
			parameterArray.Add(HuiChuan.AccountReportHour.InitiateCheckout_cpa, (object)CalHelper.GetExcept(c.Cost, c.GoToCheckCount, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.InitiateCheckout_cvr, (object)CalHelper.GetExcept(c.GoToCheckCount * 100, c.Click, 4), false);
			// Purchase takes WebBuy. The PurchaseApi columns above take AppBuy.
			parameterArray.Add(HuiChuan.AccountReportHour.Purchase_conversion, (object)c.WebBuy, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Purchase_cpa, (object)CalHelper.GetExcept(c.Cost, c.WebBuy, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Purchase_cvr, (object)CalHelper.GetExcept(c.WebBuy * 100, c.Click, 4), false);
			// This sets the CompleteRegistrationApi_conversion column from WebRegisterCount,
			// apart from c.Register above. The cpa and cvr columns next to it use CompleteRegistrationApi and are
			// computed from WebRegisterCount.
			parameterArray.Add(HuiChuan.AccountReportHour.CompleteRegistrationApi_conversion, (object)c.WebRegisterCount, false);
			parameterArray.Add(HuiChuan.AccountReportHour.CompleteRegistrationApi_cpa, (object)CalHelper.GetExcept(c.Cost, c.WebRegisterCount, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.CompleteRegistrationApi_cvr, (object)CalHelper.GetExcept(c.WebRegisterCount * 100, c.Click, 4), false);
			// Consult and Other keep the usual pattern of count, then Cost with the count, then
			// count × 100 with Click.
			parameterArray.Add(HuiChuan.AccountReportHour.Consult_conversion, (object)c.Consult, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Consult_cpa, (object)CalHelper.GetExcept(c.Cost, c.Consult, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Consult_cvr, (object)CalHelper.GetExcept(c.Consult * 100, c.Click, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Other_conversion, (object)c.OtherConv, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Other_cpa, (object)CalHelper.GetExcept(c.Cost, c.OtherConv, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Other_cvr, (object)CalHelper.GetExcept(c.OtherConv * 100, c.Click, 4), false);
			// The scheme group stores AppCallSuccess in a column named schemeNum, not in a
			// _conversion column, but it keeps the same cpa/cvr pairing.
			parameterArray.Add(HuiChuan.AccountReportHour.Scheme_schemeNum, (object)c.AppCallSuccess, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Scheme_cpa, (object)CalHelper.GetExcept(c.Cost, c.AppCallSuccess, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Scheme_cvr, (object)CalHelper.GetExcept(c.AppCallSuccess * 100, c.Click, 4), false);
			// The attach-creative columns hold only a count and a ctr, with no cpa. Both ctr
			// values pair count × 100 with Click.
			parameterArray.Add(HuiChuan.AccountReportHour.AttachCreative_phoneClick, (object)c.PhoneCallCount, false);
			parameterArray.Add(HuiChuan.AccountReportHour.AttachCreative_phoneCtr, (object)CalHelper.GetExcept(c.PhoneCallCount * 100, c.Click, 4), false);
			// The form submit count here comes from FormClick. FormSubmit_conversion above comes
			// from c.Form.
			parameterArray.Add(HuiChuan.AccountReportHour.AttachCreative_formSubmit, (object)c.FormClick, false);
			parameterArray.Add(HuiChuan.AccountReportHour.AttachCreative_formCtr, (object)CalHelper.GetExcept(c.FormClick * 100, c.Click, 4), false);
			// Video columns take total plays as their base. Video_effectPlayCvr pairs ValidPlay ×
			// 100 with TotalPlay, not with Click.
			parameterArray.Add(HuiChuan.AccountReportHour.Video_playNum, (object)c.TotalPlay, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Video_effectPlayNum, (object)c.ValidPlay, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Video_effectPlayCpa, (object)CalHelper.GetExcept(c.Cost, c.ValidPlay, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Video_effectPlayCvr, (object)CalHelper.GetExcept(c.ValidPlay * 100, c.TotalPlay, 4), false);
			// The p25 to p100 columns copy the report's play-depth counts one to one, with no
			// derived values.
			parameterArray.Add(HuiChuan.AccountReportHour.Video_p25PlayNum, (object)c.Play25FeedBreak, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Video_p50PlayNum, (object)c.Play50FeedBreak, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Video_p75PlayNum, (object)c.Play75FeedBreak, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Video_p90PlayNum, (object)c.Play90FeedBreak, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Video_p100PlayNum, (object)c.Play100FeedBreak, false);
			parameterArray.Add(HuiChuan.AccountReportHour.Video_viewTime, (object)c.TotalPlayTime, false);
			// Finish-play values are based on Play100FeedBreak: the cpa pairs Cost with it, and
			// the cvr pairs it × 100 with TotalPlay.
			parameterArray.Add(HuiChuan.AccountReportHour.Video_finishPlayCpa, (object)CalHelper.GetExcept(c.Cost, c.Play100FeedBreak, 4), false);
			parameterArray.Add(HuiChuan.AccountReportHour.Video_finishPlayCvr, (object)CalHelper.GetExcept(c.Play100FeedBreak * 100, c.TotalPlay, 4), false);
			// Video_viewTimeCvr pairs TotalPlayTime with TotalPlay and has no × 100 scaling,
			// unlike the other cvr columns.
			parameterArray.Add(HuiChuan.AccountReportHour.Video_viewTimeCvr, (object)CalHelper.GetExcept(c.TotalPlayTime, c.TotalPlay, 4), false);
			// Returns the filled array as Parameters, with no database call made here, so the
			// caller decides which insert receives the row.
			return parameterArray;
		}
		
	}
}
