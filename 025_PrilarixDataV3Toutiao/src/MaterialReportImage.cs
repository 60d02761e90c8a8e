/*
 * Defines the columns of an image report. Eight Column objects are built in the constructor, bound
 * to this instance, and returned by getter-only properties. It derives from TableReport rather
 * than Table, and none of its columns passes true as the last argument. Its column set matches
 * MaterialReportVideo apart from the order of FILE_NAME and PLAN_COUNT.
 */
using System;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// Subclass of TableReport, not Table. Each instance still creates its own Column objects
    /// through the constructor.
    /// </summary>
    public class MaterialReportImage : TableReport
    {
        /// <summary>
        /// Readonly fields, so the properties keep returning the Column objects made in the
        /// constructor.
        /// </summary>
        private readonly Column _accountId;
        private readonly Column _md5;
        private readonly Column _ideaCount;
        private readonly Column _fileName;
        private readonly Column _planCount;
        private readonly Column _bindingTrackType;
        private readonly Column _deepBindingTrackType;
        private readonly Column _paidReason;

        /// <summary>
        /// Builds the eight columns in field order, passing this into each Column while
        /// construction is still under way.
        /// </summary>
        public MaterialReportImage()
        {
            // ACCOUNT_ID is Int64 and passed false. Unlike the Table-based classes, no column here
            // has the true flag.
            _accountId = new Column(this, "ACCOUNT_ID", "ACCOUNT_ID", "ACCOUNT_ID", typeof(System.Int64), 1, false);
            // MD5 is held as a String, so the value is kept in text form. The matching property is
            // spelled MD5 in capitals.
            _md5 = new Column(this, "MD5", "MD5", "MD5", typeof(System.String), 1, false);
            // IDEA_COUNT and PLAN_COUNT are Int64, wider than the Int32 count columns in the
            // material tables.
            _ideaCount = new Column(this, "IDEA_COUNT", "IDEA_COUNT", "IDEA_COUNT", typeof(System.Int64), 2, false);
            _fileName = new Column(this, "FILE_NAME", "FILE_NAME", "FILE_NAME", typeof(System.String), 2, false);
            _planCount = new Column(this, "PLAN_COUNT", "PLAN_COUNT", "PLAN_COUNT", typeof(System.Int64), 2, false);
            _bindingTrackType = new Column(this, "BINDING_TRACK_TYPE", "BINDING_TRACK_TYPE", "BINDING_TRACK_TYPE", typeof(System.String), 2, false);
            _deepBindingTrackType = new Column(this, "DEEP_BINDING_TRACK_TYPE", "DEEP_BINDING_TRACK_TYPE", "DEEP_BINDING_TRACK_TYPE", typeof(System.String), 2, false);
            // PAID_REASON is the third column here given 1, after ACCOUNT_ID and MD5; the rest
            // take 2.
            _paidReason = new Column(this, "PAID_REASON", "PAID_REASON", "PAID_REASON", typeof(System.String), 1, false);
        }

        ///<summary>
        ///字段名：ACCOUNT_ID
        ///</summary> 
        public Column AccountId
        {
            // NoInlining keeps this getter out of JIT inlining, as on every getter in the class.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _accountId;
            }
        }

        ///<summary>
        ///字段名：MD5
        ///</summary> 
        public Column MD5
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _md5;
            }
        }

        ///<summary>
        ///字段名：IDEA_COUNT
        ///</summary> 
        public Column IdeaCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ideaCount;
            }
        }

        ///<summary>
        ///字段名：FILE_NAME
        ///</summary> 
        public Column FileName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _fileName;
            }
        }

        ///<summary>
        ///字段名：PLAN_COUNT
        ///</summary> 
        public Column PlanCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _planCount;
            }
        }

        ///<summary>
        ///字段名：BINDING_TRACK_TYPE
        ///</summary> 
        public Column BindingTrackType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _bindingTrackType;
            }
        }

        ///<summary>
        ///字段名：DEEP_BINDING_TRACK_TYPE
        ///</summary> 
        public Column DeepBindingTrackType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _deepBindingTrackType;
            }
        }

        ///<summary>
        ///字段名：PAID_REASON
        ///</summary> 
        public Column PaidReason
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _paidReason;
            }
        }

    }
}
