/*
 * Runs a closure that picks one of three clauses by the shape of the head of its argument value,
 * bound to xxxx.m8 in apply. The form (m24 x y) binds x to m20 and y to z121, then returns the
 * value of z11815. The form (m34) calls the value of xxxx.z135 with no arguments. Any other value
 * reaches a catch-all that returns Compound.nil. The matchers build frames from PairFrame.nil and
 * report a miss with KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_fx_IFxTextConstants_OPAQUE_PRIOR : ClosureAtom
	{
		public com_ms_fx_IFxTextConstants_OPAQUE_PRIOR(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;

			bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8,
args, env);
			return m3944(bound, globals);
		}

		public Flowable m3944(Environment env, Globals globals)
		{
			// The head of the xxxx.m8 value is the expression matched. Clause order matters, since
			// a later clause is tried only when the earlier ones return the empty stream.
			var e = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable fle = null;
			var cframe = PairFrame.nil;
			if ((fle = m3946(e, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)fle.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			else if ((fle = m3948(e, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The frame from m3948 carries no bindings, so z135 is resolved from the
				// surrounding environment.
				env = env.adjoin((Frame)fle.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).
					apply(Compound.nil, null, globals);
			}
			else if ((fle = z13949(e, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)fle.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z13949(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m3948(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor must be xxxx.m34. z13947 then accepts only an empty argument list, so
			// (m34) matches while (m34 x) does not.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
			return z13947(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z13947(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable m3946(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
			return z13945(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z13945(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length check guards both car reads. With fewer than two elements the second
			// binding would read past the list.
			if (exp.Length() == 2)
			{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Flowable)(
					exp.car)));
				exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable)(
					exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
