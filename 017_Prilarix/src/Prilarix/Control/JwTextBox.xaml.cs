/*
 * Routes mouse events from elements in a resource dictionary template to the JwTextBoxAutoMatch
 * control that owns the clicked item, and defines that item type. Each handler reads the
 * JwTextBoxAutoMatchItem stored in the sender's Tag, then follows its Owner to the control. Owner
 * is set only through SetOwner, so it must be called before the item is shown. Without an owner
 * that is a JwTextBoxAutoMatch, the handlers silently do nothing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

using Prilarix.Common;

namespace Prilarix.Control
{
    /// <summary>
    /// JwTextBoxAutoMatchEvent.xaml 的交互逻辑
    /// </summary>
    public partial class JwTextBoxAutoMatchEvent : ResourceDictionary
    {
        /// <summary>
        /// The button's Name picks the action: "btnDelete" passes the item to the control's delete
        /// handler, and "btnEdit" raises the edit event. Any other name does nothing, and a failed
        /// cast at any step simply returns.
        /// </summary>
        internal void JwButtonImage_Click(object sender , RoutedEventArgs e)
        {
            try
            {
                JwButtonImage button = sender as JwButtonImage;
                if( button == null )
                {
                    return;
                }               
                JwTextBoxAutoMatchItem itemInfo = button.Tag as JwTextBoxAutoMatchItem;
                if( itemInfo == null )
                {
                    return;
                }

                JwTextBoxAutoMatch thisControl = itemInfo.Owner as JwTextBoxAutoMatch;
                if( thisControl == null )
                {
                    return;
                }


                if( button.Name == "btnDelete" )
                {
                    thisControl.OnAutoMatchItemDeleteEvent( itemInfo );
                }
                else if( button.Name == "btnEdit" )
                {
                    thisControl.RaiseEditEvent( itemInfo );
                }
            }
            catch( Exception ex )
            {
                // Exceptions from the control's handlers are logged here instead of leaving the
                // routed event handler.
                Logging.LogHolder.Control.Error( "调用JwButtonImage_Click发生异常：" , ex );
            }
        }

        /// <summary>
        /// Clicking an item's background selects that item. Unlike the button handler, there is no
        /// try/catch, so an exception from Selected propagates.
        /// </summary>
        private void ItemBackground_MouseDown( object sender , MouseButtonEventArgs e )
        {
            Border border = sender as Border;
            if( border == null )
            {
                return;
            }

            JwTextBoxAutoMatchItem itemInfo = border.Tag as JwTextBoxAutoMatchItem;
            if( itemInfo == null )
            {
                return;
            }

            JwTextBoxAutoMatch thisControl = itemInfo.Owner as JwTextBoxAutoMatch;
            if( thisControl == null )
            {
                return;
            }

            thisControl.Selected( itemInfo );
        }
    }

    public class JwTextBoxAutoMatchItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged( String info )
        {
            if( PropertyChanged != null )
            {
                PropertyChanged( this , new PropertyChangedEventArgs( info ) );
            }
        }

        /// <summary>
        /// Copies Key, Value and Tag from the source item and keeps a reference to it. A null
        /// aKvItem throws at the first line.
        /// </summary>
        public JwTextBoxAutoMatchItem( KeyValueItem aKvItem )
        {
            Key = aKvItem.Key;
            Value = aKvItem.Value;
            _keyValueItem = aKvItem;
            Tag = aKvItem.Tag;
        }

        private string _key;
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        private KeyValueItem _keyValueItem;
        public KeyValueItem KeyValueItem
        {
            // Writes the current Key and Value back into the kept source item before returning it,
            // so edits made through this wrapper reach that same object. An empty item is created
            // only when none is held.
            get
            {
                if( _keyValueItem == null )
                {
                    _keyValueItem = new KeyValueItem();
                }
                _keyValueItem.Value = Value;
                _keyValueItem.Key = Key;
                return _keyValueItem;
            }
        }

        private string _value;
        public string Value
        {
            get { return _value; }
            // Only Value raises PropertyChanged, so bindings are not told about changes to Key or
            // Tag.
            set
            {
                _value = value;
                NotifyPropertyChanged( "Value" );
            }
        }

        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        private object _owner;
        internal object Owner
        {
            get { return _owner; }
        }

        internal void SetOwner( object value )
        {
            _owner = value;
        }
    }
}
