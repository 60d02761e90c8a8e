/*
 * Wraps three report queries for the Sogou API in one service. Each public method puts the
 * caller's AuthHeader into a PostData wrapper and attaches the request object as body. It then
 * posts map.Data() through PostWithRetry to the URL that BuildUrl makes from the method name,
 * passing 3. The reply comes back as a Result typed by one of the nested classes below.
 * getCpcPlanSummaryData and getAccountSummaryData share SummaryDataReqType as their request, while
 * getAccountReport takes realTimeReportRequest. The nested classes only hold data, and the date
 * string of SummaryDataReqType is their one computed member.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Sogou.Api
{
    /// <summary>
    /// Every method posts to the URL built from its own method name, as the other services do.
    /// </summary>
    public class RealTimeReportService:serviceBaisc
    {

        /// <summary>
        /// 根据推广账户下的推广计划实时获取昨日消耗数据
        /// </summary>        
        public Result<List<CpcPlanSummaryDataType>> getCpcPlanSummaryData(AuthHeader header, SummaryDataReqType dataReq)
        {
            // There is no null check on header or dataReq, so PostData and PostWithRetry decide
            // what happens with null. The body is set before map.Data() is evaluated in the return
            // below.
            var map = new PostData<SummaryDataReqType>(header);
            map.body=dataReq;
            // The type argument is the shape the reply is read into, here one list of plan rows.
            // The argument 3 is the same in every method of this service.
            return HttpHelpers.SogouRequestClient.PostWithRetry<List<CpcPlanSummaryDataType>>(BuildUrl("getCpcPlanSummaryData"),map.Data(), 3);
        }
        
        
        /// <summary>
        /// 根据推广账户实时获取昨日消耗数据
        /// </summary>        
        public Result<AccountSummaryDataType> getAccountSummaryData(AuthHeader header, SummaryDataReqType dataReq)
        {
            var map = new PostData<SummaryDataReqType>(header);
            map.body=dataReq;
            // Differs from getCpcPlanSummaryData only in the URL name and in reading a single
            // AccountSummaryDataType instead of a list.
            return HttpHelpers.SogouRequestClient.PostWithRetry<AccountSummaryDataType>(BuildUrl("getAccountSummaryData"),map.Data(), 3);
        }
        
        
        /// <summary>
        /// 实时获取账户报告数据
        /// </summary>        
        public Result<realTimeReportResponse> getAccountReport(AuthHeader header, realTimeReportRequest dataReq)
        {
            // Uses realTimeReportRequest, which carries hour and platform, rather than a date. The
            // hour value is not range-checked here.
            var map = new PostData<realTimeReportRequest>(header);
            map.body=dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<realTimeReportResponse>(BuildUrl("getAccountReport"),map.Data(), 3);
        }
        
        
        /// <summary>
        /// Request for both summary calls. Date's getter is private, so outside code can only write
        /// it and reads the day back through date. For any day set in Date, date gives a four-digit
        /// year, two-digit month and two-digit day joined by hyphens, with the time of day dropped.
        /// If Date is never set, DateTime's default makes date return 0001-01-01.
        /// </summary>
        [Serializable  ]
        public class SummaryDataReqType
        {        
            private DateTime _Date;        
            public DateTime Date
            {
                private get {return _Date;}
                set {_Date = value;}
            }        
            public string date
            {
                get {return Date.ToString("yyyy-MM-dd");}
            }        
            /// <summary>
            /// platform is stored as given, with no check of its value.
            /// </summary>
            private int _platform;        
            public int platform
            {
                get {return _platform;}
                set {_platform = value;}
            }
        }        
        /// <summary>
        /// Element of the list that getCpcPlanSummaryData returns. It has all the fields of
        /// AccountSummaryDataType plus cpcPlanId and cpcPlanName.
        /// </summary>
        [Serializable  ]
        public class CpcPlanSummaryDataType
        {        
            private long _accountId;        
            public long accountId
            {
                get {return _accountId;}
                set {_accountId = value;}
            }        
            private string _accountName;        
            public string accountName
            {
                get {return _accountName;}
                set {_accountName = value;}
            }        
            private long _cpcPlanId;        
            public long cpcPlanId
            {
                get {return _cpcPlanId;}
                set {_cpcPlanId = value;}
            }        
            private string _cpcPlanName;        
            public string cpcPlanName
            {
                get {return _cpcPlanName;}
                set {_cpcPlanName = value;}
            }        
            private double _cost;        
            public double cost
            {
                get {return _cost;}
                set {_cost = value;}
            }        
            private double _cpc;        
            public double cpc
            {
                get {return _cpc;}
                set {_cpc = value;}
            }        
            private int _click;        
            public int click
            {
                get {return _click;}
                set {_click = value;}
            }        
            /// <summary>
            /// endDateStr stays a string as received, and nothing here parses it into a DateTime.
            /// </summary>
            private string _endDateStr;        
            public string endDateStr
            {
                get {return _endDateStr;}
                set {_endDateStr = value;}
            }
        }        
        [Serializable  ]
        public class AccountSummaryDataType
        {        
            private long _accountId;        
            public long accountId
            {
                get {return _accountId;}
                set {_accountId = value;}
            }        
            private string _accountName;        
            public string accountName
            {
                get {return _accountName;}
                set {_accountName = value;}
            }        
            private double _cost;        
            public double cost
            {
                get {return _cost;}
                set {_cost = value;}
            }        
            private double _cpc;        
            public double cpc
            {
                get {return _cpc;}
                set {_cpc = value;}
            }        
            private int _click;        
            public int click
            {
                get {return _click;}
                set {_click = value;}
            }        
            private string _endDateStr;        
            public string endDateStr
            {
                get {return _endDateStr;}
                set {_endDateStr = value;}
            }
        }        
        [Serializable  ]
        public class realTimeReportRequest
        {        
            private int _hour;        
            public int hour
            {
                get {return _hour;}
                set {_hour = value;}
            }        
            private int _platform;        
            public int platform
            {
                get {return _platform;}
                set {_platform = value;}
            }
        }        
        /// <summary>
        /// Reply of getAccountReport. It has the accountId, cost, cpc and click fields of
        /// AccountSummaryDataType, without accountName or endDateStr.
        /// </summary>
        [Serializable  ]
        public class realTimeReportResponse
        {        
            private long _accountId;        
            public long accountId
            {
                get {return _accountId;}
                set {_accountId = value;}
            }        
            private double _cost;        
            public double cost
            {
                get {return _cost;}
                set {_cost = value;}
            }        
            private double _cpc;        
            public double cpc
            {
                get {return _cpc;}
                set {_cpc = value;}
            }        
            private int _click;        
            public int click
            {
                get {return _click;}
                set {_click = value;}
            }
        }
    }
}
