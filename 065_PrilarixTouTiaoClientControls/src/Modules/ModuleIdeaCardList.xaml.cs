/*
 * Provides a popup that shows one idea card in DataGrid_Idea and returns the selected row.
 * SetValue wraps the given card in a one-item list as the grid source, loading its image first
 * when a path is set. GetValue and ResultFilter report the first selected row as a success.
 */
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleIdeaCardList.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaCardList : UserControlPopup, IResultFilter<ModelIdeaCard>
    {
        public ModuleIdeaCardList()
        {
            InitializeComponent();
        }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        public ModelIdeaCard SelectedItems()
        {
            return this.DataGrid_Idea.GetSelectedDataFirst<ModelIdeaCard>();
        }
        public Result<ModelIdeaCard> Result { get; private set; } = new Result<ModelIdeaCard>();
        public Result<ModelIdeaCard> GetValue()
        {
            var select = DataGrid_Idea.GetSelectedDataFirst<ModelIdeaCard>();
            // There is no failure path; whatever GetSelectedDataFirst returns is wrapped as
            // success.
            return Result.Success(select);
        }
        public void SetValue(ModelIdeaCard data)
        {
            // A null card is still added, so the grid always gets a one-item list.
            var list = new List<ModelIdeaCard>();
            list.Add(data);
            if (data != null)
            {
                if (data.ImagePath != null)
                {
                    // Only cards with an ImagePath get Image1 loaded before display.
                    data.Image1 = ImageHelper.LoadImageFile(data.ImagePath, null, null);
                }
            }
            DataGrid_Idea.ItemsSource = list;
        }
    }
}
