/*
 * Wraps a Sogou group record so its fields can be read through IGroupInfo and turned into a
 * GroupInfo model, and converts GroupEdit inputs back into the service's group type. Reads go
 * through the base class's Value. ToModel copies the read-only properties and stamps the platform
 * id, so Status arrives already mapped to a platform-neutral code.
 */
using Prilarix.Common;
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using QuaveNor.Sogou.Api;

namespace QuaveNor.Sogou.Adapter
{
    public class AdapterGroup : BasicAdapterSogou<CpcGrpService.cpcGrpType>, IGroupInfo, global::QuaveNor.Interface.ISDKModel<GroupInfo>
    {
        public AdapterGroup(CpcGrpService.cpcGrpType value)
            : base(value)
        {
        }
        public long? GroupId => Value.cpcGrpId;
        public long? PlanId => Value.cpcPlanId;
        public string GroupName => Value.cpcGrpName;
        public double? MaxPrice => Value.maxPrice;
        public string[] NegativeWords => Value.negativeWords;
        public string[] ExactNegativeWords => Value.exactNegativeWords;
        public bool? Pause => Value.pause;
        /// <summary>
        /// The raw service status is translated by StatusManager.ToCode for platform S, group
        /// material and PC device, so callers never see the Sogou value directly.
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.S, EMaterialType.Group, Value.status,  EDevice.PC);

        public GroupInfo ToModel()
        {
            return new GroupInfo
            {
                PlatId = (int)EPlatform.S,
                GroupId = GroupId,
                PlanId = PlanId,
                GroupName = GroupName,
                MaxPrice = MaxPrice,
                NegativeWords = NegativeWords,
                ExactNegativeWords = ExactNegativeWords,
                Pause = Pause,
                Status = Status
            };
        }

        /// <summary>
        /// Builds one service record per edit at the same index, and an empty input gives an empty
        /// array. A missing GroupId becomes 0, while the other nullable fields pass through
        /// unchanged.
        /// </summary>
        internal static CpcGrpService.cpcGrpType[] AdaptToUnCommonArray(GroupEdit[] a)
        {
            var result = new CpcGrpService.cpcGrpType[a.Length];
            for (var i = 0; i < a.Length; ++i)
            {
                // An empty negative-word list is sent as the single entry "-" while null stays
                // null, so NegativeWords = [] becomes ["-"] and NegativeWords = null is sent as
                // null.
                result[i] = new CpcGrpService.cpcGrpType
                {
                    cpcGrpId = a[i].GroupId.HasValue ? a[i].GroupId.Value : 0,
                    cpcPlanId = a[i].PlanId,
                    cpcGrpName = a[i].GroupName,
                    maxPrice = a[i].MaxPrice,
                    negativeWords = (a[i].NegativeWords != null && a[i].NegativeWords.Length == 0) ? new string[] { "-" } : a[i].NegativeWords,
                    exactNegativeWords = (a[i].ExactNegativeWords != null && a[i].ExactNegativeWords.Length == 0) ? new string[] { "-" } : a[i].ExactNegativeWords,
                    pause = a[i].Pause
                };
            }
            return result;
        }
    }
}
