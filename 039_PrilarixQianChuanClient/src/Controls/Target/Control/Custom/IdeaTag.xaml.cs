/*
 * Keeps a list of tags as one tag per line in a rich text box inside a popup: SetValue writes a
 * list into the box, and GetValue, also reached through ResultFilter, reads the lines back and
 * checks them before returning them as a Result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;

namespace Prilarix.QianChuan.Client.Controls.Target.Control.Custom
{
    /// <summary>
    /// Interaction logic for IdeaTag.xaml
    /// </summary>
    public partial class IdeaTag : UserControlPopup, IResultFilter<List<string>>
    {
        
        public IdeaTag()
        {
            InitializeComponent();
            
        }

                
        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();
        public Result<List<string>> GetValue()
        {
            List<string> str = new List<string>();

            // Distinct is called on the box before its lines are read, so whatever it changes in
            // the text is what GetLinesText then sees.
            JwTextBoxRich_Text.Distinct();

            str = JwTextBoxRich_Text.GetLinesText(true);

            // Every line must be 1 to 10 characters long after StringHelper.ReplaceSpecialChar;
            // the first line outside that range fails the whole read.
            foreach (string s in str)
            {
                if (StringHelper.ReplaceSpecialChar(s).Length > 10 ||
                    StringHelper.ReplaceSpecialChar(s).Length < 1)
                {
                    return Result.Fail("请输入合法标签");
                }
            }

            // The count is checked after line lengths, so 21 valid lines fail here, while 21 lines
            // with one bad line fail with the tag message instead; an empty list passes as
            // success.
            if (str.Count > 20)
            {
                return Result.Fail("关键词数量最大20个");
            }




            return Result.Success(str);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(List<string> data)
        {
            // Null or empty input returns early and leaves whatever text the box already holds.
            if (data == null || data.Count <= 0)
            {
                return;
            }

            StringBuilder builder = new StringBuilder();
            foreach (var OptionalTag in data)
            {
                if (builder.Length > 0)
                {
                    // A newline goes before every tag but the first, so ["a","b"] becomes "a",
                    // Environment.NewLine, "b" with no trailing break.
                    builder.AppendLine();
                }
                builder.Append(OptionalTag);
            }

            JwTextBoxRich_Text.Text = builder.ToString();
        }
    }
}
