/*
 * Builds a callable closure that checks the head of its argument list against functor m18176 with
 * exactly two arguments, then runs a fixed chain of environment functions on the first one. apply
 * binds the call arguments, and Dispatch chooses a branch. MatchFunctor and BindArguments build
 * the binding frame, and ApplyMapping evaluates in the extended environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NONCLIENTMETRICS_iCaptionWidth: ClosureAtom
	{
		// Constructor for the functor 
		public com_ms_win32_NONCLIENTMETRICS_iCaptionWidth (Environment env): base(env) {
		}

		/// <summary>
		/// Binds the call arguments to z118155 through MUtils.mmpat on the closure's environment,
		/// which is the variable Dispatch reads its input from.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment newEnv = null;
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Dispatch(newEnv, globals);
		}

		public Flowable Dispatch (Environment env, Globals globals) {
			Sexp phiArg = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			// Any result other than KStream.theEmptyStream means the functor and arity matched.
			// Its head is the binding frame, which is adjoined so that ApplyMapping can look up
			// m18172.
			if ((results = MatchFunctor(phiArg, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)results.getHead());
				return ApplyMapping(env, globals);
			}
			else if ((results = ApplyDefault(phiArg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)results.getHead());
				return Compound.nil;
			}
			// Reached only when both the match and the fallback return KStream.theEmptyStream.
			return Globals.FALSE;
		}

public Flowable ApplyDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;

}
		public Flowable ApplyMapping (Environment env, Globals globals) {
			// The two m18160 calls, on m21042 and then z121043, run before the returned value is
			// built. Each is forced with forceAllSolutions, and its result is not kept.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21042).cross(Compound.consFunc,Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121043).cross(Compound.consFunc,Compound.nil)), null, globals).forceAllSolutions();
			// Applies m18178 to a one-element list holding the m18172 binding, then calls m18162
			// with that result followed by the constant z121083.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil)), null, globals)).cross(Compound.consFunc,(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121083).cross(Compound.consFunc,Compound.nil))), null, globals);

		}


public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
	// A null from wfeFunctorCheckExpression yields the empty stream. Otherwise the cdr, which is
	// the arguments after the head, goes to BindArguments.
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindArguments(((Compound)exp).cdr, cframe, env, globals);
	else return KStream.theEmptyStream;
}


public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
	// For arguments (a b), a is bound to m18172 and b to z118173. A list of length 1 or 3 gives
	// KStream.theEmptyStream.
	if (exp.Length() == 2) {
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (exp.car)));
		exp = (Compound) (exp.cdr);
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (exp.car)));
		exp = (Compound) (exp.cdr);
		return cframe;
	} else return KStream.theEmptyStream;

	}
}
}
