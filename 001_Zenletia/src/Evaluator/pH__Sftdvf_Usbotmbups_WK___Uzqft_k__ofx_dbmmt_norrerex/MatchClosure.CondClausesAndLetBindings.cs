/*
 * Part of a match closure that runs pattern clauses over runtime streams: small matchers test an
 * expression's functor and arity and return a binding frame, or the empty stream on failure.
 * Evaluator methods define environment variables one after another, forcing each stream so that
 * later steps can look up values set by earlier ones. After a match, its frame is adjoined to the
 * environment and the chosen branch continues through conditional internal functions. A family of
 * reducers turns a constant condition into either FALSE, an alternative evaluation, or the value
 * unchanged.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
	public partial class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Matches only a one-element list: for (a) it binds TlSymbol to a and returns that frame.
		/// Nil or a longer list returns the empty stream, which callers read as no match.
		/// </summary>
		public Flowable BuildSingleBindingFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe83 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe83 = cframe83.addBinding(new Binding(TranslationSymbols.TlSymbol, (Flowable)exp.car));
				return cframe83;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSequence(Environment env, Globals globals)
		{
			// The order of these definitions matters: AnonymousClassSymbol must be defined before
			// the two lines below look it up. Each forceAllSolutions call runs its stream right
			// away, so the binding holds a value before the next step.
			env.defineVariable(TranslationSymbols.TempMapSymbol, (Compound.nil)).forceAllSolutions();
			env.defineVariable(TranslationSymbols.IsStaticMethodSymbol, TryRetract(env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{env, globals}))).forceAllSolutions();
			// Wrapping a value with cross(consFunc, nil) builds a one-element argument list. Here
			// the method reference's handle becomes the single argument to the
			// original-param-types function.
			env.defineVariable(TranslationSymbols.MethodParamListSymbol, env.lookupVariable(TranslationSymbols.GetOriginalParamTypesSymbol).apply((MUtils.theexecuting(new Compound(TranslationSymbols.GetHandleSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply((Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(TranslationSymbols.AnonymousClassSymbol, TryAssert(env, globals)).forceAllSolutions();
			// Result2 and PossibleThreadClass both come from the same null check on AnonymousClass
			// but branch through different conditional functions. Only PossibleThreadClass is
			// returned, while Result2 is read later by EvaluateCondClauses.
			env.defineVariable(TranslationSymbols.Result2Symbol, env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(((env.lookupVariable(TranslationSymbols.AnonymousClassSymbol)).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2372, 2371, this, env, globals))).forceAllSolutions();
			env.defineVariable(TranslationSymbols.PossibleThreadClassSymbol, env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(((env.lookupVariable(TranslationSymbols.AnonymousClassSymbol)).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2416, 2415, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.PossibleThreadClassSymbol);
		}
		
		public Flowable EvaluateCondClauses(Environment env, Globals globals)
		{
			// Only the first element of the Result2 stream is matched, and any further solutions
			// are ignored.
			Sexp exp81 = (env.lookupVariable(TranslationSymbols.Result2Symbol)).getHead();
			Flowable result85;
			Frame cframe81 = PairFrame.nil;
			// The NewInstance functor form is tried first. On success, the first frame it yields
			// is adjoined, so its bindings, including BaseTypeSymbol, become visible to the call
			// below.
			if ((result85 = MatchFunctorForm(exp81, cframe81, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result85.getHead());
				return env.lookupVariable(TranslationSymbols.IsStaticSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandleSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.BaseTypeSymbol)).apply((Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2412, 2411, this, env, globals)).flatmap(new ifinternalfunction(2414, 2413, this, env, globals));
			}
			else if ((result85 = PassThroughFrame3(exp81, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result85.getHead());
				return env.lookupVariable(TranslationSymbols.Result2Symbol);
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable PassThroughFrame3(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable EvaluateBoundPairs(Environment env, Globals globals)
		{
			((env.defineVariable(TranslationSymbols.TempCompleteNameSymbol, env.lookupVariable(TranslationSymbols.GetLeftSideSymbol).apply(env.lookupVariable(TranslationSymbols.GetLeftSideSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteNameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply((Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)))).forceAllSolutions();
			// Nested cross calls build the two-element list (TempCompleteName CurrentClassName)
			// that is passed to the equality function.
			return env.lookupVariable(TranslationSymbols.EqualSymbol).apply(((env.lookupVariable(TranslationSymbols.TempCompleteNameSymbol)).cross(Compound.consFunc, (env.lookupVariable(TranslationSymbols.CurrentClassNameSymbol)).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 35, new object[]{env, globals})).flatmap(new ifinternalfunction(2410, 2409, this, env, globals));
		}
		
		public Flowable EvaluateWhenFalse(Sexp arg, Environment env, Globals globals)
		{
			// A condition that is still symbolic cannot be decided here, so it throws. FALSE leads
			// to the or-condition evaluation, and any other value passes through as the result.
			if (arg.symbolicP())
				throw (new UnknownErrorException("Condition not reducible to constant"));
			if (arg == Globals.FALSE)
				return EvaluateOrCondition(env, globals).flatmap(new GenericInternalFunction(this, 34, new object[]{env, globals}));
			else
				return arg;
		}
		
		public Flowable EvaluateOrCondition(Environment env, Globals globals)
		{
			// Builds the pair (current class handle, type handle of TempCompleteName) and matches
			// only its first solution against the two clauses below.
			Sexp exp84 = (env.lookupVariable(TranslationSymbols.EpairSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandleSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.CurrentClassRefSymbol)).apply((Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(TranslationSymbols.GetTypeHandleSymbol).apply(((env.lookupVariable(TranslationSymbols.TempCompleteNameSymbol)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals)).getHead();
			Flowable result87;
			Frame cframe84 = PairFrame.nil;
			// The equal-pair clause is tried before the general one. When both handles are equal,
			// the result is FALSE and the inheritance check never runs.
			if ((result87 = MatchArrowClause(exp84, cframe84, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result87.getHead());
				return Globals.FALSE;
			}
			else if ((result87 = MatchElseClause(exp84, cframe84, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result87.getHead());
				return env.lookupVariable(TranslationSymbols.InheritsSymbol).apply((env.lookupVariable(TranslationSymbols.CurrentClassHandleSymbol)).cross(Compound.consFunc, (env.lookupVariable(TranslationSymbols.OtherClassHandleSymbol)).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable MatchElseClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check yields non-null only when the expression carries the epair functor; the
			// cast then reads the arguments from its cdr.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.EpairSymbol)) != null)
				return ExtractElseBindings(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExtractElseBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For arguments (a b) it binds CurrentClassHandle to a and OtherClassHandle to b. Any
			// other count fails with the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.CurrentClassHandleSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TranslationSymbols.OtherClassHandleSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchArrowClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.EpairSymbol)) != null)
				return MatchEqualityClause(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchEqualityClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// Binds X to the first argument, then succeeds only if the second argument is
				// equalp to that value. For (a a) the frame is returned, and for (a b) the result
				// is the empty stream.
				cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				if (!cframe.getBinding(TranslationSymbols.XSymbol).firstValue().equalp(exp.car))
					return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					return cframe;
				}
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Apart from the symbolic case, this reducer leaves its argument unchanged, since FALSE is
		/// returned as FALSE and every other value as itself.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw (new UnknownErrorException("Condition not reducible to constant"));
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		
		public Flowable EvaluateLetBindings(Environment env, Globals globals)
		{
			// LocalClass has to be defined before the null check below, and
			// EvaluateLetStarBindings also reads it later, so this method must run first.
			env.defineVariable(TranslationSymbols.LocalClassSymbol, env.lookupVariable(TranslationSymbols.InsideFunctionSymbol).flatmap(new ifinternalfunction(2396, 2395, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply((env.lookupVariable(TranslationSymbols.LocalClassSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2406, 2405, this, env, globals)).flatmap(new ifinternalfunction(2408, 2407, this, env, globals));
		}
		
		public Flowable EvaluateLetStarBindings(Environment env, Globals globals)
		{
			// NewParams drops the first segment of LocalClass via SegmentRest and then flattens
			// what remains.
			env.defineVariable(TranslationSymbols.NewParamsSymbol, env.lookupVariable(TranslationSymbols.SegmentFlattenSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentRestSymbol).apply((env.lookupVariable(TranslationSymbols.LocalClassSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.IsStaticMethodSymbol).flatmap(new GenericInternalFunction(this, 33, new object[]{env, globals})).flatmap(new ifinternalfunction(2404, 2403, this, env, globals));
		}
		
		/// <summary>
		/// Shaped like EvaluateWhenFalse: only FALSE starts the alternate chain, while a non-FALSE
		/// constant is returned as is.
		/// </summary>
		public Flowable EvaluateWhenFalseAlternate(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw (new UnknownErrorException("Condition not reducible to constant"));
			if (arg == Globals.FALSE)
				return ((env.lookupVariable(TranslationSymbols.IsJspClassSymbol).flatmap(new ifinternalfunction(2402, 2401, this, env, globals)))).flatmap(new GenericInternalFunction(this, 32, new object[]{env, globals}));
			else
				return arg;
		}
		
		public Flowable ReduceWhenTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw (new UnknownErrorException("Condition not reducible to constant"));
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		
		public Flowable ReduceWhenFalseAlternate(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw (new UnknownErrorException("Condition not reducible to constant"));
			if (arg == Globals.FALSE)
				return ((env.lookupVariable(TranslationSymbols.IsJspClassSymbol).flatmap(new ifinternalfunction(2398, 2397, this, env, globals)))).flatmap(new GenericInternalFunction(this, 30, new object[]{env, globals}));
			else
				return arg;
		}
		
		public Flowable ReduceBooleanValue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw (new UnknownErrorException("Condition not reducible to constant"));
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		
		/// <summary>
		/// Only an expression with the NewInstance functor reaches EvaluateSingle, which receives
		/// its argument list and the incoming frame; every other expression yields the empty
		/// stream.
		/// </summary>
		public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NewInstanceSymbol)) != null)
				return EvaluateSingle(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	}
}
