/*
 * Wraps one ad rejection item from the Toutiao ad service and turns it into the shared
 * `PlanTtInfo` model. Each rejection property converts its raw part on every read, and `ToModel`
 * reads each property once and copies the results into a new `PlanTtInfo`.
 */
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.AdService;
using System;
using System.Collections.Generic;
using AdReject = QuaveNor.Model.AdReject;
using CreativeReject = QuaveNor.Model.CreativeReject;
using MaterialReject = QuaveNor.Model.MaterialReject;

namespace QuaveNor.Toutiao.Adapter
{
    public class AdapterPlan1 : BasicAdapterToutiao<AdRejectItem>, global::QuaveNor.Interface.ISDKModel<PlanTtInfo>
    {
        /// <summary>
        /// Keeps the raw item as `Value` through the base adapter; the properties below read from
        /// it.
        /// </summary>
        public AdapterPlan1(AdRejectItem value):base(value)
        {

        }

        public AdReject AdReject
        {
            get
            {
                return ToAdReject(Value.ad_reject);
            }
        }

        public List<CreativeReject> CreativeReject
        {
            get
            {
                return ToCreativeReject(Value.creative_reject);
            }
        }

        public List<MaterialReject> MaterialReject
        {
            get
            {
                return ToMaterialReject(Value.material_reject);
            }
        }

        public Int32? IsProcedualAd
        {
            get { return Value.is_procedual_ad; }
        }


        /// <summary>
        /// `new` hides the base `ToModel`, so this version runs only when called through an
        /// `AdapterPlan1`-typed reference.
        /// </summary>
        public new PlanTtInfo ToModel()
        {
            return new PlanTtInfo()
            {
                AdReject = AdReject,
                CreativeReject = CreativeReject,
                MaterialReject = MaterialReject,
                IsProcedualAd = IsProcedualAd
            };
        }


    }
}
