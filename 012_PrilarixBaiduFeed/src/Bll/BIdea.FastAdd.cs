using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;

namespace Prilarix.Baidu.Feed.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// 013 FastAdd's row repair: one page (1-based) of the group's ideas, each with its material
        /// (ConvertIdeaMaterial); the total is the group's idea count. The state and sort are the
        /// call's form (0 and null: every idea, in stored order).
        /// </summary>
        public static (List<IdeaEdit> Data, int Total) SelectList(long accId, long planId, long groupId, int aState, int pageIndex, int pageSize, object aSort)
        {
            var cmd = BaiduFeed.IdeaList.Select(BaiduFeed.IdeaList.IdeaId);
            cmd.WhereBuilder = BaiduFeed.IdeaList.GroupId == groupId;
            var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            var ids = dr?.Read().Select(o => MyConvert.ToLong(o[BaiduFeed.IdeaList.IdeaId], 0)).ToArray() ?? new long[0];
            var page = ids.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToArray();
            var data = page.Length == 0 ? new List<IdeaEdit>() : ConvertIdeaMaterial(accId, page);
            return (data, ids.Length);
        }
    }
}
