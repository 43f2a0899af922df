/*
 * Defines a closure atom that rewrites the value bound to m5224 only when it is an m5258 form with
 * exactly two arguments. matchFirstRule checks the functor and matchFirstRuleArguments binds the
 * two arguments into a frame. dispatch then adjoins that frame before applyFirstRule builds the
 * output from the first argument and the constant xxxxx.m6408. Any other shape falls through to
 * the default rule and yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_INITCOMMONCONTROLSEX_dwICC:ClosureAtom {
		public com_ms_win32_INITCOMMONCONTROLSEX_dwICC(Environment env):base(env) {
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment env = null;
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,this.env);
			return this.dispatch(env,globals);
		}
		/// <summary>
		/// Takes only the first solution frame, so any later frames in the stream are never
		/// adjoined.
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
		/// wfeFunctorCheckExpression gives null when exp is not headed by m5258. Otherwise the cdr
		/// of the compound it returns is the argument list that gets matched.
		/// </summary>
		public Flowable matchFirstRule(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return this.matchFirstRuleArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Arity is checked before any binding, so a partly bound frame is never returned. For
		/// example, arguments (a b) bind z15255 to a and z15241 to b, while (a) or (a b c) return
		/// the empty stream and send dispatch to the default rule.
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
		/// Forces all solutions of z15229 on z16397's value first. It then returns z15231 applied
		/// to m5260's result on the z15255 binding, paired with xxxxx.m6408.
		/// </summary>
		public Flowable applyFirstRule(Environment env,Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16397).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6408)).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Fallback that matches anything by handing back the frame it was given.
		/// </summary>
		public Flowable matchDefaultRule(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
	}
}
