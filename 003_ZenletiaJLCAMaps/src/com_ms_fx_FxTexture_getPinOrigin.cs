/*
 * Resolves a call by testing its argument against three ordered clauses and returning the body of
 * the first that matches. apply matches the arguments to pattern m8, and z13039 reads the bound
 * expression back and runs the clause matchers. The chain z13043, m3042, z13041 and m3040 accepts
 * z131 around an m24 form with two operands, binding those operands to m20 and z121. z13045 and
 * m3044 accept an m34 form with no operands, and m3046 accepts everything else.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_fx_FxTexture_getPinOrigin : ClosureAtom
	{
		public com_ms_fx_FxTexture_getPinOrigin(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
			return z13039(matchedEnv, globals);
		}

		public Flowable z13039(Environment env, Globals globals)
		{
			// The expression to test is the head of the value bound to m8 by the match in apply.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable ret = null;
			Frame cframe = PairFrame.nil;
			
			// Order decides the winner. For example, (z131 (m24 p q)) succeeds here with m20 bound
			// to p and z121 to q, and the lookup of z11815 runs in the environment extended by
			// that frame.
			if ((ret = z13043(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			if ((ret = z13045(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				// When the expression is m34 with an empty tail, the z135 closure is applied to an
				// empty argument list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			if ((ret = m3046(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		} 

 
		/// <summary>
		/// Unconditional fallback that passes the given frame back, so the caller reaches
		/// Compound.nil. Globals.FALSE is returned only if this also yields the empty stream.
		/// </summary>
		public Flowable m3046(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} 

		public Flowable z13045(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return m3044(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m3044(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp2
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		} 

		public Flowable z13043(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return m3042(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m3042(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp2
			if ((exp != Compound.nil) && (((Compound) exp).cdr == Compound.nil))
				return z13041(((Compound) exp).car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z13041(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return m3040(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m3040(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp2
			if (exp.Length() == 2) {
				// Binding order follows the operands: the first operand goes to m20, then the cdr
				// step exposes the second for z121.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
