/*
 * Checks an expression's functor against m18176 and, when it has exactly two operands, runs a rule
 * of three calls whose last one carries the constant z122349. The expression comes from z118155 in
 * the environment that apply builds with mmpat. MatchFunctor and BindArguments produce a frame of
 * two bindings, and Evaluate adjoins it. ApplyRule looks its functions and values up in that
 * extended environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_oleacc_DISPID_ACC_CHILD : ClosureAtom {
		public com_ms_win32_oleacc_DISPID_ACC_CHILD(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Evaluate(matchEnv, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals) {
			Sexp inFrame;
			Frame initFrame;
			Flowable wfeFrame;
			inFrame = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			initFrame = PairFrame.nil;
			// Only a frame from MatchFunctor leads to ApplyRule; the fallback path returns
			// Compound.nil or, if MatchDefault gives the empty stream, Globals.FALSE.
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
		/// The frame passed in comes back as is, so this path succeeds exactly when PairFrame.nil
		/// is not the empty stream.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable ApplyRule(Environment env, Globals globals) {
			// Both side calls are forced so they complete before the result call, and m18160 runs
			// before m21538.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).forceAllSolutions();
			// The value bound to m18172, the first operand, is the sole argument to m21538.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).forceAllSolutions();
			// The returned value is m18162 applied to two items: z118163 of m18164's zero-argument
			// result, then z122349.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122349 as Sexp).cross(Compound.consFunc as InternalFunction, Compound.nil)), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindArguments((exp as Compound).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// With (f x y) the cdr has length 2, so x binds to m18172 and y to z118173; any other
			// length fails the match.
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
