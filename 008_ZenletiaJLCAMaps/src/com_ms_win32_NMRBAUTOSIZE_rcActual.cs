/*
 * Runs the functor com.ms.win32.NMRBAUTOSIZE.rcActual. apply binds the arguments, evaluate matches
 * the call expression, and executeBody runs only after matchPattern succeeds, with the matched
 * frame adjoined. Here the functor must be xxxx.m18176 and the call must carry exactly two
 * arguments, which are bound to m18172 and z118173. executeBody forces three preliminary calls
 * through m18160, then returns a result derived from the first argument.
 */
using System;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure to execute functor com.ms.win32.NMRBAUTOSIZE.rcActual.
	/// </summary>
	public class com_ms_win32_NMRBAUTOSIZE_rcActual : ClosureAtom
	{
		public com_ms_win32_NMRBAUTOSIZE_rcActual (Environment env) : base (env) 
		{
		}
		public override Flowable apply ( Compound args,  Flowable exp,  Globals globals )
		{
			Environment env = null;
			//match args pattern to get environment.
			env =  MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this .env);
			return  evaluate( env, globals);
		}
		public Flowable evaluate ( Environment env,  Globals globals )
		{
			Sexp expr = (Sexp)env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Any result other than the empty stream is a match. Its head is the frame that makes
			// m18172 visible to executeBody.
			if ( ! System.Object.ReferenceEquals(( result = matchPattern( expr,  cframe,  env,  globals)), KStream.theEmptyStream)) {
				env = env.adjoin((Frame)result.getHead());
				return executeBody(env, globals);
			}
			else if ( ! System.Object.ReferenceEquals(( result = matchDefault( expr,  PairFrame.nil,  env,  globals)), KStream.theEmptyStream)) {
				// Reached when the default frame is not the empty stream itself: the body is
				// skipped and nil is returned.
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else  return Globals.FALSE;
		}
		public Flowable executeBody ( Environment env,  Globals globals )
		{
			// These three results are discarded. Each one-element call to m18160 is forced fully,
			// in this order, before the returned value is computed.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120335).cross(( InternalFunction) Compound.consFunc,
				( Flowable) Compound.nil), null as Flowable, globals).forceAllSolutions();
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(( InternalFunction) Compound.consFunc,
				 Compound.nil), null as Flowable,
				  globals).forceAllSolutions();
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross(( InternalFunction) Compound.consFunc,
				( Flowable) Compound.nil), null as Flowable, globals).forceAllSolutions();
			// Returns m18162 applied to a two-element list: m18178 applied to the list holding the
			// first argument, then the constant xxxxx.m20374. For (f a b) that is m18162 of
			// [m18178 of [a], m20374], and the result is not forced here.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(( InternalFunction) Compound.consFunc,
				( Flowable) Compound.nil), null as Flowable, globals).cross(( InternalFunction) Compound.consFunc,
				( Flowable) ( ( Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20374).cross(( InternalFunction) Compound.consFunc,
				( Flowable) Compound.nil)), null as Flowable, globals);
		}
		public Flowable matchDefault ( Sexp expr,  Frame cframe,  Environment env,  Globals globals )
		{
			// Returns its frame unchanged, so the default accepts any expression.
			return (Flowable) cframe;
		}
		public Flowable matchPattern ( Sexp exp,  Frame cframe,  Environment env,  Globals globals )
		{
			// A null from wfeFunctorCheckExpression means the functor is not xxxx.m18176, and the
			// match fails.
			if ( ! System.Object.ReferenceEquals( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,  ( Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)), null))
				return  matchArguments( ( ( Compound) exp).cdr,  cframe,  env,  globals);
			return KStream.theEmptyStream;
		}
		public Flowable matchArguments ( Compound exp,  Frame cframe,  Environment env,  Globals globals )
		{
			// For (f a b) the frame gains m18172 = a and z118173 = b. Any other argument count
			// returns the empty stream.
			if ( exp.Length() == 2) {
				cframe = cframe.addBinding(( Binding) new Binding(  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = ( Compound) exp.cdr;
				cframe = cframe.addBinding(( Binding) new Binding(  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = ( Compound) exp.cdr;
				return 
					        ( Flowable) cframe;
			}
			else  return KStream.theEmptyStream;
		}
	}
} //End of namespace Zenletia.JLCA.Maps
