/*
 * Implements a callable closure that inspects the head of its argument and returns one of three
 * results, depending on which of three shapes it fits first. apply stores the incoming args under
 * the symbol m77392 with MUtils.mmpat, and Evaluate retrieves that binding before matching. The
 * matchers are tried as MatchFirstPattern, MatchSecondPattern, then MatchDefault, and
 * KStream.theEmptyStream marks a failed attempt. Each matcher begins with the empty PairFrame.nil
 * and, on success, hands back a Frame that is adjoined to the environment. The chosen branch then
 * looks up or applies its value in that extended environment.
 */
using System;
namespace Zenletia.JLCA.Maps
{

	/// <summary>
	/// Subclass of ClosureAtom; the env that apply passes to mmpat is the member this constructor
	/// hands to the base class.
	/// </summary>
	public class java_sql_ResultSet_moveToCurrentRow : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_sql_ResultSet_moveToCurrentRow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      : base(env)
		{
		}

        /// <summary>
        /// The match is driven by args alone: mmpat binds them to m77392 in an environment derived
        /// from the closure's env, and Evaluate reads nothing else.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = null;
			newenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, env);
			return Evaluate(newenv, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m77392 is taken as the expression to match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Bindings are added only in the last step of the first pattern, right before it
			// succeeds, so if that pattern fails this frame reaches the second pattern still
			// empty.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first pattern takes precedence over the second, and MatchDefault accepts every
			// input, so reordering these branches changes which result is returned.
			if ((result = MatchFirstPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The match result's head is cast to Frame and adjoined, which makes m77412 and
				// z177413 visible for the lookup that follows.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// Returns the value of m77420; the adjoined frame binds only m77412 and z177413,
				// so m77420 comes from an enclosing environment that can see them.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
			}
			else if ((result = MatchSecondPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// No bindings come from the second pattern, so this adjoins an empty frame.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// The value of m77424 is called as a closure with Compound.nil for its arguments
				// and null for its expression, and its result is returned unchanged.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((result = MatchDefault(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Because MatchDefault passes PairFrame.nil straight back, this branch is taken
				// whenever that frame differs from the empty-stream marker, and it yields
				// Compound.nil.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Only reached when the default match also yields KStream.theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Catch-all: the expression is never looked at and the given frame is returned as is, so
		/// no input fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression against z177423 returning non-null means a match; the result
		/// is cast to Compound and its cdr passed on as the arguments.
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
		/// Accepts an empty argument list only: no arguments returns the frame, any argument
		/// returns the empty stream.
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
		/// Checks the functor against z177419 the same way as MatchSecondPattern, then passes the
		/// argument list to MatchFirstPatternArguments.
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
			// Needs exactly one argument, meaning the list is non-nil and its cdr is nil: (x)
			// passes, () and (x y) fail.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchInnerPattern(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// That single argument must pass the functor check against m77416 before its own arguments
		/// are bound.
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
			// Two inner arguments are required: for (a b), m77412 is bound to a and then z177413
			// to b; a list of length 1 or 3 gives the empty stream and binds nothing.
			if (exp.Length() == 2)
			{
				// Elements are cast to Flowable to become binding values; reassigning addBinding's
				// result keeps both bindings in the frame that is returned.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// Evaluate adjoins this frame before looking up m77420.
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
