/*
 * Sends password changes to a single URL built from configuration: POST carries the old and new
 * passwords, while PATCH carries a mobile number, an SMS code and the new password.
 */
namespace QuaveNor.Ellanix.V4
{
	public class Password
	{
		public class PostModel
		{
			public string OldPassword { get; set; }

			public string NewPassword { get; set; }

			public PostModel()
			{
				OldPassword = string.Empty;
			}
		}

		public class PatchModel
		{
			public string Mobile { get; set; }

			public string Code { get; set; }

			public string Password { get; set; }
		}

		/// <summary>
		/// Built once when the class is first initialized, so later changes to the configured URLs
		/// are not picked up.
		/// </summary>
		private static string Api = EllanixConfig.BaseUrl + URLConfig.Password;

		public static Result EditPasswordUsingOldPassword(string newPassword, string oldPassword)
		{
			return Post(new PostModel
			{
				NewPassword = newPassword,
				OldPassword = oldPassword
			});
		}

		public static Result EditPasswordUsingSmsCode(string mobile, string code, string newPassword)
		{
			return Patch(new PatchModel
			{
				Mobile = mobile,
				Code = code,
				Password = newPassword
			});
		}

		public static Result Post(PostModel model)
		{
			return HttpOper.Post(Api, model);
		}

		public static Result Patch(PatchModel model)
		{
			return HttpOper.Patch(Api, model);
		}
	}
}
