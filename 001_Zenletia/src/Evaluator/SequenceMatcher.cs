/*
 * Matches an expression against the shapes accepted for ContinueStatement and returns a lazy
 * stream of binding frames, one per way the expression fits. smatch starts from an empty frame and
 * MatchSequence tries the DollarContinue shape at once. It chains the other shapes through
 * GenericPromise objects whose labels call dispatches: 3 tries DollarBlock, 2 the TRUE-guarded
 * DollarIf and 1 the FALSE-guarded DollarIf. Inner elements are checked with AMHelper.isType
 * against ContinueStatement, the name the constructor binds to this matcher. A failed shape yields
 * KStream.theEmptyStream, and a successful one returns the frame itself as its stream.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.Evaluator
{
	using TransformSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols;
	/// <summary>
	/// A Property whose type is ContinueStatement; call is the continuation entry that
	/// GenericPromise objects created here invoke with their label and saved arguments.
	/// </summary>
	public class SequenceMatcher:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Top of the alternative chain: MatchEnd's result is interleaved with a promise that, when
		/// forced, runs label 3, which adds label 2, which adds label 1, so every shape is tried
		/// lazily.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved before any shape can extend the frame, so the deferred alternatives start from
			// the caller's bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame occframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			{
				result = this.MatchEnd(exp, cframe, env, globals);
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new Object[]{exp, occframe, env, globals}));
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCompound(exp, cframe, env, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchGuarded(exp, cframe, env, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchByKeyword(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exp has the DollarIf functor; its cdr, the argument list, goes to
		/// MatchConditional.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) TransformSymbols.DollarIf)) != null)
				return MatchConditional(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly three arguments: FALSE, any second element that is not inspected, and a
		/// ContinueStatement; on success the frame is returned with no new bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditional(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any other length, including zero or four, gives no match.
			if (exp.Length() == 3)
			{
				// equalp compares against Globals.FALSE, so any other first argument fails.
				if (!exp.car.equalp((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					// Two cdr steps skip the FALSE argument and the unchecked second argument,
					// leaving the third in car.
					exp = exp.cdr;
					exp = exp.cdr;
					if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.ContinueStatement, exp.car, env, globals))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						// The unchanged frame serves as a single-result stream.
						return cframe;
					}
				}
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same DollarIf functor test as MatchCompound; the two differ only in what they require of
		/// the arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuarded(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) TransformSymbols.DollarIf)) != null)
				return MatchGuardedBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Arguments must start with TRUE followed by a ContinueStatement; whatever follows them,
		/// even nothing, is captured by BindSegment. An empty list or a wrong first argument fails
		/// before isType runs.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.ContinueStatement, exp.car, env, globals))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp now points past the guard and the checked element, so the binding covers only
			// the trailing arguments.
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S1 to a segment from exp up to the list end (nil); for arguments (TRUE c x y) S1
		/// covers (x y), and for (TRUE c) it covers the empty tail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only for the DollarBlock functor; its argument list is searched by
		/// MatchRepeated.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) TransformSymbols.DollarBlock)) != null)
				return MatchKeywordTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the list twice: once as the scan position and once as the fixed start of the S1
		/// prefix.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRepeated(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds each split of the list into a prefix S1, one ContinueStatement element, and the
		/// rest S2. For arguments (x y z), S1 starts empty and x is tried; if x fails, S1 grows to
		/// (x) and y is tried. A success returns at once with a promise to resume after that
		/// element.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeated(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame without the S1 binding, handed to the resume promise so the next attempt
			// adds its own fresh S1.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The segment runs from iseg up to exp; it is bound before the loop, so setEnd in the
			// loop header widens the same object the frame already holds.
			SegmentAtom lastSegAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S1, lastSegAtom));
			// Advancing exp and calling setEnd together keeps the bound prefix ending exactly at
			// the element being tested.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr, lastSegAtom.setEnd(exp))
			{
				if ((result = MatchSingle(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					{
						// Label 0 restarts at exp.cdr with the original start and frame, so later
						// splits appear in the stream only when it is forced.
						return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new Object[]{exp, iseg, ocframe, env, globals}));
					}
				}
			}
			// Reached only after the loop ends with exp at nil, where MatchSingle gives the empty
			// stream.
			return MatchSingle(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires a non-empty list whose first element is a ContinueStatement, then binds S2 to
		/// everything after it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.ContinueStatement, exp.car, env, globals))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindSingle(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S2 is the segment from exp to the list end, so for (y z) after matching y it covers (z).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only for the DollarContinue functor, and CheckEnd then demands that it has no
		/// arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) TransformSymbols.DollarContinue)) != null)
				return CheckEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only an empty argument list matches, returning the frame unchanged; any argument means
		/// no match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs a deferred step for a promise: label selects the step and state holds the arguments
		/// saved when the promise was made. Labels 1 to 3 continue the MatchSequence chain; arg is
		/// not used.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				// Resumes the DollarBlock split search one element past the split saved in
				// state[0].
				case 0: 
					result = MatchRepeated(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 1: 
					result = MatchCompoundEntry((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Tries the TRUE-guarded form and defers the FALSE-guarded form (label 1) behind
				// it with the same arguments.
				case 2: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp3 = MatchSegment((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					{
						result = tmp3.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new Object[]{(Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					}
					break;
				
				// Tries DollarBlock and defers label 2, which in turn defers label 1, extending
				// the chain.
				case 3: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp4 = MatchKeyed((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					{
						result = tmp4.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new Object[]{(Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					}
					break;
				}
			return result;
		}
		/// <summary>
		/// Defining ContinueStatement in env to this instance lets isType checks against that name
		/// refer to this matcher.
		/// </summary>
		public SequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.ContinueStatement;
			this.env.defineVariable(TransformSymbols.ContinueStatement, this);
		}
		/// <summary>
		/// Entry point: starts from the empty PairFrame, so every frame in the result holds only
		/// bindings made by these shapes.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				result = MatchSequence(exp, cframe, env, globals);
			return result;
		}
	}
}
