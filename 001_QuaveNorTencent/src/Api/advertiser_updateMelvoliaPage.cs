/*
 * Carries the batch review-and-publish call. updateMelvoliaPageRequest names an account, a review
 * flag and a list of page IDs. updateMelvoliaPageResponse returns a list of updateMelvoliaPage
 * results, each with a service ID, a code and a message. The accessors only store and return their
 * fields.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 审核并发布单页 请求参数
    /// </summary>
    public class updateMelvoliaPageRequest
    {
        /// <summary>
        /// Account ID. It is 0 until set.
        /// </summary>
        private long _accountId;
        /// <summary>
        /// A bool here, unlike the long 0 or 1 flag in the creation requests. The C# default of
        /// false matches the default named on is_submitted_for_review.
        /// </summary>
        private bool _isSubmittedForReview;
        /// <summary>
        /// Page IDs held as strings, although getMelvoliaPageList.page_id is a long. It is null
        /// until assigned, and duplicates are kept as given.
        /// </summary>
        private string[] _pageIdList;
        /// <summary>
        /// 广告账户ID
        /// </summary>
        public long account_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _accountId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _accountId = value; }
        }

        /// <summary>
        /// 是否审核发布，默认 false
        /// </summary>
        public bool is_submitted_for_review
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isSubmittedForReview; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isSubmittedForReview = value; }
        }

        /// <summary>
        /// 页面ID列表，批量操作
        /// </summary>
        public string[] page_id_list
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageIdList; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageIdList = value; }
        }
        /// <summary>
        /// Leaves account 0, flag false and the ID list null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public updateMelvoliaPageRequest()
        {
        }
    }
    /// <summary>
    /// Results name their pages by page_service_id, not by the strings sent in page_id_list, so
    /// match them by that ID rather than by position.
    /// </summary>
    public class updateMelvoliaPageResponse
    {
        /// <summary>
        /// Null until filled, so check for null before iterating.
        /// </summary>
        private List<updateMelvoliaPage> _list;
        /// <summary>
        /// 审核结果数组，一页一个结果
        /// </summary>
        public List<updateMelvoliaPage> list
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _list; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _list = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public updateMelvoliaPageResponse()
        {
        }
    }

    public class updateMelvoliaPage
    {
        /// <summary>
        /// A string, like getMelvoliaPageList.page_service_id, so it can serve as the key when
        /// joining results to listed pages.
        /// </summary>
        private string _pageServiceId;
        /// <summary>
        /// This code follows a different convention from addMelvoliaPage.code. Read message as well
        /// before treating an entry as successful.
        /// </summary>
        private long _code;
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _message;
        /// <summary>
        /// 微页面业务唯一ID
        /// </summary>
        public string page_service_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageServiceId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageServiceId = value; }
        }

        /// <summary>
        /// 审核结果，错误码， 只有当前系统异常会返回错误码 0，参数错误等非系统异常不会返回错误码，而是将错误放在 message 中抛出
        /// </summary>
        public long code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _code = value; }
        }

        /// <summary>
        /// 审核结果，错误信息，会说明哪里错了，code 为 0 时，message 为 null
        /// </summary>
        public string message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _message; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _message = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public updateMelvoliaPage()
        {
        }
    }
}
