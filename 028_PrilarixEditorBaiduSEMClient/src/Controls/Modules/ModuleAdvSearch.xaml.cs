/*
 * Popup for building an advanced-search template, which reports back through a callback supplied
 * by the caller. The constructor labels the submit and save-template buttons and hooks the click
 * handler. IniAdvSearch then gives the flag, columns and optional template being edited to the
 * inner template control and stores the callback. ResultFilter turns the control's values into a
 * success or failure result. The click handler calls the callback with the result data on save and
 * with null on search.
 */
using System;
using System.Collections.Generic;

using Prilarix.ExControl;
using Prilarix.Data.V3;

using QuaveNor.Ellanix.V4;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    /// <summary>
    /// 高级搜索窗体
    /// </summary>
    public partial class ModuleAdvSearch : UserControlPopup, IResultFilter<MAdvSearchTemplateItem>
    {
        List<MSearchColumnType> Columns { get; set; }

        string Flag = string.Empty;

        /// <summary>
        /// 回调函数(刷新高级模板)
        /// </summary>
        Action<MAdvSearchTemplateItem> Fresh;

        MAdvSearchTemplateItem Editor;

        /// <summary>
        /// 结果集
        /// </summary>
        public Result<MAdvSearchTemplateItem> Result { get; private set; } = new Result<MAdvSearchTemplateItem>();

        /// <summary>
        /// 高级搜索构造
        /// </summary>
        public ModuleAdvSearch()
        {
            InitializeComponent();
            SetButton(ButtonType.Submit, "高级搜索");
            SetButton(ButtonType.Extend1, "保存模板");
            ClickSubmit += ThisClickSubmit;
        }

        /// <summary>
        /// Until this runs, Fresh is null, so clicks invoke no callback. A null editor is allowed
        /// and is passed on to the inner control as is.
        /// </summary>
        public void IniAdvSearch(string flag, List<MSearchColumnType> columns, Action<MAdvSearchTemplateItem> fresh, MAdvSearchTemplateItem editor = null)
        {
            this.Flag = flag;
            this.Columns = columns;
            this.Editor = editor;
            this.Fresh = fresh;
            this.ExAdvSearchTemplate_Item.IniAdvSearch(this.Flag, this.Columns, this.Editor);
        }

        /// <summary>
        /// 窗体提交了数据
        /// </summary>
        IResult ThisClickSubmit(ButtonType type, UserControlPopup ucp = null)
        {
            // Extend1 is the save-template button, and its callback gets Result.Data. Any other
            // button passes null instead. Both paths return the same Result instance.
            if (type == ButtonType.Extend1)
            {
                //保存模板
                Fresh?.Invoke(Result.Data);
                return Result;
            }
            //高级搜索
            this.Fresh?.Invoke(null);
            return this.Result;
        }

        /// <summary>
        /// 结果过滤
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<MAdvSearchTemplateItem> GetValue()
        {
            string error = string.Empty;
            // The control reports problems through the out string rather than by throwing. An
            // empty string means success, and any other text becomes the failure message.
            var data = this.ExAdvSearchTemplate_Item.GetValue(out error, User.UserId, Prilarix.Data.V3.Sem.DataBase);
            if (!string.IsNullOrEmpty(error))
            {
                return Result.Fail(error);
            }
            return Result.Success(data);
        }



        public void SetValue(MAdvSearchTemplateItem data)
        {

        }
    }
}
