/*
 * Adapts a platform template-creative entity to the shared idea model and back. On the read side,
 * properties read the wrapped Value directly, and ToModel assembles a SemModel.IdeaInfo from them,
 * then fills the ad text and URLs by parsing the creative's JSON content. On the write side, the
 * static CastModelToEntity builds creative entities from edit models and serializes the text
 * fields into that same JSON content. Overloaded helpers copy the app, image and phone relation
 * arrays field by field in each direction.
 */
using Prilarix.Common;
using static QuaveNor.Ali.SEM.TemplateCreative;
using QuaveNor.Interface;
using QuaveNor.SEM;
using QuaveNor.Model;
using QuaveNor.SEM.Velsalix;
using AliModel = QuaveNor.Ali.SEM.TemplateCreative;
using SemModel = QuaveNor.Model;

using QuaveNor.Velsalix;

namespace QuaveNor.SEM.Velsalix.Adapter
{
    public class AdapterIdea : BasicAdapterVelsalix<AliModel.Creative>, IIdeaInfo, ISDKModel<SemModel.IdeaInfo>
    {
        public AdapterIdea(AliModel.Creative value) : base(value)
        {
        }

        public long? IdeaId => Value.creativeId;

        public long? GroupId => Value.adgroupId;

        public string Title => Value.creativeContent;

        public bool? Pause => Value.pause;

        /// <summary>
        /// The raw platform status is mapped through StatusManager with a fixed platform, material
        /// type and device of Mobile, so callers only ever see the translated code.
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.velsalix, EMaterialType.TemplateCreative, Value.status, EDevice.Mobile);

        public long? IdeaTemplateId => Value.creativeTemplateId;

        /// <summary>
        /// Each read builds a fresh array from the entity, so repeated access allocates again;
        /// ToModel reads each relation property once.
        /// </summary>
        public SemModel.PhoneLibRelation[] PhoneLibRelation => CastEntityToModel(Value.phoneLibRelations);

        public SemModel.AppLibRelation[] AppLibRelations => CastEntityToModel(Value.appLibRelations);

        public SemModel.ImageLibRelation[] ImageLibRelations => CastEntityToModel(Value.imageLibRelations);

        public SemModel.IdeaInfo ToModel()
        {
            // IdeaContent keeps the raw JSON string as received, even when it also parses
            // successfully below.
            var result = new SemModel.IdeaInfo
            {
                PlatId = 8,
                IdeaId = IdeaId,
                GroupId = GroupId,
                Pause = Pause,
                Status = Status,
                AppLibRelations = AppLibRelations,
                IdeaTemplateId = IdeaTemplateId,
                ImageLibRelations = ImageLibRelations,
                PhoneLibRelation = PhoneLibRelation,
                IdeaContent = Value.creativeContent
            };
            // Title, descriptions and URLs exist only inside the JSON content. If deserialization
            // returns null, they keep their defaults. Note that result.Title comes from the parsed
            // title field, while the Title property above returns the whole unparsed content
            // string.
            var defaultCreative = MyJson.Deserialize<AliModel.DefaultCreative>(Value.creativeContent);
            if (defaultCreative != null)
            {
                result.Title = defaultCreative.title;
                result.Description1 = defaultCreative.desc1_text;
                result.Description2 = defaultCreative.desc2_text;
                result.MobileDisplayUrl = defaultCreative.show_url;
                result.MobileDestinationUrl = defaultCreative.target_url;
            }
            return result;
        }

        /// <summary>
        /// Converts each edit model at the same index, so the output length equals the input
        /// length. The array must not be null, because value.Length is read without a check. Every
        /// element must be non-null as well.
        /// </summary>
        internal static AliModel.Creative[] CastModelToEntity(SemModel.IdeaEdit[] value)
        {
            var creatives = new AliModel.Creative[value.Length];
            for (var i = 0; i < value.Length; i++)
            {
                creatives[i] = new AliModel.Creative
                {
                    creativeId = value[i].IdeaId,
                    creativeTemplateId = value[i].IdeaTemplateId ?? 0,
                    adgroupId = value[i].GroupId,
                    appLibRelations = CastModelToEntity(value[i].AppLibRelations),
                    creativeContent = MyJson.SerializeObject(new AliModel.DefaultCreative
                    {
                        title = value[i].Title,
                        desc1_text = value[i].Description1,
                        desc_text = value[i].Description1,
                        desc2_text = value[i].Description2,
                        pic_img = value[i].PicImg,
                        show_url = value[i].MobileDisplayUrl,
                        target_url = value[i].MobileDestinationUrl
                    }, ""),
                    imageLibRelations = CastModelToEntity(value[i].ImageLibRelations),
                    phoneLibRelations = CastModelToEntity(value[i].PhoneLibRelation),
                    pause = value[i].Pause ?? true
                };
            }
            return creatives;
        }

        /// <summary>
        /// A null array returns null rather than an empty array, so an absent relation list stays
        /// absent on the entity. An empty array yields an empty array. Order is preserved, and a
        /// null element would throw when its fields are read.
        /// </summary>
        internal static AliModel.AppLibRelation[] CastModelToEntity(SemModel.AppLibRelation[] value)
        {
            if (value == null)
            {
                return null;
            }
            var list = new AliModel.AppLibRelation[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                list[i] = new AliModel.AppLibRelation()
                {
                    appId = value[i].appId,
                    appSourceId = value[i].appSourceId,
                    index = value[i].index,
                    iosSourceId = value[i].iosSourceId
                };
            }
            return list;
        }

        /// <summary>
        /// Same null handling and order rules as the app relation overload, copying the three image
        /// library fields.
        /// </summary>
        internal static AliModel.ImageLibRelation[] CastModelToEntity(SemModel.ImageLibRelation[] value)
        {
            if (value == null)
            {
                return null;
            }
            var list = new AliModel.ImageLibRelation[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                list[i] = new AliModel.ImageLibRelation()
                {
                    indexInMaterial = value[i].indexInMaterial,
                    libId = value[i].libId,
                    libType = value[i].libType
                };
            }
            return list;
        }

        /// <summary>
        /// Same null handling and order rules, copying only index and phoneId.
        /// </summary>
        internal static AliModel.PhoneLibRelation[] CastModelToEntity(SemModel.PhoneLibRelation[] value)
        {
            if (value == null)
            {
                return null;
            }
            var list = new AliModel.PhoneLibRelation[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                list[i] = new AliModel.PhoneLibRelation()
                {
                    index = value[i].index,
                    phoneId = value[i].phoneId
                };
            }
            return list;
        }

        /// <summary>
        /// This is the reverse of the model-to-entity app overload, and the read-side properties
        /// use it. A null array stays null, so callers of AppLibRelations must handle null as well
        /// as empty.
        /// </summary>
        internal static SemModel.AppLibRelation[] CastEntityToModel(AliModel.AppLibRelation[] value)
        {
            if (value == null)
            {
                return null;
            }
            var list = new SemModel.AppLibRelation[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                list[i] = new SemModel.AppLibRelation()
                {
                    appId = value[i].appId,
                    appSourceId = value[i].appSourceId,
                    index = value[i].index,
                    iosSourceId = value[i].iosSourceId
                };
            }
            return list;
        }

        /// <summary>
        /// This reverses the image overload with the same null passthrough and index-preserving
        /// copy.
        /// </summary>
        internal static SemModel.ImageLibRelation[] CastEntityToModel(AliModel.ImageLibRelation[] value)
        {
            if (value == null)
            {
                return null;
            }
            var list = new SemModel.ImageLibRelation[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                list[i] = new SemModel.ImageLibRelation()
                {
                    indexInMaterial = value[i].indexInMaterial,
                    libId = value[i].libId,
                    libType = value[i].libType
                };
            }
            return list;
        }

        /// <summary>
        /// This reverses the phone overload. PhoneLibRelation and ToModel rely on it to keep a null
        /// relation list as null.
        /// </summary>
        internal static SemModel.PhoneLibRelation[] CastEntityToModel(AliModel.PhoneLibRelation[] value)
        {
            if (value == null)
            {
                return null;
            }
            var list = new SemModel.PhoneLibRelation[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                list[i] = new SemModel.PhoneLibRelation()
                {
                    index = value[i].index,
                    phoneId = value[i].phoneId
                };
            }
            return list;
        }
    }
}
