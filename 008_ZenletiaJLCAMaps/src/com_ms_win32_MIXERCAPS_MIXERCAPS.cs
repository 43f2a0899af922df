/*
 * A closure that tests its argument against one functor pattern and, on a match, computes its
 * value through closures looked up in its environment. apply binds the arguments under m12756, and
 * Evaluate takes the head of that value. MatchFunctor and MatchArguments accept only functor
 * z112789 with exactly one argument, which they bind as m12774. BuildResult then runs in the
 * environment extended by that binding.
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
	public class com_ms_win32_MIXERCAPS_MIXERCAPS:ClosureAtom
	{
		public com_ms_win32_MIXERCAPS_MIXERCAPS(Environment env):base(env){}
		/// <summary>
		/// Evaluate reads m12756 back from the environment that MUtils.mmpat returns, not from the
		/// captured this.env.
		/// </summary>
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
			// Both match methods signal failure by returning KStream.theEmptyStream, and the test
			// compares by reference. On success, the head of the result is the Frame of bindings.
			if ((result=MatchFunctor(head,frame,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return BuildResult(env,globals);
			}
			// MatchAny returns the frame it is given, so Compound.nil comes back here unless that
			// frame is the empty-stream object. Only in that case is Globals.FALSE returned.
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
			// Calls z112761 with the value of m17956 and forces all its solutions. The returned
			// value is dropped, so only the call's effects count.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17956).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Evaluated innermost first. z112765 runs on the empty list and its result feeds
			// m12764. That result is paired with constant z117957 for z112763, and z112763's
			// result is paired with z112793's value for m12792. m12792's result alone goes to
			// z112791, whose value is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117957).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the head lacks functor z112789. Otherwise
			// its result is cast to Compound, and its cdr, the argument list, goes to
			// MatchArguments.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument, a non-nil list whose cdr is nil. For (a), m12774 is
			// bound to a, while () and (a b) yield the empty stream.
			if ((object)exp!=(object)Compound.nil&&(object)exp.cdr==(object)Compound.nil)

			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	} // end of class com_ms_win32_MIXERCAPS_MIXERCAPS
} // end of namespace Zenletia.JLCA.Maps
