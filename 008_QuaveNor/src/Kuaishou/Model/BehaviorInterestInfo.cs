/*
 * Data holder for two parallel arrays of BehaviorInterestItem trees, one kept under Behavior and
 * one under Interest.
 */
using Newtonsoft.Json;
using Prilarix.Data;
using Prilarix.Common;

namespace QuaveNor.Kuaishou.Model {
    public class BehaviorInterestInfo {
        public BehaviorInterestItem[] Behavior { get; set; }
        public BehaviorInterestItem[] Interest { get; set; }
    }
}
