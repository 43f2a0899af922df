/*
 * Maps one call form to a replacement expression. apply matches the arguments into an environment,
 * and z14120-style dispatch in m4120 tries a two-argument form headed by the m30 functor before a
 * catch-all clause. A match binds m26 and z127 and goes on to z14123. z14123 first forces z113 on
 * m4086, then returns m16 applied to m32 of the first argument together with the constant z14051.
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
	public class com_ms_win32_RECTL_right : ClosureAtom
	{
		public com_ms_win32_RECTL_right( Environment env ) : base( env ) { }
		/// <summary>
		/// Matches the incoming arguments against the pattern held in m8, extending the closure's
		/// own env, and passes the result to m4120.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			Environment matched;
			matched = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env );
			return m4120( matched, globals );
		}
			
			
		/// <summary>
		/// Clauses are tried in order: m4122 first, then the catch-all m4124. A clause counts as
		/// matched when its result is not KStream.theEmptyStream. If neither matches, the result is
		/// Globals.FALSE.
		/// </summary>
		public Flowable m4120( Environment env, Globals globals ) {
			Sexp expr;
			Flowable k2;
			Frame estop;
			
			expr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
			k2 = null;
			estop = PairFrame.nil;
			if( ( k2 = m4122( expr, estop, env, globals ) ) != KStream.theEmptyStream ) {
				// The matched frame is adjoined so that z14123 can look up the values bound to m26
				// and z127.
				env = env.adjoin( (Frame) k2.getHead() );
				return z14123( env, globals );
			} else if( ( k2 = m4124( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream ) {
				    env = env.adjoin( (Frame) k2.getHead() );
				    return Compound.nil;
			} else return Globals.FALSE;
		}
			
		/// <summary>
		/// Catch-all clause: hands back the frame it was given, with no new bindings.
		/// </summary>
		public Flowable m4124( Sexp expr, Frame cframe, Environment env, Globals globals ) => cframe;
		public Flowable z14123( Environment env, Globals globals ) {
			// forceAllSolutions runs the z113 call to completion before the result below is built,
			// so its effects come first.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4086 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions( );
			// Each cross with Compound.consFunc onto Compound.nil builds an argument list. m16
			// therefore receives two items: m32 applied to the m26 value, and z14051.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26 ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14051.cross( Compound.consFunc, Compound.nil ) ), null, globals );
		}
			
		public Flowable m4122( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			Sexp wfeHelperExp;
			// Returns the empty stream unless the expression is headed by the m30 functor. In that
			// case only the arguments after the head (the cdr) are passed on.
			if( ( wfeHelperExp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30 ) ) != null ) return z14121( ( (Compound) wfeHelperExp ).cdr, cframe, env, globals );
			else return KStream.theEmptyStream;
		}
			
		public Flowable z14121( Compound exp, Frame cframe, Environment env, Globals globals ) {
			Frame mframe;
			// Exactly two arguments are required: for (m30 a b), a is bound to m26 and b to z127,
			// on top of cframe. With any other count the first clause fails.
			if( exp.Length( ) == 2 ) {
				mframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car ) );
				exp = exp.cdr;
				mframe = mframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ) );
				return mframe;
			}else return KStream.theEmptyStream;
		}
	}
}
