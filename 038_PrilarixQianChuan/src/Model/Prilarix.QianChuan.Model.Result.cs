/*
 * Carries ids and names for a campaign, a unit and a creative, together with a status, an error
 * code, an error message and a description, as a plain mutable record. Each of the ten private
 * fields has exactly one public property with a snake_case name. That property reads and writes
 * the field directly, with no checks or side effects. The constructor sets only the status. A new
 * instance therefore has null ids and names, an error code of 0 and a status of ResultStatus.NONE
 * until a caller assigns other values.
 */
namespace Prilarix.QianChuan.Model
{
    using Prilarix.Login.V3.Ali.Api;
    using System.Runtime.CompilerServices;
    public class ResultModel
    {
        /// <summary>
        /// The three ids are nullable, so an id that was never set reads as null rather than 0, and
        /// a caller can tell a missing id from an id of zero.
        /// </summary>
        private long? campaignId;
        private long? unitId;
        private long? creativeId;
        /// <summary>
        /// These strings start as null, and the setters store any value as given, including null or
        /// empty.
        /// </summary>
        private string campaignName;
        private string unitName;
        private string creativeName;
        private ResultStatus resultStatus;
        /// <summary>
        /// Unlike the ids, this is not nullable: a new instance reports 0, and nothing in the class
        /// tells that default apart from an error code explicitly set to 0.
        /// </summary>
        private long errorCode;
        private string errorMessage;
        private string description;

        /// <summary>
        /// Every constructor and accessor here is marked NoInlining, so the JIT keeps each one as a
        /// separate call instead of folding it into the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ResultModel()
        {
            // Only the status is set explicitly; every other field keeps its type default.
            this.resultStatus = ResultStatus.NONE;
        }

        public long? campaign_id
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.campaignId;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Assigning null clears the id.
                this.campaignId = value;
            }
        }

        public string campaign_name
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.campaignName;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.campaignName = value;
            }
        }


        public long error_code
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.errorCode;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Nothing here links error_code, error_message and status, so setting one leaves
                // the others unchanged.
                this.errorCode = value;
            }
        }

        public string error_message
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.errorMessage;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.errorMessage = value;
            }
        }

        public long? creative_id
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.creativeId;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.creativeId = value;
            }
        }

        public string creative_name
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.creativeName;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.creativeName = value;
            }
        }

        /// <summary>
        /// This is the only property whose name differs from its field by more than casing and
        /// underscores: it reads and writes description.
        /// </summary>
        public string desc
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.description;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.description = value;
            }
        }

        public long? unit_id
        {

            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.unitId;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Like the other two ids, assigning null clears the value.
                this.unitId = value;
            }
        }

        public string unit_name
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.unitName;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.unitName = value;
            }
        }

        /// <summary>
        /// Reads NONE until assigned, because the constructor sets that value.
        /// </summary>
        public ResultStatus status
        {
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.resultStatus;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.resultStatus = value;
            }
        }
    }
}
