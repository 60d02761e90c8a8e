/*
 * Carries one creative record for a plan and group as a property bag: each property reads and
 * writes a single private field, with no validation or logic. Collections are kept as arrays held
 * by reference, so a caller that changes an array after assigning it also changes what this object
 * returns. Photo entries use the PhotoList model from the same namespace. The alias binds
 * EPutStatus to one specific type, so PutStatus does not depend on what the other imported
 * namespaces declare.
 */
using EPutStatus = QuaveNor.Feed.Kuaishou.EPutStatus;
using System;
using QuaveNor.Kuaishou;
using QuaveNor.Model;

namespace QuaveNor.Model
{
    public class ProgramIdeaKsInfo
    {
        private long? planId;
        private long? groupId;
        private string packageName;
        /// <summary>
        /// horizontalPhotoIds and verticalPhotoIds are separate arrays; nothing ties their lengths
        /// or order to each other or to photoList, so keeping them consistent is up to the caller.
        /// </summary>
        private string[] horizontalPhotoIds;
        private string[] verticalPhotoIds;
        /// <summary>
        /// coverImageTokens and coverImageUrls line up only by convention: no check keeps them at
        /// the same count or order.
        /// </summary>
        private string[] coverImageTokens;
        private string[] coverImageUrls;
        private long? siteId;
        /// <summary>
        /// stickerStyles holds raw ints with no range check.
        /// </summary>
        private int[] stickerStyles;
        private string[] coverSlogans;
        private string actionBar;
        private string[] captions;
        private string clickUrl;
        private string actionbarClickUrl;
        /// <summary>
        /// putStatus is the only non-nullable value-typed field: it starts at the enum's zero value
        /// rather than null, so an unset status cannot be told apart from one explicitly set to
        /// that value.
        /// </summary>
        private EPutStatus putStatus;
        /// <summary>
        /// viewStatus and viewStatusReason are set independently; changing the status does not
        /// clear or update the reason.
        /// </summary>
        private int? viewStatus;
        private string viewStatusReason;
        private int? creativeCategory;
        private string[] creativeTag;
        /// <summary>
        /// createTime and updateTime are neither stamped nor ordered here; the setters store
        /// whatever DateTime the caller passes, including null.
        /// </summary>
        private DateTime? createTime;
        private DateTime? updateTime;
        /// <summary>
        /// The PhotoList objects in this array default their own numeric fields to 0, so an entry
        /// whose PhotoId is 0 may simply never have been set.
        /// </summary>
        private PhotoList[] photoList;
        public long? PlanId
        {
            get
            {
                return this.planId;
            }
            set
            {
                this.planId = value;
            }
        }
        public long? GroupId
        {
            get
            {
                return this.groupId;
            }
            set
            {
                this.groupId = value;
            }
        }
        public string PackageName
        {
            get
            {
                return this.packageName;
            }
            set
            {
                this.packageName = value;
            }
        }
        /// <summary>
        /// The getter hands back the stored array, so writes to its elements change this object's
        /// state without going through the setter.
        /// </summary>
        public string[] HorizontalPhotoIds
        {
            get
            {
                return this.horizontalPhotoIds;
            }
            set
            {
                this.horizontalPhotoIds = value;
            }
        }
        public string[] VerticalPhotoIds
        {
            get
            {
                return this.verticalPhotoIds;
            }
            set
            {
                this.verticalPhotoIds = value;
            }
        }
        public string[] CoverImageTokens
        {
            get
            {
                return this.coverImageTokens;
            }
            set
            {
                this.coverImageTokens = value;
            }
        }
        public string[] CoverImageUrls
        {
            get
            {
                return this.coverImageUrls;
            }
            set
            {
                this.coverImageUrls = value;
            }
        }
        public long? SiteId
        {
            get
            {
                return this.siteId;
            }
            set
            {
                this.siteId = value;
            }
        }
        public int[] StickerStyles
        {
            get
            {
                return this.stickerStyles;
            }
            set
            {
                this.stickerStyles = value;
            }
        }
        public string[] CoverSlogans
        {
            get
            {
                return this.coverSlogans;
            }
            set
            {
                this.coverSlogans = value;
            }
        }
        public string ActionBar
        {
            get
            {
                return this.actionBar;
            }
            set
            {
                this.actionBar = value;
            }
        }
        public string[] Captions
        {
            get
            {
                return this.captions;
            }
            set
            {
                this.captions = value;
            }
        }
        public string ClickUrl
        {
            get
            {
                return this.clickUrl;
            }
            set
            {
                this.clickUrl = value;
            }
        }
        public string ActionbarClickUrl
        {
            get
            {
                return this.actionbarClickUrl;
            }
            set
            {
                this.actionbarClickUrl = value;
            }
        }
        public EPutStatus PutStatus
        {
            get
            {
                return this.putStatus;
            }
            set
            {
                this.putStatus = value;
            }
        }
        public int? ViewStatus
        {
            get
            {
                return this.viewStatus;
            }
            set
            {
                this.viewStatus = value;
            }
        }
        public string ViewStatusReason
        {
            get
            {
                return this.viewStatusReason;
            }
            set
            {
                this.viewStatusReason = value;
            }
        }
        public int? CreativeCategory
        {
            get
            {
                return this.creativeCategory;
            }
            set
            {
                this.creativeCategory = value;
            }
        }
        public string[] CreativeTag
        {
            get
            {
                return this.creativeTag;
            }
            set
            {
                this.creativeTag = value;
            }
        }
        public DateTime? CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }
        public DateTime? UpdateTime
        {
            get
            {
                return this.updateTime;
            }
            set
            {
                this.updateTime = value;
            }
        }
        /// <summary>
        /// The property and its element type share the name PhotoList; the getter returns the
        /// stored array itself rather than a copy.
        /// </summary>
        public PhotoList[] PhotoList
        {
            get
            {
                return this.photoList;
            }
            set
            {
                this.photoList = value;
            }
        }
    }
}
