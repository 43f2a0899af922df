/*
 * Checks that the expression bound to z118155 has the form m18188(m18176(first, second)). If it
 * does, the code calls m18160 three times for their effects and returns a value built from the
 * first captured argument and z118687. The chain z118685, m18684, z118683, m18682 checks one level
 * at a time and returns KStream.theEmptyStream on the first mismatch. The bindings it records are
 * adjoined to the environment before m18686 runs. If the check fails, the m18688 fallback decides
 * between Compound.nil and Globals.FALSE.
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
		public class com_ms_win32_MMTIME_getFrame : ClosureAtom
		{
				public com_ms_win32_MMTIME_getFrame(Environment env) : base(env)
				{
				}
				/// <summary>
				/// The environment from MUtils.mmpat stores args under z118155, which is where
				/// z118681 looks for the expression.
				/// </summary>
				public override Flowable apply(Compound args, Flowable exp, Globals globals)
				{
						Environment newEnv = null;
						newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
						return z118681(newEnv, globals);
				}
				public Flowable z118681(
						Environment env, 
						Globals globals)
				{
						Sexp  expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
						Flowable  solutions = null;
						Frame  lnil = PairFrame.nil;
						// The result is the empty stream on any mismatch. Otherwise its head is
						// the frame that m18686 needs in order to look up m18172.
						if (((solutions = z118685(expr, lnil, env, globals)) != KStream.theEmptyStream))
						{
								env = env.adjoin((Frame) solutions.getHead());
								return m18686(env, globals);
						}
						else
								{
										// m18688 passes its frame straight back, so this fallback
										// yields Compound.nil unless PairFrame.nil is the empty
										// stream.
										if (((solutions = m18688(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
										{
												env = env.adjoin((Frame) solutions.getHead());
												return Compound.nil;
										}
								}
						return Globals.FALSE;
				}
				public Flowable m18688(Sexp expr, Frame cframe, Environment env, Globals globals)
				{
						return cframe;
				}
				public Flowable m18686(Environment env, Globals globals)
				{
						// Each call's solutions are forced in full, so the effects for m18660,
						// z118661 and m18662 happen in this order.
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18660)
							.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118661)
							.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18662)
							.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
						// The first argument to z118191 is m18162 applied to [m18178 applied to
						// [m18172], z118687]. The second is m18192 called with no arguments.
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)
							.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
								.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
									.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118687
									.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals)
						.cross(Compound.consFunc, Compound.nil)), null, globals);
				}
				public Flowable z118685(Sexp exp, Frame cframe, Environment env, Globals globals)
				{
						if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null))
								return m18684(((Compound) exp).cdr, cframe, env, globals);
						else
								return KStream.theEmptyStream;
				}
				/// <summary>
				/// Only a one-element list passes. Its single element must then carry functor
				/// m18176.
				/// </summary>
				public Flowable m18684(Compound exp, Frame cframe, Environment env, Globals globals)
				{
						if (((exp!=Compound.nil)
						    && (exp.cdr == Compound.nil)))
								return z118683(exp.car, cframe, env, globals);
						else
								return KStream.theEmptyStream;
				}
				public Flowable z118683(Sexp exp, Frame cframe, Environment env, Globals globals)
				{
						if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null))
								return m18682(((Compound) exp).cdr, cframe, env, globals);
						else
								return KStream.theEmptyStream;
				}
				public Flowable m18682(Compound exp, Frame cframe, Environment env, Globals globals)
				{
						// Example: m18176(x, y) leaves (x y) here, which binds m18172 = x and
						// z118173 = y. A different length returns the empty stream.
						if ((exp.Length() == 2))
						{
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
