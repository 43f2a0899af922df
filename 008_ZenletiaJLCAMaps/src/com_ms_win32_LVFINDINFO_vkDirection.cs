/*
 * Rewrites a matched expression the same way as its LVFINDINFO neighbours, differing only in the
 * constant that ApplyRule appends. apply puts the arguments under m12756, and MatchRules takes the
 * head of that value. MatchPattern checks for the functor z112777, and MatchArguments binds two
 * arguments. The bound frame is adjoined before ApplyRule runs. If the pattern fails,
 * MatchDefault's frame is tried instead, and Compound.nil is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	
	public  class com_ms_win32_LVFINDINFO_vkDirection:ClosureAtom
	{
		public com_ms_win32_LVFINDINFO_vkDirection(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment nenv=null;
			nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return  MatchRules(nenv,globals);
		}
		public  Flowable MatchRules(Environment env,Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result1=null;
			Frame cframe=PairFrame.nil;
			// The empty stream means no match. Otherwise the head is cast to Frame, so
			// MatchArguments must return a frame rather than a stream of frames.
			if ((result1=MatchPattern(expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result1.getHead());
				return ApplyRule(env,globals);
			}
			else if ((result1=MatchDefault(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it receives unchanged, which is PairFrame.nil from MatchRules. No
		/// bindings are added in this branch.
		/// </summary>
		public  Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public  Flowable ApplyRule(Environment env,Globals globals)
		{
			// Runs z112761 on the single-element list (z114023) and forces every solution before
			// moving on, keeping only its effects.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114023).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// The result is z112763 called with the list (z112779(z112773), z114091). z112773 is
			// the first argument bound by MatchArguments.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114091).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
		}
		public Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The argument count must be exactly 2. The first argument is bound to z112773 and the
			// second to m12774, and any other length yields KStream.theEmptyStream.
			if (exp.Length() == 2)
			{

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
