/*
 * Implements a callable closure that takes an argument list and runs a two-clause pattern dispatch
 * over it. apply matches the arguments against the pattern for key z118155, and z119619 then reads
 * the head of that bound value. The first clause (z119621, then m19620) checks for the functor
 * m18188 with exactly one argument. If it matches, its frame is adjoined and the body m19622 runs.
 * Otherwise the fallback z119623 yields Compound.nil, and Globals.FALSE is returned only when
 * neither clause produces a frame.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;



namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_NMDATETIMEWMKEYDOWN_NMDATETIMEWMKEYDOWN:ClosureAtom
	{
		public  com_ms_win32_NMDATETIMEWMKEYDOWN_NMDATETIMEWMKEYDOWN(Environment env):
		base(env)
		{}

		/// <summary>
		/// Binds the incoming args to the pattern for z118155 in the closure's own environment; the
		/// resulting matchEnv is the only state passed on, and the exp parameter is ignored.
		/// </summary>
		public  override Flowable apply(Compound args , Flowable exp , Globals globals)
		{
			Environment matchEnv;
			matchEnv =  MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args , env);
			return  z119619( matchEnv , globals );
		}

		/// <summary>
		/// Clauses are tested in source order, so the specific functor clause must stay ahead of
		/// the catch-all z119623, which would otherwise shadow it.
		/// </summary>
		public  Flowable z119619(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ).getHead();
			Flowable fw1___;
			Frame cframe1 = PairFrame.nil;
			// Each clause starts from an empty PairFrame; a clause signals failure by returning
			// KStream.theEmptyStream rather than null.
			if ( (( fw1___ = z119621(expr, cframe1, env, globals) ) != KStream.theEmptyStream) )
			{
				// The clause's bindings must be adjoined before the body runs, because the body
				// resolves its names through env.lookupVariable.
				env =  env.adjoin( (Frame) fw1___.getHead() );
				return  m19622( env , globals );
			}
			else if ( (( fw1___ = z119623(expr, PairFrame.nil, env, globals) ) != KStream.theEmptyStream) )
			{
				env =  env.adjoin( (Frame) fw1___.getHead() );
				return  Compound.nil;
			}
			else
				return  Globals.FALSE;
		}
		/// <summary>
		/// Performs no test on expr and returns the frame it was given, so this clause adds no
		/// bindings.
		/// </summary>
		public  Flowable z119623(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return  cframe;
		}

		public  Flowable m19622(Environment env, Globals globals)
		{
			 // These three calls apply m18160 to one-element lists holding m19612, m19306 and
			 // m19394 in turn; forceAllSolutions drains each result stream and the values are
			 // discarded, so only their effects and their order matter.
			 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19612 )
						.cross(Compound.consFunc, Compound.nil),(Flowable)null , globals ).forceAllSolutions();
			 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306 )
						.cross(Compound.consFunc, Compound.nil),(Flowable)null , globals ).forceAllSolutions();
			 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394 )
						.cross(Compound.consFunc, Compound.nil),(Flowable)null , globals ).forceAllSolutions();
			// Evaluated inside out: m18164 is called with no arguments; its result is wrapped as
			// (r) and passed to z118163; that result is paired with the literal z119613 and passed
			// to m18162; this is then paired with the result of m18192() and passed to z118191,
			// whose single result goes to m18190.
			return  env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191 )
						.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 )
							.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163 )
								.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164 )
									.apply( Compound.nil,(Flowable)null , globals )
								.cross(Compound.consFunc, Compound.nil),(Flowable)null , globals )
							.cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119613)
								.cross(Compound.consFunc, Compound.nil)),(Flowable)null , globals )
						.cross(Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192 )
							.apply( Compound.nil,(Flowable)null , globals )
						.cross(Compound.consFunc, Compound.nil)),(Flowable)null , globals )
					.cross(Compound.consFunc, Compound.nil),(Flowable)null, globals);
		}
		public  Flowable z119621(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp fw1___;
			// wfeFunctorCheckExpression returns null when exp does not carry functor m18188; on
			// success its cdr is the argument list handed to m19620.
			if ( (( fw1___ = WfeHelper.wfeFunctorCheckExpression( exp , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188 ) ) != null) )
				return  m19620(((Compound)fw1___).cdr, cframe, env, globals);
			else
				return  KStream.theEmptyStream;
		}
		public  Flowable m19620(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: for (f a), z118173 is bound to a; for (f) or (f a b),
			// the empty stream is returned and the fallback clause is tried.
			if ( (exp != Compound.nil) && (exp.cdr == Compound.nil) )
			{
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car) );
				return  cframe;
			}
			else
				return  KStream.theEmptyStream;
		}
	}
}
