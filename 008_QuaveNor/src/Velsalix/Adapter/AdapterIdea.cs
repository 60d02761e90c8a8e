/*
 * Wraps a Velsalix Creative API object so the rest of the program can read it through IIdeaInfo
 * and turn it into an IdeaInfo model, and it also builds Creative objects from IdeaEdit inputs.
 * The getters read directly from the wrapped Value. The idea's text fields travel as JSON in
 * creativeContent: the IdeaEdit conversion serializes a DefaultCreative into it, and ToModel
 * deserializes it back out. Relation arrays are copied by overloaded SubObjectAdapter methods, one
 * per direction, and the compiler picks the overload from the argument's static type.
 */
using System;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Interface;
using QuaveNor.Velsalix.Api;
using static QuaveNor.Velsalix.Api.TemplateCreativeService;
using QuaveNor.MyStatus;
using Prilarix.Data;


namespace QuaveNor.Velsalix.Adapter
{
    /// <summary>
    /// Serves as both the read-side IIdeaInfo view and the ISDKModel source that ToModel uses to
    /// produce an IdeaInfo.
    /// </summary>
    public class AdapterIdea : BasicAdapterVelsalix<Creative>, IIdeaInfo, global::QuaveNor.Interface.ISDKModel<IdeaInfo>
    {
        public AdapterIdea(Creative value)
            : base(value)
        {
        }
        public long? IdeaId
        {
            get
            {
                return Value.creativeId;
            }
        }

        public long? GroupId
        {
            get
            {
                return Value.adgroupId;
            }
        }

        /// <summary>
        /// Returns the raw creativeContent string, which holds the whole serialized DefaultCreative
        /// and not only the title. ToModel does not copy this value; it sets IdeaInfo.Title from
        /// the parsed JSON instead.
        /// </summary>
        public string Title
        {
            get
            {
                return Value.creativeContent;
            }
        }

        public bool? Pause
        {
            get
            {
                return Value.pause;
            }
        }

        /// <summary>
        /// Converts the platform's raw status into the shared status code. It does this by looking
        /// it up for the Velsalix platform and the Idea material type.
        /// </summary>
        public int? Status
        {
            get
            {
                return StatusManager.ToCode(EPlatform.Velsalix, EMaterialType.Idea, Value.status);
            }
        }

        public long? IdeaTemplateId
        {
            get { return Value.creativeTemplateId; }
        }

        /// <summary>
        /// Each call builds a new Model array by copying every element of the API relation array. A
        /// null source array gives null.
        /// </summary>
        public Model.PhoneLibRelation[] PhoneLibRelation
        {
            get
            {
                return SubObjectAdapter(Value.phoneLibRelation);
            }
        }

        public Model.AppLibRelation[] AppLibRelations
        {
            get
            {
                return SubObjectAdapter(Value.appLibRelations);
            }
        }

        public Model.ImageLibRelation[] ImageLibRelations
        {
            get
            {
                return SubObjectAdapter(Value.imageLibRelations);
            }
        }

        /// <summary>
        /// This getter and the ones after it read nothing from the wrapped Creative and report
        /// null. They exist only to satisfy IIdeaInfo.
        /// </summary>
        public long? PlanId
        {
            get { return null; }
        }

        public string UpdateTime
        {
            get { return null; }
        }

        public DateTime? AddTime
        {
            get { return null; }
        }

        public string DeeplinkUrl
        {
            get { return null; }
        }

        public string Description1Cut
        {
            get { return null; }
        }

        public int? MobileStatus
        {
            get { return null; }
        }

        public string NegativeReason
        {
            get { return null; }
        }

        /// <summary>
        /// Returns the enum's default value, which is the member whose value is zero, because Opt
        /// has no source field.
        /// </summary>
        public OptType Opt
        {
            get { return default(OptType); }
        }

        public string OptStatus
        {
            get { return null; }
        }

        public int[] Tabs
        {
            get { return null; }
        }

        public string Description1
        {
            get { return null; }
        }

        public string Description2
        {
            get { return null; }
        }

        public int? DevicePreference
        {
            get { return null; }
        }

        public string MiniProgramUrl
        {
            get { return null; }
        }

        public string MobileDestinationUrl
        {
            get { return null; }
        }

        public string MobileDisplayUrl
        {
            get { return null; }
        }

        public string PcDestinationUrl
        {
            get { return null; }
        }

        public string PcDisplayUrl
        {
            get { return null; }
        }

        /// <summary>
        /// Copies the identity, state, template and relation fields from the getters and stamps the
        /// Velsalix platform id. The description and URL fields are filled only when
        /// creativeContent parses as a DefaultCreative.
        /// </summary>
        public IdeaInfo ToModel()
        {
            var additional = new IdeaInfo()
            {
                PlatId = (int)EPlatform.Velsalix,

                IdeaId = IdeaId,
                GroupId = GroupId,
                Pause = Pause,
                Status = Status,
                AppLibRelations = AppLibRelations,
                IdeaTemplateId = IdeaTemplateId,
                ImageLibRelations = ImageLibRelations,
                PhoneLibRelation = PhoneLibRelation
            };

            // The JSON written by SubObjectAdapter(IdeaEdit[]) carries pic_img as well, but this
            // method never reads that field back.
            var model = MyJson.Deserialize<DefaultCreative>(Value.creativeContent);
            // If the content does not deserialize to an object, Title, the descriptions and the
            // mobile URLs are not assigned here.
            if (model != null)
            {
                additional.Title = model.title;
                additional.Description1 = model.desc1_text;
                additional.Description2 = model.desc2_text;
                additional.MobileDisplayUrl = model.show_url;
                additional.MobileDestinationUrl = model.target_url;
            }
            return additional;
        }
        /// <summary>
        /// Builds one new Creative per IdeaEdit, in the same order. A missing IdeaTemplateId is
        /// sent as 0 and a missing Pause is sent as true, so an edit that leaves Pause unset
        /// creates a paused creative. The title, both descriptions, picture and mobile URLs are
        /// packed into creativeContent as JSON.
        /// </summary>
        internal static Creative[] SubObjectAdapter(IdeaEdit[] targets)
        {
            // The output array has the same length as the input. An empty input gives an empty
            // array.
            var list = new Creative[targets.Length];
            for (int i = 0; i < targets.Length; i++)
            {
                list[i] = new Creative
                {
                    creativeId = targets[i].IdeaId,
                    adgroupId = targets[i].GroupId,
                    creativeTemplateId = targets[i].IdeaTemplateId ?? 0,
                    appLibRelations = SubObjectAdapter(targets[i].AppLibRelations),
                    creativeContent = MyJson.SerializeObject(new DefaultCreative()
                    {
                        title = targets[i].Title,
                        desc1_text = targets[i].Description1,
                        desc2_text = targets[i].Description2,
                        pic_img = targets[i].PicImg,
                        show_url = targets[i].MobileDisplayUrl,
                        target_url = targets[i].MobileDestinationUrl
                    }),
                    imageLibRelations = SubObjectAdapter(targets[i].ImageLibRelations),
                    phoneLibRelation = SubObjectAdapter(targets[i].PhoneLibRelation),
                    pause = targets[i].Pause ?? true,
                };
            }
            // Each relation array in the result is a fresh copy made by the overloads below, so
            // the result shares no arrays with the IdeaEdit inputs.
            return list;
        }
        /// <summary>
        /// Copies model app relations into API app relations one field at a time, keeping the
        /// index, the app id and both source ids.
        /// </summary>
        internal static Api.TemplateCreativeService.AppLibRelation[] SubObjectAdapter(Model.AppLibRelation[] targets)
        {
            // A null input gives null rather than an empty array. Optional relation lists
            // therefore stay absent instead of being sent empty.
            if (targets == null) return null;
            var list = new Api.TemplateCreativeService.AppLibRelation[targets.Length];
            for (int i = 0; i < targets.Length; i++)
            {
                list[i] = new Api.TemplateCreativeService.AppLibRelation
                {
                    appId = targets[i].appId,
                    appSourceId = targets[i].appSourceId,
                    index = targets[i].index,
                    iosSourceId = targets[i].iosSourceId,
                };
            }
            return list;
        }
        /// <summary>
        /// Copies model image relations into API image relations, keeping the material index,
        /// library id and library type.
        /// </summary>
        internal static Api.TemplateCreativeService.ImageLibRelation[] SubObjectAdapter(Model.ImageLibRelation[] targets)
        {
            if (targets == null) return null;
            var list = new Api.TemplateCreativeService.ImageLibRelation[targets.Length];
            for (int i = 0; i < targets.Length; i++)
            {
                list[i] = new Api.TemplateCreativeService.ImageLibRelation
                {
                    indexInMaterial = targets[i].indexInMaterial,
                    libId = targets[i].libId,
                    libType = targets[i].libType,
                };
            }
            return list;
        }
        /// <summary>
        /// Copies model phone relations into API phone relations, keeping the index and the phone
        /// id.
        /// </summary>
        internal static Api.TemplateCreativeService.PhoneLibRelation[] SubObjectAdapter(Model.PhoneLibRelation[] targets)
        {
            if (targets == null) return null;
            var list = new Api.TemplateCreativeService.PhoneLibRelation[targets.Length];
            for (int i = 0; i < targets.Length; i++)
            {
                list[i] = new Api.TemplateCreativeService.PhoneLibRelation
                {
                    index = targets[i].index,
                    phoneId = targets[i].phoneId,
                };
            }
            return list;
        }
        /// <summary>
        /// The reverse of the model-to-API app overload. The AppLibRelations getter uses it to turn
        /// API elements back into model elements with the same fields.
        /// </summary>
        internal static Model.AppLibRelation[] SubObjectAdapter(Api.TemplateCreativeService.AppLibRelation[] targets)
        {
            if (targets == null) return null;
            var list = new Model.AppLibRelation[targets.Length];
            for (int i = 0; i < targets.Length; i++)
            {
                list[i] = new Model.AppLibRelation
                {
                    appId = targets[i].appId,
                    appSourceId = targets[i].appSourceId,
                    index = targets[i].index,
                    iosSourceId = targets[i].iosSourceId,
                };
            }
            return list;
        }
        /// <summary>
        /// Rebuilds model image relations from API ones. The ImageLibRelations getter uses it, and
        /// a null input gives null.
        /// </summary>
        internal static Model.ImageLibRelation[] SubObjectAdapter(Api.TemplateCreativeService.ImageLibRelation[] targets)
        {
            if (targets == null) return null;
            var list = new Model.ImageLibRelation[targets.Length];
            for (int i = 0; i < targets.Length; i++)
            {
                list[i] = new Model.ImageLibRelation
                {
                    indexInMaterial = targets[i].indexInMaterial,
                    libId = targets[i].libId,
                    libType = targets[i].libType,
                };
            }
            return list;
        }
        /// <summary>
        /// Rebuilds model phone relations from API ones for the PhoneLibRelation getter, copying
        /// the index and phone id of each element.
        /// </summary>
        internal static Model.PhoneLibRelation[] SubObjectAdapter(Api.TemplateCreativeService.PhoneLibRelation[] targets)
        {
            if (targets == null) return null;
            var list = new Model.PhoneLibRelation[targets.Length];
            for (int i = 0; i < targets.Length; i++)
            {
                list[i] = new Model.PhoneLibRelation
                {
                    index = targets[i].index,
                    phoneId = targets[i].phoneId,
                };
            }
            return list;
        }

    }
}
