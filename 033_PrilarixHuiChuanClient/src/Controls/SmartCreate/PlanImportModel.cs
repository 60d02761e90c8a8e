/*
 * Describes one plan template row for a grid, with delivery, budget, bid and deep-bid values as
 * text and an attached SmartCreatePlanModel.
 */
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate;

public class PlanImportModel : Prilarix.ExControl.ExGridLiteItem
{
    private string _templateName;

    public string TemplateName
    {
        get { return _templateName; }
        set { _templateName = value; }
    }

    private string _eDelivery;

    public string EDelivery
    {
        get { return _eDelivery; }
        set { _eDelivery = value; }
    }

    /// <summary>
    /// Budget and bids are kept as strings; nothing here parses or checks them.
    /// </summary>
    private string _budget;

    public string Budget
    {
        get { return _budget; }
        set { _budget = value; }
    }

    private string _bids;

    public string Bids
    {
        get { return _bids; }
        set { _bids = value; }
    }

    private string _deepBids;

    public string DeepBids
    {
        get { return _deepBids; }
        set { _deepBids = value; }
    }


    private SmartCreatePlanModel _models;

    public SmartCreatePlanModel Models
    {
        get { return _models; }
        set { _models = value; }
    }

    /// <summary>
    /// The template name alone forms the key, so a null name yields a null key.
    /// </summary>
    public override string GetKey()
    {
        return TemplateName;
    }
}
