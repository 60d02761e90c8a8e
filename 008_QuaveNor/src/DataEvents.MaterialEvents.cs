/*
 * Declares the internal subscription points for batch notifications about logos, paid and cost
 * reports, images, videos, tool lookups, goods, industries, audiences, data sources and creative
 * words. Every event has explicit add and remove accessors that pass its own backing delegate
 * field by reference to AddHandler or RemoveHandler, so those helpers can replace the stored
 * delegate in place. Because the accessors are custom, code that raises one of these events must
 * invoke the backing field, not the event name.
 */
using System;
using System.Threading;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// The field goes by ref because delegates are immutable: combining yields a new instance
        /// that must be written back to the field, and passing by value would drop the new
        /// subscriber.
        /// </summary>
        internal event LogoMd5_DetailListArrayEvent OnLogoMd5_DetailListArray
        {
            add { AddHandler(ref LogoMd5_DetailListArrayEvent, value); }
            // Remove must name the same field as add; pointing it at another field would leave the
            // handler attached to this one.
            remove { RemoveHandler(ref LogoMd5_DetailListArrayEvent, value); }
        }

        internal event OcpcPaidReport_AddArrayEvent OnOcpcPaidReport_AddArray
        {
            add { AddHandler(ref OcpcPaidReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref OcpcPaidReport_AddArrayEvent, value); }
        }

        internal event OcpcPayCostReport_AddArrayEvent OnOcpcPayCostReport_AddArray
        {
            add { AddHandler(ref OcpcPayCostReport_AddArrayEvent, value); }
            remove { RemoveHandler(ref OcpcPayCostReport_AddArrayEvent, value); }
        }

        /// <summary>
        /// The event shares its name with its delegate type, which C# allows. Its backing field
        /// takes the _Ex suffix, unlike most fields here, so anyone adding an event must make both
        /// accessors reference one matching field.
        /// </summary>
        internal event ImageInfo_AddArray_Event ImageInfo_AddArray_Event
        {
            add { AddHandler(ref ImageInfo_AddArray_Ex, value); }
            remove { RemoveHandler(ref ImageInfo_AddArray_Ex, value); }
        }

        internal event ImagesInfo_AddArray_Event ImagesInfo_AddArray_Event
        {
            add { AddHandler(ref ImagesInfo_AddArrayEvent, value); }
            remove { RemoveHandler(ref ImagesInfo_AddArrayEvent, value); }
        }

        /// <summary>
        /// The backing field is spelled exactly like the delegate type, while the event itself is
        /// exposed as OnVideoInfo_AddArray.
        /// </summary>
        internal event VideoInfo_AddArray_Event OnVideoInfo_AddArray
        {
            add { AddHandler(ref VideoInfo_AddArray_Event, value); }
            remove { RemoveHandler(ref VideoInfo_AddArray_Event, value); }
        }

        /// <summary>
        /// Singular VideoInfo and plural VideosInfo events use separate fields, so subscribing to
        /// one does not attach to the other.
        /// </summary>
        internal event VideosInfo_AddArray_Event VideosInfo_AddArray_Event
        {
            add { AddHandler(ref VideosInfo_AddArray_Ex, value); }
            remove { RemoveHandler(ref VideosInfo_AddArray_Ex, value); }
        }

        internal event ToolsLogSearchInfo_AddArray_Event ToolsLogSearchInfo_AddArray_Event
        {
            add { AddHandler(ref ToolsLogSearchInfo_AddArray_Ex, value); }
            remove { RemoveHandler(ref ToolsLogSearchInfo_AddArray_Ex, value); }
        }

        internal event ToolsRegionInfo_AddArray_Event ToolsRegionInfo_AddArray_Event
        {
            add { AddHandler(ref ToolsRegionInfo_AddArray_Ex, value); }
            remove { RemoveHandler(ref ToolsRegionInfo_AddArray_Ex, value); }
        }

        internal event AdvertiserGoodsInfo_AddArray_Event AdvertiserGoodsInfo_AddArray_Event
        {
            add { AddHandler(ref AdvertiserGoodsInfo_AddArray_Ex, value); }
            remove { RemoveHandler(ref AdvertiserGoodsInfo_AddArray_Ex, value); }
        }

        internal event ToolsIndustryInfo_AddArray_Event ToolsIndustryInfo_AddArray_Event
        {
            add { AddHandler(ref ToolsIndustryInfo_AddArrayEvent, value); }
            remove { RemoveHandler(ref ToolsIndustryInfo_AddArrayEvent, value); }
        }

        internal event CustomAudienceInfo_AddArray_Event CustomAudienceInfo_AddArray_Event
        {
            add { AddHandler(ref CustomAudienceInfo_AddArrayEvent, value); }
            remove { RemoveHandler(ref CustomAudienceInfo_AddArrayEvent, value); }
        }

        internal event DataSourceInfo_AddArray_Event DataSourceInfo_AddArray_Event
        {
            add { AddHandler(ref DataSourceInfo_AddArrayEvent, value); }
            remove { RemoveHandler(ref DataSourceInfo_AddArrayEvent, value); }
        }

        internal event AudiencePackageInfo_AddArray_Event AudiencePackageInfo_AddArray_Event
        {
            add { AddHandler(ref AudiencePackageInfo_AddArrayEvent, value); }
            remove { RemoveHandler(ref AudiencePackageInfo_AddArrayEvent, value); }
        }

        /// <summary>
        /// Audience packages and creative words have separate add, update and delete events, each
        /// with its own field, so a subscriber listens only to the operations it needs.
        /// </summary>
        internal event AudiencePackageInfo_UpdateArray_Event AudiencePackageInfo_UpdateArray_Event
        {
            add { AddHandler(ref AudiencePackageInfo_UpdateArrayEvent, value); }
            remove { RemoveHandler(ref AudiencePackageInfo_UpdateArrayEvent, value); }
        }

        internal event CreativeWordsInfo_UpdateArray_Event CreativeWordsInfo_UpdateArray_Event
        {
            add { AddHandler(ref CreativeWordsInfo_UpdateArrayEvent, value); }
            remove { RemoveHandler(ref CreativeWordsInfo_UpdateArrayEvent, value); }
        }

        internal event CreativeWordsInfo_DeleteArray_Event CreativeWordsInfo_DeleteArray_Event
        {
            add { AddHandler(ref CreativeWordsInfo_DeleteArrayEvent, value); }
            remove { RemoveHandler(ref CreativeWordsInfo_DeleteArrayEvent, value); }
        }

        internal event AudiencePackages_DeleteArray_Event AudiencePackages_DeleteArray_Event
        {
            add { AddHandler(ref AudiencePackages_DeleteArrayEvent, value); }
            remove { RemoveHandler(ref AudiencePackages_DeleteArrayEvent, value); }
        }

        /// <summary>
        /// Declaration order among these events has no effect on behavior; each one reaches only
        /// its own field.
        /// </summary>
        internal event CreativeWordsInfo_AddArray_Event CreativeWordsInfo_AddArray_Event
        {
            add { AddHandler(ref CreativeWordsInfo_AddArrayEvent, value); }
            remove { RemoveHandler(ref CreativeWordsInfo_AddArrayEvent, value); }
        }
    }
}
