/*
 * Bundles three MProceduralMaterial references, Pic1 to Pic3, as one entry of
 * MProceduralEditor.ThreeMaterial.
 */
namespace Prilarix.HuiChuan.Model.AddModel
{
	public class MThreeProcedural
	{
		public MProceduralMaterial Pic1
		{
			get;
			set;
		}

		public MProceduralMaterial Pic2
		{
			get;
			set;
		}

		public MProceduralMaterial Pic3
		{
			get;
			set;
		}
	}
}
