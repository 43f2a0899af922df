/*
 * Checks whether the head of the incoming expression is one fixed functor applied to exactly two
 * arguments and binds both by name. On success it builds the result from the first argument and a
 * constant. Control runs from apply through evaluate, matchFunctor and bindArguments to
 * emitMapping, and the bound arguments reach emitMapping through the frame that evaluate adjoins
 * to the environment. A failed match falls back to matchDefault.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
		public class com_ms_win32_NMTVCUSTOMDRAW_nmcd : ClosureAtom
		{
				public com_ms_win32_NMTVCUSTOMDRAW_nmcd ( Environment env ) : base ( env ) { }

				public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
					Environment env	=  null;

					// args is bound under z118155, which is the variable evaluate reads its
					// expression from.
					env	=  MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env );
					return evaluate ( env, globals );
				}

				public Flowable evaluate ( Environment env, Globals globals ) {
					Sexp expr	=  env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ).getHead (  );
					Flowable frames	=  null;
					Frame cframe	=  PairFrame.nil;
					if ( ( frames	=  matchFunctor ( expr, cframe, env, globals ) ) != KStream.theEmptyStream ) {
						env	=  env.adjoin ( (Frame) frames.getHead (  ) );
						return emitMapping ( env, globals );
					} else if ( ( frames	=  matchDefault ( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream ) {
						env	=  env.adjoin ( (Frame) frames.getHead (  ) );
						return Compound.nil;
					} else return Globals.FALSE;
				} 

				/// <summary>
				/// The expression is not examined; only the given frame is returned.
				/// </summary>
				public Flowable matchDefault ( Sexp expr, Frame cframe, Environment env, Globals globals ) {  return cframe;  } 

				public Flowable emitMapping ( Environment env, Globals globals ) {
					// Four calls, each passing one looked-up value as a one-element list to
					// m18160. forceAllSolutions runs them in full before the result is built, and
					// their values are discarded.
					env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20828 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions (  );
					env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions (  );
					env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions (  );
					env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions (  );
					// m18172 holds the first argument bound in bindArguments, visible here because
					// evaluate adjoined that frame. It goes alone to m18178, and that result,
					// paired with the constant xxxxx.m20118, is passed to m18162.
					return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals ).cross ( (InternalFunction) Compound.consFunc, ( (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20118 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ) ), null, globals );
				}

				public Flowable matchFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
					// A null from WfeHelper means the functor is not m18176.
					if ( ( exp	=  WfeHelper.wfeFunctorCheckExpression ( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 ) ) != null ) return  bindArguments ( ( (Compound) exp ).cdr, cframe, env, globals );  else return KStream.theEmptyStream;
				}

				public Flowable bindArguments ( Compound exp, Frame cframe, Environment env, Globals globals ) {
					// For (G a b) the argument list (a b) has length 2, so a is bound to m18172
					// and b to z118173. Any other count returns the empty stream.
					if ( exp.Length (  ) == 2 ) {
						cframe	=  cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car ) );
						exp	=  exp.cdr;
						cframe	=  cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car ) );
						exp	=  exp.cdr;
						return cframe;
					} else return  KStream.theEmptyStream;
				} 
		}
}
