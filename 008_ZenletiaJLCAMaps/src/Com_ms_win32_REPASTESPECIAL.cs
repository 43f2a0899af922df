/*
 * Rewrites one call form without inspecting its shape. apply matches the arguments into an
 * environment, and m4138 tries z14139, which passes any expression through with an empty frame.
 * That success leads to m4140. m4140 forces z113 on z14141, then returns m16 over z117 of the
 * result of m18 and the constant m4142.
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
	public class com_ms_win32_REPASTESPECIAL : ClosureAtom
	{
		public com_ms_win32_REPASTESPECIAL( Environment env ) : base( env ) { }
		/// <summary>
		/// Matches the arguments against the m8 pattern in the closure's env, then dispatches to
		/// m4138.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			Environment matched;
			matched = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env );
			return m4138( matched, globals );
		}
			
			
		/// <summary>
		/// No functor or argument-count check is made here. Each clause is only the frame-returning
		/// method it calls, and the first result that is not KStream.theEmptyStream wins.
		/// </summary>
		public Flowable m4138( Environment env, Globals globals ) {
			Sexp expr;
			Flowable k2;
			
			expr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
			k2 = null;
			if( ( k2 = z14139( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream ) {
				env = env.adjoin( (Frame) k2.getHead() );
				return m4140( env, globals );
			} else if( ( k2 = z14143( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream ) {
				    env = env.adjoin( (Frame) k2.getHead() );
				    return Compound.nil;
			} else return Globals.FALSE;
		}
			
		/// <summary>
		/// Second clause: returns the frame it is given, binding nothing.
		/// </summary>
		public Flowable z14143( Sexp expr, Frame cframe, Environment env, Globals globals ) => cframe;
		public Flowable m4140( Environment env, Globals globals ) {
			// forceAllSolutions drives the z113 call to completion before the result is assembled.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14141 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions( );
			// m18 is called with an empty argument list, and its result is passed to z117. m16
			// then receives that value and m4142 as a two-element list built with
			// Compound.consFunc.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4142.cross( Compound.consFunc, Compound.nil ) ), null, globals );
		}
			
		/// <summary>
		/// Returns the given frame untouched, so this clause adds no bindings for m4140.
		/// </summary>
		public Flowable z14139( Sexp expr, Frame cframe, Environment env, Globals globals ) => cframe;
	}
}
