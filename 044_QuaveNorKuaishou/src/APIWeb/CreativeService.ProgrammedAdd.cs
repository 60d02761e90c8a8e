/*
 * Declares data shapes nested in CreativeService for adding programmed creatives, with no logic of
 * their own. A programmedAddRequest pairs an array of programmedAddInfo creative entries with one
 * addUnitInfo unit description. addUnitInfo takes every member of UnitService.addInfo and adds a
 * string unitId. addResult is the record shape for a created creative, with almost every value
 * left untyped.
 */
using System;


namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService:serviceBasicWeb
    {
        public partial class addResult
        {
            /// <summary>
            /// Every member of addResult except id is typed object, so any value can be stored
            /// without a fixed shape, and a reader must check or cast it before use.
            /// </summary>
            public object coverUrlFrontend { get; set; }
            public object coverWidth { get; set; }
            public object coverHeight { get; set; }
            public object displayInfo { get; set; }
            public object category { get; set; }
            public object tags { get; set; }
            public object actionbarClickUrl { get; set; }
            public object clickUrl { get; set; }
            public object impressionUrl { get; set; }
            public object itemMaterial1 { get; set; }
            public object appDetailType { get; set; }
            public object screenshots { get; set; }
            public object mainTitle { get; set; }
            public object subTitle { get; set; }
            public object topicIconUrl { get; set; }
            public object showAdTag { get; set; }
            public object creativeType { get; set; }
            public object templateType { get; set; }
            public object extraCoverData { get; set; }
            public object materialId { get; set; }
            public object materialPackageId { get; set; }
            public object packageCombineCoverIds { get; set; }
            public object photoP50ImpressionT1sUrl { get; set; }
            public object adPhotoPlayedT3sUrl { get; set; }
            public object adPhotoPlayedT5sUrl { get; set; }
            public object putStatus { get; set; }
            public object reviewStatus { get; set; }
            public object reviewDetail { get; set; }
            public object createSourceType { get; set; }
            public object creativeMaterialType { get; set; }
            public object programmedMaterialParams { get; set; }
            public object stickerIds { get; set; }
            public object stickerTitle { get; set; }
            public object createSourceId { get; set; }
            public object extendField { get; set; }
            public object siteId { get; set; }
            public object downloadPageType { get; set; }
            public object downloadPageUrl { get; set; }
            /// <summary>
            /// id is the only strongly typed member of addResult, and a newly constructed instance
            /// holds 0 until it is set.
            /// </summary>
            public long id { get; set; }
            public object createTime { get; set; }
            public object creativeStyleType { get; set; }
            public object updateTime { get; set; }
            public object coverId { get; set; }
            public object exposeTag { get; set; }
            public object creativeAddOnFeature { get; set; }
            public object descriptionTitle { get; set; }
        }
        
        /// <summary>
        /// addUnitInfo inherits all members of UnitService.addInfo and adds unitId as a string, so
        /// code that expects the base type can also take this one.
        /// </summary>
        public class addUnitInfo : UnitService.addInfo
        {
            public string unitId { get; set; }
        }


        /// <summary>
        /// The attribute marks programmedAddRequest itself only, and the element and unit types it
        /// holds carry no attribute of their own here.
        /// </summary>
        [Serializable]
        public class programmedAddRequest
        {
        
            /// <summary>
            /// One request can hold several creative entries, each a programmedAddInfo, and they
            /// are sent along with the single unit in unitType.
            /// </summary>
            public programmedAddInfo[] creativeTypes { get;set;}
            /// <summary>
            /// A single unit description holds for the whole request, whatever the number of
            /// entries in creativeTypes.
            /// </summary>
            public addUnitInfo unitType { get;set;}
        
        }
         public partial class programmedAddInfo
        {
            /// <summary>
            /// These private fields are separate from the auto-properties declared below, which
            /// keep their own values, so setting a property such as clickUrl changes none of these
            /// fields.
            /// </summary>
            private string impressionUrl3;
            private string coverUrl2;
            private long materialId3;
            private long downloadPageTypeField;
            private string downloadPageUrlField;
            private auditerror auditError2;
            private string exposeTagField;
            private string createSourceIdField;
            private string nameField;
            private long[] packageCombineCoverIds3;
            private string[] stickerTitleField;
            private string[] screenshotsField;
            private programmedmaterialparam[] programmedMaterialParamsField;
            private displayinfo displayInfo4;
            private string campaignIdField;
            private long unitIdField;
            /// <summary>
            /// 创意来源
            /// </summary>
          public long createSourceType { get; set; }
            /// <summary>
            /// 创意素材类型
            /// </summary>
            public long creativeMaterialType { get; set; }
            /// <summary>
            /// 网页型快应用卡片跳转链接1
            /// </summary>
            public string actionbarClickUrl { get; set; }
            /// <summary>
            /// 网页型快应用卡片跳转链接
            /// </summary>
            public string clickUrl { get; set; }
            /// <summary>
            /// 广告素材播放曝光3s上报监测链接URL
            /// </summary>
            public string adPhotoPlayedT3sUrl { get; set; }

        }
    }
   
}
