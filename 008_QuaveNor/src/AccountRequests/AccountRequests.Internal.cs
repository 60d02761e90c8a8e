/*
 * Request and response data holders, nested in AccountMessages (which derives from ApiClientBase),
 * for account notes, company links, batch account adds, account listings, per-platform counts,
 * child-user creation and id transfer. None of these types has logic beyond storing and returning
 * its private fields, so any checking happens wherever they are filled or read. The request
 * classes set defaults in their constructors: EPlatform.UnKnow or EProduct.UnKnow for enums, 0 for
 * ids and string.Empty for text. Their collection fields are left null. The plain holder classes
 * at the end use Get/Set method pairs instead of properties and rely on CLR defaults.
 */
using ServiceBase;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace AccountRequests
{
	internal partial class AccountMessages : ApiClientBase
	{
		public partial class TransferRequest
		{
			/// <summary>
			/// Reads and writes targetUid directly, with no check, so a negative or zero id passes
			/// straight through.
			/// </summary>
			public long TargetUid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.targetUid;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.targetUid = value;
				}
			}

			/// <summary>
			/// Resets targetUid to 0, which is also the CLR default for a long.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TransferRequest()
			{
				this.targetUid = 0L;
			}
		}

		/// <summary>
		/// Attaches one text note to one account on one platform. [Serializable] opts the type into
		/// field-based runtime serialization, so renaming or retyping its private fields changes
		/// that form.
		/// </summary>
		[Serializable]
		public class AccNoteRequest
		{
			/// <summary>
			/// Every accessor in this file carries NoInlining, so the JIT keeps each get and set as
			/// a real call. Accessors added later would need the same attribute to match.
			/// </summary>
			public EPlatform Plat
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.platform;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.platform = value;
				}
			}

			public long Accid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.accountId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.accountId = value;
				}
			}

			public string Note
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.note;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.note = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AccNoteRequest()
			{
				// After construction Note is empty rather than null. It becomes null only if a
				// caller assigns null through the setter.
				this.platform = EPlatform.UnKnow;
				this.accountId = 0L;
				this.note = string.Empty;
			}

			private EPlatform platform;

			private long accountId;

			private string note;
		}

		/// <summary>
		/// Applies one note to many accounts at once, grouped by platform, together with a Uid and
		/// a Gid.
		/// </summary>
		[Serializable]
		public class AccNotesEditorRequest
		{
			/// <summary>
			/// Uid is backed by the field uid2, not by a field named uid.
			/// </summary>
			public long Uid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.uid2;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.uid2 = value;
				}
			}

			public long Gid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.gid;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.gid = value;
				}
			}

			/// <summary>
			/// Maps each platform to the account ids on it. For example, two platform keys holding
			/// three ids each address six accounts. List keeps duplicate ids, and a platform can
			/// appear only once as a key.
			/// </summary>
			public Dictionary<EPlatform, List<long>> AccIds
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.accIds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.accIds = value;
				}
			}

			public string Note
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.note;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.note = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AccNotesEditorRequest()
			{
				// accIds is not created here, so AccIds returns null until a dictionary is
				// assigned, and callers must assign it before enumerating.
				this.uid2 = 0L;
				this.gid = 0L;
				this.note = string.Empty;
			}

			private long uid2;

			private long gid;

			private Dictionary<EPlatform, List<long>> accIds;

			private string note;
		}

		/// <summary>
		/// Links one account on one platform to one company id. All three values start as UnKnow or
		/// 0.
		/// </summary>
		[Serializable]
		public class AccCompanyRequest
		{
			public EPlatform Plat
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.platform;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.platform = value;
				}
			}

			public long Accid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.accountId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.accountId = value;
				}
			}

			public long Cmpid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.companyId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.companyId = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AccCompanyRequest()
			{
				this.platform = EPlatform.UnKnow;
				this.accountId = 0L;
				this.companyId = 0L;
			}

			private EPlatform platform;

			private long accountId;

			private long companyId;
		}

		/// <summary>
		/// Batch form of the company link: one Cmpid applied to every id in AccIds.
		/// </summary>
		[Serializable]
		public class AccCompanysEditorRequest
		{
			public Dictionary<EPlatform, List<long>> AccIds
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.accIds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.accIds = value;
				}
			}

			public long Cmpid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.companyId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.companyId = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AccCompanysEditorRequest()
			{
				// Only companyId is set here, so AccIds stays null until assigned.
				this.companyId = 0L;
			}

			private Dictionary<EPlatform, List<long>> accIds;

			private long companyId;
		}

		/// <summary>
		/// Adds several accounts in one call under a product, a platform and an agent id. ParName
		/// and ParPwd travel with the batch, and Accs carries one QuaveNor.User.AccAddRequest entry
		/// per account.
		/// </summary>
		[Serializable]
		public class AccAddsRequest
		{
			public EProduct Proid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.product;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.product = value;
				}
			}

			public EPlatform Plat
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.platform;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.platform = value;
				}
			}

			public long AgentId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.agentId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.agentId = value;
				}
			}

			public string ParName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.parName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.parName = value;
				}
			}

			/// <summary>
			/// The setter stores the string exactly as given, without trimming or transforming it.
			/// </summary>
			public string ParPwd
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.parPwd;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.parPwd = value;
				}
			}

			/// <summary>
			/// Accs starts null, and an empty list is a different value from null. Code that counts
			/// or enumerates entries must handle both.
			/// </summary>
			public List<QuaveNor.User.AccAddRequest> Accs
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.accs;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.accs = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AccAddsRequest()
			{
				this.product = EProduct.UnKnow;
				this.platform = EPlatform.UnKnow;
				this.agentId = 0L;
				this.parName = string.Empty;
				this.parPwd = string.Empty;
			}

			private EProduct product;

			private EPlatform platform;

			private long agentId;

			private string parName;

			private string parPwd;

			private List<QuaveNor.User.AccAddRequest> accs;
		}

		/// <summary>
		/// Response holding Parid and ParName, which start as 0 and string.Empty.
		/// </summary>
		[Serializable]
		public class ResAccAddsResponse
		{
			public long Parid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.parid;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.parid = value;
				}
			}

			public string ParName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.parName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.parName = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ResAccAddsResponse()
			{
				this.parid = 0L;
				this.parName = string.Empty;
			}

			private long parid;

			private string parName;
		}

		/// <summary>
		/// Asks for accounts of one product across a set of platforms.
		/// </summary>
		[Serializable]
		public class AccListRequest
		{
			public EProduct Proid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.product;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.product = value;
				}
			}

			/// <summary>
			/// The array stored here is the caller's own reference. The constructor leaves it null,
			/// and a null array is distinct from a zero-length one.
			/// </summary>
			public EPlatform[] Plats
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.plats2;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.plats2 = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AccListRequest()
			{
				// Only product receives a default, so plats2 remains null.
				this.product = EProduct.UnKnow;
			}

			private EProduct product;

			private EPlatform[] plats2;
		}

		/// <summary>
		/// Pairs a user id with a list of platforms. The properties are named in lower case (uid,
		/// plats) and backed by uid3 and plats3. Any serializer that maps by property name will
		/// emit those lower-case names.
		/// </summary>
		[Serializable]
		public class AccPlatNumRequest
		{
			public long uid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.uid3;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.uid3 = value;
				}
			}

			public List<EPlatform> plats
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.plats3;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.plats3 = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AccPlatNumRequest()
			{
				// plats3 is not created, so plats returns null until assigned.
				this.uid3 = 0L;
			}

			private long uid3;

			private List<EPlatform> plats3;
		}

		/// <summary>
		/// Carries the fields for creating a child user under an agent: agent id and name, user
		/// name, company, SProid and Code.
		/// </summary>
		[Serializable]
		public class UserAddChildRequest
		{
			public long Agid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.agid;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.agid = value;
				}
			}

			public string AgName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.agName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.agName = value;
				}
			}

			public string UName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.uName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.uName = value;
				}
			}

			public string Company
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.company;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.company = value;
				}
			}

			/// <summary>
			/// SProid is an int, unlike the EProduct-typed product fields of the other requests.
			/// </summary>
			public int SProid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.sproid;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.sproid = value;
				}
			}

			public string Code
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.code;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.code = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public UserAddChildRequest()
			{
				this.agid = 0L;
				this.agName = string.Empty;
				this.uName = string.Empty;
				this.company = string.Empty;
				// SProid defaults to 1100 rather than 0, so a caller that never sets it sends
				// 1100.
				this.sproid = 1100;
				this.code = string.Empty;
			}

			private long agid;

			private string agName;

			private string uName;

			private string company;

			private int sproid;

			private string code;
		}

		/// <summary>
		/// Holds an id and a label behind Get/Set methods. The constructor is empty, so the id
		/// starts at 0 and the label at null, not string.Empty as in the request classes.
		/// </summary>
		public class AccountInfo
		{
			private long accountId;

			private string label;

			/// <summary>
			/// SpecialName does not turn this into a C# property, so callers use GetId() and
			/// SetId(...) as ordinary method calls.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public long GetId()
			{
				return this.accountId;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetId(long a)
			{
				this.accountId = a;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public string GetLabel()
			{
				return this.label;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetLabel(string a)
			{
				this.label = a;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AccountInfo()
			{
			}
		}

		/// <summary>
		/// Wraps a single string whose value is null until SetText is called.
		/// </summary>
		public class NoteContainer
		{
			private string text;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public string GetText()
			{
				return this.text;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetText(string a)
			{
				this.text = a;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public NoteContainer()
			{
			}
		}

		/// <summary>
		/// Wraps a single long, which reads 0 until SetValue is called.
		/// </summary>
		public class IdHolder
		{
			private long value;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public long GetValue()
			{
				return this.value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetValue(long a)
			{
				this.value = a;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IdHolder()
			{
			}
		}

		/// <summary>
		/// Groups name, password, product, account id and a second product value. Nothing is set in
		/// the constructor, so both strings start null and both enum fields start at the underlying
		/// value 0.
		/// </summary>
		public class AccountDetails
		{
			private string name;

			private string password;

			private EProduct product;

			private long accountId;

			/// <summary>
			/// backupProduct is a separate field from product, so setting one leaves the other
			/// unchanged.
			/// </summary>
			private EProduct backupProduct;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public string GetName()
			{
				return this.name;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetName(string a)
			{
				this.name = a;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public string GetPassword()
			{
				return this.password;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetPassword(string a)
			{
				this.password = a;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public EProduct GetProduct()
			{
				return this.product;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetProduct(EProduct a)
			{
				this.product = a;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public long GetAccountId()
			{
				return this.accountId;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetAccountId(long a)
			{
				this.accountId = a;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public EProduct GetBackupProduct()
			{
				return this.backupProduct;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetBackupProduct(EProduct a)
			{
				this.backupProduct = a;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AccountDetails()
			{
			}
		}

		public partial class AccountListHolder
		{
			private List<AccountMessages.AccountListItem> items;

			/// <summary>
			/// Returns the stored list reference itself, not a copy, so any Add or Remove a caller
			/// makes changes the list this holder keeps.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public List<AccountMessages.AccountListItem> GetItems()
			{
				return this.items;
			}
		}
	}
}
