/*
 * A closure that tests its argument against functor z112777 with two arguments and builds a value
 * from the first one. apply binds the arguments under m12756, and MatchFunctor checks the functor
 * on the head of that value. MatchArguments binds the first argument as z112773 and the second as
 * m12774. BuildResult then evaluates in the environment extended by those bindings.
 * com_ms_win32_MIXERCAPS_fdwSupport has the same shape and differs only in the constant it passes
 * on.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MIXERCAPS_cDestinations:ClosureAtom
	{
		public com_ms_win32_MIXERCAPS_cDestinations(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
			return Evaluate(env,globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ((result=MatchFunctor(head,frame,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return BuildResult(env,globals);
			}
			// MatchAny returns the given frame unchanged. A non-matching argument therefore gives
			// Compound.nil rather than Globals.FALSE, unless that frame is the empty-stream
			// object.
			if ((result=MatchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable BuildResult(Environment env, Globals globals)
		{
			// This call is kept only for its effects: z112761 runs on the value of m17956, all
			// solutions are forced, and the result is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17956).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// z112779 is applied to the bound first argument z112773. Its result, paired with
			// constant z117967, forms the argument list for z112763, whose value is returned. The
			// second argument m12774 is not read in this method.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117967).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() must be exactly 2. For (a b), z112773 is bound to a and m12774 to b, while
			// (a) or (a b c) yields the empty stream.
			if (exp.Length()==2)

			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	} // end of class com_ms_win32_MIXERCAPS_cDestinations
} // end of namespace Zenletia.JLCA.Maps
