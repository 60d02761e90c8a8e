/*
 * Keeps forty-nine volatile int fields covering a plan's identity, delivery type and status,
 * areas, budgets and budget modes, periods and schedules, targeting regions, and link,
 * landing-page and speed-up options. Every field starts at -1, so one that was never assigned
 * differs from zero. Volatile makes a write on one thread visible to reads on other threads.
 */
namespace QuaveNor.Model
{
    public partial class QH360AllIndex
    {
        internal volatile int Id = -1;
        internal volatile int Name = -1;
        internal volatile int AdvertId = -1;
        internal volatile int DeliveryType = -1;
        internal volatile int DeliveryStatus = -1;
        internal volatile int DeliveryArea = -1;
        internal volatile int TechnologyTrace = -1;
        internal volatile int WordPackageType = -1;
        internal volatile int AdzPath = -1;
        internal volatile int WordPackageFlag = -1;
        internal volatile int DeliveryNCI = -1;
        internal volatile int DeliverySwitch = -1;
        internal volatile int DeliveryPeriod = -1;
        internal volatile int CarryingPeriod = -1;
        internal volatile int ConsumeOrderIds = -1;
        /// <summary>
        /// Deleted, like the switch and flag fields below, is an int rather than a bool, so besides
        /// any real value it has the -1 unset state.
        /// </summary>
        internal volatile int Deleted = -1;
        /// <summary>
        /// DailyBudget and the other budget fields are plain ints, not decimals, so none of them
        /// can carry a fractional amount.
        /// </summary>
        internal volatile int DailyBudget = -1;
        internal volatile int BudgetDisplayMode = -1;
        internal volatile int RegularBudgetPlan = -1;
        internal volatile int CarryingPeriodHour = -1;
        internal volatile int ConsumeMode = -1;
        internal volatile int ClosingPointTrace = -1;
        internal volatile int DeliveryAppTypeId = -1;
        internal volatile int NightCharging500Flag = -1;
        internal volatile int BudgetMode = -1;
        internal volatile int BudgetModeType = -1;
        internal volatile int OneAdzRegularBudgetPlan = -1;
        internal volatile int SiteSchedule = -1;
        internal volatile int IsIntelligent = -1;
        internal volatile int ConsumeDownValue = -1;
        internal volatile int ConsumeUpValue = -1;
        /// <summary>
        /// Member names such as AdvertislementTargetingRegionCoding and ComputerLinkSheild keep
        /// their spelling as written. Renaming one changes the identifier that every reference to
        /// it must use.
        /// </summary>
        internal volatile int AdvertislementTargetingRegionCoding = -1;
        internal volatile int ExcludeRegionCoding = -1;
        internal volatile int LinkType = -1;
        internal volatile int LinkAddr = -1;
        internal volatile int InterceptAppAdvert = -1;
        internal volatile int AppId = -1;
        internal volatile int TimingLandingPage = -1;
        internal volatile int ComputerDestLinkSwitch = -1;
        internal volatile int RespectDestLink = -1;
        internal volatile int MobileDestLinkSwitch = -1;
        internal volatile int MobileAndWebDestLink = -1;
        internal volatile int DestLinkAffShowLink = -1;
        internal volatile int IsOpendSecondConfirmRecommand = -1;
        internal volatile int TimingLandingPageClosedType = -1;
        internal volatile int SiteWideExclusion = -1;
        internal volatile int ComputerLinkSheild = -1;
        internal volatile int WebSpeedUpDomainDN = -1;
        internal volatile int SpeedLinkImSwitch = -1;
    }
}
