// The row form of the crown list model that BCrownList's common word edit reads (new MCrownList(row, id),
// GroupId, PlanId, RepeatTextReadState, CommandUpdateNoStatus), which no part held: written from that caller
// on the built CrownListEditor table. GroupId and PlanId are the model's cpcGrpId/cpcPlanId under the names
// the caller reads, kept out of the model's JSON.
using System.Collections.Concurrent;
using Newtonsoft.Json;
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Model
{
    public partial class MCrownList
    {
        /// <summary> The list of one editor row: its id, ad group and plan. </summary>
        public MCrownList(DataReaderItem aItem, long aId)
        {
            crownListId = aId;
            cpcGrpId = aItem[Sem.CrownListEditor.AdgroupId];
            cpcPlanId = aItem[Sem.CrownListEditor.PlanId];
        }

        [JsonIgnore]
        public long GroupId => cpcGrpId ?? 0;

        [JsonIgnore]
        public long PlanId => cpcPlanId ?? 0;

        /// <summary> Adds the row's ad group to the parents whose repeat state is read again. </summary>
        public void RepeatTextReadState(ConcurrentBag<long> aParentIds) => aParentIds.Add(GroupId);

        /// <summary>
        /// The update of this row's edited columns (its local status among them), keyed by its id; the tag
        /// (the upload state) is left as it is. Nothing shows what aIsSync changes here.
        /// </summary>
        public Command CommandUpdateNoStatus(ParameterArray aValues, bool aIsSync) => Sem.CrownListEditor.Update(aValues.ToArray()).Where(Sem.CrownListEditor.Id == (crownListId ?? 0));
    }
}
