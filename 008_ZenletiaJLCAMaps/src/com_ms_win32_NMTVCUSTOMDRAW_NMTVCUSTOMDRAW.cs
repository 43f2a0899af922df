/*
 * Checks whether the head of the incoming expression is one fixed functor applied to exactly one
 * argument and, if so, builds a result by calling functions looked up in the environment. apply
 * binds the arguments, evaluate reads back their head and passes it to matchFunctor, and
 * matchFunctor passes the arguments after the functor to bindArguments. A successful binding is
 * adjoined to the environment before emitMapping runs. Otherwise the matchDefault path chooses
 * between Compound.nil and Globals.FALSE.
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
		public class com_ms_win32_NMTVCUSTOMDRAW_NMTVCUSTOMDRAW : ClosureAtom
		{
				public com_ms_win32_NMTVCUSTOMDRAW_NMTVCUSTOMDRAW ( Environment env ) : base ( env ) { }

				/// <summary>
				/// MUtils.mmpat binds args under z118155 in an environment built from this
				/// closure's captured env, and evaluate reads that variable back.
				/// </summary>
				public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
					Environment env	=  null;

					env	=  MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env );
					return evaluate ( env, globals );
				}

				public Flowable evaluate ( Environment env, Globals globals ) {
					// Only the head of the bound value is matched.
					Sexp expr	=  env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ).getHead (  );
					Flowable frames	=  null;
					Frame cframe	=  PairFrame.nil;
					// A functor match returns the mapping, a default match returns Compound.nil,
					// and any other case returns Globals.FALSE.
					if ( ( frames	=  matchFunctor ( expr, cframe, env, globals ) ) != KStream.theEmptyStream ) {
						env	=  env.adjoin ( (Frame) frames.getHead (  ) );
						return emitMapping ( env, globals );
					} else if ( ( frames	=  matchDefault ( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream ) {
						env	=  env.adjoin ( (Frame) frames.getHead (  ) );
						return Compound.nil;
					} else return Globals.FALSE;
				} 

				/// <summary>
				/// Ignores the expression and returns the frame it is given, so the fallback result
				/// depends only on how that frame compares with KStream.theEmptyStream.
				/// </summary>
				public Flowable matchDefault ( Sexp expr, Frame cframe, Environment env, Globals globals ) {  return cframe;  } 

				/// <summary>
				/// Each of the four calls puts one looked-up value into a one-element list by
				/// crossing it with consFunc onto Compound.nil and passes that list to m18160.
				/// forceAllSolutions runs each call in full before the return value is built, and
				/// the results are dropped.
				/// </summary>
				public Flowable emitMapping ( Environment env, Globals globals ) {
					env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20828 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions (  );
					env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions (  );
					env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions (  );
					env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions (  );
					// Read from the inside out: m18164 is called with no arguments and its result
					// goes alone to z118163. That result, paired with the constant xxxxx.z120829,
					// goes to m18162. Its result, paired with the no-argument result of m18192,
					// goes to z118191. The final value is passed alone to m18190.
					return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164 ).apply ( Compound.nil, null, globals ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals ).cross ( (InternalFunction) Compound.consFunc, ( (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120829 ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ) ), null, globals ).cross ( (InternalFunction) Compound.consFunc, env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192 ).apply ( Compound.nil, null, globals ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ) ), null, globals ).cross ( (InternalFunction) Compound.consFunc, Compound.nil ), null, globals );
				}

				public Flowable matchFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
					// WfeHelper returns null when the functor is not m18188, and that case gives
					// the empty stream.
					if ( ( exp	=  WfeHelper.wfeFunctorCheckExpression ( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188 ) ) != null ) return  bindArguments ( ( (Compound) exp ).cdr, cframe, env, globals );  else return KStream.theEmptyStream;
				}

				public Flowable bindArguments ( Compound exp, Frame cframe, Environment env, Globals globals ) {
					// For (F a) the argument list (a) has a nil cdr, so a is bound to z118173.
					// Both (F) and (F a b) give the empty stream.
					if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
						cframe	=  cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car ) );
						return cframe;
					} else return KStream.theEmptyStream;
				} 
		}
}
