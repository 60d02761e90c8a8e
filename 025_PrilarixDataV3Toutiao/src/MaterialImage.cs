/*
 * Lists the columns of an image-material table as Column objects. Ten of them are built in the
 * constructor, each tied to this instance, and each is exposed through a getter-only property.
 * MATERIAL_ID is the Int64 column passed true as the last argument, and every other column passes
 * false. SIZE, WIDTH and HEIGHT are Int32, and the remaining six are String.
 */
using System;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// Table subclass holding only column descriptors. Each instance creates its own Column
    /// objects, so columns from separate instances are distinct objects.
    /// </summary>
    public class MaterialImage : Table
    {
        /// <summary>
        /// Readonly fields, fixed once the constructor returns.
        /// </summary>
        private readonly Column _materialId;
        private readonly Column _filename;
        /// <summary>
        /// Holds the ID column, which is a String and separate from the Int64 MATERIAL_ID column.
        /// The two are different Column objects with different names and types.
        /// </summary>
        private readonly Column _id;
        private readonly Column _size;
        private readonly Column _width;
        private readonly Column _height;
        private readonly Column _url;
        private readonly Column _format;
        private readonly Column _signature;
        private readonly Column _createTime;

        /// <summary>
        /// Creates all ten columns in declaration order, handing this to each Column before
        /// construction has finished.
        /// </summary>
        public MaterialImage()
        {
            // MATERIAL_ID is the only column here built with true as the last argument.
            _materialId = new Column(this, "MATERIAL_ID", "MATERIAL_ID", "MATERIAL_ID", typeof(System.Int64), 1, true);
            _filename = new Column(this, "FILENAME", "FILENAME", "FILENAME", typeof(System.String), 2, false);
            _id = new Column(this, "ID", "ID", "ID", typeof(System.String), 2, false);
            // SIZE, WIDTH and HEIGHT each take Int32 and 16. An Int32 tops out at 2,147,483,647,
            // so a size above that cannot be held in this column's type.
            _size = new Column(this, "SIZE", "SIZE", "SIZE", typeof(System.Int32), 16, false);
            _width = new Column(this, "WIDTH", "WIDTH", "WIDTH", typeof(System.Int32), 16, false);
            _height = new Column(this, "HEIGHT", "HEIGHT", "HEIGHT", typeof(System.Int32), 16, false);
            _url = new Column(this, "URL", "URL", "URL", typeof(System.String), 2, false);
            _format = new Column(this, "FORMAT", "FORMAT", "FORMAT", typeof(System.String), 2, false);
            _signature = new Column(this, "SIGNATURE", "SIGNATURE", "SIGNATURE", typeof(System.String), 2, false);
            // CREATE_TIME is a String here as well, with 4 as its numeric argument, whereas
            // MaterialCustomAudience gives its CREATE_TIME 1.
            _createTime = new Column(this, "CREATE_TIME", "CREATE_TIME", "CREATE_TIME", typeof(System.String), 4, false);
        }

        ///<summary>
        ///字段名：MATERIAL_ID
        ///</summary> 
        public Column MaterialId
        {
            // NoInlining keeps each getter in this class a separate call that the JIT will not
            // inline.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _materialId;
            }
        }

        ///<summary>
        ///字段名：FILENAME
        ///</summary> 
        public Column Filename
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _filename;
            }
        }

        ///<summary>
        ///字段名：ID
        ///</summary> 
        public Column Id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _id;
            }
        }

        ///<summary>
        ///字段名：SIZE
        ///</summary> 
        public Column Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the one SIZE Column created in the constructor, the same object on every
                // read.
                return _size;
            }
        }

        ///<summary>
        ///字段名：WIDTH
        ///</summary> 
        public Column Width
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _width;
            }
        }

        ///<summary>
        ///字段名：HEIGHT
        ///</summary> 
        public Column Height
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _height;
            }
        }

        ///<summary>
        ///字段名：URL
        ///</summary> 
        public Column Url
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _url;
            }
        }

        ///<summary>
        ///字段名：FORMAT
        ///</summary> 
        public Column Format
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _format;
            }
        }

        ///<summary>
        ///字段名：SIGNATURE
        ///</summary> 
        public Column Signature
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _signature;
            }
        }

        ///<summary>
        ///字段名：CREATE_TIME
        ///</summary> 
        public Column CreateTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _createTime;
            }
        }

    }
}
