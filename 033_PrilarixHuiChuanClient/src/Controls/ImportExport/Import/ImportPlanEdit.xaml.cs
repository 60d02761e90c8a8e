/*
 * Popup for renaming: it shows the old and proposed names, and on submit ResultFilter validates
 * the trimmed new name and returns it wrapped in a Result. Every call reuses the single _Result
 * instance, setting it to either Fail or Success.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan.Model;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client.Controls.ImportExport.Import
{
    /// <summary>
    /// ImportPlanEdit.xaml 的交互逻辑
    /// </summary>
    public partial class ImportPlanEdit : UserControlPopup, IResultFilter<string>
    {
        public ImportPlanEdit(string oldName, string newName)
        {
            InitializeComponent();
            this.textBox_Old.Text = oldName;
            this.textBox_New.Text = newName;
            this.SetButton(UserControlPopup.ButtonType.Submit,"确定");
        }
        readonly Result<string> _Result=new Result<string>();

        public Result<string> Result
        {
            get { return _Result; }
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<string> GetValue()
        {
            string newName=this.textBox_New.Text.Trim();
            if (string.IsNullOrEmpty(newName))
            {
                return this.Result.Fail($"操作号名不能为空");
            }

            // The limit counts bytes in Encoding.Default rather than characters, so characters
            // that take several bytes use up the limit faster. With one byte per character, 100
            // characters pass and 101 fail.
            if (Encoding.Default.GetByteCount(newName) > 100)
            {
                return this.Result.Fail($"操作号名称长度不能大于100字节");
            }
            return this.Result.Success(newName);
        }
        public void SetValue(string data)
        {
        }
    }
}
