/*
 * Adds creatives for one account by handing the account id and edits straight to
 * QuaveNor.Baidu.Feed.Idea.Add and returning its result unchanged; the class keeps no state.
 */
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using IdeaInfo = QuaveNor.Model.IdeaBfInfo;

namespace Prilarix.Baidu.Feed
{
    /// <summary>
    /// 创意帮助类
    /// </summary>
    public class IdeaHelper
    {
        #region 创意修改

        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        public static ReturnArray<IdeaInfo> Add(long accountId, params IdeaEdit[] datas)
        {
            // The params array is passed on whole, so callers may list edits one by one or hand
            // over an existing array.
            return QuaveNor.Baidu.Feed.Idea.Add(accountId, datas);
        }
        #endregion
    }
}
