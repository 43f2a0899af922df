/*
 * Rewrites a matched expression. apply places the incoming arguments under m12756, and matchRule
 * checks the head of that binding against a functor pattern. When the pattern fits,
 * buildReplacement produces a new expression from the first captured argument and the constant
 * m16446. The pattern requires functor z112777 with exactly two arguments, bound as z112773 and
 * m12774 in a new frame. That frame joins the environment before buildReplacement, which reads
 * z112773 from it.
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
	public class com_ms_win32_MCI_WAVE_SET_PARMS_wReserved2:ClosureAtom
	{
		public com_ms_win32_MCI_WAVE_SET_PARMS_wReserved2(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment genv = null;
			// matchRule later reads m12756 from the environment MUtils.mmpat returns here, so the
			// same variable must be used in both places.
			genv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return matchRule(genv,globals);
		}
		public Flowable matchRule(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable newFlows = null;
			Frame cframe2 = PairFrame.nil;
			// The functor pattern has priority. matchDefault is tried only after it returns the
			// empty stream, and Globals.FALSE results only when both fail.
			if((newFlows = matchFunctorPattern(exp, cframe2,env, globals)) != KStream.theEmptyStream)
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
			// z112761 is applied to a value built from z116319, and all of its solutions are
			// forced so that this step finishes before the result is formed. The value it returns
			// is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116319).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
			// The returned value comes from z112763, applied to z112779's result on the z112773
			// binding crossed with the constant m16446.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16446).cross(Compound.consFunc,Compound.nil)),null, globals);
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
			// Exactly two arguments are required. For (p q), z112773 = p and m12774 = q, while any
			// other count returns the empty stream and the match fails.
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
