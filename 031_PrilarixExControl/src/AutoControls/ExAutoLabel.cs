/*
 * A display-only label for generated forms: SetValue shows the text, SetClear and MuiltyValue
 * blank it, and GetValue returns null, so it never supplies a value or change.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;

namespace Prilarix.ExControl.AutoControls;

/// <summary>
///  auto label
/// </summary>
public partial class ExAutoLabel : UserControl, IJwCustomControl
{
	#region CONSTRUCTOR

	public ExAutoLabel()
	{
		InitializeComponent();
	}

	#endregion

	public JwReturnData GetValue()
	{
		return null;
	}

	public void MuiltyValue()
	{
		JwLabel.Content = "";
	}

    public void SetClear()
    {
		JwLabel.Content = "";
	}

    /// <summary>
    /// Property dictionaries are ignored.
    /// </summary>
    public void SetProperty(Dictionary<string, string> aValue)
    {
        
    }

    public void SetTitle(string aTitle)
	{
		JwGroupBox_Content.TitleText = aTitle;
	}

	public void SetValue(string aValue)
	{
		JwLabel.Content = aValue;
	}

}
