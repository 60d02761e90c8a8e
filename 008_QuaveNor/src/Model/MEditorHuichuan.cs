/*
 * Plain data classes with auto-properties and no logic. Nothing here checks, links or fills their
 * values.
 */
using System;
using System.Collections.Generic;
using Huichuan = QuaveNor.Lanmenia;

namespace QuaveNor.Model
{
    public class MEditorHuichuan
    {
        /// <summary>
        /// Only platId, accountId and position are non-nullable, so they read 0 when unset. The
        /// other value fields use null to mean not set.
        /// </summary>
        public int platId { get; set; }
        public long accountId { get; set; }
        public int position { get; set; }
        public long? groupId { get; set; }
        public long? planId { get; set; }
        public string name { get; set; }
        public int? type { get; set; }
        public bool? pause { get; set; }
        public int? state { get; set; }
        public int? optTarget { get; set; }
        public int? delivery { get; set; }
        /// <summary>
        /// The list properties start as null, not empty, so callers must null-check before
        /// iterating.
        /// </summary>
        public List<Objective> objectives { get; set; }
        public string trackArgs { get; set; }
        public List<Targeting> targetings { get; set; }
        public double? budget { get; set; }
        public List<PlanSchedule> schedule { get; set; }
        public DateTime? startDate { get; set; }
        public DateTime? endDate { get; set; }
        public int? chargeType { get; set; }
        public List<BidType> bids { get; set; }
        public int? anxtStatus { get; set; }
        public int? index { get; set; }
    }

    /// <summary>
    /// Only this class carries [Serializable], so runtime serializers that require the attribute
    /// accept it but not the other two.
    /// </summary>
    [Serializable]
    public class GroupHcInfo
    {
        public long? AccountId { get; set; }
        public long? GroupId { get; set; }
        public string GroupName { get; set; }
        public Huichuan.EObjectiveType? ObjectiveType { get; set; }
        public bool? Pause { get; set; }
        public int? Index { get; set; }
    }

    public class GroupSimpleInfo
    {
        /// <summary>
        /// Unlike GroupHcInfo.GroupId, this field is non-nullable, so a missing id reads as 0.
        /// </summary>
        public long groupId { get; set; }
        public string groupName { get; set; }
        public bool? pause { get; set; }
        public string status { get; set; }
    }
}
