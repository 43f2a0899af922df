/*
 * Acts as a callable closure that translates one expression form. apply binds the incoming
 * arguments under Symbols.m5224, and evaluate tries matchPattern on the head of that binding. On
 * success it adjoins the resulting frame and calls buildTranslation. matchPattern accepts only a
 * compound whose functor is Symbols.m5244 with exactly one argument, and binds that argument to
 * Symbols.z15241. When that fails a default match is tried, which returns Compound.nil, and
 * otherwise the result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;


namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_ICMENUMPROC_ICMENUMPROC: ClosureAtom
	{	
		public com_ms_win32_ICMENUMPROC_ICMENUMPROC(Environment env) : base(env)
		{
		}
    
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat builds the environment from the captured this.env and args, and evaluate reads
			// the matched value back under Symbols.m5224.
			env = MUtils.mmpat(Symbols.m5224, args, this.env);
			return evaluate(env, globals);
		} // apply()

		public  Flowable evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Symbols.m5224).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			if ((solution = matchPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is used, and any further solutions in the stream
				// are ignored.
				env = env.adjoin((Frame) solution.getHead()); 
				return buildTranslation(env, globals);
			} // if exp
			else if ((solution = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchDefault hands back the frame it is given, so here PairFrame.nil is adjoined
				// and the result is Compound.nil rather than a translation.
				env = env.adjoin((Frame) solution.getHead()); 
				return Compound.nil;
			} // if exp
			else return Globals.FALSE;
		} // evaluate

		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public  Flowable buildTranslation(Environment env, Globals globals)
		{
			// Called only for its effect: z15229 is applied to a one-element list holding z15963's
			// value, forceAllSolutions drives every solution, and the result is discarded before
			// the translation is built.
			env.lookupVariable(Symbols.z15229).apply(env.lookupVariable(Symbols.z15963).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Each x.cross(Compound.consFunc, Compound.nil) wraps x in a one-element list, and
			// a.cross(consFunc, b.cross(consFunc, nil)) builds the two-element list (a b), so the
			// nesting passes the constants m5986, m5964 and z11917 as second arguments to z15231
			// calls.
			return env.lookupVariable(Symbols.m5246).apply(env.lookupVariable(Symbols.z15247).apply(env.lookupVariable(Symbols.z15231).apply(env.lookupVariable(Symbols.m5232).apply(env.lookupVariable(Symbols.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Constants.m5986.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m5248).apply(env.lookupVariable(Symbols.z15231).apply(env.lookupVariable(Symbols.m5246).apply(env.lookupVariable(Symbols.z15247).apply(env.lookupVariable(Symbols.z15231).apply(env.lookupVariable(Symbols.m5232).apply(env.lookupVariable(Symbols.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Constants.m5964.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m5248).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Constants.z11917.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		} // buildTranslation

		public  Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp's functor is Symbols.m5244, and
			// the arguments after the functor (cdr) are then matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m5244)) != null) return matchArguments(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		} // matchPattern

		public Flowable matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: (m5244 a) matches, while (m5244) and (m5244 a b) yield
			// the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The updated frame is returned directly as the Flowable solution that evaluate
				// adjoins.
				cframe = cframe.addBinding(new Binding(Symbols.z15241, exp.car));
				return cframe;
			} // if exp
			else return KStream.theEmptyStream;
		} // matchArguments
	} // com_ms_win32_ICMENUMPROC_ICMENUMPROC
} // namespace Zenletia.JLCA.Maps
