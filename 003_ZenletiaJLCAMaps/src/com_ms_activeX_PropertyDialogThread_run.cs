/*
 * Classifies one argument expression into one of three forms and dispatches on it. A `$call` whose
 * only operand is `($dot a b)` with exactly two operands binds a and b and runs the
 * `internal-not-map` closure. An expression `(>>old-params)` with no operands runs the closure
 * bound to `>>not-map`. Anything else yields Compound.nil. The matchers nest: MatchCall checks the
 * functor, MatchSingleArgument checks arity, MatchDot checks the inner functor, and
 * BindDotOperands binds. Each level returns KStream.theEmptyStream on failure and the growing
 * frame on success.
 */
using Zenletia.Kablok.Runtime.evaluator;
using  Zenletia.Kablok.Runtime.evaluator.environments;
using  Zenletia.Kablok.Runtime.evaluator.streams;
using  Zenletia.Kablok.Runtime.matcher;

using  Zenletia.Kablok.Runtime.parser;
using  Zenletia.Kablok.Runtime.parser.sexpressions;
using  Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using  Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A closure whose apply binds its argument to `expression` in the captured environment and
    /// picks the first matching alternative, so the order of the tests in EvaluateExpression
    /// decides which closure runs.
    /// </summary>
    public class com_ms_activeX_PropertyDialogThread_run:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_activeX_PropertyDialogThread_run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			// Binds the incoming argument list to the `expression` variable, giving
			// EvaluateExpression a new environment to read it from.
			newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.Expression, args, env);
			return EvaluateExpression(newEnv, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The `expression` binding holds a stream; getHead extracts the expression that all
			// the matchers receive.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The `$call`/`$dot` form is tested before `>>old-params`, and both are tested before
			// the catch-all. Since every attempt starts from PairFrame.nil and cframe itself is
			// never reassigned here, bindings from a failed match are not reused.
			if ((tmp = MatchCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				// After a and b are adjoined, the `internal-not-map` closure is applied with an
				// empty argument list and a null expression, so it depends on the environment
				// bindings rather than on arguments.
				return env.lookupVariable(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.InternalNotMap).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else
				if ((tmp = MatchOldParams(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
					// No variables are bound for this form; the adjoined frame is the empty one,
					// and the `>>not-map` closure found in the environment is applied with no
					// arguments.
					return env.lookupVariable(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.RedirectNotMap).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				}
				else
					if ((tmp = MatchAnything(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
					else
						return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOldParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns non-null when the functor is `>>old-params`; its
			// cdr is then the operand list that MatchNoArguments checks.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.OldParams)) != null)
				return MatchNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Success requires the operand list to be exactly Compound.nil, so it holds zero
			// elements.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same functor test as the other map's MatchCall, but the operands are passed to
			// MatchSingleArgument, so only a one-operand call can match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.Call)) != null)
				return MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-nil list whose cdr is nil has exactly one element. `($call o)` passes o on to
			// MatchDot, while `($call)` and `($call o p)` return the empty stream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchDot(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The single call operand must itself be headed by `$dot`; its operands are then
			// handed to BindDotOperands.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.Dot)) != null)
				return BindDotOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two dot operands are accepted and bound positionally: for `($dot obj m)`,
			// a=obj and b=m. `($dot obj)` or `($dot obj m n)` return the empty stream.
			if (exp.Length() == 2)
			{
				// Each addBinding result is reassigned to cframe, so the returned frame holds a,
				// then b.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.A, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.PropertyDialogThreadSymbols.Symbols.B, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
