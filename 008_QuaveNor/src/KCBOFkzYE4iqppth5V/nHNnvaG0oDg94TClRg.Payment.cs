/*
 * Nested data holders with no logic: an integer pair with explicit getter and setter methods, a
 * serializable request of three integers, a decimal and a string, and a serializable response of
 * two strings. Every accessor and constructor is marked NoInlining, so the JIT keeps each one as a
 * separate call rather than folding it into its callers. Nothing here validates or links the
 * values, and callers fill the objects and read them back in whatever order they choose.
 */
using System;
using System.Runtime.CompilerServices;

namespace KCBOFkzYE4iqppth5V
{
    internal partial class nHNnvaG0oDg94TClRg : MNUJf7X1odPfJ3VdTr7.FT2xLeXwUMsOLIfRAta
    {
        public partial class MUserWarn_RecordResponse
        {
            /// <summary>
            /// Empty constructor; any other members of this partial class come from its other
            /// declarations.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MUserWarn_RecordResponse()
            {
            }
        }

        /// <summary>
        /// Holds two independent integers, each 0 until set, and the setters accept any int,
        /// negatives included.
        /// </summary>
        public class ValuePair
        {
            private int firstValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetFirstValue()
            {
                return firstValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetFirstValue(int value)
            {
                firstValue = value;
            }

            private int secondValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetSecondValue()
            {
                return secondValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetSecondValue(int value)
            {
                secondValue = value;
            }

            /// <summary>
            /// Leaves both values at 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ValuePair()
            {
            }
        }

        /// <summary>
        /// Marked Serializable, so field-based serializers store the private fields dix, diy, diz,
        /// dja and djb by name, and renaming those fields, not only the properties, changes the
        /// stored form.
        /// </summary>
        [Serializable]
        public class PaymentRequest
        {
            private int dix;

            public int payway
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return dix;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    dix = value;
                }
            }

            private int diy;

            public int goodsid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return diy;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    diy = value;
                }
            }

            /// <summary>
            /// A decimal keeps base-ten amounts exact, so a value such as 0.10 is stored without
            /// binary rounding.
            /// </summary>
            private decimal diz;

            public decimal price
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return diz;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    diz = value;
                }
            }

            private int dja;

            public int unit
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return dja;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    dja = value;
                }
            }

            /// <summary>
            /// Null until assigned, and the setter passes null or empty strings through unchanged.
            /// </summary>
            private string djb;

            public string describe
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return djb;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    djb = value;
                }
            }

            /// <summary>
            /// Leaves the integers and price at 0 and describe at null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PaymentRequest()
            {
            }
        }

        /// <summary>
        /// Uses the same field-based serialization as the request, so renaming djc or djd changes
        /// the stored form.
        /// </summary>
        [Serializable]
        public class PaymentResponse
        {
            private string djc;

            public string code_url
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return djc;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    djc = value;
                }
            }

            private string djd;

            public string uniqueid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return djd;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    djd = value;
                }
            }

            /// <summary>
            /// Both strings start null, so readers must handle a response that was never filled.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PaymentResponse()
            {
            }
        }
    }
}
