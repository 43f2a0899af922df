/*
 * A closure atom that matches its argument list against one expected form and, on a match,
 * computes its value through closures looked up in its environment. apply binds the arguments
 * under m5224, and m7204 reads them back and tries matcher m7206 first, then fallback m7208. A
 * match on functor m5258 with two operands binds them to z15255 and z15241 and runs z17207. The
 * fallback yields Compound.nil, and failing both gives Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_JOYINFOEX_dwFlags : ClosureAtom {
		public com_ms_win32_JOYINFOEX_dwFlags(Environment env): base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment
			tmp = null;
			tmp = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return m7204(tmp, globals);
		}

		/// <summary>
		/// Clauses are tried in order, and the first matcher that returns something other than
		/// KStream.theEmptyStream decides the result.
		/// </summary>
		public Flowable m7204(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;

			// The head of the match result is the binding frame; adjoining it lets z17207 read
			// z15255 and z15241.
			if ((frame = m7206(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)((Flowable)frame).getHead());
				return z17207(env, globals);
			} 

			if ((frame = m7208(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)((Flowable)frame).getHead());
				return Compound.nil;
			} 

			return Globals.FALSE;
		}


		public Flowable m7208(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}


		public Flowable z17207(Environment env, Globals globals) {
			// This runs first, for its effects only: z15229 is applied to a one-element list of
			// z17177's value, and forceAllSolutions drains the result, which is then discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z17177).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The value is z15231 applied to the two-element list (r m2446), where r is m5260
			// applied to the list holding z15255's value.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m2446).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		
		public Flowable m7206(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return z17205(((Compound)exp).cdr, cframe, env, globals); 
			else
				return KStream.theEmptyStream;
		}

		public Flowable z17205(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Example: operands (a b) bind z15255 to a and z15241 to b, while (a) or (a b c) fail
			// with the empty stream.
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
