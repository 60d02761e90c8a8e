/*
 * Hosts an advanced-search template editor in a popup, with the Submit button labelled "创建" and
 * Extend1 labelled "刷新". IniAdvSearch stores the flag, columns, editor item and refresh callback,
 * then passes the first three to the embedded ExAdvSearchTemplate_Item. When the popup checks its
 * result, ResultFilter calls GetValue, which reads the template item for the current user and
 * database and turns it into a success or failure Result. The click handler only calls the stored
 * refresh callback and returns the same shared Result object.
 */
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 高级搜索模板
    /// </summary>
    public partial class ModuleAdvSearch : UserControlPopup, IResultFilter<MAdvSearchTemplateItem>
    {
        /// <summary>
        /// 接口：结果筛选器
        /// </summary>
        public Result<MAdvSearchTemplateItem> Result { get; private set; } = new Result<MAdvSearchTemplateItem>();
        /// <summary>
        /// 搜索条件Columns
        /// </summary>
        private List<MSearchColumnType> SearchColumns { get; set; }
        /// <summary>
        /// 标志
        /// </summary>
        private string OFlag = string.Empty;
        /// <summary>
        /// 委托刷新当前界面搜索条件
        /// </summary>
        private Action<MAdvSearchTemplateItem> OnFresh;
        /// <summary>
        /// 编辑
        /// </summary>
        private MAdvSearchTemplateItem Editor;
        /// <summary>
        /// constructor
        /// </summary>
        public ModuleAdvSearch()
        {
            InitializeComponent();
            // The handler subscribed below branches on buttonType, so the Extend1 caption set here
            // marks the one button it treats apart from Submit.
            this.SetButton(ButtonType.Submit, "创建");
            this.SetButton(ButtonType.Extend1, "刷新");
            this.ClickSubmit += ModuleAdvSearch_ClickSubmit;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="columns"></param>
        /// <param name="fresh"></param>
        /// <param name="editor"></param>
        public void IniAdvSearch(string flag, List<MSearchColumnType> columns, Action<MAdvSearchTemplateItem> fresh, MAdvSearchTemplateItem editor = null)
        {
            // Every field stays null or empty until this runs, so OnFresh is skipped by the
            // null-conditional call in the click handler if IniAdvSearch was never called.
            this.OFlag = flag;
            this.SearchColumns = columns;
            this.Editor = editor;
            this.OnFresh = fresh;
            // The editor defaults to null, which is forwarded as is.
            this.ExAdvSearchTemplate_Item.IniAdvSearch(this.OFlag, this.SearchColumns, this.Editor);
        }
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="userControl"></param>
        /// <returns></returns>
        private IResult ModuleAdvSearch_ClickSubmit(ButtonType buttonType, UserControlPopup userControl)
        {
            // Extend1 hands the callback whatever Data the shared Result currently holds; this is
            // the same object GetValue fills on its last call.
            if (buttonType == ButtonType.Extend1)
            {
                this.OnFresh?.Invoke(this.Result.Data);
                return this.Result;
            }

            // Any other button hands the callback null rather than the Result data.
            this.OnFresh?.Invoke(null);
            return this.Result;
        }
        /// <summary>
        /// 结果规格
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so the popup's result check and direct callers get the same
            // Result instance.
            return this.GetValue();
        }
        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns></returns>
        public Result<MAdvSearchTemplateItem> GetValue()
        {
            string operateInfo = string.Empty;
            // The template item reports problems through operateInfo; an empty or null string
            // means the returned item is usable.
            MAdvSearchTemplateItem item = this.ExAdvSearchTemplate_Item.GetValue(out operateInfo, QuaveNor.Ellanix.V4.User.UserId, Data.V3.KuaiShou.DataBase);
            if (!string.IsNullOrEmpty(operateInfo))
            {
                // On failure the item is discarded and only the message is carried in the Result.
                return this.Result.Fail(operateInfo);
            }
            return this.Result.Success(item);
        }
        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MAdvSearchTemplateItem data)
        {
        }
    }
}
