/*
 * Adds a set of public snake_case properties to the nested AdUpdateItemNew class, each backed by
 * one private field. Every accessor only reads or writes that field, with no checks or conversion.
 * Since no field has an initializer, every value starts as null until a caller assigns it.
 */
using Prilarix.Common;
using QuaveNor.Toutiao.Model;
using System.Collections.Generic;
using static QuaveNor.Toutiao.Api.AdService;

namespace QuaveNor.Toutiao.Api
{
    public partial class AdService:serviceBaisc
    {
        public partial class AdUpdateItemNew
        {
            /// <summary>
            /// The nullable int lets an unset value (null) be told apart from an explicit 0.
            /// </summary>
            public int? auto_extend_enabled { get { return autoExtendEnabled; } set { autoExtendEnabled = value; } }
            public List<string> auto_extend_targets { get { return autoExtendTargets; } set { autoExtendTargets = value; } }
            public List<int> launch_price { get { return launchPrice; } set { launchPrice = value; } }

            public string adjust_cpa { get { return adjustCpa; } set { adjustCpa = value; } }
            public string flow_control_mode { get { return flowControlMode; } set { flowControlMode = value; } }
            /// <summary>
            /// From here on, several properties store into fields with unrelated names: budget uses
            /// bidPrice, start_time uses campaignLabel, and schedule_type uses landingUrl. When
            /// changing a field, find its property by the accessor body rather than by name.
            /// </summary>
            public double? budget { get { return bidPrice; } set { bidPrice = value; } }
            public string start_time { get { return campaignLabel; } set { campaignLabel = value; } }
            public string end_time { get { return creativeTitle; } set { creativeTitle = value; } }
            public string schedule_type { get { return landingUrl; } set { landingUrl = value; } }
            public string schedule_time { get { return displayLocation; } set { displayLocation = value; } }
            public string pricing { get { return dispatchChannel; } set { dispatchChannel = value; } }
            /// <summary>
            /// The bid, CPA and ROI values are nullable doubles, so null means no value was given,
            /// which is different from zero.
            /// </summary>
            public double? bid { get { return bid5; } set { bid5 = value; } }
            public double? cpa_bid { get { return cpaBid; } set { cpaBid = value; } }
            public string deep_bid_type { get { return bidType; } set { bidType = value; } }
            public double? deep_cpabid { get { return deepCpaBid; } set { deepCpaBid = value; } }
            public double? luban_roi_goal { get { return lubanRoiGoal; } set { lubanRoiGoal = value; } }
            public double? roi_goal { get { return roiGoal; } set { roiGoal = value; } }
            /// <summary>
            /// The getter returns the stored list itself, so adding to the returned list changes
            /// this object's value.
            /// </summary>
            public List<string> track_url { get { return trackUrlValue; } set { trackUrlValue = value; } }
            public List<string> action_track_url { get { return actionTrackUrl; } set { actionTrackUrl = value; } }
            /// <summary>
            /// The three video track URL lists are held in includedKeywords, excludedKeywords and
            /// dispatchTags, in that order.
            /// </summary>
            public List<string> video_play_effective_track_url { get { return includedKeywords; } set { includedKeywords = value; } }
            public List<string> video_play_done_track_url { get { return excludedKeywords; } set { excludedKeywords = value; } }
            public List<string> video_play_track_url { get { return dispatchTags; } set { dispatchTags = value; } }

            /// <summary>
            /// Each field here backs exactly one public property above.
            /// </summary>
            private int? autoExtendEnabled;
            private List<string> autoExtendTargets;
            private List<int> launchPrice;
            private string adjustCpa;
            private string flowControlMode;
            private double? bidPrice;
            private string campaignLabel;
            private string creativeTitle;
            private string landingUrl;
            private string displayLocation;
            private string dispatchChannel;
            private double? bid5;
            private double? cpaBid;
            private string bidType;
            private double? deepCpaBid;
            private double? lubanRoiGoal;
            private double? roiGoal;
            private List<string> trackUrlValue;
            private List<string> actionTrackUrl;
            private List<string> includedKeywords;
            private List<string> excludedKeywords;
            private List<string> dispatchTags;
        }
    }
}
