/*
 * Hosts an advanced-search template editor inside a popup and passes its result back to the
 * caller. IniAdvSearch forwards the flag, the columns and an optional item to the inner
 * ExAdvSearchTemplate_Item control, and stores a callback. The ClickSubmit handler calls that
 * callback, and the button that was pressed decides what it receives. ResultFilter and GetValue
 * read the template from the inner control and wrap it as a success or failure Result. The
 * callback is set only by IniAdvSearch, so clicks before that call reach no caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.ExControl;
using QuaveNor.Ellanix;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Interface;
    using Prilarix.TouTiao.Client.Controls.Models;
    /// <summary>
    /// ModuleAdvSearch.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAdvSearch : UserControlPopup, IResultFilter<MAdvSearchTemplateItem>
    {
        private List<MSearchColumnType> mColumns { get; set; }
        private string sFlag = string.Empty;
        private Action<MAdvSearchTemplateItem> FreshAction;
        /// <summary>
        /// Item handed to the inner editor; it stays null when the caller omits the optional
        /// argument.
        /// </summary>
        private MAdvSearchTemplateItem mEdotorItem;

        public ModuleAdvSearch()
        {
            InitializeComponent();
            // The submit button is relabelled to save the template and Extend1 becomes the search
            // button; the handler tells them apart by ButtonType.
            SetButton(ButtonType.Submit, "保存模板");
            SetButton(ButtonType.Extend1,"搜索");
            this.ClickSubmit += ModuleAdvSearch_ClickSubmit;
        }

        /// <summary>
        /// 绑定初始化参数
        /// </summary>
        public void IniAdvSearch(string flag, List<MSearchColumnType> columns,Action<MAdvSearchTemplateItem> fresh, MAdvSearchTemplateItem editor =null)
        {
            this.sFlag = flag;
            this.mColumns = columns;
            this.mEdotorItem = editor;
            this.FreshAction = fresh;
            this.ExAdvSearchTemplate_Item.IniAdvSearch(sFlag, mColumns,mEdotorItem);
        }

        private IResult ModuleAdvSearch_ClickSubmit(ButtonType a, UserControlPopup b)
        {
            // Search hands the current Result data to the callback, while any other button passes
            // null, so the caller can tell a search from a save.
            if (a == ButtonType.Extend1)
            {
                FreshAction?.Invoke(Result.Data);
                return Result;
            }
            FreshAction?.Invoke(null);
            return Result;
        }

        private Result<MAdvSearchTemplateItem> result = new Result<MAdvSearchTemplateItem>();
        public Result<MAdvSearchTemplateItem> Result
        {
            get => result;
            private set => result = value;
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<MAdvSearchTemplateItem> GetValue()
        {
            string errMsg = string.Empty;
            // The inner editor reports validation problems through errMsg instead of throwing; it
            // also receives the current user id and the TouTiao database value.
            var data = this.ExAdvSearchTemplate_Item.GetValue(out errMsg, User.UserId, Prilarix.Data.V3.TouTiao.DataBase);
            // Any non-empty message gives a failed result, and the data read is discarded.
            if (!string.IsNullOrEmpty(errMsg))
                return Result.Fail(errMsg);
            return Result.Success(data);
        }

        public void SetValue(MAdvSearchTemplateItem data)
        {
            
        }
    }
}
