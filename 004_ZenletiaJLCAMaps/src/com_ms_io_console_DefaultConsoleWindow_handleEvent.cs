/*
 * Dispatches one pattern-matched argument to one of two zero-argument procedures found in the
 * closure's environment. apply binds args under xxxx.m750 via MUtils.mmpat, and evaluateRules
 * tries matchFirstPattern, matchSecondPattern and matchDefault, in that order, on the head of that
 * binding. Each matcher returns either a frame of new bindings or KStream.theEmptyStream, and the
 * first non-empty result is adjoined to the environment before the chosen procedure is looked up.
 * The first rule works lazily, flatmapping a continuation that re-enters this object through call
 * with label 0.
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
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	
	public class com_ms_io_console_DefaultConsoleWindow_handleEvent:ClosureAtom
	{
		public com_ms_io_console_DefaultConsoleWindow_handleEvent(Environment env):base(env)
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
				// Adjoining first puts the matched bindings in scope for the procedure bound to
				// xxxx.z1769, which is then called with no arguments.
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
			// The checked expression is cast to Compound; its cdr is the argument list after the
			// xxxx.m786 functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m786)) != null)
				return (bindSingleArgument(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		public Flowable bindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (x) this binds xxxx.z1827 to x; () or (x y) gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1827, exp.car));
				return (cframe);
			}
			
			return (KStream.theEmptyStream);
		}
		public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1783)) != null)
				return (matchFirstArguments(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		public Flowable matchFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from the inner match is passed to call with label 0, and the
				// remaining arguments, env and globals travel in the state array.
				Flowable temp_3 = matchInnerPattern(exp.car, cframe, env, globals);
				com_ms_io_console_DefaultConsoleWindow_handleEvent outerInstance = this;
				return temp_3.flatmap(new GenericInternalFunction(outerInstance, 0, new object[]{exp.cdr, env, globals}));
			}
			
			return (KStream.theEmptyStream);
		}
		public Flowable bindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For first-pattern arguments (p c), c must be the only element left, and it is bound
			// to xxxx.z1827.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1827, exp.car));
				return (cframe);
			}
			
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
			// For (a b) this binds xxxx.m776 to a and xxxx.z1777 to b on top of the incoming
			// frame; any other length fails.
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
		// Internal functions.
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable temp_21 = null;
			
			// Label 0 unpacks the state built in matchFirstArguments, and arg is one frame from
			// the inner match; any other label returns null.
			switch (label)
			{
				
				case 0: 
					temp_21 = bindRemainingArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return temp_21;
		}
	}
}
