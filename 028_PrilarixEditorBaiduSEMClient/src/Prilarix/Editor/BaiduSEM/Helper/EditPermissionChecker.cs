/*
 * Gates edits of plans, groups and keywords behind two checks and logs each refusal. Each Check
 * method first honours the caller's blocked flag, then asks DataStatementManager.CanWrite about
 * the item's platform, account and id. On either failure it builds a result through
 * PermissionHelper.GetResult with code -6 or -2. It passes that result, with the item wrapped in a
 * one-item list, to the matching log method, which writes one line per item and result entry.
 */
using Prilarix.Common.Extensions;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Helper
{
    internal class EditPermissionChecker
    {
        /// <summary>
        /// Returns an empty string for null, and uses ToString for a non-string or empty-string
        /// value. Only text that contains a double quote is rewritten: each occurrence of the first
        /// looked-up string becomes the second, and the result is enclosed in the first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string EscapeCsvValue(object value) {
            
            if (value == null) {

                return string.Empty;
            }
            string text = value as string; if (string.IsNullOrEmpty(text)) {

                text = value.ToString();
            }
            if (text.IndexOf('"') >= 0) {

                text = text.Replace(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1664), PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1670));
                text = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1664) + text + PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1664);
            }
            return text;
        }
        
        /// <summary>
        /// Returns true only when the plan is not blocked and CanWrite allows it. Blocked is tested
        /// first, so a blocked plan is reported with code -6 and CanWrite is not called for it. A
        /// refused write is reported with code -2. Each refusal is logged before false is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckPlan(QuaveNor.Model.PlanEdit plan, bool blocked) {

            if (blocked)
            {

                Model.Result result = Prilarix.Editor.BaiduSEM.Helper.PermissionHelper.GetResult((long)plan.PlanId.Value, -6); LogPlanResults(new List<QuaveNor.Model.PlanEdit>(){plan}, result);
                return false;
            }
            // The platform id is cast through int into EPlatform and passed as a nullable; the
            // account and plan id are passed unchanged.
            if (!QuaveNor.Ellanix.V4.DataStatementManager.CanWrite(new Prilarix.Common.EPlatform?((Prilarix.Common.EPlatform)(int)(plan.PlatId.Value)), plan.AccountId, plan.PlanId)) {

                Model.Result result = Prilarix.Editor.BaiduSEM.Helper.PermissionHelper.GetResult((long)plan.PlanId.Value, -2); LogPlanResults(new List<QuaveNor.Model.PlanEdit>(){plan}, result);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes one log line for every pair of plan and result entry, so two plans and a result
        /// with three entries give six lines; from CheckPlan the list holds one plan. Each line
        /// carries the platform's GetAttachBinderData value, account id, plan id, code and message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogPlanResults(List<QuaveNor.Model.PlanEdit> plans, Model.Result result) {

            Prilarix.Common.Progress progress = new Prilarix.Common.Progress();
            try
            {
                foreach (QuaveNor.Model.PlanEdit plan in plans)
                {
                    foreach (Model.Result.Data data in result.data)
                    {
                        // Codes -6, -2, -3, -4 and -5 each map to a fixed looked-up text; any
                        // other code asks ErrorManager for the platform's message, with an empty
                        // string as the last argument.
                        string message = data.code == -6 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1766) : data.code == -2 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1744) : data.code == -3 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1726) : data.code == -4 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1702) : data.code == -5 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1678) :
                            QuaveNor.ErrorManager.GetErrorMessage((Prilarix.Common.EPlatform)(int)plan.PlatId.Value, data.code, string.Empty);
                        progress.WriteLog(((Prilarix.Common.EPlatform)(int)plan.PlatId.Value).GetAttachBinderData(), plan.AccountId.ToString(), plan.PlanId.ToString(), data.code.ToString(), message);
                    }
                }
            }
            catch (Exception ex)
            {

                // An exception from any entry ends both loops, so later entries are not written;
                // it is logged here and not rethrown.
                rbfIxrGmYStpA1KjPD.K51w97jcflVhllat8D.Ic16V1Bxx.Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1790), ex);
            }
        }
        
        /// <summary>
        /// Same two checks as CheckPlan, using GroupId as the id given to GetResult and CanWrite;
        /// refusals are written through Group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckGroup(QuaveNor.Model.GroupEdit group, bool blocked) {

            if (blocked)
            {

                Model.Result result = Prilarix.Editor.BaiduSEM.Helper.PermissionHelper.GetResult((long)group.GroupId.Value, -6); Group(new List<QuaveNor.Model.GroupEdit>(){group}, result);
                return false;
            }
            if (!QuaveNor.Ellanix.V4.DataStatementManager.CanWrite(new Prilarix.Common.EPlatform?((Prilarix.Common.EPlatform)(int)(group.PlatId.Value)), group.AccountId, group.GroupId)) {

                Model.Result result = Prilarix.Editor.BaiduSEM.Helper.PermissionHelper.GetResult((long)group.GroupId.Value, -2); Group(new List<QuaveNor.Model.GroupEdit>(){group}, result);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Mirrors LogPlanResults for groups, with one line per group and result entry and the same
        /// code-to-message mapping; the id column comes from each group's PlanId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Group(List<QuaveNor.Model.GroupEdit> groupEdit, Model.Result result) {

            Prilarix.Common.Progress progress = new Prilarix.Common.Progress();
            try
            {
                foreach (var item in groupEdit)
                {
                    foreach (var data in result.data)
                    {
                        string dataStr = data.code == -6 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1766) : data.code == -2 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1744) : data.code == -3 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1726) : data.code == -4 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1702) : data.code == -5 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1678) :
                            QuaveNor.ErrorManager.GetErrorMessage((Prilarix.Common.EPlatform)(int)item.PlatId.Value, data.code, string.Empty);
                        progress.WriteLog(((Prilarix.Common.EPlatform)(int)item.PlatId.Value).GetAttachBinderData(), item.AccountId.ToString(), item.PlanId.ToString(), data.code.ToString(), dataStr);
                    }
                }
            }
            catch (Exception ex)
            {

                // Failures are logged and swallowed, so CheckGroup still returns false after a
                // logging error.
                rbfIxrGmYStpA1KjPD.K51w97jcflVhllat8D.Ic16V1Bxx.Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1856), ex);
            }
        }
        
        /// <summary>
        /// Keyword version of the checks, keyed by KeywordId; a blocked keyword yields code -6, a
        /// refused write -2, and both go through LogKeywordResults.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckKeyword(QuaveNor.Model.KeywordEdit keyword, bool blocked) {

            if (blocked)
            {

                Model.Result result = Prilarix.Editor.BaiduSEM.Helper.PermissionHelper.GetResult((long)keyword.KeywordId.Value, -6); LogKeywordResults(new List<QuaveNor.Model.KeywordEdit>(){keyword}, result);
                return false;
            }
            if (!QuaveNor.Ellanix.V4.DataStatementManager.CanWrite(new Prilarix.Common.EPlatform?((Prilarix.Common.EPlatform)(int)(keyword.PlatId.Value)), keyword.AccountId, keyword.KeywordId)) {

                Model.Result result = Prilarix.Editor.BaiduSEM.Helper.PermissionHelper.GetResult((long)keyword.KeywordId.Value, -2); LogKeywordResults(new List<QuaveNor.Model.KeywordEdit>(){keyword}, result);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Same per-entry logging for keywords; PlatId.Value is cast directly to EPlatform, and the
        /// logged id is the keyword's PlanId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogKeywordResults(List<QuaveNor.Model.KeywordEdit> keywordEdit, Model.Result result) {

            Prilarix.Common.Progress progress = new Prilarix.Common.Progress();
            try
            {
                foreach (QuaveNor.Model.KeywordEdit edit in keywordEdit)
                {
                    foreach (Model.Result.Data data in result.data)
                    {
                        string dataStr = data.code == -6 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1766) : data.code == -2 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1744) : data.code == -3 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1726) : data.code == -4 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1702) : data.code == -5 ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1678) :
                            QuaveNor.ErrorManager.GetErrorMessage((Prilarix.Common.EPlatform)edit.PlatId.Value, data.code, string.Empty);
                        progress.WriteLog(((Prilarix.Common.EPlatform)edit.PlatId.Value).GetAttachBinderData(), edit.AccountId.ToString(), edit.PlanId.ToString(), data.code.ToString(), dataStr);
                    }
                }
            }
            catch (Exception ex)
            {

                rbfIxrGmYStpA1KjPD.K51w97jcflVhllat8D.Ic16V1Bxx.Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(1856), ex);
            }
        }
        
        /// <summary>
        /// Signature for a formatter that takes any number of values and returns one string.
        /// </summary>
        internal delegate string ValueFormatter(params object[] objs);
    }
}
