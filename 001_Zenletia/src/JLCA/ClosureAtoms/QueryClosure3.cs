/*
 * Matches an argument list whose first element is an Epair form led by a given keyword, binds its
 * parts into a frame, and calls a warning routine with a rebuilt Epair form. The constructor's
 * closureid picks the form: 3 takes the first keyword plus three arguments, 2 the second keyword
 * plus two, 1 the single keyword plus one, and 0 the unary keyword alone. Matching yields a frame
 * stream that apply either reads at its head or, when exp is CallXOperator, flatmaps through call,
 * whose labels route to the Bind and Build methods. A failed match is signalled by
 * KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.JLCA.ClosureAtoms
{
	public class QueryClosure3 : ClosureAtom
	{
		
		/// <summary>
		/// Branch targets for the conditionals built in AssertAndBuildQuery: each
		/// ifinternalfunction hands one of its two labels back here, and the value returned becomes
		/// the value of that branch.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{

				// The test is the constant TRUE, so the choice between labels 88 and 87 does not
				// depend on the input; this acts as the fallback once the first conditional has
				// gone to label 89.
				case 89:  result = ((Sexp)(Globals.TRUE)).flatmap(new ifinternalfunction(88, 87, this, env, globals));  break;

				case 90:  result = env.lookupVariable(MigrationSymbols.IdsConstructorLowerContextToken);  break;

				case 87:  result = Globals.FALSE;  break;

				case 88:  result = env.lookupVariable(MigrationSymbols.IdsMethodLowerContextToken);  break;

			}
			return result;
		}
		
/// <summary>
/// Handles closureid 3. Example: ((Epair FirstKeyword a b) c s t) matches its car, binding Rest to
/// the segment a b, then label 5 binds Context to c, SourceMapping to s and TargetMapping to t.
/// </summary>
public Flowable EvaluateArgumentList(Compound exp, Environment env, Globals globals)
{
		Frame cframe = PairFrame.nil;
		if (!(exp == Compound.nil))
		{
			return ExpandFirstClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

/// <summary>
/// The rest of the list must have exactly three elements, bound in order; any other length drops
/// this frame by returning the empty stream.
/// </summary>
public Flowable BindThreeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
		if (exp.Length() == 3)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Context, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.SourceMapping, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TargetMapping, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

public Flowable ExpandFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		// wfeFunctorCheckExpression yields null unless exp is an Epair call; on success its cdr,
		// the arguments after the functor, goes on to the keyword check.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)
		{
			return MatchKeywordClause(((Compound)(Object)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

public Flowable MatchKeywordClause(Compound exp, Frame cframe, Environment env, Globals globals)
{
		// An Epair with no arguments, or with a different first argument, fails the match.
		if (!(exp == Compound.nil) && exp.car.equalp(Literals.FirstKeyword))
		{
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindRestSegment(exp, exp, cframe, env, globals);
}

public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
		// Rest becomes a SegmentAtom over every argument after the keyword, which is an empty list
		// when the keyword stands alone.
		return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
}

public Flowable BuildResultQuery(Environment env, Globals globals)
{
		// PrintWarning gets two values: Epair applied to FirstKeyword followed by the Rest
		// elements, and TargetMapping. Both are read from env, so env must already be extended
		// with the matched frame.
		return env.lookupVariable(MigrationSymbols.PrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.FirstKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.TargetMapping).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Same shape as the closureid 3 path, but with SecondKeyword, and label 3 requires exactly two
/// further arguments.
/// </summary>
public Flowable EvaluateSecondArgList(Compound exp, Environment env, Globals globals)
{
		Frame cframe = PairFrame.nil;
		if (!(exp == Compound.nil))
		{
			return ExpandSecondClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

public Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Context, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.SourceMapping, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

public Flowable ExpandSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)
		{
			return MatchSecondKeywordClause(((Compound)(Object)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

public Flowable MatchSecondKeywordClause(Compound exp, Frame cframe, Environment env, Globals globals)
{
		if (!(exp == Compound.nil) && exp.car.equalp(Literals.SecondKeyword))
		{
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindSecondRestSegment(exp, exp, cframe, env, globals);
}

public Flowable BindSecondRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
		return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
}

public Flowable BuildSecondResultQuery(Environment env, Globals globals)
{
		return env.lookupVariable(MigrationSymbols.PrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.SecondKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
}

public Flowable EvaluateSingleArgList(Compound exp, Environment env, Globals globals)
{
		Frame cframe = PairFrame.nil;
		if (!(exp == Compound.nil))
		{
			return ExpandSingleClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
		// Exactly one remaining element means a non-nil list whose cdr is nil; that element
		// becomes TargetMapping.
		if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TargetMapping, exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

public Flowable ExpandSingleClause(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)
		{
			return MatchSingleKeywordClause(((Compound)(Object)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

public Flowable MatchSingleKeywordClause(Compound exp, Frame cframe, Environment env, Globals globals)
{
		if (!(exp == Compound.nil) && exp.car.equalp(Literals.SingleKeyword))
		{
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindSingleRestSegment(exp, exp, cframe, env, globals);
}

public Flowable BindSingleRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
		return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
}

public Flowable BuildThirdResultQuery(Environment env, Globals globals)
{
		// DoPrintWarning gets the rebuilt SingleKeyword form, CurrentSourceMappingCompleteName and
		// TargetMapping.
		return env.lookupVariable(MigrationSymbols.DoPrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.SingleKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.CurrentSourceMappingCompleteName).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.TargetMapping).cross(Compound.consFunc, Compound.nil))), null, globals);
}

public Flowable EvaluateUnaryArgList(Compound exp, Environment env, Globals globals)
{
		Frame cframe = PairFrame.nil;
		// closureid 0 takes exactly one argument, so there is no second binding stage and the
		// clause match alone produces the frame.
		if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
		{
			return ExpandUnaryClause(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

public Flowable ExpandUnaryClause(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)
		{
			return MatchUnaryKeywordClause(((Compound)(Object)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
}

public Flowable MatchUnaryKeywordClause(Compound exp, Frame cframe, Environment env, Globals globals)
{
		if (!(exp == Compound.nil) && exp.car.equalp(Literals.UnaryKeyword))
		{
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindUnaryRestSegment(exp, exp, cframe, env, globals);
}

public Flowable BindUnaryRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
		return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
}

/// <summary>
/// First defines Context from a conditional: IsEqual compares
/// CurrentSourceMappingContextClassification with IdsConstructorUpperContextToken, and
/// ifinternalfunction routes to ifmethod label 90 or 89; forceAllSolutions evaluates it at once.
/// </summary>
public Flowable AssertAndBuildQuery(Environment env, Globals globals)
{
		((Sexp)(env.defineVariable(MigrationSymbols.Context, env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.CurrentSourceMappingContextClassification).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.IdsConstructorUpperContextToken).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(90, 89, this, env, globals))))).forceAllSolutions();
		// Reads the Context just defined, so the definition must run first.
		return env.lookupVariable(MigrationSymbols.DoPrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.UnaryKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Context).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.CurrentSourceMappingCompleteName).cross(Compound.consFunc, Compound.nil))), null, globals);
}

/// <summary>
/// Continuation target for GenericInternalFunction. Labels 1, 3 and 5 receive a frame and bind the
/// remaining arguments from state; labels 0, 2, 4 and 6 extend env with the solution's head frame
/// and build the result, taking globals from state[0].
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
	Flowable result = null;
	switch (label)
	{

		// The extended environment is stored in the static InternalFunction.addjoinresult, a field
		// shared by every closure that writes it.
		case 0:  InternalFunction.addjoinresult = env.adjoin((Frame)(Object)arg.getHead());  result=AssertAndBuildQuery(InternalFunction.addjoinresult, (Globals)state[0]);  break;

		case 1:  result=BindSingleArgument((Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);  break;

		case 2:  InternalFunction.addjoinresult = env.adjoin((Frame)(Object)arg.getHead());  result=BuildThirdResultQuery(InternalFunction.addjoinresult, (Globals)state[0]);  break;

		case 3:  result=BindTwoArgs((Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);  break;

		case 4:  InternalFunction.addjoinresult = env.adjoin((Frame)(Object)arg.getHead());  result=BuildSecondResultQuery(InternalFunction.addjoinresult, (Globals)state[0]);  break;

		case 5:  result=BindThreeArgs((Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);  break;

		case 6:  InternalFunction.addjoinresult = env.adjoin((Frame)(Object)arg.getHead());  result=BuildResultQuery(InternalFunction.addjoinresult, (Globals)state[0]);  break;

	}
	return result;
}
/// <summary>
/// Selects the form that apply handles; a value outside 0 to 3 leaves wfeindex and the result null.
/// </summary>
private int closureid = 0;
	public QueryClosure3(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// After a match, when exp is not CallXOperator, only the first frame is used; when it is,
	/// every frame is mapped through call.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable wfeindex = null;
		switch (closureid)
		{
			case  3:  wfeindex=EvaluateArgumentList(args, env, globals);  if (wfeindex != KStream.theEmptyStream) if (exp!=MigrationSymbols.CallXOperator) result=BuildResultQuery(env.adjoin((Frame)(Object)wfeindex.getHead()), globals); else result=wfeindex.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));  break;
			case  2:  wfeindex=EvaluateSecondArgList(args, env, globals);  if (wfeindex != KStream.theEmptyStream) if (exp!=MigrationSymbols.CallXOperator) result=BuildSecondResultQuery(env.adjoin((Frame)(Object)wfeindex.getHead()), globals); else result=wfeindex.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));  break;
			case  1:  wfeindex=EvaluateSingleArgList(args, env, globals);  if (wfeindex != KStream.theEmptyStream) if (exp!=MigrationSymbols.CallXOperator) result=BuildThirdResultQuery(env.adjoin((Frame)(Object)wfeindex.getHead()), globals); else result=wfeindex.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));  break;
			case  0:  wfeindex=EvaluateUnaryArgList(args, env, globals);  if (wfeindex != KStream.theEmptyStream) if (exp!=MigrationSymbols.CallXOperator) result=AssertAndBuildQuery(env.adjoin((Frame)(Object)wfeindex.getHead()), globals); else result=wfeindex.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));  break;
		}
		// On no match, CallXOperator yields the empty stream, a SymbolAtom exp is returned
		// unchanged, and anything else throws UnknownErrorException with exp's text, or "Out of
		// the language" when exp is null.
		if (wfeindex == KStream.theEmptyStream) if (exp == MigrationSymbols.CallXOperator) result=KStream.theEmptyStream; else if (exp is SymbolAtom) result=exp; else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
		return result;
	}
}
}
