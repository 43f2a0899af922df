/*
 * Defines a closure atom that rewrites the value bound to m5224 when it is an m5258 form with
 * exactly two arguments, and otherwise yields Compound.nil through the default rule. The functor
 * check passes the argument list to matchFirstRuleArguments, which binds z15255 and z15241 into a
 * fresh frame. dispatch adjoins that frame and calls applyFirstRule, which builds the result from
 * the z15255 binding and the constant xxxxx.m6418.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_INITCOMMONCONTROLSEX_dwSize:ClosureAtom {
		public com_ms_win32_INITCOMMONCONTROLSEX_dwSize(Environment env):base(env) {
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment env = null;
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,this.env);
			return this.dispatch(env,globals);
		}
		/// <summary>
		/// The first rule is tried before the default rule. Only the head of whichever solution
		/// stream succeeds is adjoined to env.
		/// </summary>
		public Flowable dispatch(Environment env,Globals globals) {
			Sexp pat__1=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable solutions = null;
			Frame emptyFrame = PairFrame.nil;
			if((solutions=this.matchFirstRule(pat__1,emptyFrame,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)solutions.getHead());
				return this.applyFirstRule(env,globals);
			}
			else if((solutions=this.matchDefaultRule(pat__1,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)solutions.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means exp lacks the m5258 functor, and the
		/// match then fails with the empty stream.
		/// </summary>
		public Flowable matchFirstRule(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return this.matchFirstRuleArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments before binding anything. For example, (x y) yields a
		/// frame with z15255 bound to x and z15241 bound to y, while any other length returns the
		/// empty stream.
		/// </summary>
		public Flowable matchFirstRuleArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp.Length()==2) {
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The call to z15229 on z16397's value runs eagerly through forceAllSolutions before the
		/// result is built. The result is z15231 applied to m5260's result on z15255, followed by
		/// xxxxx.m6418.
		/// </summary>
		public Flowable applyFirstRule(Environment env,Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16397).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6418)).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Always succeeds, returning the frame it was given.
		/// </summary>
		public Flowable matchDefaultRule(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
	}
}
