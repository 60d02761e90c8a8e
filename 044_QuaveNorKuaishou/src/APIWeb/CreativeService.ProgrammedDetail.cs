/*
 * Holds the data shapes for programmed creatives. programmedAddInfo carries the parameters for
 * adding one, getDetailRequest asks for a unit's creative detail, and programmedDetailResponse
 * returns a programmedCreative with its display info and materials. Each material item
 * (programmedmaterialparam) lists its covers as Cover entries with size and audit status. The
 * classes are nested in CreativeService and do nothing beyond get and set, so values pass through
 * unchanged.
 */
using System;
using System.ComponentModel.Design;
using Prilarix.Common;
using QuaveNor.Kuaishou.APIWeb;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// 创意相关服务
    /// </summary>
    public partial class CreativeService : serviceBasicWeb
    {

        /// <summary>
        /// 程序化创意增加创意参数
        /// </summary>
        public partial class programmedAddInfo
        {
            /// <summary>
            /// Each property reads and writes a backing field of the partial class, and several
            /// fields are named unlike their property: screenshots shares storage with coverUrl2,
            /// siteId with materialId3 and stickerIds with packageCombineCoverIds3. Code that
            /// touches those fields sees the same values.
            /// </summary>
            public string impressionUrl { get { return impressionUrl3; } set { impressionUrl3 = value; } }


            public string screenshots { get { return coverUrl2; } set { coverUrl2 = value; } }

            /// <summary>
            /// siteId is a long here but a string on programmedCreative, so copying a detail into
            /// an add request needs a parse.
            /// </summary>
            public long siteId { get { return materialId3; } set { materialId3 = value; } }


            public long downloadPageType { get { return downloadPageTypeField; } set { downloadPageTypeField = value; } }


            public string downloadPageUrl { get { return downloadPageUrlField; } set { downloadPageUrlField = value; } }


            public auditerror auditError { get { return auditError2; } set { auditError2 = value; } }


            public string exposeTag { get { return exposeTagField; } set { exposeTagField = value; } }


            public string createSourceId { get { return createSourceIdField; } set { createSourceIdField = value; } }


            public string name { get { return nameField; } set { nameField = value; } }


            public long[] stickerIds { get { return packageCombineCoverIds3; } set { packageCombineCoverIds3 = value; } }


            public string[] stickerTitle { get { return stickerTitleField; } set { stickerTitleField = value; } }


            private string[] descriptionTitleField;

            public string[] descriptionTitle { get { return descriptionTitleField; } set { descriptionTitleField = value; } }


            /// <summary>
            /// Entries use the same programmedmaterialparam shape that Creativematerials keeps in
            /// materialItems.
            /// </summary>
            public programmedmaterialparam[] programmedMaterialParams { get { return programmedMaterialParamsField; } set { programmedMaterialParamsField = value; } }


            public displayinfo displayInfo { get { return displayInfo4; } set { displayInfo4 = value; } }


            /// <summary>
            /// campaignId is a string while unitId is a long, and getDetailRequest takes unitId as
            /// a string, so a unit id must be converted between the two.
            /// </summary>
            public string campaignId { get { return campaignIdField; } set { campaignIdField = value; } }


            public long unitId { get { return unitIdField; } set { unitIdField = value; } }
        }

        /// <summary>
        /// 程序化创意素材参数
        /// </summary>
        public class programmedmaterialparam
        {
            public string materialMarkId { get; set; }


            public string materialId { get; set; }


            public string photoId { get; set; }


            /// <summary>
            /// Each Cover carries its own coverAuditStatus, separate from materialAuditStatus and
            /// photoAuditStatus on the material.
            /// </summary>
            public Cover[] covers { get; set; }


            public long creativeMaterialType { get; set; }


            public long materialAuditStatus { get; set; }


            public string materialAuditStatusReason { get; set; }


            public long photoAuditStatus { get; set; }
        }

        /// <summary>
        /// 封面图信息
        /// </summary>
        public class Cover
        {
            public string coverUrl { get; set; }


            public long coverSource { get; set; }


            public long coverAuditStatus { get; set; }


            public long coverWidth { get; set; }


            public long coverHeight { get; set; }
        }

        /// <summary>
        /// 创意详情获取
        /// </summary>
        [Serializable]
        public class getDetailRequest
        {
            /// <summary>
            /// unitId is the only member and is held as a string, so the request carries nothing
            /// but the unit to look up.
            /// </summary>
            public string unitId { get; set; }
        }

        public class programmedDetailResponse
        {

            public int result { get; set; }


            public programmedCreative creative { get; set; }


            public string hostname { get; set; }


            public string error_msg { get; set; }
        }

        public class programmedCreative
        {

            public long creativeMaterialType { get; set; }


            public long createSourceType { get; set; }


            public string clickUrl { get; set; }


            public string actionbarClickUrl { get; set; }


            public string impressionUrl { get; set; }


            public string adPhotoPlayedT3sUrl { get; set; }


            public string createSourceId { get; set; }


            /// <summary>
            /// creativeDisplayInfo uses the same displayinfo type as programmedAddInfo.displayInfo,
            /// so one can be assigned to the other directly.
            /// </summary>
            public displayinfo creativeDisplayInfo { get; set; }


            public Creativematerials creativeMaterials { get; set; }


            public string exposeTag { get; set; }


            public long downloadPageType { get; set; }


            public string downloadPageUrl { get; set; }


            public string siteId { get; set; }
        }

        public class creativeextradisplayinfo
        {

            public string exposeTag { get; set; }
        }

        /// <summary>
        /// 创意素材
        /// </summary>
        public partial class Creativematerials
        {

            /// <summary>
            /// materialItems reuses programmedmaterialparam, the same item shape that
            /// programmedAddInfo sends.
            /// </summary>
            private programmedmaterialparam[] materialItems;


            private long[] materialIdsField;


            /// <summary>
            /// Sticker titles appear in two forms, a plain string list and Stickertitle items, and
            /// description titles below follow the same pairing.
            /// </summary>
            private string[] stickerTitleList;


            private Stickertitle[] stickerTitleItems;


            private string[] descriptionTitleList;


            private Descriptiontitle[] descriptionTitleItems;
        }
    }
}
