/*
 * Defines a table type with sixteen columns, each kept in a readonly field and returned through a
 * get-only property whose getter is marked NoInlining. Apart from two leading columns and one
 * trailing column, the columns all use names that begin with Is. The class only holds these Column
 * objects; it defines no logic for reading or combining their values.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialConversionInfos : Table
    {
        /// <summary>
        /// PlanType shares its name with the column on MaterialActionBarText.
        /// </summary>
        public Column PlanType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planType; }
        }

        /// <summary>
        /// AppId also appears on MaterialApp and MaterialConvert.
        /// </summary>
        public Column AppId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appId; }
        }

        /// <summary>
        /// The getters from here through IsAdWatchTimes all follow one pattern, with each property
        /// returning the field whose name matches in camel case.
        /// </summary>
        public Column IsActivate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isActivate; }
        }

        public Column IsFormSubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isFormSubmit; }
        }

        public Column IsCreditGrant
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isCreditGrant; }
        }

        public Column IsPurchase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isPurchase; }
        }

        /// <summary>
        /// The name IsWanJian is kept as written, and its field is isWanJian.
        /// </summary>
        public Column IsWanJian
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isWanJian; }
        }

        public Column IsValidClue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isValidClue; }
        }

        public Column IsFirstdayRoi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isFirstdayRoi; }
        }

        public Column IsRegister
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isRegister; }
        }

        public Column IsOrderSubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isOrderSubmit; }
        }

        public Column IsAddWechat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isAddWechat; }
        }

        public Column IsAppInvoked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isAppInvoked; }
        }

        public Column IsMultiConversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isMultiConversion; }
        }

        public Column IsAdWatchTimes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isAdWatchTimes; }
        }

        /// <summary>
        /// This property has the plural name DeepConversionTypes, unlike the singular
        /// DeepConversionType on MaterialConvert.
        /// </summary>
        public Column DeepConversionTypes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return deepConversionTypes; }
        }

        /// <summary>
        /// The field order matches the property order, so a new column needs both a property and a
        /// field added in step.
        /// </summary>
        private readonly Column planType;
        private readonly Column appId;
        private readonly Column isActivate;
        private readonly Column isFormSubmit;
        private readonly Column isCreditGrant;
        private readonly Column isPurchase;
        private readonly Column isWanJian;
        private readonly Column isValidClue;
        private readonly Column isFirstdayRoi;
        private readonly Column isRegister;
        private readonly Column isOrderSubmit;
        private readonly Column isAddWechat;
        private readonly Column isAppInvoked;
        private readonly Column isMultiConversion;
        private readonly Column isAdWatchTimes;
        private readonly Column deepConversionTypes;

    }

}
