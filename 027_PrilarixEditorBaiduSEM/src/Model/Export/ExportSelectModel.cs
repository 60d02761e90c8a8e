/*
 * Holds the options for one export as settable properties with no logic of their own: output path,
 * selected ids, export and file type, two flags, report settings and material types. Nothing is
 * checked or defaulted here. Reference properties stay null and enums stay at their zero value
 * until a caller assigns them.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Editor.BaiduSEM.Common;
using static QuaveNor.Ellanix.V4.Report;

namespace Prilarix.Editor.BaiduSEM.Model.Export {
	public class ExportSelectModel {
		private string sFilePath;

		/// <summary>
		/// A two-level map from long keys to lists of long ids. The outer two levels are concurrent
		/// dictionaries, but the inner List&lt;long&gt; is not synchronized.
		/// </summary>
		private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> spSelectGroupIds;

		private EExportSelectType peExportType;

		private EExportFileType peFileType;

		private bool bNeedID;

		private bool bNeedChild;

		private MReportConfig pReportConfig;

		/// <summary>
		/// The list is stored by reference, so changes the caller makes after assigning it show
		/// through DataTypes.
		/// </summary>
		private List<ELocalMateriayType> pDataTypes;

		public string FilePath {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return sFilePath;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				sFilePath = value;
			}
		}

		public ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> SelectGroupIds {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return spSelectGroupIds;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				spSelectGroupIds = value;
			}
		}

		public EExportSelectType ExportType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return peExportType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				peExportType = value;
			}
		}

		public EExportFileType FileType {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return peFileType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				peFileType = value;
			}
		}

		public bool NeedID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return bNeedID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				bNeedID = value;
			}
		}

		public bool NeedChild {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return bNeedChild;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				bNeedChild = value;
			}
		}

		public MReportConfig ReportConfig {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return pReportConfig;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				pReportConfig = value;
			}
		}

		public List<ELocalMateriayType> DataTypes {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return pDataTypes;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				pDataTypes = value;
			}
		}
	}
}
