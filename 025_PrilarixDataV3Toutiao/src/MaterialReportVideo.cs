/*
 * Defines the columns of a video report with the same eight names, types, numbers and flags as
 * MaterialReportImage. The only difference is that PLAN_COUNT is created before FILE_NAME. The
 * constructor binds each Column to this instance, and getter-only properties return them from
 * readonly fields. Being a TableReport subclass, it has no column passed true as the last
 * argument.
 */
using System;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// Derives from TableReport, as MaterialReportImage does, and keeps no state beyond its Column
    /// fields.
    /// </summary>
    public class MaterialReportVideo : TableReport
    {
        /// <summary>
        /// Readonly fields assigned once, so each property yields one fixed Column per instance.
        /// </summary>
        private readonly Column _accountId;
        private readonly Column _md5;
        private readonly Column _ideaCount;
        private readonly Column _planCount;
        private readonly Column _fileName;
        private readonly Column _bindingTrackType;
        private readonly Column _deepBindingTrackType;
        private readonly Column _paidReason;

        /// <summary>
        /// Builds the columns in field order. PLAN_COUNT comes before FILE_NAME here, the reverse
        /// of the image report.
        /// </summary>
        public MaterialReportVideo()
        {
            // ACCOUNT_ID is Int64 with flag false, matching the image report exactly.
            _accountId = new Column(this, "ACCOUNT_ID", "ACCOUNT_ID", "ACCOUNT_ID", typeof(System.Int64), 1, false);
            // MD5 is a String column with numeric argument 1, as in MaterialReportImage.
            _md5 = new Column(this, "MD5", "MD5", "MD5", typeof(System.String), 1, false);
            _ideaCount = new Column(this, "IDEA_COUNT", "IDEA_COUNT", "IDEA_COUNT", typeof(System.Int64), 2, false);
            // PLAN_COUNT and IDEA_COUNT are Int64, so large counts fit without the Int32 limit.
            _planCount = new Column(this, "PLAN_COUNT", "PLAN_COUNT", "PLAN_COUNT", typeof(System.Int64), 2, false);
            _fileName = new Column(this, "FILE_NAME", "FILE_NAME", "FILE_NAME", typeof(System.String), 2, false);
            _bindingTrackType = new Column(this, "BINDING_TRACK_TYPE", "BINDING_TRACK_TYPE", "BINDING_TRACK_TYPE", typeof(System.String), 2, false);
            _deepBindingTrackType = new Column(this, "DEEP_BINDING_TRACK_TYPE", "DEEP_BINDING_TRACK_TYPE", "DEEP_BINDING_TRACK_TYPE", typeof(System.String), 2, false);
            // PAID_REASON, like ACCOUNT_ID and MD5, takes 1 rather than 2.
            _paidReason = new Column(this, "PAID_REASON", "PAID_REASON", "PAID_REASON", typeof(System.String), 1, false);
        }

        ///<summary>
        ///字段名：ACCOUNT_ID
        ///</summary> 
        public Column AccountId
        {
            // NoInlining prevents the JIT from inlining this getter, and the same holds for every
            // getter here.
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
                // Returns the Column created in the constructor; reads never allocate a new one.
                return _paidReason;
            }
        }

    }
}
