/*
 * Implements a closure that tests the first element of its arguments against one shape and builds
 * a result from it. apply binds the argument list to m12756 with MUtils.mmpat. z113105 then tries
 * two clauses in order: z113107 with m13106, which accept a z112777 compound of exactly two
 * operands, and then the catch-all m13110. On a match, m13108 reads the new bindings from env,
 * runs one step for its effects and returns a call result built around the constant z113109.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LOGCOLORSPACE_lcsEndpoints_ciexyzRed_ciexyzY:ClosureAtom {
		public com_ms_win32_LOGCOLORSPACE_lcsEndpoints_ciexyzRed_ciexyzY(Environment env):base(env) {
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment E0 = null;
				E0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return z113105(E0,globals);
		}
		public Flowable z113105(Environment env,Globals globals) {
			// Only the head of the m12756 value is matched; neither clause examines the rest of
			// that value.
			Sexp _e1_ = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable f = null;
			Frame cframe = PairFrame.nil;
			if ((f = z113107(_e1_,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)f.getHead());
				return m13108(env,globals);
			} else if ((f = m13110(_e1_,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
				// The catch-all hands back the PairFrame.nil it receives, so a head of any other
				// shape yields Compound.nil; Globals.FALSE is reached only if that frame equals
				// KStream.theEmptyStream.
				env = env.adjoin((Frame)f.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}
		public Flowable m13110(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		public Flowable m13108(Environment env,Globals globals) {
			// Runs z112761 on a one-element list of the m13018 value and forces all of its
			// solutions first; the resulting stream is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13018).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113109).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z113107(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return m13106(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m13106(Compound exp,Frame cframe,Environment env,Globals globals) {
			// For (z112777 a b) this binds z112773 to a and m12774 to b; one or three operands
			// return the empty stream, which sends z113105 to the catch-all.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
