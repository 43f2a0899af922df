/*
 * Matches s-expressions against fixed patterns and turns the first match into a result. Three
 * entry points (EvaluateBindingForm, EvaluateCallForm, EvaluateBooleanForm) each read one
 * expression from an environment variable and try their patterns in order, starting from an empty
 * PairFrame. The first pattern that returns a non-empty stream has its first frame adjoined to the
 * environment before the return value is built. Each pattern is a chain of small matchers: a
 * functor check strips a head symbol, a body check requires an exact argument count, and a leaf
 * either compares against a keyword or adds a binding. Every level signals failure by returning
 * KStream.theEmptyStream, and callers test for that value. Matchers that can yield several frames
 * pass the remaining work to numbered internal functions and promises on this closure.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex {
	public partial class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Takes the expression directly rather than reading it from the environment. If its
		/// functor is PercentArgsSymbol, the argument list (cdr) is bound as a segment; any other
		/// expression yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression replaces exp with the checked compound, so the cast and
			// cdr below apply only after a non-null result.
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentArgsSymbol)) != null))
				return EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the argument list as both the current position and the segment start, as
		/// SegmentLoop's callers do.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The iseg argument is not read. ArgsSymbol is bound to a SegmentAtom running from exp to
		/// nil, so it covers every remaining element; for args (A B) it holds (A B). The extended
		/// frame is the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Pattern 1 is DollarExtendsSymbol with exactly one argument. On a match it calls the
		/// handle of that argument and feeds the result through IsFromUserSymbol. Any other shape
		/// falls to a catch-all that returns FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The variable's value is a stream; only its head is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.ExtendsSymbol).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The pattern must start from an empty frame. After a match, S1Symbol is the only
			// binding in the frame.
			if (((result = MatchSingleArgument(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the first frame of the match is used. Adjoining it makes S1Symbol visible
				// to the lookup below.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				// Read from the innermost call outward. A no-argument call with selector
				// GetHandleSymbol runs on the S1 value. Its result is wrapped into a one-element
				// list by cross with consFunc and nil, then passed to the IsFromUserSymbol
				// function. The resulting stream is flatmapped through internal function 424/423
				// with this environment.
				return env.lookupVariable(SymbolCatalog.IsFromUserSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandleSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.S1Symbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(424, 423, this, env, globals));
			}
			else
			{
				// PassThroughFrame3 returns the empty frame it is given. Whatever it returns, this
				// branch returns FALSE.
				if (((result = PassThroughFrame3(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Catch-all matcher: ignores expr and returns the incoming frame with no new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matches (DollarExtendsSymbol x) and hands the argument list to BindSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarExtendsSymbol)) != null))
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on a one-element list. (X) binds S1Symbol to X. Both () and (X Y) give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-nil list whose cdr is nil has exactly one element.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1Symbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Patterns are tried in a fixed order, and the first match decides the result. Pattern 1
		/// is (PercentExtends (PercentId m8994)) and pattern 2 is (PercentExtends (PercentId x));
		/// each prints a different warning through StatementsControl. Pattern 3 matches anything:
		/// it binds CaretTSymbol and returns nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the ResExtendsSymbol stream is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.ResExtendsSymbol).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This check must run before MatchOneElement, because both accept the same outer
			// shape. An inner element equal to Keywords.m8994 therefore always gets the
			// inaccessible-constructor warning.
			if (((result = MatchFirstFunctor(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The matched frame carries no bindings, because MatchSecondBody returns its frame
				// unchanged. The adjoin still keeps the same environment shape as the other
				// branches.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				// PrintWarningSymbol is applied to the list (ClassInaccessibleConstructorLog
				// value, m9002). The printed result is wrapped in a one-element list and passed as
				// the only argument to an AddPreStatsSymbol call on the StatementsControlSymbol
				// value.
				return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AddPreStatsSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControlSymbol)).apply(env.lookupVariable(SymbolCatalog.PrintWarningSymbol).apply(env.lookupVariable(SymbolCatalog.ClassInaccessibleConstructorLogSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m9002).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				// Reached only if pattern 1 failed. The inner element goes through
				// ChainDelayedCall, whose continuation decides which frames come back.
				if (((result = MatchOneElement(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
					// This branch works like pattern 1, but the warning arguments are the
					// ClassCannotDeriveDelegateLog value, the current class name and the parent
					// class name. The parent class name is looked up in the environment that
					// includes the adjoined frame; BindKeyExpression binds ParentClassnameSymbol.
					return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AddPreStatsSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControlSymbol)).apply(env.lookupVariable(SymbolCatalog.PrintWarningSymbol).apply(env.lookupVariable(SymbolCatalog.ClassCannotDeriveDelegateLogSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.ParentClassnameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				else
				{
					// BindExpression2 always adds a binding, so it acts as the fallback pattern.
					if (((result = BindExpression2(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
					else
						return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Binds CaretTSymbol to the whole expression and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CaretTSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Matches (PercentExtendsSymbol x) and then requires x itself to have the wrapped shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentExtendsSymbol)) != null))
				return MatchOneElementBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one argument and passes it on to MatchWrappedElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneElementBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchWrappedElement(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches (PercentIdSymbol y) and passes y on, after the single-argument check, to
		/// ChainDelayedCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentIdSymbol)) != null))
				return MatchWrappedElementBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// This is the second one-argument check in the chain; its only element is what
		/// ChainDelayedCall receives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedElementBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return ChainDelayedCall(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds a lazy stream of candidate frames for exp, then maps each frame through internal
		/// function 89 together with exp, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainDelayedCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstframe = null;
			firstframe = InterleaveDelayedPromise(exp, cframe, env, globals);
			{
				// flatmap concatenates the streams that function 89 returns for each candidate
				// frame.
				return firstframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 89, new System.Object[]{exp, env, globals}));
			}
		}
		
		/// <summary>
		/// Binds ParentClassnameSymbol to exp and returns the extended frame. EvaluateCallForm's
		/// second warning reads the parent class name under this symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParentClassnameSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Eagerly tries the keyword comparison and interleaves its result with promise 88. The
		/// promise receives the frame as it was on entry, so any later alternatives start from the
		/// same bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDelayedPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is saved before any matcher runs, so the promise never sees bindings added
			// here.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame base_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstframe = null;
			firstframe = MatchEqualKeyword(exp, cframe, env, globals);
			{
				// interleave merges both streams, taking elements from the eager result and from
				// the deferred one.
				return firstframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 88, new System.Object[]{exp, base_cframe, env, globals}));
			}
		}
		
		/// <summary>
		/// A literal match against Keywords.m9004. On equality the frame comes back unchanged;
		/// otherwise the result is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.m9004))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}
		
		/// <summary>
		/// A literal match against Keywords.z19003, with the same contract: the frame unchanged on
		/// equality, and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.z19003))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}
		
		/// <summary>
		/// Matches (PercentExtendsSymbol x) as the first step of EvaluateCallForm's first pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentExtendsSymbol)) != null))
				return MatchFirstBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one argument before checking its inner functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchSecondFunctor(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks that the single argument has the functor PercentIdSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentIdSymbol)) != null))
				return MatchSecondBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The last step of the chain: exactly one argument, and that argument must be equal to
			// Keywords.m8994. No binding is added.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.m8994)))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns TRUE when the ImplementsSymbol expression is (DoubleDollarImplements ...) and
		/// some argument satisfies the segment search. Otherwise it returns FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBooleanForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexpr = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.ImplementsSymbol).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the success path falls through to the TRUE return after the if/else; both
			// failure paths return early.
			if (((result = MatchThirdFunctor(sexpr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
			}
			else
			{
				// cframe is reset to the empty frame so the fallback pattern also starts with no
				// bindings.
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// BindFalseResult echoes the frame it is given, so this branch yields FALSE either
				// way.
				if (((result = BindFalseResult(sexpr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Catch-all matcher: returns the incoming frame without reading expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFalseResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Matches (DoubleDollarImplementsSymbol ...) and hands the full argument list to the
		/// segment search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleDollarImplementsSymbol)) != null))
				return MatchThirdBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the search with the segment start and the current position both at the head of
		/// the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return SegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the list for the first element that EvaluateSequence accepts. S1Symbol is bound to
		/// the prefix before that element. For (A B C), the candidates are tried with S1 = (), then
		/// (A), then (A B). The first non-empty result is interleaved with promise 87, which
		/// receives the current position and the frame saved on entry.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is saved before S1Symbol is added, so the promise does not inherit this S1
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame base_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstframe = null;
			// The atom starts as an empty segment from iseg to exp. It is bound once and
			// lengthened in place, so the frame always sees the current prefix.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom wholeSegVar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1Symbol, wholeSegVar));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// A non-empty result ends the scan at the current position.
				if (((firstframe = IterateSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return firstframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 87, new System.Object[]{exp, iseg, base_cframe, env, globals}));
				}
				exp = exp.cdr;
				// setEnd mutates the atom already bound in cframe, so the next attempt sees a
				// prefix one element longer.
				wholeSegVar.setEnd(exp);
			}
			// After the loop exp is nil, and IterateSegment returns the empty stream for nil.
			// Lists with no accepted element therefore fail.
			return IterateSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Evaluates the element at the current position and passes every resulting frame, with the
		/// elements after it, to internal function 86. An empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstframe = null;
				firstframe = EvaluateSequence(exp.car, cframe, env, globals);
				{
					// The rest of the list (exp.cdr) travels with the continuation, so the
					// elements after the match are processed there.
					return firstframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 86, new System.Object[]{exp.cdr, env, globals}));
				}
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the list as both the segment start and the current position, in the same way as
		/// EvaluateSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentAtom2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The iseg argument is not read. S2Symbol is bound to a segment from exp to nil, which
		/// holds every remaining element, and the extended frame is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	}
}
