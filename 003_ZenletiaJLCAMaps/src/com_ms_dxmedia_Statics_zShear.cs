/*
 * Pattern-matching rules that take the argument bound by a pattern, test it against four rule
 * shapes in a fixed order, and build a result from the first rule that matches. The closure's
 * apply binds the call arguments, and MatchRules reads the bound target and tries MatchRule1
 * through MatchRule4 and then a default. Each matcher walks the target's operands through Bind,
 * Filter and Test steps that produce a stream of frames. The matchers chain the steps by
 * flatmapping over the partial frames, and call resumes the next step according to an integer
 * label. The first frame of the first non-empty stream is joined to the environment, and the
 * matching Apply method or lookup computes the result from it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A closure whose body is rule dispatch. All matching state is carried in frames and
	/// environments passed as arguments, so an instance holds only the environment given to its
	/// constructor.
	/// </summary>
	public class com_ms_dxmedia_Statics_zShear: ClosureAtom
	{
		/// <summary>
		/// The environment passed here becomes the closure's env, which apply uses as the scope
		/// when it binds the incoming arguments.
		/// </summary>
		public com_ms_dxmedia_Statics_zShear(Environment env)
			: base(env)
		{
		}
		/// <summary>
		/// exp is not used; the result depends only on args matched against the closure's parameter
		/// pattern and on the rule dispatch that follows.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bindings = null;
			// Binds args against the parameter pattern z166705 in the closure's own environment,
			// producing the environment in which MatchRules looks up the target and the rules'
			// helper functions.
			bindings = MUtils.mmpat(xxxx.z166705, args, env);
			return MatchRules(bindings, globals);
		}
		/// <summary>
		/// Rules are tried strictly in order, and only the first rule whose matcher yields a
		/// non-empty stream runs. Rule 3 is reached only when rule 1 fails, and rule 4 only when
		/// rule 2 fails. This matters because each later rule has the same shape as an earlier one
		/// and differs only in its operand test.
		/// </summary>
		public Flowable MatchRules(Environment env, Globals globals)
		{
			// Only the first value bound to z166705 is matched; any further values in that stream
			// are ignored.
			Sexp target = env.lookupVariable(xxxx.z166705).getHead();
			Flowable match = null;
			// Every matcher starts from an empty frame and adds bindings as it walks the target,
			// so bindings from one rule attempt never leak into the next.
			Frame emptyFrame = PairFrame.nil;
			// For example, a target shaped (m66754 (m66778 a b) x y) whose operands both pass rule
			// 1's test matches here. The frame binds z166775=a, z166751=b, m67124=x and z167125=y.
			if ((match = MatchRule1(target, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head frame of the match stream is adjoined, so when a filter yields
				// several frames, the later ones are dropped. The rule body then sees the matched
				// variables layered over the closure's bindings.
				env = env.adjoin((Frame)match.getHead());
				return ApplyRule1(env, globals);
			}
			else if ((match = MatchRule2(target, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Rule 2 computes nothing from the bound operands: it calls the function bound to
				// m66784 with an empty argument list and returns its result.
				return env.lookupVariable(xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((match = MatchRule3(target, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return ApplyRule3(env, globals);
			}
			else if ((match = MatchRule4(target, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Rule 4 gives the same no-argument call to m66784 as rule 2, so any target with
				// functor z166783 and two operands ends here, whichever of the two operand tests
				// succeeds.
				return env.lookupVariable(xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((match = MatchDefault(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The default frame carries no bindings, and the fallback result is the empty
				// compound rather than a computed value.
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			// Reached only if the default matcher also yields the empty stream.
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression and returns the frame unchanged. It is the catch-all for
		/// MatchRules, which passes PairFrame.nil here.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Rule 4 needs a compound headed by functor z166783. A failed functor check gives the
		/// empty stream, and otherwise the operand list after the functor is matched.
		/// </summary>
		public Flowable MatchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z166783)) != null)
			{
				return MatchRule4FirstOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first operand, filters it through TestRule4FirstOperand, and then continues
		/// each surviving frame into MatchRule4SecondOperand by way of label 13 in call. An empty
		/// operand list fails at once.
		/// </summary>
		public Flowable MatchRule4FirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = FilterRule4FirstOperand(BindRule4FirstOperand(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_zShear target = this;
				// Label 13 makes call route each surviving frame into MatchRule4SecondOperand. The
				// state array carries the remaining operands, the environment and globals, in the
				// order call reads them.
				int label = 13;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one operand left, so the rule matches only two-operand targets.
		/// (z166783 x) and (z166783 x y z) both give the empty stream.
		/// </summary>
		public Flowable MatchRule4SecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return FilterRule4SecondOperand(BindRule4SecondOperand(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns the test result into frames. An empty result or a singleton FALSE drops the frame,
		/// and any other singleton keeps it. A result with several values is flatmapped through
		/// label 12, so the frame is repeated once for each non-FALSE value. For example, results
		/// (t FALSE t) yield the frame twice.
		/// </summary>
		public Flowable FilterRule4SecondOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable filtered = null;
			// The test runs in the closure environment extended with the candidate frame, so it
			// can read the just-bound z167125 together with the earlier bindings.
			filtered = TestRule4SecondOperand(env.adjoin((Frame)matchresult), globals);
			if (filtered == KStream.theEmptyStream)
				filtered = KStream.theEmptyStream;
			else if (filtered.isSingletonStream())
				if (filtered != Globals.FALSE)
					filtered = matchresult;
				else
					filtered = KStream.theEmptyStream;
			else
			{
				// Each value in the result stream reaches call under label 12, which returns the
				// saved frame for a non-FALSE value and the empty stream for FALSE.
				Flowable results = filtered;
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 12;
				object[] state = new object[1];
				state[0] = matchresult;
				filtered = results.flatmap(new GenericInternalFunction(target, label, state));
			}
			return filtered;
		}
		/// <summary>
		/// Calls the predicate bound to m66744 with the second operand and the result of calling
		/// z167177 with no arguments. Rule 3's second-operand test is built the same way.
		/// </summary>
		public Flowable TestRule4SecondOperand(Environment env, Globals globals)
		{
			return
				env.lookupVariable(xxxx.m66744).apply(
					env.lookupVariable(xxxx.z167125).cross(
						Compound.consFunc,
						env.lookupVariable(xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals);
		}
		/// <summary>
		/// The second operand of rules 1 to 4 is always bound under z167125, and the Apply methods
		/// read it from that name.
		/// </summary>
		public Flowable BindRule4SecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// The same filtering scheme as FilterRule4SecondOperand, run on the first operand's frame
		/// and using label 11 for results with several values.
		/// </summary>
		public Flowable FilterRule4FirstOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable filtered = null;
			filtered = TestRule4FirstOperand(env.adjoin((Frame)matchresult), globals);
			if (filtered == KStream.theEmptyStream)
				filtered = KStream.theEmptyStream;
			else if (filtered.isSingletonStream())
				if (filtered != Globals.FALSE)
					filtered = matchresult;
				else
					filtered = KStream.theEmptyStream;
			else
			{
				Flowable results = filtered;
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 11;
				object[] state = new object[1];
				state[0] = matchresult;
				filtered = results.flatmap(new GenericInternalFunction(target, label, state));
			}
			return filtered;
		}
		/// <summary>
		/// Predicate m66744 applied to the first operand (m67124) and z167177(). This is the test
		/// that separates rule 4 from rule 2, which compares against z166745 applied to m67160
		/// instead.
		/// </summary>
		public Flowable TestRule4FirstOperand(Environment env, Globals globals)
		{
			return
				env.lookupVariable(xxxx.m66744).apply(
					env.lookupVariable(xxxx.m67124).cross(
						Compound.consFunc,
						env.lookupVariable(xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals);
		}
		/// <summary>
		/// The first operand is bound under m67124 in every rule.
		/// </summary>
		public Flowable BindRule4FirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Rule 3's body is the same as ApplyRule1's except that the third constant added in the
		/// chain is z177797 instead of m77770.
		/// </summary>
		public Flowable ApplyRule3(Environment env, Globals globals)
		{
			// Both calls run only for their effects, and forceAllSolutions makes them evaluate
			// fully before the result is built. The second call receives the receiver's first
			// argument bound by BindRule3Receiver.
			env.lookupVariable(xxxx.m66816).apply(env.lookupVariable(xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(xxxx.z171483).apply(env.lookupVariable(xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds the result from the inside out. m66732 is applied to z166821(), and z166731
			// then folds in the constants m66822, z166823 and z177797 one at a time. m66766
			// combines that value with m66768 applied to z166795 of each operand (m67124 and
			// z167125).
			return
				env.lookupVariable(xxxx.m66766).apply(
				env.lookupVariable(xxxx.z166731).apply(
				env.lookupVariable(xxxx.z166731).apply(
				env.lookupVariable(xxxx.z166731).apply(
				env.lookupVariable(xxxx.m66732).apply(
				env.lookupVariable(xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
				null,
				globals).cross(Compound.consFunc,
				xxxxx.m66822.cross(Compound.consFunc, Compound.nil)),
				null,
				globals).cross(Compound.consFunc,
				xxxxx.z166823.cross(Compound.consFunc, Compound.nil)),
				null,
				globals).cross(Compound.consFunc,
				xxxxx.z177797.cross(Compound.consFunc, Compound.nil)),
				null,
				globals).cross(Compound.consFunc,
				env.lookupVariable(xxxx.m66768).apply(
					env.lookupVariable(xxxx.z166795).apply(
					env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, Compound.nil),
					null,
					globals).cross(Compound.consFunc,
					env.lookupVariable(xxxx.z166795).apply(
						env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, Compound.nil),
						null,
						globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals);
		}
		/// <summary>
		/// Rule 3 has the same shape as rule 1 (functor m66754, a receiver and two operands) and is
		/// tried only after rule 1 has failed.
		/// </summary>
		public Flowable MatchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m66754)) != null)
			{
				return MatchRule3Arguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the receiver first, and then for each receiver frame continues with the
		/// remaining arguments through label 10, which leads to MatchRule3FirstOperand.
		/// </summary>
		public Flowable MatchRule3Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The receiver step has no filter: BindRule3Receiver returns either a single frame
				// or the empty stream.
				Flowable matches = MatchRule3Receiver(exp.car, cframe, env, globals);
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 10;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds and filters the first operand (label 7 inside the filter), then sends each
		/// surviving frame to MatchRule3SecondOperand through label 9.
		/// </summary>
		public Flowable MatchRule3FirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = FilterRule3FirstOperand(BindRule3FirstOperand(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 9;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one operand must remain after the receiver and the first operand, so rule 3
		/// accepts exactly three arguments.
		/// </summary>
		public Flowable MatchRule3SecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return FilterRule3SecondOperand(BindRule3SecondOperand(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The same filtering scheme as FilterRule4SecondOperand, using label 8 when the test
		/// returns several values.
		/// </summary>
		public Flowable FilterRule3SecondOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable filtered = null;
			filtered = TestRule3SecondOperand(env.adjoin((Frame)matchresult), globals);
			if (filtered == KStream.theEmptyStream)
				filtered = KStream.theEmptyStream;
			else if (filtered.isSingletonStream())
				if (filtered != Globals.FALSE)
					filtered = matchresult;
				else
					filtered = KStream.theEmptyStream;
			else
			{
				Flowable results = filtered;
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 8;
				object[] state = new object[1];
				state[0] = matchresult;
				filtered = results.flatmap(new GenericInternalFunction(target, label, state));
			}
			return filtered;
		}
		/// <summary>
		/// The same test as TestRule4SecondOperand: m66744 on z167125 and z167177().
		/// </summary>
		public Flowable TestRule3SecondOperand(Environment env, Globals globals)
		{
			return
				env.lookupVariable(xxxx.m66744).apply(
					env.lookupVariable(xxxx.z167125).cross(
						Compound.consFunc,
						env.lookupVariable(xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals);
		}
		/// <summary>
		/// Binds the last operand under z167125 for the test and for ApplyRule3.
		/// </summary>
		public Flowable BindRule3SecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Filters the first operand's frame and uses label 7 for results with several values. A
		/// FALSE result removes the frame before the second operand is tried.
		/// </summary>
		public Flowable FilterRule3FirstOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable filtered = null;
			filtered = TestRule3FirstOperand(env.adjoin((Frame)matchresult), globals);
			if (filtered == KStream.theEmptyStream)
				filtered = KStream.theEmptyStream;
			else if (filtered.isSingletonStream())
				if (filtered != Globals.FALSE)
					filtered = matchresult;
				else
					filtered = KStream.theEmptyStream;
			else
			{
				Flowable results = filtered;
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 7;
				object[] state = new object[1];
				state[0] = matchresult;
				filtered = results.flatmap(new GenericInternalFunction(target, label, state));
			}
			return filtered;
		}
		/// <summary>
		/// Rule 3's first-operand test compares m67124 with z167177(), the same comparison rule 4
		/// uses.
		/// </summary>
		public Flowable TestRule3FirstOperand(Environment env, Globals globals)
		{
			return
				env.lookupVariable(xxxx.m66744).apply(
					env.lookupVariable(xxxx.m67124).cross(
						Compound.consFunc,
						env.lookupVariable(xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals);
		}
		/// <summary>
		/// Binds the first operand under m67124.
		/// </summary>
		public Flowable BindRule3FirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// The receiver must itself be a compound headed by functor m66778. A bare atom or another
		/// functor fails the rule.
		/// </summary>
		public Flowable MatchRule3Receiver(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m66778)) != null)
			{
				return BindRule3Receiver(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The receiver must have exactly two arguments, bound in order to z166775 and z166751. For
		/// example, (m66778 a b) gives z166775=a and z166751=b, while (m66778 a) fails.
		/// </summary>
		public Flowable BindRule3Receiver(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 2 needs functor z166783 with two operands and is tried before the structurally
		/// identical rule 4.
		/// </summary>
		public Flowable MatchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z166783)) != null)
			{
				return MatchRule2FirstOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds and filters the first operand (label 4 inside the filter), then resumes with
		/// MatchRule2SecondOperand through label 6.
		/// </summary>
		public Flowable MatchRule2FirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = FilterRule2FirstOperand(BindRule2FirstOperand(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 6;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the second operand to be the last, so extra operands make rule 2 fail and leave
		/// the target for rules 3, 4 and the default.
		/// </summary>
		public Flowable MatchRule2SecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return FilterRule2SecondOperand(BindRule2SecondOperand(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The same filtering scheme as FilterRule4SecondOperand, using label 5 for results with
		/// several values.
		/// </summary>
		public Flowable FilterRule2SecondOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable filtered = null;
			filtered = TestRule2SecondOperand(env.adjoin((Frame)matchresult), globals);
			if (filtered == KStream.theEmptyStream)
				filtered = KStream.theEmptyStream;
			else if (filtered.isSingletonStream())
				if (filtered != Globals.FALSE)
					filtered = matchresult;
				else
					filtered = KStream.theEmptyStream;
			else
			{
				Flowable results = filtered;
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 5;
				object[] state = new object[1];
				state[0] = matchresult;
				filtered = results.flatmap(new GenericInternalFunction(target, label, state));
			}
			return filtered;
		}
		/// <summary>
		/// Compares the second operand with z166745 applied to the constant m67160. Rules 1 and 2
		/// share this comparison value, and rules 3 and 4 use z167177() instead.
		/// </summary>
		public Flowable TestRule2SecondOperand(Environment env, Globals globals)
		{
			return
				env.lookupVariable(xxxx.m66744).apply(
					env.lookupVariable(xxxx.z167125).cross(
						Compound.consFunc,
						env.lookupVariable(xxxx.z166745).apply(
							xxxxx.m67160.cross(Compound.consFunc, Compound.nil),
							null,
							globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals);
		}
		/// <summary>
		/// The second operand is stored under z167125.
		/// </summary>
		public Flowable BindRule2SecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Filters the first operand's frame, and uses label 4 when the test result holds several
		/// values.
		/// </summary>
		public Flowable FilterRule2FirstOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable filtered = null;
			filtered = TestRule2FirstOperand(env.adjoin((Frame)matchresult), globals);
			if (filtered == KStream.theEmptyStream)
				filtered = KStream.theEmptyStream;
			else if (filtered.isSingletonStream())
				if (filtered != Globals.FALSE)
					filtered = matchresult;
				else
					filtered = KStream.theEmptyStream;
			else
			{
				Flowable results = filtered;
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 4;
				object[] state = new object[1];
				state[0] = matchresult;
				filtered = results.flatmap(new GenericInternalFunction(target, label, state));
			}
			return filtered;
		}
		/// <summary>
		/// Applies m66744 to the first operand and z166745(m67160). The same test guards rule 1's
		/// first operand.
		/// </summary>
		public Flowable TestRule2FirstOperand(Environment env, Globals globals)
		{
			return
				env.lookupVariable(xxxx.m66744).apply(
					env.lookupVariable(xxxx.m67124).cross(
						Compound.consFunc,
						env.lookupVariable(xxxx.z166745).apply(
							xxxxx.m67160.cross(Compound.consFunc, Compound.nil),
							null,
							globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals);
		}
		/// <summary>
		/// The first operand is stored under m67124.
		/// </summary>
		public Flowable BindRule2FirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Runs only after MatchRule1 has bound z166775, z166751, m67124 and z167125, and relies on
		/// those bindings being present in env.
		/// </summary>
		public Flowable ApplyRule1(Environment env, Globals globals)
		{
			// These two calls must finish before the result expression is built, and
			// forceAllSolutions makes sure they are evaluated rather than left unevaluated. Their
			// results are discarded.
			env.lookupVariable(xxxx.m66816).apply(env.lookupVariable(xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(xxxx.z171483).apply(env.lookupVariable(xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Nests m66732(z166821()) inside three z166731 calls that add m66822, z166823 and
			// m77770, and then pairs that value with m66768 over z166795 of both operands as the
			// arguments of m66766.
			return
				env.lookupVariable(xxxx.m66766).apply(
				env.lookupVariable(xxxx.z166731).apply(
				env.lookupVariable(xxxx.z166731).apply(
				env.lookupVariable(xxxx.z166731).apply(
				env.lookupVariable(xxxx.m66732).apply(
				env.lookupVariable(xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
				null,
				globals).cross(Compound.consFunc,
				xxxxx.m66822.cross(Compound.consFunc, Compound.nil)),
				null,
				globals).cross(Compound.consFunc,
				xxxxx.z166823.cross(Compound.consFunc, Compound.nil)),
				null,
				globals).cross(Compound.consFunc,
				xxxxx.m77770.cross(Compound.consFunc, Compound.nil)),
				null,
				globals).cross(Compound.consFunc,
				env.lookupVariable(xxxx.m66768).apply(
					env.lookupVariable(xxxx.z166795).apply(
					env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, Compound.nil),
					null,
					globals).cross(Compound.consFunc,
				env.lookupVariable(xxxx.z166795).apply(
					env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, Compound.nil),
					null,
					globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals);
		}
		/// <summary>
		/// Rule 1 is the first rule tried and needs functor m66754 followed by a receiver and two
		/// operands, all passing the operand tests.
		/// </summary>
		public Flowable MatchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m66754)) != null)
			{
				return MatchRule1Arguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continues from each receiver frame into MatchRule1FirstOperand through label 3. An empty
		/// argument list fails before the receiver is inspected.
		/// </summary>
		public Flowable MatchRule1Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchRule1Receiver(exp.car, cframe, env, globals);
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 3;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds and filters the first operand (label 0 inside the filter), then sends each
		/// surviving frame to MatchRule1SecondOperand through label 2.
		/// </summary>
		public Flowable MatchRule1FirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = FilterRule1FirstOperand(BindRule1FirstOperand(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 2;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when this operand is the final element, which gives rule 1 exactly three
		/// arguments.
		/// </summary>
		public Flowable MatchRule1SecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return FilterRule1SecondOperand(BindRule1SecondOperand(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The same filtering scheme as FilterRule4SecondOperand, using label 1 for results with
		/// several values.
		/// </summary>
		public Flowable FilterRule1SecondOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable filtered = null;
			filtered = TestRule1SecondOperand(env.adjoin((Frame)matchresult), globals);
			if (filtered == KStream.theEmptyStream)
				filtered = KStream.theEmptyStream;
			else if (filtered.isSingletonStream())
				if (filtered != Globals.FALSE)
					filtered = matchresult;
				else
					filtered = KStream.theEmptyStream;
			else
			{
				Flowable results = filtered;
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 1;
				object[] state = new object[1];
				state[0] = matchresult;
				filtered = results.flatmap(new GenericInternalFunction(target, label, state));
			}
			return filtered;
		}
		/// <summary>
		/// Tests the second operand against z166745(m67160) by way of m66744.
		/// </summary>
		public Flowable TestRule1SecondOperand(Environment env, Globals globals)
		{
			return
				env.lookupVariable(xxxx.m66744).apply(
					env.lookupVariable(xxxx.z167125).cross(
						Compound.consFunc,
						env.lookupVariable(xxxx.z166745).apply(
							xxxxx.m67160.cross(Compound.consFunc, Compound.nil),
							null,
							globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals);
		}
		/// <summary>
		/// Binding under z167125 lets ApplyRule1 pass this operand to z166795.
		/// </summary>
		public Flowable BindRule1SecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Filters the first operand's frame before the second operand is looked at, using label 0
		/// for results with several values.
		/// </summary>
		public Flowable FilterRule1FirstOperand(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable filtered = null;
			filtered = TestRule1FirstOperand(env.adjoin((Frame)matchresult), globals);
			if (filtered == KStream.theEmptyStream)
				filtered = KStream.theEmptyStream;
			else if (filtered.isSingletonStream())
				if (filtered != Globals.FALSE)
					filtered = matchresult;
				else
					filtered = KStream.theEmptyStream;
			else
			{
				Flowable results = filtered;
				com_ms_dxmedia_Statics_zShear target = this;
				int label = 0;
				object[] state = new object[1];
				state[0] = matchresult;
				filtered = results.flatmap(new GenericInternalFunction(target, label, state));
			}
			return filtered;
		}
		/// <summary>
		/// Tests the first operand against z166745(m67160) by way of m66744. If this returns FALSE,
		/// rule 1 fails and MatchRules goes on to try rule 2.
		/// </summary>
		public Flowable TestRule1FirstOperand(Environment env, Globals globals)
		{
			return
				env.lookupVariable(xxxx.m66744).apply(
					env.lookupVariable(xxxx.m67124).cross(
						Compound.consFunc,
						env.lookupVariable(xxxx.z166745).apply(
							xxxxx.m67160.cross(Compound.consFunc, Compound.nil),
							null,
							globals).cross(Compound.consFunc, Compound.nil)),
					null,
					globals);
		}
		/// <summary>
		/// The first operand is stored under m67124.
		/// </summary>
		public Flowable BindRule1FirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// The receiver must be headed by m66778, the same check rule 3 makes.
		/// </summary>
		public Flowable MatchRule1Receiver(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m66778)) != null)
			{
				return BindRule1Receiver(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two receiver arguments are needed, bound to z166775 and z166751. Any other count
		/// ends rule 1.
		/// </summary>
		public Flowable BindRule1Receiver(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for the flatmaps above. Labels 0, 1, 4, 5, 7, 8, 11 and 12 are
		/// filter steps that turn one test value into the saved frame or the empty stream. Labels
		/// 2, 3, 6, 9, 10 and 13 take a frame as arg and continue matching the saved remaining
		/// operands.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// For the filter labels, state[0] is the candidate frame. A non-FALSE value passes
				// it on, and FALSE returns early with the empty stream.
				case 0:
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 1:
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Here arg is a frame from the first-operand filter, and state holds the operands
				// still to match, the environment and globals.
				case 2:
					result = MatchRule1SecondOperand(
						(Compound)state[0],
						(Frame)arg,
						(Environment)
						state[1],
						(Globals)
						state[2]);
					break;
				// Here arg is the frame produced by BindRule1Receiver.
				case 3:
					result = MatchRule1FirstOperand(
						(Compound)state[0],
						(Frame)arg,
						(Environment)
						state[1],
						(Globals)
						state[2]);
					break;
				case 4:
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 5:
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 6:
					result = MatchRule2SecondOperand(
						(Compound)state[0],
						(Frame)arg,
						(Environment)
						state[1],
						(Globals)
						state[2]);
					break;
				case 7:
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 8:
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 9:
					result = MatchRule3SecondOperand(
						(Compound)state[0],
						(Frame)arg,
						(Environment)
						state[1],
						(Globals)
						state[2]);
					break;
				case 10:
					result = MatchRule3FirstOperand(
						(Compound)state[0],
						(Frame)arg,
						(Environment)
						state[1],
						(Globals)
						state[2]);
					break;
				case 11:
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 12:
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 13:
					result = MatchRule4SecondOperand(
						(Compound)state[0],
						(Frame)arg,
						(Environment)
						state[1],
						(Globals)
						state[2]);
					break;
			}
			// A label not listed in the switch leaves result null.
			return result;
		}
	}
}
