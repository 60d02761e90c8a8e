/*
 * Holds one row of a targeting-template grid: an account id and name, the
 * SmartCreateTargetingModel behind the row, several display strings, a selection flag and a
 * visibility for the row's operation controls. Every property simply reads or writes its backing
 * field, with no validation and no change notification raised from this class, so callers must set
 * values before the row is shown or refresh it themselves. The only behaviour beyond storage is
 * GetKey, which identifies the row by its template name.
 */
using Prilarix.Control;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    public class TargetingDataGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Kept as a 64-bit number, unlike the other descriptive values of the row, which are all
        /// strings.
        /// </summary>
        private long accountId;
        private string accountName;
        private SmartCreateTargetingModel targetingModel;
        private string targetingTempName;
        /// <summary>
        /// The count is stored as text, so nothing here checks that it is numeric; a value such as
        /// "1200" is kept exactly as given.
        /// </summary>
        private string audiencesCount;
        private string platform;
        /// <summary>
        /// The time is likewise kept as a string; this class never parses, validates or compares
        /// it.
        /// </summary>
        private string latestTempTime;
        private string targetingTempType;
        /// <summary>
        /// Plain flag; assigning it here does not by itself notify anything bound to the row.
        /// </summary>
        private bool isSelected;
        /// <summary>
        /// Until a caller assigns another value this holds Visibility.Visible, the enum's zero
        /// member and so the field default.
        /// </summary>
        private Visibility operationVisibility;
        public long AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return accountId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                accountId = value;
            }
        }
        public string AccountName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return accountName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                accountName = value;
            }
        }
        public SmartCreateTargetingModel TargetingModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return targetingModel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                targetingModel = value;
            }
        }
        public string TargetingTempName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return targetingTempName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                targetingTempName = value;
            }
        }
        public string AudiencesCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return audiencesCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                audiencesCount = value;
            }
        }
        public string Platform
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return platform;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                platform = value;
            }
        }
        public string LatestTempTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return latestTempTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                latestTempTime = value;
            }
        }
        public string TargetingTempType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return targetingTempType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                targetingTempType = value;
            }
        }
        public bool IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isSelected;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isSelected = value;
            }
        }
        public Visibility OperationVisibility
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return operationVisibility;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                operationVisibility = value;
            }
        }
        /// <summary>
        /// Row identity comes from TargetingTempName alone, so two rows with the same template
        /// name, even under different accounts, give equal keys, and a row whose name was never set
        /// returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            return TargetingTempName;
        }
    }
}
