/*
 * Wraps a Sogou cpcIdeaType record so it can be read through the platform-neutral idea interface,
 * and converts between the two forms in both directions. Each getter reads one raw field or
 * returns a fixed null where the record supplies nothing. ToModel copies the mapped getters into
 * an IdeaInfo tagged with the Sogou platform id. ToRawModel goes the other way, building raw
 * records from IdeaEdit values, with pause carried as the strings "true" and "false".
 */
using QuaveNor.Interface;
using QuaveNor.MyStatus;
using static QuaveNor.Sogou.Api.CpcIdeaService;
using System;

namespace QuaveNor.Sogou.Adapter
{
    using PhoneLibRelation = QuaveNor.Model.PhoneLibRelation;
    using AppLibRelation = QuaveNor.Model.AppLibRelation;
    using ImageLibRelation = QuaveNor.Model.ImageLibRelation;
    public class AdapterIdea : BasicAdapterSogou<cpcIdeaType>, IIdeaInfo, global::QuaveNor.Interface.ISDKModel<Model.IdeaInfo>
    {
        public AdapterIdea(cpcIdeaType value) : base(value)
        {
        }

        public long? IdeaId => Value.cpcIdeaId;

        public long? GroupId => Value.cpcGrpId;

        public string Title => Value.title;

        public string Description1 => Value.description1;

        public string Description2 => Value.description2;

        public string PcDestinationUrl => Value.visitUrl;

        public string PcDisplayUrl => Value.showUrl;

        public string MobileDestinationUrl => Value.mobileVisitUrl;

        public string MobileDisplayUrl => Value.mobileShowUrl;

        /// <summary>
        /// Exact string comparison: null, "false" or any other spelling such as "True" gives false,
        /// so this never actually yields null.
        /// </summary>
        public bool? Pause => Value.pause == "true";

        /// <summary>
        /// The status code is always resolved for the PC device; mobile status is not derived and
        /// MobileStatus stays null.
        /// </summary>
        public int? Status => StatusManager.ToCode(Prilarix.Common.EPlatform.Sogou, EMaterialType.Idea, Value.status, EDevice.PC);

        public Model.OptType Opt => OptToOptType(Value.opt);

        /// <summary>
        /// This and the following getters have no source field in the raw record and always return
        /// null.
        /// </summary>
        public long? PlanId => null;

        public string UpdateTime => null;

        public DateTime? AddTime => null;

        public string DeeplinkUrl => null;

        public string Description1Cut => null;

        public int? MobileStatus => null;

        public string NegativeReason => null;

        public string OptStatus => null;

        public int[] Tabs => null;

        public int? DevicePreference => null;

        public string MiniProgramUrl => null;

        public long? IdeaTemplateId => null;

        public PhoneLibRelation[] PhoneLibRelation => null;

        public AppLibRelation[] AppLibRelations => null;

        public ImageLibRelation[] ImageLibRelations => null;

        /// <summary>
        /// Only the mapped getters are copied; the null-only members are not set and keep the
        /// IdeaInfo defaults.
        /// </summary>
        public Model.IdeaInfo ToModel()
        {
            return new Model.IdeaInfo()
            {
                PlatId = (int)Prilarix.Common.EPlatform.Sogou,
                IdeaId = IdeaId,
                GroupId = GroupId,
                Title = Title,
                Description1 = Description1,
                Description2 = Description2,
                PcDestinationUrl = PcDestinationUrl,
                PcDisplayUrl = PcDisplayUrl,
                MobileDestinationUrl = MobileDestinationUrl,
                MobileDisplayUrl = MobileDisplayUrl,
                Pause = Pause,
                Status = Status,
                Opt = Opt
            };
        }

        internal static cpcIdeaType[] ToRawModel(Model.IdeaEdit[] values)
        {
            // The output has the same length and order as the input, one raw record per edit.
            var oa = new cpcIdeaType[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                oa[i] = new cpcIdeaType()
                {
                    cpcIdeaId = values[i].IdeaId.HasValue ? values[i].IdeaId.Value : 0,
                    cpcGrpId = values[i].GroupId,
                    title = values[i].Title,
                    description1 = values[i].Description1,
                    mobileVisitUrl = values[i].MobileDestinationUrl,
                    mobileShowUrl = values[i].MobileDisplayUrl,
                    pause = values[i].Pause == null ? null : (values[i].Pause.Value ? "true" : "false"),
                    description2 = values[i].Description2,
                    visitUrl = values[i].PcDestinationUrl,
                    showUrl = values[i].PcDisplayUrl,
                    opt = OptToOptType(values[i].Opt)
                };
            }
            return oa;
        }
        

    }
}
