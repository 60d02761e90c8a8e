/*
 * Supplies 73 static accessors, LocalizedString01 through LocalizedString73. Each one looks up a
 * single fixed text key through the Resources member of the partial LocalizedStrings class and
 * passes resourceCulture, so the result follows whatever that field holds at the moment of the
 * call. No accessor caches, formats or checks what the lookup returns; the value goes straight
 * back to the caller. Callers reach a message only through the number in the accessor's name, so
 * renaming or renumbering one changes the member every caller must reference.
 */
using System.Runtime.CompilerServices;

namespace App.Resources
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// NoInlining keeps this a real call that the JIT may not fold into its caller, and
		/// SpecialName sets the specialname metadata flag; all 73 accessors carry this same pair,
		/// so a new accessor meant to match them needs both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString01()
		{
			// The key is matched as written, including the "x-" prefix and closing "x" that wrap
			// every key in this class, so changing any character, even the full-width quotes and
			// colon, makes the lookup ask for a different entry.
			return Resources.GetString("x-只能输出中文、英文、数字、空格和[ “ ] ( ) ： . 及减号 - x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString02()
		{
			// Keys here are the message wording itself rather than short identifiers, so rewording
			// a key without renaming the resource entry makes the two stop matching.
			return Resources.GetString("x-文件路径中不能含有特殊字符x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString03()
		{
			// This key is English and has a space before the closing "x"; that space belongs to
			// the key and must be kept for the lookup to match.
			return Resources.GetString("x-Looking for Unassigned Person x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString04()
		{
			// LocalizedString04 through LocalizedString08 form a group of configuration-file
			// messages, each with its own key, so each failure can be reported separately.
			return Resources.GetString("x-配置文件序列化失败x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString05()
		{
			// This key differs from LocalizedString04's only by the extra character 反, so the two
			// accessors look up distinct entries; merging or mistyping one would return the
			// other's text.
			return Resources.GetString("x-配置文件反序列化失败x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString06()
		{
			return Resources.GetString("x-写入配置文件失败，请重试x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString07()
		{
			return Resources.GetString("x-配置文件不存在x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString08()
		{
			return Resources.GetString("x-无法访问配置文件，无法进行测试x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString09()
		{
			// LocalizedString09 and LocalizedString10 both mention "Printer Setting" with the same
			// spacing and capitals, and that text must be copied exactly into the resource entry.
			return Resources.GetString("x-没有指定初始化Printer Setting信息x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString10()
		{
			return Resources.GetString("x-初始化Printer Setting失败x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString11()
		{
			return Resources.GetString("x-数据库异常x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString12()
		{
			return Resources.GetString("x-URL验证为非法URLx", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString13()
		{
			// The key holds "%s" inside brackets, and this method returns the looked-up text
			// without substituting anything; string.Format only replaces {0}-style items, so "%s"
			// would pass through it unchanged.
			return Resources.GetString("x-参数[%s]数据越界x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString14()
		{
			// As with LocalizedString13, the "%s" in this key is returned as literal text, and any
			// field name has to be put in by the caller.
			return Resources.GetString("x-字段[%s]溢出x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString15()
		{
			return Resources.GetString("x-样式包文件有损坏x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString16()
		{
			return Resources.GetString("x-验证数据是否被篡改失败x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString17()
		{
			return Resources.GetString("x-请确保Printer Driver已拷贝到相应的目录x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString18()
		{
			return Resources.GetString("x-机型与固定厂商的机型不一致x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString19()
		{
			return Resources.GetString("x-无法解析注册表项值x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString20()
		{
			return Resources.GetString("x-指定的数据文本长度超过单行的最大宽度x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString21()
		{
			// The key ends with a file name whose ".dll" extension runs straight into the closing
			// marker, giving "dllx"; only the last "x" is the marker.
			return Resources.GetString("x-无法找到LanlaTor.STAMP.PrinterSetting.Lib.dllx", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString22()
		{
			// Here the marker follows ".exe", so the key ends in "exex"; the final "x" is not part
			// of the file name.
			return Resources.GetString("x-无法找到STAPRNSetup.exex", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString23()
		{
			// The space between the executable name and the Chinese text is part of this key.
			return Resources.GetString("x-STAPRNSetup.exe 非正常退出x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString24()
		{
			// The "..." in this key is three literal dots, not a placeholder; nothing is inserted
			// into the text here.
			return Resources.GetString("x-找不到... 映像相匹配的进程x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString25()
		{
			// Spaces around "Machine Id" and the Chinese word are part of the key and must match
			// the resource entry.
			return Resources.GetString("x-Machine Id 序列号 验证错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString26()
		{
			return Resources.GetString("x-超过指定的循环次数x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString27()
		{
			return Resources.GetString("x-字体不可用x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString28()
		{
			// The key contains a full-width comma and mentions "gppd" twice; both are literal
			// parts of the lookup key.
			return Resources.GetString("x-无法访问gppd文件，请选择其他gppd文件x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString29()
		{
			return Resources.GetString("x-请把原图标安装到STAMP下的x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString30()
		{
			return Resources.GetString("x-样式包未授权x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString31()
		{
			return Resources.GetString("x-Socket服务器端异常关闭了链接x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString32()
		{
			// The two dots after the first phrase are literal key characters, like the "..." in
			// LocalizedString24.
			return Resources.GetString("x-导出文件失败..请检查文件名是否存在非法字符x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString33()
		{
			return Resources.GetString("x-文件不存在x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString34()
		{
			return Resources.GetString("x-连接服务器失败x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString35()
		{
			return Resources.GetString("x-上传文件失败x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString36()
		{
			return Resources.GetString("x-下载文件x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString37()
		{
			// The ASCII exclamation marks are part of the key, while LocalizedString01 uses
			// full-width punctuation, so the two styles cannot be swapped.
			return Resources.GetString("x-回调接口已经释放!仍然尝试发送数据!x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString38()
		{
			return Resources.GetString("x-连接到打印机失败x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString39()
		{
			return Resources.GetString("x-Render服务器未启动x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString40()
		{
			// LocalizedString40 and LocalizedString41 differ only by "Group", so each resolves to
			// its own entry.
			return Resources.GetString("x-Rule类型错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString41()
		{
			return Resources.GetString("x-RuleGroup类型错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString42()
		{
			return Resources.GetString("x-打印错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString43()
		{
			return Resources.GetString("x-页面定义纸张类型错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString44()
		{
			return Resources.GetString("x-数据源出错x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString45()
		{
			return Resources.GetString("x-数据验证失败x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString46()
		{
			return Resources.GetString("x-没有指定数据源文件x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString47()
		{
			return Resources.GetString("x-数据关系渲染错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString48()
		{
			return Resources.GetString("x-模块数据源加载错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString49()
		{
			return Resources.GetString("x-存储数据源的临时目录错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString50()
		{
			return Resources.GetString("x-请指定存储数据源的临时目录x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString51()
		{
			return Resources.GetString("x-没有指定保存渲染文件的目录x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString52()
		{
			// "Color" keeps its capital C as written, in the same style as "Rule" and "RuleGroup"
			// above.
			return Resources.GetString("x-Color类型错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString53()
		{
			return Resources.GetString("x-模块样式不能为空x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString54()
		{
			return Resources.GetString("x-URL对应的文件不是合法的文件格式x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString55()
		{
			return Resources.GetString("x-连接超时x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString56()
		{
			return Resources.GetString("x-数据源分隔符指定错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString57()
		{
			// This key and LocalizedString72's differ only in 数据源 versus 数据字段; the near-duplicates
			// must stay distinct in the resource file.
			return Resources.GetString("x-数据源长度与指定长度超出x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString58()
		{
			return Resources.GetString("x-页面尺寸错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString59()
		{
			return Resources.GetString("x-没有找到引用的模块x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString60()
		{
			return Resources.GetString("x-XML文件格式不正确导致无法读取数据x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString61()
		{
			return Resources.GetString("x-HttpResult数据格式错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString62()
		{
			return Resources.GetString("x-获取样式列表失败x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString63()
		{
			// LocalizedString63 through LocalizedString65 form a group of "Packet" file messages;
			// "Packet" is capitalized the same way in all three keys.
			return Resources.GetString("x-没有指定Packet文件的相关信息x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString64()
		{
			return Resources.GetString("x-下载Packet文件失败x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString65()
		{
			return Resources.GetString("x-没有指定下载Packet文件的目录x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString66()
		{
			return Resources.GetString("x-没有指定添加Printer Driver的信息x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString67()
		{
			return Resources.GetString("x-添加Printer Driver出错x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString68()
		{
			// This key writes "printer driver" in lower case, while LocalizedString17, 66 and 67
			// use "Printer Driver", so each resource entry must copy its own casing.
			return Resources.GetString("x-安装printer driver 的信息不完整，可能没有进行打印机的驱动安装x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString69()
		{
			return Resources.GetString("x-不存在的打印任务x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString70()
		{
			return Resources.GetString("x-在系统列表里没有找到您所设置的打印机驱动程序名称x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString71()
		{
			return Resources.GetString("x-打印机状态错误x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString72()
		{
			return Resources.GetString("x-数据字段长度与指定长度超出x", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString73()
		{
			// This is the highest-numbered accessor, 73, and it follows the same pattern and
			// attributes as the rest.
			return Resources.GetString("x-没有为模块分配数据源x", resourceCulture);
		}
	}
}
