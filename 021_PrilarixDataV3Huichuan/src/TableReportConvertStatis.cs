/*
 * Declares a table type, derived from Table, that holds a date-info field, an update key string
 * and 167 Column fields named column1 through column167. All construction goes through the public
 * constructor. It first lets the Table base constructor run with the given name, title and
 * database keys, and then calls InitializeAttribute. The protected parameterless constructor only
 * forwards to the public one.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
	public partial class TableReportConvertStatis : Table
	{
		/// <summary>
		/// Private, and neither constructor assigns it, so it holds null until some other member of
		/// the class sets it.
		/// </summary>
		private MDateInfo dateInfo;

		/// <summary>
		/// Protected, so derived tables can read or change it. No constructor assigns it, so it
		/// starts as null.
		/// </summary>
		protected string UpdateKey;

		/// <summary>
		/// The column fields are numbered without gaps from column1 to column167. Neither
		/// constructor assigns any of them directly, so each stays null unless InitializeAttribute
		/// or another member sets it.
		/// </summary>
		private Column column1;

		private Column column2;

		private Column column3;

		private Column column4;

		private Column column5;

		private Column column6;

		private Column column7;

		private Column column8;

		private Column column9;

		private Column column10;

		private Column column11;

		private Column column12;

		private Column column13;

		private Column column14;

		private Column column15;

		private Column column16;

		private Column column17;

		private Column column18;

		private Column column19;

		private Column column20;

		private Column column21;

		private Column column22;

		private Column column23;

		private Column column24;

		private Column column25;

		private Column column26;

		private Column column27;

		private Column column28;

		private Column column29;

		private Column column30;

		private Column column31;

		private Column column32;

		private Column column33;

		private Column column34;

		private Column column35;

		private Column column36;

		private Column column37;

		private Column column38;

		private Column column39;

		private Column column40;

		private Column column41;

		private Column column42;

		private Column column43;

		private Column column44;

		private Column column45;

		private Column column46;

		private Column column47;

		private Column column48;

		private Column column49;

		private Column column50;

		private Column column51;

		private Column column52;

		private Column column53;

		private Column column54;

		private Column column55;

		private Column column56;

		private Column column57;

		private Column column58;

		private Column column59;

		private Column column60;

		private Column column61;

		private Column column62;

		private Column column63;

		private Column column64;

		private Column column65;

		private Column column66;

		private Column column67;

		private Column column68;

		private Column column69;

		private Column column70;

		private Column column71;

		private Column column72;

		private Column column73;

		private Column column74;

		private Column column75;

		private Column column76;

		private Column column77;

		private Column column78;

		private Column column79;

		private Column column80;

		private Column column81;

		private Column column82;

		private Column column83;

		private Column column84;

		private Column column85;

		private Column column86;

		private Column column87;

		private Column column88;

		private Column column89;

		private Column column90;

		private Column column91;

		private Column column92;

		private Column column93;

		private Column column94;

		private Column column95;

		private Column column96;

		private Column column97;

		private Column column98;

		private Column column99;

		private Column column100;

		private Column column101;

		private Column column102;

		private Column column103;

		private Column column104;

		private Column column105;

		private Column column106;

		private Column column107;

		private Column column108;

		private Column column109;

		private Column column110;

		private Column column111;

		private Column column112;

		private Column column113;

		private Column column114;

		private Column column115;

		private Column column116;

		private Column column117;

		private Column column118;

		private Column column119;

		private Column column120;

		private Column column121;

		private Column column122;

		private Column column123;

		private Column column124;

		private Column column125;

		private Column column126;

		private Column column127;

		private Column column128;

		private Column column129;

		private Column column130;

		private Column column131;

		private Column column132;

		private Column column133;

		private Column column134;

		private Column column135;

		private Column column136;

		private Column column137;

		private Column column138;

		private Column column139;

		private Column column140;

		private Column column141;

		private Column column142;

		private Column column143;

		private Column column144;

		private Column column145;

		private Column column146;

		private Column column147;

		private Column column148;

		private Column column149;

		private Column column150;

		private Column column151;

		private Column column152;

		private Column column153;

		private Column column154;

		private Column column155;

		private Column column156;

		private Column column157;

		private Column column158;

		private Column column159;

		private Column column160;

		private Column column161;

		private Column column162;

		private Column column163;

		private Column column164;

		private Column column165;

		private Column column166;

		/// <summary>
		/// column167 is the highest-numbered column field; the numbers rise by one from column1
		/// with none skipped, giving 167 fields in all.
		/// </summary>
		private Column column167;

		/// <summary>
		/// Passes a null name and an empty title to the public constructor. Because no keys are
		/// given for the params parameter, it also passes an empty DBKey array, so the base
		/// constructor and InitializeAttribute still run. Being protected, it can only be called
		/// from this class or a type derived from it.
		/// </summary>
		protected TableReportConvertStatis() : this(null, string.Empty) { }
		/// <summary>
		/// The base Table constructor receives name, title and dbKeys before this body runs, so
		/// InitializeAttribute always sees the base state already set up. NoInlining keeps the JIT
		/// from inlining this constructor into its callers, so it always runs as its own call
		/// frame.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TableReportConvertStatis(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
		{
			// The metric columns that the report rows store and the report screens read (nothing else creates them).
			InitializeAttribute();
		}
	}
}
