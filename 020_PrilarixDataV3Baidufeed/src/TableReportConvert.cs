/*
 * Base class for the conversion report tables. Its public constructor creates Device, Day, Week,
 * Month and Year, then calls InitializeAttribute for Conv, ConvCost and ConvRatio, so each table
 * built through it holds these eight columns before any subclass adds its own id column. Device
 * and Day are read-only fields set directly in the constructor; the period and metric columns are
 * assigned through private setters.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public class TableReportConvert : Table
    {
        private readonly Column device;
        private readonly Column day;
        /// <summary>
        /// These fields are not readonly because the private property setters assign them, and a
        /// readonly field can only be set in a constructor or initializer.
        /// </summary>
        private Column week;
        private Column month;
        private Column year;
        private Column conv;
        private Column convRatio;
        private Column convCost;

        /// <summary>
        /// Chains to the public constructor with a null name, an empty title and an empty DBKey
        /// array, so it creates the same eight columns.
        /// </summary>
        protected TableReportConvert() : this(null, string.Empty) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableReportConvert(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
            // The period and device columns are created as Int32 and take BaiduFeed.Baidufeed as an
            // extra argument, which the conversion metrics do not.
            device = Create("Device", "プラットフォーム", DataType.Int32, BaiduFeed.Baidufeed);
            day = Create("Day", "日付", DataType.Int32, BaiduFeed.Baidufeed);
            Week = Create("Week", "週", DataType.Int32, BaiduFeed.Baidufeed);
            Month = Create("Month", "月", DataType.Int32, BaiduFeed.Baidufeed);
            Year = Create("Year", "年", DataType.Int32, BaiduFeed.Baidufeed);
            // The metric columns that the report rows store and the report screens read (nothing else creates them).
            InitializeAttribute();
        }

        /// <summary>
        /// It is protected, so subclasses may call it. A second call runs Create again and
        /// overwrites the three metric fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void InitializeAttribute()
        {
            // Conversion counts are stored as Int64; cost and ratio are stored as Double.
            Conv = Create("Conv", "コンバージョン数", DataType.Int64);
            ConvCost = Create("ConvCost", "コンバージョンの費用", DataType.Double);
            ConvRatio = Create("ConvRatio", "コンバージョン率", DataType.Double);
        }

        /// <summary>
        /// Device and Day have getters only, since their fields are readonly and assigned once in
        /// the constructor.
        /// </summary>
        public Column Device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return device; }
        }

        public Column Day
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return day; }
        }

        /// <summary>
        /// Because the setters are private, only code in this class can replace Week, Month or
        /// Year.
        /// </summary>
        public Column Week
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return week; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { week = value; }
        }

        public Column Month
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return month; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { month = value; }
        }

        public Column Year
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return year; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { year = value; }
        }

        public Column Conv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return conv; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { conv = value; }
        }

        public Column ConvRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return convRatio; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { convRatio = value; }
        }

        public Column ConvCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return convCost; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { convCost = value; }
        }
    }
}
