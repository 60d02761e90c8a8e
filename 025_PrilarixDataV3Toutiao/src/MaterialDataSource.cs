/*
 * Declares the columns of a data-source table. The constructor creates thirteen Column objects
 * tied to this instance, and getter-only properties return them. Each column is given its
 * upper-case name three times, a CLR type, a number and a flag, and only DATA_SOURCE_ID passes
 * true as that flag. The backing fields are readonly and assigned once, so repeated reads on one
 * instance yield the same Column object.
 */
using System;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// Derives from Table, as MaterialCustomAudience does, and that class also has an Int64
    /// DATA_SOURCE_ID column. Nothing here links the two types in code.
    /// </summary>
    public class MaterialDataSource : Table
    {
        /// <summary>
        /// Readonly backing fields, each assigned exactly once in the constructor below and never
        /// replaced.
        /// </summary>
        private readonly Column _dataSourceId;
        private readonly Column _name;
        private readonly Column _description;
        private readonly Column _status;
        private readonly Column _coverNum;
        private readonly Column _uploadNum;
        private readonly Column _modifyTime;
        private readonly Column _createTime;
        private readonly Column _lastestPublishedChangeLogId;
        private readonly Column _lastestPublishedTime;
        private readonly Column _dataSourceType;
        private readonly Column _changeLogs;
        private readonly Column _defaultAudience;

        /// <summary>
        /// Builds the columns in field-declaration order, passing this so each Column is bound to
        /// the instance under construction.
        /// </summary>
        public MaterialDataSource()
        {
            // DATA_SOURCE_ID is Int64 with numeric argument 1 and flag true. It is the only column
            // in this table with that flag.
            _dataSourceId = new Column(this, "DATA_SOURCE_ID", "DATA_SOURCE_ID", "DATA_SOURCE_ID", typeof(System.Int64), 1, true);
            _name = new Column(this, "NAME", "NAME", "NAME", typeof(System.String), 2, false);
            _description = new Column(this, "DESCRIPTION", "DESCRIPTION", "DESCRIPTION", typeof(System.String), 2, false);
            // STATUS receives 4 here, while the same-named column in MaterialCustomAudience
            // receives 2. The same column name does not get the same numeric argument across
            // tables.
            _status = new Column(this, "STATUS", "STATUS", "STATUS", typeof(System.String), 4, false);
            _coverNum = new Column(this, "COVER_NUM", "COVER_NUM", "COVER_NUM", typeof(System.Int32), 4, false);
            _uploadNum = new Column(this, "UPLOAD_NUM", "UPLOAD_NUM", "UPLOAD_NUM", typeof(System.Int32), 4, false);
            // MODIFY_TIME is the only column in this file given 8. Like CREATE_TIME and
            // LASTEST_PUBLISHED_TIME it is typed String rather than DateTime.
            _modifyTime = new Column(this, "MODIFY_TIME", "MODIFY_TIME", "MODIFY_TIME", typeof(System.String), 8, false);
            _createTime = new Column(this, "CREATE_TIME", "CREATE_TIME", "CREATE_TIME", typeof(System.String), 4, false);
            // This change-log ID column is a String, not Int64 like DATA_SOURCE_ID, so its values
            // stay as text.
            _lastestPublishedChangeLogId = new Column(this, "LASTEST_PUBLISHED_CHANGE_LOG_ID", "LASTEST_PUBLISHED_CHANGE_LOG_ID", "LASTEST_PUBLISHED_CHANGE_LOG_ID", typeof(System.String), 2, false);
            _lastestPublishedTime = new Column(this, "LASTEST_PUBLISHED_TIME", "LASTEST_PUBLISHED_TIME", "LASTEST_PUBLISHED_TIME", typeof(System.String), 4, false);
            _dataSourceType = new Column(this, "DATA_SOURCE_TYPE", "DATA_SOURCE_TYPE", "DATA_SOURCE_TYPE", typeof(System.String), 2, false);
            // CHANGE_LOGS and DEFAULT_AUDIENCE are plain String columns. Whatever structure their
            // content has, it remains a single string at this layer.
            _changeLogs = new Column(this, "CHANGE_LOGS", "CHANGE_LOGS", "CHANGE_LOGS", typeof(System.String), 2, false);
            _defaultAudience = new Column(this, "DEFAULT_AUDIENCE", "DEFAULT_AUDIENCE", "DEFAULT_AUDIENCE", typeof(System.String), 2, false);
        }

        ///<summary>
        ///字段名：DATA_SOURCE_ID
        ///</summary> 
        public Column DataSourceId
        {
            // NoInlining stops the JIT from inlining this getter, and every getter in the class is
            // marked the same way.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the same Column built in the constructor; nothing is allocated per
                // access.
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
        ///字段名：DESCRIPTION
        ///</summary> 
        public Column Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _description;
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
        ///字段名：LASTEST_PUBLISHED_CHANGE_LOG_ID
        ///</summary> 
        public Column LastestPublishedChangeLogId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _lastestPublishedChangeLogId;
            }
        }

        ///<summary>
        ///字段名：LASTEST_PUBLISHED_TIME
        ///</summary> 
        public Column LastestPublishedTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _lastestPublishedTime;
            }
        }

        ///<summary>
        ///字段名：DATA_SOURCE_TYPE
        ///</summary> 
        public Column DataSourceType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _dataSourceType;
            }
        }

        ///<summary>
        ///字段名：CHANGE_LOGS
        ///</summary> 
        public Column ChangeLogs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _changeLogs;
            }
        }

        ///<summary>
        ///字段名：DEFAULT_AUDIENCE
        ///</summary> 
        public Column DefaultAudience
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // A null return is only possible if the constructor line for this field were
                // removed, since nothing else assigns it.
                return _defaultAudience;
            }
        }

    }
}
