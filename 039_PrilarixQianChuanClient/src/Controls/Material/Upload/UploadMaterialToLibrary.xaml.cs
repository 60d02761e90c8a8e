/*
 * Uploads a batch of selected materials to the material library in parallel through a
 * caller-supplied delegate and shows each item's result in a grid. ToUpload fills the grid and
 * waits for one task per item. Each task calls ToUpload11, which writes the outcome to the
 * matching grid row on the UI thread. A row button retries a single item.
 * MUploadMaterialToLibraryItem is the grid row: it is keyed by a GUID made when the row is built,
 * and it raises change notifications so the grid can follow its status.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.QianChuan.Client.Controls.Material.Upload
{
    // Inner using: the client's own Result<T> (ambiguous with Prilarix.ExControl's at file level).
    using Prilarix.QianChuan.Client.Controls.Models;
    public partial class UploadMaterialToLibrary : UserControl
    {
        public UploadMaterialToLibrary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 重新上传
        /// </summary>
        private void JwButton_Click(object a, RoutedEventArgs b)
        {
            try
            {
                JwButton btn = a as JwButton;
                if (btn == null) return;
                // Each row's retry button carries its item in Tag; a button without one is
                // ignored.
                MUploadMaterialToLibraryItem _MaterialItem = btn.Tag as MUploadMaterialToLibraryItem;
                if (_MaterialItem == null) return;
                btn.IsEnabled = false;
                _MaterialItem.Status = 0;
                // The button is disabled before the upload starts and re-enabled on the UI thread
                // after ToUpload11 returns, so one row cannot run two uploads at once.
                Task.Run(() =>
                {
                    ToUpload11(_MaterialItem);
                    InvokeHelper.Invoke(() =>
                    {
                        btn.IsEnabled = true;
                    }, this);
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                App._Log.Error("重新上传 JwButton_Click 错误", ex);
            }
        }

        /// <summary>
        /// Performs one upload; if it is left null, every item fails with the fixed
        /// unsupported-source message.
        /// </summary>
        public Func<MUploadMaterialToLibraryItem, Result<object>> ToUploadMaterial { get; set; }

        /// <summary>
        /// 只上传单个
        /// </summary>

        private void ToUpload11(MUploadMaterialToLibraryItem a)
        {
            try
            {
                Result<object> _Result = new Result<object>() { State = ResultState.Fail };
                if (ToUploadMaterial != null) // 上传素材库
                {
                    _Result = ToUploadMaterial(a);
                }
                else
                {
                    _Result.Fail("不支持的素材来源");
                }
                // Finds the current grid row by the item's GUID key; when GetData returns null,
                // the outcome is discarded.
                MUploadMaterialToLibraryItem _DataItem = ExGridMem_Material.GetData<MUploadMaterialToLibraryItem>(a.GetKey());
                if (_DataItem == null) return;
                InvokeHelper.Invoke(() =>
                {
                    if (_Result.State == ResultState.Success)
                    {
                        _DataItem.Status = 1;
                    }
                    else
                    {
                        _DataItem.Status = 2;
                        // The first failure message is shown as the row's error.
                        _DataItem.Error = _Result.Fails[0].Message;
                    }
                }, this);
            }
            catch (Exception ex)
            {
                App._Log.Error("ToUpload11 错误", ex);
                // On an exception, the item passed in is marked failed with the exception text,
                // bypassing the key lookup.
                InvokeHelper.Invoke(() =>
                {
                    a.Status = 2;
                    a.Error = ex.Message;
                }, this);
            }
        }
        /// <summary>
        /// 上传
        /// </summary>
        public void ToUpload(List<MUploadMaterialToLibraryItem> aUploadList)
        {
            try
            {
                // Rows from any earlier batch are removed before the new list is bound.
                ExGridMem_Material.ClearDataSource();
                if (aUploadList != null && aUploadList.Count > 0)
                {
                    ExGridMem_Material.SetDataSource(aUploadList);
                    List<Task> _TaskList = new List<Task>();
                    foreach (MUploadMaterialToLibraryItem item in aUploadList)
                    {
                        _TaskList.Add(Task.Run(() =>
                        {
                            ToUpload11(item);
                        }));
                    }
                    // Blocks the caller until all uploads have finished; ToUpload11 catches its
                    // own exceptions, so the tasks do not fault from upload errors.
                    Task.WaitAll(_TaskList.ToArray());
                }
            }
            catch (Exception ex)
            {
                App._Log.Error("上传 ToUpload 错误", ex);
            }
        }
    }

    /// <summary>
    /// Grid row for one upload: it keeps the selected material, its display name, the error text
    /// and the status.
    /// </summary>
    public class MUploadMaterialToLibraryItem : ExGridMemItem
    {
        public string Guid { get; set; }
        public override object GetColumnValue(string aColumnName)
        {
            // Maps grid column names to property values; any column not listed here yields null.
            if (aColumnName == nameof(MaterialName)) return MaterialName;
            else if (aColumnName == nameof(Error)) return Error;
            else if (aColumnName == nameof(Status)) return Status;
            return null;
        }

        public override string GetKey()
        {
            // The key is the GUID made in the constructor, so two rows built from the same
            // material still have different keys.
            return Guid;
        }
        public MUploadMaterialToLibraryItem(MSelectMaterialItem aMaterialItem)
        {
            Guid = MyGuid.NewGuid();
            MaterialItem = aMaterialItem;
            // Assigns the backing field directly, so no change notification fires during
            // construction.
            _MaterialName = aMaterialItem.MaterialName;
            Error = string.Empty;
            Status = 0;
        }
        public MSelectMaterialItem MaterialItem { get; set; }
        public string MaterialName
        {
            get => _MaterialName;
            set
            {
                _MaterialName = value;
                NotifyPropertyChanged(nameof(MaterialName));
            }
        }
        private string _MaterialName;
        public string Error
        {
            get => _Error;
            set
            {
                _Error = value;
                NotifyPropertyChanged(nameof(Error));
            }
        }
        private string _Error;
        /// <summary>
        /// 上传状态（0：未上传；1：成功；2：失败）
        /// </summary>
        public int Status
        {
            get => _Status;
            set
            {
                // Raising the notification lets a bound grid cell show the new status once it is
                // set on the UI thread.
                _Status = value;
                NotifyPropertyChanged(nameof(Status));
            }
        }
        private int _Status;
    }
}
