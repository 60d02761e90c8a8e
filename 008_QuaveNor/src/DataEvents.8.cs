using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Every event here follows one pattern: each has its own backing delegate field, updated
        /// only through AddHandler and RemoveHandler, so subscribing from several threads at once
        /// needs no lock.
        /// </summary>
        internal event IdeaBfReport_StatisEvent IdeaBfReport_StatisNotify
        {
            add { AddHandler(ref ytVgAjo7wo, value); }
            remove { RemoveHandler(ref ytVgAjo7wo, value); }
        }

        internal event AccountRegionReport_StatisEvent AccountRegionReport_StatisNotify
        {
            add { AddHandler(ref pkJgD3DNle, value); }
            remove { RemoveHandler(ref pkJgD3DNle, value); }
        }

        internal event PlanRegionReport_StatisEvent PlanRegionReport_StatisNotify
        {
            add { AddHandler(ref PwdgMF5BDD, value); }
            remove { RemoveHandler(ref PwdgMF5BDD, value); }
        }

        internal event GroupRegionReport_StatisEvent GroupRegionReport_StatisNotify
        {
            add { AddHandler(ref cbKg8IcQQx, value); }
            remove { RemoveHandler(ref cbKg8IcQQx, value); }
        }

        internal event AccountHourReport_StatisEvent AccountHourReport_StatisNotify
        {
            add { AddHandler(ref CfngqkKXkp, value); }
            remove { RemoveHandler(ref CfngqkKXkp, value); }
        }

        internal event PlanHourReport_StatisEvent PlanHourReport_StatisNotify
        {
            add { AddHandler(ref yjLggcLTFg, value); }
            remove { RemoveHandler(ref yjLggcLTFg, value); }
        }

        internal event KeywordHourReport_StatisEvent KeywordHourReport_StatisNotify
        {
            add { AddHandler(ref khtgulQX35, value); }
            remove { RemoveHandler(ref khtgulQX35, value); }
        }

        internal event ResetAccountToken_Event ResetAccountToken_EventNotify
        {
            add { AddHandler(ref ti9g7xayAB, value); }
            remove { RemoveHandler(ref ti9g7xayAB, value); }
        }

        internal event SetAccountToken_Event SetAccountToken_EventNotify
        {
            add { AddHandler(ref XtugCGfnt3, value); }
            remove { RemoveHandler(ref XtugCGfnt3, value); }
        }

        internal event GetLoginInfo_Event GetLoginInfo_EventNotify
        {
            add { AddHandler(ref oI3g3LxThP, value); }
            remove { RemoveHandler(ref oI3g3LxThP, value); }
        }

        internal event GetAuthHeader_Event GetAuthHeader_EventNotify
        {
            add { AddHandler(ref ze0gSwFgBF, value); }
            remove { RemoveHandler(ref ze0gSwFgBF, value); }
        }

        internal event GetAuth_Event GetAuth_EventNotify
        {
            add { AddHandler(ref k9eg6hKM3R, value); }
            remove { RemoveHandler(ref k9eg6hKM3R, value); }
        }

        internal event GetUserMaterialPath_Event GetUserMaterialPath_EventNotify
        {
            add { AddHandler(ref RJogI5oPf0, value); }
            remove { RemoveHandler(ref RJogI5oPf0, value); }
        }

        internal event Audience_AddArrayEvent Audience_AddArrayNotify
        {
            add { AddHandler(ref RlngxkhSy8, value); }
            remove { RemoveHandler(ref RlngxkhSy8, value); }
        }

        internal event Audience_UpdateArrayEvent Audience_UpdateArrayNotify
        {
            add { AddHandler(ref QkKgmIguC3, value); }
            remove { RemoveHandler(ref QkKgmIguC3, value); }
        }

        internal event AdConvertType_AddArrayEvent AdConvertType_AddArrayNotify
        {
            add { AddHandler(ref VLwgru7bWH, value); }
            remove { RemoveHandler(ref VLwgru7bWH, value); }
        }

        internal event AndroidApp_AddArrayEvent AndroidApp_AddArrayNotify
        {
            add { AddHandler(ref Jw8gjcZWvO, value); }
            remove { RemoveHandler(ref Jw8gjcZWvO, value); }
        }

        internal event IosApp_AddArrayEvent IosApp_AddArrayNotify
        {
            add { AddHandler(ref pm2gOaK3HN, value); }
            remove { RemoveHandler(ref pm2gOaK3HN, value); }
        }

        internal event AppCategory_AddArrayEvent AppCategory_AddArrayNotify
        {
            add { AddHandler(ref BprgdyhIJN, value); }
            remove { RemoveHandler(ref BprgdyhIJN, value); }
        }

        internal event Interest_AddArrayEvent Interest_AddArrayNotify
        {
            add { AddHandler(ref mqTglYtEG7, value); }
            remove { RemoveHandler(ref mqTglYtEG7, value); }
        }
    }
}
