/*
 * Maps per-account whitelist settings to Column handles for the account id, an alliance account
 * column and three columns named as switches. Each column is a readonly field read through a
 * getter-only property marked NoInlining.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialWhiteList : Table
    {
        public Column AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get => _accountId; }
        readonly Column _accountId;
        /// <summary>
        /// The three switch columns are independent handles. This class does not combine them or
        /// check them against each other.
        /// </summary>
        public Column CreativeCategorySwitch { [MethodImpl(MethodImplOptions.NoInlining)] get => _creativeCategorySwitch; }
        readonly Column _creativeCategorySwitch;
        public Column AllianceAccount { [MethodImpl(MethodImplOptions.NoInlining)] get => _allianceAccount; }
        readonly Column _allianceAccount;
        public Column ActionbarClickUrlSwitch { [MethodImpl(MethodImplOptions.NoInlining)] get => _actionbarClickUrlSwitch; }
        readonly Column _actionbarClickUrlSwitch;
        public Column AdPhotoPlayedT3sUrlSwitch { [MethodImpl(MethodImplOptions.NoInlining)] get => _adPhotoPlayedT3sUrlSwitch; }
        readonly Column _adPhotoPlayedT3sUrlSwitch;
    }
}
