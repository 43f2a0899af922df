/*
 * Collects a fixed set of symbol atoms as public static fields, so other code can read them
 * directly instead of looking each name up again. Each field is filled by passing a literal name
 * to SymbolTable.getSymbol when the class is statically initialized. The names are plain
 * placeholders such as p1 to p12 and a, b, c, along with names beginning with %, $ or >>. The
 * class has no methods.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq {
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	/// <summary>
	/// The class has only static fields, so C# runs all their initializers before the first read of
	/// any of them.
	/// </summary>
	public class xxxx {
		
		/// <summary>
		/// The numbers in field names do not follow the symbol names: z160937 holds p4 while m60934
		/// holds p1, so find a field by its string, not its number.
		/// </summary>
		public static SymbolAtom z160937 = 
						SymbolTable.getSymbol("p4");
		public static SymbolAtom m60936 = 
						SymbolTable.getSymbol("p3");
		public static SymbolAtom z160923 = 
						SymbolTable.getSymbol("%public");
		public static SymbolAtom z160935 = 
						SymbolTable.getSymbol("p2");
		public static SymbolAtom m60934 = 
						SymbolTable.getSymbol("p1");
		public static SymbolAtom z160905 = 
						SymbolTable.getSymbol("b");
		public static SymbolAtom m60904 = 
						SymbolTable.getSymbol("a");
		/// <summary>
		/// A $ name and a % name are different strings, so "$dot" here and "%dot" in z160915 are
		/// two separate lookups.
		/// </summary>
		public static SymbolAtom m60908 = 
						SymbolTable.getSymbol("$dot");
		public static SymbolAtom z160911 = 
						SymbolTable.getSymbol("$call");
		public static SymbolAtom z160957 = 
						SymbolTable.getSymbol("p");
		/// <summary>
		/// The "&gt;&gt;new-" names and "&gt;&gt;old-params" further down are requested by their
		/// exact text, including both leading characters.
		/// </summary>
		public static SymbolAtom z160921 = 
						SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom m60892 = 
						SymbolTable.getSymbol("expression");
		public static SymbolAtom m61546 = 
						SymbolTable.getSymbol("equal?");
		public static SymbolAtom z160943 = 
						SymbolTable.getSymbol("%variable");
		public static SymbolAtom m60944 = 
						SymbolTable.getSymbol("%byval");
		public static SymbolAtom z160945 = 
						SymbolTable.getSymbol("%var");
		public static SymbolAtom m60946 = 
						SymbolTable.getSymbol("name");
		public static SymbolAtom m61846 = 
						SymbolTable.getSymbol("p6");
		public static SymbolAtom z164059 = 
						SymbolTable.getSymbol("%char");
		public static SymbolAtom z161545 = 
						SymbolTable.getSymbol("%valinarray");
		public static SymbolAtom m61122 = 
						SymbolTable.getSymbol("p5");
		public static SymbolAtom z161849 = 
						SymbolTable.getSymbol("p9");
		public static SymbolAtom m60896 = 
						SymbolTable.getSymbol("%id");
		public static SymbolAtom m64008 = 
						SymbolTable.getSymbol("c");
		public static SymbolAtom m62384 = 
						SymbolTable.getSymbol("p12");
		public static SymbolAtom z164011 = 
						SymbolTable.getSymbol("$=");
		public static SymbolAtom z161547 = 
						SymbolTable.getSymbol("$super");
		public static SymbolAtom m61544 = 
						SymbolTable.getSymbol("%cast");
		public static SymbolAtom z163925 = 
						SymbolTable.getSymbol("%override");
		public static SymbolAtom z160913 = 
						SymbolTable.getSymbol("%integer");
		public static SymbolAtom m60922 = 
						SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom m62788 = 
						SymbolTable.getSymbol("%float");
		public static SymbolAtom m61848 = 
						SymbolTable.getSymbol("p8");
		public static SymbolAtom z162383 = 
						SymbolTable.getSymbol("p11");
		public static SymbolAtom m62382 = 
						SymbolTable.getSymbol("p10");
		public static SymbolAtom m64012 = 
						SymbolTable.getSymbol("%=");
		/// <summary>
		/// These fields are not readonly, so reassigning one anywhere changes the atom that every
		/// later reader sees.
		/// </summary>
		public static SymbolAtom z164459 = 
						SymbolTable.getSymbol("not-map");
		public static SymbolAtom m60940 = 
						SymbolTable.getSymbol("%out-param");
		public static SymbolAtom z161847 = 
						SymbolTable.getSymbol("p7");
		public static SymbolAtom m60924 = 
						SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom m63926 = 
						SymbolTable.getSymbol("%abstract");
		public static SymbolAtom z160917 = 
						SymbolTable.getSymbol("%param");
		public static SymbolAtom z160915 = 
						SymbolTable.getSymbol("%dot");
		public static SymbolAtom m61024 = 
						SymbolTable.getSymbol("%ref-param");
		public static SymbolAtom z160947 = 
						SymbolTable.getSymbol("%byref");
		public static SymbolAtom m60916 = 
						SymbolTable.getSymbol("->");
		public static SymbolAtom m60914 = 
						SymbolTable.getSymbol("%call");
		public static SymbolAtom z164021 = 
						SymbolTable.getSymbol("%new");
		public static SymbolAtom m64022 = 
						SymbolTable.getSymbol("current-class");
		public static SymbolAtom m60912 = 
						SymbolTable.getSymbol("map-cast");
		/// <summary>
		/// No initializer reads another field, so a new field can go anywhere in the class as one
		/// more getSymbol call with its literal name.
		/// </summary>
		public static SymbolAtom m60920 = 
						SymbolTable.getSymbol(">>old-params");
	}
	
}
