/*
 * A closure binds its argument list to the pattern variable z118155, on top of the environment it
 * captured. It then picks a branch from the head of that value. apply passes the new environment
 * to z120899, which tries two clauses in order: first z120901 with m20900, then z120903. The first
 * clause that yields a frame has its bindings adjoined to the environment before its branch runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_NMTVDISPINFO_NMTVDISPINFO : ClosureAtom
{
	public com_ms_win32_NMTVDISPINFO_NMTVDISPINFO(Environment env) : base(env)
	{
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment env = null;
		// mmpat binds args to z118155 over this.env, so the lookups below see both the argument
		// and the closure's captured variables.
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
		return this.z120899(env, globals);
	}
	public Flowable z120899(Environment env, Globals globals)
	{
		// Only the head of the bound argument value is matched, and later elements are not
		// examined.
		Sexp expr1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable solution = null;
		Frame emptyFrame = PairFrame.nil;
		// The functor clause is tried first and the catch-all second, and only the first that
		// yields a frame runs. If both give the empty stream, Globals.FALSE is returned.
		if ((solution = this.z120901(expr1, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) solution.getHead());
			return this.m20902(env, globals);
		}
		else if ((solution = this.z120903(expr1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) solution.getHead());
			// The catch-all branch returns Compound.nil without making any of the calls in m20902.
			return Compound.nil;
		}
		return Globals.FALSE;
	}
	public Flowable z120903(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		// Returns the incoming frame unchanged, so this clause accepts any expression and adds no
		// bindings.
		return cframe;
	}
	public Flowable m20902(Environment env, Globals globals)
	{
		// Calls the m18160 value three times, passing m20874, m19306 and z120695 in turn, each as
		// a one-element list made by cross onto Compound.nil. forceAllSolutions runs each result
		// to completion and the results are discarded, so these calls matter only for their
		// effects, in this order.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20874).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120695).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// m18164() is the only argument to z118163. That result and the constant z120875 are the
		// two arguments of m18162. That result and m18192() go to z118191, whose result is the
		// single argument of m18190, and that result is returned.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120875.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
	}
	public Flowable z120901(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The functor clause gives null when exp fails the check against m18188. Otherwise the
		// list after the functor (cdr) is matched.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
			return this.m20900(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable m20900(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Only a list of exactly one element matches, and empty or longer lists give the empty
		// stream. For example, an expression with functor m18188 and one argument x binds z118173
		// to x.
		if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}
}
