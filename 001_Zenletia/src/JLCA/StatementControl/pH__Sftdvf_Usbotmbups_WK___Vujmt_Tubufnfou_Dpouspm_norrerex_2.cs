/*
 * Defines a holder of constant character, integer and string atoms, and a FileBase subclass whose
 * initialize method prepares the given environment and then runs the program named
 * ">>statements-control". The setup happens in a fixed order: primitives, a property form, an amb
 * form, and finally the program run.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Tubufnfou_Dpouspm_norrerex;


namespace Zenletia.JLCA.StatementControl
{
	/// <summary>
	/// The static initializers build each atom once, and every reader of a field shares that same
	/// instance.
	/// </summary>
	public class Literals
	{
		public static CharacterAtom SlashChar = new CharacterAtom('/');
		public static IntegerAtom OneInteger = new IntegerAtom(1L);
		public static CharacterAtom LetterX = new CharacterAtom('x');
		public static CharacterAtom LetterO = new CharacterAtom('o');
		public static CharacterAtom AtChar = new CharacterAtom('@');
		public static StringAtom EmptyString = new StringAtom("");
		public static CharacterAtom SpaceChar = new CharacterAtom(' ');
		public static CharacterAtom LetterA = new CharacterAtom('a');
		public static CharacterAtom UpperB = new CharacterAtom('B');
		public static CharacterAtom LetterD = new CharacterAtom('d');
		public static CharacterAtom StarChar = new CharacterAtom('*');
		public static CharacterAtom LetterG = new CharacterAtom('g');
		public static CharacterAtom LetterH = new CharacterAtom('h');
		public static CharacterAtom LetterI = new CharacterAtom('i');
		public static CharacterAtom LetterE = new CharacterAtom('e');
		public static CharacterAtom UpperM = new CharacterAtom('M');
		public static CharacterAtom LetterN = new CharacterAtom('n');
		public static CharacterAtom LetterJ = new CharacterAtom('j');
		public static CharacterAtom LetterP = new CharacterAtom('p');
		public static CharacterAtom LetterS = new CharacterAtom('s');
		public static CharacterAtom LetterT = new CharacterAtom('t');
		public Literals()
		{
		}
	}
	public class Bootstrap2 : FileBase
	{
		/// <summary>
		/// Nothing here catches exceptions, so a failure in any step propagates to the caller and
		/// skips the remaining steps; when every step completes, the method always returns 1.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			// This calls PrimitiveInitializer, which is a different class from PrimitiveFunctions,
			// whose method of the same name is empty.
			PrimitiveInitializer.initializeprimitives(env);
			((Sexp)(new PropertySpecialForm(env, globals))).forceAllSolutions();
			((Sexp)(new AmbForm(env, globals))).forceAllSolutions();
			ProgramRunner.Run(StatementSymbols.StatementsControlArrow, env, globals)
				.forceAllSolutions();
			return 1;
		}
		public Bootstrap2()
		{
		}
	}
}
