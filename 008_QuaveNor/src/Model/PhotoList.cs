/*
 * Describes one photo entry as eight plain properties, each backed by one private field and set
 * without checks. The numeric fields are non-nullable, so an unset id, account or type reads as 0
 * and cannot be told apart from a real 0. The string fields read as null until set.
 */
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// With this attribute, runtime formatters that serialize an object field by field can write
    /// and restore the private fields, so those field names are part of the serialized form.
    /// </summary>
    [Serializable]
    public class PhotoList
    {
        private long photoId;
        private string imageToken;
        /// <summary>
        /// creativeMaterialType is a plain int with no enum or range check, so any value is kept.
        /// </summary>
        private int creativeMaterialType;
        private long videoAccountId;
        private string videoPath;
        private string videoName;
        private long imageAccountId;
        private string imagePath;
        public long PhotoId
        {
            get
            {
                return this.photoId;
            }
            set
            {
                this.photoId = value;
            }
        }
        public string ImageToken
        {
            get
            {
                return this.imageToken;
            }
            set
            {
                this.imageToken = value;
            }
        }
        public int CreativeMaterialType
        {
            get
            {
                return this.creativeMaterialType;
            }
            set
            {
                this.creativeMaterialType = value;
            }
        }
        public long VideoAccountId
        {
            get
            {
                return this.videoAccountId;
            }
            set
            {
                this.videoAccountId = value;
            }
        }
        public string VideoPath
        {
            get
            {
                return this.videoPath;
            }
            set
            {
                this.videoPath = value;
            }
        }
        public string VideoName
        {
            get
            {
                return this.videoName;
            }
            set
            {
                this.videoName = value;
            }
        }
        public long ImageAccountId
        {
            get
            {
                return this.imageAccountId;
            }
            set
            {
                this.imageAccountId = value;
            }
        }
        public string ImagePath
        {
            get
            {
                return this.imagePath;
            }
            set
            {
                this.imagePath = value;
            }
        }
    }
}
