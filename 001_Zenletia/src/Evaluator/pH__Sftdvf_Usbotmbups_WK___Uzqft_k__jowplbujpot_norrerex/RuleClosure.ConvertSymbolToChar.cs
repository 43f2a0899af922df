/*
 * Implements a compiled rule closure in two halves that talk through environment variables. The
 * matching half runs Match, MatchSegment, MatchCompound, MatchFirstLetter, BindLetter,
 * FilterLetterMatch and CheckLetter: it accepts a segment that starts with the three SexpConstants
 * codes LowerSCode, LowerECode and LowerTCode, then binds the next element as Letter1 in a frame
 * and keeps the frame only when the letter checks succeed. The evaluation half runs Evaluate and
 * EvaluateBody, which define TempName, PropLeftSide and HashResult in order, because each later
 * definition reads the earlier ones. Every method returns a Flowable stream, and
 * KStream.theEmptyStream means no match or no solution. Further steps are chained with flatmap,
 * through GenericInternalFunction continuations picked by a number on this object or through
 * ifinternalfunction instances.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
	public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for running the rule body: it only forwards to EvaluateBody, so all of the
		/// work and its order live there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) EvaluateBody(env, globals);
		}
		
		/// <summary>
		/// Builds a one-element argument list holding the value of SymbolX and applies
		/// IntegerToChar to it; the result stream is whatever that function yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ConvertSymbolToChar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Chaining cross with consFunc onto Compound.nil wraps the value as a single-element
			// list, which is the argument shape apply expects; the null passed second is the same
			// placeholder used by every apply call here.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.IntegerToChar).apply(env.lookupVariable(SymbolNames.SymbolX).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
		}
		/// <summary>
		/// First defines TempName: Segment is applied to FirstLetter followed by the elements of
		/// RestLetters (appendFunc splices them in, consFunc adds one item), MapSegment maps a new
		/// RuleClosure numbered 7 over that segment, and StringName receives the mapped elements
		/// spliced in as its arguments. It then defines PropLeftSide as GetLeftSide applied to the
		/// result of calling GetCompleteName with no arguments on MethodRef through
		/// MUtils.theexecuting. Each definition is forced with forceAllSolutions so that the
		/// variable exists before the next statement reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.TempName, env.lookupVariable(SymbolNames.StringName).apply(
				env.lookupVariable(SymbolNames.MapSegment).apply(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new RuleClosure(7, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc,
						env.lookupVariable(SymbolNames.Segment).apply(
							env.lookupVariable(SymbolNames.FirstLetter).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.RestLetters).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),
							(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.PropLeftSide, env.lookupVariable(SymbolNames.GetLeftSide).apply(
				MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolNames.GetCompleteName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals))).forceAllSolutions();
			// NullCheck on CurrentClassRef feeds three ifinternalfunction steps, each built with a
			// pair of numbers, this object and the environment; forceAllSolutions runs the whole
			// chain for its effects and discards the stream. The next statement defines HashResult
			// as GetHash applied to two arguments: StringAppend of PropLeftSide, DotSeparator and
			// TempName, then PropertyTable. It therefore has to come after TempName and
			// PropLeftSide are defined.
			env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.CurrentClassRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(2180, 2179, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(2182, 2181, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(2184, 2183, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.HashResult, env.lookupVariable(SymbolNames.GetHash).apply(
				env.lookupVariable(SymbolNames.StringAppend).apply(
					env.lookupVariable(SymbolNames.PropLeftSide).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpConstants.DotSeparator).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.TempName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil))),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.PropertyTable).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals))).forceAllSolutions();
			// Calls GetHandle with no arguments on MethodRef and passes the result to StIsActivex.
			// Unlike the earlier steps, this stream is not forced, so its solutions stay lazy
			// until the caller consumes the returned stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
              env.lookupVariable(SymbolNames.StIsActivex).apply(
                MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolNames.GetHandle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			// The same three-part setup appears before every continuation: this object as the
			// DelayedCallInterface, a number that picks the continuation, and the argument array
			// it will receive.
			RuleClosure c=   this;
			// Continuation 12 receives each solution of the StIsActivex stream.
			int d=12;
			// The array carries env and globals so the continuation runs in the same environment
			// in which TempName, PropLeftSide and HashResult were defined.
			object[] a= new object[2];
			a[0]=env;
			a[1]=globals;
			// The result of EvaluateBody is the continuation applied to every StIsActivex
			// solution, not the earlier definitions, which are only kept for their effect on env.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  b.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)c, 	d,a));
		}
		
		/// <summary>
		/// Continuation for a condition value. A non-symbolic value other than FALSE passes
		/// straight through unchanged. FALSE starts a further test of whether HashResult equals
		/// NoProp, so HashResult must already be defined in env.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHashCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			// A condition that is still symbolic cannot be branched on, so it raises
			// UnknownErrorException instead of choosing a branch.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			// The comparison is by reference to the shared Globals.FALSE object, so only that
			// exact instance takes this branch.
			if (arg == Globals.FALSE)
			{
				// Calls EqualCheck with the two-element list built from HashResult and the NoProp
				// symbol.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
						env.lookupVariable(SymbolNames.EqualCheck).apply(
							env.lookupVariable(SymbolNames.HashResult).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolNames.NoProp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),
							(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
				// The equality result passes through continuation 10, then through an
				// ifinternalfunction step numbered 2186 and 2185, then through continuation 11.
				RuleClosure c=   this;
				int d=10;
				object[] a= new object[2];
				a[0]=env;
				a[1]=globals;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable e=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) b.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)c, d,a)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(2186, 2185, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
				// d is set to 11 and a fresh array is built, so the continuation created earlier
				// for 10 keeps its own arguments and is not affected.
				d=11;
				a= new object[]{env, globals};
				// The stream returned here yields the solutions that make it through all three
				// chained steps.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  e.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)c, d,a));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Same shape as CheckHashCondition. FALSE applies NullCheck to HashResult and sends the
		/// result to continuation 9, and any other constant value is returned as it is.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNullCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			// A symbolic condition raises UnknownErrorException, as in every condition method
			// here.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			// Only the shared Globals.FALSE instance counts as false; any other constant is
			// treated as true.
			if (arg == Globals.FALSE)
			{
				// NullCheck gets a one-element argument list holding the value of HashResult.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
						env.lookupVariable(SymbolNames.NullCheck).apply(
							env.lookupVariable(SymbolNames.HashResult).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
				RuleClosure c=   this;
				// Continuation 9 receives each NullCheck result together with env and globals.
				int d=9;
				object[] a= new object[2];
				a[0]=env;
				a[1]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  b.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)c, d,a));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Final condition step: it rejects symbolic input and returns FALSE for FALSE and the
		/// argument itself otherwise, so for a constant the result always equals the argument.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			// Raises UnknownErrorException when the value is still symbolic.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			// A FALSE value is returned as Globals.FALSE.
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			
			// Any other constant value, that is any true value, is returned as it is.
			return arg;
		}
		
		/// <summary>
		/// Same contract as TestCondition: a symbolic argument raises UnknownErrorException, and
		/// any constant argument comes back unchanged.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCondition2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			// A symbolic argument raises UnknownErrorException.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			// A FALSE argument is returned as Globals.FALSE.
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			
			// Any other constant argument is returned as it is.
			return arg;
		}
		
		/// <summary>
		/// Checks the arity of a call: only a list with exactly one element binds, and the binding
		/// puts that element under SymbolX in a new frame. For example, (v) gives a frame with
		/// SymbolX = v, while () or (v w) give the empty stream, which means no match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			// Starts from the empty PairFrame, so the returned frame holds only the SymbolX
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame val=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// exp.cdr == Compound.nil checks that there is no second element, which makes the call
			// accept one argument exactly.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The element is bound as it is, without being evaluated.
				val=val.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// The frame itself is returned as the single solution.
				return val;
			}
			else
			return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Contains the same expression as ConvertSymbolToChar: IntegerToChar applied to a list
		/// holding only the value of SymbolX.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertSymbolToChar2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// SymbolX must already be bound, for example by BindArguments.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.IntegerToChar).apply(env.lookupVariable(SymbolNames.SymbolX).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
		}
		
		
		/// <summary>
		/// Entry of the matcher: only a SegmentAtom can match, and its contents are handed on to
		/// MatchCompound as a list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegment(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			// The type test comes before the cast, so any other kind of expression never reaches
			// segmentValue.
			if (exp is SegmentAtom)
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			// Anything that is not a segment gives the empty stream, meaning no match.
			return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Walks a fixed prefix. The first three elements must equal, by equalp, LowerSCode,
		/// LowerECode and LowerTCode in that order, and at least one more element must follow. For
		/// example, (LowerSCode LowerECode LowerTCode x y) sends x to MatchFirstLetter and hands
		/// (y) to continuation 8. (LowerSCode LowerECode) fails at the third check, and a list of
		/// only the three codes fails at the final check.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			// The nil test comes before car, so a list that is too short gives no match instead of
			// failing on car.
			if (exp != Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpConstants.LowerSCode))
				exp=exp.cdr;
			else
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			
			// The second element must equal LowerECode; if it does not, the result is no match.
			if (exp != Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpConstants.LowerECode))
				exp=exp.cdr;
			else
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			
			// The third element must equal LowerTCode, or the result is no match.
			if (exp != Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpConstants.LowerTCode))
				exp=exp.cdr;
			else
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			
			// There must be at least one element after the three-element prefix.
			if (exp != Compound.nil)
			{
				// Each frame produced by matching the first letter goes to continuation 8,
				// together with the rest of the list after that letter, env and globals.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchFirstLetter(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8, new object[]{exp.cdr, env, globals})));
				return  b;
			}
			else
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the remaining list as RestLetters; the list is passed twice to BindRestSegment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Adds a RestLetters binding to cframe, holding a new SegmentAtom made from exp and
		/// Compound.nil, and returns the resulting frame as the only solution.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			
			Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Wrapping exp in a SegmentAtom is what lets EvaluateBody later splice RestLetters
			// into a list with appendFunc.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.RestLetters, 
                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Compound.nil)))
                                                               
                                                               );
		}
		
		/// <summary>
		/// Binds the candidate element as Letter1, keeps only the frames for which the letter
		/// checks succeed, and sends each surviving frame to continuation 7 with the element, env
		/// and globals.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstLetter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
			
			// BindLetter runs first, so Letter1 is already in the frame that FilterLetterMatch
			// tests.
			matchresult=FilterLetterMatch(BindLetter(exp, cframe, env, globals), env, globals);
			
			// If the filter returns the empty stream, flatmap has nothing to pass on, so the
			// continuation never runs.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable output=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 7, new object[]{exp, env, globals})));
			
			
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) output;
		}
		
		/// <summary>
		/// Binds exp as FirstLetter in cframe and returns the new frame, the value that
		/// EvaluateBody later reads as FirstLetter.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstLetter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// The element is bound as it is, without any conversion.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FirstLetter
                                                      , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));

		}
		
		/// <summary>
		/// Turns the result of CheckLetter into a frame filter. An empty result stays empty. A
		/// single result keeps the frame, unless that result is FALSE, in which case the frame is
		/// dropped. A result with several solutions is sent to continuation 6, which gets the frame
		/// to decide on each solution.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterLetterMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// A binding step that already failed is passed on as failure without running any
			// checks.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable status=null;
			// Adjoining the frame to env is what lets CheckLetter look up Letter1.
			status=CheckLetter(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// An empty check result means the condition produced no value, and the candidate is
			// rejected.
			if (status == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				status=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (status.isSingletonStream())
				if (status != Globals.FALSE)
					status=matchresult;
				else
					status=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				status=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) status.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, new object[]{matchresult})));
			// On success the caller gets matchresult, the frame itself, so flatmap continues with
			// the bindings.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) status;
		}
		
		/// <summary>
		/// First letter check: EqualCheck compares Letter1 with SexpConstants.Value304, and each
		/// result goes to continuation 5 with env and globals, so Letter1 must be bound in env.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLetter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// The arguments are the two-element list built from the value of Letter1 and Value304.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					env.lookupVariable(SymbolNames.EqualCheck).apply(
						env.lookupVariable(SymbolNames.Letter1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpConstants.Value304).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			RuleClosure c=   this;
			// Continuation 5 receives each result of the equality test.
			int d=5;
			object[] a= new object[2];
			a[0]=env;
			a[1]=globals;
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  b.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)c, 	d,a));
		}
		
		/// <summary>
		/// Public entry of the matcher; it only forwards to MatchSegment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
              Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds exp as Letter1 in cframe and returns the new frame as the only solution, which
		/// FilterLetterMatch then tests.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Letter1
                                                      , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
		}
		
		/// <summary>
		/// Condition step for the letter test. A true value passes straight through. FALSE moves on
		/// to test whether Letter1 is less than or equal to SexpConstants.UpperZCode, which runs
		/// through an ifinternalfunction step numbered 2178 and 2177 and then through continuation
		/// 4.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLetterCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			// A symbolic condition raises UnknownErrorException before any branch is taken.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			// The fallback comparison is evaluated only when the equality test gave the shared
			// FALSE instance.
			if (arg == Globals.FALSE)
			{
				// LessOrEqual gets the two-element list made of the value of Letter1 and
				// UpperZCode.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
						env.lookupVariable(SymbolNames.LessOrEqual).apply(
							env.lookupVariable(SymbolNames.Letter1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpConstants.UpperZCode).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),
							(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(2178, 2177, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
				RuleClosure c=   this;
				// Continuation 4 receives each result that the ifinternalfunction step lets
				// through.
				int d=4;
				object[] a= new object[2];
				a[0]=env;
				a[1]=globals;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  b.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)c, d,a));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Last step of the letter test: a symbolic value raises UnknownErrorException, and any
		/// constant value is returned unchanged, with FALSE given back as Globals.FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestLetterCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			// A value that is still symbolic raises UnknownErrorException.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			// A FALSE value is returned as Globals.FALSE.
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			
			// Any other constant value is returned as it is.
			return arg;
		}
		
		/// <summary>
		/// Passes exp through WfeHelper.wfeCheckExpression and evaluates the checked result with
		/// EvaluateCompound2, using the given frame, env and globals.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// exp is replaced by the checked result, so only that result is evaluated.
			exp = WfeHelper.wfeCheckExpression(exp);
			// A null result from the check means no match, and the cast that follows requires any
			// non-null result to be a Compound.
			if ((object) exp != null)
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) EvaluateCompound2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			// The empty stream is the same no-match result that the other matcher methods return.
			return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}
}
