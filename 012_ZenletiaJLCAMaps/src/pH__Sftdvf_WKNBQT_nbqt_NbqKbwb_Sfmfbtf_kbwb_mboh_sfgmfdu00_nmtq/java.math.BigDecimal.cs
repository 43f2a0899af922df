/*
 * Defines two rule-matching closures that the evaluator can call with an argument list. Each apply
 * binds the arguments to a pattern with MUtils.mmpat, then MatchRules takes the head of the value
 * bound to that pattern variable and tries its rules in a fixed order. The first rule whose result
 * is not KStream.theEmptyStream has its frame adjoined to the environment, and that rule's body is
 * evaluated by applying closures looked up in that environment. If no rule succeeds, Globals.FALSE
 * is returned.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq
{
	public partial class xxxxx
	{
	}
}
namespace Zenletia.JLCA.Maps
{

	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;

	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;

	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

	/// <summary>
	/// Closure with a type rule and a default rule; both rule methods hand back the frame they are
	/// given.
	/// </summary>
	public class java_math_BigDecimal : ClosureAtom
	{
		public java_math_BigDecimal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnvironment = null;
			// mmpat binds args under m39392 in a new environment built from the closure's captured
			// env. MatchRules reads that binding back out.
			matchEnvironment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39392, args, env);
			return this.MatchRules(matchEnvironment, globals);
		}

		public Flowable MatchRules(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39392).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Rules run in order and the first success returns, so a rule placed earlier takes
			// precedence. MatchTypeRule returns the PairFrame.nil passed in, so this test depends
			// on how that frame compares with the empty stream.
			if ((result = this.MatchTypeRule(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the rule's frame makes its bindings visible to the lookups in the rule
				// body.
				env = env.adjoin(result.getHead());
				// The rule body applies the closure bound to m39396 to a one-element list built by
				// cross from z139397 and Compound.nil. The null argument is passed as exp.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39396).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.z139397.cross(Compound.consFunc, Compound.nil), null, globals);
			}

			if ((result = this.MatchDefaultRule(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead());
				// The default rule yields the empty compound rather than a computed value.
				return Compound.nil;
			}

			// Reached only when every rule returned the empty stream.
			return Globals.FALSE;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches any expression and adds no bindings.
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Like the default rule, it ignores expr and returns the incoming frame unchanged.
			return cframe;
		}
	}
}
namespace Zenletia.JLCA.Maps
{

	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;

	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

	/// <summary>
	/// Closure with three rules: a call rule, a no-argument rule and a default rule, tried in that
	/// order.
	/// </summary>
	public class java_math_BigDecimal_abs : ClosureAtom
	{
		public java_math_BigDecimal_abs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnvironment = null;
			matchEnvironment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39392, args, env);
			return this.MatchRules(matchEnvironment, globals);
		}

		public Flowable MatchRules(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39392).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The first two rules share one starting frame; each returns a new frame from
			// addBinding, so a failed rule leaves nothing behind.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if ((result = this.MatchCallRule(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead());
				// Worked shape: with m39404 bound to a and z139405 to b by BindInstanceParts, the
				// closure at m39412 is applied to the list (A B). Here A = z139413 applied to
				// (z139413 applied to (m39396 applied to (m132), m33002), z133003). B = m39414
				// applied to (z139415 applied to (a)).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39412).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139413).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139413).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39396).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.m132.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.m33002.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.z133003.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39414).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139415).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39404).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}

			// Tried only when the call rule failed.
			if ((result = this.MatchNoArgumentRule(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead());
				// The closure at z139419 is applied to an empty argument list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139419).apply(Compound.nil, null, globals);
			}

			if ((result = this.MatchDefaultRule(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead());
				return Compound.nil;
			}

			// Returned when the head matched none of the three rules.
			return Globals.FALSE;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArgumentRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression counts as a functor match. That
			// result is cast to Compound, and its cdr is checked next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39418)) != null)
			{
				return this.MatchEmptyArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Succeeds only for an empty tail. For example, () matches, and (x) falls through to
			// the empty stream.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry of the call rule: the functor check on z139411, then exactly one argument, then
		/// the functor check on m39408 for that argument, then two parts bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139411)) != null)
			{
				return this.MatchSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Exactly one element is required: (x) matches, while () and (x y) return the empty
			// stream. The single element is passed to MatchInstance.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchInstance(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInstance(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument must itself pass the functor check on m39408. Its tail is then handed
			// to BindInstanceParts.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39408)) != null)
			{
				return this.BindInstanceParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInstanceParts(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// For a tail (a b), a is bound to m39404 and b to z139405. A tail of length 1 or 3
			// adds no bindings and fails.
			if (exp.Length() == 2)
			{
				// The cast throws InvalidCastException if the element is not a Flowable.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39404,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139405,(Flowable) exp.car));
				// exp is advanced past the second element, though the method then returns the
				// frame without reading exp again.
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
