/*
 * A WPF control that lists material items in a grid and uploads each one through an externally
 * supplied callback on background tasks. Results are written back to the grid's own copy of each
 * item: Status 0 before a retry, 1 on success and 2 on failure, with Error filled in on failure.
 * ToUpload loads a whole list and uploads every item in parallel. Button_Click retries the single
 * item stored in a row button's Tag. ToUploadMaterial should be assigned before uploads start;
 * otherwise items are marked failed with a not-supported message.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 赋值素材界面
    /// </summary>
    public partial class UploadMaterialToAcc : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger( typeof( UploadMaterialToAcc ) );

        public UploadMaterialToAcc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores clicks whose sender is not a JwButton or whose Tag holds no item. The button
        /// stays disabled until that item's background upload returns.
        /// </summary>
        private void Button_Click( object a, RoutedEventArgs b )
        {
            try
            {

                JwButton btn = a as JwButton;
                if (btn == null)
                    return;
                MUploadMaterialToAccItem _MaterialItem = btn.Tag as MUploadMaterialToAccItem;
                if (_MaterialItem == null)
                    return;
                btn.IsEnabled = false;
                _MaterialItem.Status = 0;

                // The task is not awaited, so the handler returns at once. _ToUploadMaterial
                // catches its own exceptions.
                Task.Run( () =>
                {
                    _ToUploadMaterial( _MaterialItem );

                    InvokeHelper.Invoke( () =>
                        {
                            btn.IsEnabled = true;
                        }, this, true, DispatcherPriority.Normal );
                } ).ConfigureAwait( false );


            }
            catch (Exception ex)
            {
                Logger.Error( "Failed to execute upload material callback. ", ex );
            }
        }

        /// <summary>
        /// Runs the callback on the calling thread, then finds the grid's item by key. Status and
        /// Error are set on the UI thread. If the key is no longer in the grid, the result is
        /// discarded.
        /// </summary>
        private void _ToUploadMaterial( MUploadMaterialToAccItem a )
        {
            try
            {
                Result<object> _Result = new Result<object>() { State = ResultState.Fail };
                if (ToUploadMaterial != null)
                {
                    _Result = ToUploadMaterial( a );
                }
                else
                {
                    _Result.Fail( "不支持此操作." );
                }
                MUploadMaterialToAccItem _DataItem = ExGridMem_Material.GetData<MUploadMaterialToAccItem>( a.GetKey() );
                if (_DataItem == null)
                    return;

                InvokeHelper.Invoke( () =>
                {
                    if (_Result.State == ResultState.Succeed)
                    {
                        _DataItem.Status = 1;
                    }
                    else
                    {
                        _DataItem.Status = 2;
                        // Takes the first failure's message as the row's error text.
                        _DataItem.Error = _Result.Fails[0].Message;
                    }
                }, this, true, DispatcherPriority.Normal );

            }
            catch (Exception ex)
            {
                Logger.Error( "Failed to execute to upload material. ", ex );
            }
        }

        /// <summary>
        /// 回调
        /// </summary>
        public Func<MUploadMaterialToAccItem, Result<object>> ToUploadMaterial
        {
            get;
            set;
        }

        public void ToUpload( List<MUploadMaterialToAccItem> aUploadList )
        {
            try
            {
                // Clearing first means a null or empty list leaves the grid empty.
                ExGridMem_Material.ClearDataSource();
                if (aUploadList != null && aUploadList.Count > 0)
                {
                    ExGridMem_Material.SetDataSource( aUploadList, JwDataGridConditionType.Reset );

                    List<Task> tl = new List<Task>();

                    foreach (var item in aUploadList)
                    {
                        // Each item gets its own task. The per-iteration foreach variable keeps
                        // each lambda bound to its own item.
                        tl.Add( Task.Run( () =>
                         {
                             _ToUploadMaterial( item );
                         } ) );
                    }

                    // Blocks the caller until every upload has finished.
                    Task.WaitAll( tl.ToArray() );
                }


            }
            catch (Exception ex)
            {
                Logger.Error( "赋值素材构造函数错误. ", ex );
            }
        }
    }
}
