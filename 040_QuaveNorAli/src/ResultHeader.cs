/*
 * Holds the header of a result as a plain serializable data holder: a status, a description, a
 * failure array, two optional quota figures, three integer counters and one required quota figure.
 * Every property only reads or writes its backing field, with no checks, conversion or copying.
 * Whatever a caller or serializer assigns is exactly what later readers get back.
 */
namespace QuaveNor.Ali
{
    /// <summary>
    /// The Serializable attribute marks the type for serializers that look for it, and the public
    /// parameterless constructor plus settable properties let such code build an instance and fill
    /// it one property at a time.
    /// </summary>
    [System.Serializable]
    public class ResultHeader
    {
        private ResultStatus _status;

        private string _desc;

        /// <summary>
        /// Stays null until assigned. The property hands out and stores the array reference itself,
        /// so changing an element through any holder of that array also changes what this header
        /// reports.
        /// </summary>
        private ResultFailure[] _failures;

        /// <summary>
        /// Nullable, so a quota that was never set reads as null rather than 0, unlike rquota
        /// below.
        /// </summary>
        private double? _quota;

        private double? _leftQuota;

        /// <summary>
        /// The three int counters start at 0, so a header that never received them cannot be told
        /// apart from one that reported zero.
        /// </summary>
        private int _oprs;

        private int _succ;

        private int _oprtime;

        /// <summary>
        /// Plain double: if it is never set it reads 0.0, and a missing value cannot be told apart
        /// from a real zero.
        /// </summary>
        private double _rquota;

        public ResultStatus status
        {
            // NoInlining tells the JIT to keep each accessor as a real call instead of folding it
            // into the caller. The value read or written is the same either way.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _status;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _status = value;
            }
        }

        public string desc
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _desc;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _desc = value;
            }
        }

        public ResultFailure[] failures
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _failures;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _failures = value;
            }
        }

        public double? quota
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _quota;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _quota = value;
            }
        }

        public double? leftQuota
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _leftQuota;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _leftQuota = value;
            }
        }

        public int oprs
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _oprs;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _oprs = value;
            }
        }

        public int succ
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _succ;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _succ = value;
            }
        }

        public int oprtime
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _oprtime;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _oprtime = value;
            }
        }

        public double rquota
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _rquota;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _rquota = value;
            }
        }

        /// <summary>
        /// Leaves every field at its type's default: null for the string, the array and both
        /// nullable quotas, and 0 for the three counters and rquota.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ResultHeader()
        {
        }
    }
}
