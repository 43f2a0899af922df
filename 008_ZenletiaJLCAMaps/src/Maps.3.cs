/*
 * Three closure atoms that each take their call arguments, match them against an expected functor
 * and argument count, and build a result expression from functions looked up in the environment.
 * For each class, apply binds the arguments through MUtils.mmpat under z118155, and evaluateBody
 * reads the head of that binding. matchCall checks the functor and hands the remaining arguments
 * to bindArguments, which returns a frame of bindings or KStream.theEmptyStream. On a match, the
 * frame is adjoined to the environment and buildResult runs. Every buildResult first forces all
 * solutions of m18160 applied to the m18484 value, and only then builds its return value.
 */
namespace Zenletia.JLCA.Maps

{


	using Kablok.Runtime.evaluator;

	using Kablok.Runtime.evaluator.environments;


	using Kablok.Runtime.evaluator.streams;

	using Kablok.Runtime.matcher;



	using Kablok.Runtime.parser.sexpressions;

	using Kablok.Runtime.parser.sexpressions.atoms;

	using Kablok.Runtime.parser.sexpressions.compounds;


  /// <summary>
  /// Matches the functor m18176 with exactly two arguments. It returns m18162 applied to the result
  /// of m18178 on the first argument, together with the constant m18582.
  /// </summary>
  public class com_ms_win32_MMIOINFO_lDiskOffset : ClosureAtom
  {
    public com_ms_win32_MMIOINFO_lDiskOffset(Environment env) : base (env)
      {}

    /// <summary>
    /// The closure's own environment is the base for mmpat, so lookups inside evaluateBody see both
    /// the bound arguments and the closure's captured variables.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, 
                               Globals globals)
    {
      Environment env0 = null;
      env0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
      return evaluateBody(env0, globals);

    }

    public Flowable evaluateBody(Environment env,Globals globals) {
		Sexp globalsForm = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable restrictionStream = null;
		Frame emptyFrame = PairFrame.nil;
		// matchCall is tried first with an empty frame. Only a result other than the empty stream
		// counts as a match; its head is taken as the Frame to adjoin.
		if ((restrictionStream = matchCall(globalsForm, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) restrictionStream.getHead());
	    	return buildResult(env,globals);
    	}
		else if ((restrictionStream = matchDefault(globalsForm, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) restrictionStream.getHead());
	    	return Compound.nil;
    	}
		// This is reached only when neither branch yields a non-empty stream.
		return Globals.FALSE;
    }

    /// <summary>
    /// Returns the frame it is given unchanged and binds nothing.
    /// </summary>
    public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
    return cframe; }

    public Flowable buildResult(Environment env,Globals globals) {
		// The result of m18160 is discarded. forceAllSolutions is called so its whole stream is
		// evaluated, for its effects, before the return value is built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The nesting reads inside-out: m18178 is applied to a one-argument list holding the
			// m18172 value, which bindArguments bound to the first call argument. That result and
			// m18582 are then consed into a two-element list for m18162.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18582.cross(Compound.consFunc, Compound.nil)), null, globals);
    }

    public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// wfeFunctorCheckExpression returns null when the functor is not m18176. Otherwise the
		// result is a Compound whose cdr is the argument list.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return bindArguments(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
    }

    public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		// This accepts exactly two arguments. For the arguments (a b), m18172 is bound to a and
		// z118173 to b. One argument or three give the empty stream.
		if ((int) exp.Length() == 2) {
			// Each addBinding result is reassigned, so the returned frame carries both bindings.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
			exp = exp.cdr;

		return cframe;
		}
		return KStream.theEmptyStream;
    }


  }
  /// <summary>
  /// Matches the functor m18188 with exactly one argument, which is bound to z118173. Its result is
  /// built from seven environment functions plus the constant z118485.
  /// </summary>
  public class com_ms_win32_MMIOINFO_MMIOINFO : ClosureAtom
  {
    public com_ms_win32_MMIOINFO_MMIOINFO(Environment env) : base (env)
      {}

    public override Flowable apply(Compound args, Flowable exp, 
                               Globals globals)
    {
      Environment env0 = null;
      env0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
      return evaluateBody(env0, globals);

    }

    public Flowable evaluateBody(Environment env,Globals globals) {
		Sexp globalsForm = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable restrictionStream = null;
		Frame emptyFrame = PairFrame.nil;
		if ((restrictionStream = matchCall(globalsForm, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) restrictionStream.getHead());
	    	return buildResult(env,globals);
    	}
		else if ((restrictionStream = matchDefault(globalsForm, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) restrictionStream.getHead());
	    	return Compound.nil;
    	}
		return Globals.FALSE;
    }

    public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
    return cframe; }

    /// <summary>
    /// Evaluation order, innermost first: r1 = m18164(); r2 = z118163(r1); r3 = m18162(r2,
    /// z118485); r4 = m18192(); r5 = z118191(r3, r4). The value returned is m18190(r5). The forced
    /// m18160 call always runs before all of these.
    /// </summary>
    public Flowable buildResult(Environment env,Globals globals) {
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Argument lists are built with cross and consFunc onto Compound.nil. Calls that take
			// no argument are applied to Compound.nil itself.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118485.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
    }

    public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// This is the same functor check as the other classes, but against m18188.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null) return bindArguments(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
    }

    public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		// This is the one-element test: the list must be non-nil and its cdr must be nil. An empty
		// call or a call with two arguments gives the empty stream.
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));

		return cframe;
		}
		return KStream.theEmptyStream;
    }


  }
  /// <summary>
  /// This has the same shape as the two-argument class above, matching functor m18176 with two
  /// arguments. The only difference is that its result pairs the m18178 value with the constant
  /// z118601 instead of m18582.
  /// </summary>
  public class com_ms_win32_MMIOINFO_pchBuffer : ClosureAtom
  {
    public com_ms_win32_MMIOINFO_pchBuffer(Environment env) : base (env)
      {}

    public override Flowable apply(Compound args, Flowable exp, 
                               Globals globals)
    {
      Environment env0 = null;
      env0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
      return evaluateBody(env0, globals);

    }

    public Flowable evaluateBody(Environment env,Globals globals) {
		Sexp globalsForm = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable restrictionStream = null;
		Frame emptyFrame = PairFrame.nil;
		if ((restrictionStream = matchCall(globalsForm, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) restrictionStream.getHead());
	    	return buildResult(env,globals);
    	}
		else if ((restrictionStream = matchDefault(globalsForm, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) restrictionStream.getHead());
	    	return Compound.nil;
    	}
		return Globals.FALSE;
    }

    public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
    return cframe; }

    public Flowable buildResult(Environment env,Globals globals) {
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m18178 is applied to the first bound argument (m18172). That result and z118601 form
			// the two-element list passed to m18162.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118601.cross(Compound.consFunc, Compound.nil)), null, globals);
    }

    public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// The functor checked is m18176, the same one used by the first class.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return bindArguments(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
    }

    public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		// For the arguments (a b), m18172 is bound to a and z118173 to b. Any other count returns
		// the empty stream, so evaluateBody falls through to its default branch.
		if ((int) exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
			exp = exp.cdr;

		return cframe;
		}
		return KStream.theEmptyStream;
    }


  }
}
