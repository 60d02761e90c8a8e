/*
 * Groups the six option values that configure an import, one per property. It holds no logic: each
 * getter returns the last value set, and unset properties keep their type's default value.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.BaiduSEM.Model.Import {
	public class ImportSettingModel {
		/// <summary>
		/// Each field is read and written only through its matching property, and values are not
		/// checked. Any caller holding the model can replace a setting at any time.
		/// </summary>
		private ImportOperat pImportOpt;

		private UrlOperat pUrlOpt;

		private Desc2Operat pDesc2Opt;

		private Desc1Operat pDesc1Opt;

		private NoWordOperat pNoWord1Opt;

		private ParameterOperat pParameterOpt;

		public ImportOperat ImportOpt {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return pImportOpt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				pImportOpt = value;
			}
		}

		public UrlOperat UrlOpt {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return pUrlOpt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				pUrlOpt = value;
			}
		}

		public Desc2Operat Desc2Opt {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return pDesc2Opt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				pDesc2Opt = value;
			}
		}

		public Desc1Operat Desc1Opt {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return pDesc1Opt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				pDesc1Opt = value;
			}
		}

		public NoWordOperat NoWord1Opt {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return pNoWord1Opt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				pNoWord1Opt = value;
			}
		}

		public ParameterOperat ParameterOpt {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return pParameterOpt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				pParameterOpt = value;
			}
		}
	}
}
