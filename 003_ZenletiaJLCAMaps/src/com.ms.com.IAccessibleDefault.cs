/*
 * Two closures rewrite one argument expression by pattern. apply binds the incoming arguments to
 * LoopExpr through MUtils.mmpat, and __apply reads back the head of that binding. __apply then
 * tries its __match methods in a fixed order and stops at the first that returns something other
 * than KStream.theEmptyStream. It adjoins that result's head frame to the environment, so the
 * builder expression can look up pattern variables, and calls function values held in the
 * environment to assemble the output. Matchers thread a frame through: each adds bindings and
 * returns the frame, or returns the empty stream to signal failure; if every matcher fails the
 * result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_IAccessibleDefault : ClosureAtom
	{
		public com_ms_com_IAccessibleDefault(Environment env) : base(env)
		{


		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			// The whole argument compound is bound under LoopExpr, layered on the closure's
			// captured env; __apply depends on that binding existing.
			environment = MUtils.mmpat(MapSymbols.Variables.LoopExpr, args, env);
			return __apply(environment, globals);
		}

		public Flowable __apply(Environment env, Globals globals)
		{
			Sexp loop__expr = env.lookupVariable(MapSymbols.Variables.LoopExpr).getHead();
			Flowable __t1;
			Frame __frame = PairFrame.nil;
			// Both matchers here ignore the expression and hand back the frame they are given, so
			// which branch runs depends only on whether PairFrame.nil differs from the empty
			// stream.
			if ((__t1 = __matchFirst(loop__expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)__t1.getHead());
				// Crossing DefaultName with consFunc onto nil builds a one-element argument list,
				// so SymbolFunction receives just that atom.
				return env.lookupVariable(MapSymbols.Variables.SymbolFunction).apply(((Sexp)MapSymbols.Atoms.DefaultName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
			}
			else if ((__t1 = __matchSecond(loop__expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)__t1.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		public Flowable __matchSecond(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable __matchFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}

	public class com_ms_com_IAccessibleDefault_accDoDefaultAction : ClosureAtom
	{
		public com_ms_com_IAccessibleDefault_accDoDefaultAction(Environment env) : base(env)
		{


		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			// The whole argument compound is bound under LoopExpr here as well, for __apply to
			// read back.
			environment = MUtils.mmpat(MapSymbols.Variables.LoopExpr, args, env);
			return __apply(environment, globals);
		}

		public Flowable __apply(Environment env, Globals globals)
		{
			Sexp loop__expr = env.lookupVariable(MapSymbols.Variables.LoopExpr).getHead();
			Flowable __t1;
			Frame __frame = PairFrame.nil;
			// Order matters: the First form is tried before the Second form, and the catch-all
			// third matcher runs only when both fail.
			if ((__t1 = __matchFirst(loop__expr, __frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the match stream is adjoined; any further frames the matcher
				// produced are ignored.
				env = env.adjoin((Frame)__t1.getHead());
				// For (First (Inner t m) a), with Target=t and Argument=a, this builds
				// Outer(Call(FieldAccess(t), JoinName), Arguments(FieldAccess(a))).
				return env.lookupVariable(MapSymbols.Variables.OuterFunction).apply(env.lookupVariable(MapSymbols.Variables.CallFunction).apply(env.lookupVariable(MapSymbols.Variables.FieldAccessFunction).apply(env.lookupVariable(MapSymbols.Variables.Target).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.Atoms.JoinName).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.ArgumentsFunction).apply(env.lookupVariable(MapSymbols.Variables.FieldAccessFunction).apply(env.lookupVariable(MapSymbols.Variables.Argument).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else if ((__t1 = __matchSecond(loop__expr, __frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)__t1.getHead());
				// For (Second a) this calls ResultFunction with five arguments: FALSE,
				// Invocation(Receiver()), JoinName, ArgumentList(List(Empty(),
				// Execute(theexecuting(ExecutedSymbol, a)), Symbol(FirstName))) and
				// Symbol(SecondName).
				return env.lookupVariable(MapSymbols.Variables.ResultFunction).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.InvocationFunction).apply(env.lookupVariable(MapSymbols.Variables.ReceiverFunction).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.Atoms.JoinName).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.ArgumentListFunction).apply(env.lookupVariable(MapSymbols.Variables.ListFunction).apply(env.lookupVariable(MapSymbols.Variables.EmptyFunction).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.ExecuteFunction).apply(MUtils.theexecuting(new Compound(MapSymbols.Variables.ExecutedSymbol, (Compound)Compound.nil), env.lookupVariable(MapSymbols.Variables.Argument)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.SymbolFunction).apply(((Sexp)MapSymbols.Atoms.FirstName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.SymbolFunction).apply(((Sexp)MapSymbols.Atoms.SecondName).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
			}
			else if ((__t1 = __matchThird(loop__expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)__t1.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		public Flowable __matchThird(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Accepts any expression unchanged, so this branch returns nil for anything that is
			// neither a First nor a Second form.
			return cframe;
		}
		public Flowable __matchSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from the functor check is treated as a compound whose cdr holds
			// the call's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.SecondFunctor)) != null) return __matchSecondArgs((exp as Compound).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable __matchSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: (Second a) binds Argument to a, while (Second) or
			// (Second a b) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Argument, (Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable __matchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.FirstFunctor)) != null) return __matchFirstArgs((exp as Compound).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable __matchFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At least one argument must be present; the first must itself be an Inner form.
			if (exp != Compound.nil)
			{
				Flowable __t1 = __matchInner(exp.car, cframe, env, globals);
				// Each frame produced by the Inner match is passed through call with label 0,
				// which continues with __bindRest on the remaining arguments, env and globals
				// carried in the state array.
				return __t1.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable __bindRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// After the Inner form exactly one argument must remain: (First (Inner t m) a) binds
			// Argument to a, while (First (Inner t m)) yields the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Argument, (Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable __matchInner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.InnerFunctor)) != null) return __matchInnerArgs((exp as Compound).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable __matchInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments, bound in order as Target and Member; (Inner t m) gives
			// Target=t, Member=m.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Target, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Member, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable target = null;
			// Only label 0 is handled; any other label makes call return null.
			switch (label)
			{
				case 0: target = __bindRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			}
			return target;
		}
	}
}
