/*
 * Defines a closure atom that binds its arguments to the m5224 pattern and then runs its first
 * rule on the head of that binding. The first rule's matcher adds no bindings, so its body runs
 * unless the starting frame equals KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_INITCOMMONCONTROLSEX:ClosureAtom {
		public com_ms_win32_INITCOMMONCONTROLSEX(Environment env):base(env) {
		}
		/// <summary>
		/// Binds args to m5224 in the captured environment, so that dispatch can look the bound
		/// value up again by that name.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment env = null;
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,this.env);
			return this.dispatch(env,globals);
		}
		/// <summary>
		/// The rules are tried in order, and only the head of the solution stream is adjoined. If
		/// the first rule fails, the default rule returns Compound.nil and no body runs.
		/// </summary>
		public Flowable dispatch(Environment env,Globals globals) {
			Sexp pat__1=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable solutions = null;
			if((solutions=matchFirstRule(pat__1,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)solutions.getHead());
				return this.applyFirstRule(env,globals);
			}
			else if((solutions=matchDefaultRule(pat__1,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)solutions.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}
		public Flowable matchDefaultRule(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Forces every solution of z15229 on z16397's value so its effects happen first. Then it
		/// returns z15231 applied to m5232's result on z15233's zero-argument call, paired with the
		/// constant xxxxx.m6398.
		/// </summary>
		public Flowable applyFirstRule(Environment env,Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16397).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6398)).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Accepts any expression and returns the incoming frame unchanged.
		/// </summary>
		public Flowable matchFirstRule(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
	}
}
