namespace Prilarix.Data
{
    // The platform databases under the names that QuaveNor.DataMethods writes through (the older data API):
    // each is the Data.V3 database class of the same tables, with the tables that the callers name with
    // an underscore ("Material_Targeting") answering under that name as well.

    /// <summary> The HuiChuan database: <see cref="V3.HuiChuan"/>. </summary>
    public partial class FeedHuiChuan : V3.HuiChuan
    {
        /// <summary> The account's index in the database named (the HuiChuan data database). </summary>
        public static V3.DBIndex GetIndex(long userId, long groupId, int plat, long accId, EDataBase dataBase) => GetDBIndex(userId, groupId, accId);

        public static Prilarix.Data.V3.Huichuan.MaterialAdConvert Material_AdConvert => MaterialAdConvert;
        public static Prilarix.Data.V3.Huichuan.MaterialAndroidApp Material_AndroidApp => MaterialAndroidApp;
        public static Prilarix.Data.V3.Huichuan.MaterialAndroidAppChannelPackage Material_AndroidApp_ChannelPackage => MaterialAndroidAppChannelPackage;
        public static Prilarix.Data.V3.Huichuan.MaterialAppCategory Material_AppCategory => MaterialAppCategory;
        public static Prilarix.Data.V3.Huichuan.MaterialAudience Material_Audience => MaterialAudience;
        public static Prilarix.Data.V3.Huichuan.MaterialConvertMonitor Material_ConvertMonitor => MaterialConvertMonitor;
        public static Prilarix.Data.V3.Huichuan.MaterialCreativeIndustryTree Material_CreativeIndustryTree => MaterialCreativeIndustryTree;
        public static Prilarix.Data.V3.Huichuan.MaterialInterest Material_Interest => MaterialInterest;
        public static Prilarix.Data.V3.Huichuan.MaterialIosApp Material_IosApp => MaterialIosApp;
        public static Prilarix.Data.V3.Huichuan.MaterialMcLogo Material_McLogo => MaterialMcLogo;
        public static Prilarix.Data.V3.Huichuan.MaterialMcVideo Material_McVideo => MaterialMcVideo;
        public static Prilarix.Data.V3.Huichuan.MaterialRegion Material_Region => MaterialRegion;
        public static Prilarix.Data.V3.Huichuan.MaterialSitePage Material_SitePage => MaterialSitePage;
        public static Prilarix.Data.V3.Huichuan.MaterialTargeting Material_Targeting => MaterialTargeting;
        public static Prilarix.Data.V3.Huichuan.MaterialTargetingPackage Material_TargetingPackage => MaterialTargetingPackage;
        public static Prilarix.Data.V3.Huichuan.MaterialUploadImage Material_UploadImage => MaterialUploadImage;
        public static Prilarix.Data.V3.Huichuan.MaterialWordPackage Material_WordPackage => MaterialWordPackage;
        public static Prilarix.Data.V3.Huichuan.PlanBidType Plan_BidType => PlanBidType;
        public static Prilarix.Data.V3.Huichuan.PlanObjective Plan_Objective => PlanObjective;
        public static Prilarix.Data.V3.Huichuan.PlanTargeting Plan_Targeting => PlanTargeting;
    }

    /// <summary>
    /// The database of a platform that the older data API names when it asks for an index: the data
    /// database (the only one its callers name).
    /// </summary>
    public enum EDataBase
    {
        Data,
    }
}
