/*
 * A closure atom that checks its argument list against one pattern and, when it fits, builds its
 * value by calling closures from its environment. apply stores the arguments under m5224, and
 * z17213 takes them back and tries matcher z17215, then fallback m7218. A form headed by functor
 * m5258 with two operands binds z15255 and z15241 and runs m7216. The fallback returns
 * Compound.nil, and no match returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_JOYINFOEX_dwPOV : ClosureAtom {
		public com_ms_win32_JOYINFOEX_dwPOV(Environment env): base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment
			tmp = null;
			tmp = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return z17213(tmp, globals);
		}

		public Flowable z17213(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;

			// On a match the head of the returned value is the frame of operand bindings; it is
			// adjoined before m7216 so those names resolve.
			if ((frame = z17215(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)((Flowable)frame).getHead());
				return m7216(env, globals);
			} 

			// m7218 returns the frame it is given unchanged, so this clause succeeds whenever that
			// frame differs from KStream.theEmptyStream.
			if ((frame = m7218(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)((Flowable)frame).getHead());
				return Compound.nil;
			} 

			return Globals.FALSE;
		}


		public Flowable m7218(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}


		public Flowable m7216(Environment env, Globals globals) {
			// Side effect only: z15229 is called on the list holding z17177's value, all of its
			// solutions are forced, and the outcome is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z17177).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result comes from z15231 applied to (r z17217), where r is m5260 applied to a
			// one-element list of z15255's value.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z17217).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		
		public Flowable z17215(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return m7214(((Compound)exp).cdr, cframe, env, globals); 
			else
				return KStream.theEmptyStream;
		}

		public Flowable m7214(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Only a two-operand list matches: (a b) binds z15255 to a and z15241 to b, and any
			// other length gives the empty stream.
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
