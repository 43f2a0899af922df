/*
 * Holds the symbol atoms that the generated matchers and rewrite code compare against or look up,
 * one public static field per name, each obtained from SymbolTable.getSymbol when the class is
 * first initialised. The closure refers to these fields instead of string literals. m33076 names
 * the bound variable expression, z133097 and m33092 are the heads $call and $dot it matches, and
 * m33088 and z133089 are the pattern variables a and b. The fields for %call, %dot, ->, %param,
 * >>new-decl, >>new-mods, %public, %override, >>new-params and %id name the operators fetched from
 * the environment to build results.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
{
	/// <summary>
	/// Only the static fields are read; the public constructor does nothing, so an instance carries
	/// no state.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// Each initializer depends only on its own string literal and on no other field; the
		/// fields are public and not readonly, so assigning one changes the symbol every reader
		/// compares against or looks up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133197 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
		/// <summary>
		/// Fetched from the environment by the &gt;&gt;old-params rewrite and applied to a
		/// one-element list holding m7352.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33080 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133391 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133395 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byref");
		/// <summary>
		/// Fetched by the ($call ($dot a b)) rewrite and applied to a list holding only the value
		/// bound to a.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33100 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35140 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p11");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133389 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135141 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p12");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35142 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p13");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135143 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p14");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35144 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p15");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133135 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33136 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133147 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133245 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
		/// <summary>
		/// Applied to the results of %public and %override to form the second argument of
		/// &gt;&gt;new-decl.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33106 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
		/// <summary>
		/// Applied to no arguments; its result is the first element passed to &gt;&gt;new-mods.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133107 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133205 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%float");
		/// <summary>
		/// Outer operator of the &gt;&gt;old-params rewrite, receiving FALSE first among its five
		/// arguments.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133105 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
		/// <summary>
		/// Applied to no arguments; its result is the fourth argument of &gt;&gt;new-decl.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133109 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33110 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133111 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33112 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133113 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// Applied to no arguments; its result is the second element passed to &gt;&gt;new-mods.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33108 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33390 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33200 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35138 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p9");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135139 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p10");
		/// <summary>
		/// Applied to no arguments; its result is the second element in the list given to %call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133101 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		/// <summary>
		/// Applied to the list formed by the -&gt; result and m38060.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133099 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		/// <summary>
		/// Outer operator of the ($call ($dot a b)) rewrite.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33098 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33392 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$super");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135589 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35590 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35620 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133227 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35640 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
		/// <summary>
		/// Head that expression_5877 requires, with nothing after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33104 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33196 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133195 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35584 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33094 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133093 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		/// <summary>
		/// Bound by expression_5882 to the second element after $dot; binding and lookup must use
		/// this same field for the name to resolve.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133089 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		/// <summary>
		/// Bound by expression_5882 to the first element after $dot and looked up when building the
		/// -&gt; call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33088 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34230 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%ref-param");
		/// <summary>
		/// Head checked by expression_5876 at the outer level of the form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133097 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135583 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-type-of?");
		/// <summary>
		/// Pattern variable that apply binds to the incoming arguments and global_code looks up to
		/// get the form to rewrite.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33076 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33388 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%out-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133199 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p7");
		/// <summary>
		/// Head checked by expression_5881 on the single argument of $call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33092 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35628 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33198 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p6");
		public xxxx()
		{
		}
	}
}
