/*
 * Implements a callable closure that picks its result by testing the head of its argument against
 * three shapes in a fixed order. apply binds the incoming args to m77392 through MUtils.mmpat, and
 * Evaluate looks that symbol up to get the expression to test. MatchFirstPattern is tried first,
 * then MatchSecondPattern, then MatchDefault; each returns KStream.theEmptyStream on failure or a
 * Frame on success. Every attempt starts from the empty PairFrame.nil, and a successful frame is
 * adjoined to the environment. The selected branch then reads or applies its value from that
 * environment.
 */
using System;
namespace Zenletia.JLCA.Maps
{

	/// <summary>
	/// A ClosureAtom; the env that apply uses is the inherited member set through this constructor.
	/// </summary>
	public class java_sql_ResultSet_moveToInsertRow : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_sql_ResultSet_moveToInsertRow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      : base(env)
		{
		}

        /// <summary>
        /// Nothing but args is matched: mmpat binds them to m77392 in an environment based on the
        /// closure's env, and Evaluate reads the argument from there.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = null;
			newenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, env);
			return Evaluate( newenv, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead picks the first element of the value bound to m77392; that element is the
			// only part the matchers see.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The first pattern binds names only in its final step, when it is about to succeed,
			// so on failure this frame is still empty when the second pattern starts from it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Branch order is precedence: a first-pattern match wins over the second, and
			// MatchDefault matches everything, so it must come last.
			if ((result = MatchFirstPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the match result is taken as a Frame and adjoined, putting m77412
				// and z177413 in scope for the lookup below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// The returned value is m77420 from the extended environment; since the new frame
				// binds only m77412 and z177413, m77420 is resolved from an enclosing environment
				// that sees them.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
			}
			else if ((result = MatchSecondPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The second pattern contributes no bindings, so the adjoined frame is empty.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// m77424 is looked up and applied as a closure with an empty argument list and a
				// null expression; its result becomes this closure's result.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((result = MatchDefault(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// MatchDefault returns PairFrame.nil untouched, so this branch runs whenever that
				// frame is not the empty-stream marker, and the result is Compound.nil.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Reached only if the default match returns KStream.theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Fallback that ignores the expression and returns the frame it received, accepting every
		/// input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// A non-null result of wfeFunctorCheckExpression against z177423 is taken as a match and
		/// cast to Compound so its cdr, the arguments, can be tested.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
			{
				return MatchSecondPatternArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches only when there are no arguments; any argument gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPatternArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Tests the functor against z177419, like MatchSecondPattern, then hands the argument list
		/// to MatchFirstPatternArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
			{
				return MatchFirstPatternArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPatternArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument is required, a non-nil list with a nil cdr: (x) passes, while
			// () and (x y) fail.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchInnerPattern(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The lone argument must pass the functor check against m77416; its argument list then
		/// goes to BindInnerArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
			{
				return BindInnerArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInnerArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only two inner arguments are accepted: for (a b) the frame gets m77412 bound to a
			// and then z177413 bound to b; lengths 1 or 3 give the empty stream with no bindings.
			if (exp.Length() == 2)
			{
				// Each element is cast to Flowable to be stored as a binding value, and
				// reassigning addBinding's result makes the returned frame hold both bindings.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// This frame is what Evaluate adjoins before it looks up m77420.
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
