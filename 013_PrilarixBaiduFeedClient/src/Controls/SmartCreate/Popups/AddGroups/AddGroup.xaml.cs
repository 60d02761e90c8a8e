/*
 * Hosts a popup that lists the accounts in accids as radio buttons and forwards the chosen account
 * to the Control_RightGuide panel. It can also open a right-docked drawer whose inner grid holds
 * another popup control. When the control loads, AsyncLoadAccData builds the rows and checks the
 * first account. Checking a button refreshes the guide panel for that account, and the first
 * account is then passed to DownloadClick. The drawer's inner grid follows the parent grid's
 * height through a SizeChanged handler.
 */
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Common;
using Prilarix.Control;
using static QuaveNor.Ellanix.Account;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Control = System.Windows.Controls.Control;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.AddGroups;

/// <summary>
/// AddGroup.xaml 的交互逻辑
/// </summary>
public partial class AddGroup : SmartCreateControlPopup, IResultFilter<SmartCreateGroupModel>
{
    /// <summary>
    /// Replaced by SetValue; nothing else here reads it.
    /// </summary>
    SmartCreateGroupModel _SmartCreateGroupModel = new SmartCreateGroupModel();

    public event Action<long> loadClick;


    public ModelLevel modelLevel { get; set; }

    /// <summary>
    /// Evaluated on every access by calling GetValue.
    /// </summary>
    public Result<SmartCreateGroupModel> Result => GetValue();

    public SmartCreateControlPopup mDrawerWindow;
    string Name = "   下载策略数据";
    /// <summary>
    /// Account ids to list, in display order; the first id is preselected. Fill this before the
    /// Loaded event, because AsyncLoadAccData returns early when it is empty.
    /// </summary>
    public List<long> accids = new  List<long>();

    public AddGroup()
    {
        InitializeComponent();
        Init();
    }
    private void Init()
    {
        Loaded += delegate
        {
            AsyncLoadAccData();
        };
        Control_RightGuide.SetAccids(accids);
    }



    /// <summary>
    /// Requires Parent to be a Grid, since its Height is read without a null check. The drawer
    /// opens with an empty grid; anyjwdw later puts control into it.
    /// </summary>
    public void MaterialMatch_AddChangedNewEvent(ModelLevel obj, SmartCreateControlPopup control)
    {

        var oldGrid = Parent as Grid;

        mDrawerWindow = control;
        ContentControl_JwDrawer.Content = null;

        JwDrawer jwdrawer = new JwDrawer()
        {
            Dock = System.Windows.Controls.Dock.Right,
            MaskCanClose = true,
            ShowMask = true,
            ShowMode = JwDrawerShowMode.DialogShow
        };
        jwdrawer.Opened += anyjwdw;

        jwdrawer.Closed += Jwdrawer_Closed;

        jwdrawer.Content = new Grid
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Height = oldGrid.Height,
            MinHeight = 650,
            MinWidth = 700,
            Background = System.Windows.Media.Brushes.White,
        };
        ContentControl_JwDrawer.Content = jwdrawer;
        jwdrawer.IsOpen = true;

        //子控件高度改变，自定义高度改变
        oldGrid.SizeChanged -= OldgridSizeChanged;
        oldGrid.SizeChanged += OldgridSizeChanged;
    }

    /// <summary>
    /// Keeps the drawer's inner grid at the parent grid's Height. It does nothing once the drawer
    /// is closed, because Jwdrawer_Closed clears the host content.
    /// </summary>
    private void OldgridSizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (ContentControl_JwDrawer.Content == null)
        {
            return;
        }
        if (!(sender is Grid))
        {
            return;
        }
        Grid _OldGrid = sender as Grid;
        ((ContentControl_JwDrawer.Content as JwDrawer).Content as Grid).Height = _OldGrid.Height;
    }

    private void Jwdrawer_Closed(object sender, RoutedEventArgs e)
    {
        (sender as JwDrawer).Content = null;
        ContentControl_JwDrawer.Content = null;
    }

    private void anyjwdw(object sender, RoutedEventArgs e)
    {
        JwDrawer _JwDrawer = sender as JwDrawer;
        if (_JwDrawer.Content == null)
        {
            return;
        }
        // The add is queued at ApplicationIdle priority, so the control enters the grid only after
        // the drawer has finished opening. mJwDrawer is set first so the control can close its own
        // drawer.
        ThreadHelper.Pool(delegate
        {
            Action analyse = delegate
            {
                Grid grid = _JwDrawer.Content as Grid;
                mDrawerWindow.mJwDrawer = _JwDrawer;
                grid.Children.Add(mDrawerWindow);
            };
            InvokeHelper.BeginInvoke(analyse, this, true, DispatcherPriority.ApplicationIdle);
        }, "");
    }

    public void DownloadClick(long accId)
    {
        Control_RightGuide.SetLoad(accId, modelLevel);
    }
    public void FirstRefresh(long accid)
    {
        Control_RightGuide.RefreshData(accid, modelLevel, true);
    }

    /// <summary>
    /// Returns without building rows when there are no accounts or no ids.
    /// </summary>
    public void AsyncLoadAccData()
    {
        try
        {
            if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
            {
                return;
            }
            if (accids.Count < 1)
            {
                return;
            }
            ThreadHelper.Pool(delegate
            {
                Action analyse = delegate
                {
                    int indexrow = 0;
                    foreach (var item in accids)
                    {
                        // An id with no matching account gets no row, and indexrow does not
                        // advance, so the rows stay contiguous. For accids [5, 9], with only 9
                        // known, a single row 0 is built for 9.
                        var dataSource = AppConfig.AccountList.Where(x => x.Aid == item).ToList();
                        if (dataSource.Count >= 1)
                        {
                            #region SourceRows
                            Grid_ColumnTypes.RowDefinitions.Add(
                                new RowDefinition
                                {
                                    Height = GridLength.Auto,
                                });
                            RadioButton radionButton = new RadioButton();
                            // The handler is attached before IsChecked is set, so checking the
                            // first account raises CheckBox_Checked immediately. The buttons share
                            // one parent grid, so WPF treats them as one group.
                            radionButton.Checked += CheckBox_Checked;
                            radionButton.Style = Resources["checkBoxChoose"] as Style;
                            radionButton.Content = dataSource[0].AName + "@*" + dataSource[0].Aid + "#0";
                            radionButton.Tag = dataSource[0].Aid;
                            // Only the button for accids[0] is checked; if that id has no account,
                            // none is.
                            if (dataSource[0].Aid == accids[0])
                            {
                                radionButton.IsChecked = true;
                            }

                            Grid_ColumnTypes.Children.Add(radionButton);
                            Grid.SetRow(radionButton, indexrow);
                            Interlocked.Increment(ref indexrow);
                            #endregion
                        }
                    }
                    if (accids.Count > 0)
                    {
                        // Runs even when accids[0] produced no row.
                        DownloadClick(accids[0]);
                    }
                };
                InvokeHelper.Invoke(this, analyse);
            }, "");
        }
        catch (Exception ex)
        {
            ILog logger = LogManager.GetLogger("begin");
            logger.Error("AddGroupAppeal.xaml.cs/AsyncLoadAccData异步加载账户错误, 具体info:", ex);
        }
    }

    private void CheckBox_Checked(object sender, RoutedEventArgs e)
    {
        var radiobutton = sender as RadioButton;
        Control_RightGuide.SetAccids(accids);
        // A Tag that does not convert gives 0.
        FirstRefresh(MyConvert.ToLong(radiobutton.Tag, 0));
    }

    public Result<SmartCreateGroupModel> GetValue()
    {
        return null;
    }

    public void SetValue(SmartCreateGroupModel data)
    {
        _SmartCreateGroupModel = data;
    }
    public void SetModelLevel(ModelLevel model)
    {
        modelLevel = model;
        // Account id 0 is passed because no account is chosen at this point.
        Control_RightGuide.SetLoad(0, modelLevel);
    }

    public override IResult ResultFilter()
    {
        return null;
    }

    public void Control_RightGuide_StrategyAddEvent()
    {
        
    }


    public void Control_RightGuide_StrategyCloseEvent()
    {
        // mJwDrawer is the drawer this popup was placed in, assigned the way anyjwdw assigns it
        // for mDrawerWindow.
        mJwDrawer.Close();
    }
}
