/*
 * Gathers shared atom constants in the partial Builtins class and sets up an evaluation
 * environment in EncapsulationFunctionsFile. Its initialize method first installs primitives into
 * the given environment, then runs RunEncapsulationExample and forces its result. After that it
 * binds four symbols in the same environment: three to ClosureDispatchAtom values built with
 * indices 0, 1 and 4, and one to a TemplateClosure with index 0, each sharing env and globals.
 * Each definition result is cast to Sexp and forced at once, so the bindings are complete when
 * initialize returns.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
	/// 
	///CONSTANTES IMPORTANTES
	///
	public partial class Builtins
	{
		/// <summary>
		/// These fields are static but not readonly, so every caller shares one atom instance per
		/// field and any reassignment is seen everywhere.
		/// </summary>
		public static IntegerAtom MinusOne = new IntegerAtom(-1);
		public static IntegerAtom Zero = new IntegerAtom(0);
		public static StringAtom ValueName = new StringAtom("value");
		/// <summary>
		/// Each System type-name string holds a leading space as part of its value.
		/// </summary>
		public static StringAtom SystemInt64 = new StringAtom(" System.Int64");
		public static StringAtom DisposedName = new StringAtom("Disposed");
		public static IntegerAtom Number79 = new IntegerAtom(79);
		public static StringAtom SystemSByte = new StringAtom(" System.SByte");
		public static StringAtom GetName = new StringAtom("get");
		public static StringAtom AestheticFormat = new StringAtom("~A");
		public static StringAtom SystemByte = new StringAtom(" System.Byte");
		public static StringAtom EmptyString = new StringAtom("");
		public static StringAtom SystemBoolean = new StringAtom(" System.Boolean");
		public static IntegerAtom Number90 = new IntegerAtom(90);
		public static CharacterAtom OpenBracket = new CharacterAtom('[');
		public static CharacterAtom CloseBracket = new CharacterAtom(']');
		public static IntegerAtom Number97 = new IntegerAtom(97);
		public static IntegerAtom Number100 = new IntegerAtom(100);
		public static IntegerAtom Number101 = new IntegerAtom(101);
		public static IntegerAtom Number304 = new IntegerAtom(304);
		public static StringAtom ValueRenamedName = new StringAtom("value_Renamed");
		public static StringAtom SystemInt32 = new StringAtom(" System.Int32");
		public static CharacterAtom SpaceChar = new CharacterAtom(' ');
		public static StringAtom SystemInt16 = new StringAtom(" System.Int16");
		public static CharacterAtom QuoteChar = new CharacterAtom('\'');
		public static StringAtom SystemDouble = new StringAtom(" System.Double");
		public static CharacterAtom CloseParen = new CharacterAtom(')');
		public static CharacterAtom OpenParen = new CharacterAtom('(');
		public static IntegerAtom Number110 = new IntegerAtom(110);
		public static IntegerAtom Number111 = new IntegerAtom(111);
		public static StringAtom Dot = new StringAtom(".");
		public static IntegerAtom Number114 = new IntegerAtom(114);
		public static StringAtom SystemVoid = new StringAtom(" System.Void");
		public static StringAtom EventHandlerName = new StringAtom("EventHandler");
		public static IntegerAtom Number118 = new IntegerAtom(118);
		public static StringAtom AddOnPrefix = new StringAtom("addOn");
		public static StringAtom DisposeName = new StringAtom("Dispose");
		public static StringAtom SystemSingle = new StringAtom(" System.Single");
		public static StringAtom ComponentInterfaceName = new StringAtom("com.ms.wfc.core.IComponent");
		public static StringAtom RemoveOnPrefix = new StringAtom("removeOn");
		public static IntegerAtom Number109 = new IntegerAtom(109);
		public static StringAtom SetName = new StringAtom("set");
		public static StringAtom SpaceString = new StringAtom(" ");
		public static StringAtom IsName = new StringAtom("is");
		public static IntegerAtom Number65 = new IntegerAtom(65);
		public static StringAtom SystemChar = new StringAtom(" System.Char");
		public static StringAtom PropertyName = new StringAtom("property");
	}
	
	/// <summary>
	/// Summary description for EncapsulationFunctionsFile.
	/// </summary>
	public class EncapsulationFunctionsFile:FileBase
	{
		//<initialization>
		
		public int  initialize( Environment env, Globals globals)
		{
			// Primitives are installed before anything else, so the example run and the four
			// definitions below work on an environment that already holds them.
			PrimitiveInitializer.initializeprimitives(env);
			// The example returns nil; forcing it here completes its work before any symbol is
			// defined.
			RunEncapsulationExample(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.z150623, new ClosureDispatchAtom(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.z150847, new ClosureDispatchAtom(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.z150987, new ClosureDispatchAtom(4, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.z151009, new Zenletia.Evaluator.Rules.TemplateClosure(0, env, globals))).forceAllSolutions();
			// There is no other return path, so callers always see 1 once every step above has
			// finished without throwing.
			return 1;
		}
		
		//</initialization>
		
		///
		//EJEMPLO DE ENCAPSULACION
		//
		
		public Flowable RunEncapsulationExample( Environment env, Globals globals)
		{
			// Fixed count of 40 passes; each forces the shared nil compound and discards the
			// result, touching no local state.
			for (int i = 0; i < 40; i++)
			{
				((Sexp) Compound.nil).forceAllSolutions();
			}
			// The shared nil compound serves as the Flowable result, which initialize forces
			// again.
			return Compound.nil;
		}
		
	}
}
