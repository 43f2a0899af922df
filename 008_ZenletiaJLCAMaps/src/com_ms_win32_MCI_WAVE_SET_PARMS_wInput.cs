/*
 * Rewrites a matched expression. apply binds the incoming arguments under m12756, and matchRule
 * takes the head of that binding and tries the functor pattern. On success, buildReplacement
 * builds the result from the captured first argument and the constant m16426. A match needs the
 * functor z112777 with exactly two arguments, which go into a new frame as z112773 and m12774.
 * That frame is adjoined to the environment before buildReplacement runs, because the replacement
 * reads z112773 by name.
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
	public class com_ms_win32_MCI_WAVE_SET_PARMS_wInput:ClosureAtom
	{
		public com_ms_win32_MCI_WAVE_SET_PARMS_wInput(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment genv = null;
			// MUtils.mmpat returns the environment in which matchRule later looks up m12756 to
			// reach the argument expression.
			genv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return matchRule(genv,globals);
		}
		public Flowable matchRule(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable newFlows = null;
			Frame cframe0 = PairFrame.nil;
			// The functor pattern is tried first. matchDefault runs only when that pattern yields
			// the empty stream, and Globals.FALSE is returned only when both yield it.
			if((newFlows = matchFunctorPattern(exp, cframe0,env, globals)) != KStream.theEmptyStream)
			{
			       env = env.adjoin((Frame)newFlows.getHead());
			       return buildReplacement(env, globals);
			}
			else if((newFlows = matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
			       env = env.adjoin((Frame)newFlows.getHead());
			       return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable buildReplacement(Environment env, Globals globals)
		{
			// Applies z112761 to a value built from z116319 and forces every solution, so its work
			// is done before the replacement is built. Its result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116319).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
			// z112779 is applied to the value bound to z112773, that result is crossed with
			// m16426, and z112763 applied to the combination is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16426).cross(Compound.consFunc,Compound.nil)),null, globals);
		}
		public Flowable matchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			{
				return bindPatternArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable bindPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the two-argument form binds. For example, arguments (a b) give z112773 = a and
			// m12774 = b, while one or three arguments return the empty stream.
			if(exp.Length() == 2)
			{
			       cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
			       exp = exp.cdr;
			       cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
			       exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
