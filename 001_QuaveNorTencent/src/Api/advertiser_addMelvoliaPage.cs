/*
 * Defines plain data classes that Newtonsoft.Json turns into the body of a page-creation request
 * and fills back from its reply. A caller fills an addMelvoliaPageRequest with the account, the
 * auto-submit flag and an array of pages objects, each with its own fields and component list.
 * Serializing it writes JSON whose keys are the property names as written. The reply deserializes
 * into addMelvoliaPageResponse, whose list holds one addMelvoliaPage per result with its IDs or
 * its error code and message. No class holds logic or shared state, and every accessor only reads
 * or writes its backing field.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class addMelvoliaPageRequest
    {
        private long _accountId;
        /// <summary>
        /// As a long this serializes as a JSON number rather than true/false, and left unset it
        /// stays 0.
        /// </summary>
        private long _isAutoSubmit;
        /// <summary>
        /// The whole array is replaced through the setter. Left unset it stays null, which
        /// Newtonsoft's default settings write as JSON null rather than leaving the key out.
        /// </summary>
        private pages[] _pages;
        /// <summary>
        /// 广告账户ID
        /// </summary>
        public long account_id
        {
            // NoInlining on every accessor in these classes keeps each get and set a real method
            // call at runtime. It does not change any stored or serialized value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _accountId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _accountId = value; }
        }

        /// <summary>
        /// 是否自动提交审核（选择“是”的单页创建成功后会直接提交审核）
        /// <para>0：否</para>
        /// <para>1：是</para>
        /// </summary>
        public long is_auto_submit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isAutoSubmit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isAutoSubmit = value; }
        }

        public pages[] pages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pages; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pages = value; }
        }
        /// <summary>
        /// The empty constructor leaves every field at its default: 0 for the longs and null for
        /// the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public addMelvoliaPageRequest()
        {
        }
    }

    public class pages
    {
        private string _pageType;
        private string _pageName;
        private string _pageTitle;
        private string _mobileAppId;
        private string _pageTemplateId;
        /// <summary>
        /// Null unless assigned. Under Newtonsoft's default settings a null list is written as JSON
        /// null, not dropped from the object.
        /// </summary>
        private List<component_spec_list> _componentSpecList;
        /// <summary>
        /// 单页付费类型
        /// <para>CUSTOM_PAY - 自定义付费</para>
        /// <para>CUSTOM_FREE - 自定义免费</para>
        /// <para>TEMPLATE_PAY - 模版付费</para>
        /// <para> TEMPLATE_FREE - 模版免费</para>
        /// </summary>
        public string page_type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageType = value; }
        }

        /// <summary>
        /// 单页名称（只在首次创建微页面时需要携带）
        /// </summary>
        public string page_name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageName = value; }
        }

        /// <summary>
        /// 单页标题（只在首次创建微页面时需要携带）
        /// </summary>
        public string page_title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageTitle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageTitle = value; }
        }

        /// <summary>
        /// 应用 ID，通过接口 AdvertiserAppsSearchApp 生成
        /// </summary>
        public string mobile_app_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mobileAppId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _mobileAppId = value; }
        }

        /// <summary>
        /// 微页面下载模版 ID，如果该字段不为空，会根据模版进行创建，同时 component_spec_list 中仅需要填 version_id 字段、部分必要字段
        /// </summary>
        public string page_template_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageTemplateId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageTemplateId = value; }
        }

        /// <summary>
        /// 组件列表，不填则载入默认组件结构
        /// </summary>
        public List<component_spec_list> component_spec_list
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _componentSpecList; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _componentSpecList = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public pages()
        {
        }
    }
    public class addMelvoliaPageResponse
    {
        /// <summary>
        /// If the reply JSON has no list key, the setter is never called and this stays null, so
        /// check for null before iterating.
        /// </summary>
        private List<addMelvoliaPage> _list;
        /// <summary>
        /// 包含新增单页的 landing_page_id、id 和其他错误信息
        /// </summary>
        public List<addMelvoliaPage> list
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _list; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _list = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public addMelvoliaPageResponse()
        {
        }
    }

    public class addMelvoliaPage
    {
        /// <summary>
        /// With two pages sent, expect two entries here, each to be checked on its own, since the
        /// list can mix created pages and failed ones.
        /// </summary>
        private long _landingPageId;
        private string _id;
        /// <summary>
        /// A long defaults to 0, so an entry whose JSON lacks the code key also reads as 0. Read
        /// message together with a nonzero code for the detail.
        /// </summary>
        private long _code;
        private string _message;
        /// <summary>
        /// 创建成功后的单页 ID
        /// </summary>
        [JsonProperty("landing_page_id")]
        public long landingPageId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _landingPageId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _landingPageId = value; }
        }

        /// <summary>
        /// 单页的业务 ID
        /// </summary>
        public string id
        {
            // This is a string, unlike the numeric landingPageId, so the two identifiers cannot be
            // compared directly.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _id = value; }
        }

        /// <summary>
        /// 错误码，0为创建成功，其他数值为创建出错
        /// <para>791005 - 参数错误 【未登录微信扫码认证】</para>
        /// </summary>
        public long code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _code = value; }
        }

        /// <summary>
        /// 错误信息，是细化后的错误说明
        /// </summary>
        public string message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _message; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _message = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public addMelvoliaPage()
        {
        }
    }
}
