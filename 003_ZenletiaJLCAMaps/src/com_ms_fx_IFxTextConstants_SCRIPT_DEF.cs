/*
 * Dispatches a closure call on the head of the value bound to xxxx.m8. Two-argument m24 forms bind
 * m20 and z121 and return z11815. The zero-argument m34 form invokes the value of xxxx.z135. Other
 * shapes fall to a catch-all returning Compound.nil. The m-numbered methods check the functor, the
 * z-numbered helpers check the argument list, and each returns either a frame or
 * KStream.theEmptyStream.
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
	public class com_ms_fx_IFxTextConstants_SCRIPT_DEF : ClosureAtom
	{
		public com_ms_fx_IFxTextConstants_SCRIPT_DEF(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;

			bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8,
args, env);
			return m3954(bound, globals);
		}

		public Flowable m3954(Environment env, Globals globals)
		{
			// The three clauses below are tried in order against this head expression. The first
			// non-empty result decides the return value.
			var e = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable fle = null;
			var cframe = PairFrame.nil;
			if ((fle = m3956(e, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)fle.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			else if ((fle = m3958(e, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// A match here adjoins an empty frame, and the result is whatever the value of
				// z135 returns when applied to Compound.nil.
				env = env.adjoin((Frame)fle.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).
					apply(Compound.nil, null, globals);
			}
			else if ((fle = z13959(e, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)fle.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// This helper ignores the expression and returns the frame it was given. That lets it act
		/// as the final fallback in m3954.
		/// </summary>
		public Flowable z13959(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m3958(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
			return z13957(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z13957(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable m3956(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
			return z13955(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z13955(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, the arguments (p q) bind m20 to p and then z121 to q. Each addBinding
			// result is reassigned, because cframe is rebuilt rather than changed in place.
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
