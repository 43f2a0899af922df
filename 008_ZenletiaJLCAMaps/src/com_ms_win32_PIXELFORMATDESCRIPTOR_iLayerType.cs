/*
 * Implements one pattern-matched rule as a closure. apply binds the call's arguments to the symbol
 * m8, and m2472 then looks at the head of that value. If the head has functor m30 and exactly two
 * arguments, m2474 and z12473 put those arguments into a fresh frame as m26 and z127. That frame
 * is adjoined to the environment and z12475 builds the result. Any other shape falls through to
 * z12477, which yields the empty frame, so the call returns Compound.nil. z12475 returns m16
 * applied to a list of m32 applied to the value of m26, followed by the constant xxxxx.m2476.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
/// <summary>
/// As a ClosureAtom, it uses the environment captured in this.env as the parent of each call's
/// bindings.
/// </summary>
public class com_ms_win32_PIXELFORMATDESCRIPTOR_iLayerType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
	 public com_ms_win32_PIXELFORMATDESCRIPTOR_iLayerType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){}


	 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env =  null;
		// Builds the call environment by matching args against the m8 pattern on top of the
		// closure's captured environment; m2472 reads m8 back from it.
		env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
		return m2472(env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2472(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Only the first element of the value bound to m8 is examined, and the rest plays no part
		// in choosing a branch.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp get_2_1113 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable head2462 = null; 
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1176 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The clauses are tried in order: the structural match first, and the fallback only if
		// that yields the empty stream.
		if ((head2462 = m2474(get_2_1113, cframe1176, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		    // The head of the match result is the frame holding m26 and z127; m2472 casts it back
		    // to a Frame and adjoins it so z12475's lookups can see both.
		    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) head2462.getHead());
		    return z12475(env, globals);
		} else if ((head2462 = z12477(get_2_1113, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) head2462.getHead());
		    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	/// <summary>
	/// Catch-all clause that ignores the expression and succeeds with whatever frame it receives.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12477(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12475(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Runs z113 on an argument list built from z12245 and forces every solution before the
		// return value is computed; the solutions themselves are discarded, so only the
		// evaluation's effects matter.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12245).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		// Example: for a head (m30 a b), m26 is a, so this returns m16 applied to (m32 applied to
		// (a), m2476); the value bound to z127 does not appear in this expression.
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2476.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Returns the empty stream when the functor check against m30 yields null; otherwise it passes
	/// the argument tail, the cdr, on to z12473.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2474(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return z12473(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12473(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Arity guard: exactly two arguments are required, and (x) or (x y z) give the empty
		// stream, which sends m2472 to its fallback.
		if (exp.Length() == 2) {
		    // Bindings are added to the frame passed in, which is PairFrame.nil from m2472, so the
		    // resulting frame holds only these two; each element is cast to Flowable.
		    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		    exp = exp.cdr;
		    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		    exp = exp.cdr;
		    // The frame itself is returned as the match result.
		    return cframe;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}


}
