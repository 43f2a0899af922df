/*
 * Works as a closure atom that turns a two-operand z112777 form at the head of its arguments into
 * a result. apply stores the arguments under m12756 via MUtils.mmpat. z113125 then tries z113127
 * and m13126, which bind z112773 and m12774 from the operands, before falling back to m13130. The
 * first path evaluates z112761 for effect and returns z112763 applied to z112779 of the first
 * operand and the constant z113129.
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
	public class com_ms_win32_LOGCOLORSPACE_lcsFilename:ClosureAtom {
		public com_ms_win32_LOGCOLORSPACE_lcsFilename(Environment env):base(env) {
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment E0 = null;
				E0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return z113125(E0,globals);
		}
		public Flowable z113125(Environment env,Globals globals) {
			Sexp _e1_ = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable f = null;
			Frame cframe = PairFrame.nil;
			if ((f = z113127(_e1_,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)f.getHead());
				return m13128(env,globals);
			} else if ((f = m13130(_e1_,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)f.getHead());
				// Heads that do not match the first clause give Compound.nil rather than
				// Globals.FALSE, because the fallback returns the nil frame it was given.
				return Compound.nil;
			} else return Globals.FALSE;
		}
		public Flowable m13130(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		public Flowable m13128(Environment env,Globals globals) {
			// This z112761 call finishes before the return value is built: forceAllSolutions
			// evaluates its whole stream, whose value is then thrown away.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13018).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// z112779 sees only the first operand, bound to z112773; this path never reads the
			// second operand, bound to m12774.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113129).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z113127(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return m13126(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m13126(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Length is checked before car is read, so with fewer than two operands no element is
			// touched; exactly two are required.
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
