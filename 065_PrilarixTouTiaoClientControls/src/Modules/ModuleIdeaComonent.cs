/*
 * A popup that shows creative components in a grid and gives back exactly one of them. SetValue
 * fills the grid and looks up an image path for each component that has an image id. GetValue then
 * returns the selected row or, if none is selected, the last row. It fails only when the grid is
 * empty.
 */
using QuaveNor;
using QuaveNor.Toutiao;
using ImageFileInfo = global::QuaveNor.Toutiao.Model.ImageFileInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// 创意组件选择——模型层
    /// </summary>
    public partial class ModuleIdeaComonent : UserControlPopup,
                                 Interface.IResultFilter<List<Models.ModelIdeaComponent>>
    {
        /// <summary>
        /// Must be set before SetValue, because each image lookup there is made for this account.
        /// </summary>
        public long AccountId { get; set; }
        public bool IsSmartAdd { get; set; } = false;


        public ModuleIdeaComonent()
        {
            // Result is created before InitializeComponent, so it already exists when GetValue or
            // ResultFilter run.
            Result = new Models.Result<List<Models.ModelIdeaComponent>>();
            InitializeComponent();
        }
        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public Models.ModelIdeaComponent SelectedItems()
        {
            Models.ModelIdeaComponent selectedItem = DataGrid_IdeaComonent.GetSelectedDataFirst<Models.ModelIdeaComponent>();
            return selectedItem;
        }


        /// <summary>
        /// 组件的返回值
        /// </summary>
        public Models.Result<List<Models.ModelIdeaComponent>> Result { get; private set; }

        public Models.Result<List<Models.ModelIdeaComponent>> GetValue()
        {
            Models.ModelIdeaComponent selectedItem = DataGrid_IdeaComonent.GetSelectedDataFirst<Models.ModelIdeaComponent>();
            Models.ModelIdeaComponent data = new Models.ModelIdeaComponent();
            //用户没有选择
            if (selectedItem == null)
            {
                //没有数据
                if (DataGrid_IdeaComonent.ItemsSource == null || DataGrid_IdeaComonent.ItemsSource.Count() == 0)
                {
                    // The grid is checked for being empty before the fallback loop runs, so an
                    // empty grid fails instead of returning a blank component.
                    return Result.Fail("请先创建创意组件");
                }
                //未选择则取最后一个
                foreach (var item in DataGrid_IdeaComonent.ItemsSource)
                {
                    // Each pass overwrites data, so the last row wins. For example, with three
                    // rows and none selected, the third is returned. A row that is not a
                    // ModelIdeaComponent becomes null here.
                    data = item as Models.ModelIdeaComponent;
                }
            }
            else
            {
                data = selectedItem;
            }
            // On success the list always holds one element, even though the result type allows
            // many.
            return Result.Success(new List<Models.ModelIdeaComponent>() { data });
        }
        public void SetValue(List<Models.ModelIdeaComponent> datas)
        {
            List<Models.ModelIdeaComponent> list = new List<Models.ModelIdeaComponent>();

            //根据组件中的图片Id获取图片路径
            foreach (Models.ModelIdeaComponent imageAdCreative in datas)
            {
                // Rows that are null or have no image id skip the lookup but are still added to
                // the grid below.
                if (null != imageAdCreative && null != imageAdCreative.ComponentImageId)
                {
                    // Makes one lookup per component, and only the first returned image's FullFile
                    // is used.
                    ReturnArray<ImageFileInfo> imageFileInfo = File.ImageListByImageId(this.AccountId, new List<string>() { imageAdCreative.ComponentImageId });
                    if (null != imageFileInfo && imageFileInfo.Datas.Length > 0)
                        imageAdCreative.ImagePath = imageFileInfo.Datas[0].FullFile;

                    // 素材数据是否开启该功能
                    if (imageAdCreative.EnablePersonalAction == 0)
                    {
                        // This label is only set inside the image-id branch, so a component
                        // without an image keeps its existing label.
                        imageAdCreative.VEnablePersonalAction = "关闭";
                    }
                }
                list.Add(imageAdCreative);
               
            }
            // Replaces the grid's rows entirely rather than appending to them.
            DataGrid_IdeaComonent.ItemsSource = list;
        }
    }
}
