/*
 * Matches the expression bound to z118155 against the nested shape m18188(m18176(first, second)).
 * On a match it runs a fixed sequence of calls and returns their result. The match passes down
 * z118673, m18672, z118671 and m18670, and any level returns KStream.theEmptyStream on a mismatch.
 * The frame it builds binds m18172 and z118173, and it is adjoined to the environment so m18674
 * can read m18172. If the shape does not match, m18676 supplies a fallback.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
		public class com_ms_win32_MMTIME_getFps : ClosureAtom
		{
				public com_ms_win32_MMTIME_getFps(Environment env) : base(env)
				{
				}
				/// <summary>
				/// MUtils.mmpat builds a new environment from args under the key z118155, and
				/// z118669 reads the expression back from that key.
				/// </summary>
				public override Flowable apply(Compound args, Flowable exp, Globals globals)
				{
						Environment newEnv = null;
						newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
						return z118669(newEnv, globals);
				}
				public Flowable z118669(
						Environment env, 
						Globals globals)
				{
						Sexp  expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
						Flowable  solutions = null;
						Frame  lnil = PairFrame.nil;
						// Matching starts from the empty PairFrame.nil. The head of a non-empty
						// result is the frame of captured bindings.
						if (((solutions = z118673(expr, lnil, env, globals)) != KStream.theEmptyStream))
						{
								env = env.adjoin((Frame) solutions.getHead());
								return m18674(env, globals);
						}
						else
								{
										// m18676 returns the frame it receives, so this branch
										// returns Compound.nil unless that frame is the empty
										// stream.
										if (((solutions = m18676(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
										{
												env = env.adjoin((Frame) solutions.getHead());
												return Compound.nil;
										}
								}
						// Reached only when both the shaped match and the fallback give the empty
						// stream.
						return Globals.FALSE;
				}
				public Flowable m18676(Sexp expr, Frame cframe, Environment env, Globals globals)
				{
						return cframe;
				}
				public Flowable m18674(Environment env, Globals globals)
				{
						// These three calls apply m18160 to one-element lists of m18660, z118661
						// and m18662, in that order. forceAllSolutions evaluates every solution
						// before the next call.
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18660)
							.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118661)
							.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18662)
							.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
						// Returns z118191 applied to two values: m18162 applied to [m18178 applied
						// to [m18172], z118675], and m18192 applied to no arguments.
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)
							.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
								.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
									.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118675
									.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals)
						.cross(Compound.consFunc, Compound.nil)), null, globals);
				}
				public Flowable z118673(Sexp exp, Frame cframe, Environment env, Globals globals)
				{
						if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null))
								return m18672(((Compound) exp).cdr, cframe, env, globals);
						else
								return KStream.theEmptyStream;
				}
				/// <summary>
				/// Requires exactly one argument. An empty list, or one with two or more elements,
				/// fails.
				/// </summary>
				public Flowable m18672(Compound exp, Frame cframe, Environment env, Globals globals)
				{
						if (((exp!=Compound.nil)
						    && (exp.cdr == Compound.nil)))
								return z118671(exp.car, cframe, env, globals);
						else
								return KStream.theEmptyStream;
				}
				public Flowable z118671(Sexp exp, Frame cframe, Environment env, Globals globals)
				{
						if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null))
								return m18670(((Compound) exp).cdr, cframe, env, globals);
						else
								return KStream.theEmptyStream;
				}
				public Flowable m18670(Compound exp, Frame cframe, Environment env, Globals globals)
				{
						if ((exp.Length() == 2))
						{
								// Example: for m18188(m18176(a, b)) the list here is (a b), which
								// binds m18172 = a and z118173 = b. Lists of one or three elements
								// give the empty stream.
								cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
								exp = exp.cdr;
								cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
								exp = exp.cdr;
								return cframe;
						}
						else
								return KStream.theEmptyStream;
				}
		}
}
