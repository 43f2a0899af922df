/*
 * Implements a callable closure that matches its argument list, reads the head of the value bound
 * to z166705, and runs the body of the first of five structural cases that fits that value. Each
 * case is a chain of small matchers: a functor check, binders that add one element to a Frame,
 * guard wrappers that evaluate m66744 in the environment extended by that frame, and continuations
 * resumed through call by integer label, with their state packed in an object array. The cases are
 * tried in a fixed order, so an input that fits two cases always gets the earlier one. Results
 * move as streams, and KStream.theEmptyStream means no match.
 */
namespace Zenletia.JLCA.Maps {

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	using Maps = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;

	/// <summary>
	/// Each GenericInternalFunction created below carries an integer label that call maps back to a
	/// method. Renumbering one side without the other sends a continuation to the wrong matcher.
	/// </summary>
	public class com_ms_dxmedia_Statics_textImage : ClosureAtom {

		/// <summary>
		/// The environment passed here goes to the base class and is read later as this.env in
		/// apply.
		/// </summary>
		public com_ms_dxmedia_Statics_textImage(Environment env):base(env) {
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;

			// mmpat matches the incoming args against the pattern for z166705 in the closure's own
			// environment. z176509 then looks z166705 up in the environment returned here.
			env = MUtils.mmpat(Maps.xxxx.z166705, args, this.env);
			return z176509(env, globals);
		}

		public Flowable z176509(Environment env, Globals globals) {
			// getHead keeps only the first value bound to z166705, so any further values in that
			// stream are not examined.
			Sexp rhs = env.lookupVariable(Maps.xxxx.z166705).getHead();
			Flowable output = null;
			// Each case is started from PairFrame.nil, the frame with no bindings, and its matcher
			// returns either a stream of extended frames or the empty stream.
			Frame cframe = PairFrame.nil;
			// Case 1 needs rhs with functor m66754 and exactly three arguments. The first must be
			// an m66778 term with two arguments, the second must pass the z168311 guard, and the
			// third must pass the z176175 guard. Only the first solution frame is adjoined before
			// m76524 runs.
			if ((output = z176523(rhs, cframe, env, globals)) != KStream.theEmptyStream) {
				env = (env.adjoin((Frame)output.getHead()));
				return m76524(env, globals);
			}
			else if ((output = m76536(rhs, cframe, env, globals)) != KStream.theEmptyStream) {
				// Case 2 needs functor z166783 with exactly two arguments, whose guards use
				// z168311 and then z176175. Its body calls m66784 with an empty argument list.
				env = (env.adjoin((Frame)output.getHead()));
				return env.lookupVariable(Maps.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((output = m76550(rhs, cframe, env, globals)) != KStream.theEmptyStream) {
				// Case 3 has the same shape as case 1, but the second argument is guarded with
				// z12455. Reaching it therefore means that argument failed the z168311 guard, or
				// that case 1 failed in some other way.
				env = (env.adjoin((Frame)output.getHead()));
				return z176551(env, globals);
			}
			else if ((output = z176563(rhs, cframe, env, globals)) != KStream.theEmptyStream) {
				// Case 4 mirrors case 2, with the z12455 guard in place of z168311 on the first
				// argument, and runs the same m66784 body.
				env = (env.adjoin((Frame)output.getHead()));
				return env.lookupVariable(Maps.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((output = m76564(rhs, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// Case 5 uses m76564, which does not inspect rhs and binds nothing. The FALSE
				// branch below is reached only if that unchanged empty frame compares equal to the
				// empty stream.
				env = (env.adjoin((Frame)output.getHead()));
				// When the fallback case is taken, the result is the empty list rather than FALSE.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Resumes a continuation created by a matcher. The label selects the step, state holds
		/// what the creator captured, and arg is the value produced by the previous stage.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable output = null;

			switch (label) {
				// Labels 0, 1, 4, 5, 7, 8, 11 and 12 are guard continuations. Each receives one
				// guard value and returns the frame saved in state[0] when that value is not
				// FALSE, or the empty stream when it is.
				case 4:
					if (arg != Globals.FALSE)
						output = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 9 continues case 3 after its second argument: arg is the frame built so
				// far, and state holds the remaining arguments, the environment and globals.
				case 9:
					output = m76540(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					if (arg != Globals.FALSE)
						output = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				case 1:
					if (arg != Globals.FALSE)
						output = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 6 continues case 2, matching the single remaining argument against the
				// frame produced by the first.
				case 6:
					output = m76526(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 2 continues case 1 with its last argument.
				case 2:
					output = z176513(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					if (arg != Globals.FALSE)
						output = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				case 5:
					if (arg != Globals.FALSE)
						output = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				case 11:
					if (arg != Globals.FALSE)
						output = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 13 continues case 4 with its last argument.
				case 13:
					output = z176553(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					if (arg != Globals.FALSE)
						output = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				// Label 3 continues case 1 after the m66778 term has bound z166775 and z166751.
				case 3:
					output = m76510(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 10 continues case 3 after its m66778 term and matches the second argument.
				case 10:
					output = z176537(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					if (arg != Globals.FALSE)
						output = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
			}
			// A label that is not listed leaves output null, so null is returned.
			return output;
		}

		/// <summary>
		/// Fallback matcher: it returns the frame it is given unchanged, so no bindings are added.
		/// </summary>
		public Flowable m76564(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp lacks functor z166783, which makes this
		/// case fail. Otherwise the cdr of the compound, the argument list without the functor, is
		/// matched.
		/// </summary>
		public Flowable z176563(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.xxxx.z166783)) != null)
				return m76562((Compound)((((Compound)(((Sexp)((exp))))))).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument is bound to m67124 and guarded. Each surviving frame is then passed
		/// through label 13 to match the rest of the list, and an empty argument list fails at
		/// once.
		/// </summary>
		public Flowable m76562(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return z176557(z176555(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 13, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when exactly one argument is left. For example, a list of two remaining
		/// elements has a non-nil cdr and yields the empty stream.
		/// </summary>
		public Flowable z176553(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z176561(z176559(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters a candidate frame by the guard in m76558. An empty guard result or a single
		/// FALSE drops the frame, and a single non-FALSE value keeps it. A multi-valued guard is
		/// flatmapped through label 12, giving one copy of the frame for each non-FALSE value: two
		/// truthy values out of three yield the frame twice.
		/// </summary>
		public Flowable z176561(Flowable matchresult, Environment env, Globals globals) {
			Flowable output = null;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				// The guard runs in an environment extended by the candidate frame, so it can see
				// z167125 as just bound.
				output = m76558(env.adjoin((Frame)matchresult), globals);
				if (output == KStream.theEmptyStream)
					output = KStream.theEmptyStream;
				else if (output.isSingletonStream()) if (output != Globals.FALSE)
						output = matchresult;
					else
						output = KStream.theEmptyStream;
				else
					output = output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 12, new object[]{matchresult}));
				return output;
			}
		}

		/// <summary>
		/// Guard: it calls m66744 with the bound z167125 and the result of applying z166745 to the
		/// constant z176175. Both arguments are cons-ed onto Compound.nil through cross.
		/// </summary>
		public Flowable m76558(Environment env, Globals globals) {
			return env.lookupVariable(Maps.xxxx.m66744).apply(env.lookupVariable(Maps.xxxx.z167125).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.z166745).apply(((Sexp)(Maps.xxxxx.z176175)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binder: it adds the element as z167125 and returns the extended frame as a one-frame
		/// result.
		/// </summary>
		public Flowable z176559(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Maps.xxxx.z167125, exp));
			return cframe;
		}

		/// <summary>
		/// Same filtering as z176561, but for the m76554 guard on m67124, with label 11 used for
		/// multi-valued guard results.
		/// </summary>
		public Flowable z176557(Flowable matchresult, Environment env, Globals globals) {
			Flowable output = null;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				output = m76554(env.adjoin((Frame)matchresult), globals);
				if (output == KStream.theEmptyStream)
					output = KStream.theEmptyStream;
				else if (output.isSingletonStream()) if (output != Globals.FALSE)
						output = matchresult;
					else
						output = KStream.theEmptyStream;
				else
					output = output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 11, new object[]{matchresult}));
				return output;
			}
		}

		/// <summary>
		/// Guard for case 4's first argument: m66744 applied to m67124 and z166745 of the constant
		/// z12455.
		/// </summary>
		public Flowable m76554(Environment env, Globals globals) {
			return env.lookupVariable(Maps.xxxx.m66744).apply(env.lookupVariable(Maps.xxxx.m67124).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.z166745).apply(((Sexp)(Maps.xxxxx.z12455)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the first argument of case 4 as m67124, which is the name its guard reads.
		/// </summary>
		public Flowable z176555(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Maps.xxxx.m67124, exp));
			return cframe;
		}

		/// <summary>
		/// Body of case 3, built like m76524 with the constant m76552 in place of z176525. m66816
		/// and m66818 are forced to run to completion, and their results are discarded, before the
		/// returned value is built. The value reads z166775, m67124 and z167125 from the adjoined
		/// frame.
		/// </summary>
		public Flowable z176551(Environment env, Globals globals) {
			env.lookupVariable(Maps.xxxx.m66816).apply(env.lookupVariable(Maps.xxxx.z166817).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Maps.xxxx.m66818).apply(env.lookupVariable(Maps.xxxx.z166795).apply(env.lookupVariable(Maps.xxxx.z166775).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Maps.xxxx.z166819).apply(env.lookupVariable(Maps.xxxx.z166731).apply(env.lookupVariable(Maps.xxxx.m66732).apply(((Sexp)(Maps.xxxxx.z166733)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)(Maps.xxxxx.z168873)).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.m66766).apply(env.lookupVariable(Maps.xxxx.z166731).apply(env.lookupVariable(Maps.xxxx.z166731).apply(env.lookupVariable(Maps.xxxx.z166731).apply(env.lookupVariable(Maps.xxxx.m66732).apply(env.lookupVariable(Maps.xxxx.z166821).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)(Maps.xxxxx.m66822)).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)(Maps.xxxxx.z166823)).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)(Maps.xxxxx.m76552)).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.m66768).apply(env.lookupVariable(Maps.xxxx.z166795).apply(env.lookupVariable(Maps.xxxx.m67124).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.z166795).apply(env.lookupVariable(Maps.xxxx.z167125).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Case 3 starts with the same functor as case 1, but after this check it follows its own
		/// chain of labels 10 and 9.
		/// </summary>
		public Flowable m76550(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.xxxx.m66754)) != null)
				return z176549((Compound)((((Compound)(((Sexp)((exp))))))).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must be an m66778 term. Each frame it yields continues through label
		/// 10 with the remaining arguments.
		/// </summary>
		public Flowable z176549(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return z176539(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 10, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds and guards the second argument using z12455. Surviving frames continue through
		/// label 9, which requires exactly one more argument.
		/// </summary>
		public Flowable z176537(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return m76544(m76542(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 9, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly one remaining argument and guards it with z176175. Any other count
		/// fails.
		/// </summary>
		public Flowable m76540(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m76548(m76546(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters by the z176545 guard, with label 8 for multi-valued results.
		/// </summary>
		public Flowable m76548(Flowable matchresult, Environment env, Globals globals) {
			Flowable output = null;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				output = z176545(env.adjoin((Frame)matchresult), globals);
				if (output == KStream.theEmptyStream)
					output = KStream.theEmptyStream;
				else if (output.isSingletonStream()) if (output != Globals.FALSE)
						output = matchresult;
					else
						output = KStream.theEmptyStream;
				else
					output = output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 8, new object[]{matchresult}));
				return output;
			}
		}

		/// <summary>
		/// The same z176175 guard on z167125 as m76558, repeated for case 3.
		/// </summary>
		public Flowable z176545(Environment env, Globals globals) {
			return env.lookupVariable(Maps.xxxx.m66744).apply(env.lookupVariable(Maps.xxxx.z167125).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.z166745).apply(((Sexp)(Maps.xxxxx.z176175)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds case 3's last argument as z167125.
		/// </summary>
		public Flowable m76546(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Maps.xxxx.z167125, exp));
			return cframe;
		}

		/// <summary>
		/// Filters case 3's second argument by z176541, with label 7 for multi-valued results.
		/// </summary>
		public Flowable m76544(Flowable matchresult, Environment env, Globals globals) {
			Flowable output = null;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				output = z176541(env.adjoin((Frame)matchresult), globals);
				if (output == KStream.theEmptyStream)
					output = KStream.theEmptyStream;
				else if (output.isSingletonStream()) if (output != Globals.FALSE)
						output = matchresult;
					else
						output = KStream.theEmptyStream;
				else
					output = output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 7, new object[]{matchresult}));
				return output;
			}
		}

		/// <summary>
		/// The z12455 guard on m67124, the point where case 3 differs from case 1.
		/// </summary>
		public Flowable z176541(Environment env, Globals globals) {
			return env.lookupVariable(Maps.xxxx.m66744).apply(env.lookupVariable(Maps.xxxx.m67124).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.z166745).apply(((Sexp)(Maps.xxxxx.z12455)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds case 3's second argument as m67124.
		/// </summary>
		public Flowable m76542(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Maps.xxxx.m67124, exp));
			return cframe;
		}

		/// <summary>
		/// Checks functor m66778 on the first argument and then matches its own argument list.
		/// </summary>
		public Flowable z176539(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.xxxx.m66778)) != null)
				return m76538((Compound)((((Compound)(((Sexp)((exp))))))).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments, binding the first as z166775 and the second as z166751.
		/// Any other length gives the empty stream.
		/// </summary>
		public Flowable m76538(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Maps.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Maps.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Case 2 entry: it checks functor z166783 and hands the argument list to z176535.
		/// </summary>
		public Flowable m76536(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.xxxx.z166783)) != null)
				return z176535((Compound)((((Compound)(((Sexp)((exp))))))).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds and guards the first argument with the z168311 guard, then continues through label
		/// 6.
		/// </summary>
		public Flowable z176535(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return m76530(m76528(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 6, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument must remain. It is bound as z167125 and checked with the z176175
		/// guard.
		/// </summary>
		public Flowable m76526(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m76534(m76532(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters by z176531, with label 5 for multi-valued guard results.
		/// </summary>
		public Flowable m76534(Flowable matchresult, Environment env, Globals globals) {
			Flowable output = null;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				output = z176531(env.adjoin((Frame)matchresult), globals);
				if (output == KStream.theEmptyStream)
					output = KStream.theEmptyStream;
				else if (output.isSingletonStream()) if (output != Globals.FALSE)
						output = matchresult;
					else
						output = KStream.theEmptyStream;
				else
					output = output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 5, new object[]{matchresult}));
				return output;
			}
		}

		/// <summary>
		/// The z176175 guard on z167125, repeated for case 2.
		/// </summary>
		public Flowable z176531(Environment env, Globals globals) {
			return env.lookupVariable(Maps.xxxx.m66744).apply(env.lookupVariable(Maps.xxxx.z167125).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.z166745).apply(((Sexp)(Maps.xxxxx.z176175)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds case 2's last argument as z167125.
		/// </summary>
		public Flowable m76532(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Maps.xxxx.z167125, exp));
			return cframe;
		}

		/// <summary>
		/// Filters case 2's first argument by z176527, with label 4 for multi-valued results.
		/// </summary>
		public Flowable m76530(Flowable matchresult, Environment env, Globals globals) {
			Flowable output = null;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				output = z176527(env.adjoin((Frame)matchresult), globals);
				if (output == KStream.theEmptyStream)
					output = KStream.theEmptyStream;
				else if (output.isSingletonStream()) if (output != Globals.FALSE)
						output = matchresult;
					else
						output = KStream.theEmptyStream;
				else
					output = output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 4, new object[]{matchresult}));
				return output;
			}
		}

		/// <summary>
		/// The z168311 guard on m67124, which separates case 2 from case 4.
		/// </summary>
		public Flowable z176527(Environment env, Globals globals) {
			return env.lookupVariable(Maps.xxxx.m66744).apply(env.lookupVariable(Maps.xxxx.m67124).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.z166745).apply(((Sexp)(Maps.xxxxx.z168311)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds case 2's first argument as m67124.
		/// </summary>
		public Flowable m76528(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Maps.xxxx.m67124, exp));
			return cframe;
		}

		/// <summary>
		/// Body of case 1. It runs m66816 on z166817 and then m66818 on z166795 of z166775, forcing
		/// all solutions of each and discarding them. It then returns z166819 applied to two
		/// values. The first is z166731 built from m66732 of z166733 and the constant z168873. The
		/// second is m66766 applied to a chain of three z166731 calls ending in z176525, paired
		/// with m66768 of z166795 over m67124 and z167125.
		/// </summary>
		public Flowable m76524(Environment env, Globals globals) {
			env.lookupVariable(Maps.xxxx.m66816).apply(env.lookupVariable(Maps.xxxx.z166817).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Maps.xxxx.m66818).apply(env.lookupVariable(Maps.xxxx.z166795).apply(env.lookupVariable(Maps.xxxx.z166775).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Maps.xxxx.z166819).apply(env.lookupVariable(Maps.xxxx.z166731).apply(env.lookupVariable(Maps.xxxx.m66732).apply(((Sexp)(Maps.xxxxx.z166733)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)(Maps.xxxxx.z168873)).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.m66766).apply(env.lookupVariable(Maps.xxxx.z166731).apply(env.lookupVariable(Maps.xxxx.z166731).apply(env.lookupVariable(Maps.xxxx.z166731).apply(env.lookupVariable(Maps.xxxx.m66732).apply(env.lookupVariable(Maps.xxxx.z166821).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)(Maps.xxxxx.m66822)).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)(Maps.xxxxx.z166823)).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)(Maps.xxxxx.z176525)).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.m66768).apply(env.lookupVariable(Maps.xxxx.z166795).apply(env.lookupVariable(Maps.xxxx.m67124).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.z166795).apply(env.lookupVariable(Maps.xxxx.z167125).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Case 1 entry: it checks functor m66754 and passes the argument list on.
		/// </summary>
		public Flowable z176523(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.xxxx.m66754)) != null)
				return m76522((Compound)((((Compound)(((Sexp)((exp))))))).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first argument as an m66778 term, then continues each frame through label 3
		/// with the rest of the list.
		/// </summary>
		public Flowable m76522(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return m76512(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 3, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the second argument as m67124 and guards it with z168311. Surviving frames
		/// continue through label 2.
		/// </summary>
		public Flowable m76510(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return z176517(z176515(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 2, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one remaining argument, which becomes z167125 and is guarded with
		/// z176175.
		/// </summary>
		public Flowable z176513(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z176521(z176519(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters by m76518, with label 1 for multi-valued guard results.
		/// </summary>
		public Flowable z176521(Flowable matchresult, Environment env, Globals globals) {
			Flowable output = null;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				output = m76518(env.adjoin((Frame)matchresult), globals);
				if (output == KStream.theEmptyStream)
					output = KStream.theEmptyStream;
				else if (output.isSingletonStream()) if (output != Globals.FALSE)
						output = matchresult;
					else
						output = KStream.theEmptyStream;
				else
					output = output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[]{matchresult}));
				return output;
			}
		}

		/// <summary>
		/// The z176175 guard on z167125, repeated for case 1.
		/// </summary>
		public Flowable m76518(Environment env, Globals globals) {
			return env.lookupVariable(Maps.xxxx.m66744).apply(env.lookupVariable(Maps.xxxx.z167125).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.z166745).apply(((Sexp)(Maps.xxxxx.z176175)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds case 1's last argument as z167125.
		/// </summary>
		public Flowable z176519(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Maps.xxxx.z167125, exp));
			return cframe;
		}

		/// <summary>
		/// Filters case 1's second argument by m76514, with label 0 for multi-valued results.
		/// </summary>
		public Flowable z176517(Flowable matchresult, Environment env, Globals globals) {
			Flowable output = null;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				output = m76514(env.adjoin((Frame)matchresult), globals);
				if (output == KStream.theEmptyStream)
					output = KStream.theEmptyStream;
				else if (output.isSingletonStream()) if (output != Globals.FALSE)
						output = matchresult;
					else
						output = KStream.theEmptyStream;
				else
					output = output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{matchresult}));
				return output;
			}
		}

		/// <summary>
		/// The z168311 guard on m67124, the point where case 1 differs from case 3.
		/// </summary>
		public Flowable m76514(Environment env, Globals globals) {
			return env.lookupVariable(Maps.xxxx.m66744).apply(env.lookupVariable(Maps.xxxx.m67124).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.xxxx.z166745).apply(((Sexp)(Maps.xxxxx.z168311)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds case 1's second argument as m67124.
		/// </summary>
		public Flowable z176515(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Maps.xxxx.m67124, exp));
			return cframe;
		}

		/// <summary>
		/// Checks functor m66778 on the first argument of case 1.
		/// </summary>
		public Flowable m76512(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.xxxx.m66778)) != null)
				return z176511((Compound)((((Compound)(((Sexp)((exp))))))).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments, bound as z166775 and z166751. These bindings are what
		/// m66818 reads through z166795 in the m76524 body.
		/// </summary>
		public Flowable z176511(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Maps.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Maps.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

	}

}
