/*
 * Compares numeric strings case-insensitively through five clauses chosen by closureid; each
 * clause first matches its arguments into a frame, then runs its body in env extended with that
 * frame. The comparison (id 2) lowers both strings with id 3, decides by length when the lengths
 * differ, and otherwise walks the two character lists through the aux clauses, found under
 * NumericStringCiCompareAux, where id 1 compares head characters and id 0 ends the walk on two
 * empty lists. Id 4 runs the comparison and hands its result with the requested relation to
 * IsEqual.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures4
{
	/// <summary>
	/// Case-insensitive comparison of numeric strings (hexadecimal digits included). Ids 0 and 1 are
	/// the two clauses of numeric-string-ci-compare-aux over two lowered character lists, id 2 is
	/// numeric-string-ci-compare, id 3 the lambda-downcase-func it maps over the characters, and id 4
	/// numeric-string-ci-relation?. A comparison yields the quoted '&lt;, '= or '&gt;, the form in
	/// which ConditionalAtom passes the relation it asks for.
	/// </summary>
	public class LiteralStream : ClosureAtom
	{
		/// <summary>
		/// Selects the clause apply runs; it is fixed by the constructor.
		/// </summary>
		private int closureid = 0;

		public LiteralStream(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tem = null;
			switch (closureid)
			{
				case 0:
					// Example: (() ()) matches, so the aux walk ends with '=; an argument pair
					// with a non-empty list fails here.
					tem = MatchEmptyLists(args, env, globals);
					if (tem != KStream.theEmptyStream)
						result = new QuotedAtom(SymbolNames.Equal);
					break;
				case 1:
					tem = MatchCharLists(args, env, globals);
					if (tem != KStream.theEmptyStream)
						result = CompareFirstChars(env.adjoin((Frame) tem.getHead()), globals);
					break;
				case 2:
					tem = MatchStrings(args, env, globals);
					if (tem != KStream.theEmptyStream)
						result = CompareStrings(env.adjoin((Frame) tem.getHead()), globals);
					break;
				case 3:
					if (args != Compound.nil && args.cdr == Compound.nil)
					{
						tem = PairFrame.nil;
						// The one-element argument list goes to CharDowncase unchanged, so each
						// call lowers a single character.
						result = env.lookupVariable(SymbolNames.CharDowncase).apply(args, null, globals);
					}
					else
						tem = KStream.theEmptyStream;
					break;
				case 4:
					tem = MatchRelation(args, env, globals);
					if (tem != KStream.theEmptyStream)
						result = TestRelation(env.adjoin((Frame) tem.getHead()), globals);
					break;
			}
			// On a failed match, CallXOperator yields the empty stream (no answer), any other
			// symbol is returned as it is, and anything else raises UnknownErrorException with the
			// expression's text, or "Out of the language" when it is null.
			if (tem == KStream.theEmptyStream)
				if (exp == SymbolNames.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(((System.Object) exp == null) ? "Out of the language" : exp.ToString());
			return result;
		}

		/// <summary>Two empty character lists: the strings are equal.</summary>
		public Flowable MatchEmptyLists(Compound exp, Environment env, Globals globals)
		{
			if (exp.Length() == 2 && exp.car == Compound.nil && exp.cdr.car == Compound.nil)
				return PairFrame.nil;
			return KStream.theEmptyStream;
		}

		public Flowable MatchCharLists(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Both arguments must be non-empty lists; a pair with one empty list matches neither
			// this clause nor clause 0. Lists coming from CompareStrings have equal lengths, so
			// they run out together and clause 0 ends the walk.
			if (exp.Length() == 2 && exp.car is Compound && exp.car != Compound.nil && exp.cdr.car is Compound && exp.cdr.car != Compound.nil)
			{
				Compound chars1 = (Compound) exp.car;
				Compound chars2 = (Compound) exp.cdr.car;
				frame = frame.addBinding(new Binding(SymbolNames.FirstChar1, chars1.car));
				frame = frame.addBinding(new Binding(SymbolNames.LastChars1, chars1.cdr));
				frame = frame.addBinding(new Binding(SymbolNames.FirstChar2, chars2.car));
				frame = frame.addBinding(new Binding(SymbolNames.LastChars2, chars2.cdr));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>Equal first characters go on with the rest; otherwise the greater character decides.</summary>
		public Flowable CompareFirstChars(Environment env, Globals globals)
		{
			// chars is the two-element list (FirstChar1 FirstChar2), used for both the equality
			// and the greater test.
			Flowable chars = env.lookupVariable(SymbolNames.FirstChar1).cross(Compound.consFunc, env.lookupVariable(SymbolNames.FirstChar2).cross(Compound.consFunc, Compound.nil));
			// Equal heads go on with the two tails; example: (a b) against (a c) moves on to (b)
			// against (c), where that second pair decides.
			if (IsTrue(env.lookupVariable(SymbolNames.CharEquals).apply(chars, null, globals)))
				return env.lookupVariable(SymbolNames.NumericStringCiCompareAux).apply(env.lookupVariable(SymbolNames.LastChars1).cross(Compound.consFunc, env.lookupVariable(SymbolNames.LastChars2).cross(Compound.consFunc, Compound.nil)), null, globals);
			if (IsTrue(env.lookupVariable(SymbolNames.CharGreater).apply(chars, null, globals)))
				return new QuotedAtom(SymbolNames.Greater);
			return new QuotedAtom(SymbolNames.Less);
		}

		public Flowable MatchStrings(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Both arguments must be StringAtoms; any other pair falls to the failure handling in
			// apply.
			if (exp.Length() == 2 && exp.car is StringAtom && exp.cdr.car is StringAtom)
			{
				frame = frame.addBinding(new Binding(SymbolNames.String1, exp.car));
				frame = frame.addBinding(new Binding(SymbolNames.String2, exp.cdr.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A longer digit string is the greater number; strings of one length are compared
		/// character by character after lowering them.
		/// </summary>
		public Flowable CompareStrings(Environment env, Globals globals)
		{
			// LambdaDowncaseFunc is defined first because LowerChars looks it up for every
			// character.
			env.defineVariable(SymbolNames.LambdaDowncaseFunc, new LiteralStream(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.Chars1, LowerChars((StringAtom) env.lookupVariable(SymbolNames.String1).getHead(), env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.Chars2, LowerChars((StringAtom) env.lookupVariable(SymbolNames.String2).getHead(), env, globals)).forceAllSolutions();
			// Example: "100" against "ff" lowers to three and two characters, so length alone
			// gives '> without comparing characters; "AB" against "ab" both lower to (a b) and the
			// walk ends in clause 0 with '=.
			int length1 = ((Compound) env.lookupVariable(SymbolNames.Chars1).getHead()).Length();
			int length2 = ((Compound) env.lookupVariable(SymbolNames.Chars2).getHead()).Length();
			if (length1 > length2)
				return new QuotedAtom(SymbolNames.Greater);
			if (length1 < length2)
				return new QuotedAtom(SymbolNames.Less);
			return env.lookupVariable(SymbolNames.NumericStringCiCompareAux).apply(env.lookupVariable(SymbolNames.Chars1).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Chars2).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		private Compound LowerChars(StringAtom text, Environment env, Globals globals)
		{
			// The string is lowered one character at a time: the first is lowered and the rest is
			// rebuilt as a new StringAtom from Substring(1), so "AB" becomes (a . lowered "B") and
			// then (a b); the empty string ends the recursion with nil.
			Compound chars = text.toCharList();
			if (chars == Compound.nil)
				return Compound.nil;
			// getHead takes the first answer of the downcase call as the character stored in the
			// list.
			Sexp lowered = (Sexp) env.lookupVariable(SymbolNames.LambdaDowncaseFunc).apply(new Compound(chars.car, Compound.nil), null, globals).getHead();
			return new Compound(lowered, LowerChars(new StringAtom(text.toUnquotedString().Substring(1)), env, globals));
		}

		public Flowable MatchRelation(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Exactly three arguments are bound as String1, String2 and RelationalOp, without
			// checking their types; these bindings live in their own frame, apart from clause 2's.
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Binding(SymbolNames.String1, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolNames.String2, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolNames.RelationalOp, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable TestRelation(Environment env, Globals globals)
		{
			// Applies the comparison to (String1 String2) and passes (result RelationalOp) to
			// IsEqual; example: "ff", "100" and '< compare to '<, so IsEqual gets '< and '<.
			return env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.NumericStringCiCompare).apply(env.lookupVariable(SymbolNames.String1).cross(Compound.consFunc, env.lookupVariable(SymbolNames.String2).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RelationalOp).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		private static bool IsTrue(Flowable answer)
		{
			// Compares by reference against Globals.FALSE: any first answer other than that object
			// counts as true, and the empty stream counts as false.
			return answer != KStream.theEmptyStream && (object) answer.getHead() != (object) Globals.FALSE;
		}
	}
}
