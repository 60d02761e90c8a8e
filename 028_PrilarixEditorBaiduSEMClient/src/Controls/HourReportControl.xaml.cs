/*
 * Lets the user pick accounts, a date range, a device, a report type and a time grouping, then
 * shows the matching hourly report view or downloads fresh report data. A button click checks the
 * input and starts DownLoadReport on a pool thread. DownLoadReport groups the selected accounts by
 * platform, can reset stored report indexes, and starts the download; progress and completion
 * callbacks update the button and refresh the view. RefreshData reads the selectors through
 * InvokeHelper, swaps in one of four cached child views, and hands that view the range, device and
 * accounts.
 */
using static Prilarix.BllSEM.DataManager;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Auth;
using static QuaveNor.Ellanix.V4.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Editor.BaiduSEM.Model;
using EPlatform = QuaveNor.EPlatform;
// The API sign-in the report download builds (Auth.GetAuth(plat, id, operation)): QuaveNor's.
using Auth = QuaveNor.Auth;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
  /// <summary>
  /// HourReportControl.xaml 的交互逻辑

  /// </summary>
  public partial class HourReportControl : MainControlContent
  {
    //账户日分析

    private HourReport_AccountDay Control_AccountDay;

    //账户汇总分析

    private HourReport_AccountStatic Control_AccountStatic;

    //计划日分析

    private HourReport_PlanDay Control_PlanDay;

    //计划汇总分析

    private HourReport_PlanStatic Control_PlanStatic;

    #region 构造

    public HourReportControl( )
    {
      InitializeComponent( );
      // Set before InitControl so that RefreshData and the click checks find an empty list, not
      // null.
      SelectTreeItems = new List<MLeftTreeFilter>( );
      InitControl( );
    }

    private void InitControl( )
    {
      this.JwButton_LookReport.Click += JwButton_LookReport_Click;
      this.JwGroupBox_Device.Selected += JwGroupBox_Device_Selected;
      this.JwGroupBox_ReportType.Selected += JwGroupBox_ReportType_Selected;
      this.JwGroupBox_TimeType.Selected += JwGroupBox_TimeType_Selected;

      // The default range runs from seven days ago to yesterday, with the date type preset to
      // Yesterday.
      this.JwCalendarFrame_SelectRange.HideNoneType = true;
      this.JwCalendarFrame_SelectRange.SelectedDateType = EReportDateType.Yesterday;
      this.JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays( -7 );
      this.JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays( -1 );
    }

    /// <summary>
    /// Each of the three selectors only redraws stored data; none of them starts a download.
    /// </summary>
    private void JwGroupBox_TimeType_Selected( Prilarix.Common.KeyValueItem obj )
    {
      RefreshData( );
    }

    private void JwGroupBox_ReportType_Selected( Prilarix.Common.KeyValueItem obj )
    {
      RefreshData( );
    }

    private void JwGroupBox_Device_Selected( Prilarix.Common.KeyValueItem obj )
    {
      RefreshData( );
    }

    private void JwButton_LookReport_Click( object sender , RoutedEventArgs e )
    {
      try
      {
        // Each guard shows a message and returns, so no download starts and the buttons stay
        // enabled.
        if ( !Check( ) ) return;

        if ( this.JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None )
        {
          JwMessageBox.Show( "请先选择报表时间" );
          return;
        }

        if ( SelectTreeItems == null || SelectTreeItems.Count == 0 )
        {
          JwMessageBox.Show( "请先选择账户" );
          return;
        }

        DateTime _SDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
        DateTime _EDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;

        // The download always uses device 0 and no month-on-month ratio, whatever the device
        // selector shows.
        DownLoadReportItem _ReportItem = new DownLoadReportItem( );
        _ReportItem.device = 0;
        _ReportItem.startDate = _SDate;
        _ReportItem.endDate = _EDate;
        _ReportItem.isMomRatio = false;

        // DownLoadReport runs off the UI thread, so it reads and writes controls only through
        // InvokeHelper and OptionButton.
        ThreadHelper.Pool( ( ) =>
        {
          DownLoadReport( _ReportItem );
        } );
      }
      catch ( Exception ex )
      {
        AppLog.Log.Error( "查询报表失败：" , ex );
      }
    }

    public override void RefreshData( )
    {
      // These defaults are replaced inside the Invoke block; the values taken there are the ones
      // passed to the child view.
      int _Device = 0;
      DateTime _SDate = DateTime.Now.AddDays( -7 );
      DateTime _EDate = DateTime.Now.AddDays( -1 );
      IRefreshControl refresh = null;

      InvokeHelper.Invoke( ( ) =>
    {
      _Device = this.JwGroupBox_Device.GetSelectedKey<int>( );
      _SDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
      _EDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;

      int reportType = this.JwGroupBox_ReportType.GetSelectedKey<int>( );
      int timeType = this.JwGroupBox_TimeType.GetSelectedKey<int>( );

      //账户汇总分析
      if ( reportType == 0 )
      {
        if ( timeType == 0 )
        {
          // Each child view is built on first use and kept, so switching back reuses the same
          // instance.
          if ( Control_AccountStatic == null ) Control_AccountStatic = new HourReport_AccountStatic( );
          ContentControl_Report.Content = Control_AccountStatic;
        }
        else
        {
          if ( Control_AccountDay == null ) Control_AccountDay = new HourReport_AccountDay( );
          ContentControl_Report.Content = Control_AccountDay;
        }
      }
      //计划汇总分析
      else if ( reportType == 1 )
      {
        if ( timeType == 0 )
        {
          if ( Control_PlanStatic == null ) Control_PlanStatic = new HourReport_PlanStatic( );
          ContentControl_Report.Content = Control_PlanStatic;
        }
        else
        {
          if ( Control_PlanDay == null ) Control_PlanDay = new HourReport_PlanDay( );
          ContentControl_Report.Content = Control_PlanDay;
        }
      }

      refresh = ContentControl_Report.Content as IRefreshControl;

    } );

      // Called after the Invoke block, using the captured values; nothing is refreshed if the
      // content is not an IRefreshControl.
      refresh?.RefreshData( _SDate , _EDate , _Device , SelectTreeItems );
    }

    #endregion

    #region 查询报表

    private void DownLoadReport( object reportItem )
    {
      try
      {
        DownLoadReportItem item = reportItem as DownLoadReportItem;

        // Disables the inputs first; every exit path below calls OptionButton(true) again,
        // directly or through the completion callback.
        OptionButton( false );

        Dictionary<int , List<long>> accounts = new Dictionary<int , List<long>>( );

        // Groups account ids by platform. For example, filters (plat 1, acc 10), (plat 1, acc 11)
        // and (plat 2, acc 20) give {1: [10, 11], 2: [20]}.
        foreach ( var filter in SelectTreeItems )
        {
          int plat = filter.plat;
          if ( !accounts.ContainsKey( plat ) ) accounts[ plat ] = new List<long>( );

          accounts[ plat ].Add( filter.accId );
        }


        MStatisBuild statisBuild = new MStatisBuild( )
        {
          Accounts = accounts ,
          isMomRatio = item.isMomRatio ,
          startTime = item.startDate ,
          endTime = item.endDate ,
          rType = new List<EReportType>( ) { EReportType.HourReport , EReportType.HourReportPlan } ,
          isFlashBack = true ,
          isSM = true
        };

        bool isClear = false;

        // The checkbox is read through InvokeHelper because this method runs on a pool thread.
        InvokeHelper.Invoke( ( ) =>
         {
           isClear = JwCheckBox_Clear.IsChecked == true;
         } );



        // When checked, each selected account's report index is reset for the same range and
        // related report types, using write-database auth. This happens before
        // StatisReportWithDownload is called.
        if ( isClear )
        {
          foreach ( var plat in statisBuild.Accounts )
          {
            foreach ( var accId in plat.Value )
            {
              Methods.ResetReportIndexEvent( Auth.GetAuth( (EPlatform)plat.Key , accId , DataOperation.WriteDatabase ) ,
                statisBuild.startTime , statisBuild.endTime ,
                ReportManager.GetAllRelationRType( (EPlatform)plat.Key , statisBuild.rType ).ToArray( ) );
            }
          }
        }

        var downProgresss = ReportManager.StatisReportWithDownload( statisBuild );

        // With no progress objects, no completion callback will come, so the view is refreshed and
        // the buttons are re-enabled here.
        if ( downProgresss == null || downProgresss.Length == 0 )
        {
          RefreshData( );

          OptionButton( true );
          return;
        }


        foreach ( var progress in downProgresss )
        {
          // Each progress is also added to the shared AppConfig.DownReportPool.
          AppConfig.DownReportPool.Add( progress );
        }

        // One group wraps all the downloads; its callbacks drive the button text and the final
        // refresh.
        ProgressGroup allProgress = new ProgressGroup( "查询报表" , downProgresss );

        allProgress.ProgressCallback += AllProgress_ProgressCallback;
        allProgress.CompleteCallback += AllProgress_CompleteCallback;


        // Opens the history task page without waiting for it.
        Prilarix.Control.InvokeHelper.BeginInvoke( this , HistoryTask.OpenHistoryTasks , "打开操作页面" );
      }
      catch ( Exception ex )
      {
        AppLog.Log.Error( "下载报表失败" , ex );
        OptionButton( true );
      }
    }

    private void AllProgress_CompleteCallback( ProgressNotice obj )
    {
      try
      {
        // Re-enables the inputs before redrawing, so a failed refresh still leaves the buttons
        // usable.
        OptionButton( true );

        RefreshData( );
      }
      catch ( Exception ex )
      {
        AppLog.Log.Error( "进度完成显示报表失败" , ex );
      }
    }

    private void AllProgress_ProgressCallback( ProgressNotice obj )
    {
      try
      {
        SetProgressValue( obj.ProgressValue );
      }
      catch ( Exception ex )
      {
        AppLog.Log.Error( "进度完成显示报表失败" , ex );
      }
    }

    /// <summary>
    /// Shows the value with two decimals; for example, 42.5 becomes "正在处理 42.50%".
    /// </summary>
    private void SetProgressValue( double value )
    {
      try
      {
        InvokeHelper.Invoke( ( ) =>
        {
          // 在主线程中执行的代码
          JwButton_LookReport.Content = "正在处理 " + value.ToString( "0.00" ) + "%";
        } );
      }
      catch ( Exception ex )
      {
        AppLog.Log.Error( "设置进度失败" , ex );
      }
    }

    /// <summary>
    /// Only the calendar, device selector and button are switched; the report-type and time-type
    /// selectors stay enabled and still call RefreshData.
    /// </summary>
    private void OptionButton( bool isEnabled )
    {
      try
      {
        Prilarix.Control.InvokeHelper.Invoke( JwCalendarFrame_SelectRange , ( ) =>
        {
          this.JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
          this.JwGroupBox_Device.IsEnabled = isEnabled;
          this.JwButton_LookReport.Content = isEnabled ? "查询" : "正在处理";
          this.JwButton_LookReport.IsLoading = !isEnabled;
          this.JwButton_LookReport.IsEnabled = isEnabled;
        } );
      }
      catch ( Exception ex )
      {
        AppLog.Log.Error( "设置按钮状态失败" , ex );
      }
    }

    #endregion

    /// <summary>
    /// Forwards the theme change only to child views that have already been created.
    /// </summary>
    internal void RefreshThemeHandler()
    {
      if ( Control_AccountDay != null ) Control_AccountDay.RefreshThemeHandler();
      if ( Control_AccountStatic != null ) Control_AccountStatic.RefreshThemeHandler();
      if ( Control_PlanDay != null ) Control_PlanDay.RefreshThemeHandler();
      if ( Control_PlanStatic != null ) Control_PlanStatic.RefreshThemeHandler();
    }
  }
}
