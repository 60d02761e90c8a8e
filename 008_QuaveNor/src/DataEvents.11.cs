using System;
using System.Threading;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Every event here routes through the same compare-and-swap helpers, so subscribe and
        /// unsubscribe are thread-safe without locking the instance. Each event needs its own
        /// backing field.
        /// </summary>
        internal event LogoMd5_DetailListArrayEvent OnLogoMd5_DetailListArray
        {
            add { AddHandler(ref s38u5qcq8v, value); }
            remove { RemoveHandler(ref s38u5qcq8v, value); }
        }

        internal event OcpcPaidReport_AddArrayEvent OnOcpcPaidReport_AddArray
        {
            add { AddHandler(ref WFKucYf0k8, value); }
            remove { RemoveHandler(ref WFKucYf0k8, value); }
        }

        internal event OcpcPayCostReport_AddArrayEvent OnOcpcPayCostReport_AddArray
        {
            add { AddHandler(ref RiVuGif58T, value); }
            remove { RemoveHandler(ref RiVuGif58T, value); }
        }

        internal event ImageInfo_AddArray_Event ImageInfo_AddArray_Event
        {
            add { AddHandler(ref koxuBlBFqV, value); }
            remove { RemoveHandler(ref koxuBlBFqV, value); }
        }

        internal event ImagesInfo_AddArray_Event ImagesInfo_AddArray_Event
        {
            add { AddHandler(ref JdiuAuSPss, value); }
            remove { RemoveHandler(ref JdiuAuSPss, value); }
        }

        internal event VideoInfo_AddArray_Event VideoInfo_AddArray_Event
        {
            add { AddHandler(ref m9euDBYpdd, value); }
            remove { RemoveHandler(ref m9euDBYpdd, value); }
        }

        internal event VideosInfo_AddArray_Event VideosInfo_AddArray_Event
        {
            add { AddHandler(ref k88uM7tZ50, value); }
            remove { RemoveHandler(ref k88uM7tZ50, value); }
        }

        internal event ToolsLogSearchInfo_AddArray_Event ToolsLogSearchInfo_AddArray_Event
        {
            add { AddHandler(ref UrZu87hewV, value); }
            remove { RemoveHandler(ref UrZu87hewV, value); }
        }

        internal event ToolsRegionInfo_AddArray_Event ToolsRegionInfo_AddArray_Event
        {
            add { AddHandler(ref vh1uqtDwFg, value); }
            remove { RemoveHandler(ref vh1uqtDwFg, value); }
        }

        internal event AdvertiserGoodsInfo_AddArray_Event AdvertiserGoodsInfo_AddArray_Event
        {
            add { AddHandler(ref demugA2msE, value); }
            remove { RemoveHandler(ref demugA2msE, value); }
        }

        internal event ToolsIndustryInfo_AddArray_Event ToolsIndustryInfo_AddArray_Event
        {
            add { AddHandler(ref TivuuLrHve, value); }
            remove { RemoveHandler(ref TivuuLrHve, value); }
        }

        internal event CustomAudienceInfo_AddArray_Event CustomAudienceInfo_AddArray_Event
        {
            add { AddHandler(ref yVau7SutAH, value); }
            remove { RemoveHandler(ref yVau7SutAH, value); }
        }

        internal event DataSourceInfo_AddArray_Event DataSourceInfo_AddArray_Event
        {
            add { AddHandler(ref EsbuC4eIBu, value); }
            remove { RemoveHandler(ref EsbuC4eIBu, value); }
        }

        internal event AudiencePackageInfo_AddArray_Event AudiencePackageInfo_AddArray_Event
        {
            add { AddHandler(ref KGCu3Jjbdd, value); }
            remove { RemoveHandler(ref KGCu3Jjbdd, value); }
        }

        internal event AudiencePackageInfo_UpdateArray_Event AudiencePackageInfo_UpdateArray_Event
        {
            add { AddHandler(ref gmauSMhX91, value); }
            remove { RemoveHandler(ref gmauSMhX91, value); }
        }

        internal event CreativeWordsInfo_UpdateArray_Event CreativeWordsInfo_UpdateArray_Event
        {
            add { AddHandler(ref WPpu62ZDH3, value); }
            remove { RemoveHandler(ref WPpu62ZDH3, value); }
        }

        internal event CreativeWordsInfo_DeleteArray_Event CreativeWordsInfo_DeleteArray_Event
        {
            add { AddHandler(ref QlRuINtTpP, value); }
            remove { RemoveHandler(ref QlRuINtTpP, value); }
        }

        internal event AudiencePackages_DeleteArray_Event AudiencePackages_DeleteArray_Event
        {
            add { AddHandler(ref QsOuxMHP7Y, value); }
            remove { RemoveHandler(ref QsOuxMHP7Y, value); }
        }

        internal event CreativeWordsInfo_AddArray_Event CreativeWordsInfo_AddArray_Event
        {
            add { AddHandler(ref iRYumCJFkQ, value); }
            remove { RemoveHandler(ref iRYumCJFkQ, value); }
        }
    }
}
