/*
 * Implements four pattern-matching rules as one closure, with closureid choosing the rule, and the
 * rule bodies build strings with StringAppend. apply runs the rule's matcher, which binds pattern
 * variables into a Frame or returns KStream.theEmptyStream when the arguments do not match. It
 * then evaluates the rule's body in the closure environment extended by that frame. Bodies look up
 * functions bound to LispSymbols names and call them with argument lists built through cross and
 * consFunc, so their results are Flowable streams. Conditional branches come back through
 * ifmethod, and per-solution steps deferred with flatmap come back through call with integer
 * labels.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{
public class RuleClosure3 : ClosureAtom
{

	/// <summary>
	/// Supplies the branch results picked by ifinternalfunction. Labels 3769 and 3770 give the
	/// comma and empty-string atoms used as a separator in ExpandQuery. Labels 3767 and 3768 are
	/// the two outcomes of the empty-string test in ApplyDefinition. An unknown label returns null.
	/// </summary>
	public override Flowable ifmethod(int label, Environment env, Globals globals)
	{
		Flowable exp = null;
		switch (label)
		{

			case 3769 :
				exp = AtomConstants.CommaAtom;
				break;

			case 3770 :
				exp = AtomConstants.EmptyStringAtom;
				break;

			case 3767 :
				exp = env.lookupVariable(LispSymbols.TypeInfo);
				break;

			case 3768 :
				exp = SelectBranch(env, globals);
				break;
		}
		return exp;
	}



	/// <summary>
	/// Matcher for rule 3. It accepts exactly two arguments whose first is an empty segment, and
	/// binds StringTemp to the second. For example (&lt;empty segment&gt;, "int x") binds
	/// StringTemp to "int x". Anything else yields the empty stream, which apply treats as no
	/// match.
	/// </summary>
	public Flowable BindSingleton(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp.Length() == 2)
		{
			if (!((exp.car is SegmentAtom) && ((SegmentAtom)exp.car).isEmpty())) { return KStream.theEmptyStream; }
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(LispSymbols.StringTemp, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}



	/// <summary>
	/// Body of rule 3: returns the string bound by BindSingleton unchanged.
	/// </summary>
	public Flowable LookupBoundValue(Environment env, Globals globals)
	{
		return env.lookupVariable(LispSymbols.StringTemp);
	}



	/// <summary>
	/// Matcher for rule 2. The first argument must be a non-empty segment, which MatchSegment
	/// splits into FirstParam and RestParams. The flatmap with label 2 then hands each resulting
	/// frame to BindLast, which requires exactly one remaining argument. So (&lt;a b&gt;, s) binds
	/// FirstParam=a, RestParams=&lt;b&gt; and StringTemp=s.
	/// </summary>
	public Flowable EvaluateRest(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (!(exp == Compound.nil))
		{
return MatchSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}



	/// <summary>
	/// Extends a frame produced by MatchSegment, and fails with the empty stream unless exactly one
	/// element remains.
	/// </summary>
	public Flowable BindLast(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.StringTemp, (Flowable)exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}



	/// <summary>
	/// Only a SegmentAtom can match; its contents are then matched as a list.
	/// </summary>
	public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp is SegmentAtom) { return MatchSegmentTail(((SegmentAtom)exp)
		.segmentValue(), cframe, env, globals); }
		return KStream.theEmptyStream;
	}



	/// <summary>
	/// Binds the segment's first element to FirstParam. An empty segment fails here, and
	/// BindSingleton is the matcher that accepts that case.
	/// </summary>
	public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.FirstParam, (Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindSegmentRest(exp, exp, cframe, env, globals);
	}



	/// <summary>
	/// Wraps the remainder in a new SegmentAtom bound to RestParams, so an empty remainder still
	/// binds, as an empty segment, rather than failing.
	/// </summary>
	public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(LispSymbols.RestParams, (Flowable)new SegmentAtom(exp, Compound.nil)));
	}



	/// <summary>
	/// Body of rule 2, read inside out. GetParamTypeInfo renders FirstParam, and EmptySegment tests
	/// RestParams; that test picks label 3770 (empty string) or 3769 (comma) through ifmethod.
	/// StringAppend joins StringTemp, the rendering and the separator, and the ParamListToText
	/// function is called with RestParams and the joined string. With FirstParam=a,
	/// RestParams=&lt;b&gt; and StringTemp="", it receives &lt;b&gt; and the text for a followed by
	/// the separator.
	/// </summary>
	public Flowable ExpandQuery(Environment env, Globals globals)
	{
return env.lookupVariable(LispSymbols.ParamListToText).apply(env.lookupVariable(LispSymbols.RestParams).cross(Compound.consFunc, env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.StringTemp).cross(Compound.consFunc, env.lookupVariable(LispSymbols.GetParamTypeInfo).apply(env.lookupVariable(LispSymbols.FirstParam).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.EmptySegment).apply(env.lookupVariable(LispSymbols.RestParams).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3770, 3769, this, env, globals)).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}



	/// <summary>
	/// Matcher for rule 1: exactly one argument, which CheckFunctor must recognise as a
	/// ParamKeyword form.
	/// </summary>
	public Flowable ParseSingleClause(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
		{
			return CheckFunctor(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}



	/// <summary>
	/// A non-null result means the functor is ParamKeyword; the arguments after the functor, in its
	/// cdr, go to BindTwoArgs.
	/// </summary>
	public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamKeyword)) != null) { return BindTwoArgs(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}



	/// <summary>
	/// Requires at least two arguments: the first binds ParamType, the second VarName, and anything
	/// left becomes the OptionalDims segment. For example (t v 2 3) binds ParamType=t, VarName=v
	/// and OptionalDims=&lt;2 3&gt;, while (t) fails.
	/// </summary>
	public Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.ParamType, (Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		if (!(exp == Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.VarName, (Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindRemainderSegment(exp, exp, cframe, env, globals);
	}



	public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(LispSymbols.OptionalDims, (Flowable)new SegmentAtom(exp, Compound.nil)));
	}



	public Flowable ResolveInitial(Environment env, Globals globals)
	{
		return RunBody(env, globals);
	}



	/// <summary>
	/// Calls the ParamKeyword function again with ParamType, VarName and the OptionalDims elements
	/// spliced in by appendFunc. Each solution is wrapped as a one-element list so that
	/// BindCallable can bind it to TheParam.
	/// </summary>
	public Flowable RunBody(Environment env, Globals globals)
	{
		Flowable transts = env.lookupVariable(LispSymbols.ParamKeyword).apply(env.lookupVariable(LispSymbols.ParamType).cross(Compound.consFunc, env.lookupVariable(LispSymbols.VarName).cross(Compound.consFunc, env.lookupVariable(LispSymbols.OptionalDims).cross(Compound.appendFunc, Compound.nil)))
		, null, globals).cross(Compound.consFunc, Compound.nil);
		Flowable okt = BindCallable((Compound)transts.getHead(), env, globals);
		// If the first solution cannot be bound, evaluation stops with UnknownErrorException
		// instead of returning the empty stream.
		if (KStream.theEmptyStream == okt) { throw new UnknownErrorException("Out of the language"); }
		// A single solution is run directly; with several, each is bound and run lazily through
		// call label 0.
		if (transts.isSingletonStream()) { return RunQuery(env.adjoin((Frame)okt.getHead()), globals); }
		else { return transts.flatmap(new GenericInternalFunction(this, 0, new Object[]{env, globals}));
		
		}
	}



	public Flowable RunQuery(Environment env, Globals globals)
	{
		return ExecuteQuery(env, globals);
	}



	/// <summary>
	/// Derives a type expression by executing a GetExpType form against TheParam, and keeps only
	/// its first result.
	/// </summary>
	public Flowable ExecuteQuery(Environment env, Globals globals)
	{
		Sexp texp = MUtils.theexecuting(new Compound(LispSymbols.GetExpType, Compound.nil), env.lookupVariable(LispSymbols.TheParam))
		.apply(Compound.nil, null, globals).getHead();
		Flowable eval = null;
		Frame cframe = PairFrame.nil;
		// The matches are tried in order. An ArrayKeyword form with two arguments gives the
		// GetTypeInfo text of its element type followed by GetArrayDimsDenoter of its dimensions.
		// A value that AMHelper.isType accepts as VjType goes to ApplyDefinition. Otherwise
		// KeepFrame accepts anything and the result is the empty string, with Globals.FALSE as the
		// last resort.
		if (!((eval = MatchDefinitionHead(texp, cframe, env, globals)) == KStream.theEmptyStream))
		{
			// AType and Dimensions are read from this frame, so the adjoin must come before the
			// StringAppend call.
			env = env.adjoin((Frame)eval.getHead());
			return env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.GetTypeInfo)
				.apply(env.lookupVariable(LispSymbols.AType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.GetArrayDimsDenoter).apply(env.lookupVariable(LispSymbols.Dimensions).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
else if (!((eval = MatchTypeCheck(texp, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) { return ApplyDefinition(env.adjoin((Frame)eval.getHead()), globals); }
else if (!((eval = KeepFrame(texp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
		{
			env = env.adjoin((Frame)eval.getHead());
			return AtomConstants.EmptyStringAtom;
		}
		else
		{
			return Globals.FALSE;
		}
	}



	/// <summary>
	/// Wildcard matcher: returns the frame it is given, adding no bindings whatever the expression.
	/// </summary>
	public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}



	/// <summary>
	/// Defines TypeInfo as GetTypeInfo of ParamType and forces all solutions of the value
	/// defineVariable returns. It then compares TypeInfo with the empty string, and the outcome
	/// selects label 3768 (SelectBranch) or 3767 (the stored TypeInfo) through ifmethod.
	/// </summary>
	public Flowable ApplyDefinition(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(LispSymbols.TypeInfo, env.lookupVariable(LispSymbols.GetTypeInfo).apply(env.lookupVariable(LispSymbols.ParamType).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
		return env.lookupVariable(LispSymbols.EqualSymbol).apply(env.lookupVariable(LispSymbols.TypeInfo).cross(Compound.consFunc, (AtomConstants.EmptyStringAtom).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3768, 3767, this, env, globals));
	}



	/// <summary>
	/// Names the type from ParamType's first value. An IdKeyword form with exactly one argument
	/// yields that argument through ParamTypeName; any other form falls to KeepFrameAlt and yields
	/// the empty string.
	/// </summary>
	public Flowable SelectBranch(Environment env, Globals globals)
	{
		Sexp texp = env.lookupVariable(LispSymbols.ParamType).getHead();
		Flowable eval = null;
		Frame cframe = PairFrame.nil;
		if (!((eval = MatchFunctorHead(texp, cframe, env, globals)) == KStream.theEmptyStream))
		{
			env = env.adjoin((Frame)eval.getHead());
			return env.lookupVariable(LispSymbols.ParamTypeName);
		}
else if (!((eval = KeepFrameAlt(texp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
		{
			env = env.adjoin((Frame)eval.getHead());
			return AtomConstants.EmptyStringAtom;
		}
		else
		{
			return Globals.FALSE;
		}
	}



	public Flowable KeepFrameAlt(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}



	/// <summary>
	/// Only an IdKeyword form matches, and BindSingleResult then insists on exactly one argument,
	/// so (id) and (id a b) both fail.
	/// </summary>
	public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdKeyword)) != null) { return BindSingleResult(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}



	public Flowable BindSingleResult(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.ParamTypeName, (Flowable)exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}



	/// <summary>
	/// Succeeds only when AMHelper.isType reports expr as VjType, binding expr to ParamType, which
	/// ApplyDefinition then reads.
	/// </summary>
	public Flowable MatchTypeCheck(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if (AMHelper.isType(LispSymbols.VjType, expr, env, globals)) { cframe = cframe.addBinding(new Binding(LispSymbols.ParamType, (Flowable)expr)); }
		else { return KStream.theEmptyStream; }
		return cframe;
	}



	/// <summary>
	/// Accepts an ArrayKeyword form; its arguments go to BindPairArgs.
	/// </summary>
	public Flowable MatchDefinitionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ArrayKeyword)) != null) { return BindPairArgs(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}



	/// <summary>
	/// Needs exactly two arguments, bound in order to AType and Dimensions; any other length fails.
	/// </summary>
	public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.AType, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(LispSymbols.Dimensions, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}



	/// <summary>
	/// Binds TheParam to the element of a one-element list. RunBody wraps each solution as such a
	/// list, so every solution binds.
	/// </summary>
	public Flowable BindCallable(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.TheParam, (Flowable)exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}



	/// <summary>
	/// Matcher for rule 0: exactly one argument, bound to ParamType.
	/// </summary>
	public Flowable BindSingleArgFrame(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.ParamType, (Flowable)exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}



	/// <summary>
	/// Body of rule 0: calls the ParamKeyword function with ParamType and NothingAtom, then passes
	/// that result to GetParamTypeInfo.
	/// </summary>
	public Flowable CallClause(Environment env, Globals globals)
	{
return env.lookupVariable(LispSymbols.GetParamTypeInfo).apply(env.lookupVariable(LispSymbols.ParamKeyword).apply(env.lookupVariable(LispSymbols.ParamType).cross(Compound.consFunc, (AtomConstants.NothingAtom).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
	}



	/// <summary>
	/// Continuations for flatmap steps, each receiving one solution as arg. Label 0 binds a RunBody
	/// solution to TheParam and runs RunQuery. Labels 1 and 3 extend the closure's own environment
	/// with a matcher frame, store it in the static InternalFunction.addjoinresult, and run the
	/// body of rule 1 or rule 2. Label 2 finishes rule 2's match with BindLast. state holds the
	/// values given when the GenericInternalFunction was built, so its layout differs per label.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg)
	{
		Flowable exp = null;
		switch (label)
		{

			case 0 :
				exp = RunQuery(((Environment)state[0]).adjoin((Frame)BindCallable((Compound)arg, (Environment)state[0], (Globals)state[1]).getHead()), (Globals)state[1]);
				break;

			case 1 :
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				exp = ResolveInitial(InternalFunction.addjoinresult, (Globals)state[0]);
				break;

			case 2 :
				exp = BindLast((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 3 :
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				exp = ExpandQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
		}
		return exp;
	}


	/// <summary>
	/// Selects which of the four rules apply runs; it is set once by the constructor.
	/// </summary>
	int closureid = 0;
	public RuleClosure3(int cid, Environment env, Globals globals) : base(env){closureid = cid;}
	/// <summary>
	/// Runs the rule chosen by closureid, and exp acts as a mode. For CallXOperator, rules 1 and 2
	/// defer their bodies into a stream via call labels 1 and 3, and a failed match yields the
	/// empty stream; otherwise only the first matching frame is used. On a failed match, a
	/// SymbolAtom exp is returned as the result. Any other exp raises UnknownErrorException with
	/// its text, or "Out of the language" when it is null. An unknown closureid returns null.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable r = null;
		Flowable expr = null;
		switch (closureid)
		{

			case 3 :
				expr = BindSingleton(args, env, globals);
				if (expr != KStream.theEmptyStream) { r = LookupBoundValue(env.adjoin((Frame)expr.getHead()), globals); }
				break;

			case 2 :
				expr = EvaluateRest(args, env, globals);
				if (expr != KStream.theEmptyStream)
				{
					if (exp != LispSymbols.CallXOperator)
					{
						r = ExpandQuery(env.adjoin((Frame)expr.getHead()), globals);
					}
					else
					{
						r = expr.flatmap(new GenericInternalFunction(this, 3, new Object[]{globals}));
					}
				}
				break;

			case 1 :
				expr = ParseSingleClause(args, env, globals);
				if (expr != KStream.theEmptyStream)
				{
					if (exp != LispSymbols.CallXOperator)
					{
						r = ResolveInitial(env.adjoin((Frame)expr.getHead()), globals);
					}
					else
					{
						r = expr.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
					}
				}
				break;

			case 0 :
				expr = BindSingleArgFrame(args, env, globals);
				if (expr != KStream.theEmptyStream) { r = CallClause(env.adjoin((Frame)expr.getHead()), globals); }
				break;
		}
		if (expr == KStream.theEmptyStream)
		{
			if (exp == LispSymbols.CallXOperator)
			{
				r = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
				r = exp;
			}
			else
			{
				throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
		}
		return r;
	}
}
}
