/*
 * Popup dialog that shows an existing plan name beside an editable new one and returns the trimmed
 * new name, or a failure message when it is blank. The host reads the outcome through
 * ResultFilter, which delegates to GetValue.
 */
using System;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.ImportExport.Import
{
    /// <summary>
    /// 计划修改.
    /// </summary>
    public partial class ImportPlanEdit : UserControlPopup, IResultFilter<string>
    {
        private readonly Result<string> result;

        /// <summary>
        /// 构造函数.
        /// </summary>
        public ImportPlanEdit(string oldName, string newName)
        {
            this.result = new Result<string>();

            InitializeComponent();

            textBox_Old.Text = oldName;
            textBox_New.Text = newName;

            this.SetButton(ButtonType.Submit, "确定");
        }

        /// <summary>
        /// Result result object.
        /// </summary>
        public Result<string> Result => this.result;

        /// <inheritdoc/>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <inheritdoc/>
        public Result<string> GetValue()
        {
            // Trimming first means input made only of spaces, such as "   ", becomes empty and
            // fails the check below.
            var uname = this.textBox_New.Text.Trim();
            if (string.IsNullOrEmpty(uname))
            {
                return this.Result.Fail("请设置新计划名称");
            }

            return this.Result.Success(uname);
        }

        /// <inheritdoc/>
        public void SetValue(string data)
        {

        }
    }
}
