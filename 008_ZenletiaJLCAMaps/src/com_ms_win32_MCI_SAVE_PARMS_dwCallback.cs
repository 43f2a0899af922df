/*
 * Defines a closure that recognizes one two-argument functor form and rebuilds it. apply stores
 * the incoming argument list under a variable, and evaluateClauses takes its head.
 * matchFirstPattern checks the functor, and matchFunctorArguments then binds both arguments into a
 * frame. That frame is adjoined to the environment so evaluateFirstClause can read the first
 * argument back by name. Other shapes fall to the default pattern, whose clause returns the empty
 * list.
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
		public class com_ms_win32_MCI_SAVE_PARMS_dwCallback : ClosureAtom
		{
			public com_ms_win32_MCI_SAVE_PARMS_dwCallback(Environment env)
				: base(env)
			{
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Environment env1 = null;
				env1 = MUtils.mmpat(xxxx.m12756, (Compound)args, env);
				return this.evaluateClauses(env1, globals);
			}
			public Flowable evaluateClauses(Environment env, Globals globals)
			{
				// Both patterns examine only the head of the bound value.
				Sexp expr0 = env.lookupVariable(xxxx.m12756).getHead();
				Flowable tmpResult = null;
				Frame cframe0 = PairFrame.nil;
				// Failure is KStream.theEmptyStream; otherwise the head of the result is the frame
				// built by matchFunctorArguments.
				if ((tmpResult = this.matchFirstPattern(expr0, (Frame)cframe0, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)tmpResult.getHead());
					return this.evaluateFirstClause(env, globals);
				}
				else if ((tmpResult = this.matchDefaultPattern(expr0, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)tmpResult.getHead());
					// A wrong functor or a wrong argument count ends here with the empty list.
					return (Compound.nil);
				}
				else
					return Globals.FALSE;
			}
			public Flowable matchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			public Flowable evaluateFirstClause(Environment env, Globals globals)
			{
				// Evaluated first and forced to completion only for its effect, with z115729's
				// value as the single argument to z112761; its result is discarded.
				env
					.lookupVariable(xxxx.z112761)
					.apply(
						env.lookupVariable(xxxx.z115729).cross((InternalFunction)Compound.consFunc,
						(Flowable)Compound.nil), (Flowable)null, globals)
							.forceAllSolutions();
				// The first pattern argument, bound under z112773, is passed alone to z112779,
				// giving R; z112763 then receives (R z114781).
				return
					env
						.lookupVariable(xxxx.z112763)
						.apply(
							env
								.lookupVariable(xxxx.z112779)
								.apply(
									env
										.lookupVariable(xxxx.z112773)
										.cross(
											(InternalFunction)Compound
												.consFunc,
											(Flowable)Compound
												.nil),
									(Flowable)null, globals)
								.cross(
									(InternalFunction)Compound
										.consFunc,
									(Flowable)((Sexp)xxxxx.z114781)
										.cross(
											(InternalFunction)Compound
												.consFunc,
											(Flowable)Compound
												.nil)),
													(Flowable)null, globals);
			}
			public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result means exp lacks the z112777 functor; otherwise the arguments after
				// the functor are matched.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)
				{
					return this.matchFunctorArguments(((Compound)exp).cdr, (Frame)cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
			}
			public Flowable matchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Exactly two arguments are required: for (f a b), a is bound under z112773 and b
				// under m12774, in that order; one or three arguments return the empty stream.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(xxxx.z112773, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(xxxx.m12774, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
					return KStream.theEmptyStream;
			}
		}
}
