/*
 * Describes a report table as a subclass of Table whose columns are exposed as Column-typed
 * properties, each backed by a private field of the same name with a leading underscore. No
 * accessor does any work of its own: every getter returns its field and every setter stores into
 * it, and each carries NoInlining so the JIT keeps it as its own call rather than folding it into
 * the caller. The columns fall into two access groups. Fields marked readonly can be assigned only
 * while an instance is being constructed, while the rest have private setters that code inside
 * this class can use to replace a Column later.
 */
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Holds only Column references and declares no constructor or methods here, so whatever fills
    /// these fields comes from construction or from the Table base type. Callers reach each column
    /// through its property rather than through the field.
    /// </summary>
    public class ConvertCustomReport : Table
    {
        /// <summary>
        /// Because this field is readonly, C# allows assignment only in a field initializer or a
        /// constructor of this class. After construction, Device keeps the same Column reference
        /// for the whole life of the instance.
        /// </summary>
        readonly Column _device;
        /// <summary>
        /// MethodImplOptions.NoInlining stops the JIT from inlining this getter, so each read of
        /// Device stays a real method call with its own stack frame. The same attribute is repeated
        /// on every getter and setter that follows, and new accessors should match it to stay
        /// consistent.
        /// </summary>
        public Column Device { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _device; } }
        readonly Column _day;
        public Column Day { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _day; } }
        /// <summary>
        /// Unlike Device and Day, this field is not readonly, and Week pairs its getter with a
        /// private setter. Code inside this class may swap in a different Column after
        /// construction, while code outside can only read it. Month and Year follow the same
        /// pattern.
        /// </summary>
        Column _week;
        public Column Week { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _week; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _week = value; } }
        Column _month;
        public Column Month { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _month; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _month = value; } }
        Column _year;
        public Column Year { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _year; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _year = value; } }
        /// <summary>
        /// KeywordId, IdeaId and Searchword return to the readonly, get-only pattern, so outside
        /// code cannot replace them and inside code can set them only during construction.
        /// </summary>
        readonly Column _keywordId;
        public Column KeywordId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _keywordId; } }
        readonly Column _ideaId;
        public Column IdeaId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _ideaId; } }
        readonly Column _searchword;
        public Column Searchword { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _searchword; } }
        readonly Column _dialogue;
        public Column Dialogue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _dialogue; } }
        /// <summary>
        /// The Total-prefixed columns here and further down are independent readonly Column fields.
        /// Nothing in this class derives them from their unprefixed neighbours, so each must be
        /// provided on its own.
        /// </summary>
        readonly Column _totalDialogue;
        public Column TotalDialogue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _totalDialogue; } }
        readonly Column _guest;
        public Column Guest { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _guest; } }
        readonly Column _totalGuest;
        public Column TotalGuest { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _totalGuest; } }
        readonly Column _fleave;
        public Column Fleave { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _fleave; } }
        readonly Column _totalLeave;
        public Column TotalLeave { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _totalLeave; } }
        readonly Column _dialogueCost;
        public Column DialogueCost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _dialogueCost; } }
        readonly Column _guestCost;
        public Column GuestCost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _guestCost; } }
        readonly Column _fleaveCost;
        public Column FleaveCost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _fleaveCost; } }
        /// <summary>
        /// ITR, CAR and WSR are kept under their names as they stand. They are readonly like the
        /// cost columns around them, and their uppercase property names differ from the camel-case
        /// fields only in case.
        /// </summary>
        readonly Column _itr;
        public Column ITR { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _itr; } }
        readonly Column _car;
        public Column CAR { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _car; } }
        readonly Column _wsr;
        public Column WSR { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _wsr; } }
        readonly Column _totalDialogueCost;
        public Column TotalDialogueCost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _totalDialogueCost; } }
        readonly Column _totalGuestCost;
        public Column TotalGuestCost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _totalGuestCost; } }
        readonly Column _totalLeaveCost;
        public Column TotalLeaveCost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _totalLeaveCost; } }
        /// <summary>
        /// From DeepConv to the end of the class, every column uses the private-setter pattern.
        /// Keep each field's modifier in step with its property: if a field is made readonly while
        /// its private setter still assigns it, the compiler rejects the assignment; if a setter is
        /// removed, only construction can set the field.
        /// </summary>
        Column _deepConv;
        public Column DeepConv { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _deepConv; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _deepConv = value; } }
        Column _invalidConv;
        public Column InvalidConv { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _invalidConv; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _invalidConv = value; } }
        Column _deepConvCost;
        public Column DeepConvCost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _deepConvCost; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _deepConvCost = value; } }
        /// <summary>
        /// TConv1 to TConv3 and KfConv1 to KfConv6 are numbered series of otherwise identical
        /// members. Extending a series takes a new field plus a matching property with the same
        /// private setter and NoInlining attributes.
        /// </summary>
        Column _tConv1;
        public Column TConv1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _tConv1; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _tConv1 = value; } }
        Column _tConv2;
        public Column TConv2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _tConv2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _tConv2 = value; } }
        Column _tConv3;
        public Column TConv3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _tConv3; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _tConv3 = value; } }
        Column _kfConv1;
        public Column KfConv1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _kfConv1; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _kfConv1 = value; } }
        Column _kfConv2;
        public Column KfConv2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _kfConv2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _kfConv2 = value; } }
        Column _kfConv3;
        public Column KfConv3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _kfConv3; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _kfConv3 = value; } }
        Column _kfConv4;
        public Column KfConv4 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _kfConv4; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _kfConv4 = value; } }
        Column _kfConv5;
        public Column KfConv5 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _kfConv5; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _kfConv5 = value; } }
        Column _kfConv6;
        public Column KfConv6 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _kfConv6; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { _kfConv6 = value; } }

    }
}
