/*
 * Popup control whose constructor wires its card and material buttons, and whose result filter
 * always reports success with no value. The edit-card button opens a promotion-card editor as a
 * modal dialog over the hosting window. The add-image and add-video buttons pass type codes 1 and
 * 2 to OpenAccountMaterialBrowse. A category cache mapping long ids to names can be replaced from
 * outside through an internal setter.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// 程序化创意
    /// </summary>
    public partial class ModuleIdeaContentNew : UserControlPopup, IResultFilter<string>
    {
        public JwDrawer mJwDrawer { get; set; }

        /// <summary>
        /// 投放
        /// </summary>
        public ModuleBatchMarketing ModuleBatchMarketing { get; set; }

        List<long> SelectImageIds = new List<long>();

        Dictionary<string, List<string>> dicModuleIndustryCascaderAssistantSelected = new Dictionary<string, List<string>>();

        /// <summary>
        /// 类目id 和类目名称
        /// </summary>
        Dictionary<long, string> Industries = new Dictionary<long, string>();

        /// <summary>
        /// 程序化创意
        /// </summary>
        public ModuleIdeaContentNew()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because it touches named controls that only exist
            // once the XAML has loaded.
            WaitLoadPromtionUser();
        }


        private void WaitLoadPromtionUser()
        {
            // Shown each time the control is built.
            StackPanel_DerivePosterCid.Visibility = Visibility.Visible;
            JwButton_EditCard.Click += (a, t) => Jw_PromotionCard();//编辑卡片
            // Images use type code 1 and videos use 2; both buttons share one browse method.
            JwButton_AddImage.Click += (a, t) => OpenAccountMaterialBrowse(1);
            JwButton_AddVideo.Click += (a, t) => OpenAccountMaterialBrowse(2);
        }

        private void OpenAccountMaterialBrowse(int type)
        {
        }

        private void Jw_PromotionCard()
        {
            try
            {
                ModuleEditPromotionCard modulePromotionCard = new ModuleEditPromotionCard();

                // Opens a modal dialog owned by the window that hosts this control, with the first
                // argument as its title.
                ShellWindow.PopupShowDialog("推广卡片", modulePromotionCard, Window.GetWindow(this));
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void CloseDrawer()
        {
        }

        /// <summary>
        /// 标准返回
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();

        /// <summary>
        /// 范式过滤器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 范式过滤器
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            // No field is read, so every call succeeds with no payload.
            return Result.Success();
        }

        /// <summary>
        /// 显示范式
        /// </summary>
        public void SetValue()
        {
        }

        /// <summary>
        /// 显示范式
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(string data)
        {
            if (!string.IsNullOrEmpty(data))
            {

            }
        }

        /// <summary>
        /// 给本地标签使用的 设置类目缓存
        /// </summary>
        /// <param name="ideaIndustries"></param>
        internal void JwCascader_ModuleIdeaAssistant_SetIndustries(Dictionary<long, string> ideaIndustries)
        {
            // A null argument keeps the previous cache. Otherwise the caller's dictionary itself
            // is stored, not a copy, so later changes by the caller show here.
            if (ideaIndustries != null) Industries = ideaIndustries;
        }
    }
}
