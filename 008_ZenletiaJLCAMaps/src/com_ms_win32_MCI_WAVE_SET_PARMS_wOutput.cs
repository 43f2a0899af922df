/*
 * Rewrites a matched expression. apply binds the incoming arguments under m12756, and matchRule
 * tries a functor pattern on the head of that binding. If the pattern fits, buildReplacement
 * combines the captured first argument with the constant m16436. The pattern needs functor z112777
 * and exactly two arguments, bound in a fresh frame as z112773 and m12774. The frame is adjoined
 * to the environment first, because buildReplacement looks z112773 up there.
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
	public class com_ms_win32_MCI_WAVE_SET_PARMS_wOutput:ClosureAtom
	{
		public com_ms_win32_MCI_WAVE_SET_PARMS_wOutput(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment genv = null;
			// The environment returned by MUtils.mmpat is the one matchRule searches for m12756,
			// so both steps must use the same variable.
			genv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return matchRule(genv,globals);
		}
		public Flowable matchRule(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable newFlows = null;
			Frame cframe1 = PairFrame.nil;
			// The specific pattern comes before the default. When neither produces a frame other
			// than the empty stream, the caller gets Globals.FALSE.
			if((newFlows = matchFunctorPattern(exp, cframe1,env, globals)) != KStream.theEmptyStream)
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
			// z112761 runs on a value derived from z116319, with all solutions forced for effect
			// before the returned expression is assembled. Its own result is not used.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116319).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
			// The returned value is z112763 applied to a pair built by crossing z112779's result
			// on the first captured argument with the constant m16436.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16436).cross(Compound.consFunc,Compound.nil)),null, globals);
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
			// Arity is checked exactly. Arguments (x y) bind z112773 = x and m12774 = y, and any
			// other length yields the empty stream, so matchRule falls back to matchDefault.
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
