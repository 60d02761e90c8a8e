/*
 * Popup form that edits an idea's title, display URL, description, target URL and show mode.
 * SetValue copies an IdeaEdit into the fields and fills the show-mode combo from EShowMode. When
 * the popup asks for its result through ResultFilter, GetValue reads the fields into a new
 * IdeaEdit and checks it with SEMIdeaValid using the constructor's account id, giving either a
 * failure with the validator's message or a success holding the model.
 */
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// SEMIdeaEditor.xaml 的交互逻辑
    /// </summary>
    public partial class SEMIdeaEditor : UserControlPopup, IResultFilter<IdeaEdit>
    {
        public SEMIdeaEditor(long accId)
        {
            InitializeComponent();
            Result = new Result<IdeaEdit>();
            this.accId = accId;
        }


        public Result<IdeaEdit> Result { get; private set; }

        /// <summary>
        /// Account id passed to SEMIdeaValid.ValidModel on every GetValue call.
        /// </summary>
        private long accId;

        public Result<IdeaEdit> GetValue()
        {
            var model = new IdeaEdit();
            model.Content = new QuaveNor.Feed.Lanmenia.Model.IdeaContent();
            model.Content.Title = JwTextBlock_Title.Text;
            model.Content.ShowUrl = JwTextBlock_ShowUrl.Text;
            model.Content.Desctext = JwTextBlock_Desc.Text;
            model.Content.TargetUrl = JwTextBlock_TragetUrl.Text;
            model.ShowMode = JwComboBox_ShowMode.GetSelectedKey<int>();
            //校验
            var validResult = SEMIdeaValid.ValidModel(model, accId);
            // The validator returns null when the model passes; any non-null result becomes a
            // failure carrying its Message text.
            if (validResult != null)
            {
                return Result.Fail($"{validResult.Message}");
            }
           
            return Result.Success(model);

        }
        public void SetValue(IdeaEdit data)
        {
            // data.Content must be non-null, or this line throws a NullReferenceException.
            JwTextBlock_Title.Text = data.Content.Title;
            JwTextBlock_ShowUrl.Text = data.Content.ShowUrl;
            JwTextBlock_Desc.Text = data.Content.Desctext;
            JwTextBlock_TragetUrl.Text = data.Content.TargetUrl;
            // The items are loaded before the selection so the key has entries to match against;
            // keys are the enum's integer values as strings, so a ShowMode of 2 selects the item
            // whose key is "2".
            JwComboBox_ShowMode.SetDataSource(GetShowModeDataSource());
            JwComboBox_ShowMode.SetSelectedByKey(data.ShowMode.ToString());


        }


        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public static List<JwComboBoxItem> GetShowModeDataSource()
        {
            List<JwComboBoxItem> results = new List<JwComboBoxItem>();
            foreach (var item in Enum.GetValues(typeof(EShowMode)))
            {
                var data = new JwComboBoxItem
                {
                    Content = ((EShowMode)item).GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                results.Add(data);
            }
            return results;
        }



       
    }
}
