/*
 * Holds three numeric values that tie an image to a library entry, exposed as plain read-write
 * properties over private fields. [Serializable] lets binary serialization copy those private
 * fields.
 */
using System;
using System.Runtime.Serialization.Json;

namespace QuaveNor.Model
{
    [Serializable]
    public class ImageLibRelation
    {
        private long _libId;
        private int _libType;
        private int _indexInMaterial;

        public long libId
        {
            get
            {
                return this._libId;
            }
            set
            {
                this._libId = value;
            }
        }
        public int libType
        {
            get
            {
                return this._libType;
            }
            set
            {
                this._libType = value;
            }
        }
        /// <summary>
        /// No range check is made, so negative or out-of-range positions are stored as given.
        /// </summary>
        public int indexInMaterial
        {
            get
            {
                return this._indexInMaterial;
            }
            set
            {
                this._indexInMaterial = value;
            }
        }
    }
}
