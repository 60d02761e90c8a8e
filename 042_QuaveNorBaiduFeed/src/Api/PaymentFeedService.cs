/*
 * Sends two payment queries to a remote service and returns their typed results. Each public
 * method wraps the caller's AuthHeader in a PostData, sets the request object as its body, and
 * posts postData.Data() through Http.HttpPost to the URL that GetUrl builds from the operation's
 * name. The nested classes are the request shapes a caller fills in and the record shapes the
 * results are typed with. Neither method reads or writes a field, so the two can be called in any
 * order.
 */
namespace QuaveNor.Baidu.Feed.Api
{
	public class PaymentFeedService : serviceBaisc
	{
		/// <summary>
		/// Filter for getPaymentRecord, marked Serializable for runtime serialization; id, pageSize
		/// and status are plain value types, so any the caller leaves unset stay 0 rather than
		/// being absent.
		/// </summary>
		[global::System.Serializable]
		public class getPaymentRecordRequest
		{
			private long _id;
			private int _pageSize;
			private int _status;
			/// <summary>
			/// Start and end times are plain strings passed on unparsed; no format, and no order
			/// between start and end, is checked here.
			/// </summary>
			private string _startTime;
			private string _endTime;

			public long id
			{ 
				get
				{
					return _id;
				} 
				set
				{
					_id = value;
				} 
			}

			public int pageSize
			{ 
				get
				{
					return _pageSize;
				} 
				set
				{
					_pageSize = value;
				} 
			}

			public int status
			{ 
				get
				{
					return _status;
				} 
				set
				{
					_status = value;
				} 
			}

			public string startTime
			{ 
				get
				{
					return _startTime;
				} 
				set
				{
					_startTime = value;
				} 
			}

			public string endTime
			{ 
				get
				{
					return _endTime;
				} 
				set
				{
					_endTime = value;
				} 
			}
		}

		/// <summary>
		/// Element type of the Result getPaymentRecord returns; it only stores values, with the
		/// amounts cash and bonus as double and the times as strings.
		/// </summary>
		[global::System.Serializable]
		public class PaymentRecordType
		{
			private long _id;
			private long _uid;
			private string _payTime;
			private string _actTime;
			private double _cash;
			private double _bonus;
			private int _actflag;
			private long _orderRow;
			private string _productName;
			private string _accountName;
			private string _payMethodName;
			private string _billStatus;
			private string _cacheTypeName;

			public long id
			{ 
				get
				{
					return _id;
				} 
				set
				{
					_id = value;
				} 
			}

			public long uid
			{ 
				get
				{
					return _uid;
				} 
				set
				{
					_uid = value;
				} 
			}

			public string payTime
			{ 
				get
				{
					return _payTime;
				} 
				set
				{
					_payTime = value;
				} 
			}

			public string actTime
			{ 
				get
				{
					return _actTime;
				} 
				set
				{
					_actTime = value;
				} 
			}

			public double cash
			{ 
				get
				{
					return _cash;
				} 
				set
				{
					_cash = value;
				} 
			}

			public double bonus
			{ 
				get
				{
					return _bonus;
				} 
				set
				{
					_bonus = value;
				} 
			}

			public int actflag
			{ 
				get
				{
					return _actflag;
				} 
				set
				{
					_actflag = value;
				} 
			}

			public long orderRow
			{ 
				get
				{
					return _orderRow;
				} 
				set
				{
					_orderRow = value;
				} 
			}

			public string productName
			{ 
				get
				{
					return _productName;
				} 
				set
				{
					_productName = value;
				} 
			}

			public string accountName
			{ 
				get
				{
					return _accountName;
				} 
				set
				{
					_accountName = value;
				} 
			}

			public string payMethodName
			{ 
				get
				{
					return _payMethodName;
				} 
				set
				{
					_payMethodName = value;
				} 
			}

			public string billStatus
			{ 
				get
				{
					return _billStatus;
				} 
				set
				{
					_billStatus = value;
				} 
			}

			public string cacheTypeName
			{ 
				get
				{
					return _cacheTypeName;
				} 
				set
				{
					_cacheTypeName = value;
				} 
			}
		}

		/// <summary>
		/// Filter for getPaymentHistory: it adds fundType to the same id, pageSize and time-range
		/// fields as getPaymentRecordRequest but has no status, and unset numbers again default to
		/// 0.
		/// </summary>
		[global::System.Serializable]
		public class getPaymentHistoryRequest
		{
			private int _fundType;
			private long _id;
			private int _pageSize;
			private string _startTime;
			private string _endTime;

			public int fundType
			{ 
				get
				{
					return _fundType;
				} 
				set
				{
					_fundType = value;
				} 
			}

			public long id
			{ 
				get
				{
					return _id;
				} 
				set
				{
					_id = value;
				} 
			}

			public int pageSize
			{ 
				get
				{
					return _pageSize;
				} 
				set
				{
					_pageSize = value;
				} 
			}

			public string startTime
			{ 
				get
				{
					return _startTime;
				} 
				set
				{
					_startTime = value;
				} 
			}

			public string endTime
			{ 
				get
				{
					return _endTime;
				} 
				set
				{
					_endTime = value;
				} 
			}
		}

		/// <summary>
		/// Element type of the Result getPaymentHistory returns, holding user, account, amount as
		/// the double fund, purpose, pay method, time and order id.
		/// </summary>
		[global::System.Serializable]
		public class PaymentHistoryType
		{
			private long _id;
			private long _userId;
			private string _userName;
			private long _mainAccountId;
			private string _mainAccountName;
			private double _fund;
			private string _accountName;
			private string _fundPurpose;
			private string _payMethodName;
			private string _payTime;
			private long _orderId;

			public long id
			{ 
				get
				{
					return _id;
				} 
				set
				{
					_id = value;
				} 
			}

			public long userId
			{ 
				get
				{
					return _userId;
				} 
				set
				{
					_userId = value;
				} 
			}

			public string userName
			{ 
				get
				{
					return _userName;
				} 
				set
				{
					_userName = value;
				} 
			}

			public long mainAccountId
			{ 
				get
				{
					return _mainAccountId;
				} 
				set
				{
					_mainAccountId = value;
				} 
			}

			public string mainAccountName
			{ 
				get
				{
					return _mainAccountName;
				} 
				set
				{
					_mainAccountName = value;
				} 
			}

			public double fund
			{ 
				get
				{
					return _fund;
				} 
				set
				{
					_fund = value;
				} 
			}

			public string accountName
			{ 
				get
				{
					return _accountName;
				} 
				set
				{
					_accountName = value;
				} 
			}

			public string fundPurpose
			{ 
				get
				{
					return _fundPurpose;
				} 
				set
				{
					_fundPurpose = value;
				} 
			}

			public string payMethodName
			{ 
				get
				{
					return _payMethodName;
				} 
				set
				{
					_payMethodName = value;
				} 
			}

			public string payTime
			{ 
				get
				{
					return _payTime;
				} 
				set
				{
					_payTime = value;
				} 
			}

			public long orderId
			{ 
				get
				{
					return _orderId;
				} 
				set
				{
					_orderId = value;
				} 
			}
		}

		/// <summary>
		/// Posts dataReq under the header and returns the answer typed as PaymentRecordType;
		/// neither header nor dataReq is checked, so a null goes on to PostData or the body as
		/// given.
		/// </summary>
		public Result<PaymentRecordType> getPaymentRecord(AuthHeader header, getPaymentRecordRequest dataReq)
		{
            PostData<getPaymentRecordRequest> postData = new PostData<getPaymentRecordRequest>(header);
			// The body is assigned before Data() is called on the same object, so the request is
			// in place when the post payload is produced.
			postData.body = dataReq;
			// The name given to GetUrl is the only argument that differs from getPaymentHistory's
			// call, so it alone picks the endpoint.
			return Http.HttpPost<PaymentRecordType>(GetUrl("getPaymentRecord", "", ""), postData.Data(), 3);
		}

		/// <summary>
		/// Same steps as getPaymentRecord with the history request and PaymentHistoryType, so a
		/// change to how posts are built must be made in both methods.
		/// </summary>
		public Result<PaymentHistoryType> getPaymentHistory(AuthHeader header, getPaymentHistoryRequest dataReq)
		{
            PostData<getPaymentHistoryRequest> postData = new PostData<getPaymentHistoryRequest>(header);
			postData.body = dataReq;
			return Http.HttpPost<PaymentHistoryType>(GetUrl("getPaymentHistory", "", ""), postData.Data(), 3);
		}
	}
}
