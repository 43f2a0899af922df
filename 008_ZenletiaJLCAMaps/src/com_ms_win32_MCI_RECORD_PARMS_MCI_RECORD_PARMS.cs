/*
 * Implements a callable closure that matches the head of its argument list against one functor
 * pattern and then rewrites it. apply binds the incoming arguments under a variable in the
 * closure's environment, and evaluateClauses reads them back, tries the functor pattern first and
 * the default pattern second. A successful match adjoins its binding frame to the environment
 * before the matching clause runs. If neither matcher returns anything other than the empty
 * stream, Globals.FALSE is returned.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
		public class com_ms_win32_MCI_RECORD_PARMS_MCI_RECORD_PARMS : ClosureAtom
		{
			public com_ms_win32_MCI_RECORD_PARMS_MCI_RECORD_PARMS(Environment env)
				: base(env)
			{
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Environment env1 = null;
				// Binds args under xxxx.m12756 in a new environment; evaluateClauses reads the
				// expression back from that same variable, so both must use the same key.
				env1 = MUtils.mmpat(xxxx.m12756, (Compound)args, env);
				return this.evaluateClauses(env1, globals);
			}
			public Flowable evaluateClauses(Environment env, Globals globals)
			{
				// Only the head of the bound value is matched, and the default pattern gets this
				// same expression after the first pattern fails.
				Sexp expr0 = env.lookupVariable(xxxx.m12756).getHead();
				Flowable tmpResult = null;
				Frame cframe0 = PairFrame.nil;
				// The matchers signal failure with KStream.theEmptyStream; any other result
				// carries the binding frame as its head, which is adjoined so the clause can see
				// the pattern variables.
				if ((tmpResult = this.matchFirstPattern(expr0, (Frame)cframe0, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)tmpResult.getHead());
					return this.evaluateFirstClause(env, globals);
				}
				else if ((tmpResult = this.matchDefaultPattern(expr0, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)tmpResult.getHead());
					// The default case evaluates nothing and yields the empty list.
					return (Compound.nil);
				}
				else
					return Globals.FALSE;
			}
			/// <summary>
			/// Accepts any expression and hands back the frame it was given unchanged, adding no
			/// bindings.
			/// </summary>
			public Flowable matchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			public Flowable evaluateFirstClause(Environment env, Globals globals)
			{
				// Called first only for its effect: z112761 gets a one-element list holding the
				// value of z115683, and forceAllSolutions runs it to completion before the result
				// is built; its result is discarded.
				env
					.lookupVariable(xxxx.z112761)
					.apply(
						env.lookupVariable(xxxx.z115683).cross((InternalFunction)Compound.consFunc,
						(Flowable)Compound.nil), (Flowable)null, globals)
							.forceAllSolutions();
				// Built inside out: z112765 is called with no arguments, and its result A is
				// wrapped into (A) for m12764, giving B. Then (B m15684) goes to z112763, giving
				// C. (C D), where D comes from calling z112793 with no arguments, goes to m12792,
				// giving E. Finally z112791 receives (E).
				return
					env
						.lookupVariable(xxxx.z112791)
						.apply(
							env
								.lookupVariable(xxxx.m12792)
								.apply(
									env
										.lookupVariable(xxxx.z112763)
										.apply(
											env
												.lookupVariable(xxxx.m12764)
												.apply(
													env
														.lookupVariable(xxxx.z112765)
														.apply(
															(Compound)Compound.nil,
							(Flowable)null,
							globals)
						.cross(
							(InternalFunction)Compound
								.consFunc,
							(Flowable)Compound
								.nil),
													(Flowable)null, globals)
								.cross(
									(InternalFunction)Compound
										.consFunc,
									(Flowable)((Sexp)xxxxx.m15684)
										.cross(
											(InternalFunction)Compound
												.consFunc,
											(Flowable)Compound
												.nil)),
																								(Flowable)null, globals)
							.cross(
								(InternalFunction)Compound
									.consFunc,
								env
									.lookupVariable(xxxx.z112793)
									.apply(
										(Compound)Compound.nil,
							(Flowable)null,
							globals)
						.cross(
							(InternalFunction)Compound
								.consFunc,
							(Flowable)Compound
								.nil)),
													(Flowable)null, globals)
											.cross(
												(InternalFunction)Compound
													.consFunc,
												(Flowable)Compound
													.nil),
													(Flowable)null, globals);
			}
			public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result from wfeFunctorCheckExpression means exp lacks the z112789
				// functor; otherwise the arguments after the functor, its cdr, are matched.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112789)) != null)
				{
					return this.matchFunctorArguments(((Compound)exp).cdr, (Frame)cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
			}
			public Flowable matchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Requires exactly one argument: for (f x) the cdr is (x), non-empty with an empty
				// tail, so x is bound under m12774; (f) or (f x y) returns the empty stream.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(xxxx.m12774, exp.car));
					return cframe;
				}
				else
					return KStream.theEmptyStream;
			}
		}
}
