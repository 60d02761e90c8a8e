using System;

namespace QuaveNor.Sogou.Api
{
	/// <summary>
	/// A report is fetched in three steps: getReportId returns a number, getReportState is polled
	/// with it, then getReportPath gives the download path.
	/// </summary>
	public class ReportService : serviceBaisc
	{
		public Result<getReportStateResponse> getReportState(AuthHeader header, string reportId)
		{
			PostData<getReportStateRequest> o = new PostData<getReportStateRequest>(header);
			o.body = new getReportStateRequest
			{
				reportId = reportId
			};
			// All three calls post to the same "report" endpoint and differ only in body type,
			// with up to 3 attempts each.
			return HttpHelpers.SogouRequestClient.PostWithRetry<getReportStateResponse>(BuildUrl("report"), o.Data(), 3);
		}

		public Result<getReportPathResponse> getReportPath(AuthHeader header, string reportId)
		{
			PostData<getReportPathRequest> o = new PostData<getReportPathRequest>(header);
			o.body = new getReportPathRequest
			{
				reportId = reportId
			};
			return HttpHelpers.SogouRequestClient.PostWithRetry<getReportPathResponse>(BuildUrl("report"), o.Data(), 3);
		}
		public Result<getReportIdResponse> getReportId(AuthHeader header, getReportIdRequest dataReq)
		{
			PostData<getReportIdRequest> o = new PostData<getReportIdRequest>(header);
			// The caller's request object becomes the body as it is, with no copy or checks.
			o.body = dataReq;
			return HttpHelpers.SogouRequestClient.PostWithRetry<getReportIdResponse>(BuildUrl("report"), o.Data(), 3);
		}
		/// <summary>
		/// 报告是否生成的 请求
		/// </summary>
		[Serializable]
		public class getReportStateRequest
		{
			public string reportId { get; set; }
		}
		/// <summary>
		/// 获取报告是否生成返回值
		/// </summary>
		[Serializable]
		public class getReportStateResponse
		{
			/// <summary>
			/// This is nullable, so a missing value can be told apart from zero; callers should not
			/// read null as "not generated" without checking.
			/// </summary>
			public int? isGenerated { get; set; }
		}
		/// <summary>
		/// 获取报告路径
		/// </summary>
		[Serializable]
		public class getReportPathRequest
		{
			public string reportId { get; set; }
		}
		/// <summary>
		/// 获取报告路径返回值
		/// </summary>
		[Serializable]
		public class getReportPathResponse
		{
			public string reportPath { get; set; }
		}
		/// <summary>
		/// 获取报告编号 请求
		/// </summary>
		[Serializable]
		public class getReportIdRequest
		{
			/// <seealso cref="QuaveNor.Sogou.Api.performanceData"/>
			public string[] performanceData { get; set; }
			public int? levelOfDetails { get; set; }
			public int showLocateMode { get; set; }
			public int? format { get; set; }
			public int reportType { get; set; }
			public long[] statIds { get; set; }
			/// <seealso cref="QuaveNor.Sogou.Api.statRange"/>
			public int? statRange { get; set; }
			public int? unitOfTime { get; set; }
			/// <seealso cref="QuaveNor.Sogou.Api.PlacementType"/>
			public int products { get; set; }
			public int platform { get; set; }
			public int[] regions { get; set; }
			public DateTime StartDate { private get; set; }
			/// <summary>
			/// Only the string forms startDate and endDate can be read from outside, because the
			/// DateTime setters have private getters; the dates reach a serializer only as text in
			/// "yyyy-MM-dd", as the other services send dates.
			/// </summary>
			public string startDate { get { return this.StartDate.ToString("yyyy-MM-dd"); } }
			public DateTime EndDate { private get; set; }
			public string endDate { get { return this.EndDate.ToString("yyyy-MM-dd"); } }
			public bool idOnly { get; set; }
			public OptType opt { get; set; }
		}
		/// <summary>
		/// 获取报告编号返回值
		/// </summary>
		[Serializable]
		public class getReportIdResponse
		{
			public string reportId { get; set; }
		}
	}
}
