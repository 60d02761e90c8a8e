/*
 * Declares the internal events of this part of DataEvents: seven statistics-report notifications,
 * six account, token, login, auth and material-path notifications, and seven batch add or update
 * notifications for audiences, conversion types, Android and iOS apps, app categories and
 * interests. Each event has explicit accessors that forward to the shared AddHandler and
 * RemoveHandler helpers. Each accessor passes the event's backing delegate field by reference, so
 * the subscription logic lives in one place and the helpers can store the new delegate straight
 * into the field. Each backing field is referenced by the same name as its delegate type.
 */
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
        /// With explicit accessors the compiler generates no backing field for the event, so the
        /// field named after ref must be a field of DataEvents. Code inside the class has to raise
        /// the event through that field, because the event name itself cannot be invoked.
        /// </summary>
        internal event IdeaBfReport_StatisEvent IdeaBfReport_StatisNotify
        {
            // The ref argument lets the helper read and overwrite the field itself. Passed by
            // value, any assignment inside the helper would change only its own parameter, and the
            // field would never see the new handler.
            add { AddHandler(ref IdeaBfReport_StatisEvent, value); }
            remove { RemoveHandler(ref IdeaBfReport_StatisEvent, value); }
        }

        internal event AccountRegionReport_StatisEvent AccountRegionReport_StatisNotify
        {
            add { AddHandler(ref AccountRegionReport_StatisEvent, value); }
            remove { RemoveHandler(ref AccountRegionReport_StatisEvent, value); }
        }

        internal event PlanRegionReport_StatisEvent PlanRegionReport_StatisNotify
        {
            add { AddHandler(ref PlanRegionReport_StatisEvent, value); }
            remove { RemoveHandler(ref PlanRegionReport_StatisEvent, value); }
        }

        internal event GroupRegionReport_StatisEvent GroupRegionReport_StatisNotify
        {
            add { AddHandler(ref GroupRegionReport_StatisEvent, value); }
            remove { RemoveHandler(ref GroupRegionReport_StatisEvent, value); }
        }

        internal event AccountHourReport_StatisEvent AccountHourReport_StatisNotify
        {
            add { AddHandler(ref AccountHourReport_StatisEvent, value); }
            remove { RemoveHandler(ref AccountHourReport_StatisEvent, value); }
        }

        internal event PlanHourReport_StatisEvent PlanHourReport_StatisNotify
        {
            add { AddHandler(ref PlanHourReport_StatisEvent, value); }
            remove { RemoveHandler(ref PlanHourReport_StatisEvent, value); }
        }

        internal event KeywordHourReport_StatisEvent KeywordHourReport_StatisNotify
        {
            add { AddHandler(ref KeywordHourReport_StatisEvent, value); }
            remove { RemoveHandler(ref KeywordHourReport_StatisEvent, value); }
        }

        /// <summary>
        /// From here on the events carry account, token, login and auth requests instead of report
        /// statistics. They keep the same accessor form, so a new event needs only a delegate type,
        /// a matching field and a pair of accessors like these.
        /// </summary>
        internal event ResetAccountToken_Event ResetAccountToken_EventNotify
        {
            add { AddHandler(ref ResetAccountToken_Event, value); }
            remove { RemoveHandler(ref ResetAccountToken_Event, value); }
        }

        internal event SetAccountToken_Event SetAccountToken_EventNotify
        {
            add { AddHandler(ref SetAccountToken_Event, value); }
            remove { RemoveHandler(ref SetAccountToken_Event, value); }
        }

        internal event GetLoginInfo_Event GetLoginInfo_EventNotify
        {
            add { AddHandler(ref GetLoginInfo_Event, value); }
            remove { RemoveHandler(ref GetLoginInfo_Event, value); }
        }

        internal event GetAuthHeader_Event GetAuthHeader_EventNotify
        {
            add { AddHandler(ref GetAuthHeader_Event, value); }
            remove { RemoveHandler(ref GetAuthHeader_Event, value); }
        }

        internal event GetAuth_Event GetAuth_EventNotify
        {
            add { AddHandler(ref GetAuth_Event, value); }
            remove { RemoveHandler(ref GetAuth_Event, value); }
        }

        internal event GetUserMaterialPath_Event GetUserMaterialPath_EventNotify
        {
            add { AddHandler(ref GetUserMaterialPath_Event, value); }
            remove { RemoveHandler(ref GetUserMaterialPath_Event, value); }
        }

        /// <summary>
        /// The batch add and update events start here. Each event has its own delegate field, so
        /// Audience_AddArrayNotify and Audience_UpdateArrayNotify keep separate subscriber lists
        /// even though both concern audiences.
        /// </summary>
        internal event Audience_AddArrayEvent Audience_AddArrayNotify
        {
            add { AddHandler(ref Audience_AddArrayEvent, value); }
            remove { RemoveHandler(ref Audience_AddArrayEvent, value); }
        }

        internal event Audience_UpdateArrayEvent Audience_UpdateArrayNotify
        {
            add { AddHandler(ref Audience_UpdateArrayEvent, value); }
            remove { RemoveHandler(ref Audience_UpdateArrayEvent, value); }
        }

        internal event AdConvertType_AddArrayEvent AdConvertType_AddArrayNotify
        {
            add { AddHandler(ref AdConvertType_AddArrayEvent, value); }
            remove { RemoveHandler(ref AdConvertType_AddArrayEvent, value); }
        }

        internal event AndroidApp_AddArrayEvent AndroidApp_AddArrayNotify
        {
            add { AddHandler(ref AndroidApp_AddArrayEvent, value); }
            remove { RemoveHandler(ref AndroidApp_AddArrayEvent, value); }
        }

        internal event IosApp_AddArrayEvent IosApp_AddArrayNotify
        {
            add { AddHandler(ref IosApp_AddArrayEvent, value); }
            remove { RemoveHandler(ref IosApp_AddArrayEvent, value); }
        }

        internal event AppCategory_AddArrayEvent AppCategory_AddArrayNotify
        {
            add { AddHandler(ref AppCategory_AddArrayEvent, value); }
            remove { RemoveHandler(ref AppCategory_AddArrayEvent, value); }
        }

        internal event Interest_AddArrayEvent Interest_AddArrayNotify
        {
            add { AddHandler(ref Interest_AddArrayEvent, value); }
            remove { RemoveHandler(ref Interest_AddArrayEvent, value); }
        }
    }
}
