/*
 * Holds two lists of procedural materials: single entries and sets of three.
 */
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Model.AddModel
{
	public class MProceduralEditor
	{
		public List<MProceduralMaterial> SingleMaterial
		{
			get;
			set;
		}

		public List<MThreeProcedural> ThreeMaterial
		{
			get;
			set;
		}
	}
}
