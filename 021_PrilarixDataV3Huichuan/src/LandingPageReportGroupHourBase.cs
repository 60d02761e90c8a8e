/*
 * Defines a Table subclass whose columns are held as Column objects. Device, Day and GroupId lead,
 * with Week, Month, Year and Hour alongside, followed by the same run of columns from ClickWx to
 * TConv3 as the city-level class. Each private field is read through a property of the same name
 * whose getter returns the field directly. Device, Day and GroupId are readonly and have
 * getter-only properties, so they are fixed once construction finishes. Every other column has a
 * private setter, so only this class can replace it afterwards. All accessors carry NoInlining,
 * which keeps each one a distinct call that the JIT does not inline.
 */
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Huichuan
{
    public class LandingPageReportGroupHourBase : Table
    {
        #region Private 列（只读）
        /// <summary>
        /// These three readonly fields keep whatever value they hold when construction ends.
        /// Assigning them anywhere else in the class fails to compile.
        /// </summary>
        private readonly Column _device;
        private readonly Column _day;
        private readonly Column _groupId;
        #endregion Private 列（只读）

        #region Private 属性（可读写）
        private Column _week;
        private Column _month;
        private Column _year;
        /// <summary>
        /// _hour is the one column this class has that LandingPageReportGroupCityBase lacks. That
        /// class holds _prov and _city in this place instead, and all remaining fields line up by
        /// name.
        /// </summary>
        private Column _hour;
        /// <summary>
        /// The fields from _clickWx through _tConv3 match those of the city-level class name for
        /// name and in the same order.
        /// </summary>
        private Column _clickWx;
        private Column _clickBtnWx;
        private Column _copyWx;
        private Column _openWx;
        private Column _scanWx;
        private Column _submit;
        private Column _phone;
        private Column _download;
        private Column _register;
        private Column _login;
        private Column _dialogueZx;
        private Column _cart;
        private Column _order;
        private Column _payment;
        private Column _signup;
        private Column _activity;
        private Column _tConv1;
        private Column _tConv2;
        private Column _tConv3;
        #endregion Private 属性（可读写）

        #region Public 列属性（只读）
        /// <summary>
        /// Device exposes only a getter. Together with Day and GroupId, it belongs to the part of
        /// this table that no member, not even one in this class, can reassign once construction is
        /// over.
        /// </summary>
        public Column Device
        {
            // Because of NoInlining, the JIT compiles this getter as its own method and calls it
            // on every read instead of reading _device in place.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _device;
            }
        }

        public Column Day
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _day;
            }
        }

        public Column Week
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _week;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _week = value;
            }
        }

        public Column Month
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _month;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _month = value;
            }
        }

        public Column Year
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _year;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _year = value;
            }
        }

        /// <summary>
        /// Any caller can read Hour, but only this class can write it. The setter stores the new
        /// Column in _hour and leaves Day, Week, Month and Year untouched, and nothing here links
        /// the time columns to one another.
        /// </summary>
        public Column Hour
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hour;
            }
            // Being private, this setter is out of reach for derived classes too. They can read
            // Hour but cannot replace it through this property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _hour = value;
            }
        }

        /// <summary>
        /// GroupId has only a getter, so the Column in _groupId stays as construction left it for
        /// the life of the instance.
        /// </summary>
        public Column GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _groupId;
            }
        }

        /// <summary>
        /// ClickWx and each property after it follow the same shape: a public getter that returns
        /// its field and a private setter that writes only that field. The setter does not check
        /// the value, so whatever is assigned is stored as given.
        /// </summary>
        public Column ClickWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _clickWx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _clickWx = value;
            }
        }

        public Column ClickBtnWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _clickBtnWx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _clickBtnWx = value;
            }
        }

        public Column CopyWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _copyWx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _copyWx = value;
            }
        }

        public Column OpenWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _openWx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _openWx = value;
            }
        }

        public Column ScanWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _scanWx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _scanWx = value;
            }
        }

        public Column Submit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _submit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _submit = value;
            }
        }

        public Column Phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _phone;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _phone = value;
            }
        }

        public Column Download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _download;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _download = value;
            }
        }

        public Column Register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _register;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _register = value;
            }
        }

        public Column Login
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _login;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _login = value;
            }
        }

        public Column DialogueZx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dialogueZx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _dialogueZx = value;
            }
        }

        public Column Cart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cart;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _cart = value;
            }
        }

        public Column Order
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _order;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _order = value;
            }
        }

        public Column Payment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _payment;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _payment = value;
            }
        }

        public Column Signup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _signup;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _signup = value;
            }
        }

        public Column Activity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _activity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _activity = value;
            }
        }

        /// <summary>
        /// TConv1, TConv2 and TConv3 are three independent properties, each bound to its own field.
        /// The suffix is only part of the name.
        /// </summary>
        public Column TConv1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tConv1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _tConv1 = value;
            }
        }

        public Column TConv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tConv2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _tConv2 = value;
            }
        }

        /// <summary>
        /// TConv3 ends the column list. A column added after it also needs its private field above,
        /// and its accessors carry NoInlining to match every other accessor in this class.
        /// </summary>
        public Column TConv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tConv3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _tConv3 = value;
            }
        }
        #endregion Public 列属性（只读）
    }
}
