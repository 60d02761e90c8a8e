/*
 * Handles the keyword grid's toolbar buttons and selection events for KeywordControl. Most batch
 * actions first call CheckSelected, then either open a popup through ShellWindow.PopupShowDialog
 * or hand the work to a CommandManager class. They pass method groups such as GetSelectedModel and
 * GetSelectedCount, so the receiver reads the current selection at the moment it needs it.
 * GetSelectedModel turns the grid selection into a map from DBIndex ID to key IDs, holding either
 * the picked rows or, under select-all, the rows left out. The last values used for URL, word and
 * price edits are kept in fields and fed back into the next popup.
 */
#pragma warning disable CS1591
#pragma warning disable IDE1006

using System.Linq;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	public partial class KeywordControl : MainControlContent
	{
		/// <summary>
		/// 取出选中项
		/// </summary>
		private global::Prilarix.Editor.BaiduSEM.Model.GetExSelectedModel GetSelectedModel()
		{
			// GetDic starts as an empty dictionary, so with no selection the loop below runs zero
			// times and GetSelected ends up as an empty list rather than null.
			var model = new global::Prilarix.Editor.BaiduSEM.Model.GetExSelectedModel();
			model.GetDic = new global::System.Collections.Generic.Dictionary<long, global::System.Collections.Generic.List<long>>();
			try
			{
				System.Collections.Generic.List<Prilarix.Data.V3.SearchKey> selected = new System.Collections.Generic.List<Prilarix.Data.V3.SearchKey>();
                // Chooses how the selection is described. If the grid holds fewer rows than it can
                // display, or select-all is off, the model lists the picked keys. Otherwise
                // IsExceptSelected is set and the model lists the keys left out. For example, with
                // TotalCount 10000, MaxDisplay 5000 and select-all on, the else branch runs.
                if (this.JwDataGrid_Keyword.TotalCount < this.JwDataGrid_Keyword.MaxDisplay || (this.JwDataGrid_Keyword.IsSelectedAll == false))
				{
					model.IsExceptSelected = false;
					selected = this.JwDataGrid_Keyword.GetSelectedKeys();
					// mIndexs is derived from _keywordCondition in the same way in both branches;
					// only the key list and the IsExceptSelected flag differ.
					model.mIndexs = GetSearchIndex(this._keywordCondition).ToList();
				}
				else
				{
					model.IsExceptSelected = true;
					selected = this.JwDataGrid_Keyword.GetExceptSelectedKeys();
					model.mIndexs = GetSearchIndex(this._keywordCondition).ToList();
				}
				if (selected != null && selected.Count > 0)
				{
					model.GetDic = GetKeywordDic(selected);
				}
				model.GetSelected = new System.Collections.Generic.List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
				foreach (long key in model.GetDic.Keys)
				{
					// Adds one SelectedIndex per DBIndex ID, carrying that database's key list,
					// with 0 and 0L in the other positions.
					model.GetSelected.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(0, key, model.GetDic[key], 0L));
				}
			}
			catch (global::System.Exception e)
			{
				// On any failure the error is logged and rethrown, so callers never act on a
				// partly filled model.
				JwLog.Error("", e);
				throw;
			}
			return model;
		}

		/// <summary>
		/// Groups keys by DBIndex.ID, taking the second element of each key, which must be a string
		/// because of the cast, and converting it to long. For example, keys (db 3, "11"), (db 3,
		/// "12") and (db 5, "7") give {3:[11,12], 5:[7]}. Repeated keys are appended again.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<long, global::System.Collections.Generic.List<long>> GetKeywordDic(global::System.Collections.Generic.List<Prilarix.Data.V3.SearchKey> selected)
		{
			var dic = new global::System.Collections.Generic.Dictionary<long, global::System.Collections.Generic.List<long>>();
			var arr = selected.ToArray();
			if (arr == null || arr.Length == 0)
			{
				return dic;
			}
			foreach (var item in arr)
			{
				var dbindex = item.DBIndex.ID;
				var p = Prilarix.Common.MyConvert.ToLong((string)item.Key[1], 0L);
				if (!dic.ContainsKey(dbindex))
				{
					dic[dbindex] = new global::System.Collections.Generic.List<long>();
				}
				dic[dbindex].Add(p);
			}
			return dic;
		}


		/// <summary>
		/// Builds, per DBIndex ID, one flat list of plan and group IDs in pairs: plan ID first,
		/// then group ID. For example, two rows in db 3 with plan 1/group 10 and plan 1/group 11
		/// give {3:[1,10,1,11]}. The (long) casts unbox, so the stored values must be boxed longs.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<long, global::System.Collections.Generic.List<long>> GetPlanGroupDic(global::System.Collections.Generic.List<Prilarix.Data.V3.SearchKey> selected)
		{
			var dic = new global::System.Collections.Generic.Dictionary<long, global::System.Collections.Generic.List<long>>();
			var arr = selected.ToArray();
			if (arr == null || arr.Length == 0)
			{
				return dic;
			}
			for (int i = 0; i < arr.Length; i++)
			{
				var planid = (long)arr[i].GetValue(Prilarix.Data.V3.Sem.KeywordList.PlanId);
				var groupid = (long)arr[i].GetValue(Prilarix.Data.V3.Sem.KeywordList.GroupId);
				var dbindex = arr[i].DBIndex.ID;
				if (!dic.ContainsKey(dbindex))
				{
					dic[dbindex] = new global::System.Collections.Generic.List<long>();
				}
				dic[dbindex].Add(planid);
				dic[dbindex].Add(groupid);
			}
			return dic;
		}

		/// <summary>
		/// Returns a row only when exactly one is selected. Zero or several selected rows, or a row
		/// that is not a KeywordItem, give null, so callers must check for null.
		/// </summary>
		private KeywordItem GetSelectedKeywordItem()
		{
			var selected = this.JwDataGrid_Keyword.GetSelectedKeys();
			if (selected == null || selected.Count != 1)
			{
				return null;
			}
			return (object)selected[0] as KeywordItem;
		}

		private void DataGrid_MainSelect(global::System.Collections.Generic.List<string> _selected)
		{
			// Maps the grid selection to KeywordEdit.LoadData with a three-state flag. Nothing
			// selected gives null and an empty list. One row gives false and that row's key list.
			// Several rows give true and an empty list. KeywordEdit is enabled once anything is
			// selected and is never disabled here.
			try
			{
				System.Boolean? _keyword = null;
				var dataList = new global::System.Collections.Generic.List<string>();
				if (JwDataGrid_Keyword.HasSelected)
				{
					if (JwDataGrid_Keyword.SelectedOne)
					{
						_keyword = false;
						dataList = JwDataGrid_Keyword.GetSelectedKeysList();
					}
					else
					{
						_keyword = true;
					}
					if (!KeywordEdit.IsEnabled)
					{
						KeywordEdit.IsEnabled = true;
					}
				}
				KeywordEdit.LoadData(dataList, _keyword);
			}
			catch (global::System.Exception e)
			{
				JwLog.Error("", e);
			}
		}

		private void GridCondition_SelectionChanged(global::System.Object sender, global::System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Repeats the logic of DataGrid_MainSelect for the SelectionChanged event, so a change
			// to one should be copied to the other. Exceptions are logged and swallowed so that a
			// failed refresh of the editor does not break grid selection.
			try
			{
				System.Boolean? _keyword = null;
				var dataList = new global::System.Collections.Generic.List<string>();
				if (JwDataGrid_Keyword.HasSelected)
				{
					if (JwDataGrid_Keyword.SelectedOne)
					{
						_keyword = false;
						dataList = JwDataGrid_Keyword.GetSelectedKeysList();
					}
					else
					{
						_keyword = true;
					}
					if (!KeywordEdit.IsEnabled)
					{
						KeywordEdit.IsEnabled = true;
					}
				}
				KeywordEdit.LoadData(dataList, _keyword);
			}
			catch (global::System.Exception exception)
			{
				JwLog.Error("", exception);
			}
		}

        private void StartPoolWork()
        {
            // Queues RunPoolWork through ThreadHelper.Pool, so it runs on a pool thread rather
            // than on the UI thread that calls this.
            Prilarix.Common.ThreadHelper.Pool(new System.Action(RunPoolWork), "");
        }

        /// <summary>
        /// 链接编辑
        /// </summary>
        private void Button_EditUrl_Click(global::System.Object sender, global::System.Windows.RoutedEventArgs e)
        {
            // Each selection-based action uses the same guard: when CheckSelected returns false, a
            // notice is shown and the action stops before any popup is built.
            try
            {
                if (false == this.CheckSelected())
                {
                    Prilarix.Control.JwNoticeMessageBox.Show("", "", false);
                    return;
                }
                // The popup receives GetSelectedModel as a delegate rather than a built model,
                // RefreshAfterEdit to reload afterwards, and the previous URL edit as its starting
                // value.
                var form = new global::Prilarix.Editor.BaiduSEM.Client.Controls.SeniorEditor.ModuleURLEdit(Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.关键词, this.GetSelectedModel, RefreshAfterEdit, this.GetSelectedCount, this._lastKeywordUrlEdit);
                ShellWindow.PopupShowDialog("批量修改URL", form, global::System.Windows.Window.GetWindow(this));
                // Read after PopupShowDialog returns. A null result leaves the earlier remembered
                // edit in place, so cancelling does not wipe it.
                if (form.GetValue().Data != null)
                {
                    this._lastKeywordUrlEdit = form.GetValue().Data;
                }
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
        }

        private void Button_Bid_Click(global::System.Object sender, global::System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (false == this.CheckSelected())
                {
                    Prilarix.Control.JwNoticeMessageBox.Show("", "", false);
                    return;
                }
                // The bid popup opens prefilled with the price from the previous submit.
                var form = new global::Prilarix.Editor.BaiduSEM.Client.Controls.ModuleBid(this._lastKeywordPrice)
                {
                    DescText = "",
                    Width = 340,
                    Height = 100,
                    ItemsText = "金额",
                };
                // The handler is attached before the dialog is shown, so pressing submit inside
                // the popup runs BidSubmit.
                form.ClickSubmit += this.BidSubmit;
                // Passes GetSelectedCount as a delegate with the PC price type and -1d.
                form.SetShow(this.GetSelectedCount, global::Prilarix.ExControl.EEditPriceType.PC, -1d);
                ShellWindow.PopupShowDialog("批量调价", form, global::System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
        }

        /// <summary>
        /// The popup's result is copied into a BidWorkState owned by this control, whose Run is
        /// queued on ThreadPoolHelper. The method returns form.Result at once, without waiting for
        /// the work to finish. The cast to ModuleBid sits outside the try block, so any other popup
        /// type throws to the caller.
        /// </summary>
        private IResult BidSubmit(UserControlPopup.ButtonType type, UserControlPopup item)
        {
            var state = new global::Prilarix.Editor.BaiduSEM.Client.Controls.KeywordControl.BidWorkState();
            state.Owner = this;
            var form = (global::Prilarix.Editor.BaiduSEM.Client.Controls.ModuleBid)item;
            try
            {
                state.itemPrice = form.Result.Data;
                state._Mater = new global::System.Collections.Generic.Dictionary<long, global::System.Collections.Generic.List<long>>();
                new global::System.Collections.Generic.List<long>();
                ThreadPoolHelper.Work(new System.Action(state.Run), "");
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
            // Runs outside the try block, so the price is remembered even when queueing the work
            // failed.
            this._lastKeywordPrice = form.Result.Data;
            return form.Result;
        }

        private void Button_BatchAdd_Click(global::System.Object sender, global::System.Windows.RoutedEventArgs e)
        {
            // Unlike the other batch actions, adding needs no selection. The popup is set to
            // keyword material on a plan tree.
            try
            {
                var form = new global::Prilarix.Editor.BaiduSEM.Client.Controls.Modules.ModuleBatchAdd();
                form.SetType(global::Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.关键词, global::Prilarix.ExControl.EExBatchTreeType.Plan, true);
                ShellWindow.PopupShowDialog("", form, global::System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
        }

        private void Button_EditWord_Click(global::System.Object sender, global::System.Windows.RoutedEventArgs e)
        {
            // Follows the same pattern as the URL edit, but remembers its result in
            // _lastKeywordWordEdit.
            try
            {
                if (false == this.CheckSelected())
                {
                    Prilarix.Control.JwNoticeMessageBox.Show("", "", false);
                    return;
                }
                var form = new global::Prilarix.Editor.BaiduSEM.Client.Controls.SeniorEditor.ModuleWordEdit(Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.关键词, this.GetSelectedModel, RefreshAfterEdit, this.GetSelectedCount, this._lastKeywordWordEdit);
                ShellWindow.PopupShowDialog("", form, global::System.Windows.Window.GetWindow(this));
                if (form.GetValue().Data != null)
                {
                    this._lastKeywordWordEdit = form.GetValue().Data;
                }
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
        }

        private void Button_Cut_Click(global::System.Object sender, global::System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (false == this.CheckSelected())
                {
                    Prilarix.Control.JwNoticeMessageBox.Show("", "", false);
                    return;
                }
				// Selections above 5000 keywords are refused with a prompt to work in batches.
				// Exactly 5000 is allowed.
				var storeKey = this.GetSelectedCount();
                if (storeKey > 5000)
				{
					Prilarix.Control.JwNoticeMessageBox.Show("请分批操作，最大支持5000个关键词", "", false);
					return;
				}
                // CopyManager receives delegates for the selected search keys and for GetKeyDic,
                // plus the count already checked above.
                Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager.CopyManager.CutKeyword(this.GetSelectedSearchKeys, this.GetKeyDic, storeKey);
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
        }

        private void Button_Paste_Click(global::System.Object sender, global::System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Paste proceeds only when the copy/cut/paste helper holds 关键词 data. Any other
                // data type returns silently, with no message.
                if (Prilarix.Editor.BaiduSEM.Common.CopyCutPasteHelper.GetModel().DataType != Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.关键词)
                {
                    return;
                }
                var form = new Prilarix.Editor.BaiduSEM.Client.Controls.Modules.ModuleBatchCopy();
                form.SetType(global::Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.关键词, global::Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.计划);
                form.ClickSubmit += this.PasteSubmit;
                // The grid is refreshed only when the dialog reports true.
                if (ShellWindow.PopupShowDialog("粘贴", form, global::System.Windows.Window.GetWindow(this)))
                {
                    this.RefreshData();
                }
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
        }

        /// <summary>
        /// Pairs the target parent chosen in the popup with the stored clipboard model and its keys
        /// grouped by database, then queues the paste on the thread pool. form.Result is returned
        /// without waiting for the paste to finish.
        /// </summary>
        private IResult PasteSubmit(UserControlPopup.ButtonType type, UserControlPopup item)
        {
            var state = new global::Prilarix.Editor.BaiduSEM.Client.Controls.KeywordControl.PasteWorkState();
            var form = (global::Prilarix.Editor.BaiduSEM.Client.Controls.Modules.ModuleBatchCopy)item;
			state._TargetParent = form.Result.Data;
			state.data = global::Prilarix.Editor.BaiduSEM.Common.CopyCutPasteHelper.GetModel();
			state._SourceDic = GetKeyDic(state.data.Indexs);
			ThreadPoolHelper.Work(new System.Action(state.Run), "");
            return form.Result;
        }

        /// <summary>
        /// Works like GetKeywordDic, but unboxes the second key element directly as long instead of
        /// converting it from a string. A null or empty list returns an empty dictionary.
        /// </summary>
        private System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> GetKeyDic(System.Collections.Generic.List<Prilarix.Data.V3.SearchKey> _indexs)
        {
            var dic = new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>>();
            if (_indexs == null || _indexs.Count == 0)
            {
                return dic;
            }
            for (int i = 0; i < _indexs.Count; i++)
            {
                if (!dic.ContainsKey(_indexs[i].DBIndex.ID))
                {
                    dic[_indexs[i].DBIndex.ID] = new System.Collections.Generic.List<long>();
                }
                dic[_indexs[i].DBIndex.ID].Add((long)_indexs[i].Key[1]);
            }
            return dic;
        }

        private void Button_Copy_Click(global::System.Object sender, global::System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (false == this.CheckSelected())
                {
                    Prilarix.Control.JwNoticeMessageBox.Show("", "", false);
                    return;
                }
				// Uses the same 5000-keyword cap as Cut. The false passed to CopyKeyword is the
				// only difference in the call shape.
				var storeKey = this.GetSelectedCount();
				if (storeKey > 5000)
				{
					Prilarix.Control.JwNoticeMessageBox.Show("请分批操作，最大支持5000个关键词", "", false);
					return;
				}
                Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager.CopyManager.CopyKeyword(this.GetSelectedSearchKeys, this.GetKeyDic, storeKey, false);
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
        }

        private void Button_Restore_Click(global::System.Object sender, global::System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (false == this.CheckSelected())
                {
                    Prilarix.Control.JwNoticeMessageBox.Show("", "", false);
                    return;
                }
				// The restore runs only when the confirmation dialog's result equals
				// MessageBoxResult.Yes.
				if (Prilarix.Control.JwMessageBox.Show("", "", Prilarix.Control.JwMessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.Yes)
                {
                    // Unlike the other actions, the model is built here, before the restore
                    // starts, rather than being passed as a delegate. RefreshData is given as the
                    // completion callback.
                    Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager.RestoreManager.RestoreKeyword(this.GetSelectedModel(), 0, RefreshData, this.GetSelectedCount);
				}
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
        }

        private void Button_DeleteReAdd_Click(global::System.Object sender, global::System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (false == this.CheckSelected())
                {
                    Prilarix.Control.JwNoticeMessageBox.Show("", "", false);
                    return;
                }
                // Delete-and-re-add asks for no confirmation; the selection is read later through
                // the delegate.
                Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager.DeleteManager.DeleReAddKeyword(this.GetSelectedModel, 0, this.GetSelectedCount);
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
        }

        private void Button_Delete_Click(global::System.Object sender, global::System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (false == this.CheckSelected())
                {
                    Prilarix.Control.JwNoticeMessageBox.Show("", "", false);
                    return;
                }
                // Deleting goes ahead only when the confirmation dialog's result equals
                // MessageBoxResult.Yes.
                if (Prilarix.Control.JwMessageBox.Show("", "", Prilarix.Control.JwMessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.Yes)
                {
                    Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager.DeleteManager.DeleteKeyword(this.GetSelectedModel, this.GetSelectedCount);
				}
            }
            catch (System.Exception exception)
            {
                JwLog.Error("", exception);
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        public void Button_Add_Click(object sender, global::System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The sender is cast with as, so any sender that is not this nested concurrent
                // dictionary, such as a button, passes null to KeywordAdd.
                var dir = sender as System.Collections.Concurrent.ConcurrentDictionary<long, System.Collections.Concurrent.ConcurrentDictionary<long, System.Collections.Generic.List<long>>>;
                var frm = new Prilarix.Editor.BaiduSEM.Client.Controls.Add.KeywordAdd(dir);
                // The popup's AIdeaAdd is forwarded out through GroupMain, and its Refresh reloads
                // this grid.
                frm.AIdeaAdd += GroupMain;
                frm.Refresh += this.RefreshData;
                ShellWindow.PopupShowDialog("", frm, global::System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                JwLog.Error("", ex);
            }
        }

        public void GroupMain(System.Collections.Concurrent.ConcurrentDictionary<long, System.Collections.Concurrent.ConcurrentDictionary<long, System.Collections.Generic.List<long>>> ids)
        {
            // Raises this control's own AIdeaAdd event with the IDs. It does nothing when there is
            // no subscriber.
            AIdeaAdd?.Invoke(ids);
        }

        private void Button_Upload_Click(object sender, global::System.Windows.RoutedEventArgs e)
        {
            try
            {
				// The data-change check runs before the selection check. When it returns false,
				// the upload stops silently.
				if (!Prilarix.Editor.BaiduSEM.Service.EditorSubmitService.CheckDataChange())
                {
                    return;
                }
                if (false == this.CheckSelected())
                {
                    Prilarix.Control.JwNoticeMessageBox.Show("", "", false);
                    return;
				}
                // The window receives GetUploadTargets as a delegate and false as its last
                // argument.
                var form = new Prilarix.Editor.BaiduSEM.Client.Controls.Upload.UploadWindow(this.GetUploadTargets, global::Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.关键词, false);
                ShellWindow.PopupShowDialog("关键词导入", form, global::System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                JwLog.Error("", ex);
            }
        }

        private void Button_ParaEdit_Click(object sender, global::System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (false == this.CheckSelected())
                {
                    Prilarix.Control.JwNoticeMessageBox.Show("", "", false);
                    return;
                }
                // Parameter editing goes entirely through ParaEditManager, with the model
                // delegate, 0, the 关键词 type and RefreshAfterEdit.
                Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager.ParaEditManager.EditPara(this.GetSelectedModel, 0, global::Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.关键词, RefreshAfterEdit, this.GetSelectedCount);
            }
            catch (System.Exception ex)
            {
                JwLog.Error("", ex);
            }
        }
    }
}
