/*
 * Bundles an import: an import type plus two lists of grid rows, one of plan rows and one of label
 * rows.
 */
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate;

public class ImportModel
{
    public EImportType ImportType;

    /// <summary>
    /// Starts null; callers assign it.
    /// </summary>
    private List<PlanImportModel> _planImportModel;

    public List<PlanImportModel> PlanImportModel
    {
        get { return _planImportModel; }
        set { _planImportModel = value; }
    }

    private List<LabelImportModel> _labelImportModel;

    public List<LabelImportModel> LabelImportModel
    {
        get { return _labelImportModel; }
        set { _labelImportModel = value; }
    }
}
