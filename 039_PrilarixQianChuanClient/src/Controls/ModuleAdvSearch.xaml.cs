/*
 * A popup control for building or editing an advanced-search template. IniAdvSearch must be called
 * first. It stores the flag, columns, editor item and callback, and passes the first three to the
 * embedded ExAdvSearchTemplate_Item. ResultFilter delegates to GetValue, which reads the item from
 * the embedded control using the current user id and database. On a button click the stored
 * callback receives Result.Data or null.
 */
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;

namespace Prilarix.QianChuan.Client.Controls
{
    using Prilarix.QianChuan.Client.Controls.Interface;
    using Prilarix.QianChuan.Client.Controls.Models;
    /// <summary>
    /// ModuleAdvSearch.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAdvSearch : UserControlPopup, IResultFilter<MAdvSearchTemplateItem>
    {
        List<MSearchColumnType> _Columns { get; set; }
        string _Flag = string.Empty;
        Action<MAdvSearchTemplateItem> _Fresh { get; set; }
        MAdvSearchTemplateItem _Editro { get; set; }
        Result<MAdvSearchTemplateItem> _Result = new Result<MAdvSearchTemplateItem>();
        public ModuleAdvSearch()
        {
            InitializeComponent();
            SetButton(ButtonType.Submit, "确认");
            SetButton(ButtonType.Extend1, "关闭");
            // The handler branches on the button type, so any button that raises ClickSubmit ends
            // up calling the fresh callback.
            ClickSubmit += ModuleAdvSearch_ClickSubmit;
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="flag">模板标识</param>
        /// <param name="columns">这个模板支持的字段</param>
        /// <param name="fresh">确定后处理机制</param>
        /// <param name="editor">编辑参数不为空就是一个编辑模板处理</param>
        public void IniAdvSearch(string flag, List<MSearchColumnType> columns, Action<MAdvSearchTemplateItem> fresh, MAdvSearchTemplateItem editor = null)
        {
            _Flag = flag;
            _Columns = columns;
            _Editro = editor;
            _Fresh = fresh;
            // Only the flag, columns and editor reach the embedded control; the callback stays
            // here for the click handler.
            ExAdvSearchTemplate_Item.IniAdvSearch(_Flag, _Columns, _Editro);
        }

        /// <summary>
        /// Only the Submit button passes Result.Data to the fresh callback. Every other button
        /// passes null. Both paths return the same Result instance.
        /// </summary>
        private IResult ModuleAdvSearch_ClickSubmit(ButtonType a, UserControlPopup b)
        {
            if (a == ButtonType.Submit)
            {
                // The null-conditional call means that, before IniAdvSearch sets a callback, a
                // click still returns Result without doing anything else.
                _Fresh?.Invoke(Result.Data);
                return Result;
            }
            else
            {
                _Fresh?.Invoke(null);
                return Result;
            }
        }

        public Result<MAdvSearchTemplateItem> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        /// <summary>
        /// The popup base calls this override to get its result, so its outcome is whatever
        /// GetValue returns.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public Result<MAdvSearchTemplateItem> GetValue()
        {
            string msg = string.Empty;

            var a = ExAdvSearchTemplate_Item.GetValue(out msg, User.UserId, Prilarix.Data.V3.QianChuan.DataBase);
            // Failure is signalled by the message, not by the returned item: any non-empty msg
            // fails the result even if a was produced.
            if (!string.IsNullOrEmpty(msg))
            {
                return Result.Fail(msg);
            }
            return Result.Success(a);
        }

        public void SetValue(MAdvSearchTemplateItem data)
        {

        }
    }
}
