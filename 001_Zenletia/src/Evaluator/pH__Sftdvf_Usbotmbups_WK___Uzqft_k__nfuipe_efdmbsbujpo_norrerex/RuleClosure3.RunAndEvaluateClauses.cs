/*
 * Rewrites a matched expression in two phases. Run applies Eval to the pair (MarkedResult
 * LocalRenamingEnv), with profiling hook steps before and after, and stores the outcome as Result.
 * EvaluateClauses then takes the head of Result and tries three alternatives in order: a primary
 * rule, a TempBlockMarker pattern, and a fallback that returns the goal unchanged. The pattern is
 * checked by a chain of Check/Process methods, each handing the arguments left over to the next.
 * Each of these returns theEmptyStream on failure, or a frame (or stream of frames) of symbol
 * bindings, and the builders read those bindings back through env.
 */
using System;
using System.Collections;
using ArrayList = System.Collections.ArrayList;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	public partial class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Runs three steps, and forceAllSolutions drives each one's stream before the next starts.
		/// First, the IsProfiling value is flatmapped through two ifinternalfunction steps. Second,
		/// Eval is applied to the two-element list (MarkedResult LocalRenamingEnv), built by
		/// crossing with consFunc down to nil. Its value is written back to MarkedResult, and what
		/// setVariable returns is defined as Result. Third, IsProfiling goes through two more
		/// ifinternalfunction steps, which therefore run only after MarkedResult has been replaced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(TranslationSymbols.IsProfiling)).flatmap(
				(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(
					1272, 1271, this, env, globals)).flatmap(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(
							1274, 1273, this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.defineVariable(TranslationSymbols.Result,
				env.setVariable(TranslationSymbols.MarkedResult,
					env.lookupVariable(TranslationSymbols.Eval).apply(
						env.lookupVariable(TranslationSymbols.MarkedResult).cross(
							(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							env.lookupVariable(TranslationSymbols.LocalRenamingEnv).cross(
								(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
									null,
									globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(TranslationSymbols.IsProfiling)).flatmap(
				(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(
					1276, 1275, this, env, globals)).flatmap(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(
							1278, 1277, this, env, globals)).forceAllSolutions();
			// Result is the variable defined in the second step; EvaluateClauses takes the head of
			// this same variable as its goal.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(TranslationSymbols.Result);
		}
		/// <summary>
		/// Tries the alternatives in a fixed order, and the first one whose stream is not
		/// theEmptyStream wins. Only the first frame of that stream (getHead) is used, and any
		/// further solutions are ignored. That frame is adjoined over env, so the builder methods
		/// can look up the matched parts by symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The goal is the first element of Result, not the whole value.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp goal = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
				env.lookupVariable(TranslationSymbols.Result)).getHead();
			// frames holds whichever alternative's stream is currently being tested; it is
			// reassigned inside each condition.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			// Each matcher starts from the empty PairFrame, so no bindings leak from one
			// alternative into the next.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First alternative: if CheckPrimaryFunctor yields any frame, ApplyPrimaryRule builds
			// the result in the environment extended with that frame's bindings.
			if ((frames = CheckPrimaryFunctor(goal, cframe, env, globals))
				!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return ApplyPrimaryRule(
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead())),
							globals);
			}
			else if ((frames = CheckFunctorArguments(goal, cframe, env, globals))
				!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Second alternative: the TempBlockMarker pattern matched, and ApplyRuleBody reads
				// the bindings it produced from the adjoined frame.
				return ApplyRuleBody(
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead())),
							globals);
			}
			else if ((frames = BindExpression(goal,
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))
					!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Fallback: BindExpression binds ExpressionValue to the goal itself, so this
				// branch returns the goal unchanged; for a goal (foo) that matches neither rule,
				// (foo) comes back.
				env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()));
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(
					TranslationSymbols.ExpressionValue);
			}
			else
			{
				// Reached only when all three attempts compare equal to theEmptyStream.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Matches any expression by placing it under ExpressionValue. The frame is returned as the
		/// stream itself, which EvaluateClauses reads back with getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// addBinding's result is kept, so the returned frame is the one that carries the
			// binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
				TranslationSymbols.ExpressionValue, expr));
			return cframe;
		}
		/// <summary>
		/// First defines PType by applying GetTypeSymbol to a one-element list: the result of
		/// SegmentFirst applied to the one-element list (Params). That statement is forced before
		/// the return, because the rebuilt term below reads PType through env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBody(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.defineVariable(TranslationSymbols.PType,
				env.lookupVariable(
					TranslationSymbols.GetTypeSymbol).apply(
						env.lookupVariable(TranslationSymbols.SegmentFirst).apply(
							env.lookupVariable(TranslationSymbols.Params).cross(
								(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
									null,
									globals).cross(
										(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
										(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
											null,
											globals))).forceAllSolutions();
			// Rebuilds the matched form as TempBlockMarker(HeaderComments...,
			// MarkedMethodMarker(Epair(GetCompleteNameSt(GetMethodHandle(NameSymbol, Params)),
			// Arrow(GetCompleteNameSt(h))), MethodMarker(MethodName, ReturnType,
			// ArgsMarker(VariableMarker(VarName, EventA)), BlockSymbol...)), FooterComments...).
			// Here h is what MUtils.theexecuting returns for the (GetHandle) form and PType,
			// applied with no arguments. consFunc adds one element, while appendFunc splices the
			// segment bound to HeaderComments, BlockSymbol or FooterComments. So with a header of
			// (a b) and an empty footer, the new argument list is (a b marked-method).
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(
				TranslationSymbols.TempBlockMarker)).apply(
					env.lookupVariable(TranslationSymbols.HeaderComments).cross(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
						env.lookupVariable(TranslationSymbols.MarkedMethodMarker).apply(
							env.lookupVariable(TranslationSymbols.Epair).apply(
								env.lookupVariable(TranslationSymbols.GetCompleteNameSt).apply(
									env.lookupVariable(TranslationSymbols.GetMethodHandle).apply(
										env.lookupVariable(TranslationSymbols.NameSymbol).cross(
											(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
											env.lookupVariable(TranslationSymbols.Params).cross(
												(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
												(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
													null,
													globals).cross(
														(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
														(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
															null,
															globals).cross(
																(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																env.lookupVariable(
																	TranslationSymbols.Arrow).apply(
																		env.lookupVariable(TranslationSymbols.GetCompleteNameSt).apply(
																			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(
																				new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
																					TranslationSymbols.GetHandle,
																						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
																							env.lookupVariable(
																								TranslationSymbols.PType)).apply(
																									Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
																										null,
																										globals).cross(
																											(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																											(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
																												null,
																												globals).cross(
																													(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																													(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
																														null,
																														globals).cross(
																															(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																															(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
																																null,
																																globals).cross(
																																	(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																																	env.lookupVariable(
																																		TranslationSymbols.MethodMarker).apply(
																																			env.lookupVariable(
																																				TranslationSymbols.MethodName).cross(
																																					(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																																					env.lookupVariable(
																																						TranslationSymbols.ReturnType).cross(
																																							(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																																							env.lookupVariable(
																																								TranslationSymbols.ArgsMarker).apply(
																																									env.lookupVariable(
																																										TranslationSymbols.VariableMarker).apply(
																																											env.lookupVariable(
																																												TranslationSymbols.VarName).cross(
																																													(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																																													env.lookupVariable(
																																														TranslationSymbols.EventA).cross(
																																															(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																																															(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
																																																null,
																																																globals).cross(
																																																	(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																																																	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
																																																		null,
																																																		globals).cross(
																																																			(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																																																			env.lookupVariable(
																																																				TranslationSymbols.BlockSymbol).cross(
																																																					(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
																																																					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
																																																						null,
																																																						globals).cross(
																																																							(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																																																							(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
																																																								null,
																																																								globals).cross(
																																																									(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																																																									env.lookupVariable(
																																																										TranslationSymbols.FooterComments).cross(
																																																											(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
																																																											(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
																																																												Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
																																																													null,
																																																													globals);
		}
		/// <summary>
		/// Matches a TempBlockMarker form and passes its arguments to the segment search; any other
		/// expression yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorArguments(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives back the expression when its functor is
			// TempBlockMarker and null otherwise; exp is overwritten with that result.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
				TranslationSymbols.TempBlockMarker)) != null)
			{
				// cdr drops the functor, so the search sees only the argument list.
				return ProcessArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
					cframe, env, globals);
			}
			else
			{
				// Callers detect failure by comparing against theEmptyStream by reference, so
				// failure must return this exact object.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the segment search with the segment start and the current position both at the
		/// first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentList(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passing exp twice makes the HeaderComments segment begin empty.
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the argument list for the first element that matches a MethodMarker form. It grows
		/// the HeaderComments segment so that it covers every element skipped before that one. The
		/// match's stream is interleaved with a deferred promise, so the promise is evaluated only
		/// when more solutions are demanded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// startFrame is the frame from before the HeaderComments binding; the promise receives
			// this frame, not the extended one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			// Only assigned inside the loop; the final call returns directly.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The SegmentAtom spans from iseg up to, but not including, exp; with both equal it
			// starts empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding refers to this same SegmentAtom object, so each later setEnd changes
			// what HeaderComments covers without adding a new binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
				TranslationSymbols.HeaderComments, segment));
			// Loops over each remaining cell of the argument list until nil.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Tests whether the element at the current position is a method form, with the
				// HeaderComments segment as it stands now.
				if ((result = ProcessFirstGoal(exp, cframe, env, globals))
					!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Returns at the first position that yields a frame, so the segment is not
					// mutated further by this loop. The promise carries the current position, the
					// segment start and startFrame.
					return
						((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result).interleave(
							(Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(
								this, 47,
									new object[] { exp, iseg, startFrame, env, globals }));
				}
				// Advancing and then moving the segment end puts the element just rejected into
				// HeaderComments. For arguments (a b M c), a and b fail in turn, the header
				// becomes (a b), and M is tested next.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so ProcessFirstGoal yields theEmptyStream: an argument list with no
			// matching method form fails.
			return ProcessFirstGoal(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the first element of exp as a method form. For each frame that test produces,
		/// continuation 46 is called with the rest of the list after that element, plus env and
		/// globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstGoal(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The flatmap runs the continuation once per frame from CheckGoalFunctor, and an
				// empty match produces no continuation calls.
				return
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CheckGoalFunctor(exp.car, cframe, env, globals)).flatmap(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							this, 46, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				// With no element left there is nothing to test, and this is the case the loop in
				// InterleaveSegments ends on.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds FooterComments to every element from exp onward.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same list is passed as both arguments; BindSegmentTail2 does not read iseg.
			return BindSegmentTail2(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail2(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The segment runs from exp to nil, that is to the end of the list. No condition is
			// tested here, so a frame is returned for any exp.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
				TranslationSymbols.FooterComments,
				new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches a MethodMarker form and hands its arguments to ProcessPairAndRest; anything else
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoalFunctor(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in CheckFunctorArguments, a non-null result is the matched expression itself.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
				TranslationSymbols.MethodMarker)) != null)
			{
				// cdr skips the MethodMarker functor.
				return ProcessPairAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
					cframe, env, globals);
			}
			else
			{
				// Returning theEmptyStream makes ProcessFirstGoal's flatmap produce nothing, so
				// the scan moves on to the next element.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least three arguments: a name, a return type, and a third that must be an
		/// ArgsMarker form; any remaining arguments go to continuation 45. For (MethodMarker foo
		/// void (ArgsMarker ...) s1 s2), MethodName=foo, ReturnType=void, and (s1 s2) is passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPairAndRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A MethodMarker form with no arguments fails here.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument is bound as MethodName whatever its shape.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					TranslationSymbols.MethodName, exp.car));
				// Each step advances exp so the next check sees the following argument.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Only one argument means no return type, so the match fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The second argument is bound as ReturnType without any check.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					TranslationSymbols.ReturnType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				// Fails when only the name is present.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The third argument must exist; its match is flatmapped so that every frame it yields
			// continues with the arguments after it.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CheckSecondFunctor(exp.car, cframe, env, globals)).flatmap(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							this, 45, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				// Fails for two arguments, such as (MethodMarker foo void).
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds BlockSymbol to every element from exp onward.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentStart(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same list is passed as both arguments; BindSegmentRemainder does not read iseg.
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// No condition is tested, so a frame is returned for any exp; ApplyRuleBody splices
			// this segment after the ArgsMarker element.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
				TranslationSymbols.BlockSymbol,
				new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches an ArgsMarker form and checks that it has exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result means the functor is not ArgsMarker.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
				TranslationSymbols.ArgsMarker)) != null)
			{
				// cdr leaves only the argument list of the ArgsMarker form.
				return ProcessSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
					cframe, env, globals);
			}
			else
			{
				// Anything that is not an ArgsMarker form fails the whole method match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one element: (x) passes on to CheckThirdFunctor, while () and (x y)
		/// yield theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleTail(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both conditions are needed: a non-empty list whose tail is nil has exactly one
			// element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				&& exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The single argument must itself be a VariableMarker form.
				return CheckThirdFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				// Zero or several arguments fail.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a VariableMarker form and passes its arguments to BindTypedPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdFunctor(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result is the matched VariableMarker expression.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
				TranslationSymbols.VariableMarker)) != null)
			{
				// cdr removes the VariableMarker functor before the pair is checked.
				return BindTypedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
					cframe, env, globals);
			}
			else
			{
				// Any other shape fails the method match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two elements: a name, then a value that AMHelper.isType accepts as
		/// AwtEventArg. The returned frame binds VarName and EventA; every other outcome is
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedPair(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length must be exactly 2, so one element or three elements fail before any binding
			// is made.
			if (exp.Length() == 2)
			{
				// VarName is bound before the type test, but on failure this frame is not
				// returned.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					TranslationSymbols.VarName, exp.car));
				exp = exp.cdr;
				// Only the second element is type-checked; the first is accepted as it is.
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(
					TranslationSymbols.AwtEventArg, exp.car, env, globals))
				{
					// A value of another type rejects the whole match.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// The checked value is bound as EventA, which ApplyRuleBody places after
					// VarName inside VariableMarker.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
						TranslationSymbols.EventA, exp.car));
					exp = exp.cdr;
					// The frame serves as the single solution for the flatmap in
					// ProcessPairAndRest.
					return cframe;
				}
			}
			else
			{
				// Lists that do not have exactly two elements fail here.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
