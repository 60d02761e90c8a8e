/*
 * Describes a custom-audience table as a set of Column descriptors, not rows of data. The
 * constructor builds fourteen Column objects, each bound to this instance, and getter-only
 * properties hand them out. Each Column receives the same upper-case name three times, then a CLR
 * type, a number and a flag. The backing fields are readonly and set only in the constructor, so
 * every read of a property on one instance returns the same Column object.
 */
using System;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// Subclass of Table that adds nothing but its columns. Each new instance builds its own set,
    /// so two MaterialCustomAudience objects never share Column objects, even though the names are
    /// equal.
    /// </summary>
    public class MaterialCustomAudience : Table
    {
        /// <summary>
        /// Backing fields for the properties below. Being readonly, they are fixed once the
        /// constructor finishes and cannot be swapped for another Column afterwards.
        /// </summary>
        private readonly Column _customAudienceId;
        private readonly Column _isdel;
        private readonly Column _dataSourceId;
        private readonly Column _name;
        private readonly Column _source;
        private readonly Column _status;
        private readonly Column _deliveryStatus;
        private readonly Column _coverNum;
        private readonly Column _uploadNum;
        private readonly Column _tag;
        private readonly Column _pushStatus;
        private readonly Column _modifyTime;
        private readonly Column _createTime;
        private readonly Column _thirdPartyInfo;

        /// <summary>
        /// Creates the columns in the same order the fields are declared. It passes this into each
        /// Column while the constructor is still running, before the later fields have been
        /// assigned.
        /// </summary>
        public MaterialCustomAudience()
        {
            // CUSTOM_AUDIENCE_ID is an Int64 column and the only one in this table constructed
            // with true as its last argument; the other thirteen pass false.
            _customAudienceId = new Column(this, "CUSTOM_AUDIENCE_ID", "CUSTOM_AUDIENCE_ID", "CUSTOM_AUDIENCE_ID", typeof(System.Int64), 1, true);
            // ISDEL is typed Int32 and is the only column in this table given 16 as its numeric
            // argument.
            _isdel = new Column(this, "ISDEL", "ISDEL", "ISDEL", typeof(System.Int32), 16, false);
            // DATA_SOURCE_ID has the same name and Int64 type as the first column of
            // MaterialDataSource, but here it is passed false rather than true.
            _dataSourceId = new Column(this, "DATA_SOURCE_ID", "DATA_SOURCE_ID", "DATA_SOURCE_ID", typeof(System.Int64), 4, false);
            _name = new Column(this, "NAME", "NAME", "NAME", typeof(System.String), 4, false);
            _source = new Column(this, "SOURCE", "SOURCE", "SOURCE", typeof(System.String), 2, false);
            _status = new Column(this, "STATUS", "STATUS", "STATUS", typeof(System.String), 2, false);
            _deliveryStatus = new Column(this, "DELIVERY_STATUS", "DELIVERY_STATUS", "DELIVERY_STATUS", typeof(System.String), 2, false);
            // COVER_NUM and UPLOAD_NUM are Int32, so their values are limited to 2,147,483,647,
            // unlike the Int64 ID columns.
            _coverNum = new Column(this, "COVER_NUM", "COVER_NUM", "COVER_NUM", typeof(System.Int32), 4, false);
            _uploadNum = new Column(this, "UPLOAD_NUM", "UPLOAD_NUM", "UPLOAD_NUM", typeof(System.Int32), 4, false);
            _tag = new Column(this, "TAG", "TAG", "TAG", typeof(System.String), 2, false);
            _pushStatus = new Column(this, "PUSH_STATUS", "PUSH_STATUS", "PUSH_STATUS", typeof(System.String), 2, false);
            // MODIFY_TIME and CREATE_TIME are typed String, not DateTime, so time values are
            // carried as text and no parsing happens in this class.
            _modifyTime = new Column(this, "MODIFY_TIME", "MODIFY_TIME", "MODIFY_TIME", typeof(System.String), 1, false);
            _createTime = new Column(this, "CREATE_TIME", "CREATE_TIME", "CREATE_TIME", typeof(System.String), 1, false);
            // Last column created. A new column needs both a readonly field and a line here; a
            // field never assigned here would make its property return null.
            _thirdPartyInfo = new Column(this, "THIRD_PARTY_INFO", "THIRD_PARTY_INFO", "THIRD_PARTY_INFO", typeof(System.String), 2, false);
        }

        ///<summary>
        ///字段名：CUSTOM_AUDIENCE_ID
        ///</summary> 
        public Column CustomAudienceId
        {
            // NoInlining keeps this getter as a real call that the JIT does not inline. Every
            // getter in the class carries the same attribute.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Hands back the stored field; no Column is created on access.
                return _customAudienceId;
            }
        }

        ///<summary>
        ///字段名：ISDEL
        ///</summary> 
        public Column Isdel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _isdel;
            }
        }

        ///<summary>
        ///字段名：DATA_SOURCE_ID
        ///</summary> 
        public Column DataSourceId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _dataSourceId;
            }
        }

        ///<summary>
        ///字段名：NAME
        ///</summary> 
        public Column Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _name;
            }
        }

        ///<summary>
        ///字段名：SOURCE
        ///</summary> 
        public Column Source
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _source;
            }
        }

        ///<summary>
        ///字段名：STATUS
        ///</summary> 
        public Column Status
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _status;
            }
        }

        ///<summary>
        ///字段名：DELIVERY_STATUS
        ///</summary> 
        public Column DeliveryStatus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _deliveryStatus;
            }
        }

        ///<summary>
        ///字段名：COVER_NUM
        ///</summary> 
        public Column CoverNum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _coverNum;
            }
        }

        ///<summary>
        ///字段名：UPLOAD_NUM
        ///</summary> 
        public Column UploadNum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _uploadNum;
            }
        }

        ///<summary>
        ///字段名：TAG
        ///</summary> 
        public Column Tag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _tag;
            }
        }

        ///<summary>
        ///字段名：PUSH_STATUS
        ///</summary> 
        public Column PushStatus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pushStatus;
            }
        }

        ///<summary>
        ///字段名：MODIFY_TIME
        ///</summary> 
        public Column ModifyTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _modifyTime;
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

        ///<summary>
        ///字段名：THIRD_PARTY_INFO
        ///</summary> 
        public Column ThirdPartyInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Same instance on every read, as with all the other getters.
                return _thirdPartyInfo;
            }
        }

    }
}
