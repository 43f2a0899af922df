/*
 * Acts as a rewrite rule that accepts every argument. apply binds the arguments under m12756, and
 * EvaluateBody reads their head and calls MatchAny, which returns the frame it is given without
 * inspecting the expression. When that frame is not the empty stream, it is adjoined to the
 * environment. Rewrite then makes two side-effect calls to z112761 before returning a nested call
 * result.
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
	public class com_ms_win32_MINMAXINFO:ClosureAtom
	{
		public com_ms_win32_MINMAXINFO(Environment env):base(env)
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
			// MatchAny is handed PairFrame.nil, so the frame adjoined on success is PairFrame.nil
			// itself and Rewrite sees no bindings from matching.
			if((next=MatchAny(subexp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)next.getHead());
				return Rewrite(env,globals);
			}
			else if((next=MatchFallback(subexp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)next.getHead());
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
			// The two forced calls run in order, first with z117767's value and then with
			// m17768's, each wrapped as a one-element list; their results are discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117767).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17768).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Returns z112763 applied to the two-element list of m12764(z112765()) and the
			// constant z117769.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117769).cross((InternalFunction) Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Succeeds for any expression, including null, since expr is never read.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
