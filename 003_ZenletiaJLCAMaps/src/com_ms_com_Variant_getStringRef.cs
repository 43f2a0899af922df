/*
 * Rewrites one argument term by matching it against three shapes in a fixed order and building a
 * replacement from functions looked up in the environment. apply binds the argument list to
 * ArgsVar, then Evaluate tries MatchOuter, MatchEmpty and MatchAny on its head. Each matcher
 * threads a Frame of bindings and returns KStream.theEmptyStream on failure, and a successful
 * frame is adjoined to the environment before the result is built.
 */
using System;
namespace Zenletia.JLCA.Maps{
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	public class com_ms_com_Variant_getStringRef:ClosureAtom {
		
		public com_ms_com_Variant_getStringRef(Environment env):base(env) {
		}
		
		/// <summary>
		/// Binds ArgsVar to args in an environment derived from the closure's own env, so Evaluate
		/// can look the argument up by name.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment nenv = null;
			nenv = MUtils.mmpat(MapSymbols.Symbols.ArgsVar, args, env);
			return this.Evaluate(nenv, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the first element of the bound argument list is matched.
			Sexp subject = env.lookupVariable(MapSymbols.Symbols.ArgsVar).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// The OuterFunctor and EmptyFunctor shapes are tried before the catch-all MatchAny;
			// reordering would let the catch-all take every term.
			if ((result = this.MatchOuter(subject, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Builds WrapFunc(CallFunc(TargetFunc(TargetVar), ArgsLiteral), TailFunc()). Each
				// cross(consFunc, ...) prepends onto a nil-terminated list, so TargetFunc receives
				// one element and CallFunc and WrapFunc receive two.
				return env.lookupVariable(MapSymbols.Symbols.WrapFunc).apply(env.lookupVariable(MapSymbols.Symbols.CallFunc).apply(env.lookupVariable(MapSymbols.Symbols.TargetFunc).apply(env.lookupVariable(MapSymbols.Symbols.TargetVar).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, ((Sexp) MapSymbols.Literals.ArgsLiteral).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Symbols.TailFunc).apply((Compound) Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((result = this.MatchEmpty(subject, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// An EmptyFunctor term becomes the result of DefaultFunc applied to an empty list.
				return env.lookupVariable(MapSymbols.Symbols.DefaultFunc).apply((Compound) Compound.nil, (Flowable) null, globals);
			}
			else if ((result = this.MatchAny(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Every other term becomes the empty list.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp does not carry the functor; otherwise its cdr holds the
			// arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MapSymbols.Symbols.EmptyFunctor)) != null)
			return this.MatchEmptyArgs((Compound) exp.cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when there are no arguments.
			if (exp == Compound.nil)
			return cframe;
			else return KStream.theEmptyStream;
		}
		public Flowable MatchOuter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MapSymbols.Symbols.OuterFunctor)) != null)
			return this.MatchOuterArgs((Compound) exp.cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchOuterArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, which must be an InnerFunctor term; zero or two
			// arguments fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			return this.MatchInner(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchInner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MapSymbols.Symbols.InnerFunctor)) != null)
			return this.MatchInnerArgs((Compound) exp.cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments: with (a, b), TargetVar is bound to a and ValueVar to
			// b, while (a) or (a, b, c) yields the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Symbols.TargetVar, (Flowable) exp.car));
				exp = (Compound) (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.Symbols.ValueVar, (Flowable) exp.car));
				exp = (Compound) (Compound) exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
