/*
 * A WPF control lists materials in a grid and uploads each one through a caller-supplied delegate
 * on background tasks, then records the outcome on its row. ToUpload loads the list and starts one
 * task per item, waiting for all of them. The button handler re-runs a single row without waiting.
 * UploadMaterial calls ToUploadMaterial, finds the row by key and sets Status (0 before an
 * attempt, 1 on success, 2 on failure) and Error on the UI thread through InvokeHelper.
 */
namespace Prilarix.Baidu.Feed.Client.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using Prilarix.Common;
	using Prilarix.Control;
	using Prilarix.ExControl;

	public class MUploadMaterialToLibraryItem : ExGridMemItem
	{
		/// <summary>
		/// GetKey returns this value, so rows stay distinct even when two share a material name.
		/// </summary>
		public string Guid { get; set; } = MyGuid.NewGuid();
		//列属性：素材名称
		public string MaterialName { get { return _MaterialName; } set { _MaterialName = value; NotifyPropertyChanged("MaterialName"); } }
		private string _MaterialName;
		//列属性：错误描述
		public string Error { get { return __Error__; } set { __Error__ = value; NotifyPropertyChanged("Error"); } }
		private string __Error__;
		//列属性：状态
		public int Status { get { return _Status; } set { _Status = value; NotifyPropertyChanged("Status"); } }
		private int _Status;
		public MSelectMaterialItem MaterialItem { get; set; }
		public override string GetKey() { return Guid; }
		/// <summary>
		/// Any column name not listed returns null.
		/// </summary>
		public override object GetColumnValue(string aColumnName)
		{
			switch (aColumnName)
			{
				case nameof(this.MaterialName): return this.MaterialName;
				case nameof(this.Error): return this.Error;
				case "Status": return this.Status;
			}
			return null;
		}

		public MUploadMaterialToLibraryItem(MSelectMaterialItem aMaterialItem)
		{
			MaterialItem = aMaterialItem;
			MaterialName = aMaterialItem.MaterialName;
			Error = string.Empty;
			Status = 0;
		}
	}
	/// <summary>
	/// UploadMaterialToLibrary.xaml 的交互逻辑
	/// </summary>
	public partial class UploadMaterialToLibrary : UserControl
	{
		/// <summary>
		/// Invoked on a worker thread; if it is unset, every upload fails with a message instead of
		/// running.
		/// </summary>
		public Func<MUploadMaterialToLibraryItem,Result<object>> ToUploadMaterial { get; set; }
		public UploadMaterialToLibrary()
		{
			InitializeComponent();
		}

		private void Upload_Material_Click(object a, RoutedEventArgs b)
		{
			try
			{
				JwButton btn = a as JwButton;
				if (btn == null)
					return;
				// The button's Tag carries the row it belongs to.
				MUploadMaterialToLibraryItem _MaterialItem = btn.Tag as MUploadMaterialToLibraryItem;
				if (_MaterialItem == null)
					return;
				// Disabled for the whole attempt, then re-enabled on the UI thread once the upload
				// task ends.
				btn.IsEnabled = false;
				_MaterialItem.Status = 0;
				Task.Run(() =>
				{
					UploadMaterial(_MaterialItem);
					InvokeHelper.Invoke(() => {
						btn.IsEnabled = true;
					}, this);
				}).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				jw.log.Error("重新上传素材失败",ex);
			}
		}


		private void UploadMaterial(MUploadMaterialToLibraryItem a)
		{
			try
			{
				// Starting as failed means a missing delegate still produces a failure result.
				Result<object> _Result = new Result<object>() { State = ResultState.Fail };
				if (this.ToUploadMaterial != null)
					_Result = this.ToUploadMaterial(a);
				else
					_Result.Fail("ToUploadMaterial为空");
				// If the row is no longer in the grid, for example after ToUpload cleared it, the
				// result is discarded.
				MUploadMaterialToLibraryItem _DataItem = this.ExGridMem_Material.GetData<MUploadMaterialToLibraryItem>(a.GetKey());
				if (_DataItem == null)
					return;
				InvokeHelper.Invoke(() =>{
					if (_Result.State == ResultState.Succeed)
					{
						_DataItem.Status = 1;
					}
					else
					{
						_DataItem.Status = 2;
						// Only the first failure message is shown.
						_DataItem.Error = _Result.Fails[0].Message;
					}
				}, this);
			}
			catch (Exception ex)
			{
				jw.log.Error("上传素材失败",ex);
			}
		}

		public void ToUpload(List<MUploadMaterialToLibraryItem> aUploadList)
		{
			try
			{
				// Clearing first means a null or empty list leaves an empty grid.
				this.ExGridMem_Material.ClearDataSource();
				if (aUploadList != null && aUploadList.Count > 0)
				{
					this.ExGridMem_Material.SetDataSource(aUploadList, JwDataGridConditionType.Full);
					var tasks = new List<Task>();
					foreach (var item in aUploadList)
					{
						tasks.Add(Task.Run(() => {
							UploadMaterial(item);
						}));
					}
					// Blocks the caller until every upload task has finished.
					Task.WaitAll(tasks.ToArray());
				}

			}
			catch (Exception ex)
			{
				jw.log.Error("上传素材失败",ex);
			}
		}
	}
}
