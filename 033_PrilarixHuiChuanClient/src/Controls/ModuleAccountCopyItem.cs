/*
 * Plain data record pairing a source account, its group ids and name with the target account that
 * a copy goes to; it has no logic of its own.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.SDKV3.Ellanix;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class ModuleAccountCopyItem
    {
        public long AccountId { get; set; }
        public List<long> GroupIds { get; set; }
        public string AccountName { get; set; }

        /// <summary>
        /// 复制目标
        /// </summary>
        public long TarAccountId { get; set; }

        public string TarAccountName { get; set; }
    }
}
