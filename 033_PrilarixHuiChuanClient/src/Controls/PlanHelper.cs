/*
 * Static wrappers around the Lanmenia Plan.Edit and Plan.Add calls for one account. Any exception
 * becomes a ReturnArray whose Status is Error and whose Message holds the full exception text, so
 * callers check Status instead of catching.
 */
using System;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Common;
using QuaveNor.Ellanix;
using QuaveNor.Feed;
using QuaveNor.Feed.Lanmenia.Model;
using System.Windows.Controls;
using System.Windows;
using Prilarix.Data;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class PlanHelper
    {
        public static ReturnArray<PlanInfo> Edit(long accountId, PlanEdit[] datas, bool isgo = true)
        {
            try
            {
                ReturnArray<PlanInfo> rApi = null;
                rApi = QuaveNor.Feed.Lanmenia.Plan.Edit(accountId, datas);
                // Reading Status on a null response throws, and the catch below turns that into an
                // Error result as well.
                EStatus ss = rApi.Status;
                return rApi;
            }
            catch (Exception ex)
            {
                ReturnArray<PlanInfo> rError = new ReturnArray<PlanInfo>();
                rError.Status = EStatus.Error;
                // ex.ToString() keeps the exception type and stack trace, not only the message.
                rError.Message = ex.ToString();
                return rError;
            }
        }

        public static ReturnArray<PlanInfo> Add(long accountId, PlanEdit[] datas, bool isgo = true)
        {
            try
            {
                ReturnArray<PlanInfo> rApi = null;
                rApi = QuaveNor.Feed.Lanmenia.Plan.Add(accountId, datas);
                EStatus ss = rApi.Status;
                return rApi;
            }
            catch (Exception ex)
            {
                ReturnArray<PlanInfo> rError = new ReturnArray<PlanInfo>();
                rError.Status = EStatus.Error;
                rError.Message = ex.ToString();
                return rError;
            }
        }
    }
}
