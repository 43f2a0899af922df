/*
 * Matches a two-operand form headed by m18176 and answers it by running a fixed rule that ends
 * with the constant z122359. apply gives Evaluate an environment that mmpat makes from z118155 and
 * the arguments. MatchFunctor checks the head of z118155's value and BindArguments binds its
 * operands. ApplyRule then makes three calls in the environment with that frame adjoined and
 * returns only the last.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_oleacc_DISPID_ACC_CHILDCOUNT : ClosureAtom {
		public com_ms_win32_oleacc_DISPID_ACC_CHILDCOUNT(Environment env) : base(env) {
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
			// If the functor and arity match, the bindings are adjoined and the rule runs;
			// otherwise MatchDefault picks Compound.nil, and only an empty stream from it gives
			// Globals.FALSE.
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
		/// Returns the frame unchanged, which makes the fallback branch depend on PairFrame.nil.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable ApplyRule(Environment env, Globals globals) {
			// The result of each of these two calls is thrown away; forceAllSolutions makes them
			// finish, in order, ahead of the returned call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).forceAllSolutions();
			// m18164 runs first with no arguments and z118163 then takes its result; m18162 gets
			// that value and z122359 as a two-element list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122359 as Sexp).cross(Compound.consFunc as InternalFunction, Compound.nil)), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result from wfeFunctorCheckExpression fails the match with the empty stream.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindArguments((exp as Compound).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The arity check means (f p q) binds p to m18172 and q to z118173, while fewer or
			// more operands give the empty stream.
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
