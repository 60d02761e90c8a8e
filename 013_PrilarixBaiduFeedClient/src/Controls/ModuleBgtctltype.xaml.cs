/*
 * A popup that wraps the single-choice group JwGroupBox_bgtctltype and passes its integer key to
 * and from the caller: SetValue selects the option with the matching key, and GetValue or
 * ResultFilter wraps the selected key in a Result<int>.
 */
using System.Windows;
using System.Windows.Controls;

using QuaveNor.Feed.Baidu;

using Prilarix.Common;

using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Control;

using QuaveNor.Feed.Baidu.Model;

using V3 = Prilarix.Data.V3;
using CsvHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleBgtctltype.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBgtctltype : UserControlPopup,IResultFilter<int>
    {
        public ModuleBgtctltype()
        {
            Result = new Result<int>();
            InitializeComponent();
        }
        
        public Result<int> Result { get; private set; }

        public Result<int> GetValue()
        {
           // Always reports success; the selected key is not checked before it is returned.
           return  Result.Success(JwGroupBox_bgtctltype.GetSelectedKey<int>());
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public void SetValue(int data)
        {
            JwGroupBox_bgtctltype.SetSelectedByKey(data);
        }
    }
}
