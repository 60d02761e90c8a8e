/*
 * Plain data carriers for account operations: editing profile fields, changing a password by
 * product, by old password or by mobile and code, changing the user name, and adding, deleting,
 * listing and reordering favorite records. They also cover a request holding a product list and an
 * account statistics report with its response. Every type is nested in AccountMessages, which
 * derives from ApiClientBase, but the nested types inherit nothing from it and only share its
 * scope. Apart from cpc, each property is a bare get/set over a private field, with no validation,
 * and each accessor is marked NoInlining, so the JIT never inlines it and every access is a real
 * method call. The only computed value is cpc, derived from cost and click.
 */
namespace AccountRequests
{
    using System;
    using System.Collections.Generic;
    using ServiceBase;

    internal partial class AccountMessages : ApiClientBase
    {
        // Edit-Request
        public partial class EditRequest
        {
            /// <summary>
            /// EditRequest's four properties read and write the fields city, county, address and
            /// industry, and hold whatever string is given, null included, with no trimming or
            /// checks.
            /// </summary>
            public string City { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return city; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { city = value; } }
            public string County { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return county; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { county = value; } }
            /// <summary>
            /// Here the property is Address over the field address, while InfoResponse exposes its
            /// address as AddressInfo, so a name-based copy between the two types would not pair
            /// them.
            /// </summary>
            public string Address { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return address; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { address = value; } }
            /// <summary>
            /// Industry is a free string here and in InfoResponse, so no set of allowed values is
            /// enforced at this level.
            /// </summary>
            public string Industry { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return industry; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { industry = value; } }
        }

        // Edit密码-Request
        [Serializable]
        public class EditPwdRequest
        {
            /// <summary>
            /// The product id is a plain int here, whereas the old-password and mobile variants
            /// type it as Prilarix.Common.EProduct; a caller holding an EProduct must cast it to
            /// int, and any int is accepted, including values with no named enum member.
            /// </summary>
            private int sproId;
            /// <summary>
            /// Pwd is stored exactly as set: nothing in this class hashes, trims or checks it, and
            /// it is null until assigned.
            /// </summary>
            private string pwd;
            public int SProId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return sproId; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { sproId = value; } }
            public string Pwd { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return pwd; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { pwd = value; } }
        }

        // 通过旧密码更改密码-Request
        [Serializable]
        public class EditPwdByOldRequest
        {
            /// <summary>
            /// With [Serializable], formatters that go by that attribute, such as the binary
            /// formatter, write the private fields sproId, oldPwd and pwd rather than the
            /// properties, so renaming a field changes the stored form even when the property names
            /// stay. An unset SProId holds the enum's zero value.
            /// </summary>
            private Prilarix.Common.EProduct sproId;
            private string oldPwd;
            private string pwd;
            public Prilarix.Common.EProduct SProId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return sproId; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { sproId = value; } }
            /// <summary>
            /// The property is named Old but reads and writes oldPwd, so property-based serializers
            /// see Old while field-based ones see oldPwd.
            /// </summary>
            public string Old { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return oldPwd; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { oldPwd = value; } }
            public string Pwd { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return pwd; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { pwd = value; } }
        }

        // EditPWDByMobile-Request
        [Serializable]
        public class EditPwdByMobileRequest
        {
            /// <summary>
            /// The request carries four values for a change by mobile number and code: mobile,
            /// product, new password and code. The strings default to null, and because the code is
            /// held as a string, leading zeros in it are kept.
            /// </summary>
            private string mobile;
            private Prilarix.Common.EProduct sproId;
            private string pwd;
            /// <summary>
            /// Code and Mobile are not checked for length or format here, so an empty string passes
            /// through unchanged.
            /// </summary>
            private string code;
            public string Mobile { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mobile; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { mobile = value; } }
            public Prilarix.Common.EProduct SProId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return sproId; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { sproId = value; } }
            public string Pwd { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return pwd; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { pwd = value; } }
            public string Code { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return code; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { code = value; } }
        }

        // UName-Request
        [Serializable]
        public class EditUNameRequest
        {
            /// <summary>
            /// EditUNameRequest has this single field; an unset UName is null rather than an empty
            /// string.
            /// </summary>
            private string uName;
            public string UName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return uName; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { uName = value; } }
        }
        #region 常用刊例

        // 添加常用刊例
        [Serializable]
        public class FavoriteAddRequest
        {
            /// <summary>
            /// Modid and Objid are long, so ids beyond the int range fit. The fields are plain
            /// values, so an unset id is 0.
            /// </summary>
            private long modid;
            private long objid;
            /// <summary>
            /// Sort defaults to 0 when a caller does not set it, so several add requests sent
            /// without a sort value all carry the same order value.
            /// </summary>
            private int sort;


            /// <summary>
            /// 模块Id
            /// </summary>
            public long Modid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return modid; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { modid = value; } }

            /// <summary>
            /// 查看记录Id
            /// </summary>
            public long Objid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return objid; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { objid = value; } }

            /// <summary>
            /// 排序
            /// </summary>
            public int Sort { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return sort; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { sort = value; } }
        }

        // 删除常用刊例
        [Serializable]
        public class FavoriteDelRequest
        {
            /// <summary>
            /// The request carries both a remove-all flag and a single record id, and nothing here
            /// ties them together; with defaults it reads as ALL false and Objid 0.
            /// </summary>
            private bool all;
            /// <summary>
            /// Objid is a long like the Objid in FavoriteAddRequest, so the id returned from an add
            /// or list can be passed back without narrowing.
            /// </summary>
            private long objid;


            /// <summary>
            /// 取消用户的所有常用刊例
            /// </summary>
            public bool ALL { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return all; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { all = value; } }

            /// <summary>
            /// 查看记录Id
            /// </summary>
            public long Objid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return objid; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { objid = value; } }
        }

        // 获取常用刊例列表
        [Serializable]
        public class FavoriteListRequest
        {
            /// <summary>
            /// The list request mirrors the delete shape with a flag and a module id; when only ALL
            /// is set, Modid stays at its default of 0.
            /// </summary>
            private bool all;
            private long modid;


            /// <summary>
            /// 是否获取用户的所有常用刊例
            /// </summary>
            public bool ALL { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return all; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { all = value; } }

            /// <summary>
            /// 模块Id
            /// </summary>
            public long Modid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return modid; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { modid = value; } }
        }


        /// <summary>
        /// 常用刊例记录-response
        /// </summary>
        [Serializable]
        public class FavoriteItemResponse 
        {
            /// <summary>
            /// Each instance describes one favorite. Data is typed object, so readers must cast or
            /// inspect it at run time, and under a field-based formatter its run-time type must
            /// itself be serializable or writing the response throws. CDate is DateTime.MinValue
            /// when the sender leaves it unset.
            /// </summary>
            private long modid;
            private long objid;
            private object data;
            /// <summary>
            /// Sort here is the same int order value that FavoriteAddRequest sends and
            /// FavoriteSortRequest rewrites through its dictionary.
            /// </summary>
            private int sort;
            private DateTime cDate;


            /// <summary>
            /// 模块Id
            /// </summary>
            public long Modid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return modid; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { modid = value; } }

            /// <summary>
            /// 查看记录Id
            /// </summary>
            public long Objid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return objid; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { objid = value; } }


            /// <summary>
            /// 刊例相应数据
            /// </summary>
            public object Data { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return data; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { data = value; } }

            /// <summary>
            /// 排序
            /// </summary>
            public int Sort { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return sort; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { sort = value; } }

            /// <summary>
            /// 加入时间
            /// </summary>
            public DateTime CDate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return cDate; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { cDate = value; } }
        }

        // FavoriteSortRequest
        [Serializable]
        public class FavoriteSortRequest
        {
            /// <summary>
            /// Sorts maps each record id to its new order value, for example 1001 to 1 and 1002 to
            /// 2. As a dictionary it cannot hold the same record id twice, and it stays null until
            /// a caller assigns one, so reading it without a null check can fail.
            /// </summary>
            private long modid;
            /// <summary>
            /// Assigning Sorts stores the caller's dictionary reference, so later changes the
            /// caller makes to that dictionary are visible through this request.
            /// </summary>
            private Dictionary<long, int> sorts;


            /// <summary>
            /// 模块Id
            /// </summary>
            public long Modid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return modid; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { modid = value; } }

            /// <summary>
            /// 查看记录Id,及排序值
            /// </summary>
            public Dictionary<long, int> Sorts { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return sorts; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { sorts = value; } }
        }
        #endregion

        // GetPersRequest
        [Serializable]
        public class GetPersRequest
        {
            /// <summary>
            /// GetPersRequest holds an array of product values; it is null until set, and this
            /// class does not turn null into an empty array or the reverse.
            /// </summary>
            private Prilarix.Common.EProduct[] proids;
            /// <summary>
            /// The property hands out the stored array itself, so a caller can change its elements
            /// in place through Proids.
            /// </summary>
            public Prilarix.Common.EProduct[] Proids { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return proids; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { proids = value; } }
        }
        #region 账户统计

        // 账户统计-request
        [Serializable]
        public class HistoryReportRequest
        {
            /// <summary>
            /// The report kind is exposed through a lowercase property named type over the field
            /// reportType; an unset request carries the zero value of ReportType.
            /// </summary>
            private ReportType reportType;
            /// <summary>
            /// 报表类型
            /// </summary>
            public ReportType type { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return reportType; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { reportType = value; } }
        }
        // 账户统计-response
        [Serializable]
        public class ResHistoryReportResponse
        {
            /// <summary>
            /// The totals use decimal, so counts and money share one base-10 type, and the
            /// properties impression, click and cost read and write these fields with the suffixed
            /// names.
            /// </summary>
            private decimal impression2;
            private decimal click2;
            /// <summary>
            /// cost2 feeds cpc, which has no field or setter and is recomputed on each read as cost
            /// divided by click, so a field-based formatter stores no cpc value. Example: cost 50
            /// and click 20 give 2.5, while click 0 gives 0 instead of throwing
            /// DivideByZeroException. Decimal division rounds the quotient to decimal precision, so
            /// cost 10 and click 3 give a long run of 3s after the point rather than an exact
            /// third.
            /// </summary>
            private decimal cost2;


            /// <summary>
            /// 展现量
            /// </summary>
            public decimal impression { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return impression2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { impression2 = value; } }

            /// <summary>
            /// 点击量
            /// </summary>
            public decimal click { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return click2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { click2 = value; } }

            /// <summary>
            /// 总价格
            /// </summary>
            public decimal cost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return cost2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { cost2 = value; } }

            /// <summary>
            /// 平均点击价格
            /// </summary>
            public decimal cpc { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return click != decimal.Zero ? cost / click : decimal.Zero; } }
        }
        #endregion


        /// <summary>
        /// InfoResponse
        /// </summary>
        [Serializable]
        public partial class InfoResponse
        {
            /// <summary>
            /// InfoResponse holds the account profile: an id, the user name, company, web site,
            /// region fields, contact fields and a date. Its string fields default to null and its
            /// DateTime fields to DateTime.MinValue when the sender leaves them unset.
            /// </summary>
            private long uMainId;
            private string userName;
            private string company;
            private string webSite;
            private string province;
            private string city;
            private string county;
            private string addressInfo;
            private string industry;
            private string mobile;
            private string email;
            private string qq;
            private DateTime uDate;
            private DateTime auxDateOne;
            private DateTime auxDateTwo;


            /// <summary>
            /// UMainId is a long, matching the width used for the record ids elsewhere in these
            /// messages.
            /// </summary>
            public long UMainId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return uMainId; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { uMainId = value; } }
            public string UserName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return userName; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { userName = value; } }
            public string Company { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return company; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { company = value; } }
            public string WebSite { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return webSite; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { webSite = value; } }
            /// <summary>
            /// Province, City and County are three separate strings, and nothing here checks that
            /// together they describe one place.
            /// </summary>
            public string Province { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return province; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { province = value; } }
            public string City { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return city; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { city = value; } }
            public string County { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return county; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { county = value; } }
            public string AddressInfo { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return addressInfo; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { addressInfo = value; } }
            public string Industry { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return industry; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { industry = value; } }
            /// <summary>
            /// Mobile, Email and QQ are plain strings with no format checks, so any text, empty
            /// included, passes through as sent.
            /// </summary>
            public string Mobile { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mobile; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { mobile = value; } }
            public string Email { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return email; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { email = value; } }
            public string QQ { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return qq; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { qq = value; } }
            /// <summary>
            /// UDate is the only DateTime exposed by a property; when it is left unset it reads as
            /// DateTime.MinValue, which callers have to tell apart from a real date.
            /// </summary>
            public DateTime UDate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return uDate; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { uDate = value; } }
        }
    }
}
