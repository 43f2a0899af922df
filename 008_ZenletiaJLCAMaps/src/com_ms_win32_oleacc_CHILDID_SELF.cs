/*
 * Matches an incoming expression against a functor and, when it fits, runs a three-call rule that
 * ends with the constant z122339. apply builds the environment, and Evaluate takes the expression
 * bound to z118155. MatchFunctor checks its head against m18176 and BindArguments binds its two
 * operands. ApplyRule then calls functions looked up in the environment with that frame adjoined.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_oleacc_CHILDID_SELF : ClosureAtom {
		public com_ms_win32_oleacc_CHILDID_SELF(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv;
			// Evaluate reads z118155 from the environment that mmpat returns, not from the
			// closure's own env.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Evaluate(matchEnv, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals) {
			Sexp inFrame;
			Frame initFrame;
			Flowable wfeFrame;
			inFrame = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			initFrame = PairFrame.nil;
			// On a match the frame is adjoined so ApplyRule can see m18172 and z118173; otherwise
			// MatchDefault decides between Compound.nil and Globals.FALSE.
			if((wfeFrame = MatchFunctor(inFrame, initFrame, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin(wfeFrame.getHead() as Frame);
				return ApplyRule(env, globals);
			}else if((wfeFrame = MatchDefault(inFrame, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin(wfeFrame.getHead() as Frame);
				return Compound.nil;
			}else{
			return Globals.FALSE;
			}
		}
		/// <summary>
		/// Returns the frame it is given unchanged.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable ApplyRule(Environment env, Globals globals) {
			// forceAllSolutions runs this call and the next to completion, in order, before the
			// returned call is built; their results are discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).forceAllSolutions();
			// m18164 is called with no arguments and its result goes to z118163; m18162 then
			// receives that value followed by z122339.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122339 as Sexp).cross(Compound.consFunc as InternalFunction, Compound.nil)), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Any head not accepted for m18176 ends the match with the empty stream.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindArguments((exp as Compound).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// For (f a b) the operands (a b) bind m18172 to a and z118173 to b; (f a) or (f a b c)
			// yields the empty stream.
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
