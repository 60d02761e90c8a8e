/*
 * Holds one target package's OCPC settings, mostly as nullable values so an unset field stays null
 * rather than zero, plus arrays of bind scope, dataflow data and assist transaction types. Copy
 * produces a new instance carrying every property.
 */
using System;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class MOcpc
    {
        public long? AccountId { get; set; }
        public long? TargetPackageId { get; set; }
        public string TargetPackageName { get; set; }
        public int? OcpcBidType { get; set; }
        public int? EquipmentType { get; set; }

        public double? OcpcBid { get; set; }

        public double? EcpcMaxBidRatio { get; set; }
        public double? EcpcMinBidRatio { get; set; }

        public SDK.Model.TargetPackageBindInfo[] Scope { get; set; }

        public SDK.Model.TargetPackageDataflowInfo[] DataFlowData { get; set; }


        public int? OcpcStage { get; set; }
        public int? AdoptNoThreshold { get; set; }
        public int? Astat { get; set; }
        /// <summary>
        /// Not nullable, so an unassigned value reads as default(DateTime), which is
        /// DateTime.MinValue, rather than null.
        /// </summary>
        public DateTime WiseAuditTime { get; set; }
        public int[] AssistTransTypes { get; set; }

        public int? PackageStatus{ get; set; }
        public double? OcpcDeepCpa { get; set; }
        public int? DeepTypeStat { get; set; }
        public int? DeepTransTypeMode { get; set; }
        

        /// <summary>
        /// Shallow copy: the arrays Scope, DataFlowData and AssistTransTypes are shared with the
        /// original, so changing an element through one object shows in the other, while assigning
        /// a new array to one does not.
        /// </summary>
        public MOcpc Copy() {
            return new MOcpc()
            {
                AccountId = AccountId,
                Astat = Astat,
                AdoptNoThreshold = AdoptNoThreshold,
                AssistTransTypes = AssistTransTypes,
                DataFlowData = DataFlowData,
                DeepTypeStat = DeepTypeStat,
                EcpcMaxBidRatio = EcpcMaxBidRatio,
                EcpcMinBidRatio = EcpcMinBidRatio,
                EquipmentType = EquipmentType,
                OcpcBid = OcpcBid,
                OcpcBidType = OcpcBidType,
                OcpcDeepCpa = OcpcDeepCpa,
                OcpcStage = OcpcStage,
                PackageStatus = PackageStatus,
                Scope = Scope,
                TargetPackageId = TargetPackageId,
                TargetPackageName = TargetPackageName,
                WiseAuditTime = WiseAuditTime,
                DeepTransTypeMode= DeepTransTypeMode
            };
        }
    }
}
