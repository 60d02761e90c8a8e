/*
 * Shows a popup grid of one account's media and returns the rows the user ticks. The constructor
 * stores the account and the IDs to hide, then InitCtr builds three sortable columns and hands
 * LoadDataSource to the grid. LoadDataSource fetches media in pages of 200 through ListMedia,
 * keeps rows with source type 2 whose status is null or 1, drops IDs already chosen and formats
 * the Unix creation time as text. ResultFilter returns GetValue, which wraps the grid's selected
 * rows in a success Result, and SetValue does nothing.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using TimeStrampConverter = Prilarix.Baidu.Feed.Common.TimeStrampConverter;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Media.xaml 的交互逻辑
    /// </summary>
    public partial class Media : UserControlPopup, IResultFilter<List<GridMediaItem>>
    {
        /// <summary>
        /// 主账户ID
        /// </summary>
        public long AccId { get; set; }


        public Result<List<GridMediaItem>> Result { get; private set; } = new Result<List<GridMediaItem>>();

        /// <summary>
        /// 选择过的ID
        /// </summary>
        private long[] SelectedIds;

        public Media( long aAccId , long[] selectedIds = null)
        {
            AccId = aAccId;
            // May be null or empty, in which case LoadDataSource hides no rows.
            SelectedIds = selectedIds;

            InitializeComponent();

            // Must run after InitializeComponent, because MyExGrid only exists once the XAML is
            // loaded.
            InitCtr();
        }

        void InitCtr()
        {
            try
            {
                var columns = new List<ExGridMemColumn>();
                columns.Add(new ExGridMemColumn(_.Lx3FCRFh33(48078), _.Lx3FCRFh33(48092), ExTemplateType.Label, true, new ExGridMemSortDigit()));
                columns.Add(new ExGridMemColumn(_.Lx3FCRFh33(48110), _.Lx3FCRFh33(48124) , ExTemplateType.Label , true, new ExGridMemSortText()));
                columns.Add(new ExGridMemColumn(_.Lx3FCRFh33(47550), _.Lx3FCRFh33(47562), ExTemplateType.CheckBox, true, new ExGridMemSortText()));


                // The default sort is descending on the same field key that the first column uses.
                MyExGrid.InitDataGrid(columns, new Prilarix.Control.JwDataGridColumnSort(_.Lx3FCRFh33(48092), ListSortDirection.Descending));
                // The loader is assigned before the refresh so that the refresh has a source to
                // call.
                MyExGrid.LoadDataSource = LoadDataSource;
                MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                // A setup failure is only logged, so the popup stays open with an empty or partial
                // grid.
                Exceptions.RTTrace.Error(_.Lx3FCRFh33(9198), ex);
            }
        }

        ReturnArray<MediaInfo> ListMedia(int page, int pageSize)
        {
            MediaList list = new MediaList();
            list.Page = page;
            list.PageSize = pageSize;
            // OperManager.GetByPage supplies the page number, and pageSize is the 200 passed
            // below.
            return QuaveNor.Feed.Kuaishou.Tool.ListMedia(AccId , list);
        }

        GridMediaItem[] LoadDataSource()
        {
            List<GridMediaItem> list = new List<GridMediaItem>();
            var rmedias =OperManager.GetByPage(ListMedia , 200);
            if(rmedias.Status == EStatus.Success && rmedias.Datas != null && rmedias.Datas.Length > 0)
            {
                foreach(var med in rmedias.Datas)
                {
                    // A null status is kept, while any other value except 1, such as 0 or 2, skips
                    // the row.
                    if (med.Media.Status != null && med.Media.Status != 1)
                        continue;
                    if(med.Media.SourceType == 2)
                    {
                        // A null MediaId becomes 0.
                        list.Add(new GridMediaItem() { MediaId = med.Media.MediaId.GetValueOrDefault(), MediaName = med.Media.Name, CreateTime = TimeStrampConverter.UnixTimeStampToDateTime(MyConvert.ToDouble(med.Media.CreateTime)).ToString(_.Lx3FCRFh33(31274)) });
                    }
                }
                if(SelectedIds != null && SelectedIds.Length > 0)
                {
                    // For example, with SelectedIds {5} and rows with IDs 5 and 7, only row 7
                    // remains.
                    list = list.FindAll(item=> !SelectedIds.Contains(item.MediaId));
                }
            }
            // A failed or empty fetch returns an empty array rather than null.
            return list.ToArray();
        }

        /// <summary>
        /// 获取ResultData
        /// </summary>
        public Result<System.Collections.Generic.List<GridMediaItem>> GetValue()
        {
            List<GridMediaItem> list = MyExGrid.GetSelectedDataList<GridMediaItem>();

            return Result.Success(list);
        }

        /// <summary>
        /// 设置Result
        /// </summary>
        public void SetValue(System.Collections.Generic.List<GridMediaItem> data)
        {
        }

        /// <summary>
        /// ResultData
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
