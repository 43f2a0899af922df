/*
 * Maps one call onto a result by trying three argument shapes in a fixed order. The arguments are
 * matched against pattern m8, and z13027 then tests the bound expression. The first clause accepts
 * a z131 form whose only operand is an m24 form with two operands, which it binds to m20 and z121.
 * The second clause accepts a bare m34 form. The last clause accepts anything. Matchers report
 * failure with KStream.theEmptyStream and success with a Frame, which is adjoined to the
 * environment.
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
	public class com_ms_fx_FxTexture_getLeftAxis : ClosureAtom
	{
		public com_ms_fx_FxTexture_getLeftAxis(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
			return z13027(matchedEnv, globals);
		}

		public Flowable z13027(Environment env, Globals globals)
		{
			// The expression under test is the head of the value that apply bound to m8.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable ret = null;
			Frame cframe = PairFrame.nil;
			
			// Clauses run top to bottom and the first success returns. With (z131 (m24 x y)), m20
			// is bound to x and z121 to y before z11815 is resolved.
			if ((ret = z13031(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			if ((ret = z13033(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				// The m34 clause matches only when nothing follows the functor, and it answers by
				// invoking the z135 closure with no arguments.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			if ((ret = m3034(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		} 

 
		/// <summary>
		/// Fallback that accepts any expression by returning its input frame. The caller then
		/// returns Compound.nil.
		/// </summary>
		public Flowable m3034(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} 

		public Flowable z13033(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return m3032(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m3032(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp2
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		} 

		public Flowable z13031(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return m3030(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m3030(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp2
			if ((exp != Compound.nil) && (((Compound) exp).cdr == Compound.nil))
				return z13029(((Compound) exp).car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z13029(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return m3028(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m3028(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp2
			if (exp.Length() == 2) {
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
