/*
 * YunFile exposes a single static call, GetTaskInst, which wraps its two string arguments in a
 * FileTaskInstRequest and hands them to one shared FileService, returning that service's
 * Result<TaskInstanceResponse> unchanged. Everything else is nested enums and data classes
 * describing cloud file records, upload credentials, task batch settings and reports, and they
 * carry no behaviour beyond property storage. The two exceptions are FileSoftDataItem.cdd, which
 * parses a date string on every read, and YunFileDownUrlResponse, which hides its fields behind
 * internal get and set methods. Several request types start their platform and file type fields at
 * -1 rather than at the enum's zero value.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    // Common names Prilarix.Common here, as in the part's own build (QuaveNor.Common holds no EPlatform or EProduct).
    using Common = global::Prilarix.Common;

    /// <summary>
    /// The class is not declared static, yet its members are all static or nested types, and
    /// GetTaskInst is its only method outside the nested classes.
    /// </summary>
    public class YunFile
    {
        /// <summary>
        /// One FileService is created when YunFile's static state is initialised, and every
        /// GetTaskInst call goes through that same instance, so any state it keeps is shared by all
        /// callers.
        /// </summary>
        private static QuaveNor.Ellanix.FileService client = new FileService();

        /// <summary>
        /// 获取任务批次的设置结果
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<TaskInstanceResponse> GetTaskInst(string tfn, string tvs)
        {
            // A new request is built on each call and tfn and tvs are copied as given, with no
            // null or empty check here, so whatever the caller passes reaches getTaskInst
            // unchanged.
            return client.getTaskInst(new FileTaskInstRequest
            {
                tfn = tfn,
                tvs = tvs
            });
        }
        #region enum define
        /// <summary>
        /// The values fall into two bands: 0 and 1 for files that must be uploaded, and 100 to 105
        /// for account folders, rules, keyword prices, tabs and editor data, with -1 meaning unset.
        /// </summary>
        public enum EFileYunType
        {
            /// <summary>
            /// None is the initial value of ft in FileSoftDataSetRequest and FileSoftDataQuery, so
            /// a request that never assigns ft carries -1.
            /// </summary>
            None = -1,

            UserLocalFile = 0,//用户本地文件，需要上传
            UserSuggesstFile = 1,//建议用户上传的文件，需要上传

            Bid_Folder = 100,//账户文件夹
            Bid_Rules = 101,//方案规则
            Bid_KeywordPrice = 102,//关键词出价列表
            Bid_Tabs = 103,//标签

            Editor_DataBase = 104,
            Editor_Setting = 105,//编辑器配置
        }
        /// <summary>
        /// SearchClick, numbered 1, is the only member, so a TaskInstType left at its default of 0
        /// matches no named member.
        /// </summary>
        public enum TaskInstType
        {
            SearchClick = 1,
        }
        #endregion
        #region model define
        
        #region 任务批次模型
        /// <summary>
        /// proid starts at 0 while pf and ft start at -1, so an untouched pf holds -1 rather than
        /// the platform enum's zero value.
        /// </summary>
        public class FileSoftDataSetRequest
        {
            public Prilarix.Common.EProduct proid { get; set; } = 0;
            /// <summary>
            /// Common resolves to Prilarix.Common through the alias above, so this cast produces
            /// the same EPlatform type the property declares; the cast is needed because -1 is
            /// written as a plain integer.
            /// </summary>
            public Prilarix.Common.EPlatform pf { get; set; } = (Common.EPlatform)(-1);
            public long accid { get; set; }
            public string tid { get; set; }
            public string fid { get; set; }
            public EFileYunType ft { get; set; } = EFileYunType.None;
            public string dc { get; set; }
        }
        /// <summary>
        /// It adds fn through md5, the same seven fields that FileReportApiReq and
        /// FileTaskInstAPISetRequest carry, on top of the base record fields.
        /// </summary>
        public class FileSoftDataAPISetRequest : FileSoftDataSetRequest
        {

            public string fn { get; set; }
            public string fext { get; set; }
            public long fl { get; set; }
            public DateTime fcd { get; set; }

            public string bn { get; set; }
            public string bk { get; set; }
            public string md5 { get; set; }
        }
        /// <summary>
        /// The filter keys mirror those of FileSoftDataSetRequest; sd and ed are nullable so each
        /// can stay null on its own, pf and ft start at -1, and proid starts at the enum's zero
        /// value.
        /// </summary>
        public class FileSoftDataQuery : iSearch
        {
            public long accid { get; set; }
            public Prilarix.Common.EProduct proid { get; set; }
            public string fid { get; set; }
            public string tid { get; set; }
            public Prilarix.Common.EPlatform pf { get; set; } = (Prilarix.Common.EPlatform)(-1);
            public YunFile.EFileYunType ft { get; set; } = EFileYunType.None;
            public string dc { get; set; }
            public DateTime? sd { get; set; }
            public DateTime? ed { get; set; }
        }
        /// <summary>
        /// Unlike the request types, proid and pf are plain ints here rather than enums, and the cd
        /// and ed dates are held as strings.
        /// </summary>
        public class FileSoftDataItem
        {
            public long uid { get; set; }
            public int proid { get; set; }
            public int pf { get; set; }
            public long accid { get; set; }
            public YunFile.EFileYunType ft { get; set; }
            public string tid { get; set; }
            public string fid { get; set; }
            public string dc { get; set; }
            public string fn { get; set; }
            public string cd { get; set; }
            public string ed { get; set; }
            public long fl { get; set; }

            /// <summary>
            /// cd is parsed again on every read, and the TryParse result is discarded, so a null,
            /// empty or unparseable cd gives DateTime.MinValue instead of throwing; parsing follows
            /// the current culture, so the same string can produce different dates under different
            /// regional settings.
            /// </summary>
            public DateTime cdd
            {
                get
                {
                    DateTime date;
                    DateTime.TryParse(cd, out date);
                    return date;
                }
            }
        }
        /// <summary>
        /// Each of the four lists is a separate filter dimension, and all of them are null until
        /// assigned.
        /// </summary>
        public class FileSoftDataLengthRequest
        {
            public List<YunFile.EFileYunType> fts { get; set; }
            public List<Prilarix.Common.EProduct> proids { get; set; }
            public List<Prilarix.Common.EPlatform> pfs { get; set; }
            public List<long> accids { get; set; }
        }
        public class FileSoftDataLengthResponse
        {
            public long lg { get; set; }
        }
        /// <summary>
        /// Only fid and the new dc value are carried, so the record to change is chosen by fid
        /// alone.
        /// </summary>
        public class FileSoftDataDescriptEditRequest
        {
            public string fid { get; set; }
            public string dc { get; set; }
        }
        #endregion//任务批次
      
        #region 云文件

        /// <summary>
        /// Both fields are private and reached only through internal methods, so code outside this
        /// assembly can neither read nor set the URL and expiry.
        /// </summary>
        public class YunFileDownUrlResponse
        {
            string _downUrl;
            /// <summary>
            /// _exp is nullable, so a URL can be held without an expiry; it stays null, and
            /// _downUrl likewise, until the matching setter is called, because the constructor
            /// assigns neither.
            /// </summary>
            DateTime? _exp;

            internal string GetDownloadUrl()
            {
                return _downUrl;
            }
            internal void SetDownloadUrl(string value)
            {
                _downUrl = value;
            }
            internal DateTime? GetUrlExpiry()
            {
                return _exp;
            }
            internal void SetUrlExpiry(DateTime? value)
            {
                _exp = value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public YunFileDownUrlResponse()
            {
            }
        }
        public class FileSoftDataDelRequest
        {
            public List<string> fids { get; set; }
        }
        /// <summary>
        /// Each short public property reads and writes one longer-named private field directly. The
        /// strings start as empty strings, not null, so reading one before assignment gives "".
        /// </summary>
        [Serializable]
        public class YunFileTokenResponse
        {
            private string accessKeyId = string.Empty;
            private string secretAccessKey = string.Empty;
            private string sessionToken = string.Empty;
            private string bucketName = string.Empty;
            private string bucketkey = string.Empty;
            /// <summary>
            /// DateTime.Now is local time taken at construction, so until epd is assigned a fresh
            /// instance reports an expiry equal to the moment it was created.
            /// </summary>
            private DateTime ExpirationDate = DateTime.Now;

            public string akId { get { return accessKeyId; } set { accessKeyId = value; } }
            public string sak { get { return secretAccessKey; } set { secretAccessKey = value; } }
            public string st { get { return sessionToken; } set { sessionToken = value; } }
            public string bn { get { return bucketName; } set { bucketName = value; } }
            public string bk { get { return bucketkey; } set { bucketkey = value; } }
            public DateTime epd { get { return ExpirationDate; } set { ExpirationDate = value; } }
        }
        /// <summary>
        /// Proid, Type and Length are all long here, unlike the enum-typed product fields used by
        /// the request classes above.
        /// </summary>
        [Serializable]
        public class GetAccess
        {
            public long Proid { get; set; }
            public long Type { get; set; }
            public long Length { get; set; }
        }
        [Serializable]
        public class ResAccess
        {
            public string Endpoint { get; set; }
            public string AccessKeySecret { get; set; }
            public string AccessKeyId { get; set; }
            public DateTime Expiration { get; set; }
            public string SecurityToken { get; set; }
            public string BucketName { get; set; }
            public string Key { get; set; }
            public string FileId { get; set; }
            public long Size { get; set; }
        }
        [Serializable]
        public class UploadFileRequest
        {
            public long Proid { get; set; }
            public long Type { get; set; }
            public string FileName { get; set; }
            public string FileDes { get; set; }
            public string FilePath { get; set; }
        }
        /// <summary>
        /// Compared with UploadFileRequest, this has no FilePath but adds FileId, FileExt,
        /// FileLength, ETag, Bucket and BKey, and it spells the product field ProId rather than
        /// Proid.
        /// </summary>
        [Serializable]
        public class iUploadFile
        {
            public long ProId { get; set; }
            public long Type { get; set; }
            public string FileId { get; set; }
            public string FileName { get; set; }
            public string FileExt { get; set; }
            public long FileLength { get; set; }
            public string FileDescribe { get; set; }
            public string ETag { get; set; }
            public string Bucket { get; set; }
            public string BKey { get; set; }
        }
        #endregion
        #region 任务批次的设置
        /// <summary>
        /// 获取任务批次的设置结果
        /// </summary>
        public class TaskInstanceResponse
        {
            public DateTime up { get; set; }
            public string ed { get; set; }
            public string vs { get; set; }
            public int tp { get; set; }//批次类型
            /// <summary>
            /// 主通道
            /// </summary>
            public List<int> cl { get; set; }
            /// <summary>
            /// 子通道
            /// </summary>
            public List<int> el { get; set; }
        }
        /// <summary>
        /// 更新[任务批次的设置]的输入参数
        /// </summary>
        public class FileTaskInstAPISetRequest
        {
            /// <summary>
            /// The first seven fields repeat those of FileSoftDataAPISetRequest, and ttp through
            /// desc repeat FileTaskInstSetRequest, which additionally carries ed.
            /// </summary>
            public string fn { get; set; }
            public string fext { get; set; }
            public long fl { get; set; }
            public DateTime fcd { get; set; }
            public string bn { get; set; }
            public string bk { get; set; }
            public string md5 { get; set; }
            public YunFile.TaskInstType ttp { get; set; }
            public string tfn { get; set; }
            public string tvs { get; set; }
            /// <summary>
            /// cl and el are lists of EProduct here, while TaskInstanceResponse returns cl and el
            /// as List&lt;int&gt;, so values read back must be cast before comparing them with what
            /// was sent.
            /// </summary>
            public List<Prilarix.Common.EProduct> cl { get; set; }
            public List<Prilarix.Common.EProduct> el { get; set; }
            public string desc { get; set; }
        }
        /// <summary>
        /// 获取[任务批次的设置结果]的输入参数
        /// </summary>
        public class FileTaskInstRequest
        {
            /// <summary>
            /// tfn and tvs are the only inputs, and GetTaskInst fills both straight from its
            /// arguments.
            /// </summary>
            public string tfn { get; set; }
            public string tvs { get; set; }
        }
        /// <summary>
        /// 更新[任务批次的设置]的输入参数
        /// </summary>
        public class FileTaskInstSetRequest
        {
            public YunFile.TaskInstType ttp { get; set; }
            public string tfn { get; set; }
            public string tvs { get; set; }
            public List<Prilarix.Common.EProduct> cl { get; set; }
            public List<Prilarix.Common.EProduct> el { get; set; }
            public string desc { get; set; }
            /// <summary>
            /// ed is a string here, matching TaskInstanceResponse.ed, while TaskInstanceResponse.up
            /// is a DateTime.
            /// </summary>
            public string ed { get; set; }
        }
        #endregion
        #region 云详情
        /// <summary>
        /// 获取报告凭证的输入参数
        /// </summary>
        [Serializable]
        public class FileReportTokenRequest
        {
            /// <summary>
            /// When it is not assigned, ReportType holds client_report, the zero member of
            /// EFRptType.
            /// </summary>
            public EFRptType ReportType { get; set; }
        }
       
        public enum EFRptType
        {
            client_report = 0,
            dianjing_client_report = 1,
            baidu_client_report = 2,//baidu
            sogou_client_report = 3,//sogou
            velsalix_client_report = 4,//velsalix
        }
        /// <summary>
        /// 上传报告api
        /// </summary>
        public class FileReportApiReq
        {
            ///<summary>文件名称</summary>
            public string fn { get; set; }
            ///<summary>文件格式</summary>
            public string fext { get; set; }
            ///<summary>文件大小</summary>
            public long fl { get; set; }
            ///<summary>创建时间</summary>
            public DateTime fcd { get; set; }
            ///<summary>bucket名字</summary>
            public string bn { get; set; }
            ///<summary>bucketkey</summary>
            public string bk { get; set; }
            ///<summary>文件校验值</summary>
            public string md5 { get; set; }
            /// <summary>平台</summary>
            public Prilarix.Common.EPlatform PF { get; set; }
            /// <summary>账户ID</summary>
            public long AId { get; set; }
            /// <summary>账户名字</summary>
            public string AccN { get; set; }
            /// <summary>报告名字</summary>
            public string RptN { get; set; }
            /// <summary>报告类型</summary>
            public int RptT { get; set; }
            public int RFT { get; set; }
            /// <summary>开始日期</summary>
            public DateTime RSD { get; set; }
            /// <summary>结束日期</summary>
            public DateTime RED { get; set; }
            public int RptP { get; set; }
            /// <summary>备注，报告说明</summary>
            public string Desc { get; set; }
        }
        /// <summary>
        /// 上传报告的输入参数
        /// </summary>
        public class FileReportRequest
        {
            /// <summary>平台</summary>
            public Prilarix.Common.EPlatform PF { get; set; }
            /// <summary>账户ID</summary>
            public long AId { get; set; }
            /// <summary>账户名字</summary>
            public string AccN { get; set; }
            /// <summary>报告名字</summary>
            public string RptN { get; set; }
            /// <summary>报告类型</summary>
            public int RptT { get; set; }
            /// <summary>
            /// FileReportRequest carries the same fields as FileReportApiReq from PF to Desc, but
            /// without its seven file fields fn through md5.
            /// </summary>
            public int RFT { get; set; }
            /// <summary>开始日期</summary>
            public DateTime RSD { get; set; }
            /// <summary>结束日期</summary>
            public DateTime RED { get; set; }
            public int RptP { get; set; }
            /// <summary>备注，报告说明</summary>
            public string Desc { get; set; }
        }
        /// <summary>
        /// 报告获取列表的输入参数
        /// </summary>
        public class FileReportGetListRequest : iSearch
        {
            /// <summary>
            /// ids is a list of long, matching the long FId of FileReportShareItemResponse and the
            /// ids of FileReportDelRequest.
            /// </summary>
            public List<long> ids { get; set; }
            public int es { get; set; }
        }
        /// <summary>
        /// CT, SD and ED come back as strings, unlike the DateTime RSD and RED sent in
        /// FileReportRequest, so any date comparison needs a parse first, as cdd does for
        /// FileSoftDataItem.cd.
        /// </summary>
        public class FileReportShareItemResponse
        {
            /// <summary>ID</summary>
            public long FId { get; set; }
            public string RN { get; set; }
            public int FNT { get; set; }
            /// <summary>文件创建日期</summary>
            public string CT { get; set; }
            /// <summary>平台</summary>
            public Prilarix.Common.EPlatform PF { get; set; }
            /// <summary>开始日期</summary>
            public string SD { get; set; }
            /// <summary>结束日期</summary>
            public string ED { get; set; }
            public string EP { get; set; }
            public int RP { get; set; }
            /// <summary>账户ID</summary>
            public long AID { get; set; }
        }
        public class FileReportDelRequest
        {
            /// <summary>
            /// Records here are picked by a list of long ids, while FileSoftDataDelRequest picks
            /// them by a list of string fids.
            /// </summary>
            public List<long> ids { get; set; }
        }

        
        #endregion
        #endregion
    }
}
