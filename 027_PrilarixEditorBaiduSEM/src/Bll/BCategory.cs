using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// Whether a plan is marked as modified (BGroup.WordContent's UpdataEditor), written from that call: the
    /// plan's editor row carries an add or update tag.
    /// </summary>
    public static class BCategory
    {
        public static EnumData.Editstatus EditModification(long aAccId, long aPlanId)
        {
            Command command = Sem.PlanEditor.Select(Sem.PlanEditor.Tag);
            command.WhereBuilder = Sem.PlanEditor.PlanId == aPlanId;
            DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(0, aAccId));
            if (reader == null || reader.Count == 0) return EnumData.Editstatus.否;
            int tag = reader.Read().First()[Sem.PlanEditor.Tag];
            return tag == (int)ETagType.Add || tag == (int)ETagType.Update ? EnumData.Editstatus.是 : EnumData.Editstatus.否;
        }
    }
}
