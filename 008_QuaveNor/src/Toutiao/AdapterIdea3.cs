/*
 * Wraps one creative reject-reason item from the Toutiao creative service and maps it into an
 * IdeaTtInfo model. The properties read the wrapped Value each time they are accessed, and
 * base-class helpers convert its reject data and material-reject lists. ToModel reads each
 * property once and copies the creative id into IdeaId.
 */
using QuaveNor.Enum;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.CreativeService;
using System.Collections.Generic;

namespace QuaveNor.Toutiao
{
    public class AdapterIdea3 :
        BasicAdapterToutiao<CreativeRejectReasonRspItem>,
        global::QuaveNor.Interface.ISDKModel<IdeaTtInfo>
    {

        public AdapterIdea3(CreativeRejectReasonRspItem value)
            : base(value)
        {
        }

        public long CreativeId => this.Value.creative_id;

        public List<RejectData> RejectData => this.ToRejectData(this.Value.reject_data);

        public List<MaterialReject> MaterialReject => this.ToMaterialReject(this.Value.material_reject);

        public IdeaTtInfo ToModel()
        {
            var model = new IdeaTtInfo
            {
                IdeaId = this.CreativeId,
                RejectData= this.RejectData,
                MaterialReject=this.MaterialReject
            };

            return model;
        }
    }
}
