// The region types PlanAdd writes into RegionEditModel.rtype (an int): written from that caller, with the values
// of the built QuaveNor.Common.ERegionType that 029 BPlanEditor reads the same field by.
namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    internal static class ERegionType
    {
        /// <summary> 不限地域 </summary>
        public const int 不限地域 = (int)QuaveNor.Common.ERegionType.AllRegion;
        /// <summary> 指定地域 </summary>
        public const int 指定地域 = (int)QuaveNor.Common.ERegionType.AppointRegion;
    }
}
