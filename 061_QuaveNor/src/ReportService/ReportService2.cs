using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor.Ellanix;

namespace ReportService
{
    internal class ReportService2 : ServiceBase
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this wrapper into its caller. The method then
        /// keeps its own stack frame in traces and profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<QuaveNor.Report.BuildReportResponse> BuildReport(QuaveNor.Report.BuildReportRequest request)
        {
            // The endpoint name comes from a resource lookup by numeric key. The third argument is
            // the wait limit in milliseconds: 30000 ms is 30 seconds. Each method here passes its
            // own literal, so changing the limit means editing all three calls.
            return base.TrackReportRequest<QuaveNor.Report.BuildReportResponse>(Resources.StringLookup.Get(10010), request, 30000);
        }

        /// <summary>
        /// Declared return and request types are the Report types from the referenced SDK
        /// namespace, not the nested classes of the same names below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<QuaveNor.Report.GenerateReportResponse> GenerateReport(QuaveNor.Report.GenerateReportRequest request)
        {
            // Takes the reportId returned by BuildReport and resolves the report file's location.
            // The response's reportFilePath carries that location.
            return base.TrackReportRequest<QuaveNor.Report.GenerateReportResponse>(Resources.StringLookup.Get(10082), request, 30000);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<QuaveNor.Report.RealTimeReportResponse>> GetRealTimeReports(QuaveNor.Report.RealTimeReportRequest request)
        {
            // Same wait limit as the other calls. The result is a list, so a request can return
            // zero or more rows.
            return base.TrackReportRequest<List<QuaveNor.Report.RealTimeReportResponse>>(Resources.StringLookup.Get(10160), request, 30000);
        }

        /// <summary>
        /// Identity, device and version fields shared by every request type below. Property names
        /// are the serialized member names under default Newtonsoft.Json settings. The mixed casing
        /// (umainid, version, sdkversion) must stay as written, or the keys sent change.
        /// </summary>
        [Serializable]
        public class RequestParent
        {
            public string RequestId
            {
                get
                {
                    return this._requestId;
                }
                set
                {
                    this._requestId = value;
                }
            }

            public long umainid
            {
                get
                {
                    return this._umainId;
                }
                set
                {
                    this._umainId = value;
                }
            }

            public long UserId
            {
                get
                {
                    return this._userId;
                }
                set
                {
                    this._userId = value;
                }
            }

            public string ClientId
            {
                get
                {
                    return this._clientId;
                }
                set
                {
                    this._clientId = value;
                }
            }

            public string OsId
            {
                get
                {
                    return this._osId;
                }
                set
                {
                    this._osId = value;
                }
            }

            public string version
            {
                get
                {
                    return this._version;
                }
                set
                {
                    this._version = value;
                }
            }

            public string sdkversion
            {
                get
                {
                    return this._sdkVersion;
                }
                set
                {
                    this._sdkVersion = value;
                }
            }

            /// <summary>
            /// The backing field names are what [Serializable] binary formatting records. Renaming
            /// them breaks reading previously serialized instances.
            /// </summary>
            private string _requestId;

            /// <summary>
            /// Long-valued ids default to 0 when unset, so an unset id is still sent as 0 rather
            /// than omitted.
            /// </summary>
            private long _umainId;

            private long _userId;

            private string _clientId;

            private string _osId;

            private string _version;

            private string _sdkVersion;
        }

        /// <summary>
        /// Date range and type selectors for a report build. bdate and edate are plain strings;
        /// nothing here checks their format or that bdate is not after edate.
        /// </summary>
        [Serializable]
        public class BuildReportRequest : ReportService2.RequestParent
        {
            public long accountId
            {
                get
                {
                    return this._accountId;
                }
                set
                {
                    this._accountId = value;
                }
            }

            public int Platform
            {
                get
                {
                    return this._platform;
                }
                set
                {
                    this._platform = value;
                }
            }

            public string bdate
            {
                get
                {
                    return this._bdate;
                }
                set
                {
                    this._bdate = value;
                }
            }

            public string edate
            {
                get
                {
                    return this._edate;
                }
                set
                {
                    this._edate = value;
                }
            }

            /// <summary>
            /// The int selectors default to 0 when not assigned, so 0 is always sent for an unset
            /// selector.
            /// </summary>
            public int dtype
            {
                get
                {
                    return this._dtype;
                }
                set
                {
                    this._dtype = value;
                }
            }

            public int rtype
            {
                get
                {
                    return this._rtype;
                }
                set
                {
                    this._rtype = value;
                }
            }

            public int ltype
            {
                get
                {
                    return this._ltype;
                }
                set
                {
                    this._ltype = value;
                }
            }

            private long _accountId;

            private int _platform;

            private string _bdate;

            private string _edate;

            private int _dtype;

            private int _rtype;

            private int _ltype;
        }

        /// <summary>
        /// reportId from this response is the input that GenerateReportRequest expects. stime is a
        /// long with no unit stated here.
        /// </summary>
        [Serializable]
        public class BuildReportResponse
        {
            public string reportId
            {
                get
                {
                    return this._reportId;
                }
                set
                {
                    this._reportId = value;
                }
            }

            public int status
            {
                get
                {
                    return this._status;
                }
                set
                {
                    this._status = value;
                }
            }

            public long stime
            {
                get
                {
                    return this._stime;
                }
                set
                {
                    this._stime = value;
                }
            }

            private string _reportId;

            private int _status;

            private long _stime;
        }

        /// <summary>
        /// Carries only the reportId plus the inherited identity fields.
        /// </summary>
        [Serializable]
        public class GenerateReportRequest : ReportService2.RequestParent
        {
            public string reportId
            {
                get
                {
                    return this._reportId;
                }
                set
                {
                    this._reportId = value;
                }
            }

            private string _reportId;
        }

        /// <summary>
        /// status is an int whose values are defined by the server. reportFilePath may be null if
        /// the server does not supply it; nothing here guards that.
        /// </summary>
        [Serializable]
        public class GenerateReportResponse
        {
            public string reportId
            {
                get
                {
                    return this._reportId;
                }
                set
                {
                    this._reportId = value;
                }
            }

            public int status
            {
                get
                {
                    return this._status;
                }
                set
                {
                    this._status = value;
                }
            }

            public string reportFilePath
            {
                get
                {
                    return this._reportFilePath;
                }
                set
                {
                    this._reportFilePath = value;
                }
            }

            private string _reportId;

            private int _status;

            private string _reportFilePath;
        }
    }
}
