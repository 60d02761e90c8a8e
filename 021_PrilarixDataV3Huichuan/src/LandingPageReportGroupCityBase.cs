/*
 * Describes a table derived from Table whose columns are held as Column objects. Device, Day and
 * GroupId come first, followed by Week, Month, Year, Prov and City, and then a run of further
 * columns from ClickWx to TConv3. Each column lives in a private field and is read through a
 * public property whose getter returns that field directly. Device, Day and GroupId sit in
 * readonly fields, so they can be set only while an instance is being constructed. Every other
 * column can also be replaced later, but only by code inside this class, through private setters.
 * Every accessor is marked NoInlining, so each read or write is a real method call that the JIT
 * does not fold into its caller.
 */
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Huichuan
{
    public class LandingPageReportGroupCityBase : Table
    {
        #region Private 列（只读）
        /// <summary>
        /// Device, Day and GroupId are readonly, so C# lets them be assigned only in a field
        /// initializer or a constructor of this class. A setter could not assign them, which is why
        /// their properties below have a getter and nothing else.
        /// </summary>
        private readonly Column _device;
        private readonly Column _day;
        private readonly Column _groupId;
        #endregion Private 列（只读）

        #region Private 属性（可读写）
        /// <summary>
        /// These fields are not readonly, so they can change after construction. Inside this class,
        /// the private setter of each matching property is the member that assigns them.
        /// </summary>
        private Column _week;
        private Column _month;
        private Column _year;
        /// <summary>
        /// Prov and City are what set this class apart from LandingPageReportGroupHourBase, which
        /// carries a single Hour column in their place. The remaining column fields match between
        /// the two classes.
        /// </summary>
        private Column _prov;
        private Column _city;
        /// <summary>
        /// From _clickWx to _tConv3 every field follows one pattern: a privately held Column,
        /// exposed through a property of the same name with a public getter and a private setter.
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
        /// <summary>
        /// _tConv1, _tConv2 and _tConv3 are three separate fields. The numeric suffix is part of
        /// each name, not an index into any collection.
        /// </summary>
        private Column _tConv1;
        private Column _tConv2;
        private Column _tConv3;
        #endregion Private 属性（可读写）

        #region Public 列属性（只读）
        /// <summary>
        /// Device has no setter at all, so no code, inside or outside this class, can reassign it
        /// through the property. Its getter returns whatever Column the readonly field holds.
        /// </summary>
        public Column Device
        {
            // NoInlining tells the JIT never to inline this getter, so every read of Device runs
            // as a separate call. The same attribute sits on every getter and setter in this
            // class.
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

        /// <summary>
        /// Week pairs a public getter with a private setter. Callers outside this class, derived
        /// classes included, can read the column but cannot replace it. That is the sense in which
        /// the region title calls these properties read-only.
        /// </summary>
        public Column Week
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _week;
            }
            // Assigning here replaces the Column held in _week. A caller that read Week earlier
            // keeps what it read, while later reads see the new value.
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

        public Column Prov
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _prov;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _prov = value;
            }
        }

        /// <summary>
        /// City, like Prov, can be set only from inside this class. No code here ties the two
        /// together, so updating one leaves the other as it was.
        /// </summary>
        public Column City
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _city;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _city = value;
            }
        }

        /// <summary>
        /// GroupId is the third getter-only property. Its field is declared beside _device and
        /// _day, although the property is listed after the location columns.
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
        /// ClickWx opens the run of properties built in the same shape as Week. Each getter returns
        /// its own field and each private setter writes only that field, so no property here reads
        /// or changes another property's column.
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
        /// TConv3 is the last column property. A new column needs a private field plus a property
        /// in this same shape, and its field must be readonly with a getter-only property if it
        /// must never change after construction.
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
