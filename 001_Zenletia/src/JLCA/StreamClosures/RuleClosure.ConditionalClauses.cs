/*
 * Rule bodies of a RuleClosure are implemented here as pattern-matching dispatch. Each Evaluate
 * method takes the head of a stream bound in the environment and tries a fixed sequence of
 * matchers. The first matcher that yields something other than the shared KStream.theEmptyStream
 * wins, and its frame is adjoined before a result stream is built. All matchers here follow one
 * convention: they return the frame they were given on success and theEmptyStream on failure. Two
 * parallel families, clause and operator, walk a list element by element, handing deferred work to
 * GenericPromise and GenericInternalFunction objects built from this closure, a numeric id and an
 * argument array.
 */
namespace Zenletia.JLCA.StreamClosures
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	public partial class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Reads the head of the stream bound to SymbolCatalog.m52756 and tries three matchers in a
	/// fixed order: MatchLiteralTerm, then MatchSecondKeyword2 (equal to RuntimeConstants.GetText),
	/// then MatchKeywordOne (equal to RuntimeConstants.IsText). The first match wins, so reordering
	/// the branches changes which chain runs when more than one matcher would accept the same
	/// value. If none matches, the result is Globals.FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.m52756).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Each matcher is handed PairFrame.nil, so every attempt starts from an empty frame.
		// Success is detected by reference comparison against the single theEmptyStream instance.
		if ((value = MatchLiteralTerm(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The head of the matcher's result is cast to a Frame and adjoined, so the bindings
			// the match produced are visible to the lookup and the continuations built below.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			// The stream bound to z152861 passes through three flatmap stages in sequence, each an
			// ifinternalfunction built from an id pair, this closure and the extended env. The id
			// pairs differ per branch (4117 to 4122 here, 4139 to 4144 and 4159 to 4164 below), so
			// the matched keyword decides which stages run.
			return env.lookupVariable(SymbolCatalog.z152861).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4118, 4117, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4120, 4119, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4122, 4121, this, env, globals));
		}
		else if ((value = MatchSecondKeyword2(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			return env.lookupVariable(SymbolCatalog.z152861).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4140, 4139, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4142, 4141, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4144, 4143, this, env, globals));
		}
		else if ((value = MatchKeywordOne(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			return env.lookupVariable(SymbolCatalog.z152861).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4160, 4159, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4162, 4161, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4164, 4163, this, env, globals));
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	
	/// <summary>
	/// Returns TRUE only when the head of z152757 is a form whose functor is m52896 and which has
	/// no further elements, as checked by CheckAndWalkArgs. For example, a form of m52896 alone
	/// gives TRUE, while m52896 followed by one argument fails RequireEndOfList and falls through.
	/// Both remaining branches return FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBooleanTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.z152757).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// cframe here still holds PairFrame.nil, the same empty frame the other branches pass
		// directly.
		if ((value = CheckAndWalkArgs(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		else if ((value = IdentityFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	
	/// <summary>
	/// Catch-all matcher: returns the frame it is given unchanged, whatever the expression.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IdentityFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
	
	/// <summary>
	/// A null from wfeFunctorCheckExpression is taken as no match for functor m52896. Otherwise the
	/// result is cast to Compound and its tail, the arguments, goes to RequireEndOfList, so the
	/// whole match succeeds only when there are zero arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndWalkArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52896)))
			return RequireEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Succeeds with the unchanged frame only when the remaining list is exactly the shared
	/// Compound.nil instance (a reference comparison); any leftover element gives theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return cframe;
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Tries ParseClauseList on the head of z152757. On success it wraps m52848 in a one-element
	/// Compound, hands that and the whole z152757 stream to MUtils.theexecuting, and applies the
	/// result. Otherwise IdentityFrameAlt accepts anything and the z152757 stream is returned
	/// unchanged, so this fallback passes the input through instead of returning FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateApplication(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.z152757).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((value = ParseClauseList(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			// apply receives Compound.nil as arguments, null in the environment slot and globals;
			// the only thing read from env on this line is the z152757 stream passed to
			// theexecuting.
			return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.m52848, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z152757)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		else if ((value = IdentityFrameAlt(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			// Returns the entire stream bound to z152757, not only the head that was matched.
			return env.lookupVariable(SymbolCatalog.z152757);
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	
	/// <summary>
	/// Same catch-all shape as IdentityFrame: any expression matches and the frame comes back
	/// unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IdentityFrameAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
	
	/// <summary>
	/// A null from wfeCheckExpression counts as failure. A non-null result is cast to Compound and
	/// walked from its first element by ApplyClauseChain.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)))
			return ApplyClauseChain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// For a non-empty list, the first element is matched through InterleaveClause. Each resulting
	/// frame is then fed to a GenericInternalFunction with id 14 that carries the tail, env and
	/// globals. An empty list yields theEmptyStream, so a form with no elements does not match at
	/// this level.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyClauseChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = InterleaveClause(exp.car, cframe, env, globals);
			return first.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Passes exp both as the list to bind and as the iseg argument of AddClauseBinding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => AddClauseBinding(exp, exp, cframe, env, globals);
	
	/// <summary>
	/// Binds z152517 to a SegmentAtom running from exp up to Compound.nil, that is, every remaining
	/// element of the list, and returns the frame addBinding yields. Example: with exp = (a b c),
	/// the segment covers a, b and c.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddClauseBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152517, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	
	/// <summary>
	/// Matches exp against the marker z152839 via MatchTestMarker and interleaves that result with
	/// a GenericPromise (id 13) holding exp and the starting frame. The frame is saved in initial
	/// before matching so the deferred alternative starts from the same bindings as the first
	/// attempt. Being a promise, the alternative is forced only when the stream needs more
	/// elements.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame initial = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tested = null;
		tested = MatchTestMarker(exp, cframe, env, globals);
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = tested;
			return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[]{exp, initial, env, globals}));
		}
	}
	
	/// <summary>
	/// Accepts exp if it equals m52840, or if it is a typed expression whose inner expression
	/// equals m52840; anything else gives theEmptyStream. Because of the nested ifs, the typed
	/// check is made only when the plain comparison fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.m52840))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.m52840))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		return cframe;
	}
	
	/// <summary>
	/// Same test as MatchElseMarker, but against z152839: either a plain match or a typed
	/// expression wrapping that symbol returns the frame unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTestMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.z152839))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.z152839))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		return cframe;
	}
	
	/// <summary>
	/// Matches only a value equal under equalp to RuntimeConstants.IsText and returns the frame
	/// unchanged. Unlike the marker matchers, it does not look inside typed expressions.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!expr.equalp(RuntimeConstants.IsText))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
			return cframe;
	}
	
	/// <summary>
	/// Same shape as EvaluateBooleanTest, but the functor checked is m52854. It returns TRUE only
	/// for that functor with no arguments and FALSE for every other input.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltBoolean(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.z152757).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((value = CheckFunctorArgs(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		else if ((value = PassFrameForFalse(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	
	/// <summary>
	/// Catch-all matcher for EvaluateAltBoolean: any expression matches with the frame unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrameForFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
	
	/// <summary>
	/// Like CheckAndWalkArgs but for functor m52854. A null from the functor check means no match;
	/// otherwise the argument tail must be empty for RequireEmptyArgs to succeed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52854)))
			return RequireEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Reference comparison with Compound.nil: succeeds with the unchanged frame only when no
	/// arguments remain.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return cframe;
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Mirrors EvaluateApplication through the operator family of helpers, which use ids 12 and 11.
	/// When the form parses, it ends with a theexecuting call on m52848; when only the catch-all
	/// matches, it returns the z152757 stream itself; otherwise it returns FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.z152757).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((value = ParseOperatorForm(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.m52848, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z152757)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		else if ((value = PassFrameForOperator(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			return env.lookupVariable(SymbolCatalog.z152757);
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	
	/// <summary>
	/// Catch-all matcher for EvaluateOperatorCall: any expression matches with the frame unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrameForOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
	
	/// <summary>
	/// As in ParseClauseList, a null from wfeCheckExpression is failure; a non-null result is cast
	/// to Compound and walked by ApplyOperatorChain.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)))
			return ApplyOperatorChain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Matches the first element through InterleaveOperator, then flatmaps each frame through a
	/// GenericInternalFunction with id 12 carrying the tail, env and globals. An empty list gives
	/// theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperatorChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = InterleaveOperator(exp.car, cframe, env, globals);
			return first.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Passes exp as both the list and the iseg argument of AddOperatorBinding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => AddOperatorBinding(exp, exp, cframe, env, globals);
	
	/// <summary>
	/// Binds the same symbol as AddClauseBinding, z152517, to a SegmentAtom covering exp through to
	/// Compound.nil, and returns the frame from addBinding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOperatorBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152517, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	
	/// <summary>
	/// Matches exp against z152839 and interleaves the result with a GenericPromise using id 11,
	/// which holds exp and the frame saved before matching.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame initial = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tested = null;
		tested = MatchOperatorMarker(exp, cframe, env, globals);
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = tested;
			return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{exp, initial, env, globals}));
		}
	}
	
	/// <summary>
	/// Accepts m52840 either directly or wrapped in a typed expression, as MatchElseMarker does;
	/// anything else gives theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.m52840))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.m52840))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		return cframe;
	}
	
	/// <summary>
	/// Uses the same marker symbol z152839 as MatchTestMarker, so both families recognise the same
	/// element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp(SymbolCatalog.z152839))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.z152839))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		return cframe;
	}
	
	/// <summary>
	/// Matches only a value equal under equalp to RuntimeConstants.GetText; in EvaluateConditional
	/// it is tried after MatchLiteralTerm and before MatchKeywordOne.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!expr.equalp(RuntimeConstants.GetText))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
			return cframe;
	}
	
	/// <summary>
	/// Returns TRUE when MatchFunctorForm accepts the head of z152757. Every other path returns
	/// FALSE, since PassFrameForGuard accepts whatever is left.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedBoolean(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.z152757).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((value = MatchFunctorForm(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		else if ((value = PassFrameForGuard(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	
	/// <summary>
	/// Catch-all matcher for EvaluateGuardedBoolean: returns the frame unchanged for any
	/// expression.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrameForGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
}
}
