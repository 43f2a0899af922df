/*
 * Implements a closure that pattern-matches its argument list and, for the functor m18176 with two
 * arguments, builds a result from the first argument. apply binds the arguments to key z118155,
 * and m19628 tries the functor clause (m19630, then z119629) before a catch-all clause (m19632). A
 * match adjoins a frame binding m18172 and z118173 to the two arguments, then runs z119631. That
 * body performs three m18160 calls for their effects and then applies m18162. The catch-all yields
 * Compound.nil, and Globals.FALSE is returned only if neither clause gives a frame.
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
	
	public class com_ms_win32_NMDATETIMEWMKEYDOWN_nmhdr:ClosureAtom
	{
		public  com_ms_win32_NMDATETIMEWMKEYDOWN_nmhdr(Environment env):
		base(env)
		{}

		public  override Flowable apply(Compound args , Flowable exp , Globals globals)
		{
			Environment matchEnv;
			matchEnv =  MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args , env);
			// The matched environment, not the closure's own env, is what m19628 reads z118155
			// from.
			return  m19628( matchEnv , globals );
		}

		public  Flowable m19628(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ).getHead();
			Flowable fw1___;
			Frame cframe1 = PairFrame.nil;
			// Order matters: m19632 accepts anything, so it is tried only after the functor clause
			// fails.
			if ( (( fw1___ = m19630(expr, cframe1, env, globals) ) != KStream.theEmptyStream) )
			{
				// Adjoining here makes the value bound to m18172 visible to the lookup inside
				// z119631.
				env =  env.adjoin( (Frame) fw1___.getHead() );
				return  z119631( env , globals );
			}
			else if ( (( fw1___ = m19632(expr, PairFrame.nil, env, globals) ) != KStream.theEmptyStream) )
			{
				env =  env.adjoin( (Frame) fw1___.getHead() );
				return  Compound.nil;
			}
			else
				return  Globals.FALSE;
		}
		/// <summary>
		/// Never inspects expr; it simply passes the supplied frame back, so this clause matches
		/// without adding any bindings.
		/// </summary>
		public  Flowable m19632(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return  cframe;
		}

		public  Flowable z119631(Environment env, Globals globals)
		{
			 // Each of these calls applies m18160 to a single-element list (m19612, then m19306,
			 // then m19394), and forceAllSolutions evaluates the full stream before the next call;
			 // the returned values are thrown away.
			 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19612 )
						.cross(Compound.consFunc, Compound.nil),(Flowable)null , globals ).forceAllSolutions();
			 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306 )
						.cross(Compound.consFunc, Compound.nil),(Flowable)null , globals ).forceAllSolutions();
			 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394 )
						.cross(Compound.consFunc, Compound.nil),(Flowable)null , globals ).forceAllSolutions();
			// m18178 is applied to (x), where x is the first matched argument bound under m18172;
			// its result is paired with the literal m4192 to form the two-element list passed to
			// m18162, whose stream is the closure's result.
			return  env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178 )
						.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 )
							.cross(Compound.consFunc, Compound.nil),(Flowable)null , globals )
						.cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m4192)
							.cross(Compound.consFunc, Compound.nil)),(Flowable)null , globals );
		}
		public  Flowable m19630(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp fw1___;
			// A null result means exp lacks functor m18176; in that case the empty stream sends
			// dispatch on to the fallback clause.
			if ( (( fw1___ = WfeHelper.wfeFunctorCheckExpression( exp , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 ) ) != null) )
				return  z119629(((Compound)fw1___).cdr, cframe, env, globals);
			else
				return  KStream.theEmptyStream;
		}
		public  Flowable z119629(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: for (f a b), m18172 is bound to a and z118173 to
			// b; any other length returns the empty stream.
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car) );
				exp = exp.cdr;
				return  cframe;
			}
			else
				return  KStream.theEmptyStream;
		}
	}
}
