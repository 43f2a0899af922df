/*
 * Pattern-matching steps for rules that take apart s-expressions, threading a binding Frame
 * through a chain of small methods. Binder methods add one element of the input to the current
 * frame under a fixed key. Guard methods then evaluate a test in the environment extended with
 * that frame: they return the frame unchanged, the empty stream, or a flatmapped stream. Evaluator
 * methods compute each test by looking up the function bound to z164689 and applying it to a
 * two-part argument built from other bindings. Matchers check a functor or a list shape, then hand
 * the remaining elements to a binder and its guard, so the binder must run first.
 */
using System;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps{
public partial class com_ms_dll_DllLib_write2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Evaluates z164689 on an argument built with cross and Compound.consFunc: the value bound to
/// z164703, then the result of applying the value of m64788 to Compound.nil. The apply calls pass
/// null as their middle argument. This does the same as m66240.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166259(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
	.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64788)
	.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}


/// <summary>
/// Binds the whole expression under z164703 in the frame and returns that frame as the match
/// result. A Frame can be returned where a Flowable is expected, so it is itself a Flowable. The
/// cast of exp to Flowable assumes every Sexp reaching here is one.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66260(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
}

/// <summary>
/// Guard around z166255. The match result is either KStream.theEmptyStream or a Frame: an empty one
/// is passed straight through, and a Frame is adjoined to env so the test can see the bindings just
/// made. Both checks compare references, so only the shared empty-stream and Globals.FALSE
/// instances count.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66258(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tempReturn_q7891pt = null;
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((__tempReturn_q7891pt = z166255(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	{
				__tempReturn_q7891pt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A single-valued test acts as a boolean: any value other than Globals.FALSE keeps
				// the match. For example, a test returning FALSE yields the empty stream, and any
				// other single value returns matchresult unchanged.
				if (__tempReturn_q7891pt.isSingletonStream())
				{
					if (__tempReturn_q7891pt != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) __tempReturn_q7891pt = matchresult;
					else __tempReturn_q7891pt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A test that yields several values is expanded with flatmap through internal
					// function number 12 of this class, which is handed the original match result.
					// The other guards pass different function numbers.
					__tempReturn_q7891pt = __tempReturn_q7891pt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new Object[] { matchresult }));
				}
			}
			return __tempReturn_q7891pt;
}

/// <summary>
/// Same shape as z166259, but the first argument part is the value bound to m64558 and the second
/// is the result of calling the value of z164697 with Compound.nil. This does the same as m66236.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166255(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
	.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
	.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}


/// <summary>
/// Binds the expression under m64558 and returns the extended frame; z166237 does the same.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66256(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
}

/// <summary>
/// Guard around m66250, with the same pass, reject and expand rules as m66258. A multi-valued test
/// is flatmapped through internal function number 11 with the match result attached.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166253(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tempReturn_q7892pt = null;
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((__tempReturn_q7892pt = m66250(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	{
				__tempReturn_q7892pt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (__tempReturn_q7892pt.isSingletonStream())
				{
					if (__tempReturn_q7892pt != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) __tempReturn_q7892pt = matchresult;
					else __tempReturn_q7892pt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					__tempReturn_q7892pt = __tempReturn_q7892pt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new Object[] { matchresult }));
				}
			}
			return __tempReturn_q7892pt;
}

/// <summary>
/// Evaluates z164689 on the value bound to z164557 followed by the result of calling z164697 with
/// Compound.nil. A guard only reaches this after env has been adjoined with a frame, so the z164557
/// binding made by a binder such as z166251 is in scope.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66250(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
	.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
	.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}


/// <summary>
/// Binds the expression under z164557 and returns the frame; m66232 does the same.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166251(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
}

/// <summary>
/// Matches only when WfeHelper.wfeFunctorCheckExpression accepts exp against functor key m64576. A
/// non-null result is treated as a Compound, and its cdr (the arguments after the functor) goes to
/// z166247; a null result means no match and gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66248(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null) return z166247(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Accepts an argument list of exactly two elements. For (a b) it binds a under z164573 and then b
/// under m64556, and returns the frame; a list of length 0, 1 or 3 returns the empty stream. The
/// order of the two addBinding calls follows the order of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166247(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			int __z166247len__ = exp.Length();
			if (__z166247len__ == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Functor check against key z164583. On success the arguments after the functor are passed to
/// m66244; otherwise the empty stream is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166245(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null) return m66244(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// For a non-empty argument list, binds the first element under z164557 (m66232) and tests it with
/// the guard m66234. Every surviving frame is flatmapped through internal function number 10, which
/// carries the remaining elements, env and globals. An empty list fails with the empty stream, so
/// at least one argument is required.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66244(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return m66234(m66232(exp.car, cframe, env, globals), env, globals)
	.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Same pattern as m66244 for a different element. The head is bound under m64558 by z166237 and
/// checked by z166239, and the rest of the list, env and globals go to internal function number 9
/// through flatmap. Compound.nil input yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66230(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return z166239(z166237(exp.car, cframe, env, globals), env, globals)
	.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Matches a list of exactly one element: it must be non-nil and its cdr must be Compound.nil. For
/// (a), a is bound under z164703 by z166241 and tested by z166243. Both () and (a b) give the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166235(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return z166243(z166241(exp.car, cframe, env, globals), env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Guard around m66240, following the same empty, singleton and FALSE rules as m66258. A
/// multi-valued result is expanded through internal function number 8 with the match result
/// attached.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166243(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tempReturn_q7893pt = null;
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((__tempReturn_q7893pt = m66240(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	{
				__tempReturn_q7893pt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (__tempReturn_q7893pt.isSingletonStream())
				{
					if (__tempReturn_q7893pt != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) __tempReturn_q7893pt = matchresult;
					else __tempReturn_q7893pt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					__tempReturn_q7893pt = __tempReturn_q7893pt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[] { matchresult }));
				}
			}
			return __tempReturn_q7893pt;
}

/// <summary>
/// Applies z164689 to the value of z164703 followed by the result of calling m64788 with
/// Compound.nil. The value of z164703 comes from the frame z166241 built, which z166243 adjoined to
/// env before calling here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66240(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
	.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64788)
	.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}


/// <summary>
/// Binds the single list element under z164703 and returns the frame for z166243 to test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166241(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
}

/// <summary>
/// Guard around m66236, used by m66230 after z166237 has bound m64558. Apart from that, its
/// handling matches m66258, and a multi-valued result is flatmapped through internal function
/// number 7.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166239(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tempReturn_q7894pt = null;
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((__tempReturn_q7894pt = m66236(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	{
				__tempReturn_q7894pt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (__tempReturn_q7894pt.isSingletonStream())
				{
					if (__tempReturn_q7894pt != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) __tempReturn_q7894pt = matchresult;
					else __tempReturn_q7894pt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					__tempReturn_q7894pt = __tempReturn_q7894pt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[] { matchresult }));
				}
			}
			return __tempReturn_q7894pt;
}

/// <summary>
/// Applies z164689 to the value of m64558 followed by the result of calling z164697 with
/// Compound.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66236(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
	.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
	.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}


/// <summary>
/// Binds the head element under m64558 so that m66236 can read it once z166239 has adjoined the
/// frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166237(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
}

/// <summary>
/// Guard around z166231, used by m66244. The empty-stream check comes before the temporary is
/// declared, but the behaviour is the same as in the other guards. Non-FALSE single values keep the
/// frame, FALSE drops it, and a multi-valued result is flatmapped through internal function number
/// 6.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66234(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tempReturn_q7895pt = null;
			if (((__tempReturn_q7895pt = z166231(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	{
				__tempReturn_q7895pt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (__tempReturn_q7895pt.isSingletonStream())
				{
					if (__tempReturn_q7895pt != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) __tempReturn_q7895pt = matchresult;
					else __tempReturn_q7895pt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					__tempReturn_q7895pt = __tempReturn_q7895pt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[] { matchresult }));
				}
			}
			return __tempReturn_q7895pt;
}

/// <summary>
/// Applies z164689 to the value of z164557 followed by a second part. That second part is the value
/// of m65018 applied to a list formed by crossing xxxxx.z14487 onto Compound.nil, rather than to
/// Compound.nil as the other evaluators do.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166231(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
	.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018)
	.apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z14487.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
	.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}


/// <summary>
/// Binds the head element under z164557, which z166231 reads once m66234 has adjoined the resulting
/// frame to env.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66232(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
}
} }
