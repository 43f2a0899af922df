/*
 * Rewrites one call expression. apply binds the incoming arguments under the pattern variable
 * z118155, and Evaluate takes the head of that binding and tests it with MatchFunctor.
 * MatchFunctor accepts a head only if wfeFunctorCheckExpression clears it for m18176 and it
 * carries exactly two arguments. BindArguments puts those two arguments in a frame as m18172 and
 * z118173. After that, Rewrite forces two calls and returns a third call whose argument list ends
 * with the constant z123779.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{

public class com_ms_win32_oleacc_ROLE_SYSTEM_TITLEBAR : ClosureAtom {
	public com_ms_win32_oleacc_ROLE_SYSTEM_TITLEBAR(Environment env): base(env) {
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment bindings = null;
		// mmpat matches args against z118155 using the inherited env member, and Evaluate reads
		// the matched value back out of the environment it returns.
		bindings = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
	 	return Evaluate(bindings, globals);
	}
	public Flowable Evaluate(Environment env, Globals globals) {
		Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable exps = null;
		Frame cframe = PairFrame.nil;
		// The functor branch is tried first, and only its frame is adjoined before Rewrite, so
		// Rewrite's lookup of m18172 relies on this branch having matched.
		if ((exps = MatchFunctor(head, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)exps.getHead());
			return Rewrite(env, globals);
		} else if ((exps = MatchOther(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)exps.getHead());
			return Compound.nil;
		} else return Globals.FALSE;
	}
	public Flowable MatchOther(Sexp expr, Frame cframe, Environment env, Globals globals) {
		 return cframe;
	}
	public Flowable Rewrite(Environment env, Globals globals) {
		// The results of both forced calls are discarded. They run before the returned call, and
		// the second one receives the first argument that BindArguments bound.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123779.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindArguments(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
	}
	public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		// The argument count must be exactly 2: for (a b), m18172 is bound to a and z118173 to b.
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
	}

} // End of class com_ms_win32_oleacc_ROLE_SYSTEM_TITLEBAR


} // End of namespace Zenletia.JLCA.Maps
