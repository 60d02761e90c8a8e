using System.Collections.Generic;
using QuaveNor.Model;
using QuaveNor.MyStatus;

namespace QuaveNor.SEM
{
    /// <summary>
    /// QuaveNor.MyStatus.StatusManager (platform status codes to the shared codes and names) under the
    /// name the SEM editors call it by: each member hands on to it. The platform is taken as either
    /// platform enum; the two share their numbers.
    /// </summary>
    public static class StatusManager
    {
        public static StatusItem GetStatus(QuaveNor.EPlatform plat, EMaterialType mType, int code, EDevice device = EDevice.PC)
            => QuaveNor.MyStatus.StatusManager.GetStatus(plat, mType, code, device);

        public static StatusItem GetStatus(Prilarix.Common.EPlatform plat, EMaterialType mType, int code, EDevice device = EDevice.PC)
            => QuaveNor.MyStatus.StatusManager.GetStatus((QuaveNor.EPlatform)(int)plat, mType, code, device);

        public static List<StatusItem> GetStatusByLevel(EMaterialType mType, EDevice device = EDevice.PC, QuaveNor.EPlatform plat = QuaveNor.EPlatform.Targeting)
            => QuaveNor.MyStatus.StatusManager.GetStatusByLevel(mType, device, plat);

        public static List<StatusItem> GetStatusByLevel(EMaterialType mType, EDevice device, Prilarix.Common.EPlatform plat)
            => QuaveNor.MyStatus.StatusManager.GetStatusByLevel(mType, device, (QuaveNor.EPlatform)(int)plat);

        public static int? ToCode(QuaveNor.EPlatform plat, EMaterialType mType, int? code, EDevice device = EDevice.PC)
            => QuaveNor.MyStatus.StatusManager.ToCode(plat, mType, code, device);

        public static int? ToCode(Prilarix.Common.EPlatform plat, EMaterialType mType, int? code, EDevice device = EDevice.PC)
            => QuaveNor.MyStatus.StatusManager.ToCode((QuaveNor.EPlatform)(int)plat, mType, code, device);

        public static int ToCode(QuaveNor.EPlatform plat, EMaterialType mType, string desc, EDevice device = EDevice.PC)
            => QuaveNor.MyStatus.StatusManager.ToCode(plat, mType, desc, device);

        public static int ToCode(Prilarix.Common.EPlatform plat, EMaterialType mType, string desc, EDevice device = EDevice.PC)
            => QuaveNor.MyStatus.StatusManager.ToCode((QuaveNor.EPlatform)(int)plat, mType, desc, device);

        public static string ToDesc(QuaveNor.EPlatform plat, EMaterialType mType, int? code, EDevice device = EDevice.PC)
            => QuaveNor.MyStatus.StatusManager.ToDesc(plat, mType, code, device);

        public static string ToDesc(Prilarix.Common.EPlatform plat, EMaterialType mType, int? code, EDevice device = EDevice.PC)
            => QuaveNor.MyStatus.StatusManager.ToDesc((QuaveNor.EPlatform)(int)plat, mType, code, device);
    }
}
