using System.Runtime.CompilerServices;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 删除单页 请求参数
    /// </summary>
    public class deleteMelvoliaPageRequest
    {
        /// <summary>
        /// Account that owns the pages to delete.
        /// </summary>
        private long _accountId;
        /// <summary>
        /// Batch of page IDs held as strings, like updateMelvoliaPageRequest.page_id_list. Null until
        /// assigned.
        /// </summary>
        private string[] _pageIdList;
        /// <summary>
        /// 账户id
        /// </summary>
        public long account_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _accountId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _accountId = value; }
        }

        /// <summary>
        /// 要删除的单页id列表
        /// </summary>
        public string[] page_id_list
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageIdList; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageIdList = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public deleteMelvoliaPageRequest()
        {
        }
    }
}
