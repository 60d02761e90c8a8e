/*
 * A popup that lets the user choose an unlimited schedule ("all") or a custom start and end date,
 * and returns the choice as a DateModel of yyyy-MM-dd strings. Picking "custom" in the key
 * selector shows the date pickers, and any other key hides them. GetValue checks the pickers and
 * reports the outcome through one shared Result. SetValue does the reverse and falls back to "all"
 * when a stored date does not parse.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleDateSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDateSet : UserControlPopup , IResultFilter<DateModel>
    {
        /// <summary>
        /// Setting ItemsText passes the value to the schedule-type group box through
        /// ChangedItemsText, so the host supplies the list of choices.
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register( nameof( ItemsText ) , typeof( string ) , typeof( ModuleDateSet ) , new PropertyMetadata( string.Empty , new PropertyChangedCallback( ChangedItemsText ) ) );

        /// <summary>
        /// This object is created once and reused, so every GetValue call overwrites the same
        /// object's state and data.
        /// </summary>
        private readonly Result<DateModel> data;

        public ModuleDateSet( )
        {
            this.data = new Result<DateModel>( );
            InitializeComponent( );

            // This must run after InitializeComponent because it uses the named XAML elements,
            // which are not assigned before that call.
            Loaded( );
        }

        private static void ChangedItemsText( DependencyObject sender , DependencyPropertyChangedEventArgs e )
        {
            if( ! ( sender is ModuleDateSet module ) ) return;

            module.ControlChangedItemsText( );
        }

        public string ItemsText
        {
            get { return (string)GetValue( ItemsTextProperty ); }
            set { SetValue( ItemsTextProperty , value ); }
        }

        private void ControlChangedItemsText( )
        {
            JwGroupBox_ScheduleType.ItemsText = ItemsText;
        }

        void Loaded( )
        {
            this.StackPanel_DatePicker.Visibility = Visibility.Collapsed;
            this.JwGroupBox_ScheduleType.Selected += JwGroupBox_ScheduleType_Selected;
            this.DatePicker_BeginDate.SelectedDate = DateTime.Now;
            this.DatePicker_BeginDate.StartDate = DateTime.Now;
            this.DatePicker_EndDate.SelectedDate = DateTime.Now;
            this.DatePicker_EndDate.StartDate = DateTime.Now;
        }

        private void JwGroupBox_ScheduleType_Selected( KeyValueItem obj )
        {
            if( obj.EqualsKey( "custom" ) )
            {
                this.StackPanel_DatePicker.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanel_DatePicker.Visibility = Visibility.Collapsed;
            }
        }

        public void SetShow( int curNum )
        {
            SetDesc( $"5月1日前，剩余操作{curNum}次。请不要在5月1日后修改日期" );
        }

        public Result<DateModel> Result => data;

        public override IResult ResultFilter( )
        {
            return GetValue( );
        }

        public Result<DateModel> GetValue( )
        {
            var data = new DateModel( );

            /// 不限判断
            if( "all".Equals( this.JwGroupBox_ScheduleType.GetSelectedKey( )?.ToString( ) ) )
            {
                // With "all" selected, the pickers are ignored and the range runs from today's
                // date to a fixed far end date.
                data.StartDate = DateTime.Now.ToString( "yyyy-MM-dd" );
                data.EndDate = "2049-10-19";
                return this.Result.Success( data );
            }

            // The first check compares dates only. The second compares dates only
            // and also rejects a start before today.
            var start = this.DatePicker_BeginDate.SelectedDate;
            var end = this.DatePicker_EndDate.SelectedDate;
            ///日期范围判断
            if( start.Date > end.Date )
            {
                // For example, a start on the 10th and an end on the 5th of the same month fails
                // here, before the check against today below.
                return this.Result.Fail( "结束时间大于开始时间" );
            }

            /// 日期位置判断
            if( start.Date < DateTime.Now.Date || start.Date > end.Date )
            {
                return this.Result.Fail( "范围超限" );
            }

            // Only the date part is kept, so any time of day left in the pickers does not reach
            // the strings.
            data.StartDate = start.Date.ToString( "yyyy-MM-dd" );
            data.EndDate = end.Date.ToString( "yyyy-MM-dd" );
            return this.Result.Success( data );
        }

        public void SetValue( DateModel data )
        {
            if( data == null ) return;

            var start = MyConvert.ToDateTime( data.StartDate );
            var end = MyConvert.ToDateTime( data.EndDate );
            //日期出错
            if( start == default( DateTime ) || end == default( DateTime ) )
            {
                // If either date does not convert, the control falls back to the unlimited choice
                // and hides the pickers, leaving their earlier dates in place.
                this.JwGroupBox_ScheduleType.SetSelectedByKey( "all" );
                this.StackPanel_DatePicker.Visibility = Visibility.Collapsed;
                return;
            }

            // When both dates are valid, the selector switches to custom, and their order and the
            // check against today wait until GetValue.
            this.JwGroupBox_ScheduleType.SetSelectedByKey( "custom" );
            this.DatePicker_BeginDate.SelectedDate = start.Date;
            this.DatePicker_EndDate.SelectedDate = end.Date;
        }
    }

    public class DateModel
    {
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }
}
