using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Resources;
using System.Runtime.CompilerServices;

namespace QuaveNor.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[DebuggerNonUserCode]
	internal partial class Resources
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ObjectFactory()
		{
			return Resources.nwiud8NcDgN.GetString("ObjectFactory", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Az()
		{
			return Resources.nwiud8NcDgN.GetString("Az", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Pic()
		{
			return Resources.nwiud8NcDgN.GetString("Pic", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Nothing()
		{
			return Resources.nwiud8NcDgN.GetString("Nothing", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Analysis()
		{
			return Resources.nwiud8NcDgN.GetString("Analysis", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string AudioShow()
		{
			return Resources.nwiud8NcDgN.GetString("AudioShow", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LedgerCopy()
		{
			return Resources.nwiud8NcDgN.GetString("LedgerCopy", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MultiSelect()
		{
			return Resources.nwiud8NcDgN.GetString("multiSelect", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string TableEdit()
		{
			return Resources.nwiud8NcDgN.GetString("TableEdit", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Excel()
		{
			return Resources.nwiud8NcDgN.GetString("Excel", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Form2()
		{
			return Resources.nwiud8NcDgN.GetString("Form2", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string PdfShow()
		{
			return Resources.nwiud8NcDgN.GetString("PdfShow", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Preview()
		{
			return Resources.nwiud8NcDgN.GetString("Preview", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string PicShow()
		{
			return Resources.nwiud8NcDgN.GetString("PicShow", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ScreenCapture()
		{
			return Resources.nwiud8NcDgN.GetString("ScreenCapture", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string VideoPreview()
		{
			return Resources.nwiud8NcDgN.GetString("VideoPreview", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Box()
		{
			return Resources.nwiud8NcDgN.GetString("Box", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ChatMessage()
		{
			return Resources.nwiud8NcDgN.GetString("ChatMessage", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string CaptureTool()
		{
			return Resources.nwiud8NcDgN.GetString("IFmJ464BBs2F5a48ZdT", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LedgerCopyEdit()
		{
			return Resources.nwiud8NcDgN.GetString("LedgerCopyEdit", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DocxPreview()
		{
			return Resources.nwiud8NcDgN.GetString("DocxPreview", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ExcelPreview()
		{
			return Resources.nwiud8NcDgN.GetString("ExcelPreview", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ExcelEdit()
		{
			return Resources.nwiud8NcDgN.GetString("ExcelEdit", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string RecordEditProgress()
		{
			return Resources.nwiud8NcDgN.GetString("RecordEditProgress", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ImageEdit()
		{
			return Resources.nwiud8NcDgN.GetString("ImageEdit", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string EggTrayEdit()
		{
			return Resources.nwiud8NcDgN.GetString("EggTrayEdit", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LoadWorkflowProgress()
		{
			return Resources.nwiud8NcDgN.GetString("LoadWorkflowProgress", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ImageShow()
		{
			return Resources.nwiud8NcDgN.GetString("ImageShow", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ImageTurnEdit()
		{
			return Resources.nwiud8NcDgN.GetString("ImageTurnEdit", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string TestProcess()
		{
			return Resources.nwiud8NcDgN.GetString("TestProcess", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string NestObject()
		{
			return Resources.nwiud8NcDgN.GetString("NestObject", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string CreateObject()
		{
			return Resources.nwiud8NcDgN.GetString("CreateObject", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string SubObject()
		{
			return Resources.nwiud8NcDgN.GetString("SubObject", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ObjectResource()
		{
			return Resources.nwiud8NcDgN.GetString("Object", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string EggTray()
		{
			return Resources.nwiud8NcDgN.GetString("EggTray", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string TrayFood()
		{
			return Resources.nwiud8NcDgN.GetString("TrayFood", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string EggTrayFood()
		{
			return Resources.nwiud8NcDgN.GetString("EggTrayFood", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string TryVideo()
		{
			return Resources.nwiud8NcDgN.GetString("TryVideo", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ImageModel()
		{
			return Resources.nwiud8NcDgN.GetString("ImageModel", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Setting()
		{
			return Resources.nwiud8NcDgN.GetString("Setting", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string CaptureToolTooltipText()
		{
			return Resources.nwiud8NcDgN.GetString("IFmJ464BBs2F5a48ZdTooltipText", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string CaptureToolSetOptions()
		{
			return Resources.nwiud8NcDgN.GetString("IFmJ464BBs2F5a48ZdTSSetOptions", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string CaptureToolChangeCustomStyle()
		{
			return Resources.nwiud8NcDgN.GetString("IFmJ464BBs2F5a48ZdTSChangeCustomStyle", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string CaptureToolSetOptions1()
		{
			return Resources.nwiud8NcDgN.GetString("IFmJ464BBs2F5a48ZdTSSetOptions1", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Ted()
		{
			return Resources.nwiud8NcDgN.GetString("ted", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string CaptureToolCapLinePen()
		{
			return Resources.nwiud8NcDgN.GetString("IFmJ464BBs2F5a48ZdTCapLinePen", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string CaptureToolCapLineBrush()
		{
			return Resources.nwiud8NcDgN.GetString("IFmJ464BBs2F5a48ZdTCapLineBrush", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LianJieJSJianLiao()
		{
			return Resources.nwiud8NcDgN.GetString("lianJieJSJianLiao", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Poi()
		{
			return Resources.nwiud8NcDgN.GetString("Poi", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string PoiSave()
		{
			return Resources.nwiud8NcDgN.GetString("PoiSave", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string XlsxShow()
		{
			return Resources.nwiud8NcDgN.GetString("xlsxShow", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string TreeList()
		{
			return Resources.nwiud8NcDgN.GetString("TreeList", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string TreeListExpand()
		{
			return Resources.nwiud8NcDgN.GetString("TreeListExpand", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MenuItemSettings()
		{
			return Resources.nwiud8NcDgN.GetString("menuItem_Settings", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DALogging()
		{
			return Resources.nwiud8NcDgN.GetString("DALogging", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string TableLogging()
		{
			return Resources.nwiud8NcDgN.GetString("TableLogging", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Logging()
		{
			return Resources.nwiud8NcDgN.GetString("Logging", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ErrorLogging()
		{
			return Resources.nwiud8NcDgN.GetString("ErrorLogging", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DALogLoggingChange()
		{
			return Resources.nwiud8NcDgN.GetString("DALogLoggingChange", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DALog()
		{
			return Resources.nwiud8NcDgN.GetString("DALog", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LogLogging()
		{
			return Resources.nwiud8NcDgN.GetString("LogLogging", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DALogConnectionString()
		{
			return Resources.nwiud8NcDgN.GetString("DALogConnectionString", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string TableLog()
		{
			return Resources.nwiud8NcDgN.GetString("TableLog", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DALogSetting()
		{
			return Resources.nwiud8NcDgN.GetString("DALogSetting", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string SysLog()
		{
			return Resources.nwiud8NcDgN.GetString("SysLog", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalLogging()
		{
			return Resources.nwiud8NcDgN.GetString("LocalLogging", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LabelNullMessage()
		{
			return Resources.nwiud8NcDgN.GetString("label_NullMessage", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LogStackTrace()
		{
			return Resources.nwiud8NcDgN.GetString("LogStackTrace", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LogLoggingChangeCustom()
		{
			return Resources.nwiud8NcDgN.GetString("logLoggingChangeCustom", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LogToolStripMenuItem()
		{
			return Resources.nwiud8NcDgN.GetString("logToolStripMenuItem", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LogStackTraceToolStripMenuItem()
		{
			return Resources.nwiud8NcDgN.GetString("logStackTraceToolStripMenuItem", Resources.RvdtFkO0GlJ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LogElapsedToolStripMenuItem()
		{
			return Resources.nwiud8NcDgN.GetString("logelapsedToolStripMenuItem", Resources.RvdtFkO0GlJ);
		}
	}
}
