/*
 * Init registers Download and Report's index and timestamp handlers with ConfigEvents.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Feed.Lanmenia.Utility;
using QuaveNor.Model;

namespace QuaveNor.Feed.Lanmenia
{
	public class SdkManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Init()
		{
			ConfigEvents.DownloadHuichuan = new Download();
			ConfigEvents.GetHuichuanReportIndex = new Func<Auth, EReportType, ReportIndex>(Report.GetReportIndex);
			ConfigEvents.SetHuichuanReportIndex = new Func<Auth, EReportType, DateTime, DateTime, DateTime?, int>(Report.SetReportIndex);
			// Unlike the assignments above, this uses +=, so each extra Init call adds another
			// ResetUpdateTimeStamp subscription.
			ConfigEvents.ResetUpdateTimeStampEvent += new Action<Auth, EReportType>(Report.ResetUpdateTimeStamp);
		}
	}
}
