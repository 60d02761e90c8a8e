/*
 * Defines a report table as a fixed set of twelve Column objects, each kept in a readonly field
 * and handed out by a get-only property. The class adds no logic to its TableReport base. Callers
 * only read the columns through the properties. A readonly field can be assigned only in an
 * initializer or a constructor, so the column references cannot be replaced once the object
 * exists.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class OcpcPaidReport : TableReport
    {
        /// <summary>
        /// The twelve readonly fields from planId to paidReason make up this report's full column
        /// set, and no member here writes to them.
        /// </summary>
        private readonly Column planId;
        private readonly Column paidDateRange;
        private readonly Column sevenDayConsume;
        private readonly Column sevenDayConversion;
        private readonly Column sevenDayRatio;
        private readonly Column sevenDayCost;
        private readonly Column paidType;
        private readonly Column acceptAmount;
        private readonly Column paidState;
        private readonly Column amount;
        private readonly Column paidRate;
        private readonly Column paidReason;

        /// <summary>
        /// Each getter returns its field as stored. The NoInlining attribute tells the JIT never to
        /// inline these getters, so every property read stays a separate method call rather than a
        /// direct field read in the caller.
        /// </summary>
        public Column PlanId
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return planId; } }



        public Column PaidDateRange
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return paidDateRange; } }



        public Column SevenDayConsume
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return sevenDayConsume; } }



        public Column SevenDayConversion
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return sevenDayConversion; } }



        public Column SevenDayRatio
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return sevenDayRatio; } }



        public Column SevenDayCost
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return sevenDayCost; } }



        public Column PaidType
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return paidType; } }



        public Column AcceptAmount
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return acceptAmount; } }



        public Column PaidState
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return paidState; } }



        public Column Amount
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return amount; } }



        public Column PaidRate
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return paidRate; } }



        /// <summary>
        /// PaidReason, like every property in this class, has no setter, so code outside the class
        /// cannot change the column layout.
        /// </summary>
        public Column PaidReason
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return paidReason; } }


    }
}
