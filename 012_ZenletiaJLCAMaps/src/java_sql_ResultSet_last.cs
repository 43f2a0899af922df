/*
 * Implements a callable closure that matches the head of its argument against three shapes and
 * returns a value chosen by the first shape that fits. apply binds the incoming args to the symbol
 * m77392 through MUtils.mmpat, and Evaluate reads that binding back. Evaluate then tries
 * MatchFirstPattern, MatchSecondPattern and MatchDefault in that order, stopping at the first that
 * does not return KStream.theEmptyStream. Each matcher starts from the empty PairFrame.nil and
 * returns either a Frame of new bindings or the empty stream as its failure marker. A successful
 * frame is adjoined to the environment before the chosen branch looks up or applies its result.
 */
using System;
namespace Zenletia.JLCA.Maps
{

	/// <summary>
	/// A ClosureAtom whose environment comes from the constructor; apply's env refers to that
	/// inherited member, not to a local.
	/// </summary>
	public class java_sql_ResultSet_last : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_sql_ResultSet_last(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      : base(env)
		{
		}

        /// <summary>
        /// Only args feeds the match: mmpat binds it under m77392 in an environment built on the
        /// closure's own env, and Evaluate works solely from that environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = null;
			newenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, env);
			return Evaluate(newenv, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first element of the value bound to m77392, so only that head is
			// examined by the matchers below.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The first pattern adds bindings only in its last step, just before it succeeds, so a
			// failed first attempt leaves this frame untouched for the second.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Order sets precedence: the first pattern wins even if the second could also fit, and
			// MatchDefault accepts anything, so it has to stay last.
			if ((result = MatchFirstPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the match result is taken as the frame of bindings and adjoined, so
				// m77412 and z177413 become visible to the lookup below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// The result is the value of m77420 in the extended environment; the new frame
				// holds only m77412 and z177413, so m77420 is found in an enclosing environment
				// that can see those two.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
			}
			else if ((result = MatchSecondPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The second pattern adds no bindings, so the frame adjoined here is empty.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// The value of m77424 is itself applied as a closure with an empty argument list
				// and a null expression, and whatever it returns is the result.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((result = MatchDefault(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// MatchDefault returns PairFrame.nil as given, so this branch runs whenever that
				// frame is not the empty-stream marker; it returns the empty Compound.nil.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Reached only if the default match yields KStream.theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Fallback matcher: it ignores the expression and returns the frame it was given
		/// unchanged, so it accepts any input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression against z177423 counts as a match; it
		/// is cast to Compound so its cdr, the argument list, can be checked.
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
		/// Only an empty argument list matches: an expression with no arguments yields the frame,
		/// one with any argument yields the empty stream.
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
		/// Same functor check as MatchSecondPattern but against z177419; the argument list goes on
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
			// Requires exactly one argument, a non-nil list whose cdr is nil: (x) passes, () fails
			// the first test and (x y) the second.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchInnerPattern(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The single argument must itself pass the functor check against m77416; its own argument
		/// list goes to BindInnerArguments.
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
			// Exactly two inner arguments are needed: for (a b) the frame gains m77412 bound to a,
			// then z177413 bound to b; lists of length 1 or 3 yield the empty stream and no
			// bindings.
			if (exp.Length() == 2)
			{
				// Each element is cast to Flowable to serve as a binding value, and addBinding's
				// result is reassigned, so the returned frame carries both bindings.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// This extended frame is the success value that Evaluate adjoins before looking up
				// m77420.
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
