/*
 * Wraps one item from the creative material listing and maps its id, ad, advertiser, title, status
 * and image fields into an IdeaTtInfo. Properties read Value on each access, parsing status
 * strings through EnumHelper.Parse and image info through ToImageInfo1, and ToModel copies them
 * into a fresh model.
 */
using System.Collections.Generic;
using QuaveNor.Model;
using QuaveNor.Toutiao;
using static QuaveNor.Toutiao.Api.CreativeService;
using ImageInfo1 = QuaveNor.Model.ImageInfo1;

namespace QuaveNor.Toutiao
{
    public class AdapterIdea2 : BasicAdapterToutiao<CreativeMaterialReadItem>, global::QuaveNor.Interface.ISDKModel<IdeaTtInfo>
    {
        public AdapterIdea2(CreativeMaterialReadItem value) : base(value)
        {
        }


        public long IdeaId
        {
            get
            {
                return Value.id;
            }
        }

        public long AdId
        {
            get { return Value.ad_id; }
        }

        public long AccoundId
        {
            get
            {
                return Value.advertiser_id;
            }
        }

        public string Title
        {
            get
            {
                return Value.title;
            }
        }

        /// <summary>
        /// The property is non-nullable, so ToModel's cast to EIdeaStatus? always gives the model a
        /// value, never null.
        /// </summary>
        public EIdeaStatus Status
        {
            get
            {
                return EnumHelper.Parse<EIdeaStatus>(Value.status);
            }
        }

        public EIdeaOperateStatus? OptStatus
        {
            get
            {
                return EnumHelper.Parse<EIdeaOperateStatus>(Value.opt_status);
            }
        }

        public EMaterialType1 ImageMode
        {
            get
            {
                return EnumHelper.Parse<EMaterialType1>(Value.image_mode);
            }
        }

        public List<ImageInfo1> ImageInfo
        {
            get
            {
                // The conversion runs again on every read.
                return ToImageInfo1(Value.image_info);
            }
        }

        /// <summary>
        /// Unlike the detail and creation adapters, this one fills IdeaId; ad_id goes into PlanId
        /// as there.
        /// </summary>
        public IdeaTtInfo ToModel()
        {
            IdeaTtInfo dest = new IdeaTtInfo();
            dest.IdeaId = this.IdeaId;
            dest.PlanId = this.AdId;
            dest.AccountId = this.AccoundId;
            dest.Title = this.Title;
            dest.Status = (QuaveNor.EIdeaStatus?)this.Status;
            // This parses opt_status straight into the QuaveNor enum instead of casting OptStatus.
            // The value therefore comes from EnumHelper.Parse for that type rather than from a
            // by-number cast, as Status and ImageMode use.
            dest.OptStatus = EnumHelper.Parse<QuaveNor.EIdeaOperateStatus>(Value.opt_status);
            dest.ImageMode = (QuaveNor.EMaterialType1?)this.ImageMode;
            dest.ImageInfo = this.ImageInfo;
            return dest;
        }
    }
}
