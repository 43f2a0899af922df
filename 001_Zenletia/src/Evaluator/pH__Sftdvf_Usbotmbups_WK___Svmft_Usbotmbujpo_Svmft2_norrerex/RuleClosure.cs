/*
 * Matches the one argument of a closure call against two request-expression shapes and evaluates a
 * result from the matched parts. The argument is bound to RequestRef and passed through
 * RemoveParenthesis. A functor-call pattern is tried first; if it fails, a list pattern guarded by
 * a CurrentMethod check is tried. Each matcher returns either a Frame of bindings or
 * KStream.theEmptyStream for no match, and matchers are chained with flatmap and interleave.
 * Deferred steps re-enter through call by a numeric label, and conditional branches re-enter
 * through ifmethod. Successful frames are adjoined to env, so later lookups of Param, Info and
 * CurrentMethod see the accumulated bindings.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using VariableBindingDefineVariableException = Zenletia.Kablok.Runtime.exceptions.VariableBindingDefineVariableException;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	/// <summary>
	/// Checks against KStream.theEmptyStream, Globals.FALSE and Compound.nil throughout compare
	/// object references, so only those exact singleton instances count as failure, false or empty
	/// list.
	/// </summary>
	public class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Only a value of zero makes apply attempt argument binding and rule execution.
		/// </summary>
		private int closureid = 0;
		
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Binds args, then runs the query in env extended with that binding. If binding fails, the
		/// result depends on exp: CallXOperator gives the empty stream, any other symbol is
		/// returned as is, and anything else throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable match = null;
			int cid = closureid;
			if (cid == 0)
			{
				match = BindSingleArgument(args, env, globals);
				// The frame from BindSingleArgument is adjoined so that ExecuteQuery can look up
				// RequestRef.
				if ((System.Object) match != (System.Object) KStream.theEmptyStream)
					result = ExecuteWithEnvironment(env.adjoin((Frame) match.getHead()), globals);
			}
			
			// This fallback handles calls whose argument list did not have exactly one element.
			if ((System.Object) match == (System.Object) KStream.theEmptyStream)
			{
				// When exp is null, the exception message is "Out of the language"; otherwise it
				// is exp's text.
				if ((System.Object) exp == (System.Object) TranslatorSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			
			return result;
		}
		
		/// <summary>
		/// Branch bodies selected by the label pairs that PrepareRule and MatchAlternatives pass to
		/// ifinternalfunction. 3595 and 3596 serve PrepareRule's IsNull(Info) test, and 3593 and
		/// 3594 serve MatchAlternatives' IsNull(CurrentMethod) test. Any other label yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			
			switch (label)
			{
				
				case 3595: 
					// Passes Info as a one-element argument list, built by consing onto nil, to
					// ConvertHtmlReferences.
					result = env.lookupVariable(TranslatorSymbols.ConvertHtmlReferences).apply(env.lookupVariable(TranslatorSymbols.Info).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
					break;
				
				case 3596: 
					result = Compound.nil;
					break;
				
				case 3593: 
					result = Globals.TRUE;
					break;
				
				case 3594: 
					result = Globals.FALSE;
					break;
				}
			
			return result;
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element. For (x) it returns a frame with
		/// RequestRef bound to x; for () or (x y) it returns the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			 Frame cframe = PairFrame.nil;
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) ((Compound) exp).cdr == (System.Object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.RequestRef, ((Compound) exp).car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable ExecuteWithEnvironment(Environment env, Globals globals)
		{
			return ExecuteQuery(env, globals);
		}
		
		/// <summary>
		/// Tries the two patterns in order against the head of RemoveParenthesis(RequestRef). The
		/// first is a CallDecl functor whose arguments are a DotDecl pair and one string; the
		/// second is a well-formed list whose first element is DotDecl or Id.
		/// </summary>
		public Flowable ExecuteQuery(Environment env, Globals globals)
		{
			 Sexp evaleddefrule = env.lookupVariable(TranslatorSymbols.RemoveParenthesis).apply(env.lookupVariable(TranslatorSymbols.RequestRef).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).getHead();
			Flowable result = null;
			 Frame cframe = PairFrame.nil;
			// On a functor match, Param holds the string argument, and that is what
			// ConvertHtmlReferences receives.
			if ((System.Object) (result = MatchFunctor((Sexp) evaleddefrule, cframe, env, globals)) != (System.Object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(TranslatorSymbols.ConvertHtmlReferences).apply(env.lookupVariable(TranslatorSymbols.Param).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			}
			else
			{
				// Each frame from the list pattern is kept only if MatchAlternatives, run through
				// call label 5, is not FALSE.
				Flowable disjunction = this.MatchExpression((Sexp) evaleddefrule, (Frame) cframe, env, globals);
				// Only the first surviving frame is used to prepare the rule. If none survives,
				// the pass-through step decides between nil and FALSE.
				if ((System.Object) (result = disjunction.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 5, new System.Object[]{env, globals}))) != (System.Object) KStream.theEmptyStream)
					return this.PrepareRule(env.adjoin((Frame) result.getHead()), globals);
				else if ((System.Object) (result = PassThroughFrame((Sexp) evaleddefrule, (Frame) PairFrame.nil, env, globals)) != (System.Object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) result.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Returns the given frame unchanged whatever expr is.
		/// </summary>
		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// The order of these three statements matters. Info is computed from CompleteName, so
		/// CompleteName must be defined first, and the IsNull test reads Info, so Info must be
		/// defined second.
		/// </summary>
		public Flowable PrepareRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslatorSymbols.CompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp) TranslatorSymbols.GetCompleteName, (Compound) Compound.nil), env.lookupVariable(TranslatorSymbols.RequestRef)).apply((Compound) Compound.nil, (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TranslatorSymbols.Info, env.lookupVariable(TranslatorSymbols.GetHash).apply(env.lookupVariable(TranslatorSymbols.CompleteName).cross((InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp) TranslatorSymbols.RequestDispatcherInfo, (Compound) Compound.nil), env.lookupVariable(TranslatorSymbols.CurrentMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			// Labels 3596 and 3595 pick between returning nil and passing Info to
			// ConvertHtmlReferences.
			return env.lookupVariable(TranslatorSymbols.IsNull).apply(env.lookupVariable(TranslatorSymbols.Info).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(3596, 3595, this, env, globals));
		}
		
		/// <summary>
		/// Labels 3594 and 3593 map the IsNull(CurrentMethod) test onto Globals.FALSE and
		/// Globals.TRUE.
		/// </summary>
		public Flowable MatchAlternatives(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslatorSymbols.IsNull).apply(env.lookupVariable(TranslatorSymbols.CurrentMethod).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(3594, 3593, this, env, globals));
		}
		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchWellFormed(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// wfeCheckExpression returns null for an expression it rejects, and that becomes the empty
		/// stream. Otherwise its result is matched as a list.
		/// </summary>
		public Flowable MatchWellFormed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression((Sexp) exp)) != null)
				return MatchList((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				// After the first element matches, call label 3 binds the remaining cdr as the
				// Rest segment.
				return MatchInterleaved(((Compound) exp).car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 3, new System.Object[]{((Compound) exp).cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a segment running from exp to the end of the list. For example, after
		/// matching the head of (a b c), Rest covers (b c).
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TranslatorSymbols.Rest, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Produces the DotDecl match and a deferred Id match interleaved into one stream. z1cframe
		/// holds the incoming frame so the promise uses the original bindings.
		/// </summary>
		public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 Frame z1cframe = cframe;
			Flowable x1forceone = null;
			x1forceone = MatchEllipsis((Sexp) exp, cframe, env, globals);
			return x1forceone.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 2, new System.Object[]{exp, z1cframe, env, globals}));
		}
		
		/// <summary>
		/// Accepts Id itself, or a typed expression whose inner expression is Id. It adds no
		/// binding and returns the frame unchanged.
		/// </summary>
		public Flowable MatchWildcard(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) TranslatorSymbols.Id))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) TranslatorSymbols.Id))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test as MatchWildcard, but for DotDecl.
		/// </summary>
		public Flowable MatchEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) TranslatorSymbols.DotDecl))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp) TranslatorSymbols.DotDecl))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Requires a CallDecl-headed functor and then matches only its arguments, which come after
		/// the head.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) TranslatorSymbols.CallDecl)) != null)
				return MatchFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be a DotDecl pair. Call label 1 then requires exactly one
		/// argument after it.
		/// </summary>
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				return MatchFirstElement(((Compound) exp).car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 1, new System.Object[]{((Compound) exp).cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A lone element is bound to Param and kept only if RunMatcher accepts it. For (s) this
		/// works; () and (s t) fail.
		/// </summary>
		public Flowable MatchSingletonList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) ((Compound) exp).cdr == (System.Object) Compound.nil)
				return ConsumeMatchResult(BindCandidate(((Compound) exp).car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The frame is adjoined so RunMatcher can see Param.
		/// </summary>
		public Flowable ConsumeMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				
				 Flowable boolean_Renamed = null;
				boolean_Renamed = RunMatcher(env.adjoin((Frame) matchresult), globals);
				// An empty test result rejects the frame. A single non-FALSE value keeps it, and
				// FALSE drops it. A stream of several values yields the frame once per non-FALSE
				// value, through label 0.
				if ((System.Object) boolean_Renamed == (System.Object) KStream.theEmptyStream)
					boolean_Renamed = KStream.theEmptyStream;
				else if (boolean_Renamed.isSingletonStream())
					if ((System.Object) boolean_Renamed != (System.Object) Globals.FALSE)
						boolean_Renamed = matchresult;
					else
						boolean_Renamed = KStream.theEmptyStream;
				else
					boolean_Renamed = boolean_Renamed.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0, new System.Object[]{matchresult}));
				return boolean_Renamed;
			}
		}
		
		/// <summary>
		/// Applies IsString to the value bound to Param.
		/// </summary>
		public Flowable RunMatcher(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslatorSymbols.IsString).apply(env.lookupVariable(TranslatorSymbols.Param).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		public Flowable BindCandidate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Param, exp));
			return cframe;
		}
		
		/// <summary>
		/// Only a DotDecl-headed functor passes; its two operands go to MatchPairArguments.
		/// </summary>
		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) TranslatorSymbols.DotDecl)) != null)
				return MatchPairArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two operands. The first is bound to LeftSide, and the second must equal
		/// GetRequestDispatcherName. For example, (obj GetRequestDispatcherName) gives LeftSide =
		/// obj.
		/// </summary>
		public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.LeftSide, ((Compound) exp).car));
				exp = ((Compound) exp).cdr;
				if (!((Compound) exp).car.equalp((Sexp) AtomConstants.GetRequestDispatcherName))
					return KStream.theEmptyStream;
				exp = ((Compound) exp).cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resumes deferred steps by label. state holds the values captured when the
		/// GenericInternalFunction or GenericPromise was built, and arg is the element being
		/// flat-mapped.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				
				// Filter step: keeps the captured frame for a non-FALSE value.
				case 0: 
					if ((System.Object) arg != (System.Object) Globals.FALSE)
					{
						result = (Flowable) ((Flowable) state[0]);
						break;
					}
					else
						return KStream.theEmptyStream;
				
				// Continues the functor match with the remaining arguments on each frame from
				// MatchFirstElement.
				case 1: 
					result = MatchSingletonList((Compound) ((Compound) state[0]), (Frame) ((Frame) arg), (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				
				// The promise from MatchInterleaved runs the Id alternative against the captured
				// frame.
				case 2: 
					result = MatchWildcard((Sexp) ((Sexp) state[0]), (Frame) ((Frame) state[1]), (Environment) ((Environment) state[2]), (Globals) ((Globals) state[3]));
					break;
				
				case 3: 
					result = MatchSequence((Compound) ((Compound) state[0]), (Frame) ((Frame) arg), (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				
				case 4: 
					if ((System.Object) arg != (System.Object) Globals.FALSE)
					{
						result = (Flowable) ((Flowable) state[0]);
						break;
					}
					else
						return KStream.theEmptyStream;
				
				// Evaluates MatchAlternatives with the candidate frame visible in env.
				case 5: 
					 Flowable newmr2 = null;
					newmr2 = MatchAlternatives((Environment) ((Environment) state[0]).adjoin((Frame) arg), (Globals) ((Globals) state[1]));
					if ((System.Object) newmr2 == (System.Object) KStream.theEmptyStream)
						result = KStream.theEmptyStream;
					else
					{
						// A single non-FALSE result keeps the incoming frame arg as it is.
						// Multi-valued results are filtered through label 4, which keeps the
						// frame arg for each non-FALSE value.
						if (newmr2.isSingletonStream())
						{
							if ((System.Object) newmr2 != (System.Object) Globals.FALSE)
								return arg;
							return KStream.theEmptyStream;
						}
						return newmr2.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 4, new System.Object[]{arg}));
					}
					break;
				}
			
			return result;
		}
	}
}
