/*
 * Sends an OCPC package report query to the Baidu API and returns the typed result. The caller's
 * auth header and request are wrapped together in a PostData. The endpoint URL is built from a
 * method name looked up in Endpoints.MethodNames by numeric key. The serialized body is then
 * posted through HttpPoster with retries, and the nested classes give the request fields and the
 * response shape.
 */
using QuaveNor.Baidu;
using System;
using System.Text;
using Transport;

namespace QuaveNor.Baidu.Api
{
    public class OcpcService : serviceBaisc
    {
        /*OcpcService*/
        public Result<getPackageReportQueryResponse> getOcpcPackageReportData(AuthHeader header, getPackageReportQueryRequest operationRecordRequestType)
        {
            var postData = new PostData<getPackageReportQueryRequest>(
                header,
                operationRecordRequestType
            );
            var url = BuildUrl(Endpoints.MethodNames.GetString(15588), "");
            // The body comes from postData.Data(), and 3 is passed as the retry argument, so a
            // failed post is reported only through the returned Result or whatever PostWithRetry
            // raises.
            return HttpPoster.PostWithRetry<getPackageReportQueryResponse>(url, postData.Data(), 3);
        }
        /*getPackageReportQueryRequest*/
        public class getPackageReportQueryRequest
        {
            public Int64[] targetPackageIds { get; set; }
            public string endDate { get; set; }
            public string startDate { get; set; }
        }

        /*getPackageReportQueryResponse*/
        public class getPackageReportQueryResponse
        {
            public long ocpcPackPlanid { get; set; }
            public string date { get; set; }
            public long ocpcConversions { get; set; }
            public double transPrice { get; set; }
            public long impression { get; set; }
            public long click { get; set; }
            public double cost { get; set; }
        }
    }
}
