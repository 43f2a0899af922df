/*
 * Dispatches one pattern-matched argument to one of two zero-argument procedures, with stricter
 * argument shapes than a flatmapped match. evaluateRules matches the head of the value bound to
 * xxxx.m750. An xxxx.z1783 form whose single argument is an xxxx.m780 pair calls the procedure
 * bound to xxxx.z1769. A bare xxxx.m786 form calls xxxx.z1787, and anything else yields the empty
 * list. Matching is direct: each helper returns a frame or KStream.theEmptyStream, with no stream
 * continuation.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	
	public class com_ms_io_console_DefaultConsoleWindow_hideWindow:ClosureAtom
	{
		public com_ms_io_console_DefaultConsoleWindow_hideWindow(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env2 = null;
			env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m750, args, env);
			return evaluateRules(env2, globals);
		}
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			Sexp expr_1 = (Sexp) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m750).getHead();
			Flowable tempResult = null;
			Frame cframe = PairFrame.nil;
			// Earlier rules win, and each rule starts from the empty PairFrame.nil frame.
			if ((tempResult = matchFirstPattern(expr_1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tempResult.getHead());
				// Bindings from the match are adjoined before the lookup, so the procedure bound
				// to xxxx.z1769 runs with xxxx.m776 and xxxx.z1777 in scope; it receives no
				// arguments.
				return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1769).apply(Compound.nil, null, globals));
			}
			else if ((tempResult = matchSecondPattern(expr_1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tempResult.getHead());
				return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1787).apply(Compound.nil, null, globals));
			}
			else if ((tempResult = matchDefault(expr_1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback: matchDefault returns its input frame without inspecting the
				// expression, and this rule yields the empty list without calling anything.
				env = env.adjoin((Frame) tempResult.getHead());
				return (Compound.nil);
			}
			else
				return (Globals.FALSE);
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m786)) != null)
				return (matchNoArguments(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		public Flowable matchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches, so the xxxx.m786 form must appear with no
			// arguments, and the frame passes through with no new bindings.
			if (exp == Compound.nil)
				return (cframe);
			
			return (KStream.theEmptyStream);
		}
		public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1783)) != null)
				return (matchSingleArgument(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is allowed: for (p), p goes on to matchInnerPattern, while ()
			// or (p q) yields the empty stream.
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
					return (matchInnerPattern(exp.car, cframe, env, globals));
				else
					return (KStream.theEmptyStream);
			}
			else
				return (KStream.theEmptyStream);
		}
		public Flowable matchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m780)) != null)
				return (bindInnerPair(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		public Flowable bindInnerPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For the inner argument list (a b) this binds xxxx.m776 to a and xxxx.z1777 to b; any
			// other length gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m776, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1777, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			
			return (KStream.theEmptyStream);
		}
	}
}
