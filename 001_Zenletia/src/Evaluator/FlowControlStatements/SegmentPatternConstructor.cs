using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.FlowControlStatements;

// The case rules' closures are the flow-control module's PatternClosure (its case 2 is the
// switch-case translation); unqualified, the name bound to Zenletia.Evaluator.PatternClosure.
using PatternClosure = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex.PatternClosure;

/// <summary>
/// Represents the 'segment' pattern constructor.
/// </summary>
public class SegmentPatternConstructor : TypeConstructor
{
	/// <summary>
	/// Defines and instantiates a named constructor into the environment.
	/// </summary>
	/// <param name="functor">The functor that represents the name of this constructor.</param>
	/// <param name="env">The environment where the constructor is being defined.</param>
	/// <param name="globals">The collection of global variables.</param>
	/// <returns>A flowable object that represents the named constructor inside the environment.</returns>
	public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
	{
		// The type must be declared before the constructor is created, because the constructor
		// registers itself under this type symbol.
		env.declareType(StatementSymbols.VjSwitchLabel);
		Flowable constructor = env.defineVariable(functor, new SegmentPatternConstructor(env, globals));
		return constructor;
	}

	/// <summary>
	/// Runs the body of this pattern constructor, defining its helper variables in the environment.
	/// </summary>
	/// <param name="env">The environment where this pattern constructor has been declared.</param>
	/// <param name="globals">The collection of global variables.</param>
	public override void execbody(Environment env, Globals globals)
	{
		// The expansion must be forced before TransAtom is defined so that the comment variables
		// already exist in the environment.
		BuildExpansion(env, globals).forceAllSolutions();
		env.defineVariable(StatementSymbols.TransAtom, new PatternClosure(2, env, globals));
		// A second trans clause, for vb7 (PatternClosure 4).
		env.defineVariable(StatementSymbols.TransAtom, new PatternClosure(4, env, globals));
	}

	/// <summary>
	/// Defines the embedded-comment variables used by the 'segment' pattern.
	/// </summary>
	/// <param name="env">An operational environment.</param>
	/// <param name="globals">The collection of global variables.</param>
	/// <returns>The stream produced by defining the embedded-comment getter.</returns>
	public Flowable BuildExpansion(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.DollarEmbeddedComments).apply(ExpandTemplate(env, globals).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(StatementSymbols.SetEmbeddedComments, new PatternClosure(0, env, globals))).forceAllSolutions();
		// Unlike the two definitions above, this one is returned without forcing; execbody forces
		// it.
		Flowable pattern = env.defineVariable(StatementSymbols.GetEmbeddedComments, new PatternClosure(1, env, globals));
		return pattern;
	}

	/// <summary>
	/// Builds a template of nested segments. The head of the case marker is matched against the
	/// statement keywords in turn, and the nesting depth of the template depends on the keyword matched.
	/// </summary>
	/// <param name="env">An operational environment.</param>
	/// <param name="globals">The collection of global variables.</param>
	/// <returns>The generated segment template, or FALSE when nothing matches.</returns>
	public Flowable ExpandTemplate(Environment env, Globals globals)
	{
		// The head of the case marker is what the keyword matchers below test.
		Sexp exp = ((Sexp)StatementSymbols.CaseMarker).getHead();
		Frame cframe = PairFrame.nil;
		Flowable result;
		// The keyword matchers are tried in a fixed order and the first that yields a frame wins,
		// so moving a branch changes which template a keyword gets.
		if ((object)(result = MatchKeyword00(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			// The matching frame's bindings are added before Segment is looked up, so those
			// bindings are visible to the template.
			env = env.adjoin((Frame)(object)result.getHead());
			// Two nested Segment calls on nil, consed into a list ending in nil.
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc,
						  env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
							 .cross(Compound.consFunc, Compound.nil)),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword01(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc, Compound.nil),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword02(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			// Three nested Segment calls, one level deeper than the while, try and finally forms.
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc,
						  env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
							 .cross(Compound.consFunc,
									env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
									   .cross(Compound.consFunc, Compound.nil))),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword03(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc,
						  env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
							 .cross(Compound.consFunc, Compound.nil)),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword04(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc,
						  env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
							 .cross(Compound.consFunc, Compound.nil)),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword05(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc,
						  env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
							 .cross(Compound.consFunc,
									env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
									   .cross(Compound.consFunc, Compound.nil))),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword06(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc,
						  env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
							 .cross(Compound.consFunc, Compound.nil)),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword07(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc,
						  env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
							 .cross(Compound.consFunc,
									env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
									   .cross(Compound.consFunc, Compound.nil))),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword08(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc,
						  env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
							 .cross(Compound.consFunc, Compound.nil)),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword09(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			// The case keyword gets a single Segment on nil with no consing.
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword10(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc, Compound.nil),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword11(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc, Compound.nil),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword12(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc, Compound.nil),
				null, globals);
			return pattern;
		}
		else if ((object)(result = MatchKeyword13(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(
				env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals)
				   .cross(Compound.consFunc, Compound.nil),
				null, globals);
			return pattern;
		}
		else if ((object)(result = AcceptEmptyFrame(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(object)result.getHead());
			Flowable pattern = env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
			return pattern;
		}
		else
			return Globals.FALSE;
	}
	/// <summary>
	/// Fallback matcher that accepts any expression without checking it.
	/// </summary>
	public Flowable AcceptEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public Flowable MatchKeyword13(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		// A keyword matches either as the bare symbol or as a typed expression wrapping that
		// symbol; anything else gives the empty stream.
		if (!expr.equalp(StatementSymbols.LabelStatementMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.LabelStatementMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword12(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.MethodDeclMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.MethodDeclMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword11(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.InterfaceDeclMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.InterfaceDeclMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword10(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.ClassDeclMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.ClassDeclMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword09(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.CaseMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.CaseMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword08(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.SwitchMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.SwitchMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword07(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.ForMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.ForMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword06(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.DoMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.DoMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword05(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.IfMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.IfMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword04(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.SynchronizedBlockMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.SynchronizedBlockMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword03(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.FinallyMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.FinallyMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword02(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.CatchMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.CatchMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword01(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.TryMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.TryMarker))
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchKeyword00(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (!expr.equalp(StatementSymbols.WhileMarker))
			if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.WhileMarker))
				return KStream.theEmptyStream;
		return cframe;
	}

	/// <summary>
	/// Matches the 'segment' pattern against the given expression.
	/// </summary>
	/// <param name="exp">The expression to match against the 'segment' pattern.</param>
	/// <param name="env">The current environment.</param>
	/// <param name="globals">The collection of global variables.</param>
	/// <returns>
	/// A stream of binding frames, or the empty stream when no match is found.
	/// </returns>
	public override Flowable match(Compound exp, Environment env, Globals globals)
	{
		// Matching always starts with no bindings; the whole list is both the current position and
		// the segment start.
		Frame cframe = PairFrame.nil;
		return MatchSegment(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Matches a segment that starts at the given position and is followed by a single final element.
	/// Further solutions, with a longer segment, are produced lazily.
	/// </summary>
	/// <param name="exp">The current position in the expression.</param>
	/// <param name="iseg">The start of the segment.</param>
	/// <param name="cframe">The current bindings.</param>
	/// <param name="env">The current environment.</param>
	/// <param name="globals">The collection of global variables.</param>
	/// <returns>
	/// A stream of binding frames, or the empty stream when no match is found.
	/// </returns>
	public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// The untouched frame is kept for the promise, because the resumed call adds its own
		// Values binding and must not see the one added here.
		Frame initialFrame = cframe;
		Flowable result;

		// Remember a place to stuff resulting bindings
		SegmentAtom segbin = new SegmentAtom(iseg, exp);
		// The binding holds the SegmentAtom itself, so later setEnd calls change what this frame
		// reports without a new binding.
		cframe = cframe.addBinding(new Binding(StatementSymbols.Values, segbin));

		// Search the expression for a match for the rest of the pattern
		for (; (object)exp != (object)Compound.nil; exp = exp.cdr, segbin.setEnd(exp))
			if ((object)(result = MatchSingleElement(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
				return result.interleave(
					new GenericPromise(this, 0, new object[] { exp, iseg, initialFrame, env, globals }));

		// Search for the rest of the pattern in the \expr{()} at the end of the list
		return MatchSingleElement(exp, cframe, env, globals);
	}

	public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Succeeds only on the last cell of a list; nil and lists with two or more remaining items
		// fail.
		if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
		{
			// For a list such as (a b c) the first success binds Expression to c with the segment
			// covering a and b.
			cframe = cframe.addBinding(new Binding(StatementSymbols.Expression, exp.car));
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}

	/// <summary>
	/// Resumes the segment matching from a delayed promise.
	/// </summary>
	/// <param name="label">The label of the delayed call.</param>
	/// <param name="state">The state of the execution.</param>
	/// <param name="arg">The unification input.</param>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
			// Label 0 is the only one this class hands to GenericPromise; any other label returns
			// null.
			case 0:
				// Resumes at the cdr of the saved position, so the position that already matched
				// is not tried twice; the segment start and the original frame are reused as
				// saved.
				result = MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2],
								  (Environment)state[3], (Globals)state[4]);
				break;
		}

		return result;
	}

	/// <summary>
	/// Creates the constructor and registers it under its type symbol.
	/// </summary>
	/// <param name="e">An operational environment.</param>
	/// <param name="g">The collection of global variables.</param>
	public SegmentPatternConstructor(Environment e, Globals g) : base(StatementSymbols.CaseMarker)
	{
		// The environment and globals passed in are kept for later calls that need them.
		env = e;
		globals = g;
		type = StatementSymbols.VjSwitchLabel;
		// Registering in the constructor means every new instance replaces the VjSwitchLabel entry
		// in the given environment.
		e.defineVariable(StatementSymbols.VjSwitchLabel, this);
	}
}
