/*
 * Holds the request and row shapes for account-level reports, nested inside the partial class
 * CJupODmYd7HxfG2CIr. Most requests carry an id, a U10jATjfuw04CnTdvLq type and a bdate/edate
 * range. ReportAccountSimpleRequest instead takes an EPlatform, an int type and a list of ids. The
 * Dianjing, Velsalix and Sogou rows hold Raid and Report_date next to cost, click, impression and
 * rate figures, whose field names and numeric types differ per class. Every property is a plain
 * get/set over one field with no checks, and the constructors only call
 * e5vHIgqjNhuGfG9OJ0G.vDwi3NqLk4OC8IBRTHX.CL8frIxzBhM4U(), so fields declared without initializers
 * read as zero, DateTime.MinValue or null until set.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using MNUJf7X1odPfJ3VdTr7;

namespace luE86nhftMvxTsVtWy
{
    partial class CJupODmYd7HxfG2CIr : FT2xLeXwUMsOLIfRAta
    {
        public partial class MReportAccountBaiduItemResponse
        {
            /// <summary>
            /// Click, Impression, Ctr and Cpm pass values straight to and from cnm, cnn, cno and
            /// cnp in that order, with no range check, so negative or fractional counts are kept as
            /// given.
            /// </summary>
            public decimal Click
            {
                get
                {
                    return this.cnm;
                }
                set
                {
                    this.cnm = value;
                }
            }
            /// <summary>
            /// Impression is stored apart from Click, so setting one never changes the other or
            /// Ctr.
            /// </summary>
            public decimal Impression
            {
                get
                {
                    return this.cnn;
                }
                set
                {
                    this.cnn = value;
                }
            }
            /// <summary>
            /// Ctr is not computed from Click and Impression. With Click 5 and Impression 200 the
            /// getter returns whatever was last set, not 0.025, so a caller changing either count
            /// must set Ctr too if the three are to agree.
            /// </summary>
            public decimal Ctr
            {
                get
                {
                    return this.cno;
                }
                set
                {
                    this.cno = value;
                }
            }
            /// <summary>
            /// Cpm is likewise returned exactly as stored; its getter derives nothing from the
            /// other figures.
            /// </summary>
            public decimal Cpm
            {
                get
                {
                    return this.cnp;
                }
                set
                {
                    this.cnp = value;
                }
            }
            /// <summary>
            /// NoInlining keeps the JIT from inlining this constructor into its callers.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MReportAccountBaiduItemResponse()
            {
                // No property is assigned here, so each one reads its field's current value until
                // a caller sets it.
                e5vHIgqjNhuGfG9OJ0G.vDwi3NqLk4OC8IBRTHX.CL8frIxzBhM4U();
            }
        }
        /// <summary>
        /// With [Serializable], runtime serializers write the private fields by name, so renaming
        /// _id, _type, _bdate or _edate changes the serialized form even when the public property
        /// names stay the same.
        /// </summary>
        [Serializable]
        public class MReportAccountDianjingRequest
        {
            /// <summary>
            /// Returned by id unchanged; reads 0 when never set.
            /// </summary>
            private long _id;
            private U10jATjfuw04CnTdvLq _type;
            /// <summary>
            /// bdate and edate are not checked against each other, so an edate earlier than bdate
            /// is stored as given. An unset date reads as DateTime.MinValue, and any assigned
            /// DateTime keeps its Kind with no conversion.
            /// </summary>
            private DateTime _bdate;
            private DateTime _edate;
            public long id
            {
                get
                {
                    return this._id;
                }
                set
                {
                    this._id = value;
                }
            }
            public U10jATjfuw04CnTdvLq type
            {
                get
                {
                    return this._type;
                }
                set
                {
                    this._type = value;
                }
            }
            public DateTime bdate
            {
                get
                {
                    return this._bdate;
                }
                set
                {
                    this._bdate = value;
                }
            }
            public DateTime edate
            {
                get
                {
                    return this._edate;
                }
                set
                {
                    this._edate = value;
                }
            }
            /// <summary>
            /// Like the other constructors here, this one sets no field, so a new request has id 0
            /// and both dates at DateTime.MinValue.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MReportAccountDianjingRequest()
            {
                e5vHIgqjNhuGfG9OJ0G.vDwi3NqLk4OC8IBRTHX.CL8frIxzBhM4U();
            }
        }
        [Serializable]
        public class MReportAccountDianjingItemResponse
        {
            /// <summary>
            /// This response keeps Views and Clicks as int, while the Velsalix and Sogou responses
            /// keep clicks and impressions as decimal. Copying between them needs an explicit cast,
            /// and a value above int.MaxValue (2147483647) overflows on that cast.
            /// </summary>
            private U10jATjfuw04CnTdvLq _type;
            /// <summary>
            /// Raid is a long, the same type as the request id, so the two hold the same range of
            /// values without a cast.
            /// </summary>
            private long _raid;
            private DateTime _reportDate;
            /// <summary>
            /// Besides the cast noted above, adding many rows into an int total wraps past
            /// 2147483647 in the default unchecked context instead of failing.
            /// </summary>
            private int _views;
            private int _clicks;
            /// <summary>
            /// Ctr stays decimal while Views and Clicks are int. Dividing Clicks by Views as ints
            /// truncates (3 / 200 gives 0), so a caller computing a rate must convert to decimal
            /// before dividing.
            /// </summary>
            private decimal _ctr;
            /// <summary>
            /// This row names its cost field TotalCost while the Velsalix and Sogou rows name
            /// theirs Cost, so code mapping between them has to pair the names by hand.
            /// </summary>
            private decimal _totalCost;
            /// <summary>
            /// Cpc is stored apart from TotalCost and Clicks. With TotalCost 12.50 and Clicks 5,
            /// nothing sets Cpc to 2.50; it keeps whatever value was last assigned.
            /// </summary>
            private decimal _cpc;
            /// <summary>
            /// Type and Raid are set and read independently, so a row may carry any
            /// U10jATjfuw04CnTdvLq value regardless of the request that produced it.
            /// </summary>
            public U10jATjfuw04CnTdvLq Type
            {
                get
                {
                    return this._type;
                }
                set
                {
                    this._type = value;
                }
            }
            public long Raid
            {
                get
                {
                    return this._raid;
                }
                set
                {
                    this._raid = value;
                }
            }
            /// <summary>
            /// Report_date keeps the DateTime it is given, including its time part and Kind, so two
            /// rows for the same day can differ if one carries a time.
            /// </summary>
            public DateTime Report_date
            {
                get
                {
                    return this._reportDate;
                }
                set
                {
                    this._reportDate = value;
                }
            }
            public int Views
            {
                get
                {
                    return this._views;
                }
                set
                {
                    this._views = value;
                }
            }
            public int Clicks
            {
                get
                {
                    return this._clicks;
                }
                set
                {
                    this._clicks = value;
                }
            }
            public decimal Ctr
            {
                get
                {
                    return this._ctr;
                }
                set
                {
                    this._ctr = value;
                }
            }
            public decimal TotalCost
            {
                get
                {
                    return this._totalCost;
                }
                set
                {
                    this._totalCost = value;
                }
            }
            public decimal Cpc
            {
                get
                {
                    return this._cpc;
                }
                set
                {
                    this._cpc = value;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MReportAccountDianjingItemResponse()
            {
                e5vHIgqjNhuGfG9OJ0G.vDwi3NqLk4OC8IBRTHX.CL8frIxzBhM4U();
            }
        }
        /// <summary>
        /// Has the same four fields and lowercase property names as MReportAccountDianjingRequest.
        /// The two are distinct types, so one cannot stand in for the other without copying each
        /// field.
        /// </summary>
        [Serializable]
        public class MReportAccountVelsalixRequest
        {
            /// <summary>
            /// Reads 0 until set, like every long field in this file.
            /// </summary>
            private long _id;
            private U10jATjfuw04CnTdvLq _type;
            private DateTime _bdate;
            private DateTime _edate;
            public long id
            {
                get
                {
                    return this._id;
                }
                set
                {
                    this._id = value;
                }
            }
            public U10jATjfuw04CnTdvLq type
            {
                get
                {
                    return this._type;
                }
                set
                {
                    this._type = value;
                }
            }
            /// <summary>
            /// As with the other requests, bdate and edate accept any pair of dates, including
            /// bdate after edate.
            /// </summary>
            public DateTime bdate
            {
                get
                {
                    return this._bdate;
                }
                set
                {
                    this._bdate = value;
                }
            }
            public DateTime edate
            {
                get
                {
                    return this._edate;
                }
                set
                {
                    this._edate = value;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MReportAccountVelsalixRequest()
            {
                e5vHIgqjNhuGfG9OJ0G.vDwi3NqLk4OC8IBRTHX.CL8frIxzBhM4U();
            }
        }
        /// <summary>
        /// Unlike the Dianjing and Sogou rows, this row has no Type field, so a U10jATjfuw04CnTdvLq
        /// value is not carried on each row.
        /// </summary>
        [Serializable]
        public class MReportAccountVelsalixItemResponse
        {
            private long _raid;
            private DateTime _reportDate;
            /// <summary>
            /// Cost, Cpc, Click, Impression and Ctr are all decimal, which holds whole counts
            /// exactly up to about 7.9 × 10^28, so large click totals fit without the int overflow
            /// the Dianjing row has.
            /// </summary>
            private decimal _cost;
            private decimal _cpc;
            private decimal _click;
            private decimal _impression;
            private decimal _ctr;
            public long Raid
            {
                get
                {
                    return this._raid;
                }
                set
                {
                    this._raid = value;
                }
            }
            public DateTime Report_date
            {
                get
                {
                    return this._reportDate;
                }
                set
                {
                    this._reportDate = value;
                }
            }
            /// <summary>
            /// Cost is returned as stored. Nothing ties it to Cpc and Click: with Cost 10 and Click
            /// 4, Cpc stays whatever was set rather than 2.5.
            /// </summary>
            public decimal Cost
            {
                get
                {
                    return this._cost;
                }
                set
                {
                    this._cost = value;
                }
            }
            public decimal Cpc
            {
                get
                {
                    return this._cpc;
                }
                set
                {
                    this._cpc = value;
                }
            }
            /// <summary>
            /// Because Click is decimal, fractional values such as 2.5 are accepted; nothing rounds
            /// them to whole clicks.
            /// </summary>
            public decimal Click
            {
                get
                {
                    return this._click;
                }
                set
                {
                    this._click = value;
                }
            }
            public decimal Impression
            {
                get
                {
                    return this._impression;
                }
                set
                {
                    this._impression = value;
                }
            }
            public decimal Ctr
            {
                get
                {
                    return this._ctr;
                }
                set
                {
                    this._ctr = value;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MReportAccountVelsalixItemResponse()
            {
                e5vHIgqjNhuGfG9OJ0G.vDwi3NqLk4OC8IBRTHX.CL8frIxzBhM4U();
            }
        }
        /// <summary>
        /// Has the same shape as the Dianjing and Velsalix requests: an id, a U10jATjfuw04CnTdvLq
        /// type and an unchecked bdate/edate pair.
        /// </summary>
        [Serializable]
        public class MReportAccountSogouRequest
        {
            private long _id;
            private U10jATjfuw04CnTdvLq _type;
            private DateTime _bdate;
            private DateTime _edate;
            public long id
            {
                get
                {
                    return this._id;
                }
                set
                {
                    this._id = value;
                }
            }
            public U10jATjfuw04CnTdvLq type
            {
                get
                {
                    return this._type;
                }
                set
                {
                    this._type = value;
                }
            }
            public DateTime bdate
            {
                get
                {
                    return this._bdate;
                }
                set
                {
                    this._bdate = value;
                }
            }
            public DateTime edate
            {
                get
                {
                    return this._edate;
                }
                set
                {
                    this._edate = value;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MReportAccountSogouRequest()
            {
                e5vHIgqjNhuGfG9OJ0G.vDwi3NqLk4OC8IBRTHX.CL8frIxzBhM4U();
            }
        }
        /// <summary>
        /// Carries Type like the Dianjing row, and adds Position and Appdownload to the decimal
        /// cost, click, impression and rate figures.
        /// </summary>
        [Serializable]
        public class MReportAccoutSogouItemResponse
        {
            private U10jATjfuw04CnTdvLq _type;
            private long _raid;
            private DateTime _reportDate;
            private decimal _cost;
            private decimal _cpc;
            private decimal _click;
            private decimal _impression;
            private decimal _ctr;
            /// <summary>
            /// Position is a decimal with no range check, so 0 (the default) and negative values
            /// are stored like any other.
            /// </summary>
            private decimal _position;
            /// <summary>
            /// Appdownload is a long, unlike the decimal Click and Impression. Copying a decimal
            /// into it needs an explicit cast, which truncates toward zero (2.9 becomes 2) and
            /// throws OverflowException when the value is out of range for a long.
            /// </summary>
            private long _appdownload;
            public U10jATjfuw04CnTdvLq Type
            {
                get
                {
                    return this._type;
                }
                set
                {
                    this._type = value;
                }
            }
            public long Raid
            {
                get
                {
                    return this._raid;
                }
                set
                {
                    this._raid = value;
                }
            }
            public DateTime Report_date
            {
                get
                {
                    return this._reportDate;
                }
                set
                {
                    this._reportDate = value;
                }
            }
            public decimal Cost
            {
                get
                {
                    return this._cost;
                }
                set
                {
                    this._cost = value;
                }
            }
            public decimal Cpc
            {
                get
                {
                    return this._cpc;
                }
                set
                {
                    this._cpc = value;
                }
            }
            public decimal Click
            {
                get
                {
                    return this._click;
                }
                set
                {
                    this._click = value;
                }
            }
            public decimal Impression
            {
                get
                {
                    return this._impression;
                }
                set
                {
                    this._impression = value;
                }
            }
            public decimal Ctr
            {
                get
                {
                    return this._ctr;
                }
                set
                {
                    this._ctr = value;
                }
            }
            /// <summary>
            /// Position is returned unchanged; no other property reads or updates it.
            /// </summary>
            public decimal Position
            {
                get
                {
                    return this._position;
                }
                set
                {
                    this._position = value;
                }
            }
            public long Appdownload
            {
                get
                {
                    return this._appdownload;
                }
                set
                {
                    this._appdownload = value;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MReportAccoutSogouItemResponse()
            {
                e5vHIgqjNhuGfG9OJ0G.vDwi3NqLk4OC8IBRTHX.CL8frIxzBhM4U();
            }
        }
        /// <summary>
        /// Unlike the other requests, this one selects by EPlatform and a list of ids rather than
        /// one id, and holds type as a plain int rather than a U10jATjfuw04CnTdvLq.
        /// </summary>
        [Serializable]
        public class ReportAccountSimpleRequest
        {
            private EPlatform _plat;
            private int _type;
            /// <summary>
            /// _ids starts null. The setter keeps the caller's list reference rather than a copy,
            /// so later Add or Remove calls on that list show through ids. Empty lists and
            /// duplicate ids are stored as given.
            /// </summary>
            private List<long> _ids;
            private DateTime _bdate;
            private DateTime _edate;
            public EPlatform plat
            {
                get
                {
                    return this._plat;
                }
                set
                {
                    this._plat = value;
                }
            }
            /// <summary>
            /// type is an int with no range check, so any value, including 0 and negatives, is
            /// accepted.
            /// </summary>
            public int type
            {
                get
                {
                    return this._type;
                }
                set
                {
                    this._type = value;
                }
            }
            /// <summary>
            /// The getter returns the stored list itself, so callers that modify it change this
            /// request's ids directly; it returns null if ids was never set.
            /// </summary>
            public List<long> ids
            {
                get
                {
                    return this._ids;
                }
                set
                {
                    this._ids = value;
                }
            }
            /// <summary>
            /// As in the other requests, the two dates are not ordered or checked; unset ones read
            /// as DateTime.MinValue.
            /// </summary>
            public DateTime bdate
            {
                get
                {
                    return this._bdate;
                }
                set
                {
                    this._bdate = value;
                }
            }
            public DateTime edate
            {
                get
                {
                    return this._edate;
                }
                set
                {
                    this._edate = value;
                }
            }
            /// <summary>
            /// The constructor creates no list, so code reading ids before setting it gets null and
            /// must check for that.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ReportAccountSimpleRequest()
            {
                e5vHIgqjNhuGfG9OJ0G.vDwi3NqLk4OC8IBRTHX.CL8frIxzBhM4U();
            }
        }
        [Serializable]
        public partial class ResReportAccountSimpleResponse
        {
            /// <summary>
            /// plat and aid each return their field unchanged; aid is a single long, while the
            /// matching request carries a list of ids.
            /// </summary>
            private EPlatform _plat;
            private long _aid;
            private List<List<object>> cpk;
            private List<List<object>> cpl;
            public EPlatform plat
            {
                get
                {
                    return this._plat;
                }
                set
                {
                    this._plat = value;
                }
            }
            /// <summary>
            /// aid reads 0 when never set, the same as the long ids elsewhere in this file.
            /// </summary>
            public long aid
            {
                get
                {
                    return this._aid;
                }
                set
                {
                    this._aid = value;
                }
            }
        }
    }
}
