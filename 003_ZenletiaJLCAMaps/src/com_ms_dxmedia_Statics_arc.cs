/*
 * Implements a callable closure that classifies one expression against five ordered shape
 * alternatives and returns a value built from the first one that fits. Each alternative checks the
 * expression's head functor, then walks the arguments left to right. Each argument is bound to a
 * fixed name in a growing Frame and tested at once by applying the m66744 function with that frame
 * adjoined to the environment. The step for the next argument runs as a flatmap continuation that
 * re-enters this class through call with a numeric label, carrying the remaining argument list,
 * the environment and globals. The first surviving frame is adjoined to the environment that the
 * chosen result builder reads.
 */
namespace Zenletia.JLCA.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

/// <summary>
/// Closure over the environment given at construction. apply reads its argument through that
/// environment, and call is the single re-entry point for every labelled continuation and filter
/// this class hands to flatmap.
/// </summary>
public class com_ms_dxmedia_Statics_arc: ClosureAtom 
{

	/// <summary>
	/// Stores env in the base ClosureAtom. apply passes this.env to MUtils.mmpat, and every later
	/// lookupVariable runs on the environment produced by that call, so names such as m66744,
	/// m66784 and m66766 must resolve from there.
	/// </summary>
	public com_ms_dxmedia_Statics_arc(Environment env): base(env) 
	{
	}


/// <summary>
/// Entry point: binds the argument list to the pattern z166705, then hands the resulting
/// environment to z171457, which does all the classification.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Environment env = null;
	// The environment returned by mmpat holds the binding for z166705 that z171457 reads back as
	// the expression to classify.
	env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
	return z171457(env, globals);
}

/// <summary>
/// Tries the five alternatives strictly in order and commits to the first whose match stream is not
/// the empty stream; later alternatives are not tried after one succeeds. Alternatives one and
/// three share a shape and differ only in the value each argument is tested against, as do two and
/// four, so an input passing both tests takes the earlier branch's result and reordering branches
/// changes results.
/// </summary>
public Flowable z171457(Environment env, Globals globals)
{
	// Only the head of the value bound to z166705 is classified; any further elements of that
	// value are not looked at.
	Sexp temp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
	Flowable xtt = null;
	// Each alternative is handed PairFrame.nil as its starting frame, and the bindings it makes
	// come back in the frame it returns rather than in env.
	Frame cframe = PairFrame.nil;
	// Alternative one: an m66754 form whose first argument is an m66778 form of two elements and
	// whose other four arguments each pass the m66744 test against z167177(); on success m71482
	// builds the result.
	if ((xtt = z171481(temp, cframe, env, globals)) != KStream.theEmptyStream)
	{
		// Only the first solution frame is adjoined; if the filters produced several matching
		// frames, for example from a multi-valued test, the rest are dropped.
		env = env.adjoin((Frame) xtt.getHead());
		return m71482(env, globals);
	}
	else if ((xtt = z171505(temp, cframe, env, globals)) != KStream.theEmptyStream)
	{
		// Alternative two matched: a z166783 form with exactly four arguments, each passing the
		// m66744 test against z167177().
		env = env.adjoin((Frame) xtt.getHead());
		// The result does not read the bound names; it is whatever m66784 returns when applied to
		// an empty argument list. Alternative four ends the same way.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
	}
	else if ((xtt = z171529(temp, cframe, env, globals)) != KStream.theEmptyStream)
	{
		// Alternative three has alternative one's shape but tests every argument against z166745
		// applied to the constant list holding m67160, and builds its result through m71530
		// instead of m71482.
		env = env.adjoin((Frame) xtt.getHead());
		return m71530(env, globals);
	}
	else if ((xtt = m71552(temp, cframe, env, globals)) != KStream.theEmptyStream)
	{
		// Alternative four has alternative two's four-argument z166783 shape with the same
		// z166745-based test as alternative three.
		env = env.adjoin((Frame) xtt.getHead());
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
	}
	else if ((xtt = z171553(temp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
	{
		// The fallback passes the empty frame straight through z171553, so it matches whenever
		// that frame is not the empty stream, and the result is Compound.nil.
		env = env.adjoin((Frame) xtt.getHead());
		return Compound.nil;
	}
		// Reached only if every alternative, including the pass-through fallback, compared equal
		// to the empty stream.
		return Globals.FALSE;
}

/// <summary>
/// Matches any expression by returning the given frame unchanged, with no functor test and no
/// bindings.
/// </summary>
public Flowable z171553(Sexp expr, Frame cframe, Environment env, Globals globals)
{
	return cframe;
}

/// <summary>
/// Entry of alternative four. WfeHelper.wfeFunctorCheckExpression is asked for functor z166783; a
/// non-null result is treated as a Compound whose cdr, the argument list, goes to z171551, and null
/// fails the alternative with the empty stream.
/// </summary>
public Flowable m71552(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
		return z171551( (( Compound)exp).cdr, cframe, env, globals);
	else 
		return KStream.theEmptyStream;
}

/// <summary>
/// First of four argument steps for alternative four. Binds the first argument to m67124 via
/// m71534, filters that frame through m71536, and for each surviving frame runs label 29 (m71532)
/// on the remaining arguments. An empty argument list fails at once.
/// </summary>
public Flowable z171551(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_z171551 = m71536(m71534(exp.car, cframe, env, globals), env, globals);
		// call unpacks this array by position: state[0] as the remaining Compound, state[1] as the
		// Environment and state[2] as Globals, so the element order must not change.
		object[] staticDataset971562 = {exp.cdr, env, globals};
		return _cross_z171551.flatmap(
	new GenericInternalFunction(this, 29, staticDataset971562));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Second step of alternative four: binds the next argument to z167125 on the frame handed over by
/// label 29, filters with z171541, and continues with label 28 (z171537) on what is left.
/// </summary>
public Flowable m71532(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_m71532 = z171541(z171539(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971563 = {exp.cdr, env, globals};
		return _cross_m71532.flatmap(
	new GenericInternalFunction(this, 28, staticDataset971563));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Third step of alternative four: binds m67126, filters with m71546, and continues with label 27
/// (m71542). The frame reaching here already holds m67124 and z167125, so each check sees every
/// earlier binding.
/// </summary>
public Flowable z171537(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_z171537 = m71546(m71544(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971564 = {exp.cdr, env, globals};
		return _cross_z171537.flatmap(
	new GenericInternalFunction(this, 27, staticDataset971564));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Last step: succeeds only when exactly one argument remains, so alternative four accepts exactly
/// four arguments. For example (a b c d) binds m67124=a, z167125=b, m67126=c, z167421=d; (a b c)
/// fails here on nil, and (a b c d e) fails because cdr is not nil.
/// </summary>
public Flowable m71542(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil && (exp.cdr) == Compound.nil)
		return m71550(m71548(exp.car, cframe, env, globals), env, globals);
	else 
		return KStream.theEmptyStream;
}

/// <summary>
/// Filter for the z167421 binding. Evaluates z171547 with the candidate frame adjoined. An empty
/// result rejects the frame. A single value keeps the frame unless that value is Globals.FALSE. A
/// multi-valued result is flatmapped through label 26, which yields the frame once for each value
/// that is not FALSE, so one frame can come out several times or not at all.
/// </summary>
public Flowable m71550(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		// What passes on is the frame itself, not the test's value; the test sees the frame's
		// bindings only through the adjoined environment.
		if ((doneresult = z171547(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				// The state holds only the frame; call with label 26 returns state[0] for each
				// value that is not Globals.FALSE and the empty stream otherwise.
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971565 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 26, staticDataset971565));
			}
		return doneresult;

	}

}

/// <summary>
/// Applies m66744 to two arguments: the value bound to z167421, and z166745 applied to a
/// one-element list holding constant m67160. Each cross with Compound.consFunc conses a value onto
/// the list after it, ending in Compound.nil, to form these argument lists. z166745 is applied anew
/// on every call.
/// </summary>
public Flowable z171547(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the last argument to z167421 on the frame and returns the frame that addBinding gives
/// back. It never fails, so rejection is left to m71550.
/// </summary>
public Flowable m71548(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, exp));

	return cframe;
}

/// <summary>
/// The same filter shape as m71550, for the m67126 binding: the test is z171543 and multi-valued
/// results go through label 25.
/// </summary>
public Flowable m71546(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = z171543(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971566 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 25, staticDataset971566));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test as in z171547, with the value of m67126 as the first argument.
/// </summary>
public Flowable z171543(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the third argument of the z166783 form to m67126; the check follows in m71546.
/// </summary>
public Flowable m71544(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));

	return cframe;
}

/// <summary>
/// Filter for the z167125 binding, testing m71538; multi-valued results go through label 24.
/// </summary>
public Flowable z171541(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = m71538(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971567 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 24, staticDataset971567));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of z167125 against z166745 applied to the list holding m67160.
/// </summary>
public Flowable m71538(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the second argument of the z166783 form to z167125; the check follows in z171541.
/// </summary>
public Flowable z171539(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));

	return cframe;
}

/// <summary>
/// Filter for the m67124 binding, testing z171533; multi-valued results go through label 23. This
/// is the first check alternative four applies.
/// </summary>
public Flowable m71536(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = z171533(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971568 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 23, staticDataset971568));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of m67124 against z166745 applied to the list holding m67160.
/// </summary>
public Flowable z171533(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the first argument of the z166783 form to m67124 on the starting frame.
/// </summary>
public Flowable m71534(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));

	return cframe;
}

/// <summary>
/// Result builder for alternative three. It first runs two calls whose values are discarded, then
/// applies m66766 to two arguments. The first is three nested z166731 applications around m66732
/// applied to z166821(), which add constants m66822, z166823 and z171531 in that order. The second
/// is m66768 applied to z166795 of each of the four bound arguments in binding order.
/// </summary>
public Flowable m71530(Environment env, Globals globals)
{
	// forceAllSolutions makes this call, and the next one, run in full here, before the result
	// below is built.
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
	// z166775 is the first element of the two-element m66778 form bound by z171507; z171483
	// receives it as its only argument.
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
	// Only the outermost added constant differs from m71482: z171531 here, m71484 there. For
	// example, with m67124=a, z167125=b, m67126=c and z167421=d, the second argument is m66768
	// applied to (z166795(a) z166795(b) z166795(c) z166795(d)).
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171531.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Entry of alternative three: the same m66754 functor test as z171481. The difference lies in the
/// argument checks reached through m71528.
/// </summary>
public Flowable z171529(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
		return m71528( (( Compound)exp).cdr, cframe, env, globals);
	else 
		return KStream.theEmptyStream;
}

/// <summary>
/// The first argument must itself be an m66778 form, matched by m71508 with no m66744 test. Each
/// frame it yields feeds label 22 (m71506) for the remaining arguments.
/// </summary>
public Flowable m71528(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_m71528 = m71508(exp.car, cframe, env, globals);
		object[] staticDataset971569 = {exp.cdr, env, globals};
		return _cross_m71528.flatmap(
	new GenericInternalFunction(this, 22, staticDataset971569));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Binds the second argument of the m66754 form to m67124, filters with z171513, and continues with
/// label 21 (z171509).
/// </summary>
public Flowable m71506(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_m71506 = z171513(z171511(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971570 = {exp.cdr, env, globals};
		return _cross_m71506.flatmap(
	new GenericInternalFunction(this, 21, staticDataset971570));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Binds the next argument to z167125, filters with m71518, and continues with label 20 (m71514).
/// </summary>
public Flowable z171509(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_z171509 = m71518(m71516(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971571 = {exp.cdr, env, globals};
		return _cross_z171509.flatmap(
	new GenericInternalFunction(this, 20, staticDataset971571));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Binds the next argument to m67126, filters with z171523, and continues with label 19 (z171519).
/// </summary>
public Flowable m71514(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_m71514 = z171523(z171521(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971572 = {exp.cdr, env, globals};
		return _cross_m71514.flatmap(
	new GenericInternalFunction(this, 19, staticDataset971572));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Requires exactly one remaining argument, so together with the leading pair the m66754 form has
/// exactly five arguments; one more or one fewer yields the empty stream.
/// </summary>
public Flowable z171519(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil && (exp.cdr) == Compound.nil)
		return z171527(z171525(exp.car, cframe, env, globals), env, globals);
	else 
		return KStream.theEmptyStream;
}

/// <summary>
/// Filter for the z167421 binding of alternative three, testing m71524; multi-valued results go
/// through label 18.
/// </summary>
public Flowable z171527(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = m71524(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971573 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 18, staticDataset971573));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of z167421 against z166745 applied to the list holding m67160.
/// </summary>
public Flowable m71524(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the fifth argument of the m66754 form to z167421.
/// </summary>
public Flowable z171525(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, exp));

	return cframe;
}

/// <summary>
/// Filter for the m67126 binding of alternative three, testing m71520; multi-valued results go
/// through label 17.
/// </summary>
public Flowable z171523(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = m71520(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971574 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 17, staticDataset971574));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of m67126, using the same z166745-based second argument.
/// </summary>
public Flowable m71520(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the fourth argument of the m66754 form to m67126.
/// </summary>
public Flowable z171521(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));

	return cframe;
}

/// <summary>
/// Filter for the z167125 binding of alternative three, testing z171515; multi-valued results go
/// through label 16.
/// </summary>
public Flowable m71518(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = z171515(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971575 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 16, staticDataset971575));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of z167125 against z166745 applied to the list holding m67160.
/// </summary>
public Flowable z171515(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the third argument of the m66754 form to z167125.
/// </summary>
public Flowable m71516(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));

	return cframe;
}

/// <summary>
/// Filter for the m67124 binding of alternative three, testing m71510; multi-valued results go
/// through label 15.
/// </summary>
public Flowable z171513(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = m71510(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971576 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 15, staticDataset971576));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of m67124 against z166745 applied to the list holding m67160.
/// </summary>
public Flowable m71510(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the second argument of the m66754 form to m67124 on the frame that already holds the
/// pair's two bindings.
/// </summary>
public Flowable z171511(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));

	return cframe;
}

/// <summary>
/// Matches the leading m66778 form by functor and, through z171507, by argument count only. A pair
/// whose enclosing form fails a later check is rejected by the steps after this one, not here.
/// </summary>
public Flowable m71508(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
		return z171507( (( Compound)exp).cdr, cframe, env, globals);
	else 
		return KStream.theEmptyStream;
}

/// <summary>
/// Accepts exactly two elements, binding the first to z166775 and the second to z166751. For
/// example (p q) binds z166775=p and z166751=q, while (p) or (p q r) yield the empty stream.
/// </summary>
public Flowable z171507(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp.Length()) == 2)
	{
		 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
		exp = exp.cdr;
		 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
		exp = exp.cdr;
		return cframe;
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Entry of alternative two: functor z166783, the same test as m71552, with the arguments matched
/// by m71504.
/// </summary>
public Flowable z171505(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
		return m71504( (( Compound)exp).cdr, cframe, env, globals);
	else 
		return KStream.theEmptyStream;
}

/// <summary>
/// First argument step of alternative two: binds m67124, filters with z171489, and continues with
/// label 14 (z171485) on the rest. An empty argument list fails at once.
/// </summary>
public Flowable m71504(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_m71504 = z171489(z171487(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971577 = {exp.cdr, env, globals};
		return _cross_m71504.flatmap(
	new GenericInternalFunction(this, 14, staticDataset971577));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Second step of alternative two: binds z167125, filters with m71494, and continues with label 13
/// (m71490).
/// </summary>
public Flowable z171485(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_z171485 = m71494(m71492(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971578 = {exp.cdr, env, globals};
		return _cross_z171485.flatmap(
	new GenericInternalFunction(this, 13, staticDataset971578));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Third step of alternative two: binds m67126, filters with z171499, and continues with label 12
/// (z171495).
/// </summary>
public Flowable m71490(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_m71490 = z171499(z171497(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971579 = {exp.cdr, env, globals};
		return _cross_m71490.flatmap(
	new GenericInternalFunction(this, 12, staticDataset971579));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Last step of alternative two: exactly one argument must remain, so the z166783 form has exactly
/// four arguments.
/// </summary>
public Flowable z171495(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil && (exp.cdr) == Compound.nil)
		return z171503(z171501(exp.car, cframe, env, globals), env, globals);
	else 
		return KStream.theEmptyStream;
}

/// <summary>
/// Filter for the z167421 binding of alternative two, testing m71500; multi-valued results go
/// through label 11.
/// </summary>
public Flowable z171503(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = m71500(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971580 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 11, staticDataset971580));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on z167421 against z167177 applied to no arguments, rather than the z166745 form
/// used by alternatives three and four.
/// </summary>
public Flowable m71500(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the fourth argument of the z166783 form to z167421.
/// </summary>
public Flowable z171501(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, exp));

	return cframe;
}

/// <summary>
/// Filter for the m67126 binding of alternative two, testing m71496; multi-valued results go
/// through label 10.
/// </summary>
public Flowable z171499(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = m71496(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971581 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 10, staticDataset971581));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of m67126 against z167177().
/// </summary>
public Flowable m71496(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the third argument of the z166783 form to m67126.
/// </summary>
public Flowable z171497(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));

	return cframe;
}

/// <summary>
/// Filter for the z167125 binding of alternative two, testing z171491; multi-valued results go
/// through label 9.
/// </summary>
public Flowable m71494(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = z171491(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971582 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 9, staticDataset971582));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of z167125 against z167177().
/// </summary>
public Flowable z171491(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the second argument of the z166783 form to z167125.
/// </summary>
public Flowable m71492(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));

	return cframe;
}

/// <summary>
/// Filter for the m67124 binding of alternative two, testing m71486; multi-valued results go
/// through label 8.
/// </summary>
public Flowable z171489(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = m71486(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971583 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 8, staticDataset971583));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of m67124 against z167177().
/// </summary>
public Flowable m71486(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the first argument of the z166783 form to m67124 on the starting frame.
/// </summary>
public Flowable z171487(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));

	return cframe;
}

/// <summary>
/// Result builder for alternative one, in the same two phases as m71530: two forced calls whose
/// values are discarded, then m66766 applied to the nested z166731 value ending in constant m71484
/// and the m66768 list of the four bound arguments.
/// </summary>
public Flowable m71482(Environment env, Globals globals)
{
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71484.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Entry of alternative one: the m66754 functor test, with the arguments matched by m71480.
/// </summary>
public Flowable z171481(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
		return m71480( (( Compound)exp).cdr, cframe, env, globals);
	else 
		return KStream.theEmptyStream;
}

/// <summary>
/// The first argument must be an m66778 form matched by m71460. Each frame it yields runs label 7
/// (m71458) on the remaining arguments, and an empty argument list fails at once.
/// </summary>
public Flowable m71480(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_m71480 = m71460(exp.car, cframe, env, globals);
		object[] staticDataset971584 = {exp.cdr, env, globals};
		return _cross_m71480.flatmap(
	new GenericInternalFunction(this, 7, staticDataset971584));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Binds the second argument to m67124, filters with z171465, and continues with label 6 (z171461).
/// </summary>
public Flowable m71458(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_m71458 = z171465(z171463(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971585 = {exp.cdr, env, globals};
		return _cross_m71458.flatmap(
	new GenericInternalFunction(this, 6, staticDataset971585));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Binds the next argument to z167125, filters with m71470, and continues with label 5 (m71466).
/// </summary>
public Flowable z171461(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_z171461 = m71470(m71468(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971586 = {exp.cdr, env, globals};
		return _cross_z171461.flatmap(
	new GenericInternalFunction(this, 5, staticDataset971586));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Binds the next argument to m67126, filters with z171475, and continues with label 4 (z171471).
/// </summary>
public Flowable m71466(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
		Flowable _cross_m71466 = z171475(z171473(exp.car, cframe, env, globals), env, globals);
		object[] staticDataset971587 = {exp.cdr, env, globals};
		return _cross_m71466.flatmap(
	new GenericInternalFunction(this, 4, staticDataset971587));
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Requires exactly one remaining argument, making the m66754 form exactly five arguments long,
/// with the pair first.
/// </summary>
public Flowable z171471(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil && (exp.cdr) == Compound.nil)
		return z171479(z171477(exp.car, cframe, env, globals), env, globals);
	else 
		return KStream.theEmptyStream;
}

/// <summary>
/// Filter for the z167421 binding of alternative one, testing m71476; multi-valued results go
/// through label 3.
/// </summary>
public Flowable z171479(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = m71476(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971588 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 3, staticDataset971588));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of z167421 against z167177().
/// </summary>
public Flowable m71476(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the fifth argument of the m66754 form to z167421.
/// </summary>
public Flowable z171477(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, exp));

	return cframe;
}

/// <summary>
/// Filter for the m67126 binding of alternative one, testing m71472; multi-valued results go
/// through label 2.
/// </summary>
public Flowable z171475(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = m71472(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971589 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 2, staticDataset971589));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of m67126 against z167177().
/// </summary>
public Flowable m71472(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the fourth argument of the m66754 form to m67126.
/// </summary>
public Flowable z171473(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));

	return cframe;
}

/// <summary>
/// Filter for the z167125 binding of alternative one, testing z171467; multi-valued results go
/// through label 1.
/// </summary>
public Flowable m71470(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = z171467(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971590 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 1, staticDataset971590));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of z167125 against z167177().
/// </summary>
public Flowable z171467(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the third argument of the m66754 form to z167125.
/// </summary>
public Flowable m71468(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));

	return cframe;
}

/// <summary>
/// Filter for the m67124 binding of alternative one, testing m71462; multi-valued results go
/// through label 0.
/// </summary>
public Flowable z171465(Flowable matchresult, Environment env, Globals globals)
{
	if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
	{
		Flowable doneresult = null;
		if ((doneresult = m71462(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
			doneresult = KStream.theEmptyStream;
		else if ((doneresult.isSingletonStream()))
			if (doneresult != Globals.FALSE)
				doneresult = matchresult;
			else
				doneresult =KStream.theEmptyStream;
		else
	{
				Flowable _restream_doneresult = doneresult;
				object[] staticDataset971591 = {matchresult};
				 doneresult = _restream_doneresult.flatmap(
	new GenericInternalFunction(this, 0, staticDataset971591));
			}
		return doneresult;

	}

}

/// <summary>
/// The m66744 test on the value of m67124 against z167177().
/// </summary>
public Flowable m71462(Environment env, Globals globals)
{
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Binds the second argument of the m66754 form to m67124.
/// </summary>
public Flowable z171463(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));

	return cframe;
}

/// <summary>
/// Matches the leading m66778 form for alternative one, as m71508 does for alternative three.
/// </summary>
public Flowable m71460(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
		return z171459( (( Compound)exp).cdr, cframe, env, globals);
	else 
		return KStream.theEmptyStream;
}

/// <summary>
/// Same rule as z171507: exactly two elements, bound to z166775 and z166751 in order; any other
/// length yields the empty stream.
/// </summary>
public Flowable z171459(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp.Length()) == 2)
	{
		 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
		exp = exp.cdr;
		 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
		exp = exp.cdr;
		return cframe;
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Dispatcher for every GenericInternalFunction this class creates. Filter labels (0-3, 8-11,
/// 15-18, 23-26) receive one value of a multi-valued test as arg and return the saved frame unless
/// that value is Globals.FALSE. Continuation labels (4-7, 12-14, 19-22, 27-29) receive a candidate
/// frame as arg and run the next argument step on the saved remaining list, environment and
/// globals.
/// </summary>
public override Flowable call(int label,  object[] state, Sexp arg)
{
	Flowable temp = null;
	switch (label)
	{

	// Labels 0 to 3 filter alternative one's checks for m67124, z167125, m67126 and z167421, in
	// that order.
	case  0:
	// A FALSE value returns the empty stream, so this copy of the frame drops out of the flatmap
	// output; any other value passes the frame on unchanged.
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  1:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  2:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  3:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	// Labels 4 to 7 continue alternative one: 7 runs after the leading pair, then 6, 5 and 4
	// handle each following argument in turn.
	case  4:
		// state[0] is the remaining argument list saved by m71466, and arg is a frame that already
		// holds m67124, z167125 and m67126.
		temp = z171471((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	case  5:
		temp = m71466((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	case  6:
		temp = z171461((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	case  7:
		temp = m71458((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	// Labels 8 to 11 filter alternative two's checks for m67124, z167125, m67126 and z167421, in
	// that order.
	case  8:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  9:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  10:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  11:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	// Labels 12 to 14 continue alternative two: 14 runs the second argument step, 13 the third and
	// 12 the last.
	case  12:
		temp = z171495((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	case  13:
		temp = m71490((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	case  14:
		temp = z171485((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	// Labels 15 to 18 filter alternative three's checks for m67124, z167125, m67126 and z167421,
	// in that order.
	case  15:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  16:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  17:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  18:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	// Labels 19 to 22 continue alternative three: 22 runs after the leading pair, then 21, 20 and
	// 19 handle the later arguments.
	case  19:
		temp = z171519((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	case  20:
		temp = m71514((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	case  21:
		temp = z171509((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	case  22:
		temp = m71506((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	// Labels 23 to 26 filter alternative four's checks for m67124, z167125, m67126 and z167421, in
	// that order.
	case  23:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  24:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  25:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	case  26:
	if (arg != Globals.FALSE)
		temp = (Flowable) state[0];
	else
		return KStream.theEmptyStream;
	break;

	// Labels 27 to 29 continue alternative four: 29 runs the second argument step, 28 the third
	// and 27 the last.
	case  27:
		temp = m71542((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	case  28:
		temp = z171537((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	case  29:
		temp = m71532((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);

	break;

	}
	// temp is still null only for a label outside 0 to 29; every label this class creates falls
	// inside that range.
	return temp;
}

}
}
