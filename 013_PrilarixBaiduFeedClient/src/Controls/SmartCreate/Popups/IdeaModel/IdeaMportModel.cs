/*
 * Shows a popup of stored idea templates for one subject type, where the user can search, delete
 * or edit them, and returns the grid's selected rows as its result. SetModelLevel must be called
 * first: it stores the level and then loads the template JSON from DataManager. The load turns
 * each matching template into a ModuleGroupIdea row in ModuleGroupIdeaDatas, which the grid shows.
 * Deleting writes the reduced template list back to the same storage key. Editing opens an AddIdea
 * dialog and, if it is confirmed, rebuilds the list from storage.
 */
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.Ellanix.DataManager;
using Prilarix.Data.V3.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.IdeaModel
{
    /// <summary>
    /// IdeaMportModel.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaMportModel : UserControlPopup, IResultFilter<List<ModuleGroupIdea>>
    {
        /// <summary>
        /// 模板数据
        /// </summary>
        public List<ModuleGroupIdea> ModuleGroupIdeaDatas = new List<ModuleGroupIdea>();

        /// <summary>
        ///  模板
        /// </summary>
        private ModelLevel modelLevel = new ModelLevel();

        /// <summary>
        /// 初始化
        /// </summary>
        public IdeaMportModel()
        {
            // InitializeComponent creates the named controls, so it must run before InitEvent uses
            // the search box.
            InitializeComponent();
            InitEvent();
        }
        /// <summary>
        /// 事件
        /// </summary>
        private void InitEvent()
        {
            // Filtering by substring of the group name binds a new array and leaves
            // ModuleGroupIdeaDatas intact. An empty search matches every row, so clearing the box
            // shows the full list again.
            JwTextBoxSearch_Search_QueryWord.SearchEvent = _search =>
            {
                DataGrid_Idea.ItemsSource =
                     ModuleGroupIdeaDatas.FindAll(a => a.IdeaGruopName.Contains(_search))
                     .ToArray();
            };
        }

        /// <summary>
        /// 获取创意模板
        /// </summary>
        private void InitTemplateData()
        {
            // The same reference key is written back by the delete handler, so both read and write
            // one shared template list.
            var strModels = DataManager.Methods.GetSmartCreatIdeaTempEvent(Prilarix.Baidu.Feed.V3.DataModels.UserSystem.ControlType.ellanixSmartEventReference);
            var models = MyJson.Deserialize<List<ModelLevel>>(strModels);

            // If nothing could be deserialized, the method returns before the grid is bound.
            if (models == null) return;
            foreach (var item in models)
            {
                // Only templates whose SubjectType equals the one given to SetModelLevel become
                // rows; the others stay in storage untouched.
                if (item.SubjectType == modelLevel.SubjectType)
                {
                    // An IdeaType of 0 gets the first label and any other value gets the second.
                    var ideaTemplet = new ModuleGroupIdea
                    {
                        ideaModelLevel = item,
                        IdeaCount = item.IdeaModel.IdeaContents.Count,
                        IdeaGruopName = item.IdeaModel.TemplateName,
                        IdeaTypeInt = item.IdeaModel.IdeaType,
                        IdeaSringType = (item.IdeaModel.IdeaType == 0 ? "程序化通投创意" : "推新独投创意"),
                        RowIsMouseOver = true,
                    };

                    // The thumbnail comes from the first idea content and is shown only when its
                    // image path is not blank.
                    if (!string.IsNullOrWhiteSpace(item.IdeaModel.IdeaContents[0].Image1Path))
                    {
                        ideaTemplet.Image1Visiable = true;
                        ideaTemplet.Image1 = item.IdeaModel.IdeaContents[0].Image1;
                    }

                    // Rows are appended to the existing list, so a reload must clear it first, as
                    // the edit handler does.
                    ModuleGroupIdeaDatas.Add(ideaTemplet);
                }
            }
            // The grid is bound to the master list instance itself, not a copy.
            DataGrid_Idea.ItemsSource = ModuleGroupIdeaDatas;
        }
  
        #region  IResultFilter
        /// <summary>
        /// This getter yields a new, empty Result on each call; the selected rows are returned
        /// through GetValue instead.
        /// </summary>
        public Result<List<ModuleGroupIdea>> Result
        {
            get { return new Result<List<ModuleGroupIdea>>(); }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<List<ModuleGroupIdea>> GetValue()
        {
            // State is Success even when no row is selected, in which case Data holds whatever the
            // grid helper returns for no selection.
            var selectedData = DataGrid_Idea.GetSelectedDataList<ModuleGroupIdea>();
            return new Result<List<ModuleGroupIdea>> { State = ResultState.Success, Data = selectedData };
        }
        /// <summary>
        /// 重写结果筛选器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<ModuleGroupIdea> data)
        {
        }
        #endregion
        /// <summary>
        /// 設置數據
        /// </summary>
        /// <param name="modelLevel"></param>
        public void SetModelLevel(ModelLevel modelLevel)
        {
            // The level is stored before loading because InitTemplateData filters on its
            // SubjectType.
            this.modelLevel = modelLevel;
            InitTemplateData();
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XieluDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Each row's delete button carries its ModuleGroupIdea in Tag.
            var JwButtonImage = sender as JwButtonImage;
            if (JwButtonImage == null) return;

            var ideaItem = JwButtonImage.Tag as ModuleGroupIdea;
            if (ideaItem == null) return;

            // Matching by group name removes every row sharing that name, not only the clicked
            // one.
            ModuleGroupIdeaDatas.RemoveAll(x => x.IdeaGruopName == ideaItem.IdeaGruopName);

            //删除
            var re_strModels = DataManager.Methods.GetSmartCreatIdeaTempEvent(Prilarix.Baidu.Feed.V3.DataModels.UserSystem.ControlType.ellanixSmartEventReference);
            var re_models = MyJson.Deserialize<List<ModelLevel>>(re_strModels);

            // The stored list holds templates of every subject type, so matching here is by subject
            // type and name.
            re_models.RemoveAll(x => x.SubjectType == modelLevel.SubjectType && x.IdeaModel.TemplateName == ideaItem.IdeaGruopName);
            // The stored value is overwritten with the whole remaining list, including other
            // subject types.
            DataManager.Methods.SetSmartCreatIdeaTempEvent(Prilarix.Baidu.Feed.V3.DataModels.UserSystem.ControlType.ellanixSmartEventReference, MyJson.SerializeObject(re_models));

            
            
            // Binding a new list instance makes the grid refresh; reassigning the same List would
            // not show the removal.
            DataGrid_Idea.ItemsSource = ModuleGroupIdeaDatas.ToList();
        }
        /// <summary>
        /// 编辑创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XieluButton_Ellipsis_Click(object sender, RoutedEventArgs e)
        {
            var JwButtonImage = sender as JwButtonImage;
            if (JwButtonImage == null) return;

            var selectedListItem = JwButtonImage.Tag as ModuleGroupIdea;
            if (selectedListItem == null) return;
    
            var model = new AddIdea();

            //初始化账户
            var accIds = new List<long> { selectedListItem.ideaModelLevel.IdeaModel.IdeaContents[0].AccId };
            // The editor's account comes from the first idea content of the template.
            model.SetAccids(accIds);

            //*******调整成基于高度的效果******

            model.Height = 600;

            model.Grid_TopLable.Visibility = Visibility.Collapsed;
            model.RowDefinition_Top.Height = new GridLength(0);

            model.SetTempHaid();

            var ss = new ModelLevel();
            // The editor receives the result of Copy rather than the row's own ModelLevel
            // instance.
            ss = selectedListItem.ideaModelLevel.Copy();
            model.SetModelLevel(ss); 
            model.CustomIdeasName.UpdateLog();
            model.ProgrammedIdeaName.UpdateLog();

            //修改创意类型
            model.JwGroupBox_IdeaType.SetSelectedByKey<int>(ss.IdeaModel.IdeaType);
            model.SetPreviewEditRefresh(selectedListItem.ideaModelLevel.IdeaModel);

            // Only on confirmation is the list rebuilt from storage. Unbinding the grid first
            // keeps it from showing the list while it is cleared and refilled.
            if (ShellWindow.PopupCustomShowDialog("智能化创意编辑", model, Window.GetWindow(this)))
            {
                DataGrid_Idea.ItemsSource = null;
                ModuleGroupIdeaDatas.Clear();
                InitTemplateData();
            }
        }
    }



}
