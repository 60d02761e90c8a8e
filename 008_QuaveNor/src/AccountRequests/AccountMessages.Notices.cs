using Prilarix.Common;
using ServiceBase;
using System;

namespace AccountRequests
{
    /// <summary>
    /// 系统模块
    /// </summary>
    internal partial class AccountMessages : ApiClientBase
    {
        /// <summary>
        /// 发送推送微信通知请求对象
        /// </summary>
        [Serializable]
        public class SendNoticeReq
        {
            /// <summary>
            /// 通知接收对象
            /// </summary>
            public INoticeRecipient Recipient { get; set; }

            /// <summary>
            /// 通知内容
            /// </summary>
            public string Content { get; set; }
        }

        /// <summary>
        /// Holds two text values behind get and set methods rather than properties. Unlike the
        /// other types in this file, it has no [Serializable] attribute. Binary serialization of
        /// any object graph that contains an instance would throw SerializationException until the
        /// attribute is added.
        /// </summary>
        public class NoticeContent
        {
            /// <summary>
            /// Private fields reached only through methods are skipped by property-based
            /// serializers such as XmlSerializer or Json.NET by default. An instance passed through
            /// them comes out with neither value, so these values must be copied out by hand before
            /// sending.
            /// </summary>
            private string firstValue;
            private string secondValue;

            /// <summary>
            /// Returns null until SetFirstValue has been called, because a string field starts as
            /// null; callers should not assume an empty string.
            /// </summary>
            public string GetFirstValue()
            {
                return firstValue;
            }

            /// <summary>
            /// Stores the value as given, with no trimming, length check or null check, so null or
            /// an empty string replaces any earlier value.
            /// </summary>
            public void SetFirstValue(string value)
            {
                firstValue = value;
            }

            /// <summary>
            /// Returns null until SetSecondValue has been called; the two values are independent,
            /// and setting one never fills in the other.
            /// </summary>
            public string GetSecondValue()
            {
                return secondValue;
            }

            /// <summary>
            /// Same rule as SetFirstValue: the value is stored unchanged and the last call wins.
            /// </summary>
            public void SetSecondValue(string value)
            {
                secondValue = value;
            }
        }

        /// <summary>
        /// 产品推送微信公众号通知请求对象
        /// </summary>
        [Serializable]
        public class Weixin_PrizeNoticeRequest
        {
            /// <summary>
            /// 产品客户编号
            /// </summary>
            public long UserId { get; set; }
            /// <summary>
            /// 中奖产品名称
            /// </summary>
            public string PrizeName { get; set; }
            /// <summary>
            /// 中奖用户名
            /// </summary>
            public string UserName2 { get; set; }
            /// <summary>
            /// 描述
            /// </summary>
            public string Description { get; set; }
            /// <summary>
            /// 通知时间
            /// </summary>
            public DateTime CreateDate { get; set; }
        }

        /// <summary>
        /// 产品推送微信公众号通知请求对象
        /// </summary>
        [Serializable]
        public class Weixin_ReportNoticeRequest
        {
            /// <summary>
            /// 产品客户编号
            /// </summary>
            public long UserId { get; set; }
            /// <summary>
            /// 报告名称
            /// </summary>
            public string ReportName { get; set; }
            /// <summary>
            /// 报告编号
            /// </summary>
            public long FileId { get; set; }
            /// <summary>
            /// 文件创建时间
            /// </summary>
            public DateTime FileCreateDate { get; set; }
            /// <summary>
            /// 预览地址
            /// </summary>
            public string url { get; set; }
        }

        /// <summary>
        /// 返回柱线图数据对象
        /// </summary>
        [Serializable]
        public class PerItemResponse
        {
            /// <summary>
            /// 账户所属产品编号
            /// </summary>
            public EProduct Proid { get; set; }

            /// <summary>
            /// 账户所属产品名称
            /// </summary>
            public string ProName { get; set; }


            /// <summary>
            /// 账户ID
            /// </summary>
            public long Objid { get; set; }

            /// <summary>
            /// 账户名称
            /// </summary>
            public string ObjName { get; set; }

            /// <summary>
            /// 数据开始时间
            /// </summary>
            public DateTime BDate { get; set; }

            /// <summary>
            /// 数据结束时间
            /// </summary>
            public DateTime EDate { get; set; }
        }

        /// <summary>
        /// 平台代理修改密码请求对象
        /// </summary>
        [Serializable]
        public class PlatAgentEditPwdRequest
        {
            /// <summary>
            /// 需要操作的所属产品
            /// </summary>
            public EProduct Proid { get; set; }
            /// <summary>
            /// 账户平台
            /// </summary>
            public EPlatform Plat { get; set; }
            /// <summary>
            /// 代理名称
            /// </summary>
            public string AgName { get; set; }
            /// <summary>
            /// 代理密码
            /// </summary>
            public string AgPwd { get; set; }

        }

        /// <summary>
        /// 平台代理关联信息请求对象
        /// </summary>
        [Serializable]
        public class PlatAgentInfoRequest
        {
            /// <summary>
            /// 代理平台
            /// </summary>
            public EPlatform Plat { get; set; }

            /// <summary>
            /// 代理Id
            /// </summary>
            public long Id { get; set; }
        }

        /// <summary>
        /// 平台代理关联信息响应对象
        /// </summary>
        [Serializable]
        public class PlatAgentInfoResponse
        {
            /// <summary>
            /// 平台代理Id
            /// </summary>
            public long Id { get; set; }

            /// <summary>
            /// 代理平台
            /// </summary>
            public int Plat { get; set; }

            /// <summary>
            /// 代理名称
            /// </summary>
            public string AgName { get; set; }

            /// <summary>
            /// 代理密码
            /// </summary>
            public string AgPwd { get; set; }

            /// <summary>
            /// 访问令牌
            /// </summary>
            public string AToken { get; set; }
        }

        /// <summary>
        /// 通用使用记录请求对象
        /// </summary>
        [Serializable]
        public class RecordUsingRequest
        {
            /// <summary>
            /// 需要操作的所属产品
            /// </summary>
            public EProduct Proid { get; set; }

            /// <summary>
            /// 账户平台
            /// </summary>
            public int Plat { get; set; }

            /// <summary>
            /// 账户编号
            /// </summary>
            public long Accid { get; set; }
        }

        /// <summary>
        /// 通用使用记录删除请求对象
        /// </summary>
        [Serializable]
        public class RecordUsingDelRequest
        {
            /// <summary>
            /// 需要操作的所属产品
            /// </summary>
            public EProduct Proid { get; set; }
        }

        /// <summary>
        /// 通用使用记录标记置顶请求对象
        /// </summary>
        [Serializable]
        public class RecordUsingTopRequest
        {
            /// <summary>
            /// 需要操作的所属产品
            /// </summary>
            public EProduct Proid { get; set; }

            /// <summary>
            /// 是否置顶
            /// </summary>
            public bool IsTop { get; set; }
        }

        /// <summary>
        /// 账户使用记录标记置顶请求对象
        /// </summary>
        [Serializable]
        public class RecordUsingTopAccRequest
        {
            /// <summary>
            /// 账户平台
            /// </summary>
            public EPlatform Plat { get; set; }

            /// <summary>
            /// 需要操作的账户编号
            /// </summary>
            public long Accid { get; set; }

            /// <summary>
            /// 是否置顶
            /// </summary>
            public bool IsTop { get; set; }
        }

        /// <summary>
        /// 团长分销系统：注册新用户请求对象
        /// </summary>
        [Serializable]
        public partial class RegisterRequest
        {
            /// <summary>
            /// 手机号
            /// </summary>
            public string Mob { get; set; }

            /// <summary>
            /// 是否已经验证了短信验证
            /// </summary>
            public bool IsMobile { get; set; }

            /// <summary>
            /// 密码
            /// </summary>
            public string Pwd { get; set; }

            /// <summary>
            /// 绑定代理商ID
            /// </summary>
            public long Agid { get; set; }

            /// <summary>
            /// 绑定代理商名称
            /// </summary>
            public string AgName { get; set; }
        }
    }
}
