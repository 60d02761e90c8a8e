/*
 * Grid row for a report template: six plain properties with NoInlining accessors, and a grid key
 * taken from the template name.
 */
using System.Runtime.CompilerServices;
using Prilarix.ExControl;
namespace Prilarix.HuiChuan.Client.Controls.Template;
public class ReportHourTempItem : ExGridDataItem
{
	/// <summary>
	/// Nullable; a row with no id still has a key, since GetKey reads only the name.
	/// </summary>
	private long? _templateId;

	private string _templateName;

	private string _rebate;

	private string _bindingAccount;

	private string _dataIndicators;

	/// <summary>
	/// Kept as text; nothing here parses or formats it as a time.
	/// </summary>
	private string _lastTime;

	/// <summary>
	/// Rows sharing a template name produce the same key, and a null name yields a null key.
	/// </summary>
	public override string GetKey()
	{
		return TemplateName;
	}

	public long? TemplateId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _templateId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_templateId = value;
		}
	}

	public string TemplateName
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _templateName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_templateName = value;
		}
	}

	public string Rebate
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _rebate;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_rebate = value;
		}
	}

	public string BindingAccount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _bindingAccount;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_bindingAccount = value;
		}
	}

	public string DataIndicators
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _dataIndicators;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_dataIndicators = value;
		}
	}

	public string LastTime
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _lastTime;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_lastTime = value;
		}
	}
}
