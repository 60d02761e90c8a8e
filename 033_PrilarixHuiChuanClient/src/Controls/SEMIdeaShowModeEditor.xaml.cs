/*
 * Popup form that edits only an idea's show mode. SetValue fills the combo from EShowMode and
 * selects the current value. ResultFilter returns GetValue, which wraps the selected key in a new
 * IdeaEdit.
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
    /// SEMIdeaShowModeEditor.xaml 的交互逻辑
    /// </summary>
    public partial class SEMIdeaShowModeEditor : UserControlPopup, IResultFilter<IdeaEdit>
    {
        public SEMIdeaShowModeEditor()
        {
            InitializeComponent();
            Result = new Result<IdeaEdit>();
            
        }


        public Result<IdeaEdit> Result { get; private set; }

        public Result<IdeaEdit> GetValue()
        {
            var model = new IdeaEdit();
            // Content is an empty IdeaContent with no fields set, and no validation runs, so only
            // ShowMode carries data.
            model.Content = new QuaveNor.Feed.Lanmenia.Model.IdeaContent();
            model.ShowMode = JwComboBox_ShowMode.GetSelectedKey<int>();
            return Result.Success(model);

        }
        public void SetValue(IdeaEdit data)
        {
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
            // Enum.GetValues yields members in ascending order of value, which fixes the combo's
            // item order; each Key is the integer value as a string so it matches
            // ShowMode.ToString() in SetValue.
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
