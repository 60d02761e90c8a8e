namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Targeting values of the HuiChuan account package. Written from its caller
    /// (BPlanEditor.GetAccWork: all regions, all ages, 4G network, the default platform).
    /// </summary>
    public static class HCConst
    {
        /// <summary>Default platform: 1, all platforms (the types 2 and 4 take 32120/32110).</summary>
        public const string WORKER_ONE = "1";

        /// <summary>Any age: -1, the "any" value BPlan.Updaters writes when it resets a targeting.</summary>
        public const string WORKERAGE_ALL = "-1";

        /// <summary>4G network environment.</summary>
        public const string NETWORK_4G = "4";
    }
}
