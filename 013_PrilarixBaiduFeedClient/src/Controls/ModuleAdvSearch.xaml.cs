/*
 * Hosts the advanced-search template editor in a popup with two action buttons. IniAdvSearch
 * stores the flag, searchable columns, callback and optional template being edited, then hands
 * them to the inner editor. GetValue reads the editor into the shared Result. The click handler
 * passes either Result.Data or null to the stored callback.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleAdvSearch.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAdvSearch : UserControlPopup, IResultFilter<MAdvSearchTemplateItem>
    {
        private List<MSearchColumnType> _Columns;
        private string _flag;

        /// <summary>
        /// Callback run on each button click, with the template for the use-only button and null
        /// otherwise.
        /// </summary>
        private System.Action<MAdvSearchTemplateItem> _Fresh;

        private MAdvSearchTemplateItem _Editor;

        /// <summary>
        /// 初始化高级搜索参数
        /// </summary>
        /// <param name="flag">标识</param>
        /// <param name="columns">可搜索的列</param>
        /// <param name="fresh">回调</param>
        /// <param name="editor">编辑的模板</param>
        public void IniAdvSearch(
            string flag, List<MSearchColumnType> columns, System.Action<MAdvSearchTemplateItem> fresh,
            MAdvSearchTemplateItem editor = null)
        {
            _flag = flag;
            _Columns = columns;
            _Editor = editor;
            _Fresh = fresh;

            // The inner editor receives the same values kept in the fields, with a null editor
            // when no existing template is being edited.
            ExAdvSearchTemplate_Item.IniAdvSearch(_flag, _Columns, _Editor);
        }

        /// <summary>
        /// 初始化高级搜索界面
        /// </summary>
        public ModuleAdvSearch()
        {
            _flag = string.Empty;
            // One Result instance is created here and reused, so every later GetValue call
            // overwrites its success or failure state.
            Result = new Result<MAdvSearchTemplateItem>();
            InitializeComponent();
            this.SetButton(UserControlPopup.ButtonType.Submit, "保存并使用");
            this.SetButton(UserControlPopup.ButtonType.Extend1, "仅使用不保存");
            this.ClickSubmit += new ButtonClickEventHandler(_Button_Click);
        }

        /// <summary>
        /// 按钮点击后回调
        /// </summary>
        /// <param name="a">按钮类型</param>
        /// <param name="b">弹窗</param>
        /// <returns></returns>
        IResult _Button_Click(ButtonType a, UserControlPopup b)
        {
            // Extend1 is the use-without-saving button and passes whatever Result holds to the
            // callback; the submit (save and use) button takes the other branch.
            if (a == ButtonType.Extend1)
            {
                //仅使用不保存
                this._Fresh?.Invoke(this.Result.Data);
                return this.Result;
            }
            else
            {
                // The save path hands the callback null instead of the template.
                _Fresh?.Invoke(null);
                return this.Result;
            }
        }

        public Result<MAdvSearchTemplateItem> Result {get; private set;}

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取界面值
        /// </summary>
        /// <returns></returns>
        public Result<MAdvSearchTemplateItem> GetValue()
        {
            string aError = string.Empty;
            // A non-empty error text from the editor marks failure, and that text becomes the
            // failure message.
            var item = this.ExAdvSearchTemplate_Item.GetValue(out aError, DataCache.UserId, BaiduFeed.DataBase);
            if (!string.IsNullOrEmpty(aError))
            {
                return this.Result.Fail(aError);
            }
            return this.Result.Success(item);
        }
        /// <summary>
        /// 根据输入参数，绑定输入控件的值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MAdvSearchTemplateItem data)
        {

        }
    }
}
