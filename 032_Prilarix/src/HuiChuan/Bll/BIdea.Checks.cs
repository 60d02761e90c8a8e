using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// BIdea.EditorUpdates's creative checks that BIdea.Media/.PlanIdeas and BThreePic call, moved here word for word (BIdea.EditorUpdates itself is
	/// written against tables and classes no part holds).
	/// </summary>
	public partial class BIdea
	{
        public static string getPackageName(string text)
        {
            try
            {
                // Only the text from the first "https" onward is considered; with no "https" there
                // is no package and callers fall back to the plain value.
                int index = text.IndexOf("https");
                if (index < 0)
                {
                    return string.Empty;
                }

                var butconttext = text.Substring(index);
                if (butconttext.IndexOf("/") <= 0)
                {
                    return string.Empty;
                }

                // Cuts after the last slash, so the kept text starts at "https" and ends with "/";
                // a slash at index 0 was already rejected above.
                butconttext = butconttext.Substring(0, butconttext.LastIndexOf("/") + 1);
                if (string.IsNullOrWhiteSpace(butconttext))
                {
                    return string.Empty;
                }

                butconttext = butconttext.Substring(1, butconttext.Length - 2);

                // A usable result must contain neither a slash nor another "https"; anything else
                // counts as no package.
                if (butconttext.IndexOf("/") >= 0 || butconttext.IndexOf("https") >= 0)
                {
                    return string.Empty;
                }

                return butconttext;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 验证创意数据有效性
        /// </summary>
        /// <param name="aAcccount"></param>
        /// <param name="aIdeaMobileEdit"></param>
        /// <returns></returns>
        private static string BuildIdeaErrors(long aAcccount, MIdea aIdeaMobileEdit)
        {
            try
            {
                if (string.IsNullOrEmpty(aIdeaMobileEdit.ClickMonitorUrl))
                {
                    aIdeaMobileEdit.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(aAcccount)[0];
                }

                List<LocalStatusModel> keyValues = new List<LocalStatusModel>();


                var validResult = IdeaValid.ValidColumn(IdeaBigPicEditor.ClickMonitorUrl, aIdeaMobileEdit.ClickMonitorUrl, aAcccount);
                if (validResult != null)
                {
                    keyValues = MergeValidResult(validResult, keyValues, IdeaBigPicEditor.ClickMonitorUrl.Name);
                }
                return keyValues.Count > 0 ? MyJson.SerializeObject(keyValues) : "";
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
                return "";
            }
        }

        /// <summary>
        /// 处理错误编码并存储
        /// </summary>
        /// <param name="validResult"></param>
        /// <param name="keyValues"></param>
        /// <param name="validColumn"></param>
        /// <returns></returns>
        private static List<LocalStatusModel> MergeValidResult(ValidResult validResult, List<LocalStatusModel> keyValues, string validColumn)
        {
            // Any earlier error for the same column is replaced so at most one entry per column
            // remains; a null result only removes it.
            if (validResult != null)
            {
                if (keyValues == null)
                {
                    keyValues = new List<LocalStatusModel>();
                }
                else
                {
                    keyValues.RemoveAll(row => row.ColumnName == validColumn);
                }
                keyValues.Add(new LocalStatusModel { ColumnName = validColumn, ErrorCode = validResult.ErrorCode });
            }
            else
            {
                keyValues?.RemoveAll(row => row.ColumnName == validColumn);
            }

            return keyValues;
        }
	}
}
