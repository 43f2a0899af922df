/*
 * Implements a callable closure that matches its argument list, then picks a result by the shape
 * of one bound value, testing three rules in order. apply matches the arguments against pattern
 * z138399 to get an environment. evaluateRules takes the head of that binding and tries
 * matchFirstRule, then matchSecondRule, then matchDefaultRule. Each matcher returns either a frame
 * of new bindings or KStream.theEmptyStream for no match. The first frame found is adjoined to the
 * environment before that rule's result expression is evaluated, so the matcher's bindings are
 * visible there.
 */
namespace Zenletia.JLCA.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

	/// <summary>
	/// The constructor's environment goes to the ClosureAtom base, and apply reads it as env when
	/// matching arguments.
	/// </summary>
	public  class com_ms_directX_DirectSoundBuffer_getFrequency:ClosureAtom
	{
		public  com_ms_directX_DirectSoundBuffer_getFrequency(Environment env):base(env)
		{
		}
		
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			
			// The returned environment holds z138399, which evaluateRules reads to choose a rule.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, args, env);
			
			return evaluateRules(matchEnv, globals);
		}
		
		public  Flowable evaluateRules(Environment env, Globals globals)
		{
			// All three rules test this one expression, the head of the value apply bound to
			// z138399.
			Sexp tester_exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
			Flowable tester_result = null;
			// Rules start from an empty frame, so a match records only its own bindings.
			Frame tester_cframe = PairFrame.nil;
			// A rule matches when its matcher returns anything other than KStream.theEmptyStream,
			// and the head of that result is the frame of bindings.
			if ((tester_result = matchFirstRule(tester_exp, tester_cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The adjoin must come first because the expression below looks up z138411, which
				// only this rule's frame binds.
				env = env.adjoin((Frame) tester_result.getHead());
			
				// Applies z138533 to a list built with cross and Compound.consFunc: m38634(), then
				// z138419 applied to (m38420 applied to (z138421 applied to (z138411), m39388),
				// z138423()). Calls that take no arguments get Compound.nil as their list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138533).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38634).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m39388.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else
			if ((tester_result = matchSecondRule(tester_exp, tester_cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The second rule's matcher returns its starting frame unchanged, so this adjoins
				// an empty frame.
				env = env.adjoin((Frame) tester_result.getHead());
			
				// Applies z138427 to the list (Globals.FALSE, m38428(z138429(), m38430()), m39388,
				// z138431(), z138403(m13128)).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m39388.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else
			if ((tester_result = matchDefaultRule(tester_exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The default matcher returns the frame it is given, here PairFrame.nil.
				env = env.adjoin((Frame) tester_result.getHead());

				// An expression that matches neither earlier rule yields Compound.nil.
				return Compound.nil;
			}
			else
				 return Globals.FALSE;
		}
		
		/// <summary>
		/// Matches without looking at expr and adds no bindings.
		/// </summary>
		public  Flowable matchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public  Flowable matchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Checks for functor m38426. A non-null result is cast to Compound, and its cdr is the
			// argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)return matchSecondRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				 return KStream.theEmptyStream;
		}
		
		public  Flowable matchSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only a functor with no arguments, e.g. (m38426) but not (m38426 x).
			if (exp == Compound.nil)return cframe;
			else
				 return KStream.theEmptyStream;
		}
		
		public  Flowable matchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks for functor m38418 before its arguments are matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)return matchFirstRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				 return KStream.theEmptyStream;
		}
		
		public  Flowable matchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, and that argument must itself match the inner
			// pattern.
			if (exp != Compound.nil && exp.cdr == Compound.nil)return matchFirstRuleInner(exp.car, cframe, env, globals);
			else
				 return KStream.theEmptyStream;
		}
		
		public  Flowable matchFirstRuleInner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The lone argument must have functor z138415, and its arguments are then bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)return bindFirstRuleInnerArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				 return KStream.theEmptyStream;
		}
		
		public  Flowable bindFirstRuleInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments, so both car reads below are defined. For example,
			// (z138415 a b) binds z138411 to a and m38412 to b.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, exp.car));
				exp = exp.cdr;

				return cframe;
			}
			else
				 return KStream.theEmptyStream;
		}
	}
}
