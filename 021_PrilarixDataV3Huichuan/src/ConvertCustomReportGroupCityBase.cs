/*
 * Describes a second report table, again as a Table subclass whose columns are Column-typed
 * properties over private fields, with accessors marked NoInlining. Compared with
 * ConvertCustomReport, it adds Prov, City and GroupId. It has no keyword, idea, search word,
 * Total, cost, ITR, CAR, WSR or TConv columns, and its Kf series stops at KfConv4. Only Device,
 * Day and GroupId are readonly and get-only here; every other column has a private setter, so more
 * of this table can be replaced from inside the class.
 */
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Declares no members beyond its column fields and properties, so any behaviour of this table
    /// comes from Table. Same-named properties such as Device or KfConv1 exist independently in
    /// each class; there is no inheritance link between this class and ConvertCustomReport.
    /// </summary>
    public class ConvertCustomReportGroupCityBase : Table
    {
        /// <summary>
        /// As readonly fields, Device and Day can be assigned only in an initializer or a
        /// constructor of this class. The NoInlining getter keeps each read a separate call.
        /// </summary>
        readonly Column _device;
        public Column Device { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _device; } }
        readonly Column _day;
        public Column Day { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _day; } }
        /// <summary>
        /// Week, Month and Year share ConvertCustomReport's private-setter pattern. The value can
        /// change inside the class after construction but is read-only to callers.
        /// </summary>
        Column _week;
        public Column Week { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _week; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _week = value; } }
        Column _month;
        public Column Month { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _month; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _month = value; } }
        Column _year;
        public Column Year { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _year; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _year = value; } }
        /// <summary>
        /// Prov and City are the columns this table has that ConvertCustomReport does not. Both can
        /// be replaced from inside the class through their private setters.
        /// </summary>
        Column _prov;
        public Column Prov { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _prov; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _prov = value; } }
        Column _city;
        public Column City { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _city; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _city = value; } }
        /// <summary>
        /// GroupId is the only column in this class, apart from Device and Day, declared readonly.
        /// Making it settable would require both dropping readonly and adding a setter, since a
        /// setter that assigns a readonly field does not compile.
        /// </summary>
        readonly Column _groupId;
        public Column GroupId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _groupId; } }
        /// <summary>
        /// Dialogue, Guest and Fleave are settable here, while the same-named columns in
        /// ConvertCustomReport are readonly. A change to one class's access rules does not carry
        /// over to the other.
        /// </summary>
        Column _dialogue;
        public Column Dialogue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _dialogue; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _dialogue = value; } }
        Column _guest;
        public Column Guest { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _guest; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _guest = value; } }
        Column _fleave;
        public Column Fleave { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _fleave; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _fleave = value; } }
        Column _deepConv;
        public Column DeepConv { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _deepConv; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _deepConv = value; } }
        Column _invalidConv;
        public Column InvalidConv { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _invalidConv; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _invalidConv = value; } }
        /// <summary>
        /// This Kf series has four members, ending at KfConv4, while ConvertCustomReport goes up to
        /// KfConv6. Code written against the longer series will not find KfConv5 or KfConv6 on this
        /// type.
        /// </summary>
        Column _kfConv1;
        public Column KfConv1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _kfConv1; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _kfConv1 = value; } }
        Column _kfConv2;
        public Column KfConv2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _kfConv2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _kfConv2 = value; } }
        Column _kfConv3;
        public Column KfConv3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _kfConv3; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _kfConv3 = value; } }
        Column _kfConv4;
        public Column KfConv4 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _kfConv4; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _kfConv4 = value; } }
    }
}
