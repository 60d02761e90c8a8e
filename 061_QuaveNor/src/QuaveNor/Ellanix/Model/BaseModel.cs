/*
 * Serializable data holders for platform account tokens, report date ranges and the locally stored
 * login, plus a conversion from an account-list response. MAccountTokenItem treats two items as
 * equal when they have the same platform id and account id, whatever their names, tokens or
 * status, so duplicates of one account collapse in sets and dictionaries. MReportConfig builds a
 * display string for its date range, logging any failure and returning an empty string instead.
 */
using System;
using Secure.Logging;

namespace QuaveNor.Ellanix.Model
{
    using LogHost = Secure.Logging.LogHost; // the namespace LogHost (046) would hide the class here
    [Serializable]
    public class MAccountTokenItem
    {
        /// <summary>
        /// Holds the response's Plat value cast to int by the implicit conversion below.
        /// </summary>
        public int PlatId { get; set; }
        //平台账户ID
        public long AccId { get; set; }
        //平台账户名称
        public string AccName { get; set; }

        /// <summary>
        /// 媒体对应公司ID，子媒体对应主媒体,优先替换
        /// </summary>
        public long ParId { get; set; }

        /// <summary>
        /// 媒体名称
        /// </summary>
        public string ParName { get; set; }
        //平台用户名称
        public string LoginName { get; set; }
        //平台用户密码
        public string LoginPwd { get; set; }
        //账户授权状态(1:正常;2:失效;3:过期)
        public int Status { get; set; }
        //亿起发授权的app-key
        public string AppKey { get; set; }
        //平台授权token
        public string AToken { get; set; }
        //账号验证，0：无需验证
        public int AR { get; set; }
        //亿起发授权apk下载地址
        public string APK { get; set; }
        /// <summary>
        /// A null response converts to null rather than throwing; AR and APK are never set here, so
        /// converted items keep 0 and null for them.
        /// </summary>
        public static implicit operator MAccountTokenItem(User.ResAccListResponse data)
        {
            if (data == null)
                return null;
            return new MAccountTokenItem
            {
                AccId = data.Aid,
                AccName = data.AName,
                AppKey = data.AppKey,
                AToken = data.AToken,
                LoginName = data.LName,
                LoginPwd = data.LPwd,
                ParId = data.ParId,
                ParName = data.ParName,
                PlatId = (int)data.Plat,
                Status = data.Status,
            };
        }
        /// <summary>
        /// Equality compares only the PlatId_AccId key from ToString; for example PlatId 3 and
        /// AccId 1001 both give "3_1001", so items differing only in token or status are equal, and
        /// null or another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var c = obj as MAccountTokenItem;
            if (c == null)
            {
                return false;
            }
            return this.ToString() == c.ToString();
        }
        /// <summary>
        /// The hash comes from the same key string as Equals, so equal items always share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
        /// <summary>
        /// The underscore keeps pairs distinct, for example PlatId 1 with AccId 23 gives "1_23"
        /// while 12 with 3 gives "12_3".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}_{1}", PlatId , AccId);
        }
    }

    /// <summary>
    /// 素材数据报告参数
    /// </summary>
    [Serializable]
    public class MaterialReportItem
    {
        /// <summary>
        /// Only a start and end date are carried; nothing here checks that EndDate is not before
        /// StartDate.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    /// <summary>
    /// 安心数据速览申请参数
    /// </summary>
    [Serializable]
    public class AnxinReportItem
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
    [Serializable]
    public class MLocalItem
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 用户密码
        /// </summary>
        public string UserPassword { get; set; }
        /// <summary>
        /// 用户主ID
        /// </summary>
        public long UmainId { get; set; }
        /// <summary>
        /// 用户当前ID
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// 是否自动登陆
        /// </summary>
        public bool IsAutoLogin { get; set; }
        /// <summary>
        /// 是否记住密码
        /// </summary>
        public bool IsRemeberPwd { get; set; }
        /// <summary>
        /// 记录登陆时间
        /// </summary>
        public DateTime LoginDate { get; set; }
        /// <summary>
        /// 子账户0，主账户1，测试账户2
        /// </summary>
        public int UserType { get; set; }
        /// <summary>
        /// 子用户目录
        /// </summary>
        public string UnionId { get; set; }
        /// <summary>
        /// 用户是否被删除
        /// </summary>
        public bool IsUserDelete { get; set; }
        /// <summary>
        /// Auto-login and remember-password default to true; object initializers run after this
        /// constructor and can turn them off.
        /// </summary>
        public MLocalItem()
        {
            this.IsAutoLogin = true;
            this.IsRemeberPwd = true;
        }
        /// <summary>
        /// Returns UserName, so the text is null when no name has been set.
        /// </summary>
        public override string ToString()
        {
            return UserName;
        }
    }
    /// <summary>
    /// 用于报表数据传递的对象
    /// </summary>
    [Serializable]
    public class MReportConfig
    {
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime startDate { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime endDate { get; set; }

        /// <summary>
        /// 是否环比
        /// </summary>
        public bool isMomRatio { get; set; }

        /// <summary>
        /// 设备类型 0 :PC/M+A  1:APP   2:M    3:A
        /// </summary>
        public int device { get; set; }

        /// <summary>
        /// 日期范围类型 0:按日 1:按星期 2:按月
        /// </summary>
        public int dateType { get; set; }

        /// <summary>
        /// Nullable, so the compare range can be left unset; GetDataRange ignores it either way.
        /// </summary>
        public DateTime? startCompareDate { get; set; }

        public DateTime? endCompareDate { get; set; }

        /// <summary>
        /// Joins both dates as yyyy-MM-dd around the "至" separator, giving text shaped like
        /// yyyy-MM-dd至yyyy-MM-dd.
        /// </summary>
        public string GetDataRange()
        {
            try
            {
                return startDate.ToString("yyyy-MM-dd") + "至" + endDate.ToString("yyyy-MM-dd");
            }
            catch (Exception ex)
            {
                // On a formatting failure the exception is logged through the aliased LogHost, and
                // the caller gets an empty string instead of an exception.
                LogHost.Logger.Error("GetDataRange : ", ex);
                return "";
            }

        }
    }
}
