/*
 * Two closure atoms take one argument and check it against a fixed set of term patterns, and both
 * follow the same path. apply binds the incoming arguments under one symbol. EvaluateBody reads
 * back the first solution and tries three patterns in order. The first pattern to yield a frame
 * has its bindings adjoined to the environment before that rule's result is computed. The first
 * pattern is matched in two stages: the inner term directly, then each resulting frame goes
 * through flatmap back into call, which binds the remaining argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps;

/// <summary>
/// Matches its argument against the rules and returns a looked-up value, the result of a
/// zero-argument call, or Compound.nil.
/// </summary>
public class com_ms_io_Path_isRoot : ClosureAtom
{

	public com_ms_io_Path_isRoot(Environment env) : base(env) {
	}

	/// <summary>
	/// The exp parameter is not read, so the result depends only on args and the captured
	/// environment.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals ) {
		Environment env4 = null;
		// MUtils.mmpat matches args against m8 using the captured env, and EvaluateBody reads m8
		// back from the environment it returns.
		env4 = MUtils.mmpat(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m8, args, env);
		return EvaluateBody(env4, globals);
	}

	public Flowable EvaluateBody(Environment env, Globals globals ) {
		// Only the head of the value bound to m8 is matched, and any further solutions are
		// ignored.
		Sexp exp = env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m8).getHead();
		Flowable s = null;
		Frame cframe = PairFrame.nil;
		// Each branch runs only if the one before it returned KStream.theEmptyStream, so rule
		// order decides the winner when several could match. Each match starts from PairFrame.nil.
		if ((s = MatchFirstPattern(exp, cframe, env, globals)) != KStream.theEmptyStream) {
			// Only the first frame of the match result is adjoined.
			env = env.adjoin((Frame)(object) s.getHead());
			// Returns the value of z1461 from the extended environment as it is, without applying
			// it.
			return env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z1461);
		}
		else if ((s = MatchSecondPattern(exp, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)(object) s.getHead());
			// The second rule calls the value bound to m38 with an empty argument list, so its
			// result is whatever that closure produces.
			return env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m38).apply(Compound.nil, null, globals);
		}
		else if ((s = MatchAnyPattern(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)(object) s.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}

	/// <summary>
	/// Accepts any expression without inspecting it, and serves as the catch-all rule.
	/// </summary>
	public Flowable MatchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals ) {
		return cframe;
	}

	public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals ) {
		// wfeFunctorCheckExpression returns null when exp lacks the functor z137. On success, the
		// argument list (cdr) is checked for arity.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, @Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z137)) != null) return BindSecondPatternArgs(((Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}

	public Flowable BindSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {
		// Requires exactly one argument. For an argument list (a) it binds m26 to a, while an
		// empty list or (a b) fails with the empty stream.
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m26, (Flowable) exp.car));
			return cframe;
		}
		else return KStream.theEmptyStream;
	}

	public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals ) {
		// Uses the same functor test as the second rule but for z129, and hands the arguments to
		// the two-stage match in MatchFirstPatternArgs.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, @Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z129)) != null) return MatchFirstPatternArgs(((Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}

	public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {
		if (exp != Compound.nil) {
			// The first argument must itself be a z125 term with two arguments. The result is
			// either a frame holding those two bindings or the empty stream.
			Flowable head = MatchInnerPattern(exp.car, cframe, env, globals);
			com_ms_io_Path_isRoot c = this;
			int label = 0;
			// The order of stateX matters, because call casts slot 0 to Compound, slot 1 to
			// Environment and slot 2 to Globals.
			object[] stateX = new object[3];
			stateX[0] = exp.cdr;
			stateX[1] = env;
			stateX[2] = globals;
			// flatmap passes the frame from the inner match to GenericInternalFunction, which
			// calls back into call with label 0 and that frame. The remaining argument is
			// therefore bound on top of the inner bindings.
			return head.flatmap(new GenericInternalFunction(c, label, stateX));
		}
		else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Applies the same one-argument rule as BindSecondPatternArgs to whatever follows the inner
	/// term. For arguments (z125(x, y), c) it receives (c) and binds m26 to c.
	/// </summary>
	public Flowable BindRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m26, (Flowable) exp.car));
			return cframe;
		}
		else return KStream.theEmptyStream;
	}

	public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals ) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, @Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z125)) != null) return BindInnerPatternArgs(((Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}

	public Flowable BindInnerPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {
		// Length() must be exactly 2: for (x y), z121 is bound to x and m22 to y, and any other
		// length returns the empty stream.
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z121, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m22, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else return KStream.theEmptyStream;
	}

	/// <summary>
	/// This is the flatmap continuation set up in MatchFirstPatternArgs, and arg is the frame
	/// produced by the inner match.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		// Only label 0 is handled, and any other label returns null.
		if (label == 0) result = BindRemainingArgs((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		return result;
	}
}

/// <summary>
/// Has the same rule structure as the class above, except that a match of the first pattern runs
/// EvaluateFirstRule instead of returning a looked-up value.
/// </summary>
public class com_ms_io_Path_isValidFileChar : ClosureAtom
{

	public com_ms_io_Path_isValidFileChar(Environment env) : base(env) {
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals ) {
		Environment env4 = null;
		env4 = MUtils.mmpat(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m8, args, env);
		return EvaluateBody(env4, globals);
	}

	public Flowable EvaluateBody(Environment env, Globals globals ) {
		Sexp exp = env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m8).getHead();
		Flowable s = null;
		Frame cframe = PairFrame.nil;
		if ((s = MatchFirstPattern(exp, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)(object) s.getHead());
			// Unlike the sibling class, the first rule computes its result from the bindings just
			// adjoined, including m26.
			return EvaluateFirstRule(env, globals);
		}
		else if ((s = MatchSecondPattern(exp, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)(object) s.getHead());
			return env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m38).apply(Compound.nil, null, globals);
		}
		else if ((s = MatchAnyPattern(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)(object) s.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}

	public Flowable MatchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals ) {
		return cframe;
	}

	public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals ) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, @Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z137)) != null) return BindSecondPatternArgs(((Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}

	public Flowable BindSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m26, (Flowable) exp.car));
			return cframe;
		}
		else return KStream.theEmptyStream;
	}

	public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals ) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, @Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z129)) != null) return MatchFirstPatternArgs(((Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}

	public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {
		if (exp != Compound.nil) {
			Flowable head = MatchInnerPattern(exp.car, cframe, env, globals);
			com_ms_io_Path_isValidFileChar c = this;
			int label = 0;
			object[] stateX = new object[3];
			stateX[0] = exp.cdr;
			stateX[1] = env;
			stateX[2] = globals;
			return head.flatmap(new GenericInternalFunction(c, label, stateX));
		}
		else return KStream.theEmptyStream;
	}

	public Flowable BindRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m26, (Flowable) exp.car));
			return cframe;
		}
		else return KStream.theEmptyStream;
	}

	public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals ) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, @Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z125)) != null) return BindInnerPatternArgs(((Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}

	public Flowable BindInnerPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals ) {
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z121, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m22, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Computes the first rule's result from the frame bound by the first pattern.
	/// </summary>
	public Flowable EvaluateFirstRule(Environment env, Globals globals ) {
		// forceAllSolutions runs the call to z1109 with argument list (m674) to completion before
		// the result is built, and its solutions are discarded.
		env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z1109).apply(env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m674).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// Builds nested calls whose argument lists are each made with cross and Compound.consFunc.
		// m30 gets two arguments: z131 applied to (m12 applied to (m112 called with no arguments),
		// constant z1675), and m34 applied to (m32 applied to (m26)). The first rule's last
		// argument therefore reaches the result only through m32 and m34.
		return env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m30).apply(env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.z131).apply(env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m12).apply(env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m112).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) @Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxxx.z1675).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m34).apply(env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m32).apply(env.lookupVariable(@Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp00_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}

	/// <summary>
	/// Works the same way as the continuation in the sibling class, keeping the same stateX slot
	/// order.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		if (label == 0) result = BindRemainingArgs((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		return result;
	}
}
