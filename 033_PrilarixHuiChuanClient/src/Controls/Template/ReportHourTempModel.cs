/*
 * Plain data holder for a report template with the same six properties as ReportHourTempItem, but
 * without a grid base class or key; each accessor only reads or writes its field and is marked
 * NoInlining.
 */
using System.Runtime.CompilerServices;
namespace Prilarix.HuiChuan.Client.Controls.Template;
public class ReportHourTempModel
{
	/// <summary>
	/// Nullable, so callers must handle a missing id before using it as a number.
	/// </summary>
	private long? _templateId;

	private string _templateName;

	private string _rebate;

	private string _bindingAccount;

	private string _dataIndicators;

	/// <summary>
	/// A string, not a DateTime; any format checking has to happen where it is set or read.
	/// </summary>
	private string _lastTime;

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
