/*
 * Describes one label template row for a grid, with its industry, label and source text and an
 * attached SmartCreateIdeaCommonModel.
 */
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate;

public class LabelImportModel : Prilarix.ExControl.ExGridLiteItem
{
    private string _templateName;

    public string TemplateName
    {
        get { return _templateName; }
        set { _templateName = value; }
    }


    private string _industry;

    public string Industry
    {
        get { return _industry; }
        set { _industry = value; }
    }

    private string _label;

    public string Label
    {
        get { return _label; }
        set { _label = value; }
    }

    private string _commonSource;

    public string CommonSource
    {
        get { return _commonSource; }
        set { _commonSource = value; }
    }


    /// <summary>
    /// The setter stores whatever instance it is given, null included.
    /// </summary>
    private SmartCreateIdeaCommonModel _models;

    public SmartCreateIdeaCommonModel Models
    {
        get { return _models; }
        set { _models = value; }
    }


    /// <summary>
    /// The template name is the whole key, so two rows with the same name give the same key, and a
    /// null name gives a null key.
    /// </summary>
    public override string GetKey()
    {
        return TemplateName;
    }
}
