/*
 * Defines a closure atom whose apply binds its argument list under m12756 via MUtils.mmpat and
 * passes that environment to z113115. There the head of the bound value meets two clauses in turn:
 * first z113117 with m13116, which match functor z112777 with two operands, then m13120, which
 * matches anything. A match on the first clause leads to m13118, whose result combines the z112773
 * operand with the constant z113119.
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
	public class com_ms_win32_LOGCOLORSPACE_lcsEndpoints_ciexyzRed_ciexyzZ:ClosureAtom {
		public com_ms_win32_LOGCOLORSPACE_lcsEndpoints_ciexyzRed_ciexyzZ(Environment env):base(env) {
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment E0 = null;
				E0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return z113115(E0,globals);
		}
		public Flowable z113115(Environment env,Globals globals) {
			Sexp _e1_ = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable f = null;
			Frame cframe = PairFrame.nil;
			if ((f = z113117(_e1_,cframe,env,globals)) != KStream.theEmptyStream) {
				// Adjoining the first frame of the match stream is what lets m13118 find z112773
				// and m12774 through lookupVariable.
				env = env.adjoin((Frame)f.getHead());
				return m13118(env,globals);
			} else if ((f = m13120(_e1_,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)f.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}
		public Flowable m13120(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		public Flowable m13118(Environment env,Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13018).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The value returned is z112763 applied to a two-element list: z112779 applied to the
			// z112773 operand, followed by z113119; null is passed as the expression argument to
			// each apply.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113119).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z113117(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// When the functor check yields null, the empty stream is returned, which z113115
			// reads as no match; on success only the cdr, the operand list, is passed on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return m13116(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m13116(Compound exp,Frame cframe,Environment env,Globals globals) {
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
