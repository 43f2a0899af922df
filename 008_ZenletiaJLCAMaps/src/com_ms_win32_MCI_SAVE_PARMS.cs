/*
 * Defines a closure whose first pattern accepts any argument without inspecting it, so calls go
 * straight to building a result from functions looked up in its environment. apply binds the
 * argument list under a variable, and evaluateClauses tries the first pattern and then the
 * default. The frame of whichever pattern succeeds is adjoined to the environment before its
 * clause runs.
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
		public class com_ms_win32_MCI_SAVE_PARMS : ClosureAtom
		{
			public com_ms_win32_MCI_SAVE_PARMS(Environment env)
				: base(env)
			{
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Environment env1 = null;
				// The same binding step as the neighbouring closures: evaluateClauses depends on
				// finding the arguments under xxxx.m12756.
				env1 = MUtils.mmpat(xxxx.m12756, (Compound)args, env);
				return this.evaluateClauses(env1, globals);
			}
			public Flowable evaluateClauses(Environment env, Globals globals)
			{
				Sexp expr0 = env.lookupVariable(xxxx.m12756).getHead();
				Flowable tmpResult = null;
				Frame cframe0 = PairFrame.nil;
				// Because matchFirstPattern returns the empty frame it was handed, this branch
				// adds no bindings to env.
				if ((tmpResult = this.matchFirstPattern(expr0, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)tmpResult.getHead());
					return this.evaluateFirstClause(env, globals);
				}
				else if ((tmpResult = this.matchDefaultPattern(expr0, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)tmpResult.getHead());
					// Reached only when the first pattern's result equals KStream.theEmptyStream;
					// the value is the empty list.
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
				// Run for its effect and forced completely before the return expression is
				// evaluated; it passes z112761 a one-element list holding the value of z115729.
				env
					.lookupVariable(xxxx.z112761)
					.apply(
						env.lookupVariable(xxxx.z115729).cross((InternalFunction)Compound.consFunc,
						(Flowable)Compound.nil), (Flowable)null, globals)
							.forceAllSolutions();
				// Inside out: z112765 is called with no arguments and its result A goes to m12764
				// as (A), giving B. z112763 then receives the two-element list (B m15730).
				return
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
									(Flowable)((Sexp)xxxxx.m15730)
										.cross(
											(InternalFunction)Compound
												.consFunc,
											(Flowable)Compound
												.nil)),
													(Flowable)null, globals);
			}
			/// <summary>
			/// Accepts any expression without examining it, returning the caller's frame, here
			/// PairFrame.nil.
			/// </summary>
			public Flowable matchFirstPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
		}
}
