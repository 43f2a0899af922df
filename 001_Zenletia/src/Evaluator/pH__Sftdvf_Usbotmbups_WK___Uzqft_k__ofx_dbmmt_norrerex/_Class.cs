/*
 * Declares a set of shared static atoms and an initializer that prepares an environment in a fixed
 * order. Primitives are registered first, then a clause-forcing pass runs, then two installers run
 * with their results fully forced. Constants is partial, so other parts may add to the same type.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
	public partial class Constants
	{
		/// <summary>
		/// Each atom is created once when Constants is first accessed and is shared through a
		/// public static field, so every reader sees the same instance.
		/// </summary>
		public static StringAtom _atom_java_lang_String = new StringAtom("java.lang.String");
		public static StringAtom _atom_x = new StringAtom("x");
		public static StringAtom _atom_com_ms_lang_Delegate = new StringAtom("com.ms.lang.Delegate");
		public static StringAtom _atom_get = new StringAtom("get");
		public static StringAtom _atom_callback = new StringAtom("callback");
		public static StringAtom _atom_set = new StringAtom("set");
		/// <summary>
		/// The number suffixes only order these fields and are not the stored values; for example,
		/// _integeratom1 holds 0 and _integeratom2 holds 1.
		/// </summary>
		public static IntegerAtom _integeratom1 = new IntegerAtom(0L);
		public static StringAtom _atom_empty = new StringAtom("");
		public static StringAtom _atom_enclosingInstance = new StringAtom("enclosingInstance");
		public static IntegerAtom _integeratom2 = new IntegerAtom(1L);
		public static CharacterAtom _characteratom1 = new CharacterAtom('g');
		public static StringAtom _atom_AnonymousClass = new StringAtom("AnonymousClass");
		public static CharacterAtom _characteratom2 = new CharacterAtom('s');
		public static CharacterAtom _characteratom3 = new CharacterAtom('t');
		public static IntegerAtom _integeratom3 = new IntegerAtom(2L);
		public static StringAtom _atom_is = new StringAtom("is");
		public static CharacterAtom _characteratom4 = new CharacterAtom('e');
		public static CharacterAtom _characteratom5 = new CharacterAtom('i');
		public static CharacterAtom _characteratom6 = new CharacterAtom('.');
		public static StringAtom _atom_this = new StringAtom("this");
		public static StringAtom _atom__Class = new StringAtom("_Class");
	}

	public class FileInitializer : FileBase
	{
		public int initialize(Environment env, Globals globals)
		{
			// Primitives go into env first, so they are present before the clauses and installers
			// run.
			PrimitiveInitializer.initializeprimitives(env);
			ForceClauses(env, globals).forceAllSolutions();
			// Each Install result is fully forced before the next step starts.
			AppendTypeConstructor.Install(TranslationSymbols.NewOperatorSymbol, env, globals).forceAllSolutions();
			TypeDefinition.Install(TranslationSymbols.NewDotSymbol, env, globals).forceAllSolutions();
			// Returns 1 whenever no step throws; no path returns another value.
			return 1;
		}

		/// <summary>
		/// Uses neither env nor globals; it forces nil 40 times and returns nil, which the caller
		/// then forces once more.
		/// </summary>
		public Flowable ForceClauses(Environment env, Globals globals)
		{
			for (int clause = 0; clause < 40; clause++)
			{
				((Sexp)Compound.nil).forceAllSolutions();
			}
			return Compound.nil;
		}
	}
}
