/*
 * Wraps a Toutiao ad reject item and maps its ad, creative and material reject fields and its
 * procedural-ad flag into a GroupTtInfo model. The three reject properties run their raw field
 * through a conversion helper on every read. ToModel copies all four properties into a new
 * GroupTtInfo and leaves that model's other members at their defaults.
 */
using System.Collections.Generic;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.AdService;
using AdReject = QuaveNor.Model.AdReject;
using CreativeReject = QuaveNor.Model.CreativeReject;
using MaterialReject = QuaveNor.Model.MaterialReject;

namespace QuaveNor.Toutiao.Adapter
{
    public class AdapterGroup1 : BasicAdapterToutiao<AdRejectItem>, global::QuaveNor.Interface.ISDKModel<GroupTtInfo>
    {
        public AdapterGroup1(AdRejectItem value) : base(value)
        { }

        public AdReject AdReject
        {
            get { return ToAdReject(Value.ad_reject); }
        }

        public List<CreativeReject> CreativeReject
        {
            get { return ToCreativeReject(Value.creative_reject); }
        }

        public List<MaterialReject> MaterialReject
        {
            get { return ToMaterialReject(Value.material_reject); }
        }

        /// <summary>
        /// Passed through as is, so a missing value stays null in the model.
        /// </summary>
        public int? IsProcedualAd
        {
            get { return Value.is_procedual_ad; }
        }

        public GroupTtInfo ToModel()
        {
            // Each reject property is read once here, so each conversion runs once per ToModel
            // call.
            var r = new GroupTtInfo()
            {
                AdReject = AdReject,
                CreativeReject = CreativeReject,
                MaterialReject = MaterialReject,
                IsProcedualAd = IsProcedualAd
            };
            return r;
        }

    }
}
