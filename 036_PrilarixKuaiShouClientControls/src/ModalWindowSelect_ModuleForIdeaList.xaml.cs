/*
 * Shows a list of idea rows supplied by the caller in a popup grid and returns the rows the user
 * selects. SetValue replaces the grid's items, and SetSelected marks rows by key among those
 * items.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.ExControl;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleIdeaList.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaList : UserControlPopup, IResultFilter<List<IdeaGridItem>>
    {
        private Result<List<IdeaGridItem>> mResult;
        public Result<List<IdeaGridItem>> Result
        {
            get
            {
                return this.mResult;
            }
            private set
            {
                this.mResult = value;
            }
        }

        public ModuleIdeaList()
        {
            this.mResult = new Result<List<IdeaGridItem>>();
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the same selection as GetValue, but without wrapping it in the shared Result
        /// object.
        /// </summary>
        public List<IdeaGridItem> SelectedItems()
        {
            return this.DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
        }

        public void SetSelected(string[] keys)
        {
            this.DataGrid_Idea.SetSelectedKeys(keys);
        }

        public Result<List<IdeaGridItem>> GetValue()
        {
            List<IdeaGridItem> dataList = this.DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
            // There is no failure branch, so whatever selection the grid reports, even none, is
            // returned as a success.
            return this.Result.Success(dataList);
        }

        public void SetValue(List<IdeaGridItem> data)
        {
            this.DataGrid_Idea.ItemsSource = data;
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
