/*
 * Runs the functor com.ms.win32.NMRBAUTOSIZE. apply binds the incoming arguments into an
 * environment, evaluate reads the call expression back and tries matchPattern, and on success
 * executeBody runs with the matched frame adjoined. matchPattern checks the functor against
 * xxxx.m18188 and hands the arguments to matchArguments, which accepts exactly one. The match
 * methods signal failure by returning KStream.theEmptyStream, which callers test by reference.
 * executeBody forces three preliminary calls, then returns a nested chain of calls looked up in
 * the environment.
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
	/// Closure to execute functor com.ms.win32.NMRBAUTOSIZE.
	/// </summary>
	public class com_ms_win32_NMRBAUTOSIZE_NMRBAUTOSIZE : ClosureAtom
	{
		public com_ms_win32_NMRBAUTOSIZE_NMRBAUTOSIZE (Environment env) : base (env)  
		{
		}
		/// <summary>
		/// MUtils.mmpat binds args under xxxx.z118155 in the captured environment, and evaluate
		/// reads that same variable back.
		/// </summary>
		public override Flowable apply ( Compound args,  Flowable exp,  Globals globals )
		{
			Environment env = null;
			//match args pattern to get environment.
			env =  MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this .env);
			return evaluate(env, globals);
		}
		public Flowable evaluate ( Environment env,  Globals globals )
		{
			Sexp expr = (Sexp)env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Success is any result other than the empty stream. Its head is the frame of
			// bindings, which is adjoined so the body can see them.
			if ( ! System.Object.ReferenceEquals(( result = matchPattern( expr,  cframe,  env,  globals)), KStream.theEmptyStream)) {
				env = env.adjoin((Frame)result.getHead());
				return executeBody(env, globals);
			}
			else if ( ! System.Object.ReferenceEquals( ( result = matchDefault(  expr,  PairFrame.nil,  env,  globals)), KStream.theEmptyStream)) {
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else  return Globals.FALSE;
		}
		public Flowable matchDefault ( Sexp expr,  Frame cframe,  Environment env,  Globals globals )
		{
			return (Flowable) cframe;
		}
		public Flowable executeBody ( Environment env,  Globals globals )
		{
			// Results are discarded. Each call passes a one-element list (the value consed onto
			// nil) to m18160, and forceAllSolutions evaluates it fully before the next call
			// starts.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120335).cross(( InternalFunction) Compound.consFunc,
				( Flowable) Compound.nil), null as Flowable, globals).forceAllSolutions();

			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160
			).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(( InternalFunction) Compound.consFunc,
				 Compound.nil), null as Flowable,
				  globals).forceAllSolutions();
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross(( InternalFunction) Compound.consFunc,
				( Flowable) Compound.nil), null as Flowable, globals).forceAllSolutions();
			// Built inside out: m18164() goes to z118163, that result plus the constant
			// xxxxx.m20336 goes to m18162, that result plus m18192() goes to z118191, and that
			// single result goes to m18190, whose result is returned without forcing.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(
				env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(
					env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(
							env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(( Compound) Compound.nil, null as Flowable, globals).cross(( InternalFunction) Compound.consFunc,
								( Flowable) Compound.nil), null as Flowable, globals).cross(( InternalFunction) Compound.consFunc,
							( Flowable) ( ( Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20336).cross(( InternalFunction) Compound.consFunc,
								( Flowable) Compound.nil)), null as Flowable, globals).cross(( InternalFunction) Compound.consFunc,
						( Flowable) env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(( Compound) Compound.nil, null as Flowable, globals).cross(( InternalFunction) Compound.consFunc,
							( Flowable) Compound.nil)), null as Flowable, globals).cross(( InternalFunction) Compound.consFunc,
					( Flowable) Compound.nil), null as Flowable, globals);
		}
		public Flowable matchPattern ( Sexp exp,  Frame cframe,  Environment env,  Globals globals )
		{
			// A null from wfeFunctorCheckExpression means the functor is not xxxx.m18188.
			// Otherwise the cdr of its result holds the arguments.
			if ( ! System.Object.ReferenceEquals( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,  ( Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)), null))
				return  matchArguments( ( ( Compound) exp).cdr,  cframe,  env,  globals);
			return KStream.theEmptyStream;
		}
		public Flowable matchArguments ( Compound exp,  Frame cframe,  Environment env,  Globals globals )
		{
			// A non-empty list with a nil tail means exactly one argument: (f a) binds z118173 to
			// a, while (f) or (f a b) gets the empty stream.
			if ( ! System.Object.ReferenceEquals( exp, Compound.nil) && System.Object.ReferenceEquals( exp.cdr, Compound.nil)) {
				cframe = cframe.addBinding(( Binding) new Binding(  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				return 
					        ( Flowable) cframe;
			}
			else  return KStream.theEmptyStream;
		}
	}
} //End of namespace Zenletia.JLCA.Maps
