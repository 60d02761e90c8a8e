/*
 * Holds three DataPermission_Effect values, one each for read, write and add, as plain get/set
 * properties. An instance is built either by copying another one field by field or by giving a
 * single effect to all three.
 */
namespace Prilarix.Baidu.Feed.Client.Common.DataSope
{
	public class MStatementAction
	{
		private QuaveNor.Ellanix.PermissionService.DataPermission_Effect _read;

		private QuaveNor.Ellanix.PermissionService.DataPermission_Effect _write;

		private QuaveNor.Ellanix.PermissionService.DataPermission_Effect _add;

		public QuaveNor.Ellanix.PermissionService.DataPermission_Effect Read
		{
			get
			{
				return _read;
			}
			set
			{
				_read = value;
			}
		}

		public QuaveNor.Ellanix.PermissionService.DataPermission_Effect Write
		{
			get
			{
				return _write;
			}
			set
			{
				_write = value;
			}
		}

		public QuaveNor.Ellanix.PermissionService.DataPermission_Effect Add
		{
			get
			{
				return _add;
			}
			set
			{
				_add = value;
			}
		}

		/// <summary>
		/// Copies the three effects, so later changes to the new instance leave aAction untouched.
		/// A null aAction throws on the first read.
		/// </summary>
		public MStatementAction(MStatementAction aAction)
		{
			Read = aAction.Read;
			Write = aAction.Write;
			Add = aAction.Add;
		}

		public MStatementAction(QuaveNor.Ellanix.PermissionService.DataPermission_Effect aEffect)
		{
			Read = aEffect;
			Write = aEffect;
			Add = aEffect;
		}
	}
}
