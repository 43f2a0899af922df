/*
 * Matches the value held in the InitializerOpt variable and rewrites environment state, as one
 * part of the partial class AssertSpecialForm. Evaluate, EvaluateAssertion and EvaluateAlternative
 * are tests: each runs a matcher on the head of a variable and returns Globals.TRUE or
 * Globals.FALSE. The matchers return a Frame on success and KStream.theEmptyStream on failure, and
 * callers compare against that stream by reference. RunAssertionRules and RetractAssertion run
 * fixed, ordered call sequences against the StatementsControl value, pass results through the
 * shared Temp variable, and finish by resetting InitializerOpt. Each step is forced with
 * forceAllSolutions before the next step reads what it wrote.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	public partial class AssertSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns TRUE only when CheckType accepts the target. The second clause and the final
		/// else both return FALSE, so any other outcome gives FALSE. The target is the head of the
		/// result of applying the SegmentFirst value to a one-element list that holds the
		/// InitializerOpt value.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Wraps the InitializerOpt value with cons onto nil so that the SegmentFirst callable
			// receives it as its only argument.
			Sexp target = env.lookupVariable(SymbolRegistry.SegmentFirstSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross(Compound.consFunc,
                                                                                                                Compound.nil), null, globals).getHead();
			Flowable match = null;
			
			Frame frame = PairFrame.nil;
			
			
			// Every clause starts from the empty PairFrame.nil, so a match carries only the
			// bindings its own matcher adds.
			if ((match = CheckType(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Globals.TRUE;
			}
			else if ((match = ContinueWithFrame(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all clause: returns the incoming frame unchanged and adds no bindings.
		/// </summary>
		public Flowable ContinueWithFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Adds no bindings. The only test is the AMHelper.isType check with VjThisInitSymbol; if
		/// it fails, the result is the empty stream, which signals no match.
		/// </summary>
		public Flowable CheckType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (! AMHelper.isType(SymbolRegistry.VjThisInitSymbol, expr, env, globals))
				return KStream.theEmptyStream;
			
			return cframe;
		}
		
		/// <summary>
		/// Works in three cases. A symbolic argument throws. An argument equal by == to
		/// Globals.FALSE sends control through EvaluateAssertion and then the flatmap step. Any
		/// other argument comes back unchanged, so a non-FALSE constant passes straight through.
		/// </summary>
		public Flowable ReduceToConstant(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
			{
				// The GenericInternalFunction receives this instance, the number 5 and an array
				// holding env and globals; it runs on each result that EvaluateAssertion yields.
				return EvaluateAssertion(env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Returns TRUE when the InitializerOpt head passes the MatchSegment chain, which runs
		/// MatchSegment, then MatchSingleElement, then MatchFunctor2, then BindRest. Otherwise it
		/// returns FALSE.
		/// </summary>
		public Flowable EvaluateAssertion(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
			Flowable match = null;
			
			Frame frame = PairFrame.nil;
			
			
			if ((match = MatchSegment(target, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Globals.TRUE;
			}
			else if ((match = KeepFrame(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all clause, like ContinueWithFrame: hands back the given frame.
		/// </summary>
		public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Only a SegmentAtom can match. Its segmentValue list goes on to the single-element check,
		/// and anything else fails at once.
		/// </summary>
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchSingleElement(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires a list of exactly one element. For example, (x) passes x on, while nil and (x
		/// y) both give the empty stream.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFunctor2(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches when WfeHelper.wfeFunctorCheckExpression returns a non-null result for
		/// CallSymbol. That result is then read as a Compound, and its cdr, the elements after the
		/// first, goes on to be bound. For example, if the result holds f a b, then a b is bound.
		/// </summary>
		public Flowable MatchFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallSymbol)) != null)
				return BindRest(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestSymbol to a new SegmentAtom built over exp and nil, and returns the extended
		/// frame.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol,
                                                          new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Applies the same guards as ReduceToConstant. The difference is that Globals.FALSE is
		/// returned directly instead of starting the assertion match.
		/// </summary>
		public Flowable ToBoolean(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		
		/// <summary>
		/// The order of steps matters here. The pre-stats call comes first, then the block is
		/// opened. Temp is built from the InitializerOpt value while it is still set, then
		/// rewritten by ApplyChanges, and only then is the block closed. Temp is appended to
		/// InstanceBlocks before InitializerOpt is cleared.
		/// </summary>
		public Flowable RunAssertionRules(Environment env, Globals globals)
		{
			// Calls the AddPreStats member of the StatementsControl value with one argument. That
			// argument is the result of PrintWarning applied to four items: the
			// LogInitExpMoved1005 value, the NewName value, the IdsMethodLowerContextToken value
			// and JavaTypeNames.InitBlockName.
			MUtils.theexecuting(new Compound(SymbolRegistry.AddPreStatsSymbol,
                                               Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.PrintWarningSymbol).apply(env.lookupVariable(SymbolRegistry.LogInitExpMoved1005Symbol).cross(Compound.consFunc,
                                                                                                                                                                                   env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc,
                                                                                                                                                                                                                              env.lookupVariable(SymbolRegistry.IdsMethodLowerContextTokenSymbol).cross(Compound.consFunc,
                                                                                                                                                                                                                                                                      JavaTypeNames.InitBlockName.cross(Compound.consFunc,
                                                                                                                                                                                                                                                                                          Compound.nil)))), null, globals).cross(Compound.consFunc,
                                                                                                                                                                                                                                                                                                                                  Compound.nil), null, globals).forceAllSolutions();
			// Opens a new block on StatementsControl with no arguments. This happens before Temp
			// is built, and the block stays open until CloseBlock.
			MUtils.theexecuting(new Compound(SymbolRegistry.InitNewBlockSymbol, Compound.nil),
                                               env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
			// Sets Temp to PercentEquals applied to a list. The list starts with PercentId applied
			// to the Equal result, which is flatmapped through ifinternalfunction. The elements of
			// the Arrow result for the InitializerOpt value are spliced in after it, because they
			// are appended onto nil.
			env.setVariable(SymbolRegistry.TempSymbol, env.lookupVariable(SymbolRegistry.PercentEqualsSymbol).apply(env.lookupVariable(SymbolRegistry.PercentIdSymbol).apply(env.lookupVariable(SymbolRegistry.EqualSymbol).apply(env.lookupVariable(SymbolRegistry.CallbackNewNameSymbol).cross(Compound.consFunc,
                                                                                                                                                                                                            ((Sexp) Compound.nil).cross(Compound.consFunc, Compound.nil)),
                                                                                                                                                                                                            null, globals).flatmap(new ifinternalfunction(896, 895, this, env, globals)).cross(Compound.consFunc,
                                                                                                                                                                                                                                                                                                 Compound.nil), null, globals).cross(Compound.consFunc,
                                                                                                                                                                                                                                                                                                                                        env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross(Compound.consFunc,
                                                                                                                                                                                                                                                                                                                                                                                                Compound.nil), null, globals).cross(Compound.appendFunc,
                                                                                                                                                                                                                                                                                                                                                                                                                                    Compound.nil)), null, globals)).forceAllSolutions();
			// Replaces Temp with the result of ApplyChanges on StatementsControl, so later steps
			// see the changed form rather than the expression built just above.
			env.setVariable(SymbolRegistry.TempSymbol, MUtils.theexecuting(new Compound(SymbolRegistry.ApplyChangesSymbol,
                                                                               Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.TempSymbol).cross(Compound.consFunc,
                                                                                                                                                            Compound.nil), null, globals)).forceAllSolutions();
			MUtils.theexecuting(new Compound(SymbolRegistry.CloseBlockSymbol, Compound.nil),
                                               env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
			// Adds Temp as one new element at the end of the existing InstanceBlocks list, then
			// rewraps the whole list with the Segment callable.
			env.setVariable(SymbolRegistry.InstanceBlocksSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.InstanceBlocksSymbol).cross(Compound.appendFunc,
                                                                                                                                   env.lookupVariable(SymbolRegistry.TempSymbol).cross(Compound.consFunc,
                                                                                                                                                                              Compound.nil)), null, globals)).forceAllSolutions();
			// Clears InitializerOpt by setting it to the Segment callable applied to the empty
			// list. The result of setVariable is this method's return value.
			return env.setVariable(SymbolRegistry.InitializerOptSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals));
		}
		
		/// <summary>
		/// Returns TRUE only when the InitializerOpt head is a segment whose single element passes
		/// the VjConstantExpressionSymbol type check; every other path returns FALSE.
		/// </summary>
		public Flowable EvaluateAlternative(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
			Flowable match = null;
			
			Frame frame = PairFrame.nil;
			
			if ((match = MatchTypedSegment(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Globals.TRUE;
			}
			else if ((match = SkipFrame(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable SkipFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// On success it returns the frame produced by MatchTypedCompound, cast back to Frame; a
		/// non-segment target or a failed inner match gives the empty stream.
		/// </summary>
		public Flowable MatchTypedSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr is SegmentAtom)
			{
				Flowable segmentMatch = MatchTypedCompound(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
				if (segmentMatch == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				cframe = (Frame) segmentMatch;
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Needs exactly one element, and that element must pass AMHelper.isType with
		/// VjConstantExpressionSymbol. No bindings are added.
		/// </summary>
		public Flowable MatchTypedCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				if (! AMHelper.isType(SymbolRegistry.VjConstantExpressionSymbol, exp.car, env, globals))
					return KStream.theEmptyStream;
				else return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs the same open, build, apply and close pattern as RunAssertionRules, with three
		/// differences. Temp starts from the NewName value instead of an Equal call. The result
		/// goes to AddVisualInitializations on CurrentClass instead of InstanceBlocks.
		/// ClearAssertions must run before InitializerOpt is reset, because it reads that variable.
		/// </summary>
		public Flowable RetractAssertion(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(SymbolRegistry.InitNewBlockSymbol,
                                               Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
			// Builds Temp as PercentEquals over PercentId of the NewName value, followed by the
			// spliced elements of the Arrow result for InitializerOpt.
			env.setVariable(SymbolRegistry.TempSymbol, env.lookupVariable(SymbolRegistry.PercentEqualsSymbol).apply(env.lookupVariable(SymbolRegistry.PercentIdSymbol).apply(env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc,
                                                                                                                                                              Compound.nil), null, globals).cross(Compound.consFunc,
                                                                                                                                                                                                    env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil)), null, globals)).forceAllSolutions();
			// InsideFunction is set to TRUE only around the ApplyChanges call and set back to
			// FALSE right after it.
			env.setVariable(SymbolRegistry.InsideFunctionSymbol, Globals.TRUE).forceAllSolutions();
			env.setVariable(SymbolRegistry.TempSymbol, MUtils.theexecuting(new Compound(SymbolRegistry.ApplyChangesSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.TempSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.InsideFunctionSymbol, Globals.FALSE).forceAllSolutions();
			MUtils.theexecuting(new Compound(SymbolRegistry.CloseBlockSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
			// Passes the final Temp, as the only argument, to the AddVisualInitializations member
			// of the CurrentClass value. This runs after the block has been closed.
			MUtils.theexecuting(new Compound(SymbolRegistry.AddVisualInitializationsSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.CurrentClassSymbol)).apply(env.lookupVariable(SymbolRegistry.TempSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			ClearAssertions(env, globals).forceAllSolutions();
			return env.setVariable(SymbolRegistry.InitializerOptSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals));
		}
		
		/// <summary>
		/// Uses two clauses on the InitializerOpt head. When ExpandSegment matches, the result
		/// comes from RunQuery, run in the environment extended by the first matching frame.
		/// Failing that, a ReturnCurrentFrame match gives Compound.nil. If neither matches, the
		/// result is FALSE.
		/// </summary>
		public Flowable ClearAssertions(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
			Flowable match = null;
			
			Frame frame = PairFrame.nil;
			
			
			if ((match = ExpandSegment(target, frame, env, globals)) != KStream.theEmptyStream)
				return RunQuery(env.adjoin((Frame) match.getHead()), globals);
			else if ((match = ReturnCurrentFrame(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
	}
}
