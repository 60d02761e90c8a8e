/*
 * Lets the user pick one logo for an account from a grid and hands the choice back through the
 * popup's result protocol. SetAccountId must run first: it fetches the account's logos, turns each
 * one into a ModuleLogoItem with its loaded image, id and name, and binds that list to the grid.
 * GetValue, and ResultFilter which simply calls it, then read the first selected row and wrap it
 * as success, or as failure when nothing is selected.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleIdeaLogo.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaLogo : UserControlPopup, IResultFilter<ModuleLogoItem>
    {
        /// <summary>
        /// Stores the account whose logos are shown; set by SetAccountId before the fetch.
        /// </summary>
        public long AccId { get; set; }
        /// <summary>
        /// Exposed through Result; GetValue builds its success and failure results from this
        /// instance.
        /// </summary>
        Result<ModuleLogoItem> result = new Result<ModuleLogoItem>();
        public ModuleIdeaLogo()
        {
            InitializeComponent();
        }

        public void SetAccountId(long aAccId)
        {

            try
            {
                this.AccId = aAccId;

                var getList = Material.LogoList(aAccId);
                // A failed status or a null list returns without touching the grid, so rows from
                // an earlier account stay bound.
                if (getList.Status != QuaveNor.EStatus.Success || getList.Datas == null)
                {
                    return;
                }
                List<ModuleLogoItem> gridItemList = new List<ModuleLogoItem>();
                foreach (ImageFileInfo item in getList.Datas)
                {
                    ModuleLogoItem gridItem = new ModuleLogoItem();
                    // The bitmap is loaded here from the file's full path, so every logo image is
                    // read while the list is being built.
                    gridItem.Image = ImageHelper.GetBitmapImage(item.FullFile);
                    gridItem.LogoId = item.Id;
                    gridItem.LogoName = item.Name;
                    gridItemList.Add(gridItem);

                }
                DataGrid_Logo.ItemsSource = gridItemList;
            }
            catch (Exception ex)
            {
                // Any exception during the fetch or the image loading is only logged, leaving the
                // grid as it was.
                logger.Error("获取LogoList", ex);
            }
        }

        public Result<ModuleLogoItem> Result => result;
        /// <summary>
        /// 获取结果
        /// </summary>
        public Result<ModuleLogoItem> GetValue()
        {
            // Only the first selected row counts, even if the grid allows more than one selection.
            ModuleLogoItem logoitem = this.DataGrid_Logo.GetSelectedDataFirst<ModuleLogoItem>();

            if (logoitem == null)
            {
                return Result.Fail("请选择Logo");
            }
            return Result.Success(logoitem);
        }
        /// <summary>
        /// 设置一个值
        /// </summary>
        public void SetValue(ModuleLogoItem data)
        {

        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void ShowAllSet(bool isShow = false)
        {
            // The checkbox is collapsed by default; callers pass true to show it.
            JwCheckBox_AllSet.Visibility = isShow ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
