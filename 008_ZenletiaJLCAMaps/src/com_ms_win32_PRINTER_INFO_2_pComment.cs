/*
 * Follows the same closure pattern. apply turns its arguments into an environment through
 * MUtils.mmpat, and Evaluate tests the head of the m8 value against a two-argument field-access
 * form before a fallback. Only a field-access match reaches Rewrite, whose result is built from
 * the first argument and the constant xxxxx.m2970.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PRINTER_INFO_2_pComment : ClosureAtom
	{
		public com_ms_win32_PRINTER_INFO_2_pComment(Environment env): base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment newEnv = null;
				newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
			return Evaluate(newEnv, globals);
		}
		public  Flowable Evaluate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			 Flowable consframe = null;
			 Frame cframe = PairFrame.nil;
			// The frame from MatchFieldAccess is read with getHead and adjoined to env. This step
			// has to come first, because it makes the m26 binding visible and Rewrite looks it up.
			if ((consframe = MatchFieldAccess(expr,cframe,env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) consframe.getHead());
				return Rewrite(env, globals);
			}
			else if ((consframe = MatchFallback(expr,PairFrame.nil,env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) consframe.getHead());
				return Compound.nil;
			} else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public  Flowable MatchFallback( Sexp expr,Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public  Flowable Rewrite(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both z113 calls run before the return, and their forced results are discarded. The
			// first receives the m3008 value and the second the z12931 value, each wrapped by
			// cross with Compound.consFunc and Compound.nil.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3008).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();

			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();

			// m16 receives a list whose head is m32 applied to the m26 binding and whose tail
			// holds xxxxx.m2970; the resulting stream is returned without forcing.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2970).cross(Compound.consFunc,Compound.nil)),null, globals);
		}
		public  Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expression must pass the check against functor m30. A null check result gives
			// the empty stream, meaning no match; otherwise only the arguments after the functor
			// go on to BindFieldAccess.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return BindFieldAccess(((Compound)exp).cdr, cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		public  Flowable BindFieldAccess( Compound exp , Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// With two arguments, say (x y), x binds under m26 and y under z127; any other count
			// fails the match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
				
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
