/*
 * Combines a functor-and-single-argument match with a nested rewrite. apply binds the arguments
 * under m12756, and EvaluateBody tries MatchFunctor on their head. On success it adjoins the frame
 * holding the sole argument as m12774 and calls Rewrite. Rewrite forces two calls to z112761 for
 * their effects and then returns a result nested five calls deep. When matching fails,
 * MatchFallback decides between Compound.nil and Globals.FALSE.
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
	public class com_ms_win32_MINMAXINFO_MINMAXINFO:ClosureAtom
	{
		public com_ms_win32_MINMAXINFO_MINMAXINFO(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv=null;
			lenv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return EvaluateBody(lenv,globals);
		}
		
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Sexp subexp=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable next=null;
			Frame startEnv=PairFrame.nil;
			// Only the first frame of the match stream is used, and the cast requires MatchFunctor
			// to return a Frame on success, as MatchArguments does.
			if((next=MatchFunctor(subexp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)next.getHead());
				return Rewrite(env,globals);
			}
			else if((next=MatchFallback(subexp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)next.getHead());
				// Fallback matches skip Rewrite, so neither side-effect call runs for them.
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
			// Both forced calls finish before the return expression is built, first with z117767's
			// value and then with m17768's; their results are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117767).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17768).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The result is z112791(m12792(z112763(m12764(z112765()), constant z117769),
			// z112793())). The innermost call, z112765, runs first and receives Compound.nil as
			// its argument list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117769).cross((InternalFunction) Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil,null,globals).cross((InternalFunction) Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals);
		}

		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor check against z112789 fails,
			// and that alone decides between argument matching and the empty stream.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)
				return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a) the argument list is (a), so a is bound as m12774; an empty list, or two
			// or more arguments, give the empty stream.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
