/*
 * Links the account-token store in QuaveNor.Ellanix.User, the per-platform database indexes and
 * the per-platform credential objects. GetAuth_Event builds an Auth from the current user's ids,
 * and GetTransaction turns that Auth into the database index a query runs on. The token methods
 * write MAccountTokenItem records from account-list responses or fresh tokens. They also read
 * those records back as login info or as a platform-specific header object, and the header falls
 * back to V4.Auth's cache when no record exists. The Kuaishou video listing joins video materials
 * with their MD5 rows and builds local file paths under the platform's video material folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using MAccountTokenItem = QuaveNor.Ellanix.Model.MAccountTokenItem;

using DataRow = Prilarix.Data.V3.DataReaderItem;
namespace QuaveNor
{
	public partial class DataMethods : IDataMethods
	{
		/// <summary>
		/// Lists Kuaishou video materials left-joined to their MD5 rows, so a video with no MD5 row
		/// is still in the result. isMd5 decides whether the ids are matched against the MD5 column
		/// or against PhotoId.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<Kuaishou.Model.VideoFileInfo> VideoKsMd5_DetailListArrayEvent(Auth auth, bool isMd5, params object[] ids)
		{
			JoinTable[] joinTable = new JoinTable[]
			{
				new JoinTable(FeedKuaiShou.Material_Video, FeedKuaiShou.VideosMd5, EJoin.LeftJoin)
			};
			ParameterBuilder filter = new ParameterBuilder();
			// With no ids no condition is added, so the query is not narrowed by id.
			if (ids.Length != 0)
			{
				if (isMd5)
				{
					filter.And(KuaiShou.VideosMd5.MD5 == Enumerable.ToArray(Enumerable.Select<object, Value>(ids, (id) => new Value(id))));
				}
				else
				{
					filter.And(KuaiShou.VideosMd5.PhotoId == Enumerable.ToArray(Enumerable.Select<object, Value>(ids, (id) => new Value(id))));
				}
			}
			// The query runs on the index that GetTransaction picks from this auth's platform,
			// user ids and account.
			List<DataRow> listRows = FeedKuaiShou.Material_Video.Select(this.GetTransaction(auth), new Column[]
			{
				FeedKuaiShou.Material_Video.PhotoId,
				FeedKuaiShou.VideosMd5.MD5,
				FeedKuaiShou.VideosMd5.Extension,
				FeedKuaiShou.VideosMd5.CoverExtension,
				FeedKuaiShou.Material_Video.PhotoName,
				FeedKuaiShou.Material_Video.Duration,
				FeedKuaiShou.Material_Video.Width,
				FeedKuaiShou.Material_Video.Height,
				FeedKuaiShou.Material_Video.VideoFormat,
				FeedKuaiShou.Material_Video.PhotoTag,
				FeedKuaiShou.Material_Video.NewStatus,
				FeedKuaiShou.Material_Video.UploadTime,
				FeedKuaiShou.Material_Video.Source
			}, joinTable, filter, new Sort(FeedKuaiShou.Material_Video.UploadTime, false), null).ExecuteDataRows();
			// A null result becomes an empty list, so callers never get null back.
			if (listRows == null)
			{
				return new List<Kuaishou.Model.VideoFileInfo>();
			}
			// The folder is looked up once before the loop. Video and cover share it and the MD5
			// as file name, so md5 "ab12" with extension "mp4" and cover extension "jpg" gives
			// ab12.mp4 and ab12.jpg.
			string userMaterialPath_Video_MD5 = this.GetUserMaterialPath_Event(EPlatform.KuaiShou, EForderType.Video);
			List<Kuaishou.Model.VideoFileInfo> retList = new List<Kuaishou.Model.VideoFileInfo>();
			foreach (DataRow row in listRows)
			{
				string md5 = row[FeedKuaiShou.VideosMd5.MD5].ToString();
				string extension = row[FeedKuaiShou.VideosMd5.Extension].ToString();
				string coverExtension = row[FeedKuaiShou.VideosMd5.CoverExtension].ToString();
				retList.Add(new Kuaishou.Model.VideoFileInfo
				{
					Id = row[FeedKuaiShou.Material_Video.PhotoId].ToString(),
					Md5 = md5,
					Extension = extension,
					CoverExtension = coverExtension,
					Duration = MyConvert.ToInt(row[FeedKuaiShou.Material_Video.Duration], 0),
					Name = row[FeedKuaiShou.Material_Video.PhotoName].ToString(),
					FullFile = Path.Combine(userMaterialPath_Video_MD5, md5 + "." + extension),
					ThumbnailImagePath = Path.Combine(userMaterialPath_Video_MD5, md5 + "." + coverExtension),
					Width = MyConvert.ToInt(row[FeedKuaiShou.Material_Video.Width], 0),
					Height = MyConvert.ToInt(row[FeedKuaiShou.Material_Video.Height], 0),
					VideoFormat = (EVideoFormat)MyConvert.ToInt(row[FeedKuaiShou.Material_Video.VideoFormat], 0),
					UploadTime = MyConvert.ToDateTime(row[FeedKuaiShou.Material_Video.UploadTime]),
					VideoStatus = (Kuaishou.EVideoStatus)MyConvert.ToInt(row[FeedKuaiShou.Material_Video.NewStatus], 0),
					VideoSource = (Kuaishou.EVideoSource)MyConvert.ToInt(row[FeedKuaiShou.Material_Video.Source], 0)
				});
			}
			return retList;
		}

		/// <summary>
		/// Looks up one template id through PackageId_ClearNameDic. An unmatched id gives
		/// string.Empty, while a matched row whose TargetMd5 is null gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetClearName_ByPackageId(Auth a, long packageId)
		{
			string clearName;
			if (PackageId_ClearNameDic(a, new long[]
			{
				packageId
			}).TryGetValue(packageId, out clearName))
			{
				return clearName;
			}
			return string.Empty;
		}

		/// <summary>
		/// Maps template ids to their TargetMd5 values, read from the auth's own database index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Dictionary<long, string> PackageId_ClearNameDic(Auth a, params long[] packageIds)
		{
			Dictionary<long, string> dic = new Dictionary<long, string>();
			ParameterBuilder filter = new ParameterBuilder();
			// An empty id list adds no condition, so every template row in that database is
			// mapped.
			if (packageIds.Length != 0)
			{
				filter.And(FeedKuaiShou.Material_TargetTemplate.TemplateId == Enumerable.ToArray<Value>(Enumerable.Select<long, Value>(packageIds, (p) => new Value(p))));
			}
			List<DataRow> datas = FeedKuaiShou.Material_TargetTemplate.Select(this.GetTransaction(a), new Column[]
			{
				FeedKuaiShou.Material_TargetTemplate.TargetMd5,
				FeedKuaiShou.Material_TargetTemplate.TemplateId
			}, filter, null, null).ExecuteDataRows();
			if (datas != null && datas.Count > 0)
			{
				foreach (DataRow dataRow in datas)
				{
					// A repeated template id overwrites the earlier entry, and an id that can't be
					// read lands under key 0. A null TargetMd5 is kept as null rather than turned
					// into a string.
					dic[MyConvert.ToLong(dataRow[FeedKuaiShou.Material_TargetTemplate.TemplateId], 0L)] = ((dataRow[FeedKuaiShou.Material_TargetTemplate.TargetMd5].Value != null) ? dataRow[FeedKuaiShou.Material_TargetTemplate.TargetMd5].ToString() : null);
				}
			}
			return dic;
		}

		/// <summary>
		/// Replaces the token on each account already in the token store and writes them all back
		/// in a single SetAccountToken call. Login infos with no stored record are skipped, so with
		/// no matches an empty list is written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetAccountToken_Event(params AccountInvalidManager.LoginInfo[] lInfos)
		{
			List<MAccountTokenItem> setItem = new List<MAccountTokenItem>();
			foreach (AccountInvalidManager.LoginInfo item in lInfos)
			{
				MAccountTokenItem accountToken = QuaveNor.Ellanix.User.GetAccountToken(item.Plat, item.AccountId);
				if (accountToken != null)
				{
					accountToken.AToken = item.Token;
					setItem.Add(accountToken);
				}
			}
			QuaveNor.Ellanix.User.SetAccountToken(setItem);
		}

		/// <summary>
		/// Builds a fresh token record from each account-list response and stores them together.
		/// The platform enum is kept as its int value in PlatId.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAccountToken_Event(List<QuaveNor.Ellanix.User.ResAccListResponse> accItems)
		{
			List<MAccountTokenItem> list = new List<MAccountTokenItem>();
			foreach (QuaveNor.Ellanix.User.ResAccListResponse resAccListResponse in accItems)
			{
				list.Add(new MAccountTokenItem
				{
					AccId = resAccListResponse.Aid,
					AccName = resAccListResponse.AName,
					AppKey = resAccListResponse.AppKey,
					AToken = resAccListResponse.AToken,
					LoginName = resAccListResponse.LName,
					LoginPwd = resAccListResponse.LPwd,
					ParId = resAccListResponse.ParId,
					ParName = resAccListResponse.ParName,
					PlatId = (int)resAccListResponse.Plat,
					Status = resAccListResponse.Status
				});
			}
			QuaveNor.Ellanix.User.SetAccountToken(list);
		}

		/// <summary>
		/// Returns null when the token store has no record for the auth's platform and account.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccountInvalidManager.LoginInfo GetLoginInfo_Event(Auth auth)
		{
			MAccountTokenItem model = QuaveNor.Ellanix.User.GetAccountToken((int)auth.Plat, auth.AccountId);
			if (model == null)
			{
				return null;
			}
			// AccRole is 1 when the record has a positive ParId and 0 otherwise, so ParId 42 gives
			// 1 and ParId 0 gives 0.
			AccountInvalidManager.LoginInfo login = new AccountInvalidManager.LoginInfo
			{
				AccountId = model.AccId,
				AccRole = ((model.ParId > 0L) ? 1 : 0),
				ParId = model.ParId,
				ParName = model.ParName,
				AppKey = model.AppKey,
				Password = model.LoginPwd,
				Plat = model.PlatId,
				Token = model.AToken,
				UserName = model.LoginName
			};
			// Both Baidu platforms take the shared BaiduTokenManager token instead of the stored
			// AToken.
			switch (auth.Plat)
			{
			case EPlatform.Baidu:
			case EPlatform.BaiduFeed:
				login.Token = BaiduTokenManager.BaiduToken;
				break;
			}
			return login;
		}

		/// <summary>
		/// Turns the stored record into the header class of the auth's platform. A platform with no
		/// case here gets null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetAuthHeader_Event(Auth auth)
		{
			MAccountTokenItem model = QuaveNor.Ellanix.User.GetAccountToken((int)auth.Plat, auth.AccountId);
			if (model == null)
			{
				// A client started through V4.SdkManager.Init keeps its accounts' tokens in V4.Auth's cache.
				return GetAuthHeaderV4(auth);
			}
			switch (auth.Plat)
			{
			case EPlatform.Baidu:
			{
				// Baidu and BaiduFeed use the shared BaiduTokenManager token rather than the
				// record's AToken.
				QuaveNor.Baidu.AuthBaidu authBaidu = new QuaveNor.Baidu.AuthBaidu();
				authBaidu.Username = model.AccName;
				authBaidu.Password = model.LoginPwd;
				authBaidu.Token = BaiduTokenManager.BaiduToken;
				return authBaidu;
			}
			case EPlatform.Qh360:
			{
				QuaveNor.QH360.AuthQH360 authQh = new QuaveNor.QH360.AuthQH360();
				authQh.AccountId = model.AccId;
				authQh.AccessToken = model.AToken;
				authQh.Username = model.AccName;
				return authQh;
			}
			case EPlatform.Sogou:
			{
				QuaveNor.Sogou.AuthSogou authSogou = new QuaveNor.Sogou.AuthSogou();
				authSogou.AccountId = model.AccId;
				authSogou.Username = model.AccName;
				authSogou.Password = model.LoginPwd;
				// Sogou's token type comes from the auth passed in, not from the stored record.
				authSogou.ETokenType = auth.ETokenType;
				return authSogou;
			}
			case EPlatform.Velsalix:
			{
				QuaveNor.Velsalix.AuthVelsalix authVelsalix = new QuaveNor.Velsalix.AuthVelsalix();
				authVelsalix.AccountId = model.AccId;
				authVelsalix.ClientTarget = "4";
				authVelsalix.Token = model.AToken;
				authVelsalix.Username = model.AccName;
				QuaveNor.Velsalix.AuthVelsalix authVelsalix2 = authVelsalix;
				string target;
				// The Velsalix target is the account name only when the record has a positive
				// ParId, and it is null otherwise.
				if (model.ParId <= 0L)
				{
					target = null;
				}
				else
				{
					target = model.AccName;
				}
				authVelsalix2.Target = target;
				return authVelsalix;
			}
			case EPlatform.Tencent:
			{
				QuaveNor.Tencent.AuthTencent authTencent = new QuaveNor.Tencent.AuthTencent();
				authTencent.AccountId = model.AccId;
				authTencent.AccessToken = model.AToken;
				authTencent.Username = model.AccName;
				return authTencent;
			}
			case EPlatform.TouTiao:
			{
				QuaveNor.Toutiao.AuthToutiao authTt = new QuaveNor.Toutiao.AuthToutiao();
				authTt.AccountId = model.AccId;
				authTt.AccessToken = model.AToken;
				authTt.Username = model.AccName;
				return authTt;
			}
			case EPlatform.KuaiShou:
			{
				QuaveNor.Kuaishou.AuthKuaishou authKs = new QuaveNor.Kuaishou.AuthKuaishou();
				authKs.AccountId = model.AccId;
				authKs.AccessToken = model.AToken;
				authKs.AccountName = model.AccName;
				return authKs;
			}
			case EPlatform.HuiChuan:
			{
				QuaveNor.Lanmenia.AuthHuichuan authHc = new QuaveNor.Lanmenia.AuthHuichuan();
				// HuiChuan is the only header here that also carries ParId.
				authHc.ParId = model.ParId;
				authHc.AccountId = model.AccId;
				authHc.AccessToken = model.AToken;
				authHc.Username = model.AccName;
				authHc.Password = model.LoginPwd;
				return authHc;
			}
			case EPlatform.BaiduFeed:
			{
				QuaveNor.Baidu.Feed.AuthBaiduFeed authBaidu2 = new QuaveNor.Baidu.Feed.AuthBaiduFeed();
				authBaidu2.Username = model.AccName;
				authBaidu2.Password = model.LoginPwd;
				authBaidu2.Token = BaiduTokenManager.BaiduToken;
				return authBaidu2;
			}
			}
			return null;
		}

		/// <summary>
		/// The header from the credentials that the V4 start's builders (ConfigEvents, as Auth.TryAuth* call
		/// them) give from V4.Auth's token cache, regaining a token that needs it. Null where no builder is
		/// set, it finds no token, or it serves no such platform.
		/// </summary>
		private static object GetAuthHeaderV4(Auth auth)
		{
			// Each Try call fills its credentials only on success, and a failed call gives null.
			// HuiChuan and BaiduFeed have no case here, so in this path they also give null.
			switch (auth.Plat)
			{
			case EPlatform.Baidu:
				return auth.TryAuthBaidu(out var bd) ? new QuaveNor.Baidu.AuthBaidu { Username = bd.UserName, Password = bd.Password, Token = bd.Token, Target = bd.Target } : null;
			case EPlatform.Qh360:
				return auth.TryAuthQh360(out var qh) ? new QuaveNor.QH360.AuthQH360 { AccountId = qh.AccountId, AccessToken = qh.AccessToken, Username = qh.UserName } : null;
			case EPlatform.Sogou:
				return auth.TryAuthSogou(out var sg) ? new QuaveNor.Sogou.AuthSogou { AccountId = sg.AccountId, Username = sg.UserName, Password = sg.Password, ETokenType = sg.TokenType } : null;
			case EPlatform.Velsalix:
				// ClientTarget is the same constant as in the stored-record path. This header also
				// takes the password and the target from the V4 credentials.
				return auth.TryAuthVelsalix(out var sm) ? new QuaveNor.Velsalix.AuthVelsalix { AccountId = sm.AccountId, ClientTarget = "4", Token = sm.Token, Username = sm.UserName, Password = sm.Password, Target = sm.Target } : null;
			case EPlatform.Tencent:
				return auth.TryAuthTencent(out var tc) ? new QuaveNor.Tencent.AuthTencent { AccountId = tc.AccountId, AccessToken = tc.AccessToken, Username = tc.UserName } : null;
			case EPlatform.TouTiao:
				return auth.TryAuthToutiao(out var tt) ? new QuaveNor.Toutiao.AuthToutiao { AccountId = tt.AccountId, AccessToken = tt.AccessToken, Username = tt.UserName } : null;
			case EPlatform.KuaiShou:
				return auth.TryAuthKuaishou(out var ks) ? new QuaveNor.Kuaishou.AuthKuaishou { AccountId = ks.AccountId, AccessToken = ks.AccessToken, AccountName = ks.UserName } : null;
			}
			return null;
		}

		/// <summary>
		/// The user ids are read from QuaveNor.Ellanix.User when the Auth is built, so the Auth
		/// keeps whichever user was current at that moment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Auth GetAuth_Event(EPlatform plat, long account, EDataType dataType, int tokenType = 0)
		{
			return new Auth
			{
				Plat = plat,
				AccountId = account,
				DataType = dataType,
				ETokenType = tokenType,
				UMainid = QuaveNor.Ellanix.User.UserId,
				Userid = QuaveNor.Ellanix.User.TempUserId
			};
		}

		/// <summary>
		/// Passes the platform to Prilarix.Data.Config as its int value, together with the folder
		/// type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetUserMaterialPath_Event(EPlatform plat, EForderType fType)
		{
			return Prilarix.Data.Config.GetUserMaterialPath((int)plat, fType);
		}

		/// <summary>
		/// True only for 0 through 3, so 4 or -1 gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isSql(int q)
		{
			return q == 0 || q == 1 || q == 2 || q == 3;
		}

		/// <summary>
		/// Baidu, Qh360, Sogou and Velsalix share the SEM index, and HuiChuan asks for its Data
		/// database. XiaoLu takes a per-user index that ignores platform and account, and any other
		/// platform falls through to the generic Feed index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DBIndex GetTransaction(Auth a)
		{
			switch (a.Plat)
			{
			case EPlatform.Baidu:
				return SEM.GetIndex(a.UMainid, a.Userid, (int)a.Plat, a.AccountId);
			case EPlatform.Qh360:
				return SEM.GetIndex(a.UMainid, a.Userid, (int)a.Plat, a.AccountId);
			case EPlatform.Sogou:
				return SEM.GetIndex(a.UMainid, a.Userid, (int)a.Plat, a.AccountId);
			case EPlatform.Velsalix:
				return SEM.GetIndex(a.UMainid, a.Userid, (int)a.Plat, a.AccountId);
			case EPlatform.TouTiao:
				return FeedToutiao.GetIndex(a.UMainid, a.Userid, (int)a.Plat, a.AccountId);
			case EPlatform.KuaiShou:
				return FeedKuaiShou.GetIndex(a.UMainid, a.Userid, (int)a.Plat, a.AccountId);
			case EPlatform.HuiChuan:
				return FeedHuiChuan.GetIndex(a.UMainid, a.Userid, (int)a.Plat, a.AccountId, EDataBase.Data);
			case EPlatform.BaiduFeed:
				return FeedBaiduFeed.GetIndex(a.UMainid, a.Userid, (int)a.Plat, a.AccountId);
			case EPlatform.XiaoLu:
				return Xiaolu.GetUserIndex(a.UMainid, a.Userid);
			}
			return Feed.GetIndex(a.UMainid, a.Userid, (int)a.Plat, a.AccountId);
		}

		/// <summary>
		/// Gives the XiaoLu per-user index whatever the auth's platform is, so only UMainid and
		/// Userid matter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DBIndex GetTransaction_XLCustom(Auth a)
		{
			return Xiaolu.GetUserIndex(a.UMainid, a.Userid);
		}
	}
}
