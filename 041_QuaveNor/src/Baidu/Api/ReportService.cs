/*
 * Wraps a set of reporting endpoints under the api/sms/report path: nested serializable classes
 * describe request bodies and results, and each public method posts one of them. Every method
 * follows the same path: it builds a PostData around the caller's AuthHeader, puts the argument
 * into the typed body, resolves an endpoint path with BuildUrl and calls HttpPoster.PostWithRetry
 * with 3 as the last argument. No state is kept between calls. getProfessionalReportId yields a
 * string reportId, which getReportState and getReportFileUrl take as their input; callers pass
 * that id along themselves, since no method here chains the calls.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Transport;

namespace QuaveNor.Baidu.Api { 
	/// <summary>
	/// Holds no fields of its own; every method is independent and relies on BuildUrl from the base
	/// class to produce the endpoint address.
	/// </summary>
	public class ReportService : serviceBaisc {
		/// <summary>
		/// A named attribute filter: one string key paired with an int array of values. Both stay
		/// null until set, and nothing here checks either one.
		/// </summary>
		[System.Serializable]
		public class AttributeType {
			/// <summary>
			/// Accessors here and throughout carry NoInlining, which stops the JIT from inlining
			/// them but leaves get and set behaving like plain auto-properties.
			/// </summary>
			public string key { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public int[] value { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public AttributeType() {
			}
		}
		/// <summary>
		/// Request body for getRealTimeData. Arrays and strings start null; only the fields given
		/// backing fields get non-zero defaults in the constructor.
		/// </summary>
		[System.Serializable]
		public class RealTimeRequestType {
			public string[] performanceData { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			/// <summary>
			/// Nullable, so an unset order (null) stays distinct from an explicit false.
			/// </summary>
			public bool? order { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string startDate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string endDate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			/// <summary>
			/// The explicit backing fields exist so the constructor can seed defaults. Reading and
			/// writing through the property works the same as an auto-property.
			/// </summary>
			private int _levelOfDetails;
			public int levelOfDetails { [MethodImpl(MethodImplOptions.NoInlining)] get { return _levelOfDetails; } [MethodImpl(MethodImplOptions.NoInlining)] set { _levelOfDetails = value; } }
			public AttributeType[] attributes { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public int format { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public int reportType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public long[] statIds { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			private int _statRange;
			public int statRange { [MethodImpl(MethodImplOptions.NoInlining)] get { return _statRange; } [MethodImpl(MethodImplOptions.NoInlining)] set { _statRange = value; } }
			private int _unitOfTime;
			public int unitOfTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _unitOfTime; } [MethodImpl(MethodImplOptions.NoInlining)] set { _unitOfTime = value; } }
			private int _number;
			public int number { [MethodImpl(MethodImplOptions.NoInlining)] get { return _number; } [MethodImpl(MethodImplOptions.NoInlining)] set { _number = value; } }
			public int device { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public int platform { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public int styleType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RealTimeRequestType() {
				// Defaults are levelOfDetails 2, statRange 2, unitOfTime 5 and number 1000.
				// format, reportType, device, platform and styleType are left at 0 unless the
				// caller sets them.
				_levelOfDetails = 2;
				_statRange = 2;
				_unitOfTime = 5;
				_number = 1000;
			}
		}
		/// <summary>
		/// One row of real-time results. name and kpis are string arrays whose positions are not
		/// interpreted anywhere in this class.
		/// </summary>
		[System.Serializable]
		public class RealTimeResultType {
			public long id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string[] name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public long relatedId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string date { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string[] kpis { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RealTimeResultType() {
			}
		}
		/// <summary>
		/// Request body for getRealTimeQueryData. Unlike RealTimeRequestType it has no order,
		/// format, platform or styleType members, and it gives reportType a non-zero default.
		/// </summary>
		[System.Serializable]
		public class RealTimeQueryRequestType {
			public string[] performanceData { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string startDate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string endDate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			private int _levelOfDetails;
			public int levelOfDetails { [MethodImpl(MethodImplOptions.NoInlining)] get { return _levelOfDetails; } [MethodImpl(MethodImplOptions.NoInlining)] set { _levelOfDetails = value; } }
			public AttributeType[] attributes { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			private int _reportType;
			public int reportType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _reportType; } [MethodImpl(MethodImplOptions.NoInlining)] set { _reportType = value; } }
			public long[] statIds { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			private int _statRange;
			public int statRange { [MethodImpl(MethodImplOptions.NoInlining)] get { return _statRange; } [MethodImpl(MethodImplOptions.NoInlining)] set { _statRange = value; } }
			private int _unitOfTime;
			public int unitOfTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _unitOfTime; } [MethodImpl(MethodImplOptions.NoInlining)] set { _unitOfTime = value; } }
			private int _number;
			public int number { [MethodImpl(MethodImplOptions.NoInlining)] get { return _number; } [MethodImpl(MethodImplOptions.NoInlining)] set { _number = value; } }
			public int device { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RealTimeQueryRequestType() {
				// Defaults are levelOfDetails 7, reportType 6, statRange 2, unitOfTime 5 and
				// number 1000. A caller who sets only the dates and performanceData sends these
				// values.
				_levelOfDetails = 7;
				_reportType = 6;
				_statRange = 2;
				_unitOfTime = 5;
				_number = 1000;
			}
		}
		/// <summary>
		/// Request body for getRealTimePairData. It has the same members as
		/// RealTimeQueryRequestType plus the nullable order flag.
		/// </summary>
		[System.Serializable]
		public class RealTimePairRequestType {
			public string[] performanceData { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public bool? order { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string startDate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string endDate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			private int _levelOfDetails;
			public int levelOfDetails { [MethodImpl(MethodImplOptions.NoInlining)] get { return _levelOfDetails; } [MethodImpl(MethodImplOptions.NoInlining)] set { _levelOfDetails = value; } }
			public AttributeType[] attributes { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			private int _reportType;
			public int reportType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _reportType; } [MethodImpl(MethodImplOptions.NoInlining)] set { _reportType = value; } }
			public long[] statIds { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			private int _statRange;
			public int statRange { [MethodImpl(MethodImplOptions.NoInlining)] get { return _statRange; } [MethodImpl(MethodImplOptions.NoInlining)] set { _statRange = value; } }
			private int _unitOfTime;
			public int unitOfTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _unitOfTime; } [MethodImpl(MethodImplOptions.NoInlining)] set { _unitOfTime = value; } }
			private int _number;
			public int number { [MethodImpl(MethodImplOptions.NoInlining)] get { return _number; } [MethodImpl(MethodImplOptions.NoInlining)] set { _number = value; } }
			public int device { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RealTimePairRequestType() {
				// Defaults are levelOfDetails 12, reportType 15, statRange 2, unitOfTime 5 and
				// number 1000. These differ from the query request only in levelOfDetails and
				// reportType.
				_levelOfDetails = 12;
				_reportType = 15;
				_statRange = 2;
				_unitOfTime = 5;
				_number = 1000;
			}
		}
		/// <summary>
		/// One row of query-level results with separate keyword and creative ids plus free-form
		/// queryInfo strings.
		/// </summary>
		[System.Serializable]
		public class RealTimeQueryResultType {
			public string query { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public long keywordId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public long creativeId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string[] queryInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			/// <summary>
			/// Date and KPIs are capitalised here, while RealTimeResultType uses lower-case date
			/// and kpis. Keep each spelling as it is, because the property names are what a
			/// name-based serializer reads.
			/// </summary>
			public string Date { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string[] KPIs { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RealTimeQueryResultType() {
			}
		}
		/// <summary>
		/// One row of pair-level results. date is lower-case and KPIs is upper-case, unlike the
		/// other two result types.
		/// </summary>
		[System.Serializable]
		public class RealTimePairResultType {
			public long keywordId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public long creativeId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string[] pairInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string date { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string[] KPIs { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RealTimePairResultType() {
			}
		}
		/// <summary>
		/// Request body for getProfessionalReportId. It has no number member, and it adds idOnly, a
		/// plain bool that defaults to false.
		/// </summary>
		[System.Serializable]
		public class ReportRequestType {
			public string[] performanceData { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string startDate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public string endDate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public bool idOnly { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			private int _levelOfDetails;
			public int levelOfDetails { [MethodImpl(MethodImplOptions.NoInlining)] get { return _levelOfDetails; } [MethodImpl(MethodImplOptions.NoInlining)] set { _levelOfDetails = value; } }
			public AttributeType[] attributes { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			private int _format;
			public int format { [MethodImpl(MethodImplOptions.NoInlining)] get { return _format; } [MethodImpl(MethodImplOptions.NoInlining)] set { _format = value; } }
			private int _reportType;
			public int reportType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _reportType; } [MethodImpl(MethodImplOptions.NoInlining)] set { _reportType = value; } }
			public long[] statIds { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			private int _statRange;
			public int statRange { [MethodImpl(MethodImplOptions.NoInlining)] get { return _statRange; } [MethodImpl(MethodImplOptions.NoInlining)] set { _statRange = value; } }
			private int _unitOfTime;
			public int unitOfTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _unitOfTime; } [MethodImpl(MethodImplOptions.NoInlining)] set { _unitOfTime = value; } }
			public int device { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public int platform { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			public int styleType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ReportRequestType() {
				// Defaults are levelOfDetails 2, format 2, reportType 2, statRange 2 and
				// unitOfTime 5. device, platform and styleType stay 0.
				_levelOfDetails = 2;
				_format = 2;
				_reportType = 2;
				_statRange = 2;
				_unitOfTime = 5;
			}
		}

		/// <summary>
		/// Body wrapper for getRealTimeData. It is private, unlike the other wrappers, so only this
		/// class can construct it; the request object sits under the property name
		/// realTimeRequestType.
		/// </summary>
		[System.Serializable]
		private class getRealTimeDataRequest {
			public RealTimeRequestType realTimeRequestType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}
		/// <summary>
		/// Wraps a list of RealTimeResultType rows. getRealTimeData is typed on RealTimeResultType
		/// itself, not on this wrapper.
		/// </summary>
		[System.Serializable]
		public class getRealTimeDataResponse {
			public List<RealTimeResultType> realTimeResultTypes { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}
		[System.Serializable]
		public class getRealTimeQueryDataRequest {
			public RealTimeQueryRequestType realTimeQueryRequestType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}
		[System.Serializable]
		public class getRealTimeQueryDataResponse {
			public List<RealTimeQueryResultType> realTimeQueryResultTypes { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}
		[System.Serializable]
		public class getRealTimePairDataRequest {
			public RealTimePairRequestType realTimePairRequestType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}
		[System.Serializable]
		public class getRealTimePairDataResponse {
			public List<RealTimePairResultType> realTimePairResultTypes { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}
		/// <summary>
		/// Carries only a reportId. getReportState and getReportFileUrl both send it, because each
		/// of them needs just the id.
		/// </summary>
		[System.Serializable]
		public class getReportStateRequest {
			public string reportId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}
		[System.Serializable]
		public class getReportStateResponse {
			/// <summary>
			/// Report status is carried as an int, not a bool. No value of it is interpreted in
			/// this class.
			/// </summary>
			public int isGenerated { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}
		/// <summary>
		/// Body wrapper for getProfessionalReportId; the request sits under reportRequestType.
		/// </summary>
		[System.Serializable]
		public class getProfessionalReportIdRequest {
			public ReportRequestType reportRequestType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}
		[System.Serializable]
		public class getProfessionalReportIdResponse {
			public string reportId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}
		/// <summary>
		/// Result of getReportFileUrl; the single string reportFilePath is passed back as received.
		/// </summary>
		[System.Serializable]
		public class getReportFileUrlResponse {
			public string reportFilePath { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		}

		/// <summary>
		/// Posts a real-time data request. The caller's object goes in by reference, so any changes
		/// made to it before the call returns affect what is sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<RealTimeResultType> getRealTimeData(AuthHeader header, RealTimeRequestType realTimeRequestType) {
			var data = new PostData<getRealTimeDataRequest>(header);
			data.body.realTimeRequestType = realTimeRequestType;
			// BuildUrl receives the endpoint path and an empty second argument. The generic
			// argument decides the type that PostWithRetry's Result is typed on, here a single
			// RealTimeResultType.
			return HttpPoster.PostWithRetry<RealTimeResultType>(BuildUrl("api/sms/report/getRealTimeData", ""), data.Data(), 3);
		}

		/// <summary>
		/// Same sequence as getRealTimeData, but it uses the query wrapper and endpoint. The Result
		/// is typed on RealTimeQueryResultType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<RealTimeQueryResultType> getRealTimeQueryData(AuthHeader header, RealTimeQueryRequestType realTimeQueryRequestType) {
			var data = new PostData<getRealTimeQueryDataRequest>(header);
			data.body.realTimeQueryRequestType = realTimeQueryRequestType;
			return HttpPoster.PostWithRetry<RealTimeQueryResultType>(BuildUrl("api/sms/report/getRealTimeQueryData", ""), data.Data(), 3);
		}

		/// <summary>
		/// Same sequence for pair data. The Result is typed on RealTimePairResultType, and its body
		/// wrapper is public, unlike the one getRealTimeData uses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<RealTimePairResultType> getRealTimePairData(AuthHeader header, RealTimePairRequestType realTimePairRequestType) {
			var data = new PostData<getRealTimePairDataRequest>(header);
			data.body.realTimePairRequestType = realTimePairRequestType;
			return HttpPoster.PostWithRetry<RealTimePairResultType>(BuildUrl("api/sms/report/getRealTimePairData", ""), data.Data(), 3);
		}

		/// <summary>
		/// Starts the multi-step report flow. The reportId string in the returned
		/// getProfessionalReportIdResponse is the value later passed to getReportState and
		/// getReportFileUrl.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<getProfessionalReportIdResponse> getProfessionalReportId(AuthHeader header, ReportRequestType reportRequestType) {
			var data = new PostData<getProfessionalReportIdRequest>(header);
			data.body.reportRequestType = reportRequestType;
			return HttpPoster.PostWithRetry<getProfessionalReportIdResponse>(BuildUrl("api/sms/report/getProfessionalReportId", ""), data.Data(), 3);
		}

		/// <summary>
		/// Sends the id as given, with no check for null or empty. Whatever the endpoint makes of
		/// such a value comes back through the Result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<getReportStateResponse> getReportState(AuthHeader header, string reportId) {
			var data = new PostData<getReportStateRequest>(header);
			data.body.reportId = reportId;
			return HttpPoster.PostWithRetry<getReportStateResponse>(BuildUrl("api/sms/report/getReportState", ""), data.Data(), 3);
		}

		/// <summary>
		/// Looks up the file location for a report id. Any check that the report is ready, for
		/// example through getReportState, is up to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<getReportFileUrlResponse> getReportFileUrl(AuthHeader header, string reportId) {
			// Reuses getReportStateRequest as the body type, because this endpoint also needs only
			// reportId. A change to that class changes what both endpoints send.
			var data = new PostData<getReportStateRequest>(header);
			data.body.reportId = reportId;
			return HttpPoster.PostWithRetry<getReportFileUrlResponse>(BuildUrl("api/sms/report/getReportFileUrl", ""), data.Data(), 3);
		}
	}
}
