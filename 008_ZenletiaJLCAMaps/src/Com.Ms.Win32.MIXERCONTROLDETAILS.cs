/*
 * Implements a callable closure whose first rule takes no pattern check and evaluates a fixed
 * nested call chain. apply binds the argument list under xxxx.m12756 in a new environment before
 * Dispatch runs. Dispatch tries MatchFirstPattern, then MatchFallback. Both return the frame they
 * are given unchanged, so the first rule is chosen unless PairFrame.nil is the empty-stream
 * sentinel itself.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{

	/// <summary>
	/// Closure for function code.
	/// </summary>
    public class com_ms_win32_MIXERCONTROLDETAILS:ClosureAtom
    {
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment menv;
			
			
			// The environment must be extended with the call to make the match and avoid side-effects.
			menv = MUtils.mmpat(xxxx.m12756, args, env);
			return Dispatch(menv, globals);
		}
		public  Flowable Dispatch(Environment env, Globals globals)
		{
			{
				Sexp ca123_98;
				Flowable PT123L99an;
				Frame cframe;
				
				ca123_98 = (env.lookupVariable(xxxx.m12756).getHead());
				cframe = PairFrame.nil;
				// The result is checked by reference against the empty-stream sentinel; its head,
				// when present, is adjoined as the frame for ApplyFirstRule.
				if ((object) (PT123L99an = (MatchFirstPattern(ca123_98, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (PT123L99an.getHead()));
					return ApplyFirstRule(env, globals);
				}
				else
				{
					if ((object) (PT123L99an = (MatchFallback(ca123_98, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) (PT123L99an.getHead()));
						return Compound.nil;
					}
					else
					{
						return Globals.FALSE;
					}
				}
			}
		}
		
		public  Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		public  Flowable ApplyFirstRule(Environment env, Globals globals)
		{
			
			// Runs first for its effect only: forceAllSolutions evaluates the call fully and its
			// value is dropped.
			env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z118031).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// z112765 is called with no arguments, and its result is wrapped in a one-element list
			// for m12764. That result is paired with the constant xxxxx.m18032, and the pair is
			// passed to z112763, which gives the return value.
			return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.m12764).apply((env.lookupVariable(xxxx.z112765).apply(((Compound) (Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, (Flowable) (((Sexp) xxxxx.m18032).cross(Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals);
		}
		public  Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// No bindings are added, so the frame passed in, PairFrame.nil from Dispatch, is
			// returned as the match.
			return cframe;
		}

		public com_ms_win32_MIXERCONTROLDETAILS(Environment env):base(env)
		{
		}
	}
}
