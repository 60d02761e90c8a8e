/*
 * Wraps a QH360 creativeInfo record so it can be read through the shared idea interface, and turns
 * shared IdeaEdit arrays into the creativeAddInfo and creativeUpdateInfo shapes used by the QH360
 * creative service. Read-side properties forward to fields of the wrapped Value. Members this
 * adapter leaves empty return fixed nulls. ToModel copies the filled members into an IdeaInfo
 * tagged with the QH360 platform id. The two static converters share one field mapping and differ
 * only in carrying a group id or an idea id.
 */
using System;
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using static QuaveNor.QH360.Api.CreativeService;
using Prilarix.Common;

namespace QuaveNor.QH360.Adapter
{
    public class AdapterIdea : BasicAdapterQH360<creativeInfo>, IIdeaInfo, global::QuaveNor.Interface.ISDKModel<IdeaInfo>
    {
        public AdapterIdea(creativeInfo value) : base(value)
        {
        }

        public long? IdeaId => Value.id;

        public long? PlanId => Value.campaignid;

        public long? GroupId => Value.groupid;

        public string Title => Value.title;

        public string Description1 => Value.description1;

        /// <summary>
        /// Description1Cut reads the record's description2 field and Description2 reads
        /// descSecondLine; the converters below write the same pairing back, so each text returns
        /// to the field it came from.
        /// </summary>
        public string Description1Cut => Value.description2;

        public string Description2 => Value.descSecondLine;

        public string PcDestinationUrl => Value.destinationURL;

        public string PcDisplayUrl => Value.displayUrl;

        public string MobileDestinationUrl => Value.mobileDestinationUrl;

        public string MobileDisplayUrl => Value.mobileDisplayUrl;

        public string DeeplinkUrl => Value.deeplinkUrl;


        /// <summary>
        /// Null when optStatus is missing; otherwise true only for the exact, case-sensitive string
        /// "Pause", so any other value such as "Enable" reads as not paused.
        /// </summary>
        public bool? Pause => Value.optStatus != null ? Value.optStatus == "Pause" : null;

        /// <summary>
        /// Status is derived from optStatus, the same raw field Pause tests, while MobileStatus is
        /// derived from mobileStatus; both go through StatusManager with the PC device argument.
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.QH360, EMaterialType.Idea, Value.optStatus, EDevice.PC);

        public int? MobileStatus => StatusManager.ToCode(EPlatform.QH360, EMaterialType.Idea, Value.mobileStatus, EDevice.PC);

        public DateTime? AddTime => MyConvert.ToDateTime(Value.addTime);

        /// <summary>
        /// From here to ToModel every member returns null or the default OptType, and ToModel does
        /// not copy them, so IdeaInfo keeps its own defaults for those fields.
        /// </summary>
        public int[] Tabs => null;

        public string UpdateTime => null;

        public int? DevicePreference => null;

        public long? IdeaTemplateId => null;

        public string MiniProgramUrl => null;

        public string NegativeReason => null;

        public OptType Opt => default(OptType);

        public string OptStatus => null;

        public PhoneLibRelation[] PhoneLibRelation => null;

        public AppLibRelation[] AppLibRelations => null;

        public ImageLibRelation[] ImageLibRelations => null;

        /// <summary>
        /// Builds a new IdeaInfo from the current Value on each call; PlatId is the integer value
        /// of EPlatform.QH360, so the model records which platform it came from.
        /// </summary>
        public IdeaInfo ToModel()
        {
            return new IdeaInfo
            {
                PlatId = (int)EPlatform.QH360,
                IdeaId = IdeaId,
                PlanId = PlanId,
                GroupId = GroupId,
                Title = Title,
                Description1 = Description1,
                Description1Cut = Description1Cut,
                Description2 = Description2,
                PcDestinationUrl = PcDestinationUrl,
                PcDisplayUrl = PcDisplayUrl,
                MobileDestinationUrl = MobileDestinationUrl,
                MobileDisplayUrl = MobileDisplayUrl,
                DeeplinkUrl = DeeplinkUrl,
                Pause = Pause,
                Status = Status,
                MobileStatus = MobileStatus,
                AddTime = AddTime
            };
        }

        /// <summary>
        /// Produces one creativeAddInfo per edit at the same index. An empty array gives an empty
        /// result, and a null array or element throws NullReferenceException. Pause maps null to
        /// null, false to "Enable" and true to "Pause", and a null GroupId is sent as 0.
        /// </summary>
        internal static creativeAddInfo[] ToCreativeAddInfo(IdeaEdit[] value)
        {
            creativeAddInfo[] tmp = new creativeAddInfo[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                tmp[i] = new creativeAddInfo
                {
                    title = value[i].Title,
                    description1 = value[i].Description1,
                    mobileDestinationUrl = value[i].MobileDestinationUrl,
                    mobileDisplayUrl = value[i].MobileDisplayUrl,
                    status = value[i].Pause == null ? null : value[i].Pause == false ? "Enable" : "Pause",
                    descSecondLine = value[i].Description2,
                    description2 = value[i].Description1Cut,
                    deeplinkUrl = value[i].DeeplinkUrl,
                    displayUrl = value[i].PcDisplayUrl,
                    destinationUrl = value[i].PcDestinationUrl,
                    groupId = value[i].GroupId == null ? 0 : (long)value[i].GroupId
                };
            }
            return tmp;
        }

        /// <summary>
        /// Uses the same mapping as ToCreativeAddInfo but keys each entry by idea id rather than
        /// group id: an edit with IdeaId 12 yields id 12, and a null IdeaId yields id 0.
        /// </summary>
        internal static creativeUpdateInfo[] ToCreativeUpdateInfo(IdeaEdit[] value)
        {
            creativeUpdateInfo[] tmp = new creativeUpdateInfo[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                tmp[i] = new creativeUpdateInfo
                {
                    title = value[i].Title,
                    description1 = value[i].Description1,
                    mobileDestinationUrl = value[i].MobileDestinationUrl,
                    mobileDisplayUrl = value[i].MobileDisplayUrl,
                    status = value[i].Pause == null ? null : value[i].Pause == false ? "Enable" : "Pause",
                    descSecondLine = value[i].Description2,
                    description2 = value[i].Description1Cut,
                    deeplinkUrl = value[i].DeeplinkUrl,
                    destinationUrl = value[i].PcDestinationUrl,
                    displayUrl = value[i].PcDisplayUrl,
                    id = value[i].IdeaId == null ? 0 : (long)value[i].IdeaId
                };
            }
            return tmp;
        }
    }
}
