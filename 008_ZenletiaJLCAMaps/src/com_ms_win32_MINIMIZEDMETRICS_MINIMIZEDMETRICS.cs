/*
 * Acts as a rewrite rule. apply binds the arguments under m12756, and EvaluateBody takes their
 * head and tries MatchFunctor. MatchFunctor accepts only an expression whose functor passes the
 * check against z112789 and that has exactly one argument. On a match, that argument's frame is
 * adjoined to the environment and Rewrite returns a nested call result. Otherwise MatchFallback is
 * tried, and Globals.FALSE is returned when both matchers give the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MINIMIZEDMETRICS_MINIMIZEDMETRICS:ClosureAtom
	{
		public com_ms_win32_MINIMIZEDMETRICS_MINIMIZEDMETRICS(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv=null;
			// mmpat yields the environment that EvaluateBody reads m12756 back from; the rest of
			// the rule works only on that lookup.
			lenv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return EvaluateBody(lenv,globals);
		}
		
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Sexp subexp=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable next=null;
			Frame startEnv=PairFrame.nil;
			// The adjoin below casts the first element of the match stream to a Frame, so a
			// matcher must return a frame whenever it succeeds.
			if((next=MatchFunctor(subexp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)next.getHead());
				return Rewrite(env,globals);
			}
			else if((next=MatchFallback(subexp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)next.getHead());
				// Fallback matches skip Rewrite and give back the empty list.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// z112761 is called with a one-element list holding z117699's value. forceAllSolutions
			// drives that call to completion for its effects, and its result is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117699).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Returns z112791(m12792(z112763(m12764(z112765()), constant m17700), z112793())),
			// with each argument list built by consFunc and ended by Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17700).cross((InternalFunction) Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil,null,globals).cross((InternalFunction) Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals);
		}

		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)
				return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required. For (f a) the cdr is (a), so a is bound to m12774,
			// while (f) or (f a b) yields the empty stream.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
