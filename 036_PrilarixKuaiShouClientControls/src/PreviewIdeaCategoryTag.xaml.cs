/*
 * Popup for editing a category with its list of tags. The constructor fills the category combo box
 * from the entries returned for the account id. SetValue pre-fills the selection and the tag lines
 * from an existing MIdeaCategoryTag. GetValue, which ResultFilter calls, checks the inputs and
 * returns either a failed Result with a message or a successful one holding a new MIdeaCategoryTag
 * built through the Result created in the constructor.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using Prilarix.Login.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using VideoCategory = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// PreviewIdeaCategoryTag.xaml 的交互逻辑
    /// </summary>
    public partial class PreviewIdeaCategoryTag : UserControlPopup, IResultFilter<MIdeaCategoryTag>
    {
        private long AccId { get; set; }
        public Result<MIdeaCategoryTag> Result { get; private set; }

        public PreviewIdeaCategoryTag(long aAccId)
        {
            this.Result = new();

            this.AccId = aAccId;
            // AccId must be set and the controls built before LoadData runs, because it reads the
            // account id and fills the combo box.
            this.InitializeComponent();
            this.LoadData();
        }

        private void LoadData()
        {
            try
            {
                List<JwComboBoxItem> lstCategory = new();
                foreach (var item in VideoCategory.ByAccId(this.AccId))
                {
                    lstCategory.Add(new JwComboBoxItem()
                    {
                        Key = item.Key,
                        Value = item.Value
                    });
                }
                JwComboBox_CreativeCategory.SetDataSource(lstCategory);
            }
            catch (Exception e)
            {
                // A failure is only logged, so the list may stay unfilled and GetValue then fails
                // at the selection check.
                GLog.LogRecord.Error("创意修改弹窗-LoadData", e);
            }
        }

        public new Result<MIdeaCategoryTag> GetValue()
        {
            MIdeaCategoryTag data = new();
            List<string>? lstTag = null;

            // The checks run in order and the first failure wins, so 11 tags with one empty still
            // fail on the count message.
            int selindex = this.JwComboBox_CreativeCategory.SelectedIndex;
            if(selindex < 0)
            {
                return this.Result.Fail("请选择创意分类");
            }

            lstTag = this.JwTextBoxRich_CreativeTag.GetLinesText(true);

            if (lstTag == null || !lstTag.Any())
            {
                return this.Result.Fail("请至少输入1个创意标签");
            }
            if (lstTag.Count > 10)
            {
                return this.Result.Fail("最多输入10个创意标签");
            }
            // Each tag must be 1 to 10 characters long.
            if (lstTag.Any(p => p.Length > 10 || p.Length == 0))
            {
                return this.Result.Fail("创意标签建议不少于2个字，最多不超过10个字");
            }

            // The key is read back as an int, and the shown text is stored as the name.
            data.CategoryId = JwComboBox_CreativeCategory.GetSelectedKey<int>();
            data.CategoryName = JwComboBox_CreativeCategory.GetSelectedValue();
            data.CategoryTag = lstTag;

            return this.Result.Success(data);
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(MIdeaCategoryTag data)
        {
            if (data == null)
            {
                return;
            }
            // The combo box is matched on the string form of CategoryId.
            JwComboBox_CreativeCategory.SetSelectedByKey(new string[] { data.CategoryId.ToString() });
            if (data.CategoryTag != null && data.CategoryTag.Count > 0)
            {
                // Tags are joined with a newline and none after the last, so ["a","b"] becomes
                // "a", newline, "b" with no trailing empty line.
                for (int i = 0; i < data.CategoryTag.Count; i++)
                {
                    this.JwTextBoxRich_CreativeTag.AppendText(data.CategoryTag[i]);
                    if (i < data.CategoryTag.Count - 1)
                    {
                        this.JwTextBoxRich_CreativeTag.AppendText(Environment.NewLine);
                    }
                }
            }
        }
    }
}
