/*
 * Dispatches an expression through a pattern rule. apply stores the arguments under m12756 with
 * MUtils.mmpat, and MatchRules takes the head of that value and tries MatchPattern first, then
 * MatchDefault. MatchPattern accepts only the functor z112777, and MatchArguments then binds
 * exactly two arguments. On a match, the frame is adjoined to the environment and ApplyRule makes
 * two calls through it, returning the result of the second.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	
	public  class com_ms_win32_LVFINDINFO_pt_y:ClosureAtom
	{
		public com_ms_win32_LVFINDINFO_pt_y(Environment env):base(env)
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
			// Any result other than KStream.theEmptyStream counts as a match. Its head is the
			// Frame whose binding of z112773 ApplyRule reads.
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
		public  Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public  Flowable ApplyRule(Environment env,Globals globals)
		{
			// Calls z112761 with the one-element list (z114023). forceAllSolutions evaluates it
			// completely before the returned call, and its value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114023).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// Passes z112763 a two-element list: z112779 applied to (z112773), followed by the
			// constant z114081.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114081).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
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
			// For functor z112777 with arguments a and b, the frame becomes z112773=a and
			// m12774=b. One or three arguments give the empty stream, so MatchRules moves on to
			// MatchDefault.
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
