/*
 * Pattern-matching steps for rule closures that thread a binding frame through a stream of
 * candidate matches. Each matcher takes an expression, the current frame, the environment and the
 * globals. It returns KStream.theEmptyStream when the expression does not fit, and a frame,
 * possibly extended with a new binding, when it does. Functor forms are first checked by
 * WfeHelper, and their argument list (the cdr) then goes to a helper of this class. Multi-step
 * matches chain through flatmap, interleave and ifinternalfunction, which carry numeric
 * continuation ids; those continuations are resolved outside this file and receive the remaining
 * expression, env and globals.
 */
namespace Zenletia.JLCA.Closures4
{


	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	public partial class RuleClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Accepts only a one-element list and matches that element as a PercentParam functor form;
		/// an empty list or a longer list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleForm(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil check must come first, because reading cdr is only meaningful on a non-empty
			// list.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.ProcessFunctorArguments(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Succeeds only when exp is a PercentParam functor form with no arguments; the frame
		/// passes through without new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr
			// is the argument list; null means the functor did not match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentParam)) != null)
				return this.CompleteArgumentList(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Succeeds only on an empty argument list, so (PercentParam) matches and (PercentParam x)
		/// does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteArgumentList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Entry point for a PercentDot functor form; its arguments must form a binding clause of
		/// exactly two elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentDot)) != null)
				return this.ParseBindingClause(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// For a clause (v BindingMarker), binds Result to v and succeeds only when the second
		/// element equals BindingMarker by equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBindingClause(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any length other than two fails at once: (v) and (v BindingMarker w) both give the
			// empty stream.
			if (exp.Length() == 2)
			{
				// The binding is added before the marker is checked. The extended frame is only
				// returned on success, so a failed check drops it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The comparison uses equalp, which is structural equality, rather than reference
				// identity.
				if (!exp.car.equalp(Markers.BindingMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					return cframe;
				}
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Entry point for an Epair functor form; each of its arguments must match as a DollarId
		/// keyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
				return this.ExpandSequenceItems(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Matches the first item and hands every resulting frame to continuation 22 together with
		/// the remaining items. An empty item list fails here instead of succeeding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequenceItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A nil list gives the empty stream, so (Epair) with no arguments never matches.
			if (exp != Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.MatchKeywordFunctor(exp.car, cframe, env, globals);





				// flatmap runs the continuation once per frame in matchresult and joins the
				// resulting streams, so a failed first item produces no work for the rest.
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, exp.cdr, env, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Accepts a one-element list, binds its element under Expr, and then asks
		/// ResolveMatchResult whether the bound environment passes the type test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.ResolveMatchResult(this.BindMatchedValue(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Turns a candidate frame into a final answer by running TestEnvironmentMatch in the
		/// environment extended with that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty candidate stream short-circuits, so the test is never run.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Flowable finalresult = null;






				// The cast to Frame holds on the EvaluateSingleOperand path, because
				// BindMatchedValue returns the extended frame itself.
				finalresult = this.TestEnvironmentMatch((Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// An empty stream fails. A singleton test result keeps the original frame unless
				// it is the Globals.FALSE object, which is compared by reference. Any other stream
				// is handed to continuation 21 together with the candidate frame.
				if (finalresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					finalresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (finalresult.isSingletonStream())
					if (finalresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						finalresult = matchresult;
					else
						finalresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					finalresult = finalresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, matchresult));

				return finalresult;
			}
		}//*** <kablok params="matchresult env globals" />

		/// <summary>
		/// Forwards to TestPatternMatch without adding anything of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestEnvironmentMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.TestPatternMatch(env, globals);
		}//*** <kablok params="env globals" />

		/// <summary>
		/// Records exp under the Expr variable so that TestPatternMatch can read it back from the
		/// environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Returns Globals.TRUE only when MatchPatternTail produces a frame for the computed value.
		/// Both other branches return Globals.FALSE, so the answer depends on that first match
		/// alone.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPatternMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks up the GetType procedure and applies it to an argument list built from Expr's
			// value with Compound.consFunc and nil. Only the head of the result is used as the
			// value to match.
			Sexp lhs = env.lookupVariable(SymbolNames.GetType).apply(env.lookupVariable(SymbolNames.Expr).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable substitution = null;
			Frame origEmpty = PairFrame.nil;
			// Matching starts from the empty PairFrame.nil, so only bindings made during this
			// match end up in the substitution.
			if ((substitution = this.MatchPatternTail(lhs, origEmpty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) substitution.getHead());
				return Globals.TRUE;
			}
			else if ((substitution = this.PassThroughFrame(lhs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) substitution.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}//*** <kablok params="env globals" />

		/// <summary>
		/// Returns the given frame unchanged whatever expr is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}//*** <kablok params="expr cframe env globals" />

		/// <summary>
		/// Runs MatchCheckedExpression first and then feeds each frame it yields, together with the
		/// same exp, to continuation 20.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable matchset = null;
			matchset = this.MatchCheckedExpression(exp, cframe, env, globals);



			// If MatchCheckedExpression fails, flatmap over the empty stream yields the empty
			// stream and continuation 20 never runs.
			return matchset.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, exp, env, globals));
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Negation: returns the incoming frame only when MatchCheckedForm fails, and the empty
		/// stream when it succeeds. Bindings from the inner match are never kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectIfMatched(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (this.MatchCheckedForm(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Matches a DollarId functor form whose arguments must be exactly the keyword marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarId)) != null)
				return this.MatchKeywordArgument(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Accepts only the one-element list (KeywordMarker), compared with equalp; the frame
		/// passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Markers.KeywordMarker))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Uses wfeCheckExpression, which takes no functor symbol, and passes the whole compound
		/// onward, head included, rather than only its cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result means exp is not accepted as an expression list, and matching fails.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return this.MatchExpressionList(((Compound) exp), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Matches the list element by element: the head goes through InterleaveMatches, and each
		/// resulting frame is sent to continuation 19 with the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.InterleaveMatches(exp.car, cframe, env, globals);





				// The tail travels with the continuation, so each frame from the head is matched
				// against the rest independently.
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, exp.cdr, env, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Delegates to BindSegmentVariable, passing the same list for both list parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentVariable(exp, exp, cframe, env, globals);
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Binds Content to a SegmentAtom built from exp with Compound.nil as its second argument,
		/// so the stored value is a SegmentAtom rather than the raw list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Content, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Combines a direct DollarId test on exp with a delayed alternative, GenericPromise 18,
		/// whose results are interleaved with the direct ones.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The promise is given the frame as it was on entry, so the alternative always starts
			// from the same bindings as the direct test.
			Frame origCframe = cframe;
			Flowable matchresult = null;






			matchresult = this.MatchTypedExpression(exp, cframe, env, globals);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleaved = null;







			// Because the alternative is a promise, it is only forced when the interleaved stream
			// is read past the direct result.
			interleaved = matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, exp, origCframe, env, globals));
			return interleaved;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Succeeds on DollarArray itself, or on a typed expression whose inner expression equals
		/// DollarArray; the frame is not extended.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The nested test tries plain equality first and only then looks inside a typed
			// wrapper, so an untyped non-matching exp fails on the second test.
			if (!exp.equalp(SymbolNames.DollarArray))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolNames.DollarArray))
					return KStream.theEmptyStream;
			return cframe;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Same two-way test as MatchTypedLiteral, applied to DollarDot: a bare DollarDot or a
		/// typed DollarDot succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSpecial(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SymbolNames.DollarDot))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolNames.DollarDot))
					return KStream.theEmptyStream;
			return cframe;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Same two-way test for DollarId. InterleaveMatches uses it as the direct alternative for
		/// each list element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolNames.DollarId))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolNames.DollarId))
					return KStream.theEmptyStream;
			return cframe;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Same acceptance rule as MatchCheckedForm: a DollarId functor whose only argument equals
		/// the keyword marker. ExpandSequenceItems uses it for each Epair item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarId)) != null)
				return this.MatchKeywordOnly(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Succeeds only when exp is the one-element list (KeywordMarker); nil, longer lists or
		/// other markers all fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOnly(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Markers.KeywordMarker))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Entry point for an Epair functor form whose items are matched with
		/// EvaluateThenFlattenAlt instead of the keyword test used by MatchSequenceForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
				return this.MatchSequenceItems(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Matches the first item through EvaluateThenFlattenAlt and sends each resulting frame to
		/// continuation 16 with the remaining items; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.EvaluateThenFlattenAlt(exp.car, cframe, env, globals);





				// Continuation 16 receives the tail, env and globals, but not the frame it is
				// applied to; that frame comes from flatmap.
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, exp.cdr, env, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Accepts a one-element list, matches its element through MatchOperandExpression, and
		/// sends each resulting frame to continuation 15.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.MatchOperandExpression(exp.car, cframe, env, globals);





				// Unlike the other continuations in this file, continuation 15 carries only env
				// and globals, with no remaining expression.
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, env, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Applies the procedure bound to StIsActivex to a value taken from RightSide and passes
		/// each result to an ifinternalfunction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchProcedure(Environment env, Globals globals)
		{
			// MUtils.theexecuting pairs the one-element call list (GetHandle) with RightSide's
			// value, and that is applied with no arguments. Its results are combined with nil
			// through consFunc to build StIsActivex's argument list. The final flatmap hands every
			// result to an ifinternalfunction that carries two numeric ids, this, env and globals.
			return env.lookupVariable(SymbolNames.StIsActivex).apply(MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.RightSide)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1904, 1903, this, env, globals));
		}//*** <kablok params="env globals" />

		/// <summary>
		/// Forwards to MatchOperandWithFlatmap without changing any argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchOperandWithFlatmap(exp, cframe, env, globals);
		}//*** <kablok params="exp cframe env globals" />

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandWithFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable matchset = null;
			matchset = this.ExpandFirstArgument(exp, cframe, env, globals);



			// Each frame from ExpandFirstArgument goes to continuation 13 along with the same operand
			// expression.
			return matchset.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, exp, env, globals));
		}//*** <kablok params="exp cframe env globals" />

		/// <summary>
		/// Records exp under the Call variable and returns the extended frame; it never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Call, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}//*** <kablok params="exp cframe env globals" />
	}
}
