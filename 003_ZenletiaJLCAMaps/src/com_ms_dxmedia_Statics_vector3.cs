/*
 * Rewrites one expression by trying four pattern rules in a fixed order; the first rule that
 * matches decides the result. apply binds the incoming arguments to z166705, and Evaluate matches
 * the head of that value against each rule. Each rule's matcher strips a functor, binds the
 * arguments one by one into a Frame, and checks each bound value by calling a function looked up
 * in the environment. Matching runs on streams of frames: ContinueWith and FilterByTest hand each
 * partial frame to call with an integer label, and call sends it on to the next matcher or test
 * filter. Rules 1 and 3 build a new call expression in RewriteCall; rules 2 and 4 call the
 * function bound to m66784.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using System.Runtime.CompilerServices;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
	using Lists = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;

	/// <summary>
	/// A closure whose matchers and the label dispatch in call make up one rule-based rewrite.
	/// Rules 1 and 3 match the same shape, and so do rules 2 and 4. Within each pair, the rules
	/// differ only in the value each argument is tested against.
	/// </summary>
	public class com_ms_dxmedia_Statics_vector3 : ClosureAtom
	{
		public com_ms_dxmedia_Statics_vector3(Env env) : base(env)
		{
		}

		/// <summary>
		/// Entry point when the closure is applied; exp is not used here, and the result is
		/// whatever Evaluate returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Matches args against the pattern for z166705 in the closure's own env; Evaluate then
			// reads the matched value back from the returned bindings.
			Env bindings = MUtils.mmpat(Symbols.z166705, args, env);
			return Evaluate(bindings, globals);
		}

		public Flowable Evaluate(Env env, Globals globals)
		{
			// Only the head of the bound value is matched, so any further elements of that stream
			// are ignored.
			Sexp expr = env.lookupVariable(Symbols.z166705).getHead();
			// Every rule starts from the empty frame, so bindings from one failed rule never carry
			// over into the next.
			Frame frame = PairFrame.nil;
			Flowable match;
			// Rules are tried strictly in order and the first non-empty match stream wins. Moving
			// a rule changes results wherever two rules accept the same input. For example, rule 3
			// only gets input that rule 1 rejected.
			if ((match = MatchRule1(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is added to the environment, so with
				// several matching frames the others are dropped.
				env = env.adjoin((Frame)match.getHead());
				return ApplyRule1(env, globals);
			}
			if ((match = MatchRule2(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Rule 2's result is the function bound to m66784, called with an empty argument
				// list. The bindings just adjoined are what make it visible through
				// lookupVariable.
				return env.lookupVariable(Symbols.m66784).apply(Compound.nil, null, globals);
			}
			if ((match = MatchRule3(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return ApplyRule3(env, globals);
			}
			if ((match = MatchRule4(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(Symbols.m66784).apply(Compound.nil, null, globals);
			}
			// Last resort: MatchFallback returns its input frame unchanged, so the outcome hinges
			// on whether PairFrame.nil differs from KStream.theEmptyStream. If it differs, the
			// result is Compound.nil.
			if ((match = MatchFallback(expr, frame, env, globals)) != KStream.theEmptyStream)
				return Compound.nil;
			// Reached only when no rule, including the fallback, gave a non-empty stream.
			return Globals.FALSE;
		}

		/// <summary>
		/// Places no constraint on the expression and hands back whatever frame it is given.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Env env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Chains the next matching step: for each frame in bindings, flatmap calls call(label,
		/// ...) with that frame as arg. The remaining arguments, env and globals travel in the
		/// state array at indexes 0, 1 and 2, which is the order call reads them.
		/// </summary>
		private Flowable ContinueWith(Flowable bindings, Compound rest, Env env, Globals globals, int label)
		{
			return bindings.flatmap(new GenericInternalFunction(this, label, new object[] { rest, env, globals }));
		}

		/// <summary>
		/// Keeps matchresult only where the test result is not Globals.FALSE. An empty test result
		/// rejects the match. A singleton is checked directly. Any longer stream is filtered
		/// element by element through call, where the filter labels hand back matchresult, stored
		/// in state[0], for each non-FALSE element.
		/// </summary>
		private Flowable FilterByTest(Flowable matchresult, Flowable result, int label)
		{
			if (result == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			// Shortcut for a single answer: it avoids building a flatmap and yields either
			// matchresult itself or the empty stream.
			if (result.isSingletonStream())
			{
				if (result != Globals.FALSE)
					return matchresult;
				return KStream.theEmptyStream;
			}
			// With several test answers, matchresult can be emitted once for each non-FALSE
			// answer, so one frame may appear more than once downstream.
			return result.flatmap(new GenericInternalFunction(this, label, new object[] { matchresult }));
		}

		/// <summary>
		/// Builds the result of rules 1 and 3 from the bindings in env; member is the only input
		/// that differs between the two rules. Every step looks up a function by symbol and applies
		/// it to a list built with cross and consFunc. For example, a.cross(consFunc,
		/// b.cross(consFunc, nil)) is the two-element argument list of a and b.
		/// </summary>
		private Flowable RewriteCall(Env env, Globals globals, Sexp member)
		{
			// Both calls run only for their effects: their values are dropped, so
			// forceAllSolutions makes the whole stream run here, before the target is built. The
			// second call uses z166775, the first argument of the inner m66778 call bound by
			// BindRule1Target or BindRule3Target.
			env.lookupVariable(Symbols.m66816).apply(env.lookupVariable(Symbols.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.z171483).apply(env.lookupVariable(Symbols.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The target starts as the result of z166821 called with no arguments and is then
			// passed through m66732.
			Flowable target = env.lookupVariable(Symbols.z166821).apply(Compound.nil, null, globals);
			target = env.lookupVariable(Symbols.m66732).apply(target.cross(Compound.consFunc, Compound.nil), null, globals);
			// Three successive z166731 calls extend the target with m66822, then z166823, then
			// member. Each call takes the previous target as its first argument, so this order is
			// kept.
			target = env.lookupVariable(Symbols.z166731).apply(target.cross(Compound.consFunc, Lists.m66822.cross(Compound.consFunc, Compound.nil)), null, globals);
			target = env.lookupVariable(Symbols.z166731).apply(target.cross(Compound.consFunc, Lists.z166823.cross(Compound.consFunc, Compound.nil)), null, globals);
			target = env.lookupVariable(Symbols.z166731).apply(target.cross(Compound.consFunc, member.cross(Compound.consFunc, Compound.nil)), null, globals);
			// Each of the three argument values bound by the rule matchers is passed separately
			// through z166795, in the order first, second, third.
			Flowable first = env.lookupVariable(Symbols.z166795).apply(env.lookupVariable(Symbols.m67124).cross(Compound.consFunc, Compound.nil), null, globals);
			Flowable second = env.lookupVariable(Symbols.z166795).apply(env.lookupVariable(Symbols.z167125).cross(Compound.consFunc, Compound.nil), null, globals);
			Flowable third = env.lookupVariable(Symbols.z166795).apply(env.lookupVariable(Symbols.m67126).cross(Compound.consFunc, Compound.nil), null, globals);
			// The three converted values are combined by m66768 into a single list, still in their
			// bound order.
			Flowable components = env.lookupVariable(Symbols.m66768).apply(first.cross(Compound.consFunc, second.cross(Compound.consFunc, third.cross(Compound.consFunc, Compound.nil))), null, globals);
			// Final result: m66766 applied to the built target and the combined components.
			return env.lookupVariable(Symbols.m66766).apply(target.cross(Compound.consFunc, components.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Rule 1's rewrite, which passes Lists.z177285 as the member added last to the target.
		/// </summary>
		public Flowable ApplyRule1(Env env, Globals globals)
		{
			return RewriteCall(env, globals, Lists.z177285);
		}

		/// <summary>
		/// Rule 3's rewrite, which differs from rule 1 only by passing Lists.m77322.
		/// </summary>
		public Flowable ApplyRule3(Env env, Globals globals)
		{
			return RewriteCall(env, globals, Lists.m77322);
		}

		/// <summary>
		/// Rule 1 accepts an m66754 call whose first argument is an m66778 call with two arguments,
		/// followed by exactly three arguments. Each of those three must pass TestRule1*. For
		/// m66754(m66778(a, b), x, y, z), the trace runs Target (a, b) to label 5, First x to label
		/// 4, Second y to label 3, then Third z.
		/// </summary>
		public Flowable MatchRule1(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the functor does not match, and otherwise
			// a Compound whose cdr is the argument list.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m66754);
			if (exp == null)
				return KStream.theEmptyStream;
			return MatchRule1Target(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchRule1Target(Compound exp, Frame cframe, Env env, Globals globals)
		{
			// An m66754 call with no arguments cannot match.
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			// Matches the first argument as the inner call. Label 5 then hands each resulting
			// frame to MatchRule1First along with the remaining arguments.
			return ContinueWith(MatchRule1TargetCall(exp.car, cframe, env, globals), exp.cdr, env, globals, 5);
		}

		public Flowable MatchRule1TargetCall(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m66778);
			if (exp == null)
				return KStream.theEmptyStream;
			return BindRule1Target(((Compound)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// The inner call needs exactly two arguments: one or three fail here. The first is bound
		/// to z166775, which RewriteCall uses, and the second to z166751.
		/// </summary>
		public Flowable BindRule1Target(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(Symbols.z166775, exp.car));
			cframe = cframe.addBinding(new Binding(Symbols.z166751, exp.cdr.car));
			return cframe;
		}

		public Flowable MatchRule1First(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			// Order within each step: bind the argument, then test it with that binding visible,
			// then continue with label 4 on the rest. A failed test empties the stream, so the
			// later arguments are never examined.
			return ContinueWith(CheckRule1First(BindRule1First(exp.car, cframe, env, globals), env, globals), exp.cdr, env, globals, 4);
		}

		public Flowable BindRule1First(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.m67124, exp));
		}

		public Flowable CheckRule1First(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			// The test runs in env with the candidate frame adjoined, so lookupVariable(m67124)
			// sees the value just bound.
			return FilterByTest(matchresult, TestRule1First(env.adjoin((Frame)matchresult), globals), 0);
		}

		/// <summary>
		/// Passes the bound value and the result of z166745 applied to (m67160) to the function
		/// m66744. Any answer other than Globals.FALSE counts as a pass.
		/// </summary>
		public Flowable TestRule1First(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.m67124).cross(Compound.consFunc, env.lookupVariable(Symbols.z166745).apply(Lists.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchRule1Second(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return ContinueWith(CheckRule1Second(BindRule1Second(exp.car, cframe, env, globals), env, globals), exp.cdr, env, globals, 3);
		}

		public Flowable BindRule1Second(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.z167125, exp));
		}

		public Flowable CheckRule1Second(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule1Second(env.adjoin((Frame)matchresult), globals), 1);
		}

		public Flowable TestRule1Second(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.z167125).cross(Compound.consFunc, env.lookupVariable(Symbols.z166745).apply(Lists.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Last argument: the list must hold exactly one element. Input with a fourth trailing
		/// argument, such as (z w), fails here.
		/// </summary>
		public Flowable MatchRule1Third(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return CheckRule1Third(BindRule1Third(exp.car, cframe, env, globals), env, globals);
		}

		public Flowable BindRule1Third(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.m67126, exp));
		}

		public Flowable CheckRule1Third(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule1Third(env.adjoin((Frame)matchresult), globals), 2);
		}

		public Flowable TestRule1Third(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.m67126).cross(Compound.consFunc, env.lookupVariable(Symbols.z166745).apply(Lists.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Rule 2 accepts a z166783 call with exactly three arguments, each passing the same test
		/// as rule 1. Labels 10 and 9 move the match from First to Second and then to Third.
		/// </summary>
		public Flowable MatchRule2(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z166783);
			if (exp == null)
				return KStream.theEmptyStream;
			return MatchRule2First(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchRule2First(Compound exp, Frame cframe, Env env, Globals globals)
		{
			// A z166783 call with no arguments is rejected.
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return ContinueWith(CheckRule2First(BindRule2First(exp.car, cframe, env, globals), env, globals), exp.cdr, env, globals, 10);
		}

		public Flowable BindRule2First(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.m67124, exp));
		}

		public Flowable CheckRule2First(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule2First(env.adjoin((Frame)matchresult), globals), 6);
		}

		public Flowable TestRule2First(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.m67124).cross(Compound.consFunc, env.lookupVariable(Symbols.z166745).apply(Lists.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchRule2Second(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return ContinueWith(CheckRule2Second(BindRule2Second(exp.car, cframe, env, globals), env, globals), exp.cdr, env, globals, 9);
		}

		public Flowable BindRule2Second(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.z167125, exp));
		}

		public Flowable CheckRule2Second(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule2Second(env.adjoin((Frame)matchresult), globals), 7);
		}

		public Flowable TestRule2Second(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.z167125).cross(Compound.consFunc, env.lookupVariable(Symbols.z166745).apply(Lists.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchRule2Third(Compound exp, Frame cframe, Env env, Globals globals)
		{
			// Requires exactly one argument left, so the z166783 call must have exactly three
			// arguments.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return CheckRule2Third(BindRule2Third(exp.car, cframe, env, globals), env, globals);
		}

		public Flowable BindRule2Third(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.m67126, exp));
		}

		public Flowable CheckRule2Third(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule2Third(env.adjoin((Frame)matchresult), globals), 8);
		}

		public Flowable TestRule2Third(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.m67126).cross(Compound.consFunc, env.lookupVariable(Symbols.z166745).apply(Lists.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same shape as rule 1: an m66754 call with an inner m66778 call and three more arguments.
		/// It is tried only after rules 1 and 2 fail, and it uses labels 16, 15 and 14.
		/// </summary>
		public Flowable MatchRule3(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m66754);
			if (exp == null)
				return KStream.theEmptyStream;
			return MatchRule3Target(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchRule3Target(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return ContinueWith(MatchRule3TargetCall(exp.car, cframe, env, globals), exp.cdr, env, globals, 16);
		}

		public Flowable MatchRule3TargetCall(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m66778);
			if (exp == null)
				return KStream.theEmptyStream;
			return BindRule3Target(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable BindRule3Target(Compound exp, Frame cframe, Env env, Globals globals)
		{
			// Same rule as BindRule1Target: the inner call needs exactly two arguments.
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(Symbols.z166775, exp.car));
			cframe = cframe.addBinding(new Binding(Symbols.z166751, exp.cdr.car));
			return cframe;
		}

		public Flowable MatchRule3First(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return ContinueWith(CheckRule3First(BindRule3First(exp.car, cframe, env, globals), env, globals), exp.cdr, env, globals, 15);
		}

		public Flowable BindRule3First(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.m67124, exp));
		}

		public Flowable CheckRule3First(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule3First(env.adjoin((Frame)matchresult), globals), 11);
		}

		public Flowable TestRule3First(Env env, Globals globals)
		{
			// Rules 3 and 4 compare against the value of z167177 called with no arguments, where
			// rules 1 and 2 use z166745 applied to (m67160). The comparison is rerun for each
			// argument tested.
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.m67124).cross(Compound.consFunc, env.lookupVariable(Symbols.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchRule3Second(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return ContinueWith(CheckRule3Second(BindRule3Second(exp.car, cframe, env, globals), env, globals), exp.cdr, env, globals, 14);
		}

		public Flowable BindRule3Second(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.z167125, exp));
		}

		public Flowable CheckRule3Second(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule3Second(env.adjoin((Frame)matchresult), globals), 12);
		}

		public Flowable TestRule3Second(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.z167125).cross(Compound.consFunc, env.lookupVariable(Symbols.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchRule3Third(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return CheckRule3Third(BindRule3Third(exp.car, cframe, env, globals), env, globals);
		}

		public Flowable BindRule3Third(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.m67126, exp));
		}

		public Flowable CheckRule3Third(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule3Third(env.adjoin((Frame)matchresult), globals), 13);
		}

		public Flowable TestRule3Third(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.m67126).cross(Compound.consFunc, env.lookupVariable(Symbols.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same shape as rule 2: a z166783 call with exactly three arguments, tested like rule 3
		/// and chained through labels 21 and 20. It is tried only after rules 2 and 3 fail, and if
		/// it matches, the result again comes from m66784.
		/// </summary>
		public Flowable MatchRule4(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z166783);
			if (exp == null)
				return KStream.theEmptyStream;
			return MatchRule4First(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchRule4First(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return ContinueWith(CheckRule4First(BindRule4First(exp.car, cframe, env, globals), env, globals), exp.cdr, env, globals, 21);
		}

		public Flowable BindRule4First(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.m67124, exp));
		}

		public Flowable CheckRule4First(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule4First(env.adjoin((Frame)matchresult), globals), 17);
		}

		public Flowable TestRule4First(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.m67124).cross(Compound.consFunc, env.lookupVariable(Symbols.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchRule4Second(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return ContinueWith(CheckRule4Second(BindRule4Second(exp.car, cframe, env, globals), env, globals), exp.cdr, env, globals, 20);
		}

		public Flowable BindRule4Second(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.z167125, exp));
		}

		public Flowable CheckRule4Second(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule4Second(env.adjoin((Frame)matchresult), globals), 18);
		}

		public Flowable TestRule4Second(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.z167125).cross(Compound.consFunc, env.lookupVariable(Symbols.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchRule4Third(Compound exp, Frame cframe, Env env, Globals globals)
		{
			// Exactly one argument must remain, so rule 4 also needs exactly three.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return CheckRule4Third(BindRule4Third(exp.car, cframe, env, globals), env, globals);
		}

		public Flowable BindRule4Third(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.m67126, exp));
		}

		public Flowable CheckRule4Third(Flowable matchresult, Env env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return FilterByTest(matchresult, TestRule4Third(env.adjoin((Frame)matchresult), globals), 19);
		}

		public Flowable TestRule4Third(Env env, Globals globals)
		{
			return env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.m67126).cross(Compound.consFunc, env.lookupVariable(Symbols.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Dispatch target for every GenericInternalFunction built in this class. label selects the
		/// step, state is the array captured when the step was set up, and arg is the stream
		/// element. New labels must be added here or they fall through.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
			// Test-filter labels from FilterByTest: state[0] is the frame being tested, and it is
			// passed on only when this test answer is not Globals.FALSE.
			case 0:
			case 1:
			case 2:
			case 6:
			case 7:
			case 8:
			case 11:
			case 12:
			case 13:
			case 17:
			case 18:
			case 19:
				if (arg != Globals.FALSE)
					return (Flowable)state[0];
				return KStream.theEmptyStream;
			// Continuation labels from ContinueWith: arg is the frame from the previous step, and
			// state holds the remaining argument list, env and globals for the next matcher.
			case 3:
				return MatchRule1Third((Compound)state[0], (Frame)arg, (Env)state[1], (Globals)state[2]);
			case 4:
				return MatchRule1Second((Compound)state[0], (Frame)arg, (Env)state[1], (Globals)state[2]);
			case 5:
				return MatchRule1First((Compound)state[0], (Frame)arg, (Env)state[1], (Globals)state[2]);
			case 9:
				return MatchRule2Third((Compound)state[0], (Frame)arg, (Env)state[1], (Globals)state[2]);
			case 10:
				return MatchRule2Second((Compound)state[0], (Frame)arg, (Env)state[1], (Globals)state[2]);
			case 14:
				return MatchRule3Third((Compound)state[0], (Frame)arg, (Env)state[1], (Globals)state[2]);
			case 15:
				return MatchRule3Second((Compound)state[0], (Frame)arg, (Env)state[1], (Globals)state[2]);
			case 16:
				return MatchRule3First((Compound)state[0], (Frame)arg, (Env)state[1], (Globals)state[2]);
			case 20:
				return MatchRule4Third((Compound)state[0], (Frame)arg, (Env)state[1], (Globals)state[2]);
			case 21:
				return MatchRule4Second((Compound)state[0], (Frame)arg, (Env)state[1], (Globals)state[2]);
			}
			// Reached only for a label that no case handles.
			return null;
		}
	}
}
