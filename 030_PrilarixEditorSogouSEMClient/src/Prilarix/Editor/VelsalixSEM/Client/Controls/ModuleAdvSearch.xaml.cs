/*
 * A popup that hosts the advanced-search template editor and hands the edited template back
 * through a callback. IniAdvSearch stores the flag, the columns, the optional template being
 * edited and the callback, then passes them to the inner ExAdvSearchTemplate_Item. GetValue reads
 * the template back from that control and wraps it in Result. When a button is clicked, the
 * handler invokes the callback with either null or the result data.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Client.Controls;
using Prilarix.ExControl;
using IResult = Prilarix.Editor.SogouSEM.Client.Controls.IResult;
using UserControlPopup = Prilarix.Editor.SogouSEM.Client.Controls.UserControlPopup;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.Editor.VelsalixSEM.Client.Controls
{
	public partial class ModuleAdvSearch : UserControlPopup, Prilarix.Editor.SogouSEM.Client.Controls.IResultFilter<MAdvSearchTemplateItem>
	{
		private string mFlag = string.Empty;

		private Action<MAdvSearchTemplateItem> mFresh;

		private MAdvSearchTemplateItem mEDitor;

		private List<MSearchColumnType> Columns { get; set; }

		public ModuleAdvSearch()
		{
			InitializeComponent();
			// Submit is relabelled as the save-query action and Extend1 as the filter action, and
			// both route through the same click handler.
			base.SetButton(UserControlPopup.ButtonType.Submit, "保存查询");
			base.SetButton(UserControlPopup.ButtonType.Extend1, "筛选");
			base.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(this.ModuleSysSetting_ClickSubmit);
		}

		/// <summary>
		/// Must run before the popup is used, because the callback and the inner control's setup
		/// come only from here. The editor argument defaults to null.
		/// </summary>
		public void IniAdvSearch(string flag, List<MSearchColumnType> columns, Action<MAdvSearchTemplateItem> fresh, MAdvSearchTemplateItem editor = null)
		{
			this.mFlag = flag;
			this.Columns = columns;
			this.mEDitor = editor;
			this.mFresh = fresh;
			this.ExAdvSearchTemplate_Item.IniAdvSearch(this.mFlag, this.Columns, this.mEDitor);
		}

		/// <summary>
		/// Only Extend1 forwards Result.Data, and every other button type calls the callback with
		/// null. If no callback has been set, nothing is invoked and Result is still returned.
		/// </summary>
		private IResult ModuleSysSetting_ClickSubmit(UserControlPopup.ButtonType ButType, UserControlPopup UserControl)
		{
			if (ButType != UserControlPopup.ButtonType.Extend1)
			{
				this.mFresh?.Invoke(null);
				return this.Result;
			}
			this.mFresh?.Invoke(this.Result.Data);
			return this.Result;
		}

		public Prilarix.Editor.SogouSEM.Client.Controls.Result<MAdvSearchTemplateItem> Result { get; private set; } = new Prilarix.Editor.SogouSEM.Client.Controls.Result<MAdvSearchTemplateItem>();

		public override IResult ResultFilter()
		{
			return this.GetValue();
		}

		/// <summary>
		/// The inner control reports problems through its out string. Any non-empty text makes the
		/// result a failure carrying that text; otherwise the result succeeds with the template.
		/// </summary>
		public Prilarix.Editor.SogouSEM.Client.Controls.Result<MAdvSearchTemplateItem> GetValue()
		{
			string text = string.Empty;
			MAdvSearchTemplateItem value = this.ExAdvSearchTemplate_Item.GetValue(out text, DataCache.UserId, Sem.DataBase);
			if (!string.IsNullOrEmpty(text))
			{
				return this.Result.Fail(text);
			}
			return this.Result.Success(value);
		}

		public void SetValue(MAdvSearchTemplateItem data)
		{
		}
	}
}
