namespace QuaveNor
{

    using QuaveNor.Model;

	public partial class DataEvents
	{
		#region 删除

		public delegate int BehaviorInfo_DeleteArrayEvent(Auth auth, string[] uniques);
		/// <summary>
		/// The event is internal, so only code in this assembly can hook or unhook a handler. The
		/// delegate type is public, so outside code can still build matching methods.
		/// </summary>
		internal event BehaviorInfo_DeleteArrayEvent OnBehaviorInfo_DeleteArray
		{
			add { fpa7angrYp += value; }
			remove { fpa7angrYp -= value; }
		}
		#endregion


		#region 查询
		/// <summary>
		/// This event returns records rather than a count. With several handlers attached only the
		/// last handler's array comes back.
		/// </summary>
		public delegate Model.InterestInfo[] InterestInfo_AddArrayEvent(Auth auth, string[] uniques);
		internal event InterestInfo_AddArrayEvent OnInterestInfo_AddArray
		{
			add { E6U7hP3VYQ += value; }
			remove { E6U7hP3VYQ -= value; }
		}
		#endregion

		#region 删除
		public delegate int InterestInfo_DeleteArrayEvent(Auth auth, string[] uniques);
		internal event InterestInfo_DeleteArrayEvent OnInterestInfo_DeleteArray
		{
			add { xSX7ESxyAX += value; }
			remove { xSX7ESxyAX -= value; }
		}
		#endregion

		#region 增加
		public delegate int ImageKsMd5_AddArrayEvent(Auth auth, DLL.Kuaishou.Model.ImageMd5_Item[] datas);
		internal event ImageKsMd5_AddArrayEvent OnImageKsMd5_AddArray
		{
			add { Jsg7z4a6E2 += value; }
			remove { Jsg7z4a6E2 -= value; }
		}
		#endregion

		#region 删除
		/// <summary>
		/// Deletion is keyed by integer ids here, unlike the behaviour and interest deletes, which
		/// take string uniques.
		/// </summary>
		public delegate int ImageKsMd5_DeleteArrayEvent(Auth auth, int[] ids);
		internal event ImageKsMd5_DeleteArrayEvent OnImageKsMd5_DeleteArray
		{
			add { lOtC0RvKOG += value; }
			remove { lOtC0RvKOG -= value; }
		}
		#endregion

		#region 查询
		/// <summary>
		/// Listing handlers take only auth, so any filtering has to come from what auth carries.
		/// </summary>
		public delegate DLL.Kuaishou.Model.ImageMd5_Item[] ImageKsMd5_ListArrayEvent(Auth auth);
		internal event ImageKsMd5_ListArrayEvent OnImageKsMd5_ListArray
		{
			add { PTSC1jh8WB += value; }
			remove { PTSC1jh8WB -= value; }
		}
		#endregion


		#region 增加
		public delegate int VideoKsMd5_AddArrayEvent(Auth auth, DLL.Kuaishou.Model.VideoMd5_Item[] datas);
		internal event VideoKsMd5_AddArrayEvent OnVideoKsMd5_AddArray
		{
			add { BabCHKdODq += value; }
			remove { BabCHKdODq -= value; }
		}
		#endregion

		#region 删除
		public delegate int VideoKsMd5_DeleteArrayEvent(Auth auth, int[] ids);
		internal event VideoKsMd5_DeleteArrayEvent OnVideoKsMd5_DeleteArray
		{
			add { ay4CftmcEM += value; }
			remove { ay4CftmcEM -= value; }
		}
		#endregion

		#region 查询
		public delegate DLL.Kuaishou.Model.VideoMd5_Item[] VideoKsMd5_ListArrayEvent(Auth auth);
		internal event VideoKsMd5_ListArrayEvent OnVideoKsMd5_ListArray
		{
			add { YMJCF6GSJb += value; }
			remove { YMJCF6GSJb -= value; }
		}
		#endregion


		#region 查询
		public delegate DLL.Kuaishou.Model.ImageMd5BaseInfo[] ImageKsMd5_DetailListArrayEvent(Auth auth);
		internal event ImageKsMd5_DetailListArrayEvent OnImageKsMd5_DetailListArray
		{
			add { gT6CnuqmgG += value; }
			remove { gT6CnuqmgG -= value; }
		}
		#endregion

		#region 查询
		public delegate DLL.Kuaishou.Model.VideoMd5BaseInfo[] VideoKsMd5_DetailListArrayEvent(Auth auth);
		internal event VideoKsMd5_DetailListArrayEvent OnVideoKsMd5_DetailListArray
		{
			add { qcmC99aW6E += value; }
			remove { qcmC99aW6E -= value; }
		}
		#endregion
	}
}
