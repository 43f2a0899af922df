/*
 * Implements a closure atom for the Kablok runtime whose `apply` branches on the id given at
 * construction. Id 1 builds a string from a bound Name and the result of MapSegment over a
 * parameter list. Id 2 builds a string from the type of a value. Id 3 writes debug output around
 * SetCurrentClass, and id 0 checks one argument with the predicate bound to IntegerPredicateSymbol
 * before picking a type from range tests on it. Each branch first matches its argument list with a
 * Bind/Match method that returns either a Frame of bindings or theEmptyStream, then runs a body in
 * the closure's environment extended with that frame. Bodies reach every other function by looking
 * up symbols such as XSymbol and NameSymbol, so the names a matcher binds must be the names its
 * body reads. Lazy steps reenter the class by number, through `ifmethod` for ifinternalfunction
 * objects and through `call` for GenericInternalFunction objects.
 */
namespace Zenletia.JLCA.Closures5
{
	using System;
	using Zenletia.Kablok.Runtime;
	
	/// <summary>
	/// One class serves four closures: closureid picks the matcher and body that apply runs.
	/// ifmethod and call are the numbered entry points that deferred steps built inside those
	/// bodies come back through.
	/// </summary>
	public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Target of the ifinternalfunction objects built in ResolveGoal and in case 2777. Each
		/// label is one branch of those choices: 2776 and 2775 finish the range test on X, 2778 and
		/// 2777 turn its outcome into a type, and 2774 and 2773 are the branches of the nested
		/// choice.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label)
			{
				// Opens a further choice on the constant TRUE, whose two branches are labels 2774
				// (long type) and 2773 (FALSE).
				case 2777: 
					res = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2774, 2773, this, env, globals)); 
					break;
				
				case 2778: 
					// Applies the function bound to IntegerTypeSymbol to the empty argument list
					// nil.
					res = env.lookupVariable(SymbolTableAtoms.IntegerTypeSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 2775: 
					res = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
					break;
				
				case 2776: 
					// Builds the list (X IntegerMaxValue) by consing onto nil and applies
					// LessOrEqual to it. Together with the GreaterOrEqual test in ResolveGoal,
					// this checks X against both QueryAtoms.NegativeTwoFiftySix and
					// QueryAtoms.IntegerMaxValue.
					res = env.lookupVariable(SymbolTableAtoms.LessOrEqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.XSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (QueryAtoms.IntegerMaxValue)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals); 
					break;
				
				case 2773: 
					res = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
					break;
				
				case 2774: 
					// Applies the function bound to LongTypeSymbol to no arguments.
					res = env.lookupVariable(SymbolTableAtoms.LongTypeSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
			}
			return res;
		}
		/// <summary>
		/// Matches a list of exactly one element, meaning it is not nil and its cdr is nil, and
		/// binds that element to NameSymbol in a fresh frame. An empty list or two or more elements
		/// give theEmptyStream, which apply treats as no match. The frame itself is returned as the
		/// Flowable, and apply unwraps it with getHead.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.NameSymbol, exp.car));
				return frame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for closure id 3, run with NameSymbol bound. It makes two calls to WriteDebug:
		/// first with StringAppend of QueryAtoms.SetCurrentClassPrefix and Name, then with the
		/// result of SetCurrentClass applied to (StManager Name).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairwise(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The value of this first call is dropped, so forceAllSolutions is what drives its
			// stream through before the second call is built. The second call's stream is returned
			// unforced.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (QueryAtoms.SetCurrentClassPrefix)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.SetCurrentClassSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Matches exactly two arguments, binding the first to NameSymbol and the second to
		/// ParamListSymbol, the two names ExpandRule reads. Any other length gives theEmptyStream.
		/// Example: (foo (a b)) binds Name to foo and ParamList to (a b).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.ParamListSymbol, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for closure id 1. It applies MapSegment to a new id-2 RuleClosure and to ParamList,
		/// then passes Name followed by that result to StringAppend.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The MapSegment result is joined with appendFunc, while Name is joined with consFunc,
			// so that result's elements follow Name in the argument list instead of forming one
			// nested item. The new closure captures this env, so Name and ParamList stay visible
			// under the X frame it adjoins.
			return env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MapSegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new RuleClosure(2, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ParamListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Uses the same one-element test as BindSingleton, but binds the element to XSymbol, the
		/// variable that EvaluateQuery reads.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.XSymbol, exp.car));
				return frame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for closure id 2; it only forwards to EvaluateQuery.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateQuery(env, globals);
		}
		/// <summary>
		/// Gets the type of X and tries three patterns on it in order, returning from the first one
		/// that does not yield theEmptyStream. The array pattern is tried before the plain type
		/// test so that an array type gets the bracketed form.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of GetTypeOf is used, because getHead takes the head of that
			// stream.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp propattr = env.lookupVariable(SymbolTableAtoms.GetTypeOfSymbol).apply(env.lookupVariable(SymbolTableAtoms.XSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame propstate = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Array pattern: on success the frame holds Type, the first functor argument, and
			// Dims. The result is StringAppend of QueryAtoms.SpaceOpenBracketString and
			// NumberToString of the value from executing GetHandle on Type; Dims is not read here.
			if ((bindresult = CheckFunctor(propattr, propstate, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindresult.getHead()));
				return env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (QueryAtoms.SpaceOpenBracketString)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.GetHandleSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.TypeSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((bindresult = BindIfType(propattr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Reached when propattr itself passes the VjType test. The output is built the
				// same way as in the array branch, but is prefixed with QueryAtoms.SpaceString
				// instead.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindresult.getHead()));
				return env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (QueryAtoms.SpaceString)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.GetHandleSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.TypeSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((bindresult = PassThroughFrame(propattr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Catch-all: PassThroughFrame hands back the empty frame it was given, so a
				// propattr that failed both earlier tests gets QueryAtoms.ZeroSuffix.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindresult.getHead()));
				return QueryAtoms.ZeroSuffix;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matches anything: it ignores expr, binds nothing and returns cframe as it came in.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Adds a Type binding for expr when AMHelper.isType accepts expr for VjTypeSymbol.
		/// Otherwise it returns theEmptyStream so that EvaluateQuery moves on to its next pattern.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolTableAtoms.VjTypeSymbol, expr, env, globals))
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.TypeSymbol, expr));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Tests exp against ArrayTypeSymbol with WfeHelper.wfeFunctorCheckExpression, where a null
		/// result means no match. On a match, the cdr of the returned compound (the list after its
		/// first element) goes to BindFunctorArgs.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.ArrayTypeSymbol)) != null)
				return BindFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. The first must pass the VjTypeSymbol test and is bound
		/// to TypeSymbol; the second is bound to DimsSymbol without any check. A wrong length or a
		/// failing first argument gives theEmptyStream. Example: (t 2), with t accepted by isType,
		/// gives Type=t and Dims=2.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolTableAtoms.VjTypeSymbol, exp.car, env, globals))
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.TypeSymbol, exp.car));
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.DimsSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for closure id 0. A one-element list has its element bound to X by BindArgument,
		/// and ContinueMatch keeps that frame only if the RunQuery guard holds for X. Any other
		/// length gives theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnary(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return ContinueMatch(BindArgument(exp.car, frame, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs the guard in env extended with the candidate frame and turns its answer into either
		/// the frame or theEmptyStream. An empty guard stream means failure, and a single answer is
		/// compared directly with FALSE. Several answers are mapped lazily through call label 0,
		/// which emits the frame for each answer that is not FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable any = null;
				any = RunQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
				if (any == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					any = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (any.isSingletonStream())
				{
					if (any != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						any = matchresult;
					else
						any = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// matchresult goes into the state array, where call reads it back as state[0]
					// under label 0.
					any = any.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
				return any;
			}
		}
		/// <summary>
		/// Guard used by ContinueMatch: applies the function bound to IntegerPredicateSymbol to the
		/// one-element list (X).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolTableAtoms.IntegerPredicateSymbol).apply(env.lookupVariable(SymbolTableAtoms.XSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds exp to XSymbol in cframe without any test, so any value matches.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.XSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Body for closure id 0. It compares X with QueryAtoms.NegativeTwoFiftySix through
		/// GreaterOrEqual, then feeds each answer through two ifinternalfunction steps that call
		/// back into ifmethod: labels 2776/2775 for the upper bound, then 2778/2777 for the choice
		/// of type. The flatmaps keep this lazy, applying each step to every answer of the step
		/// before.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolTableAtoms.GreaterOrEqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.XSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (QueryAtoms.NegativeTwoFiftySix)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2776, 2775, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2778, 2777, this, env, globals));
		}
		/// <summary>
		/// Reentry point for the GenericInternalFunction objects created in this class. The label
		/// selects the step, and state holds the values saved when that function was built.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label)
			{
				
				// Label 0 comes from ContinueMatch: a guard answer other than FALSE yields the
				// saved frame, while FALSE drops it.
				case 0: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Label 1 comes from apply for id 0 under CallXOperatorSymbol. The head of arg is
				// the match frame, which is adjoined to this closure's captured env and passed to
				// ResolveGoal together with the globals saved in state[0].
				case 1: 
					// The extended env is held in the static InternalFunction.addjoinresult, so it
					// is shared rather than local to this call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					res = ResolveGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				
			}
			return res;
		}
		
		/// <summary>
		/// Selects the branch of apply and is set only by the constructor; ids 0 to 3 have
		/// branches.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the base ClosureAtom, where the bodies later extend it with adjoin; globals
		/// is not stored.
		/// </summary>
		public  RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case matches args into a frame and, if that frame is not theEmptyStream, runs the
		/// matching body in env adjoined with the frame's head. exp changes the outcome in two
		/// places: for id 0 it chooses direct or per-solution evaluation, and on a failed match it
		/// decides the result.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch (closureid)
			{
				
				case 2: 
					frame = BindSingleItem(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						res = Evaluate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead())), globals);
					break;
				
				case 3: 
					frame = BindSingleton(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						res = ApplyPairwise(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead())), globals);
					break;
				
				case 1: 
					frame = BindPair(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						res = ExpandRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead())), globals);
					break;
				
				case 0: 
					frame = MatchUnary(args, env, globals);
					// For id 0, exp equal to CallXOperatorSymbol makes ResolveGoal run once per
					// solution of the match through call label 1, instead of directly on the first
					// frame.
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolTableAtoms.CallXOperatorSymbol)
							res = ResolveGoal(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead())), globals);
						else
						{
							res = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						}
					break;
				
			}
			// On a failed match, CallXOperatorSymbol gives theEmptyStream and a SymbolAtom exp is
			// returned unchanged. Any other exp throws UnknownErrorException, whose message is the
			// text of exp, or "Out of the language" when exp is null.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolTableAtoms.CallXOperatorSymbol)
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					res = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":("" + exp));
			return res;
		}
	}
}
