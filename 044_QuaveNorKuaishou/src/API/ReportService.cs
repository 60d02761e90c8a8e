/*
 * Wraps seven report queries as typed calls and defines the request and row shapes those calls
 * carry. Each public method takes an AuthHeader and a request object and wraps the request in a
 * PostData envelope. It builds the endpoint with the inherited BuildUrl, passes both to
 * KuaishouHttpClient.PostWithRetry, and returns its Result unchanged. Campaign, unit and creative
 * requests each extend the request before them with one more id filter, and the row types form a
 * matching chain from account rows down to creative rows. The material request stands alone, and
 * program-creative rows branch off unit rows. The service keeps no fields of its own, so its
 * methods can be called in any order and no setup call is needed.
 */
using Kuaishou.Http;
using Resources;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Kuaishou.API
{
	/// <summary>
	/// Every method here passes its arguments straight through. There is no caching, validation or
	/// error handling, so a null header or request, and anything PostWithRetry throws, reach the
	/// caller exactly as those calls produce them. BuildUrl is called without a qualifier and is
	/// not declared in this class, so it comes from serviceBasic. The nested request and row
	/// classes are reached from outside as ReportService.accountReportRequest and so on.
	/// </summary>
	public class ReportService : serviceBasic
	{
		/// <summary>
		/// NoInlining tells the JIT to keep this method as a separate call instead of merging it
		/// into callers. Every method and property accessor in this file carries the same
		/// attribute, so a member added without it would be the only one that can be inlined.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<accountReportResponse> accountReport(AuthHeader header, accountReportRequest req)
		{
			// The envelope is new for each call but wraps the caller's request object itself, not
			// a copy made here. The values posted are therefore whatever the request holds when
			// this line runs.
			PostData<accountReportRequest> req2 = new PostData<accountReportRequest>(req);
			// The URL comes from a path entry specific to this report and a second entry shared by
			// all seven methods, with two empty strings in the middle slots. The remaining
			// arguments are also identical in every report call: another shared table entry, the
			// literal 3 and false. So only the path entry and the generic types tell one report
			// from another. The Result comes back uninspected, so success and failure both reach
			// the caller through it.
			return KuaishouHttpClient.PostWithRetry<accountReportResponse, accountReportRequest>(header, BuildUrl(StringTable.Get(3056), "", "", StringTable.Get(1620)), req2, StringTable.Get(1032), 3, false);
		}

		/// <summary>
		/// Same shape as accountReport apart from its path entry and types. The agent request
		/// carries agent_id in place of advertiser_id and has no granularity or dimension fields,
		/// so changes to the account filters do not reach this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<agentReportResponse> agentReport(AuthHeader header, agentReportRequest req)
		{
			// Wrapping happens per call, as in accountReport, so two calls never share an envelope
			// even when they reuse one request object.
			PostData<agentReportRequest> req2 = new PostData<agentReportRequest>(req);
			return KuaishouHttpClient.PostWithRetry<agentReportResponse, agentReportRequest>(header, BuildUrl(StringTable.Get(3088), "", "", StringTable.Get(1620)), req2, StringTable.Get(1032), 3, false);
		}

		/// <summary>
		/// campaignReportRequest derives from accountReportRequest, so this envelope carries every
		/// account-level filter plus campaign_ids and campaign_type. An accountReportRequest
		/// instance cannot be passed here, because the parameter needs the derived type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<campaignReportResponse> campaignReport(AuthHeader header, campaignReportRequest req)
		{
			// Only the generic argument and the path entry differ from the account call. Keep that
			// pairing intact when adding a report, or the reply will bind to the wrong row type.
			PostData<campaignReportRequest> req2 = new PostData<campaignReportRequest>(req);
			return KuaishouHttpClient.PostWithRetry<campaignReportResponse, campaignReportRequest>(header, BuildUrl(StringTable.Get(3102), "", "", StringTable.Get(1620)), req2, StringTable.Get(1032), 3, false);
		}

		/// <summary>
		/// Posts a unitReportRequest, which adds unit_ids on top of all the campaign and account
		/// filters through inheritance. Replies bind to unitReportInfo rows, which also inherit
		/// every campaign and account metric.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<unitReportResponse> unitReport(AuthHeader header, unitReportRequest req)
		{
			PostData<unitReportRequest> req2 = new PostData<unitReportRequest>(req);
			return KuaishouHttpClient.PostWithRetry<unitReportResponse, unitReportRequest>(header, BuildUrl(StringTable.Get(3136), "", "", StringTable.Get(1620)), req2, StringTable.Get(1032), 3, false);
		}

		/// <summary>
		/// The creative request is the last link of the request chain, so one call here can filter
		/// by advertiser, dates, campaign, unit and creative ids together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<creativeReportResponse> creativeReport(AuthHeader header, creativeReportRequest req)
		{
			PostData<creativeReportRequest> req2 = new PostData<creativeReportRequest>(req);
			return KuaishouHttpClient.PostWithRetry<creativeReportResponse, creativeReportRequest>(header, BuildUrl(StringTable.Get(3162), "", "", StringTable.Get(1620)), req2, StringTable.Get(1032), 3, false);
		}

		/// <summary>
		/// Takes the same creativeReportRequest as creativeReport but posts to a different path. It
		/// binds the reply to programCreativeReportResponse, whose rows carry photo, cover and
		/// description fields instead of creative_name. Both methods therefore share one envelope
		/// type and differ only in endpoint and result shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<programCreativeReportResponse> programCreativeReport(AuthHeader header, creativeReportRequest req)
		{
			// The second generic argument stays creativeReportRequest here, matching the parameter
			// type, even though the result type differs from creativeReport's.
			PostData<creativeReportRequest> req2 = new PostData<creativeReportRequest>(req);
			return KuaishouHttpClient.PostWithRetry<programCreativeReportResponse, creativeReportRequest>(header, BuildUrl(StringTable.Get(3196), "", "", StringTable.Get(1620)), req2, StringTable.Get(1032), 3, false);
		}

		/// <summary>
		/// materialReportRequest is not part of the account request chain. A campaign or creative
		/// request object cannot be reused for this report, and its filters must be copied over
		/// field by field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<materialReportResponse> materialReport(AuthHeader header, materialReportRequest req)
		{
			PostData<materialReportRequest> req2 = new PostData<materialReportRequest>(req);
			return KuaishouHttpClient.PostWithRetry<materialReportResponse, materialReportRequest>(header, BuildUrl(StringTable.Get(3246), "", "", StringTable.Get(1620)), req2, StringTable.Get(1032), 3, false);
		}

		/// <summary>
		/// Holds the filters for the account report and is the base of the campaign, unit and
		/// creative requests, so any property added here is sent with those three reports too.
		/// SerializableAttribute is not inherited, which is why each derived request class carries
		/// its own.
		/// </summary>
		[Serializable]
		public class accountReportRequest
		{
			/// <summary>
			/// Declared as a plain long, so a new request holds 0 here until it is set. The
			/// strings, arrays and nullable ints in this class start as null instead.
			/// </summary>
			private long _advertiserId;

			/// <summary>
			/// A second pair of range bounds kept apart from start_date and end_date. Nothing in
			/// this class relates the two pairs, checks that either is in order, or requires that
			/// one of them be set.
			/// </summary>
			private string _startDateMin;

			private string _endDateMin;

			private string _startDate;

			private string _endDate;

			/// <summary>
			/// Free-form text, not checked against any list of allowed values. Whatever the caller
			/// stores is what the request carries.
			/// </summary>
			private string _temporalGranularity;

			/// <summary>
			/// The setter keeps the caller's array reference, not a copy. Later edits to that array
			/// show through the getter and appear in any request posted afterwards. The same holds
			/// for every array property in this file.
			/// </summary>
			private string[] _reportDims;

			/// <summary>
			/// Nullable, so an unset page (null) can be told apart from an explicit 0. A new
			/// request starts with both page and page_size as null.
			/// </summary>
			private int? _page;

			private int? _pageSize;

			/// <summary>
			/// Public properties use snake_case names over camelCase private fields. The accessors
			/// neither validate nor convert anything, so a property always returns the last value
			/// set or the field's default. Renaming a property changes the public member name that
			/// callers, and any name-based serializer, bind to.
			/// </summary>
			public long advertiser_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _advertiserId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_advertiserId = value;
				}
			}

			public string start_date_min
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _startDateMin;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_startDateMin = value;
				}
			}

			public string end_date_min
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _endDateMin;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_endDateMin = value;
				}
			}

			public string start_date
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _startDate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_startDate = value;
				}
			}

			public string end_date
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _endDate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_endDate = value;
				}
			}

			public string temporal_granularity
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _temporalGranularity;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_temporalGranularity = value;
				}
			}

			public string[] report_dims
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _reportDims;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_reportDims = value;
				}
			}

			public int? page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _page;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_page = value;
				}
			}

			public int? page_size
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _pageSize;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_pageSize = value;
				}
			}
		}

		/// <summary>
		/// One reply page of account rows. total_count and details are set independently, so
		/// nothing here keeps total_count equal to details.Length. details stays null until
		/// assigned, so a reply with no rows may hold null rather than an empty array.
		/// </summary>
		public class accountReportResponse
		{
			/// <summary>
			/// An int, while the row counters are long. A count above int.MaxValue (2,147,483,647)
			/// cannot be held in this field.
			/// </summary>
			private int _totalCount;

			private accountReportInfo[] _details;

			public int total_count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _totalCount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_totalCount = value;
				}
			}

			/// <summary>
			/// The array type fixes which row class the reply binds to. The campaign, unit,
			/// creative, program-creative and material responses repeat this pattern, each with its
			/// own row type.
			/// </summary>
			public accountReportInfo[] details
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _details;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_details = value;
				}
			}
		}

		/// <summary>
		/// Metrics for one statistics period. This class is the root of the campaign, unit,
		/// creative, program-creative and material row types, so a field added here appears in all
		/// six row shapes.
		/// </summary>
		public class accountReportInfo
		{
			/// <summary>
			/// The date stays a string and is never parsed in this class. stat_hour defaults to 0,
			/// so this field alone cannot tell a row without an hour from a row for hour 0.
			/// </summary>
			private string _statDate;

			private int _statHour;

			/// <summary>
			/// Money and derived quantities (charge, ratios, costs, ROI values) are double, while
			/// event counts are long. New metric fields follow the same split.
			/// </summary>
			private double _charge;

			private long _show;

			private long _photoClick;

			/// <summary>
			/// aclick and bclick are kept as names without expansion. Like every counter here they
			/// are independent values; nothing here sums them or ties them to photo_click.
			/// </summary>
			private long _aclick;

			private long _bclick;

			/// <summary>
			/// Ratios are kept as received and never recomputed from the counts. In a row with show
			/// 2000 and photo_click 50, this field holds whatever value was set, not 50 / 2000 =
			/// 0.025 worked out here.
			/// </summary>
			private double _photoClickRatio;

			private double _play3sRatio;

			private double _actionRatio;

			/// <summary>
			/// Also kept, never derived. With charge 12.0 and show 4000, a value of 3.0 (12.0 /
			/// 4000 × 1000) appears here only if it was set, because the class does no arithmetic.
			/// </summary>
			private double _impression1kCost;

			private double _photoClickCost;

			private double _actionCost;

			/// <summary>
			/// Plain engagement counters, all long and all 0 in a fresh instance. A zero therefore
			/// cannot be told apart from a value that was never filled.
			/// </summary>
			private long _share;

			private long _comment;

			private long _like;

			private long _follow;

			private long _cancelFollow;

			private long _report;

			private long _block;

			private long _negative;

			/// <summary>
			/// Counters for submissions, downloads and activation, each stored independently.
			/// Nothing here checks, for example, that download_completed is not above
			/// download_started.
			/// </summary>
			private long _submit;

			private long _downloadStarted;

			private long _downloadCompleted;

			private long _activation;

			/// <summary>
			/// The pay metrics come in two sets, first-day and overall, each made of a count, an
			/// amount and an ROI value. The two sets are separate fields with no link between them
			/// in this class.
			/// </summary>
			private long _eventPayFirstDay;

			private double _eventPayPurchaseAmountFirstDay;

			private double _eventPayFirstDayRoi;

			private long _eventPay;

			private double _eventPayPurchaseAmount;

			private double _eventPayRoi;

			/// <summary>
			/// From here on, each event family is a long count followed by a double cost and often
			/// a double ratio. The families do not depend on one another, and none is computed from
			/// charge or from its own count.
			/// </summary>
			private long _eventRegister;

			private double _eventRegisterCost;

			private double _eventRegisterRatio;

			private long _eventJinJianApp;

			private double _eventJinJianAppCost;

			private long _eventCreditGrantApp;

			private double _eventCreditGrantAppCost;

			private double _eventCreditGrantAppRatio;

			private long _eventOrderPaid;

			private double _eventOrderPaidPurchaseAmount;

			private double _eventOrderPaidCost;

			private long _eventNextDayStay;

			private double _eventNextDayStayCost;

			private double _eventNextDayStayRatio;

			/// <summary>
			/// form_action_ration keeps its spelling as it stands, both here and in its property.
			/// Any code or mapping that refers to it by name must use that exact spelling.
			/// </summary>
			private long _formCount;

			private double _formCost;

			private double _formActionRation;

			/// <summary>
			/// The landing-page families mirror the app families above (count, cost, and for credit
			/// grant also a ratio) but are stored in separate fields.
			/// </summary>
			private long _eventJinJianLandingPage;

			private double _eventJinJianLandingPageCost;

			private long _eventCreditGrantLandingPage;

			private double _eventCreditGrantLandingPageCost;

			private double _eventCreditGrantLandingPageRatio;

			/// <summary>
			/// The last three families also follow the count, cost, ratio pattern. Valid clues has
			/// no ratio field.
			/// </summary>
			private long _eventValidClues;

			private double _eventValidCluesCost;

			private long _eventAddWechat;

			private double _eventAddWechatCost;

			private double _eventAddWechatRatio;

			private long _eventGetThrough;

			private double _eventGetThroughCost;

			private double _eventGetThroughRatio;

			/// <summary>
			/// Accessors from here to the end of the class only read or write their matching field.
			/// The property names, not the field names, are the members outside code sees.
			/// </summary>
			public string stat_date
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _statDate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_statDate = value;
				}
			}

			/// <summary>
			/// An int rather than a string like stat_date, so the hour can be compared directly.
			/// Nothing here checks that it falls in any particular range.
			/// </summary>
			public int stat_hour
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _statHour;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_statHour = value;
				}
			}

			public double charge
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _charge;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_charge = value;
				}
			}

			public long show
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _show;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_show = value;
				}
			}

			public long photo_click
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _photoClick;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_photoClick = value;
				}
			}

			public long aclick
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _aclick;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_aclick = value;
				}
			}

			public long bclick
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _bclick;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_bclick = value;
				}
			}

			public double photo_click_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _photoClickRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_photoClickRatio = value;
				}
			}

			public double play_3s_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _play3sRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_play3sRatio = value;
				}
			}

			public double action_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _actionRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_actionRatio = value;
				}
			}

			public double impression_1k_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _impression1kCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_impression1kCost = value;
				}
			}

			public double photo_click_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _photoClickCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_photoClickCost = value;
				}
			}

			public double action_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _actionCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_actionCost = value;
				}
			}

			public long share
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _share;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_share = value;
				}
			}

			public long comment
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _comment;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_comment = value;
				}
			}

			public long like
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _like;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_like = value;
				}
			}

			public long follow
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _follow;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_follow = value;
				}
			}

			public long cancel_follow
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _cancelFollow;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_cancelFollow = value;
				}
			}

			public long report
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _report;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_report = value;
				}
			}

			public long block
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _block;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_block = value;
				}
			}

			public long negative
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _negative;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_negative = value;
				}
			}

			public long submit
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _submit;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_submit = value;
				}
			}

			public long download_started
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _downloadStarted;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_downloadStarted = value;
				}
			}

			public long download_completed
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _downloadCompleted;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_downloadCompleted = value;
				}
			}

			public long activation
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _activation;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_activation = value;
				}
			}

			public long event_pay_first_day
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventPayFirstDay;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventPayFirstDay = value;
				}
			}

			public double event_pay_purchase_amount_first_day
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventPayPurchaseAmountFirstDay;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventPayPurchaseAmountFirstDay = value;
				}
			}

			public double event_pay_first_day_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventPayFirstDayRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventPayFirstDayRoi = value;
				}
			}

			public long event_pay
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventPay;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventPay = value;
				}
			}

			public double event_pay_purchase_amount
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventPayPurchaseAmount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventPayPurchaseAmount = value;
				}
			}

			public double event_pay_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventPayRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventPayRoi = value;
				}
			}

			public long event_register
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventRegister;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventRegister = value;
				}
			}

			public double event_register_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventRegisterCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventRegisterCost = value;
				}
			}

			public double event_register_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventRegisterRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventRegisterRatio = value;
				}
			}

			public long event_jin_jian_app
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventJinJianApp;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventJinJianApp = value;
				}
			}

			public double event_jin_jian_app_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventJinJianAppCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventJinJianAppCost = value;
				}
			}

			public long event_credit_grant_app
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventCreditGrantApp;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventCreditGrantApp = value;
				}
			}

			public double event_credit_grant_app_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventCreditGrantAppCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventCreditGrantAppCost = value;
				}
			}

			public double event_credit_grant_app_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventCreditGrantAppRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventCreditGrantAppRatio = value;
				}
			}

			public long event_order_paid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventOrderPaid;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventOrderPaid = value;
				}
			}

			public double event_order_paid_purchase_amount
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventOrderPaidPurchaseAmount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventOrderPaidPurchaseAmount = value;
				}
			}

			public double event_order_paid_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventOrderPaidCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventOrderPaidCost = value;
				}
			}

			public long event_next_day_stay
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNextDayStay;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNextDayStay = value;
				}
			}

			public double event_next_day_stay_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNextDayStayCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNextDayStayCost = value;
				}
			}

			public double event_next_day_stay_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNextDayStayRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNextDayStayRatio = value;
				}
			}

			public long form_count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _formCount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_formCount = value;
				}
			}

			public double form_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _formCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_formCost = value;
				}
			}

			/// <summary>
			/// The property name repeats its field's spelling. Renaming it changes the public
			/// member that callers, and any name-based mapping, bind to.
			/// </summary>
			public double form_action_ration
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _formActionRation;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_formActionRation = value;
				}
			}

			public long event_jin_jian_landing_page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventJinJianLandingPage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventJinJianLandingPage = value;
				}
			}

			public double event_jin_jian_landing_page_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventJinJianLandingPageCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventJinJianLandingPageCost = value;
				}
			}

			public long event_credit_grant_landing_page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventCreditGrantLandingPage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventCreditGrantLandingPage = value;
				}
			}

			public double event_credit_grant_landing_page_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventCreditGrantLandingPageCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventCreditGrantLandingPageCost = value;
				}
			}

			public double event_credit_grant_landing_page_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventCreditGrantLandingPageRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventCreditGrantLandingPageRatio = value;
				}
			}

			public long event_valid_clues
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventValidClues;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventValidClues = value;
				}
			}

			public double event_valid_clues_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventValidCluesCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventValidCluesCost = value;
				}
			}

			public long event_add_wechat
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventAddWechat;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventAddWechat = value;
				}
			}

			public double event_add_wechat_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventAddWechatCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventAddWechatCost = value;
				}
			}

			public double event_add_wechat_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventAddWechatRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventAddWechatRatio = value;
				}
			}

			public long event_get_through
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventGetThrough;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventGetThrough = value;
				}
			}

			public double event_get_through_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventGetThroughCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventGetThroughCost = value;
				}
			}

			public double event_get_through_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventGetThroughRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventGetThroughRatio = value;
				}
			}
		}

		/// <summary>
		/// Standalone request, not part of the account chain. It carries agent_id in place of
		/// advertiser_id and has no *_min dates, granularity or report_dims, so properties added to
		/// accountReportRequest never reach agentReport.
		/// </summary>
		[Serializable]
		public class agentReportRequest
		{
			/// <summary>
			/// A plain long, so it reads 0 until set, while the date strings and paging values
			/// start as null.
			/// </summary>
			private long _agentId;

			private string _startDate;

			private string _endDate;

			/// <summary>
			/// Paging follows the same nullable pattern as accountReportRequest: null means the
			/// value was never set, as opposed to an explicit 0.
			/// </summary>
			private int? _page;

			private int? _pageSize;

			public long agent_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _agentId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_agentId = value;
				}
			}

			public string start_date
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _startDate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_startDate = value;
				}
			}

			public string end_date
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _endDate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_endDate = value;
				}
			}

			public int? page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _page;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_page = value;
				}
			}

			public int? page_size
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _pageSize;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_pageSize = value;
				}
			}
		}

		/// <summary>
		/// Same two-member layout as the other responses, holding agentReportInfo rows. total_count
		/// and details are again set independently, and details defaults to null.
		/// </summary>
		public class agentReportResponse
		{
			private int _totalCount;

			private agentReportInfo[] _details;

			public int total_count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _totalCount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_totalCount = value;
				}
			}

			public agentReportInfo[] details
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _details;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_details = value;
				}
			}
		}

		/// <summary>
		/// A row of the agent report. It has no inheritance link to accountReportInfo, so none of
		/// the account metrics appear here, and the two row types cannot be handled through a
		/// shared base.
		/// </summary>
		public class agentReportInfo
		{
			private string _dateTime;

			private long _accountId;

			private long _userId;

			private string _accountName;

			/// <summary>
			/// Amount fields are declared long, so they hold whole values only. Compare
			/// accountReportInfo.charge, which is double and can carry fractions.
			/// </summary>
			private long _totalChargedInYuan;

			private long _totalBalanceInYuan;

			private long _realChargedInYuan;

			private long _totalRebateRealChargedInYuan;

			private long _contractRebateRealChargedInYuan;

			private long _directRebateRealChargedInYuan;

			private long _creditRealChargedInYuan;

			/// <summary>
			/// Percent and ratio values in this class are strings, unlike the double ratios in
			/// accountReportInfo. Nothing here parses them, so code combining both row types must
			/// convert them itself.
			/// </summary>
			private string _chargeDayOnDayPercent;

			private long _adPhotoImpression;

			private long _adPhotoClick;

			private long _adItemImpression;

			private long _adItemClick;

			private string _photoClickRatio;

			private string _itemClickRatio;

			private long _chargedCampaignCount;

			private string _productName;

			private string _corporationName;

			/// <summary>
			/// Kept as a long, not a string or DateTime. No conversion is done in this class.
			/// </summary>
			private long _firstCostDay;

			private string _industry;

			private string _secondIndustry;

			/// <summary>
			/// Plain accessors, as in accountReportInfo. Strings and long counters pass through
			/// unchanged.
			/// </summary>
			public string date_time
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _dateTime;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_dateTime = value;
				}
			}

			public long account_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _accountId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_accountId = value;
				}
			}

			public long user_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _userId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_userId = value;
				}
			}

			public string account_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _accountName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_accountName = value;
				}
			}

			/// <summary>
			/// The *_in_yuan properties below all expose long fields. A value stored here keeps its
			/// integer form with no scaling or rounding in this class.
			/// </summary>
			public long total_charged_in_yuan
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _totalChargedInYuan;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_totalChargedInYuan = value;
				}
			}

			public long total_balance_in_yuan
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _totalBalanceInYuan;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_totalBalanceInYuan = value;
				}
			}

			public long real_charged_in_yuan
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _realChargedInYuan;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_realChargedInYuan = value;
				}
			}

			public long total_rebate_real_charged_in_yuan
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _totalRebateRealChargedInYuan;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_totalRebateRealChargedInYuan = value;
				}
			}

			public long contract_rebate_real_charged_in_yuan
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _contractRebateRealChargedInYuan;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_contractRebateRealChargedInYuan = value;
				}
			}

			public long direct_rebate_real_charged_in_yuan
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _directRebateRealChargedInYuan;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_directRebateRealChargedInYuan = value;
				}
			}

			public long credit_real_charged_in_yuan
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _creditRealChargedInYuan;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_creditRealChargedInYuan = value;
				}
			}

			public string charge_day_on_day_percent
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _chargeDayOnDayPercent;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_chargeDayOnDayPercent = value;
				}
			}

			public long ad_photo_impression
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _adPhotoImpression;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_adPhotoImpression = value;
				}
			}

			public long ad_photo_click
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _adPhotoClick;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_adPhotoClick = value;
				}
			}

			public long ad_item_impression
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _adItemImpression;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_adItemImpression = value;
				}
			}

			public long ad_item_click
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _adItemClick;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_adItemClick = value;
				}
			}

			public string photo_click_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _photoClickRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_photoClickRatio = value;
				}
			}

			public string item_click_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _itemClickRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_itemClickRatio = value;
				}
			}

			public long charged_campaign_count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _chargedCampaignCount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_chargedCampaignCount = value;
				}
			}

			public string product_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _productName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_productName = value;
				}
			}

			public string corporation_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _corporationName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_corporationName = value;
				}
			}

			public long first_cost_day
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _firstCostDay;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_firstCostDay = value;
				}
			}

			public string industry
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _industry;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_industry = value;
				}
			}

			public string second_industry
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _secondIndustry;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_secondIndustry = value;
				}
			}
		}

		/// <summary>
		/// Adds campaign filters on top of every accountReportRequest field, and unitReportRequest
		/// and creativeReportRequest inherit them in turn. campaign_type is nullable here, whereas
		/// materialReportRequest declares its own campaign_type as a plain int.
		/// </summary>
		[Serializable]
		public class campaignReportRequest : accountReportRequest
		{
			/// <summary>
			/// A null array and an empty array are separate states. Both stay exactly as set,
			/// because nothing here replaces null with an empty array or the other way round.
			/// </summary>
			private long[] _campaignIds;

			private int? _campaignType;

			public long[] campaign_ids
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _campaignIds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_campaignIds = value;
				}
			}

			public int? campaign_type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _campaignType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_campaignType = value;
				}
			}
		}

		/// <summary>
		/// Reply page for the campaign report. details is typed as campaignReportInfo[], so every
		/// row also carries all inherited account metrics.
		/// </summary>
		public class campaignReportResponse
		{
			private int _totalCount;

			private campaignReportInfo[] _details;

			public int total_count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _totalCount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_totalCount = value;
				}
			}

			public campaignReportInfo[] details
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _details;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_details = value;
				}
			}
		}

		/// <summary>
		/// Account metrics plus campaign identity and the goods, fans, new-user and button
		/// families. unitReportInfo, creativeReportInfo and programCreativeReportInfo inherit all
		/// of it, so a field added here spreads to those three row types.
		/// </summary>
		public class campaignReportInfo : accountReportInfo
		{
			/// <summary>
			/// The campaign id and name are the first identity fields in the row chain. Unit and
			/// creative rows add their own ids below, and keep these fields as well.
			/// </summary>
			private long _campaignId;

			private string _campaignName;

			private long _adProductCnt;

			private long _eventGoodsView;

			private long _merchantRecoFans;

			/// <summary>
			/// Declared long while the other ROI members are double, so this field holds only whole
			/// numbers.
			/// </summary>
			private long _eventOrderAmountRoi;

			private double _eventGoodsViewCost;

			private double _merchantRecoFansCost;

			/// <summary>
			/// The new-user pay family follows the count, cost and ratio pattern of the inherited
			/// event families.
			/// </summary>
			private long _eventNewUserPay;

			private double _eventNewUserPayCost;

			private double _eventNewUserPayRatio;

			private long _eventButtonClick;

			private double _eventButtonClickCost;

			private double _eventButtonClickRatio;

			/// <summary>
			/// play_5s_ratio and play_end_ratio sit alongside the inherited play_3s_ratio. All
			/// three are doubles stored as set.
			/// </summary>
			private double _play5sRatio;

			private double _playEndRatio;

			private double _eventOrderPaidRoi;

			/// <summary>
			/// The new-user jinjian and credit-grant families end in an _roi field, not a _ratio
			/// field, unlike the inherited families of similar name. Keep the suffix exact when
			/// matching members by name.
			/// </summary>
			private long _eventNewUserJinjianApp;

			private double _eventNewUserJinjianAppCost;

			private double _eventNewUserJinjianAppRoi;

			private long _eventNewUserCreditGrantApp;

			private double _eventNewUserCreditGrantAppCost;

			private double _eventNewUserCreditGrantAppRoi;

			private long _eventNewUserJinjianPage;

			private double _eventNewUserJinjianPageCost;

			private double _eventNewUserJinjianPageRoi;

			private long _eventNewUserCreditGrantPage;

			private double _eventNewUserCreditGrantPageCost;

			private double _eventNewUserCreditGrantPageRoi;

			/// <summary>
			/// Accessors again store and return values unchanged. Overlapping names with
			/// materialReportInfo do not link the two classes, because both declare these members
			/// separately.
			/// </summary>
			public long campaign_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _campaignId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_campaignId = value;
				}
			}

			public string campaign_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _campaignName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_campaignName = value;
				}
			}

			public long ad_product_cnt
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _adProductCnt;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_adProductCnt = value;
				}
			}

			public long event_goods_view
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventGoodsView;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventGoodsView = value;
				}
			}

			public long merchant_reco_fans
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _merchantRecoFans;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_merchantRecoFans = value;
				}
			}

			public long event_order_amount_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventOrderAmountRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventOrderAmountRoi = value;
				}
			}

			public double event_goods_view_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventGoodsViewCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventGoodsViewCost = value;
				}
			}

			public double merchant_reco_fans_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _merchantRecoFansCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_merchantRecoFansCost = value;
				}
			}

			public long event_new_user_pay
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserPay;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserPay = value;
				}
			}

			public double event_new_user_pay_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserPayCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserPayCost = value;
				}
			}

			public double event_new_user_pay_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserPayRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserPayRatio = value;
				}
			}

			public long event_button_click
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventButtonClick;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventButtonClick = value;
				}
			}

			public double event_button_click_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventButtonClickCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventButtonClickCost = value;
				}
			}

			public double event_button_click_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventButtonClickRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventButtonClickRatio = value;
				}
			}

			public double play_5s_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _play5sRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_play5sRatio = value;
				}
			}

			public double play_end_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _playEndRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_playEndRatio = value;
				}
			}

			public double event_order_paid_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventOrderPaidRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventOrderPaidRoi = value;
				}
			}

			public long event_new_user_jinjian_app
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianApp;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianApp = value;
				}
			}

			public double event_new_user_jinjian_app_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianAppCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianAppCost = value;
				}
			}

			public double event_new_user_jinjian_app_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianAppRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianAppRoi = value;
				}
			}

			public long event_new_user_credit_grant_app
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantApp;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantApp = value;
				}
			}

			public double event_new_user_credit_grant_app_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantAppCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantAppCost = value;
				}
			}

			public double event_new_user_credit_grant_app_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantAppRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantAppRoi = value;
				}
			}

			public long event_new_user_jinjian_page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianPage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianPage = value;
				}
			}

			public double event_new_user_jinjian_page_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianPageCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianPageCost = value;
				}
			}

			public double event_new_user_jinjian_page_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianPageRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianPageRoi = value;
				}
			}

			public long event_new_user_credit_grant_page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantPage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantPage = value;
				}
			}

			public double event_new_user_credit_grant_page_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantPageCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantPageCost = value;
				}
			}

			public double event_new_user_credit_grant_page_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantPageRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantPageRoi = value;
				}
			}
		}

		/// <summary>
		/// Adds unit_ids to every campaign and account filter. creativeReportRequest derives from
		/// it, so unit filters reach both creative-level reports too.
		/// </summary>
		[Serializable]
		public class unitReportRequest : campaignReportRequest
		{
			/// <summary>
			/// Same reference behaviour as the other id arrays: the caller's array is stored, and
			/// null stays null.
			/// </summary>
			private long[] _unitIds;

			public long[] unit_ids
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _unitIds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_unitIds = value;
				}
			}
		}

		/// <summary>
		/// Reply page of unit rows. Each unitReportInfo holds the full campaign and account metric
		/// set plus unit identity.
		/// </summary>
		public class unitReportResponse
		{
			private int _totalCount;

			private unitReportInfo[] _details;

			public int total_count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _totalCount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_totalCount = value;
				}
			}

			public unitReportInfo[] details
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _details;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_details = value;
				}
			}
		}

		/// <summary>
		/// Adds unit id and name to the campaign row. creativeReportInfo and
		/// programCreativeReportInfo both derive from this class, so unit fields appear in both
		/// creative-level replies.
		/// </summary>
		public class unitReportInfo : campaignReportInfo
		{
			private long _unitId;

			private string _unitName;

			public long unit_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _unitId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_unitId = value;
				}
			}

			public string unit_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _unitName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_unitName = value;
				}
			}
		}

		/// <summary>
		/// The last link of the request chain: advertiser, dates, granularity, dimensions, paging,
		/// campaign, unit and creative filters in one object. Both creativeReport and
		/// programCreativeReport post it.
		/// </summary>
		[Serializable]
		public class creativeReportRequest : unitReportRequest
		{
			/// <summary>
			/// Adds creative_ids to the unit filters, stored the same way as the other id arrays.
			/// </summary>
			private long[] _creativeIds;

			public long[] creative_ids
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _creativeIds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_creativeIds = value;
				}
			}
		}

		/// <summary>
		/// Reply page of creative rows. total_count and details are again set independently, and
		/// details starts as null.
		/// </summary>
		public class creativeReportResponse
		{
			private int _totalCount;

			private creativeReportInfo[] _details;

			public int total_count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _totalCount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_totalCount = value;
				}
			}

			public creativeReportInfo[] details
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _details;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_details = value;
				}
			}
		}

		/// <summary>
		/// Adds creative id and name to the unit row. It has no link to programCreativeReportInfo,
		/// even though both declare a creative_id.
		/// </summary>
		public class creativeReportInfo : unitReportInfo
		{
			private long _creativeId;

			private string _creativeName;

			public long creative_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _creativeId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_creativeId = value;
				}
			}

			public string creative_name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _creativeName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_creativeName = value;
				}
			}
		}

		/// <summary>
		/// Reply page for programCreativeReport. Its rows have a different type from
		/// creativeReportResponse rows, even though both replies come from the same request type.
		/// </summary>
		public class programCreativeReportResponse
		{
			private int _totalCount;

			private programCreativeReportInfo[] _details;

			public int total_count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _totalCount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_totalCount = value;
				}
			}

			public programCreativeReportInfo[] details
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _details;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_details = value;
				}
			}
		}

		/// <summary>
		/// A sibling of creativeReportInfo, not derived from it, so it declares its own
		/// creative_id. A row of one type cannot be cast to the other, and code that reads
		/// creative_id from both must handle each type.
		/// </summary>
		public class programCreativeReportInfo : unitReportInfo
		{
			private long _creativeId;

			/// <summary>
			/// photo_id is a string here, while materialReportRequest filters photos by long ids.
			/// Passing a value from one to the other needs an explicit parse or format step.
			/// </summary>
			private string _photoUrl;

			private string _photoId;

			/// <summary>
			/// Media-related strings (URLs, token, description) are kept as given. Nothing here
			/// validates or builds them.
			/// </summary>
			private string _imageToken;

			private string _coverUrl;

			private string _description;

			/// <summary>
			/// Plain accessors. The members below add media fields only and reuse every inherited
			/// unit, campaign and account metric.
			/// </summary>
			public long creative_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _creativeId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_creativeId = value;
				}
			}

			public string photo_url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _photoUrl;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_photoUrl = value;
				}
			}

			public string photo_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _photoId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_photoId = value;
				}
			}

			public string image_token
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _imageToken;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_imageToken = value;
				}
			}

			public string cover_url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _coverUrl;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_coverUrl = value;
				}
			}

			public string description
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _description;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_description = value;
				}
			}
		}

		/// <summary>
		/// Standalone request for the material report. It repeats several account and campaign
		/// filters under the same names and adds photo and cover id filters, but has no *_min
		/// dates. Because it shares no base class with the other requests, a change to
		/// accountReportRequest does not reach it.
		/// </summary>
		[Serializable]
		public class materialReportRequest
		{
			private long _advertiserId;

			private string _startDate;

			private string _endDate;

			/// <summary>
			/// Plain ints default to 0, so campaign_type, creative_material_type and view_type
			/// always hold a number even when the caller never sets them. This differs from the
			/// nullable campaign_type in campaignReportRequest.
			/// </summary>
			private int _campaignType;

			/// <summary>
			/// Five id arrays stored by reference. Each may be null, empty or filled, and nothing
			/// here removes duplicates or checks lengths.
			/// </summary>
			private long[] _campaignIds;

			private long[] _unitIds;

			private long[] _creativeIds;

			private long[] _photoIds;

			private long[] _coverIds;

			private int _creativeMaterialType;

			private int _viewType;

			/// <summary>
			/// Same free-form granularity string and dimension array as accountReportRequest,
			/// repeated here because this class does not inherit from it.
			/// </summary>
			private string _temporalGranularity;

			private string[] _reportDims;

			/// <summary>
			/// Paging stays nullable, so null can be told apart from 0 even though the other int
			/// filters in this class cannot.
			/// </summary>
			private int? _page;

			private int? _pageSize;

			/// <summary>
			/// Accessors store and return values unchanged. An array set here is the same array
			/// later read back.
			/// </summary>
			public long advertiser_id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _advertiserId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_advertiserId = value;
				}
			}

			public string start_date
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _startDate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_startDate = value;
				}
			}

			public string end_date
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _endDate;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_endDate = value;
				}
			}

			public int campaign_type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _campaignType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_campaignType = value;
				}
			}

			public long[] campaign_ids
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _campaignIds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_campaignIds = value;
				}
			}

			public long[] unit_ids
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _unitIds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_unitIds = value;
				}
			}

			public long[] creative_ids
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _creativeIds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_creativeIds = value;
				}
			}

			public long[] photo_ids
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _photoIds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_photoIds = value;
				}
			}

			public long[] cover_ids
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _coverIds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_coverIds = value;
				}
			}

			public int creative_material_type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _creativeMaterialType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_creativeMaterialType = value;
				}
			}

			public int view_type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _viewType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_viewType = value;
				}
			}

			public string temporal_granularity
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _temporalGranularity;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_temporalGranularity = value;
				}
			}

			public string[] report_dims
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _reportDims;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_reportDims = value;
				}
			}

			public int? page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _page;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_page = value;
				}
			}

			public int? page_size
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _pageSize;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_pageSize = value;
				}
			}
		}

		/// <summary>
		/// Reply page of material rows. details binds to materialReportInfo, which carries the
		/// account metrics and its own copies of several campaign metrics.
		/// </summary>
		public class materialReportResponse
		{
			private int _totalCount;

			private materialReportInfo[] _details;

			public int total_count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _totalCount;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_totalCount = value;
				}
			}

			public materialReportInfo[] details
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _details;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_details = value;
				}
			}
		}

		/// <summary>
		/// Derives directly from accountReportInfo, not from campaignReportInfo, and declares many
		/// of the campaign row's metrics again under the same names. Below accountReportInfo the
		/// two classes are unrelated, so code written against campaignReportInfo cannot take a
		/// material row.
		/// </summary>
		public class materialReportInfo : accountReportInfo
		{
			/// <summary>
			/// URL, scene and caption fields are strings stored as given. Nothing here checks that
			/// the URLs are well formed.
			/// </summary>
			private string _photoUrl;

			private string _coverUrl;

			private string _stickyUrl;

			private string _adScene;

			private string _photoCaption;

			/// <summary>
			/// A string, while materialReportRequest.creative_material_type is an int. Nothing here
			/// maps one to the other.
			/// </summary>
			private string _creativeMaterialTypeString;

			/// <summary>
			/// Metric fields below use the same names and types as the matching members of
			/// campaignReportInfo. They are separate declarations, so a change to one class does
			/// not carry over to the other.
			/// </summary>
			private long _adProductCnt;

			private long _eventGoodsView;

			private long _merchantRecoFans;

			private long _eventOrderAmountRoi;

			private double _eventGoodsViewCost;

			private double _merchantRecoFansCost;

			private double _eventNewUserPayCost;

			private double _eventNewUserPayRatio;

			private long _eventButtonClick;

			private double _eventButtonClickCost;

			private double _eventButtonClickRatio;

			private double _play5sRatio;

			private double _playEndRatio;

			private double _eventOrderPaidRoi;

			private long _eventNewUserJinjianApp;

			private double _eventNewUserJinjianAppCost;

			private double _eventNewUserJinjianAppRoi;

			private long _eventNewUserCreditGrantApp;

			private double _eventNewUserCreditGrantAppCost;

			private double _eventNewUserCreditGrantAppRoi;

			private long _eventNewUserJinjianPage;

			private double _eventNewUserJinjianPageCost;

			private double _eventNewUserJinjianPageRoi;

			private long _eventNewUserCreditGrantPage;

			private double _eventNewUserCreditGrantPageCost;

			private double _eventNewUserCreditGrantPageRoi;

			/// <summary>
			/// Plain accessors for the material-specific members. The inherited account metrics
			/// keep the accessors of accountReportInfo.
			/// </summary>
			public string photo_url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _photoUrl;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_photoUrl = value;
				}
			}

			public string cover_url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _coverUrl;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_coverUrl = value;
				}
			}

			public string sticky_url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _stickyUrl;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_stickyUrl = value;
				}
			}

			public string ad_scene
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _adScene;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_adScene = value;
				}
			}

			public string photo_caption
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _photoCaption;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_photoCaption = value;
				}
			}

			public string creative_material_type_string
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _creativeMaterialTypeString;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_creativeMaterialTypeString = value;
				}
			}

			public long ad_product_cnt
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _adProductCnt;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_adProductCnt = value;
				}
			}

			public long event_goods_view
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventGoodsView;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventGoodsView = value;
				}
			}

			public long merchant_reco_fans
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _merchantRecoFans;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_merchantRecoFans = value;
				}
			}

			/// <summary>
			/// Declared long here as in campaignReportInfo, so only whole numbers fit, unlike the
			/// neighbouring double ROI members.
			/// </summary>
			public long event_order_amount_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventOrderAmountRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventOrderAmountRoi = value;
				}
			}

			public double event_goods_view_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventGoodsViewCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventGoodsViewCost = value;
				}
			}

			public double merchant_reco_fans_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _merchantRecoFansCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_merchantRecoFansCost = value;
				}
			}

			public double event_new_user_pay_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserPayCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserPayCost = value;
				}
			}

			public double event_new_user_pay_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserPayRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserPayRatio = value;
				}
			}

			public long event_button_click
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventButtonClick;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventButtonClick = value;
				}
			}

			public double event_button_click_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventButtonClickCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventButtonClickCost = value;
				}
			}

			public double event_button_click_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventButtonClickRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventButtonClickRatio = value;
				}
			}

			public double play_5s_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _play5sRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_play5sRatio = value;
				}
			}

			public double play_end_ratio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _playEndRatio;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_playEndRatio = value;
				}
			}

			public double event_order_paid_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventOrderPaidRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventOrderPaidRoi = value;
				}
			}

			/// <summary>
			/// The new-user jinjian and credit-grant families end in _roi here too, matching
			/// campaignReportInfo's names. Keep that suffix when mapping between the two row types
			/// by member name.
			/// </summary>
			public long event_new_user_jinjian_app
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianApp;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianApp = value;
				}
			}

			public double event_new_user_jinjian_app_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianAppCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianAppCost = value;
				}
			}

			public double event_new_user_jinjian_app_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianAppRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianAppRoi = value;
				}
			}

			public long event_new_user_credit_grant_app
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantApp;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantApp = value;
				}
			}

			public double event_new_user_credit_grant_app_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantAppCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantAppCost = value;
				}
			}

			public double event_new_user_credit_grant_app_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantAppRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantAppRoi = value;
				}
			}

			public long event_new_user_jinjian_page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianPage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianPage = value;
				}
			}

			public double event_new_user_jinjian_page_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianPageCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianPageCost = value;
				}
			}

			public double event_new_user_jinjian_page_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserJinjianPageRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserJinjianPageRoi = value;
				}
			}

			public long event_new_user_credit_grant_page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantPage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantPage = value;
				}
			}

			public double event_new_user_credit_grant_page_cost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantPageCost;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantPageCost = value;
				}
			}

			/// <summary>
			/// The last metric in the chain of row types. Any further field added to this class
			/// appears only in material rows.
			/// </summary>
			public double event_new_user_credit_grant_page_roi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _eventNewUserCreditGrantPageRoi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					_eventNewUserCreditGrantPageRoi = value;
				}
			}
		}
	}
}
