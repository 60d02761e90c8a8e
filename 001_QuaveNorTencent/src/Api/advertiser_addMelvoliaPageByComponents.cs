/*
 * Builds the request that creates pages from explicit components.
 * addMelvoliaPageByComponentsRequest holds an account ID, an auto-submit flag and an array of
 * pagess. Each pagess holds a type, names, an app ID, a background colour and image ID, and a
 * component list. Accessors only read or write their backing fields, with no checks or
 * conversions, and every field stays null or 0 until a caller sets it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Same shape as addMelvoliaPageRequest, except that its elements are pagess, which add
    /// background fields and have no template ID.
    /// </summary>
    public class addMelvoliaPageByComponentsRequest
    {
        /// <summary>
        /// Account ID. It is 0 until assigned.
        /// </summary>
        private long _accountId;
        /// <summary>
        /// Uses the same 0 or 1 convention as addMelvoliaPageRequest.is_auto_submit, with no
        /// validation here.
        /// </summary>
        private long _isAutoSubmit;
        /// <summary>
        /// The element type is pagess, not pages, and neither class derives from the other. Objects
        /// built for addMelvoliaPageRequest therefore cannot go in this array without copying them
        /// field by field.
        /// </summary>
        private pagess[] _pages;
        /// <summary>
        /// 广告主的账户ID
        /// </summary>
        public long account_id
        {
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

        /// <summary>
        /// The property is named pages while its element type is pagess. Inside this class the
        /// simple name pages refers to this property.
        /// </summary>
        public pagess[] pages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pages; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pages = value; }
        }
        /// <summary>
        /// Leaves account 0, flag 0 and pages null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public addMelvoliaPageByComponentsRequest()
        {
        }
    }

    /// <summary>
    /// Fields are set independently. Nothing here limits page_type to the two values listed on it,
    /// so any other string is stored unchanged.
    /// </summary>
    public class pagess
    {
        private string _pageType;
        private string _pageName;
        private string _pageTitle;
        private string _mobileAppId;
        /// <summary>
        /// The colour string is stored as given, with no parsing here. Leaving it null means no
        /// colour is sent in this object.
        /// </summary>
        private string _bgColor;
        /// <summary>
        /// Background image ID held as a string. It is independent of bg_color, and nothing here
        /// prevents setting both at once.
        /// </summary>
        private string _bgImageId;
        /// <summary>
        /// Uses the same component_spec_list element type as pages, so one list can be assigned to
        /// either page class. The setter stores the reference, so assigning one List object to two
        /// pages makes them share it.
        /// </summary>
        private List<component_spec_list> _componentSpecList;
        /// <summary>
        /// 微页面付费类型，接口新生成的单页只支持传入如下两种付费类型
        /// <para>CUSTOM_PAY - 自定义付费</para>
        /// <para>CUSTOM_FREE - 自定义免费 </para>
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
        /// 应用 ID，通过接口AdvertiserAppsSearchApp 生成
        /// </summary>
        public string mobile_app_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mobileAppId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _mobileAppId = value; }
        }

        /// <summary>
        /// 单页背景颜色，支持全部符合 css 标准的字符串，可包含 RGBA 透明格式，默认价格灰色（#EEEEEE）
        /// </summary>
        public string bg_color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _bgColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _bgColor = value; }
        }

        /// <summary>
        /// 背景图 ID
        /// </summary>
        public string bg_image_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _bgImageId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _bgImageId = value; }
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
        /// <summary>
        /// All seven fields start as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public pagess()
        {
        }
    }
}
