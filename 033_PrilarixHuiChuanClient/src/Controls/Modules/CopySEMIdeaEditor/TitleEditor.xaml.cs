/*
 * A popup editor for a single idea's title, show URL, description and target URL. SetValue fills
 * the four text boxes and loads the show-mode combo box. GetValue, which ResultFilter calls,
 * builds a new IdeaEdit from the text boxes and checks it with SEMIdeaValid for the account. It
 * returns a failure with the validator's message, or a success carrying the data.
 */
using Prilarix.Common.Extensions;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Client.Controls.Modules.CopySEMIdeaEditor
{
    /// <summary>
    /// TitleEditor.xaml 的交互逻辑
    /// </summary>
    public partial class TitleEditor : UserControlPopup, IResultFilter<IdeaEdit>
    {

        /// <summary>
        /// Account id from the constructor; the validator receives it on every GetValue call.
        /// </summary>
        private long _AccId = -1;
        public Result<IdeaEdit> Result { get; private set; } = new Result<IdeaEdit>();
        public TitleEditor(long accId)
        {
            InitializeComponent();
            _AccId = accId;
        }
        public Result<IdeaEdit> GetValue()
        {
            // A fresh IdeaEdit and IdeaContent are built on each call, so the object passed to
            // SetValue is never changed here.
            IdeaEdit data = new IdeaEdit();
            data.Content = new QuaveNor.Feed.Lanmenia.Model.IdeaContent();
            data.Content.Title = JwTextBlock_Title.Text;
            data.Content.ShowUrl = JwTextBlock_ShowUrl.Text;
            data.Content.Desctext = JwTextBlock_Desc.Text;
            data.Content.TargetUrl = JwTextBlock_TragetUrl.Text;
            var mvalid = SEMIdeaValid.ValidModel(data, _AccId);
            if (mvalid != null)
            {
                return Result.Fail(mvalid.Message);
            }

            return Result.Success(data);

        }
        public void SetValue(IdeaEdit data)
        {
            // data and data.Content are read without null checks, so both must be set.
            JwTextBlock_Title.Text = data.Content.Title;
            JwTextBlock_ShowUrl.Text = data.Content.ShowUrl;
            JwTextBlock_Desc.Text = data.Content.Desctext;
            JwTextBlock_TragetUrl.Text = data.Content.TargetUrl;
            // The combo box list is rebuilt on each SetValue before the stored show mode is
            // selected by key.
            JwComboBox_ShowMode.SetDataSource(GetShowModeDataSource());
            JwComboBox_ShowMode.SetSelectedByKey(data.ShowMode.ToString());
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public static List<JwComboBoxItem> GetShowModeDataSource()
        {
            var result = new List<JwComboBoxItem>();
            // Each show-mode enum value gives one item. Its key is the value's integer as a
            // decimal string, so a value of 2 gets the key "2".
            foreach (EShowMode item in Enum.GetValues(typeof(EShowMode)))
            {
                var Item = new JwComboBoxItem()
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                result.Add(Item);
            }
            return result;
        }
    }
}
