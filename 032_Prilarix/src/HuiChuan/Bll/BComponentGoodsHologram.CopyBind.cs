/*
 * Copies goods-hologram component rows from a source database index into a target account. Each
 * selected row gets a new component id and three inserts: the editor row, an order row and an Add
 * tag. CopyFalseing only writes these copies. CopyComponentHologram also removes the source rows
 * afterwards, either by marking them removed with a Delete tag or by deleting them outright.
 * BindComponentGoodsHologram duplicates rows within a single account, one direct insert at a time,
 * and then passes the originals that were duplicated to Delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.HuiChuan.Helper;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.ExControl;
using CsvHelper;
using Diagnostics;
using GoodsHologramEditorData;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BComponentGoodsHologram
	{
		#region copy

		//假复制文案
		public static void CopyFalseing(long aTargetAccount, Progress aProgress, long _SourceAccount, DBIndex _SourceIndex, Command _SelectCommand, DBIndex _TargetIndex, List<long> _SourceComponentIDs)
		{

			// The filter selects only the requested source ids; rows are read from the source
			// index, and every insert built below runs against the target index.
			_SelectCommand.WhereBuilder = ComponentGoodsHologramEditor.ComponentID == _SourceComponentIDs.ToArray();

			string img_url = "";
			// The dictionary is shared by all rows and is filled only when the accounts differ, so
			// in a same-account copy BuildInsertParameters receives no overrides.
			Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();

			var items = _SelectCommand.ExecuteDataReader(_SourceIndex).Read();
			List<Command> commands = new List<Command>();
			foreach (var item in items)
			{
				// The new id is allocated in the target account, so a copy never keeps its source
				// component id.
				var _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
				if (_SourceAccount != aTargetAccount)
				{
					// For a cross-account copy, the row's image path is rewritten from the source
					// account to the target account, and the copy is bound to the target account
					// at Account level.
					img_url = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, (string)item[ComponentGoodsHologramEditor.Image_url_picture_1]);
					keyValuePairs[ComponentGoodsHologramEditor.Image_url_picture_1] = img_url;
					keyValuePairs[ComponentGoodsHologramEditor.ComponentBindings] = aTargetAccount;
					keyValuePairs[ComponentGoodsHologramEditor.ComponentLevel] = EComponentBindLevel.Account;
				}

				//组件数据
				commands.Add(BCommandHelper.GetInsertCommand(ComponentGoodsHologramEditor, () =>
				{
					return ComponentEditorQueries.BuildInsertParameters(item, _NewComponentID, null, keyValuePairs);
				}));

				//顺序数据
				commands.Add(BCommandHelper.GetInsertCommand(ComponentList, () =>
				{
					// The order row uses the fixed value 105012 and belongs to the target account.
					return BComponentList.GetParameter(_NewComponentID, 105012, aTargetAccount);
				}));

				//修改LocalTag
				commands.Add(BCommandHelper.GetInsertCommand(Tag, () =>
				{
					// The new tag uses the source row's LocalStatus, so the copy keeps the
					// original's local status.
					return ComponentEditorQueries.BuildTagParametersById(_NewComponentID, ETagType.Add, (string)item[ComponentGoodsHologramEditor.LocalStatus]);
				}));


				// Each row adds three commands, so the check first passes at 10002 commands (3334
				// rows); that batch is executed with 10002 / 3 = 3334 as the row count and then
				// cleared.
				if (commands.Count >= 10000)
				{
					BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, statusText, commands.Count / 3);
					commands.Clear();
				}


			}
			// This runs whatever is left after the last full batch; the list is empty when there
			// were no rows or the row count was a multiple of 3334.
			BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, statusText, commands.Count / 3);
		}



		//搬家复制文案
		//复制组件
		public static void CopyComponentHologram(long aTargetAccount, Progress aProgress, long _SourceAccount, DBIndex _SourceIndex, Command _SelectCommand, DBIndex _TargetIndex, List<long> _SourceComponentIDs)
		{
			// Cancellation is checked only here; once the loop starts, it and the source cleanup
			// run to the end.
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}

			#region 组件数据与L-TAG修改
			_SelectCommand.WhereBuilder = ComponentGoodsHologramEditor.ComponentID == _SourceComponentIDs.ToArray();
			var items = _SelectCommand.ExecuteDataReader(_SourceIndex).Read();
			List<Command> commands = new List<Command>();
			// This holds the Delete tag parameters for the originals in delete_ids. Those tags are
			// written to the source only after every copy has been inserted.
			List<Parameters> delete = new List<Parameters>();
			List<long> delete_ids = new List<long>();
			List<long> updatesome_ids = new List<long>();
			string img_url = "";
			Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
			foreach (var item in items)
			{


				var _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);

				// Rows with EditorTag 1 are later deleted from the source along with their tags.
				// Every other row is marked removed and gets a Delete tag.
				if ((int)item[ComponentGoodsHologramEditor.EditorTag] == 1)
				{
					updatesome_ids.Add((long)item[ComponentGoodsHologramEditor.ComponentID]);
				}
				else
				{
					delete_ids.Add((long)item[ComponentGoodsHologramEditor.ComponentID]);
					delete.Add(ComponentEditorQueries.BuildTagParametersById((long)item[ComponentGoodsHologramEditor.ComponentID], ETagType.Delete, (string)item[ComponentGoodsHologramEditor.LocalStatus]));
				}
				if (_SourceAccount != aTargetAccount)
				{

					img_url = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, (string)item[ComponentGoodsHologramEditor.Image_url_picture_1]);
					keyValuePairs[ComponentGoodsHologramEditor.Image_url_picture_1] = img_url;
					keyValuePairs[ComponentGoodsHologramEditor.ComponentBindings] = aTargetAccount;
					keyValuePairs[ComponentGoodsHologramEditor.ComponentLevel] = EComponentBindLevel.Account;
				}

				//组件数据
				commands.Add(BCommandHelper.GetInsertCommand(ComponentGoodsHologramEditor, () =>
				{
					// The third argument is an empty string here, where CopyFalseing passes null.
					return ComponentEditorQueries.BuildInsertParameters(item, _NewComponentID, "", keyValuePairs);
				}));

				//顺序数据
				commands.Add(BCommandHelper.GetInsertCommand(ComponentList, () =>
				{
					return BComponentList.GetParameter(_NewComponentID, 105012, aTargetAccount);
				}));

				//修改LocalTag
				commands.Add(BCommandHelper.GetInsertCommand(Tag, () =>
				{
					return ComponentEditorQueries.BuildTagParametersById(_NewComponentID, ETagType.Add, (string)item[ComponentGoodsHologramEditor.LocalStatus]);
				}));


				if (commands.Count >= 10000)
				{
					BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, localStatusJson, commands.Count / 3);
					commands.Clear();
				}



			}
			// Source rows are changed only after all target inserts have been executed, so a copy
			// is always written before its original is altered.
			BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, localStatusJson, commands.Count / 3);
			#endregion


			#region 标签
			if (delete_ids.Count > 0)
			{
				ComponentEditorQueries.MarkEditorsRemovedByIds(_SourceIndex, delete_ids);

				//同时操作修改 LocalTag
				BTag.InsertTag(_SourceIndex, delete);
			}
			if (updatesome_ids.Count > 0)
			{
				ComponentEditorQueries.DeleteEditorsByIds(_SourceIndex, updatesome_ids);

				//删除 组件 姜 组件 LocalTag
				BTag.DeleteTag(_SourceIndex, updatesome_ids, ELocalMateriayType.ComponentGoodsHologram, true);
			}
			#endregion

		}


		#endregion


		#region 清空回收站


		#endregion

		#region 匹配本地ComonTitle

		/// <summary>
		/// Duplicates editor rows inside one account, giving each a new id, a tag and an order row,
		/// and then hands the originals that were copied to Delete.
		/// </summary>
		public static void BindComponentGoodsHologram(long acc, List<long> ids, Progress aProgress)
		{
			try
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				int _SuccessCount = 0;
				// Both the reads and the inserts use this account's own index.
				DBIndex index = DBKeyHelper.GetDBIndex(acc);
				Command command = ComponentGoodsHologramEditor.Select(SelectColumns.ToArray());
				// When ids is null or empty, no filter is set and every row in the table is
				// duplicated.
				if (ids != null && ids.Count > 0)
				{
					command.WhereBuilder = ComponentGoodsHologramEditor.ComponentID == ids.ToArray();
				}
				DataReader dataReader = command.ExecuteDataReader(index);
				List<long> _BoundIDs = new List<long>();
				foreach (var item in dataReader.Read())
				{
					// Returning here also skips the Delete call below, so originals that were
					// already duplicated stay next to their copies.
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}

					long _NewComponentID = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);

					// A failed insert is logged and the row is skipped, so no tag or order row is
					// added for it and its original is kept.
					if (ComponentEditorQueries.InsertEditorRecordWithoutLocal(index, item, _NewComponentID, null) <= 0)
					{
						AppLogger.Logger.Error(string.Format(V3_Client_Res_Lan.ComponentCopyError, item[ComponentGoodsHologramEditor.ComponentID]));
						continue;
					}
					Interlocked.Increment(ref _SuccessCount);
					_BoundIDs.Add((long)item[ComponentGoodsHologramEditor.ComponentID]);

					//修改LocalTag
					if (BTag.InsertTag(index, _NewComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentGoodsHologram, (string)item[ComponentGoodsHologramEditor.LocalStatus], V3_Client_Res_Lan.Material_CopyText) <= 0)
					{
						AppLogger.Logger.Error(string.Format(V3_Client_Res_Lan.ComponentCopyError, item[ComponentGoodsHologramEditor.ComponentID]));
					}

					//顺序数据
					if (BComponentList.Insert(index, _NewComponentID, 105012) <= 0)
					{
						AppLogger.Logger.Error(string.Format(V3_Client_Res_Lan.ComponentCopyError, item[ComponentGoodsHologramEditor.ComponentID]));
					}
				}

				// After duplicating, the ids of the originals that were duplicated are passed to
				// Delete. The source rows are
				// purged or sent to the recycle bin according to their EditorTag. Delete is given
				// no progress object, so progress is advanced here instead.
				Delete(acc, _BoundIDs, null);

				if (aProgress != null)
				{
					// The lock on separator makes the read, add and write of the progress value
					// one step for concurrent callers. The step size is ids.Count, the number
					// requested, not the number bound.
					lock (separator)
					{
						int count = MyConvert.ToInt(aProgress.Value, 0);
						count += ids.Count;
						aProgress.SetValue(count);
					}
				}

			}
			catch (Exception e)
			{
				// Any exception is logged and then ignored, so the caller is not told the
				// operation failed.
				AppLogger.Logger.Error(V3_Client_Res_Lan.MsgError_5_8, e);
			}
		}

		#endregion
	}


}
