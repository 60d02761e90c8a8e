/*
 * A popup form that reads creative texts and selected tags into an MArticleAdd and returns them as
 * a validated Result. The constructor wires the rich text box to a line counter and loads the tag
 * list for the text group. When the popup asks for its result, ResultFilter calls GetValue, which
 * dedups and collects the lines, then checks them and the tags against fixed limits. SetValue
 * ignores its input, so the form always starts empty.
 */
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using Prilarix.Common;
    using Prilarix.Control;
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;

    public partial class ArticleCreateControl : UserControlPopup,
         IResultFilter<MArticleAdd>
    {
        List<KeyValueItem> List_Tags = new List<KeyValueItem>();

        List<JwTextBoxAutoMatchItem> List_Groups = new List<JwTextBoxAutoMatchItem>();

        public ArticleCreateControl()
        {

            this.InitializeComponent();

            this.InitializeComponentCS();
        }

        private void InitializeComponentCS()
        {
            this.JwTextBoxRich_Articles.TextChanged += JwTextBoxRich_Articles_TextChanged;


            // The group type is set before Refresh is called on the tag list.
            this.ModuleTagList_TagList.eGroup = QuaveNor.Ellanix.V4.EGroupType.Txt;

            this.ModuleTagList_TagList.Refresh();

        }

        private void JwTextBoxRich_Articles_TextChanged(object sender, EventArgs e)
        {
            // This shows the box's raw line count, so it can be higher than the count GetValue
            // checks after Distinct.
            this.Label_Count.Number = this.JwTextBoxRich_Articles.LineCount;
        }

        private Result<MArticleAdd> result = new Result<MArticleAdd>();

        /// <summary>
        /// One Result instance is kept for the control's lifetime, and every Fail or Success call
        /// from GetValue goes through it.
        /// </summary>
        public Result<MArticleAdd> Result { get => result; private set => result = value; }

        public Result<MArticleAdd> GetValue()
        {
            try
            {
                MArticleAdd sdt = new MArticleAdd();

                JwTextBoxRich_Articles.Distinct();

                sdt.Texts = JwTextBoxRich_Articles.GetLinesText(true);

                int length = sdt.Texts.Count;

                if (length <= 0)
                {
                    return this.Result.Fail("请输入创意文本");
                }

                // The limit is inclusive: 200 lines pass and 201 fail.
                if (length > 200)
                {
                    return this.Result.Fail("创意文本不要超过200个");
                }

                for (int i = 0; i < length; i++)
                {
                    if (sdt.Texts[i].Length > 200)
                    {
                        // The index is shown 1-based, so a too-long third text is reported as 第3个.
                        return this.Result.Fail(string.Format("第{0}个创意文本超过了200个字符", i + 1));
                    }
                }

                //限制标签数量

                //标签

                sdt.Tags = this.ModuleTagList_TagList.JwComboFakeTree_Tags.GetSelectedKeys().Select(w => w.ToLong(0)).ToList();

                // Tag keys are turned into longs with ToLong(0) before the 1000-tag limit is
                // checked.
                if (sdt.Tags.Count > 1000)
                {
                    return this.Result.Fail("标签数量不要超过1000个");
                }

                return this.Result.Success(sdt);
            }
            catch (Exception ex)
            {
                // Any exception is logged and returned as a failed Result with
                // Constants.LoadError, and is not rethrown.
                LogHelper.Error("创建文章GetValue", ex);

                return this.Result.Fail(Constants.LoadError);
            }
        }

        public override IResult ResultFilter()
        {
            return  GetValue();
        }

        public void SetValue(MArticleAdd data)
        {
            // The data argument is ignored.
            return;
        }
    }
    /// <summary>
    /// 标签SDT
    /// </summary>
    public class MAticeleTagAddItem
    {
        public List<long> TextIds { get; set; }

        public List<KeyValueItem> TextIdsOrAccids { get; set; }

        public List<long> Tags { get; set; }

        public bool IsReplace { get; set; }
    }

    public class MArticleAdd
    {

        public List<string> Texts { get; set; }

        public List<long> Tags { get; set; }

        public bool IsReplace { get; set; }
    }
}
