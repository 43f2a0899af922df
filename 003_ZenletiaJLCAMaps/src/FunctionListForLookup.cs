/*
 * Three closure atoms that each bind their argument list under the pattern variable m79940 with
 * MUtils.mmpat and then dispatch on the head of that value. Dispatch tries the class's matchers in
 * a fixed order. Each matcher returns either a frame of bindings or the empty stream, and the
 * first success has its frame adjoined to the environment before z180181 is applied with no
 * arguments. com_ms_fx_fx35_fx35 has two guarded cases on the functor z179973, and each guard is a
 * call to z179953. The other two classes share one unguarded case on the functor m80036. When
 * nothing specific matches, the catch-all MatchAny succeeds with an empty frame and Dispatch
 * returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	
	//------------------------------------------------------------------------------
	public class com_ms_fx_fx35_fx35 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_fx_fx35_fx35(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// The exp parameter is never read. mmpat is given m79940, args and the closure's env, and
		/// the environment it returns is where Dispatch looks m79940 up again.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env2 = null;
			env2 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
			return Dispatch(env2, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of m79940's value is examined, so every case below matches a single
			// expression, not the whole argument stream.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			// Every matcher call starts from this nil frame and adds its own bindings to it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First case: the functor z179973 with exactly two arguments, guarded by
			// FirstCaseCondition. Both cases accept exactly the same shapes, so the order decides
			// the outcome: the second case runs only when this guard rejects or the shape check
			// fails.
			if ((flowable = MatchFirstCase(sexp, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// getHead takes the first frame of the match result. If the guard produced a
				// stream with several non-FALSE values, the later copies of the frame are ignored.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead());
				// The body is whatever z180181 resolves to in the extended environment. It is
				// applied to an empty argument list with a null expression, and its result is
				// returned unchanged.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			// Second case: the same functor and arity as the first, differing only in its guard,
			// which calls m79992 with no arguments instead of z180015.
			if ((flowable = MatchSecondCase(sexp, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			// The fallback accepts any head expression and binds nothing.
			if ((flowable = MatchAny(sexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead());
				// This branch returns Compound.nil and does not call z180181.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// This line is reached only if the frame MatchAny returns compares equal to
			// theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expression is ignored and the given frame is returned unchanged, so the match
			// succeeds with no bindings.
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp does not carry the functor z179973.
			// Otherwise its result is cast to Compound, and its cdr, the part after the head, is
			// passed on as the argument list.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973);
			if (exp != null)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return MatchSecondCaseArgs(compound.cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The arity must be exactly two. For [a, b], m79970 is bound to a, exp becomes [b], and b
		/// goes to BindSecondCaseValue. For [] the else branch fails at once. For [a], exp is nil
		/// after the first step, and for [a, b, c], exp.cdr is [c], so both of those fail the check
		/// below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondCaseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument goes under m79970. The second is bound later under m80008,
				// which is the name the guard reads.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The guard is evaluated only after both bindings are in the frame.
				return FilterSecondCase(BindSecondCaseValue(exp.car, cframe, env, globals), env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterSecondCase(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty match result is passed through without evaluating the guard.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The guard runs in env extended by the candidate frame, so m80008 resolves to the
			// matched second argument.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = SecondCaseCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (flowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A singleton guard result is decided at once. Any value other than Globals.FALSE
			// accepts the frame, and FALSE rejects it.
			if (flowable.isSingletonStream())
			{
				if (flowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return matchresult;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// For a guard that yields several values, the candidate frame is saved in state so
			// that call can return it for each accepted value. Label 1 selects the second case's
			// branch in call.
			object[] state = new object[] { matchresult };
			return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, state));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SecondCaseCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The value of z179953 is applied to a two-element list built by combining streams
			// with consFunc: first the value of m80008, then the result of calling m79992 with no
			// arguments, terminated by Compound.nil. The null expression and globals are passed
			// through as in the other calls.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79992).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondCaseValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The second argument is bound under m80008, the name that both guards read. env and
			// globals are not used here.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This is the same shape test as MatchSecondCase, on the same functor z179973. The two
			// cases differ only in the guard that FilterFirstCase applies.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973);
			if (exp != null)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return MatchFirstCaseArgs(compound.cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCaseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The arity rule is the same as in MatchSecondCaseArgs: exactly two arguments, with
			// m79970 taking the first one.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the first argument is consumed, exactly one must remain. This holds when exp
			// is non-nil and its cdr is nil.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// BindFirstCaseValue adds m80008 for the remaining argument, and FilterFirstCase
				// then evaluates the guard over the resulting frame.
				return FilterFirstCase(BindFirstCaseValue(exp.car, cframe, env, globals), env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFirstCase(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The guard sees the candidate bindings through an environment adjoined with
			// matchresult. The outer env itself is not changed.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = FirstCaseCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (flowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A singleton result is tested directly, without going through call. FALSE rejects,
			// and anything else accepts the frame.
			if (flowable.isSingletonStream())
			{
				if (flowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return matchresult;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Label 0 routes flatmap's callbacks to the first case's branch in call, and state[0]
			// carries the frame to return.
			object[] state = new object[] { matchresult };
			return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstCaseCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This guard has the same form as SecondCaseCondition, but the second list element is
			// the value of z180015 applied to a one-element list holding the constant m80344 from
			// xxxxx.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m80344).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstCaseValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame returned here becomes matchresult in FilterFirstCase. It is also the value
			// that call hands back for each accepted guard value.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// GenericInternalFunction invokes this callback during flatmap: label 0 comes from
		/// FilterFirstCase and label 1 from FilterSecondCase. Both labels behave alike. Each
		/// non-FALSE element maps to the saved frame and each FALSE element to the empty stream, so
		/// a guard stream of [x, FALSE, y] yields the frame twice. Other labels leave result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 0:
				{
					// arg is one element of the guard's result stream, not the whole stream.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
						break;
					}
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				case 1:
				{
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
						break;
					}
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return result;
		}
	}
	//------------------------------------------------------------------------------
	public class com_ms_fx_fx35_MM_ANISOTROPIC : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_fx_fx35_MM_ANISOTROPIC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// The entry path is the same as in com_ms_fx_fx35_fx35: args are bound under m79940, and
		/// Dispatch reads the head back.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env2 = null;
			env2 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
			return Dispatch(env2, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This is the only specific case, on the functor m80036, and it has no guard. Any head
			// with that functor and two arguments selects z180181.
			if ((flowable = MatchPattern(sexp, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The match result is the frame itself, and its head is cast back to Frame before
				// being adjoined.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			// If the head lacks the functor or has the wrong arity, this fallback returns
			// Compound.nil.
			if ((flowable = MatchAny(sexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// This line is reached only if MatchAny's frame compares equal to theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null for any head other than m80036, and the
			// matcher then yields the empty stream.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036);
			if (exp != null)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return MatchPatternArgs(compound.cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length() must be exactly 2. For (m80036 x y), z180033 is bound to x and m79970 to y.
			// One or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The frame is returned without any condition check. Here z180033 holds the first
				// argument and m79970 the second, unlike the first class, where m79970 holds the
				// first.
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	//------------------------------------------------------------------------------
	public class com_ms_fx_fx35_MM_HIENGLISH : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_fx_fx35_MM_HIENGLISH(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// Behaves like com_ms_fx_fx35_MM_ANISOTROPIC: the same pattern variable, functor, bindings
		/// and body. The two classes differ only in name.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env2 = null;
			env2 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
			return Dispatch(env2, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The match runs against the head of the bound argument value, as in the other two
			// classes.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A successful match adjoins the frame and calls z180181 with no arguments.
			if ((flowable = MatchPattern(sexp, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			// The catch-all runs only after the m80036 case fails, and it returns Compound.nil.
			if ((flowable = MatchAny(sexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A head whose functor is not m80036 makes this return null, which leads to the empty
			// stream below.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036);
			if (exp != null)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
				return MatchPatternArgs(compound.cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required, bound under z180033 and then m79970 in order.
			// Any other count fails the match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
