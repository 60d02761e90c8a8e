namespace Prilarix.Data
{
    // The platform databases under the names that QuaveNor.DataMethods writes through (the older data API):
    // each is the Data.V3 database class of the same tables, with the tables that the callers name with
    // an underscore ("Material_Targeting") answering under that name as well.

    /// <summary> The Kuaishou database: <see cref="V3.KuaiShou"/>. </summary>
    public class FeedKuaiShou : V3.KuaiShou
    {
        /// <summary> The account's index (the platform is the database's own). </summary>
        public static V3.DBIndex GetIndex(long userId, long groupId, int plat, long accId) => GetDBIndex(userId, groupId, accId);

        public static Prilarix.Data.V3.Kuaishou.GroupDiverseData Group_DiverseData => GroupDiverseData;
        public static Prilarix.Data.V3.Kuaishou.GroupGiftData Group_GiftData => GroupGiftData;
        public static Prilarix.Data.V3.Kuaishou.GroupTarget Group_Target => GroupTarget;
        public static Prilarix.Data.V3.Kuaishou.GroupTargeting Group_Targeting => GroupTargeting;
        public static Prilarix.Data.V3.Kuaishou.IdeaDisplayInfo Idea_DisplayInfo => IdeaDisplayInfo;
        public static Prilarix.Data.V3.Kuaishou.IdeaProgrammedCreativeMaterial Idea_ProgrammedCreativeMaterial => IdeaProgrammedCreativeMaterial;
        public static Prilarix.Data.V3.Kuaishou.MaterialActionBarText Material_ActionBarText => MaterialActionBarText;
        public static Prilarix.Data.V3.Kuaishou.MaterialApp Material_App => MaterialApp;
        public static Prilarix.Data.V3.Kuaishou.MaterialBehavior Material_Behavior => MaterialBehavior;
        public static Prilarix.Data.V3.Kuaishou.MaterialConversionInfos Material_ConversionInfos => MaterialConversionInfos;
        public static Prilarix.Data.V3.Kuaishou.MaterialConvert Material_Convert => MaterialConvert;
        public static Prilarix.Data.V3.Kuaishou.MaterialCreativeCategory Material_CreativeCategory => MaterialCreativeCategory;
        public static Prilarix.Data.V3.Kuaishou.MaterialCreativeWord Material_CreativeWord => MaterialCreativeWord;
        public static Prilarix.Data.V3.Kuaishou.MaterialImage Material_Image => MaterialImage;
        public static Prilarix.Data.V3.Kuaishou.MaterialInterest Material_Interest => MaterialInterest;
        public static Prilarix.Data.V3.Kuaishou.MaterialKeyFrame Material_KeyFrame => MaterialKeyFrame;
        public static Prilarix.Data.V3.Kuaishou.MaterialPage Material_Page => MaterialPage;
        public static Prilarix.Data.V3.Kuaishou.MaterialPopulation Material_Population => MaterialPopulation;
        public static Prilarix.Data.V3.Kuaishou.MaterialTargetTemplate Material_TargetTemplate => MaterialTargetTemplate;
        public static Prilarix.Data.V3.Kuaishou.MaterialTargetingTags Material_TargetingTags => MaterialTargetingTags;
        public static Prilarix.Data.V3.Kuaishou.MaterialVideo Material_Video => MaterialVideo;
        public static Prilarix.Data.V3.Kuaishou.MaterialWhiteList Material_WhiteList => MaterialWhiteList;
    }
}
