/*
 * Handles one call form the same way as the RECTL_right map, but substitutes the constant m4050.
 * z14129 accepts a two-argument form headed by m30, binding m26 and z127, and otherwise falls back
 * to a clause that binds nothing. On a match, m4132 forces z113 on m4086 and then returns m16 over
 * m32 of the first argument and m4050.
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
	public class com_ms_win32_RECTL_top : ClosureAtom
	{
		public com_ms_win32_RECTL_top( Environment env ) : base( env ) { }
		/// <summary>
		/// Matches the arguments against the m8 pattern in the closure's env and dispatches to
		/// z14129.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			Environment matched;
			matched = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env );
			return z14129( matched, globals );
		}
			
		/// <summary>
		/// Tries z14131 and then z14133, taking the first result that is not
		/// KStream.theEmptyStream. If neither clause yields a frame, the result is Globals.FALSE.
		/// </summary>
		public Flowable z14129( Environment env, Globals globals ) {
			Sexp expr;
			Flowable k2;
			Frame estop;
			
			expr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
			k2 = null;
			estop = PairFrame.nil;
			if( ( k2 = z14131( expr, estop, env, globals ) ) != KStream.theEmptyStream ) {
				// Adjoining the match frame makes m26 and z127 visible to m4132.
				env = env.adjoin( (Frame) k2.getHead() );
				return m4132( env, globals );
			} else if( ( k2 = z14133( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream ) {
				    env = env.adjoin( (Frame) k2.getHead() );
				    return Compound.nil;
			} else return Globals.FALSE;
		}
			
		/// <summary>
		/// Fallback clause: returns its input frame unchanged.
		/// </summary>
		public Flowable z14133( Sexp expr, Frame cframe, Environment env, Globals globals ) => cframe;
		public Flowable m4132( Environment env, Globals globals ) {
			// The z113 call is forced to completion first, so its effects come before the returned
			// expression is built.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4086 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions( );
			
			// The list handed to m16 holds two items: m32 applied to the first matched argument,
			// and the constant m4050.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26 ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4050.cross( Compound.consFunc, Compound.nil ) ), null, globals );
		}
			
		public Flowable z14131( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			Sexp wfeHelperExp;
			// Only an expression headed by the m30 functor gets past this point. Otherwise the
			// empty stream makes z14129 try its fallback.
			if( ( wfeHelperExp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30 ) ) != null ) return m4130( ( (Compound) wfeHelperExp ).cdr, cframe, env, globals );
			else return KStream.theEmptyStream;
		}
			
		public Flowable m4130( Compound exp, Frame cframe, Environment env, Globals globals ) {
			Frame mframe;
			// For (m30 a b), a is bound to m26 and b to z127. Any argument count other than two
			// fails this clause.
			if( exp.Length( ) == 2 ) {
				mframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car ) );
				exp = exp.cdr;
				mframe = mframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ) );
				return mframe;
			}else return KStream.theEmptyStream;
		}
	}
}
