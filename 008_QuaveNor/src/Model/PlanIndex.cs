/*
 * Groups twenty-three volatile int fields for plan properties, from account and id through budget,
 * targeting, delivery and landing pages to material lists. Each starts at -1, so a field that was
 * never assigned differs from a real zero, and volatile makes a write on one thread visible to
 * reads on other threads.
 */
namespace QuaveNor.Model
{
    public partial class PlanIndex
    {
        /// <summary>
        /// Each field is an int whatever its name says, so Name or LandingPage holds a number, not
        /// text; a new property needs its own int field set to -1 like the rest.
        /// </summary>
        internal volatile int AccountId = -1;
        internal volatile int Id = -1;
        internal volatile int Name = -1;
        internal volatile int OptStatus = -1;
        internal volatile int Budget = -1;
        internal volatile int RegionTarget = -1;
        internal volatile int ExcludeIp = -1;
        internal volatile int BudgetType = -1;
        internal volatile int ExposureClass = -1;
        internal volatile int ConversionType = -1;
        internal volatile int ExposureType = -1;
        internal volatile int DeliveryMode = -1;
        internal volatile int RtaSwitch = -1;
        internal volatile int RtaId = -1;
        internal volatile int RtaName = -1;
        internal volatile int LandingPage = -1;
        internal volatile int IsSdk = -1;
        internal volatile int OtherLandingPages = -1;
        internal volatile int SceneType = -1;
        internal volatile int IsCollection = -1;
        internal volatile int ADMaterialIds = -1;
        internal volatile int ImageMaterialIds = -1;
        internal volatile int IsAwemeIp = -1;
    }
}
