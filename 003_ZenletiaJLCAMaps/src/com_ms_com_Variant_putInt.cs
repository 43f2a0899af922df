/*
 * Handles one matched argument by trying three pattern cases in order and returning the result of
 * the first one that matches. apply binds the arguments, and MEXPR_custom_cases_005_n takes the
 * head of the bound value and tries the matchers. putIntdd0 with putIntd3, putInt3, putInt4 and
 * putInt2 handles the nested first case, putIntdd1 with putIntd2 handles the second, and putInt is
 * the fallback. Each matcher returns either a Frame of bindings or KStream.theEmptyStream for no
 * match. The first case continues through flatmap into call with label 0.
 */
namespace Zenletia.JLCA.Maps
{
	
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	
	public class com_ms_com_Variant_putInt:ClosureAtom
	{
		public com_ms_com_Variant_putInt(Environment env):base(env)
		{
		}
		/// <summary>
		/// Matches args against the m18968 pattern within this closure's environment, producing the
		/// environment the case dispatcher reads.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, this.env);
			return MEXPR_custom_cases_005_n(env, globals);
		}
		
		public Flowable MEXPR_custom_cases_005_n(Environment env, Globals globals)
		{
			// Every case starts from the empty PairFrame.nil and examines only the head of the
			// m18968 binding.
			Sexp expr_custom_cases_05_n = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
			Flowable curStream = null;
			Frame cframe = PairFrame.nil;
			// Case one needs the m19016 functor, whose first argument must pass the m19006 check
			// with two arguments, followed by exactly one more argument. Example: arguments (X Y),
			// where X holds p and q, bind m19002=p, z119003=q and z119007=Y.
			if ((curStream = putIntdd0(expr_custom_cases_05_n, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head frame of the resulting stream is adjoined; any other matches are
				// ignored.
				env = env.adjoin((Frame) curStream.getHead());
				// Builds a two-element list of z119071 applied to the m19002 value and to the
				// z119007 value, then applies m19444 to that list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19444).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((curStream = putIntdd1(expr_custom_cases_05_n, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) curStream.getHead());
				// Case two: m19034 is called with no arguments; the z119007 binding is only placed
				// in the environment.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(Compound.nil, null, globals);
			}
			else if ((curStream = putInt(expr_custom_cases_05_n, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) curStream.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable putInt(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable putIntdd1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The cdr of the checked expression is its argument list after the functor; a null
			// result from the check means no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null)
				return putIntd2(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable putIntd2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a list of exactly one element, which is bound to z119007.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable putIntdd0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
				return putIntd3(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable putIntd3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// putInt3 matches only the first argument; exp.cdr is carried in the continuation
				// state for putInt2.
				Flowable curStream = putInt3(exp.car, cframe, env, globals);
				com_ms_com_Variant_putInt self = this;
				// flatmap invokes call(0, …) once per frame from putInt3; state positions 0 to 2
				// must stay in the order call casts them.
				return curStream.flatmap(new GenericInternalFunction(self, 0, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable putInt2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Adds z119007 to the frame that already holds m19002 and z119003.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable putInt3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006)) != null)
				return putInt4(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable putInt4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments, bound in order to m19002 and z119003.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resumes the first case: label 0 matches the leftover arguments against the frame
		/// supplied as arg; any other label yields null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable curStream = null;
			switch (label)
			{
				
				case 0: 
					curStream = putInt2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return curStream;
		}
	}
}
