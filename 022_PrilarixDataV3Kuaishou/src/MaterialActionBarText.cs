/*
 * Defines a two-column table type whose columns are kept in readonly fields and read only through
 * non-inlined getters.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialActionBarText : Table
    {
        public Column PlanType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planType; }
        }

        /// <summary>
        /// The PlanType column name is also used by MaterialConversionInfos.
        /// </summary>
        public Column ActionBarText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return actionBarText; }
        }

        private readonly Column planType;
        private readonly Column actionBarText;

    }

}
