/*
 * Runs a three-clause pattern dispatch as a closure. apply binds the call arguments to xxxx.m8,
 * and m3934 inspects the head of that value. A compound headed by xxxx.m24 with two arguments
 * returns the value of z11815. A compound headed by xxxx.m34 with no arguments calls the value of
 * xxxx.z135. Anything else falls to a catch-all that yields Compound.nil. Each matcher starts from
 * an empty PairFrame and signals failure with KStream.theEmptyStream.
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
	public class com_ms_fx_IFxTextConstants_OPAQUE_POST : ClosureAtom
	{
		public com_ms_fx_IFxTextConstants_OPAQUE_POST(Environment env) : base(env)
		{
		}

		/// <summary>
		/// MUtils.mmpat matches the arguments against the pattern variable xxxx.m8, and the
		/// resulting environment is handed to m3934.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;

			bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8,
				args, env);
			return m3934(bound, globals);
		}

		public Flowable m3934(Environment env, Globals globals)
		{
			// Only the head of the value bound to xxxx.m8 is examined. The clauses are tried in
			// order, and the first one whose result is not the empty stream wins.
			var e = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable fle = null;
			var cframe = PairFrame.nil;
			if ((fle = m3936(e, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The matched frame extends the environment so the lookup below can see its
				// bindings.
				env = env.adjoin((Frame)fle.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			else if ((fle = m3938(e, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)fle.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).
					apply(Compound.nil, null, globals);
			}
			else if ((fle = z13939(e, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)fle.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z13939(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m3938(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
			return z13937(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z13937(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable m3936(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
			return z13935(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z13935(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (m24 a b) this binds m20 to a and z121 to b. (m24 a) and (m24 a b c) fail and
			// let the next clause run.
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
