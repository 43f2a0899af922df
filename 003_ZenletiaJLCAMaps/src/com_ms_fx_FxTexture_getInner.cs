/*
 * Picks a result by matching the shape of its argument against three ordered clauses. apply binds
 * the arguments to pattern m8 and passes the resulting environment to z13015. z13015 then tries,
 * in order, a z131 form that wraps an m24 form with two operands, a bare m34 form, and a
 * catch-all. Each matcher returns either a Frame of bindings or KStream.theEmptyStream when it
 * does not match. When a clause matches, its frame is adjoined to the environment before the
 * clause body runs.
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
	public class com_ms_fx_FxTexture_getInner : ClosureAtom
	{
		public com_ms_fx_FxTexture_getInner(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
			return z13015(matchedEnv, globals);
		}

		public Flowable z13015(Environment env, Globals globals)
		{
			// getHead takes the first element of whatever m8 was bound to in apply, and all three
			// clauses test that same expression.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable ret = null;
			Frame cframe = PairFrame.nil;
			
			// The first matcher that does not return the empty stream decides the result. Example:
			// for (z131 (m24 a b)) the frame binds m20 to a and z121 to b, and z11815 is then
			// looked up in the extended environment and returned.
			if ((ret = z13019(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			if ((ret = z13021(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				// A bare m34 form calls the closure bound to z135 with an empty argument list and
				// no expression.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			if ((ret = m3022(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		} 

 
		/// <summary>
		/// Catch-all clause: it tests nothing and hands back the frame it was given. It must stay
		/// the last clause tried, or it would shadow the other two.
		/// </summary>
		public Flowable m3022(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// cframe 
			return cframe;
		} 

		public Flowable z13021(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return m3020(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m3020(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp2
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable z13019(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return m3018(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m3018(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp2
			if ((exp != Compound.nil) && (((Compound) exp).cdr == Compound.nil))
				return z13017(((Compound) exp).car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z13017(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return m3016(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} 
		
		public Flowable m3016(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ?exp2
			if (exp.Length() == 2) {
				// addBinding's result is reassigned, so the second binding is added to the frame
				// the first one returned.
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
