/*
 * A closure atom that matches its arguments against a single form and, on success, evaluates to a
 * call chain over closures bound in its environment. apply puts the arguments under m5224, and
 * z17223 reads them and tries matcher z17225 before fallback m7228. The primary form needs functor
 * m5258 and two operands, which become z15255 and z15241 for m7226. The fallback gives
 * Compound.nil, and otherwise the result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_JOYINFOEX_dwReserved1 : ClosureAtom {
		public com_ms_win32_JOYINFOEX_dwReserved1(Environment env): base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment
			tmp = null;
			tmp = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return z17223(tmp, globals);
		}

		public Flowable z17223(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;

			// The primary clause is checked first, so any argument it accepts never reaches the
			// fallback.
			if ((frame = z17225(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// The frame taken from the head of the match result carries z15255 and z15241 into
				// the environment m7226 uses.
				env = env.adjoin((Frame)((Flowable)frame).getHead());
				return m7226(env, globals);
			} 

			if ((frame = m7228(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)((Flowable)frame).getHead());
				return Compound.nil;
			} 

			return Globals.FALSE;
		}


		public Flowable m7228(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}


		public Flowable m7226(Environment env, Globals globals) {
			// Executed before the return purely for effects: z15229 receives a one-element list of
			// z17177's value, and forceAllSolutions exhausts the result, which is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z17177).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns z15231 applied to the list (r z17227), where r is m5260 applied to the list
			// holding z15255's value.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z17227).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		
		public Flowable z17225(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from wfeFunctorCheckExpression counts as no match; otherwise the cdr of the
			// checked compound is the operand list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return m7224(((Compound)exp).cdr, cframe, env, globals); 
			else
				return KStream.theEmptyStream;
		}

		public Flowable m7224(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Example: (a b) binds z15255 to a and z15241 to b, while a list of one or three
			// operands yields the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	} 
}
