using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleSelectAccount
    {
        /// <summary>
        /// The name FastAdd.NameBatch gives the account list box (its repair popup sets its style).
        /// </summary>
        public JwComboBox JwComboBox_Input => JwComboBox_AccList;

        /// <summary>
        /// FastAdd.NameBatch's read of the chosen accounts: id as Key and name as Value, as
        /// ModuleSelectAccountBatch hands them on.
        /// </summary>
        public List<KeyValueItem> AccKeyValues =>
            (Result.Data ?? new List<QuaveNor.Ellanix.Account.AccItem>()).Where(a => a != null)
                .Select(a => new KeyValueItem { Key = a.Aid.ToString(), Value = a.AName }).ToList();
    }
}
