// The unload forms BaseReportControl.doUnLoadEvent calls on the report screens it made (the day screens'
// UnLoadEvent/unLoadEvent, the summary screens' doUnLoadEvent): each takes off the handlers its screen put on its
// advanced-search box and export button when it was made.
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class BaseReport_AccountDay
    {
        internal void UnLoadEvent()
        {
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown -= ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick -= ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick -= ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick -= ButtonEditClick;
            Button_Export.Click -= Button_Export_Click;
        }
    }

    public partial class BaseReport_AccountStatic
    {
        internal void doUnLoadEvent()
        {
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown -= Border_advSearchItem_MouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick -= Button_advSearch_Add_Click;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick -= Button_advSearch_Delete_Click;
            JwComboBoxSearch_AdvSearch.ButtonEditClick -= Button_advSearch_Edit_Click;
            Button_Export.Click -= Button_Export_Click;
        }
    }

    public partial class BaseReport_PlanDay
    {
        internal void unLoadEvent()
        {
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown -= JwComboBoxSearch_AdvSearch_OnItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick -= JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick -= JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick -= JwComboBoxSearch_AdvSearch_ButtonEditClick;
            Button_Export.Click -= Button_Export_Click;
        }
    }

    public partial class BaseReport_PlanStatic
    {
        internal void doUnLoadEvent()
        {
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown -= selectResultCombo_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick -= selectResultCombo_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick -= selectResultCombo_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick -= selectResultCombo_ButtonEditClick;
            Button_Export.Click -= Button_Export_Click;
        }
    }

    public partial class BaseReport_GroupDay
    {
        internal void unLoadEvent()
        {
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown -= ddAdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick -= ddAdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick -= ddAdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick -= ddAdvSearch_ButtonEditClick;
            Button_Export.Click -= Button_Export_Click;
        }
    }

    public partial class BaseReport_GroupStatic
    {
        internal void doUnLoadEvent()
        {
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown -= JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick -= JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick -= JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick -= JwComboBoxSearch_AdvSearch_ButtonEditClick;
            Button_Export.Click -= Button_Export_Click;
        }
    }

    public partial class BaseReport_KeywordDay
    {
        internal void unLoadEvent()
        {
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown -= JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick -= JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick -= JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick -= JwComboBoxSearch_AdvSearch_ButtonEditClick;
            Button_Export.Click -= Button_Export_Click;
        }
    }

    public partial class BaseReport_KeywordStatic
    {
        internal void doUnLoadEvent()
        {
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown -= JwComboBoxSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick -= JwComboBoxSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick -= JwComboBoxSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick -= JwComboBoxSearch_ButtonEditClick;
            Button_Export.Click -= Button_Export_Click;
        }
    }

    public partial class BaseReport_IdeaDay
    {
        internal void unLoadEvent()
        {
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown -= JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick -= JwComboBoxSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick -= JwComboBoxSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick -= JwComboBoxSearch_ButtonEditClick;
            Button_Export.Click -= Button_Export_Click;
        }
    }

    public partial class BaseReport_IdeaStatic
    {
        // Its advanced-search handlers are unnamed delegates, which cannot be taken off by name.
        internal void doUnLoadEvent()
        {
            Button_Export.Click -= Button_Export_Click;
        }
    }
}
