/*
 * Runs five small interpreter closures from one class: two that check an argument pattern and
 * register a property name, two that lower-case one character for them, and one that only prints a
 * debug trace. apply picks the behaviour from closureid, matches the arguments into a binding
 * Frame, and runs the body in the environment extended by that frame. Matching is a chain of small
 * methods that each return either a Frame or KStream.theEmptyStream. Where more than one answer is
 * possible, the next step is deferred through GenericInternalFunction or GenericPromise with a
 * numeric label, which call() later dispatches back into this class. Labels in the 4063–4094 range
 * drive ifmethod for the conditional branches.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.StreamClosures
{
	/// <summary>
	/// One instance serves a single closure kind, fixed by the closureid passed to the constructor.
	/// The same instance also receives every deferred continuation it created, because each
	/// GenericInternalFunction or GenericPromise is built with `this` and a label that only call()
	/// or ifmethod understands. Renumbering a cf value or an ifmethod label therefore has to be
	/// matched in the switch that reads it.
	/// </summary>
	public class QueryClosure:ClosureAtom
	{
		/// <summary>
		/// Branch bodies for every ifinternalfunction created in this class, keyed by label. The
		/// labels come in pairs, one case per branch. 4063–4074 serve the Get path, 4075–4086 the
		/// Is path, and 4087–4094 the Target path. An unknown label falls through and returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				// Cases 4063/4064 form the first branch pair of the Get debug prologue: one reads
				// Verbose, the other yields FALSE. Cases 4065/4066 form the next pair: one yields
				// TRUE, the other prints. Chained after Debug, the output only happens when the
				// earlier branch produced a value that leads to the printing case.
				case 4063:
					result = Globals.FALSE;
					break;
				case 4064:
					result = env.lookupVariable(SymbolCatalog.Verbose);
					break;
				case 4065:
					result = Globals.TRUE;
					break;
				case 4066:
					// Prints the formatted Get pattern text by running the Display member resolved
					// on the Output variable, with that text as its single argument.
					result = MUtils.theexecuting(new Compound(SymbolCatalog.Display, Compound.nil), env.lookupVariable(SymbolCatalog.Output)).apply(FormatGetPattern(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 4067:
					result = Compound.nil;
					break;
				case 4068:
					// The MethodName branch pair used by EvaluateGetAction: 4068 registers the
					// property, 4067 yields nil and registers nothing.
					result = RegisterGetProperty(env, globals);
					break;
				case 4069:
					result = Globals.FALSE;
					break;
				case 4070:
					result = env.lookupVariable(SymbolCatalog.Verbose);
					break;
				case 4071:
					result = Globals.TRUE;
					break;
				case 4072:
					// Writes a line break through the NewLine member of Output, with no arguments,
					// closing the debug trace that EvaluateGet prints after the result is defined.
					result = MUtils.theexecuting(new Compound(SymbolCatalog.NewLine, Compound.nil), env.lookupVariable(SymbolCatalog.Output)).apply(Compound.nil, null, globals);
					break;
				case 4073:
					result = Globals.FALSE;
					break;
				case 4074:
					// Second half of the range test in TestGetUpperRange: once Character has
					// passed LessOrEqual against Value90, this compares it with GreaterOrEqual
					// against SixtyFive. The other case of the pair, 4073, yields FALSE.
					result = env.lookupVariable(SymbolCatalog.GreaterOrEqual).apply(env.lookupVariable(SymbolCatalog.Character).cross(Compound.consFunc, ((Sexp) RuntimeConstants.SixtyFive).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 4075:
					result = Globals.FALSE;
					break;
				case 4076:
					result = env.lookupVariable(SymbolCatalog.Verbose);
					break;
				// Cases 4075–4086 repeat 4063–4074 step for step, but for the Is path: they
				// display FormatIsPattern and call RegisterIsProperty.
				case 4077:
					result = Globals.TRUE;
					break;
				case 4078:
					result = MUtils.theexecuting(new Compound(SymbolCatalog.Display, Compound.nil), env.lookupVariable(SymbolCatalog.Output)).apply(FormatIsPattern(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 4079:
					result = Compound.nil;
					break;
				case 4080:
					result = RegisterIsProperty(env, globals);
					break;
				case 4081:
					result = Globals.FALSE;
					break;
				case 4082:
					result = env.lookupVariable(SymbolCatalog.Verbose);
					break;
				case 4083:
					result = Globals.TRUE;
					break;
				case 4084:
					result = MUtils.theexecuting(new Compound(SymbolCatalog.NewLine, Compound.nil), env.lookupVariable(SymbolCatalog.Output)).apply(Compound.nil, null, globals);
					break;
				case 4085:
					result = Globals.FALSE;
					break;
				case 4086:
					result = env.lookupVariable(SymbolCatalog.GreaterOrEqual).apply(env.lookupVariable(SymbolCatalog.Character).cross(Compound.consFunc, ((Sexp) RuntimeConstants.SixtyFive).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 4087:
					result = Globals.FALSE;
					break;
				case 4088:
					result = env.lookupVariable(SymbolCatalog.Verbose);
					break;
				// Cases 4087–4094 give EvaluateTarget the same debug bracket. It is the only
				// output that closure produces, since its Result is always FALSE.
				case 4089:
					result = Globals.TRUE;
					break;
				case 4090:
					result = MUtils.theexecuting(new Compound(SymbolCatalog.Display, Compound.nil), env.lookupVariable(SymbolCatalog.Output)).apply(FormatTarget(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 4091:
					result = Globals.FALSE;
					break;
				case 4092:
					result = env.lookupVariable(SymbolCatalog.Verbose);
					break;
				case 4093:
					result = Globals.TRUE;
					break;
				case 4094:
					result = MUtils.theexecuting(new Compound(SymbolCatalog.NewLine, Compound.nil), env.lookupVariable(SymbolCatalog.Output)).apply(Compound.nil, null, globals);
					break;
				default:
					break;
			}
			return result;
		}

		/// <summary>
		/// Accepts exactly one argument and binds nothing from it: a one-element list yields the
		/// empty PairFrame. Zero arguments or two or more yield the empty stream, and apply then
		/// falls back to its no-match handling.
		/// </summary>
		public Flowable MatchTargetArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateTarget(Environment env, Globals globals)
		{
			// The debug trace is run before Result is defined and again after. forceAllSolutions
			// drives each chain to completion, so the side effects happen here and not lazily
			// later.
			env.lookupVariable(SymbolCatalog.Debug).flatmap(new ifinternalfunction(4088, 4087, this, env, globals)).flatmap(new ifinternalfunction(4090, 4089, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.Result, Globals.FALSE)).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.Debug).flatmap(new ifinternalfunction(4092, 4091, this, env, globals)).flatmap(new ifinternalfunction(4094, 4093, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}

		/// <summary>
		/// Formats the quoted form (FormHead (FormArgument)) with TildeA into a string and tries to
		/// split it. If the text is a quote, an open paren or bracket, a segment, a space, a tail
		/// and a closing char, only the segment is shown. Otherwise the whole text is shown.
		/// </summary>
		public Flowable FormatTarget(Environment env, Globals globals)
		{
			Sexp text = env.lookupVariable(SymbolCatalog.Format).apply(((Sexp) Compound.nil).cross(Compound.consFunc, ((Sexp) RuntimeConstants.TildeA).cross(Compound.consFunc, ((Sexp) new QuotedAtom(new Compound(SymbolCatalog.FormHead, new Compound(new Compound(SymbolCatalog.FormArgument, Compound.nil), Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable answer = null;
			Frame aenv = PairFrame.nil;
			// Only the first match (getHead) is used. Because segment search tries the shortest
			// segment first, that is the text before the first space that still leads to a valid
			// closing character.
			if ((answer = MatchTargetText(text, aenv, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) answer.getHead());
				// Segment holds the matched characters as a SegmentAtom. appendFunc splices them
				// in as the argument list of ListToString, which turns them back into a string.
				return env.lookupVariable(SymbolCatalog.ListToString).apply(env.lookupVariable(SymbolCatalog.Segment).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((answer = BindTargetItem(text, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) answer.getHead());
				return env.lookupVariable(SymbolCatalog.Item);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Fallback binding: the unparsed text itself becomes Item, so FormatTarget can still
		/// return something printable.
		/// </summary>
		public Flowable BindTargetItem(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Item, expr));
			return cframe;
		}

		/// <summary>
		/// Anything that is not a StringAtom cannot match. A string is turned into a list of
		/// characters so the per-character matchers can walk it with car/cdr.
		/// </summary>
		public Flowable MatchTargetText(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchTargetChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchTargetChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first character must equal the Quote constant. An empty list, or a list starting
			// with anything else, fails immediately.
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Quote))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				// Matches the opening character here. Every frame it yields is handed to label 26,
				// which runs MatchTargetSegment on the remaining characters with that frame.
				Flowable matchresult = MatchTargetOpenChar(exp.car, cframe, env, globals);
				QueryClosure cc = this;
				int cf = 26;
				object[] stateinternalfunc = new object[3];
				stateinternalfunc[0] = exp.cdr;
				stateinternalfunc[1] = env;
				stateinternalfunc[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTargetSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTargetSegmentFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches for the shortest prefix of exp that can be followed by a valid space-and-tail,
		/// and binds it as Segment. iseg marks the segment start, and the loop moves its end
		/// forward one element at a time.
		/// </summary>
		public Flowable MatchTargetSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// errframe keeps the frame from before the Segment binding. The deferred retry in call
			// case 25 starts from it and adds its own fresh Segment, instead of stacking a second
			// binding on this one.
			Frame errframe = cframe;
			Flowable matchresult = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Segment, seg));
			// seg is already inside cframe, so calling setEnd after each step moves the end of the
			// bound segment as well. When a match returns early, the frame sees the segment ending
			// at the current element.
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((matchresult = MatchTargetSpace(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable stream = matchresult;
					QueryClosure cc = this;
					int cf = 25;
					object[] stateinternalfunc = new object[5];
					stateinternalfunc[0] = exp;
					stateinternalfunc[1] = iseg;
					stateinternalfunc[2] = errframe;
					stateinternalfunc[3] = env;
					stateinternalfunc[4] = globals;
					// The first successful split is returned at once, interleaved with a promise.
					// When forced, the promise resumes the search one element later, so longer
					// segments come as further answers.
					return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
				}
			}
			// After the loop exp is nil, and MatchTargetSpace on nil fails, so a text with no
			// usable space yields the empty stream.
			return MatchTargetSpace(exp, cframe, env, globals); //Return the last
		}

		public Flowable MatchTargetSpace(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Space))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			// The character after the space starts the tail, so the tail search begins with an
			// empty Tail segment at that position.
			return MatchTargetTailFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scheme as MatchTargetSegmentFrom, but the segment is bound as Tail. The stop test
		/// requires the rest to be exactly one closing character. Call case 24 resumes the search
		/// from the next element.
		/// </summary>
		public Flowable MatchTargetTailFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Tail, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((matchresult = MatchTargetClose(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable stream = matchresult;
					QueryClosure cc = this;
					int cf = 24;
					object[] stateinternalfunc = new object[5];
					stateinternalfunc[0] = exp;
					stateinternalfunc[1] = iseg;
					stateinternalfunc[2] = errframe;
					stateinternalfunc[3] = env;
					stateinternalfunc[4] = globals;
					return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
				}
			}
			return MatchTargetClose(exp, cframe, env, globals); //Return the last
		}

		public Flowable MatchTargetClose(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on a one-element list. This forces the closing character to be the
			// last character of the text.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchTargetCloseChar(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Tries CloseParen now. The promise with label 23 later tries CloseBracket on the same
		/// character and frame, so either closer is accepted.
		/// </summary>
		public Flowable MatchTargetCloseChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			matchresult = MatchTargetCloseParen(exp, cframe, env, globals);
			Flowable stream = matchresult;
			QueryClosure cc = this;
			int cf = 23;
			object[] stateinternalfunc = new object[4];
			stateinternalfunc[0] = exp;
			stateinternalfunc[1] = errframe;
			stateinternalfunc[2] = env;
			stateinternalfunc[3] = globals;
			return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
		}

		public Flowable MatchTargetCloseBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.CloseBracket))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchTargetCloseParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.CloseParen))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tries OpenParen now. Label 22 defers the OpenBracket alternative. A mismatch on one
		/// branch is just an empty stream, not a failure of the whole match.
		/// </summary>
		public Flowable MatchTargetOpenChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			matchresult = MatchTargetOpenParen(exp, cframe, env, globals);
			Flowable stream = matchresult;
			QueryClosure cc = this;
			int cf = 22;
			object[] stateinternalfunc = new object[4];
			stateinternalfunc[0] = exp;
			stateinternalfunc[1] = errframe;
			stateinternalfunc[2] = env;
			stateinternalfunc[3] = globals;
			return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
		}

		public Flowable MatchTargetOpenBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.OpenBracket))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchTargetOpenParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.OpenParen))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Expects the argument list (segment methodName). The first argument is matched by
		/// MatchIsSegment. Each resulting frame goes to label 20, which requires exactly one
		/// further argument and binds it as MethodName.
		/// </summary>
		public Flowable MatchIsArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchIsSegment(exp.car, cframe, env, globals);
				QueryClosure cc = this;
				int cf = 20;
				object[] stateinternalfunc = new object[3];
				stateinternalfunc[0] = exp.cdr;
				stateinternalfunc[1] = env;
				stateinternalfunc[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Fails unless exactly one argument remains. Extra or missing arguments give the empty
		/// stream.
		/// </summary>
		public Flowable BindIsMethodName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.MethodName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Only a SegmentAtom argument is accepted, and its element list is what the prefix test
		/// walks.
		/// </summary>
		public Flowable MatchIsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchIsPrefix(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first two elements must equal Value105 and Value115, in that order. The third is
		/// bound as Character and must pass FilterIsCapital. Whatever follows goes through label 19
		/// to MatchIsRest. For example, [Value105, Value115, 70, x, y] binds Character=70 and
		/// Rest=(x y). A list of fewer than three elements fails.
		/// </summary>
		public Flowable MatchIsPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Value105))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Value115))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable matchresult = FilterIsCapital(BindIsCharacter(exp.car, cframe, env, globals), env, globals);
				QueryClosure cc = this;
				int cf = 19;
				object[] stateinternalfunc = new object[3];
				stateinternalfunc[0] = exp.cdr;
				stateinternalfunc[1] = env;
				stateinternalfunc[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchIsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindIsRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Rest takes everything from exp to the end of the list; an empty remainder gives an empty
		/// segment. iseg is not used.
		/// </summary>
		public Flowable BindIsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,
					new SegmentAtom(exp, Compound.nil)
					));
		}

		/// <summary>
		/// Keeps the frame only when TestIsCapital, run in the environment extended by that frame,
		/// yields a non-FALSE value. A single-valued result is decided here directly. A
		/// multi-valued result is filtered lazily through label 18, which maps each non-FALSE value
		/// back to the same frame.
		/// </summary>
		public Flowable FilterIsCapital(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult != KStream.theEmptyStream)
			{
				Flowable rslt = null;
				rslt = TestIsCapital(env.adjoin((Frame) matchresult), globals);
				if (rslt == KStream.theEmptyStream)
					rslt = KStream.theEmptyStream;
				else if (rslt.isSingletonStream())
				{
					if (rslt != Globals.FALSE)
						rslt = matchresult;
					else
						rslt = KStream.theEmptyStream;
				}
				else
				{
					Flowable stream = rslt;
					QueryClosure cc = this;
					int cf = 18;
					object[] stateinternalfunc = new object[1];
					stateinternalfunc[0] = matchresult;
					rslt = stream.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
				}
				return rslt;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The guard is Character equal to Value304, or else the range test in TestIsUpperRange.
		/// FormatIsPattern spells the same guard with 304, 90 and 65. For a Character of 70 the
		/// equality fails and the range test passes, because 70≤90 and 70≥65. For 97 it fails,
		/// because 97≤90 is false.
		/// </summary>
		public Flowable TestIsCapital(Environment env, Globals globals)
		{
			Flowable noparamf = env.lookupVariable(SymbolCatalog.NumEqual).apply(env.lookupVariable(SymbolCatalog.Character).cross(Compound.consFunc, ((Sexp) RuntimeConstants.Value304).cross(Compound.consFunc, Compound.nil)), null, globals);
			QueryClosure cc = this;
			int cf = 17;
			object[] stateinternalfunc = new object[2];
			stateinternalfunc[0] = env;
			stateinternalfunc[1] = globals;
			return noparamf.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
		}

		public Flowable BindIsCharacter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Character, exp));
			return cframe;
		}

		/// <summary>
		/// Reached with the result of the Value304 comparison. A non-FALSE value already satisfies
		/// the guard and is returned unchanged. On FALSE, it computes Character≤Value90, and the
		/// branch pair 4086/4085 then checks Character≥SixtyFive or yields FALSE.
		/// </summary>
		public Flowable TestIsUpperRange(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic result has no definite truth value, so the match cannot decide. It raises
			// UnknownErrorException instead of guessing.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				Flowable condition = env.lookupVariable(SymbolCatalog.LessOrEqual).apply(env.lookupVariable(SymbolCatalog.Character).cross(Compound.consFunc, ((Sexp) RuntimeConstants.Value90).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4086, 4085, this, env, globals));
				QueryClosure cc = this;
				int cf = 16;
				object[] stateinternalfunc = new object[2];
				stateinternalfunc[0] = env;
				stateinternalfunc[1] = globals;
				return condition.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
			}
			return arg;
		}

		/// <summary>
		/// Final step of the guard: it passes a concrete value through, maps FALSE to FALSE, and
		/// rejects symbolic values the same way TestIsUpperRange does.
		/// </summary>
		public Flowable CheckIsCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// Body of the Is closure: optional debug display of the pattern, then Result is defined
		/// from EvaluateIsAction, then an optional debug line break, then Result is returned. The
		/// order matters, because the trailing debug bracket runs after any registration done by
		/// the action.
		/// </summary>
		public Flowable EvaluateIs(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.Debug).flatmap(new ifinternalfunction(4076, 4075, this, env, globals)).flatmap(new ifinternalfunction(4078, 4077, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.Result, EvaluateIsAction(env, globals)))
			.forceAllSolutions();
			env.lookupVariable(SymbolCatalog.Debug).flatmap(new ifinternalfunction(4082, 4081, this, env, globals)).flatmap(new ifinternalfunction(4084, 4083, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}

		public Flowable EvaluateIsAction(Environment env, Globals globals)
		{
			// Runs the registration branch for each MethodName value (4080), or yields nil (4079).
			// The return value is TRUE whichever branch was taken.
			env.lookupVariable(SymbolCatalog.MethodName).flatmap(new ifinternalfunction(4080, 4079, this, env, globals)).forceAllSolutions();
			return Globals.TRUE;
		}

		/// <summary>
		/// Builds PropertyName by passing Character and the elements of Rest to StringOf. It maps
		/// closure 3 (DowncaseIsChar) over the result and converts that list back with
		/// ListToString. It then calls the Register member of Registry with PropertyName and
		/// IsText. With Character=70 and Rest=(x y), StringOf receives 70, x, y before the
		/// downcasing map.
		/// </summary>
		public Flowable RegisterIsProperty(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.PropertyName, env.lookupVariable(SymbolCatalog.ListToString).apply(env.lookupVariable(SymbolCatalog.Map).apply(((Sexp) new QueryClosure(3, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StringOf).apply(env.lookupVariable(SymbolCatalog.Character).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals))
			)
			.forceAllSolutions();
			return MUtils.theexecuting(new Compound(SymbolCatalog.Register, Compound.nil), env.lookupVariable(SymbolCatalog.Registry)).apply(env.lookupVariable(SymbolCatalog.PropertyName).cross(Compound.consFunc, ((Sexp) RuntimeConstants.IsText).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Argument matcher for closure 3, the function mapped in RegisterIsProperty. It takes
		/// exactly one argument and binds it as Item, so the map supplies one element per call.
		/// </summary>
		public Flowable MatchIsCharArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Item, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns CharDowncase applied to Item, which is the per-element step of the property-name
		/// mapping.
		/// </summary>
		public Flowable DowncaseIsChar(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CharDowncase).apply(env.lookupVariable(SymbolCatalog.Item).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Formats a quoted description of the Is pattern for the debug display. It then extracts
		/// the segment between the opening character and the first space, falling back to the whole
		/// text, exactly as FormatTarget does for its own form.
		/// </summary>
		public Flowable FormatIsPattern(Environment env, Globals globals)
		{
			Sexp text = env.lookupVariable(SymbolCatalog.Format).apply(((Sexp) Compound.nil).cross(Compound.consFunc, ((Sexp) RuntimeConstants.TildeA).cross(Compound.consFunc, ((Sexp) new QuotedAtom(
				new Compound(SymbolCatalog.Match, new Compound(
					new Compound(SymbolCatalog.StringOf, new Compound(new IntegerAtom(105L), new Compound(new IntegerAtom(115L), new Compound(
						new Compound(SymbolCatalog.Guard, new Compound(SymbolCatalog.Character, new Compound(
							new Compound(SymbolCatalog.Or, new Compound(
								new Compound(SymbolCatalog.NumEqual, new Compound(SymbolCatalog.Character, new Compound(new IntegerAtom(304L), Compound.nil))), new Compound(
								new Compound(SymbolCatalog.And, new Compound(
									new Compound(SymbolCatalog.LessOrEqual, new Compound(SymbolCatalog.Character, new Compound(new IntegerAtom(90L), Compound.nil))), new Compound(
									new Compound(SymbolCatalog.GreaterOrEqual, new Compound(SymbolCatalog.Character, new Compound(new IntegerAtom(65L), Compound.nil))), Compound.nil))),
								Compound.nil))),
							Compound.nil))),
						new Compound(SymbolCatalog.SegmentMarker, new Compound(SymbolCatalog.Rest, Compound.nil)))))),
					new Compound(SymbolCatalog.MethodName, Compound.nil))))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable answer = null;
			Frame aenv = PairFrame.nil;
			if ((answer = MatchIsPatternText(text, aenv, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) answer.getHead());
				return env.lookupVariable(SymbolCatalog.ListToString).apply(env.lookupVariable(SymbolCatalog.Segment).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((answer = BindIsPatternItem(text, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) answer.getHead());
				return env.lookupVariable(SymbolCatalog.Item);
			}
			else
				return Globals.FALSE;
		}

		public Flowable BindIsPatternItem(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Item, expr));
			return cframe;
		}

		public Flowable MatchIsPatternText(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchIsPatternChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry to the text splitter for the Is debug text. A leading Quote is required, the
		/// opening character is matched next, and label 15 continues with the segment search on the
		/// remaining characters.
		/// </summary>
		public Flowable MatchIsPatternChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Quote))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchIsPatternOpenChar(exp.car, cframe, env, globals);
				QueryClosure cc = this;
				int cf = 15;
				object[] stateinternalfunc = new object[3];
				stateinternalfunc[0] = exp.cdr;
				stateinternalfunc[1] = env;
				stateinternalfunc[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchIsPatternSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchIsPatternSegmentFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// For the characters a b space c d ) after the opener, the loop tests a and b, which are
		/// not spaces. At the space it calls the tail search with Segment covering "ab". The tail
		/// then grows through c and d until only ) is left, which closes the match, so Segment="ab"
		/// and Tail="cd".
		/// </summary>
		public Flowable MatchIsPatternSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Segment, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((matchresult = MatchIsPatternSpace(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable stream = matchresult;
					QueryClosure cc = this;
					int cf = 14;
					object[] stateinternalfunc = new object[5];
					stateinternalfunc[0] = exp;
					stateinternalfunc[1] = iseg;
					stateinternalfunc[2] = errframe;
					stateinternalfunc[3] = env;
					stateinternalfunc[4] = globals;
					return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
				}
			}
			// Reached only when no position in the loop produced a match. Space never matches nil,
			// so the result is the empty stream.
			return MatchIsPatternSpace(exp, cframe, env, globals); //Return the last
		}

		public Flowable MatchIsPatternSpace(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Space))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return MatchIsPatternTailFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tail grows until exactly one element remains and that element is a closing character.
		/// Label 13 keeps searching past the first success, which only matters if a later
		/// single-element remainder could also match.
		/// </summary>
		public Flowable MatchIsPatternTailFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Tail, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((matchresult = MatchIsPatternClose(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable stream = matchresult;
					QueryClosure cc = this;
					int cf = 13;
					object[] stateinternalfunc = new object[5];
					stateinternalfunc[0] = exp;
					stateinternalfunc[1] = iseg;
					stateinternalfunc[2] = errframe;
					stateinternalfunc[3] = env;
					stateinternalfunc[4] = globals;
					return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
				}
			}
			return MatchIsPatternClose(exp, cframe, env, globals); //Return the last
		}

		public Flowable MatchIsPatternClose(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchIsPatternCloseChar(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 12 adds the CloseBracket alternative for the same character. Answers from
		/// CloseParen come first in the interleaved stream.
		/// </summary>
		public Flowable MatchIsPatternCloseChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			matchresult = MatchIsPatternCloseParen(exp, cframe, env, globals);
			Flowable stream = matchresult;
			QueryClosure cc = this;
			int cf = 12;
			object[] stateinternalfunc = new object[4];
			stateinternalfunc[0] = exp;
			stateinternalfunc[1] = errframe;
			stateinternalfunc[2] = env;
			stateinternalfunc[3] = globals;
			return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
		}

		public Flowable MatchIsPatternCloseBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.CloseBracket))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchIsPatternCloseParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.CloseParen))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Label 11 adds the OpenBracket alternative after OpenParen, using the same unextended
		/// frame.
		/// </summary>
		public Flowable MatchIsPatternOpenChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			matchresult = MatchIsPatternOpenParen(exp, cframe, env, globals);
			Flowable stream = matchresult;
			QueryClosure cc = this;
			int cf = 11;
			object[] stateinternalfunc = new object[4];
			stateinternalfunc[0] = exp;
			stateinternalfunc[1] = errframe;
			stateinternalfunc[2] = env;
			stateinternalfunc[3] = globals;
			return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
		}

		public Flowable MatchIsPatternOpenBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.OpenBracket))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchIsPatternOpenParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.OpenParen))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Get counterpart of MatchIsArguments: the first argument must be a segment that passes
		/// MatchGetPrefix. Label 9 requires exactly one more argument, which is bound as
		/// MethodName.
		/// </summary>
		public Flowable MatchGetArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchGetSegment(exp.car, cframe, env, globals);
				QueryClosure cc = this;
				int cf = 9;
				object[] stateinternalfunc = new object[3];
				stateinternalfunc[0] = exp.cdr;
				stateinternalfunc[1] = env;
				stateinternalfunc[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindGetMethodName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.MethodName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchGetSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchGetPrefix(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like MatchIsPrefix, but with three fixed leading elements (Value103, Value101,
		/// Value116). The fourth element becomes the guarded Character, and the remainder becomes
		/// Rest through label 8.
		/// </summary>
		public Flowable MatchGetPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Value103))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Value101))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Value116))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable matchresult = FilterGetCapital(BindGetCharacter(exp.car, cframe, env, globals), env, globals);
				QueryClosure cc = this;
				int cf = 8;
				object[] stateinternalfunc = new object[3];
				stateinternalfunc[0] = exp.cdr;
				stateinternalfunc[1] = env;
				stateinternalfunc[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchGetRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindGetRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindGetRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,
					new SegmentAtom(exp, Compound.nil)
					));
		}

		/// <summary>
		/// Same filter as FilterIsCapital, with the Get labels. Label 7 turns each non-FALSE guard
		/// value back into the frame and each FALSE into the empty stream.
		/// </summary>
		public Flowable FilterGetCapital(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult != KStream.theEmptyStream)
			{
				Flowable rslt = null;
				rslt = TestGetCapital(env.adjoin((Frame) matchresult), globals);
				if (rslt == KStream.theEmptyStream)
					rslt = KStream.theEmptyStream;
				else if (rslt.isSingletonStream())
				{
					if (rslt != Globals.FALSE)
						rslt = matchresult;
					else
						rslt = KStream.theEmptyStream;
				}
				else
				{
					Flowable stream = rslt;
					QueryClosure cc = this;
					int cf = 7;
					object[] stateinternalfunc = new object[1];
					stateinternalfunc[0] = matchresult;
					rslt = stream.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
				}
				return rslt;
			}
			return KStream.theEmptyStream;
		}

		public Flowable TestGetCapital(Environment env, Globals globals)
		{
			Flowable noparamf = env.lookupVariable(SymbolCatalog.NumEqual).apply(env.lookupVariable(SymbolCatalog.Character).cross(Compound.consFunc, ((Sexp) RuntimeConstants.Value304).cross(Compound.consFunc, Compound.nil)), null, globals);
			QueryClosure cc = this;
			int cf = 6;
			object[] stateinternalfunc = new object[2];
			stateinternalfunc[0] = env;
			stateinternalfunc[1] = globals;
			return noparamf.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
		}

		public Flowable BindGetCharacter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Character, exp));
			return cframe;
		}

		/// <summary>
		/// Same range test as TestIsUpperRange, using branch pair 4074/4073 and continuing through
		/// label 5 to CheckGetCondition.
		/// </summary>
		public Flowable TestGetUpperRange(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				Flowable condition = env.lookupVariable(SymbolCatalog.LessOrEqual).apply(env.lookupVariable(SymbolCatalog.Character).cross(Compound.consFunc, ((Sexp) RuntimeConstants.Value90).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4074, 4073, this, env, globals));
				QueryClosure cc = this;
				int cf = 5;
				object[] stateinternalfunc = new object[2];
				stateinternalfunc[0] = env;
				stateinternalfunc[1] = globals;
				return condition.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
			}
			return arg;
		}

		public Flowable CheckGetCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// Body of the Get closure, ordered like EvaluateIs: debug display, define Result from
		/// EvaluateGetAction, debug line break, return Result.
		/// </summary>
		public Flowable EvaluateGet(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.Debug).flatmap(new ifinternalfunction(4064, 4063, this, env, globals)).flatmap(new ifinternalfunction(4066, 4065, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.Result, EvaluateGetAction(env, globals)))
			.forceAllSolutions();
			env.lookupVariable(SymbolCatalog.Debug).flatmap(new ifinternalfunction(4070, 4069, this, env, globals)).flatmap(new ifinternalfunction(4072, 4071, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}

		public Flowable EvaluateGetAction(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.MethodName).flatmap(new ifinternalfunction(4068, 4067, this, env, globals)).forceAllSolutions();
			return Globals.TRUE;
		}

		/// <summary>
		/// Builds PropertyName like RegisterIsProperty, but maps closure 1 (DowncaseGetChar) and
		/// registers with GetText instead of IsText.
		/// </summary>
		public Flowable RegisterGetProperty(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.PropertyName, env.lookupVariable(SymbolCatalog.ListToString).apply(env.lookupVariable(SymbolCatalog.Map).apply(((Sexp) new QueryClosure(1, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StringOf).apply(env.lookupVariable(SymbolCatalog.Character).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals))
			)
			.forceAllSolutions();
			return MUtils.theexecuting(new Compound(SymbolCatalog.Register, Compound.nil), env.lookupVariable(SymbolCatalog.Registry)).apply(env.lookupVariable(SymbolCatalog.PropertyName).cross(Compound.consFunc, ((Sexp) RuntimeConstants.GetText).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchGetCharArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Item, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable DowncaseGetChar(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CharDowncase).apply(env.lookupVariable(SymbolCatalog.Item).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Debug text for the Get pattern. The quoted form lists three leading integers before the
		/// guarded character, matching the three prefix checks in MatchGetPrefix.
		/// </summary>
		public Flowable FormatGetPattern(Environment env, Globals globals)
		{
			Sexp text = env.lookupVariable(SymbolCatalog.Format).apply(((Sexp) Compound.nil).cross(Compound.consFunc, ((Sexp) RuntimeConstants.TildeA).cross(Compound.consFunc, ((Sexp) new QuotedAtom(
				new Compound(SymbolCatalog.Match, new Compound(
					new Compound(SymbolCatalog.StringOf, new Compound(new IntegerAtom(103L), new Compound(new IntegerAtom(101L), new Compound(new IntegerAtom(116L), new Compound(
						new Compound(SymbolCatalog.Guard, new Compound(SymbolCatalog.Character, new Compound(
							new Compound(SymbolCatalog.Or, new Compound(
								new Compound(SymbolCatalog.NumEqual, new Compound(SymbolCatalog.Character, new Compound(new IntegerAtom(304L), Compound.nil))), new Compound(
								new Compound(SymbolCatalog.And, new Compound(
									new Compound(SymbolCatalog.LessOrEqual, new Compound(SymbolCatalog.Character, new Compound(new IntegerAtom(90L), Compound.nil))), new Compound(
									new Compound(SymbolCatalog.GreaterOrEqual, new Compound(SymbolCatalog.Character, new Compound(new IntegerAtom(65L), Compound.nil))), Compound.nil))),
								Compound.nil))),
							Compound.nil))),
						new Compound(SymbolCatalog.SegmentMarker, new Compound(SymbolCatalog.Rest, Compound.nil))))))),
					new Compound(SymbolCatalog.MethodName, Compound.nil))))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable answer = null;
			Frame aenv = PairFrame.nil;
			if ((answer = MatchGetPatternText(text, aenv, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) answer.getHead());
				return env.lookupVariable(SymbolCatalog.ListToString).apply(env.lookupVariable(SymbolCatalog.Segment).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((answer = BindGetPatternItem(text, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) answer.getHead());
				return env.lookupVariable(SymbolCatalog.Item);
			}
			else
				return Globals.FALSE;
		}

		public Flowable BindGetPatternItem(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Item, expr));
			return cframe;
		}

		public Flowable MatchGetPatternText(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchGetPatternChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Get copy of the text splitter. Labels 0–4 in call drive its deferred steps, just as
		/// 11–15 drive the Is copy.
		/// </summary>
		public Flowable MatchGetPatternChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Quote))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchGetPatternOpenChar(exp.car, cframe, env, globals);
				QueryClosure cc = this;
				int cf = 4;
				object[] stateinternalfunc = new object[3];
				stateinternalfunc[0] = exp.cdr;
				stateinternalfunc[1] = env;
				stateinternalfunc[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(cc, cf, stateinternalfunc));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchGetPatternSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGetPatternSegmentFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Retries arrive through call case 3 with the element where the last space was found.
		/// Taking its cdr moves the search one character further.
		/// </summary>
		public Flowable MatchGetPatternSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Segment, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((matchresult = MatchGetPatternSpace(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable stream = matchresult;
					QueryClosure cc = this;
					int cf = 3;
					object[] stateinternalfunc = new object[5];
					stateinternalfunc[0] = exp;
					stateinternalfunc[1] = iseg;
					stateinternalfunc[2] = errframe;
					stateinternalfunc[3] = env;
					stateinternalfunc[4] = globals;
					return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
				}
			}
			return MatchGetPatternSpace(exp, cframe, env, globals); //Return the last
		}

		public Flowable MatchGetPatternSpace(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) RuntimeConstants.Space))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return MatchGetPatternTailFrom(exp, exp, cframe, env, globals);
		}

		public Flowable MatchGetPatternTailFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Tail, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((matchresult = MatchGetPatternClose(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable stream = matchresult;
					QueryClosure cc = this;
					int cf = 2;
					object[] stateinternalfunc = new object[5];
					stateinternalfunc[0] = exp;
					stateinternalfunc[1] = iseg;
					stateinternalfunc[2] = errframe;
					stateinternalfunc[3] = env;
					stateinternalfunc[4] = globals;
					return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
				}
			}
			return MatchGetPatternClose(exp, cframe, env, globals); //Return the last
		}

		public Flowable MatchGetPatternClose(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchGetPatternCloseChar(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchGetPatternCloseChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			matchresult = MatchGetPatternCloseParen(exp, cframe, env, globals);
			Flowable stream = matchresult;
			QueryClosure cc = this;
			int cf = 1;
			object[] stateinternalfunc = new object[4];
			stateinternalfunc[0] = exp;
			stateinternalfunc[1] = errframe;
			stateinternalfunc[2] = env;
			stateinternalfunc[3] = globals;
			return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
		}

		public Flowable MatchGetPatternCloseBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.CloseBracket))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchGetPatternCloseParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.CloseParen))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchGetPatternOpenChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame errframe = cframe;
			Flowable matchresult = null;
			matchresult = MatchGetPatternOpenParen(exp, cframe, env, globals);
			Flowable stream = matchresult;
			QueryClosure cc = this;
			int cf = 0;
			object[] stateinternalfunc = new object[4];
			stateinternalfunc[0] = exp;
			stateinternalfunc[1] = errframe;
			stateinternalfunc[2] = env;
			stateinternalfunc[3] = globals;
			return stream.interleave(new GenericPromise(cc, cf, stateinternalfunc));
		}

		public Flowable MatchGetPatternOpenBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.OpenBracket))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchGetPatternOpenParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) RuntimeConstants.OpenParen))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Resumes deferred work by label: state holds the values captured when the continuation
		/// was built, and arg is the value flowing through the stream, usually a Frame. Each group
		/// of labels must keep the state layout its creator used.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Labels 0, 11 and 22 are the open-bracket alternatives and 1, 12 and 23 the
				// close-bracket ones. Their state layout is [char, frame, env, globals].
				case 0:
					result = MatchGetPatternOpenBracket((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					result = MatchGetPatternCloseBracket((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				// Labels 2, 3, 13, 14, 24 and 25 resume a segment or tail search. State[0] is the
				// list position where the previous answer was found, so its cdr restarts the
				// search one element on.
				case 2:
					result = MatchGetPatternTailFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2],
					               (Environment) state[3], (Globals) state[4]);
					break;
				case 3:
					result = MatchGetPatternSegmentFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2],
					               (Environment) state[3], (Globals) state[4]);
					break;
				// Labels 4, 15 and 26 receive the frame produced by the opening-character match as
				// arg and begin the segment search with it.
				case 4:
					result = MatchGetPatternSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					result = CheckGetCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 6:
					result = TestGetUpperRange(arg, (Environment) state[0], (Globals) state[1]);
					break;
				// Labels 7 and 18 are the guard filters. A FALSE guard value returns the empty
				// stream at once, dropping the candidate frame. Any other value yields the frame
				// saved in state[0].
				case 7:
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 8:
					result = MatchGetRest((Compound) state[0], (Frame) arg, (Environment) state[1],
					                (Globals) state[2]);
					break;
				case 9:
					result = BindGetMethodName((Compound) state[0], (Frame) arg, (Environment) state[1],
					                 (Globals) state[2]);
					break;
				// Labels 10 and 21 serve stream requests: each matched frame extends this
				// closure's env. The extended environment is kept in the static
				// InternalFunction.addjoinresult before the body runs in it.
				case 10:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = EvaluateGet(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 11:
					result = MatchIsPatternOpenBracket((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 12:
					result = MatchIsPatternCloseBracket((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 13:
					result = MatchIsPatternTailFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2],
					               (Environment) state[3], (Globals) state[4]);
					break;
				case 14:
					result = MatchIsPatternSegmentFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2],
					                 (Environment) state[3], (Globals) state[4]);
					break;
				case 15:
					result = MatchIsPatternSegment((Compound) state[0], (Frame) arg, (Environment) state[1],
					                 (Globals) state[2]);
					break;
				case 16:
					result = CheckIsCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 17:
					result = TestIsUpperRange(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 18:
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 19:
					result = MatchIsRest((Compound) state[0], (Frame) arg, (Environment) state[1],
					               (Globals) state[2]);
					break;
				case 20:
					result = BindIsMethodName((Compound) state[0], (Frame) arg, (Environment) state[1],
					               (Globals) state[2]);
					break;
				case 21:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = EvaluateIs(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 22:
					result = MatchTargetOpenBracket((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 23:
					result = MatchTargetCloseBracket((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 24:
					result = MatchTargetTailFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2],
					                                      (Environment) state[3], (Globals) state[4]);
					break;
				case 25:
					result = MatchTargetSegmentFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2],
					                                      (Environment) state[3], (Globals) state[4]);
					break;
				case 26:
					result = MatchTargetSegment((Compound) state[0], (Frame) arg, (Environment) state[1],
					                   (Globals) state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the behaviour in apply: 0 Get, 1 Get's per-character downcase, 2 Is, 3 Is's
		/// per-character downcase, 4 Target.
		/// </summary>
		private int closureid = 0;


		/// <summary>
		/// env goes to the base class and becomes the environment that apply extends with match
		/// frames. globals is not stored here.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args for the selected closure and, on success, runs its body in env extended by
		/// the first match frame. exp is the caller's request marker or expression; it decides both
		/// between an eager and a stream answer and what happens when nothing matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			object[] stateinternalfunc;
			switch (closureid)
			{
				case 3:
					matchresult = MatchIsCharArgument(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
						result = DowncaseIsChar(env.adjoin((Frame) matchresult.getHead()), globals);
					break;
				case 1:
					matchresult = MatchGetCharArgument(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
						result = DowncaseGetChar(env.adjoin((Frame) matchresult.getHead()), globals);
					break;
				case 4:
					matchresult = MatchTargetArgument(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
						result = EvaluateTarget(env.adjoin((Frame) matchresult.getHead()), globals);
					break;
				case 2:
					matchresult = MatchIsArguments(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						// For an ordinary call only the first match frame is evaluated. For
						// StreamRequest, label 21 (or 10 for Get) evaluates the body once per
						// matching frame, lazily, via flatmap.
						if (exp != SymbolCatalog.StreamRequest)
							result = EvaluateIs(env.adjoin((Frame) matchresult.getHead()), globals);
						else
						{
							Flowable stream = matchresult;
							QueryClosure cc = this;
							int cf = 21;
							stateinternalfunc = new object[1];
							stateinternalfunc[0] = globals;
							result = stream.flatmap(new GenericInternalFunction(cc,
							                                                  cf,
							                                                  stateinternalfunc));
						}
					}
					break;
				case 0:
					matchresult = MatchGetArguments(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.StreamRequest)
							result = EvaluateGet(env.adjoin((Frame) matchresult.getHead()), globals);
						else
						{
							Flowable stream = matchresult;
							QueryClosure cc = this;
							int cf = 10;
							stateinternalfunc = new object[1];
							stateinternalfunc[0] = globals;
							result = stream.flatmap(new GenericInternalFunction(cc,
							                                                  cf,
							                                                  stateinternalfunc));
						}
					}
					break;
				default:
					break;
			}
			// No match: a stream request gets the empty stream, and a SymbolAtom exp is returned
			// as the result. Anything else raises UnknownErrorException with exp's text, or "Out
			// of the language" when exp is null. For a closureid outside 0–4, matchresult stays
			// null, so this block is skipped and null is returned.
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.StreamRequest)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}

			return result;
		}
	}
}
