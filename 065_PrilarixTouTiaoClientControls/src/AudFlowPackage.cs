/*
 * Shows a popup grid of one account's flow packages and returns the rows the user selects. The
 * constructor builds the control, resets the query word and the list, then loads packages through
 * Tools.ListUnionFlowPackage into _FlowPackages. The grid gets its rows from a LoadDataSource
 * delegate that filters _FlowPackages by _QueryWord. The search box stores a new word and asks the
 * grid to refresh. ResultFilter forwards to GetValue, which turns the selected rows into
 * KeyValueItem entries.
 */
#pragma warning disable
namespace Prilarix.TouTiao.Client.Controls
{
    using QuaveNor.Toutiao;
    using Prilarix.Control;
    using Prilarix.Common;
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Client.Controls.Interface;
    using System.Windows;
    using Prilarix.ExControl;
    using System.Linq;
    using Prilarix.TouTiao.Client.Controls.Target.Models.GridItem;
    using Log = Prilarix.ExControl.Log;
    using ToolsUnionFlowPackage = QuaveNor.Model.ToolsUnionFlowPackage;

    /// <summary>
    /// AudFlowPackage.xaml 的交互逻辑
    /// </summary>
    public partial class AudFlowPackage : UserControlPopup, Prilarix.TouTiao.Client.Controls.Interface.IResultFilter<List<KeyValueItem>>
    {
        /// <summary>
        /// Current search text, where empty means no filter. The data source delegate reads it on
        /// every grid refresh.
        /// </summary>
        private string _QueryWord;
        /// <summary>
        /// The loaded rows. They stay an empty list when the service returns no data, so the grid
        /// simply shows no rows.
        /// </summary>
        private List<GridFlowPackageItem> _FlowPackages;

        public Models.Result<List<KeyValueItem>> Result { get; private set; } = new Models.Result<List<KeyValueItem>>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AudFlowPackage(long accountId)
        {
            InitializeComponent();

            _QueryWord = string.Empty;
            _FlowPackages = new List<GridFlowPackageItem>();

            // Loading runs after InitializeComponent because it sets up the grid and the search
            // box that InitializeComponent creates.
            LoadFlowPackage(accountId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFlowPackage(long accountId)
        {
            try
            {
                var aRes = Tools.ListUnionFlowPackage(accountId, new ToolsUnionFlowPackage() { AccountId = accountId });
                // Only a non-empty array replaces the list. Null or empty data keeps the empty
                // list set in the constructor.
                if (aRes.Datas != null && aRes.Datas.Length > 0)
                {
                    _FlowPackages = aRes.Datas.Select(m => new GridFlowPackageItem
                    {
                       FlowPackageId = m.FlowPackageId,
                       FlowPackageType = m.FlowPackageType,
                       Name = m.Name,
                       Status = m.Status,
                        Rit = m.Rit.ToList(),
                    }).ToList();
                }

                // 设置表格
                var cs = new List<ExGridMemColumn>();
                cs.Add(new ExGridMemColumn(nameof(GridFlowPackageItem.FlowPackageId) ,"流量包ID", ExTemplateType.Text, true, new ExGridMemSortText(), null, null, 100));
                cs.Add(new ExGridMemColumn(nameof(GridFlowPackageItem.Name) ,"流量包名称", ExTemplateType.Text, true, new ExGridMemSortText(), null, null, 200));
                cs.Add(new ExGridMemColumn(nameof(GridFlowPackageItem.Status) ,"流量包状态", ExTemplateType.Bool, true, new ExGridMemSortText(), null, null,110));
                cs.Add(new ExGridMemColumn(nameof(GridFlowPackageItem.FlowPackageType) ,"类型", ExTemplateType.Bool, true, new ExGridMemSortText(), null, null,110));

                JwDataGrid_Add_AudFlowPackage.InitDataGrid(cs, null);

                // This is evaluated again on each refresh. With no query word every row is
                // returned. Otherwise a row matches if its name contains the word or its ID text
                // equals the word exactly. For example, the query 12 matches ID 12 but not ID 123,
                // unless that row's name contains 12.
                JwDataGrid_Add_AudFlowPackage.LoadDataSource = delegate ()
                {
                    if(string.IsNullOrEmpty(_QueryWord))
                    {
                        return this._FlowPackages.ToArray();
                    }

                    return _FlowPackages.FindAll(
                        m => m.Name.Contains(_QueryWord) || m.FlowPackageId.ToString() == _QueryWord
                        ).ToArray();
                };

                // The search handler only stores the word and refreshes. The actual filtering
                // happens in the LoadDataSource delegate.
                JwTextBoxSearch_Search_QueryWord.SearchEvent = delegate (string word)
                {
                    _QueryWord = word;
                    JwDataGrid_Add_AudFlowPackage.ToRefreshData();
                };

                // 更新数据
                JwDataGrid_Add_AudFlowPackage.ToRefreshData();
            }
            catch (Exception erro)
            {
                // Any failure while fetching or setting up the grid is logged here instead of
                // being thrown to the caller.
                Log.Error("[AdvanceExcute]: ", erro);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Models.Result<List<KeyValueItem>> GetValue()
        {
            // Each selected row becomes a KeyValueItem with the ID as text key, the name as value
            // and the row itself as Tag. With no selection, an empty list is still passed to
            // Success.
            return Result.Success(
                JwDataGrid_Add_AudFlowPackage.GetSelectedDataList<GridFlowPackageItem>().Select(m => new KeyValueItem()
                {
                    Key = m.FlowPackageId.ToString(),
                    Value = m.Name,
                    Tag = m,
                }).ToList()
                );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(List<KeyValueItem> data)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Prilarix.TouTiao.Client.Controls.Interface.IResult ResultFilter()
        {
            // The popup's result is the current grid selection.
            return GetValue();
        }
    }
}
