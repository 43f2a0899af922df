/*
 * Matches the arguments against one pattern, then rewrites the head of the term bound by that
 * match by trying four structural alternatives in a fixed order, with a fallback last. apply binds
 * the arguments into the closure environment. m79460 takes the head of the value bound to
 * xxxx.m77392 and hands it, with an empty frame, to each alternative until one yields a stream
 * other than theEmptyStream. Each alternative tests a functor, binds sub-terms into the frame with
 * addBinding, and runs a guard built on xxxx.z177587 for each of two bound slots. Steps that may
 * produce several frames resume through flatmap with a GenericInternalFunction whose integer label
 * is dispatched by call. The first frame of the winning alternative is adjoined to the environment
 * before the answer is read, so matching always completes before the result lookup or call.
 */
namespace Zenletia.JLCA.Maps {

using envjj=Zenletia.Kablok.Runtime.evaluator.environments;
using evaljj=Zenletia.Kablok.Runtime.evaluator;
using parsjj=Zenletia.Kablok.Runtime.parser.sexpressions;
using matcjj=Zenletia.Kablok.Runtime.matcher;
using utilsjj=Zenletia.Kablok.Runtime.utils;
using stejj=Zenletia.Kablok.Runtime.evaluator.streams;
/// <summary>
/// Closure atom whose apply is the only entry point. Every other method is one step of the match,
/// reached either directly or through call when a flatmap continuation fires. The class declares no
/// fields of its own; all state travels in frames, environments and continuation state arrays.
/// </summary>
public class java_sql_ResultSet_updateByte : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Passes env to ClosureAtom; apply later reads it back as this.env as the base for binding the
	/// arguments.
	/// </summary>
	public java_sql_ResultSet_updateByte (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)	: base(env) {}

	/// <summary>
	/// Ignores exp and uses args only to build an environment, so the answer depends entirely on
	/// what the pattern binds. It returns whatever m79460 returns: a looked-up value, the result of
	/// a zero-argument call, Compound.nil or Globals.FALSE.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var env = default(envjj.Environment);
		// mmpat matches args against xxxx.m77392 starting from this.env. The same xxxx.m77392 is
		// also the variable m79460 looks up, so the two uses must stay the same symbol.
		env = matcjj.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, this.env);
		// globals is passed on unchanged through every later step and into each guard call.
		return m79460(env, globals);
	}
	/// <summary>
	/// Returns on the first alternative that yields something other than theEmptyStream. Order
	/// matters: alternatives one and three both accept functor xxxx.z177419, and two and four both
	/// accept xxxx.z177423. Each pair differs only in the guard on the value bound to xxxx.z177679,
	/// so a term that passes both guards is handled by the earlier alternative.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79460(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var expr = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
		var result1 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		// Every alternative receives this empty PairFrame as its starting frame.
		var cframe = envjj.PairFrame.nil;
		// Only the head of the bound value is matched; any further elements of that stream are
		// never examined.
		expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
		// Alternative one has the shape (xxxx.z177419 (xxxx.m77416 a b) x y). Here x must pass the
		// m77588-based guard in z179465 and y the m77694 guard in m79470. The assignment inside
		// the condition keeps the frame stream for the body.
		if ((object)(result1 = z179475(expr , cframe , env , globals))!=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// Only the first frame is used, even when a multi-valued guard produced several.
			// Adjoining it makes a, b, x and y visible under their bound names to the lookup that
			// follows.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result1.getHead());
			// Alternatives one and three answer with the current value of xxxx.m77420 as it is,
			// without calling it.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
		}
		else if ((object)(result1 = m79486(expr , cframe , env , globals))!=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// Alternative two, (xxxx.z177423 x y), has matched. The same first-frame adjoin is
			// done so the call below runs in an environment where x and y are bound.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result1.getHead());
			// Unlike alternatives one and three, the value of xxxx.m77424 is invoked with an empty
			// argument list and a null expression, and its result stream is returned.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
		else if ((object)(result1 = m79500(expr , cframe , env , globals))!=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// Alternative three has the same shape as alternative one and is reached only after
			// alternatives one and two failed. Its second argument is guarded through z179491's
			// combination with xxxx.m77604 instead of xxxx.m77588.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result1.getHead());
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
		}
		else if ((object)(result1 = z179511(expr , cframe , env , globals))!=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// Alternative four mirrors alternative two but uses the m77604-based guard on its
			// first argument; like alternative two, it calls xxxx.m77424.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result1.getHead());
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
		else if ((object)(result1 = m79512(expr , envjj.PairFrame.nil , env , globals))!=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// m79512 returns the frame it was given unchanged, so this fallback succeeds whenever
			// PairFrame.nil is not theEmptyStream, and the reply is then Compound.nil.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result1.getHead());
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	/// <summary>
	/// Fallback matcher that inspects neither expr nor env and hands back cframe as its match
	/// result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79512(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe;
	}
	/// <summary>
	/// Entry to alternative four. wfeFunctorCheckExpression passes back a non-null expression when
	/// the functor is xxxx.z177423; a null counts as a mismatch, so the empty stream is returned
	/// and m79460 moves on.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179511(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null)	return	m79510(
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe , env , globals);
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches the first argument of alternative four; an empty argument list fails at once. The
	/// tail is checked later, by z179501, once frames for the first argument arrive.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79510(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// z179503 binds the first argument to xxxx.z177679, then z179505 filters the frame
			// through the m77604-based guard. The result holds zero, one or several copies of the
			// frame.
			var aux1 = z179505(z179503(exp.car,  cframe, env , globals), env , globals);
			var func = this;
			// Label 13 makes call resume in z179501.
			var lab = 13;
			// State for label 13: the remaining arguments, env and globals, which call reads back
			// in that index order.
			var stat = new object[]{exp.cdr, env, globals};
			// flatmap resumes matching once for each frame that survived the guard; with no
			// frames, theEmptyStream comes back and alternative four fails.
			return aux1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
		}
		else	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Second step of alternative four: exactly one element must remain, so (y) matches while () or
	/// (y z) fail. That element is bound to xxxx.m77694 and checked by the guard in z179509.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179501(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)	return	z179509(
			z179507(exp.car,  cframe, env , globals), env , globals);
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Filter for alternative four's xxxx.m77694 binding. An empty match passes straight through.
	/// Otherwise the guard runs in env extended with the frame, so it sees every binding made so
	/// far in this alternative.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179509(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)matchresult==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	return	matchresult;
		else {
			var result1 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			result1 = m79506(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			// A guard that yields nothing rejects the frame. By C# else pairing, the first else
			// below belongs to the FALSE test and the second to isSingletonStream. So a single
			// value keeps the frame unless it is Globals.FALSE, and only a multi-valued guard
			// reaches the flatmap branch.
			if ((object)result1==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result1.isSingletonStream())	if ((object)result1!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))	result1 = matchresult;
			else result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else {
				// Each value of a multi-valued guard goes to label 12, which emits the saved frame
				// for every non-FALSE value. A guard stream of three values with one FALSE among
				// them yields the frame twice.
				var func = this;
				var lab = 12;
				var stat = new object[]{matchresult};
				result1 = result1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
			}
			return	result1;
		}
	}
	/// <summary>
	/// Guard for alternative four's last slot. It applies the value of xxxx.z177587 to a
	/// two-element argument list: the value bound to xxxx.m77694, then the result of calling
	/// xxxx.z179469 with no arguments. The list is built with cross and consFunc, first around the
	/// z179469 result and nil, then around the m77694 value.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79506(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179469).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
			null,globals);
	}
	/// <summary>
	/// Binds the whole expression, unchecked, to xxxx.m77694 and returns the extended frame. The
	/// binding step has no failure path, so any rejection comes from the guard wrapped around it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179507(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
		return	cframe;
	}
	/// <summary>
	/// Filter for alternative four's xxxx.z177679 slot. It handles empty, single and multi-valued
	/// results the same way as z179509, but resumes through label 11.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179505(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)matchresult==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	return	matchresult;
		else {
			var result1 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			result1 = m79502(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if ((object)result1==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result1.isSingletonStream())	if ((object)result1!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))	result1 = matchresult;
			else result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else {
				var func = this;
				var lab = 11;
				var stat = new object[]{matchresult};
				result1 = result1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
			}
			return	result1;
		}
	}
	/// <summary>
	/// Applies xxxx.z177587 to the value bound to xxxx.z177679 and the result of calling
	/// xxxx.m77604 with no arguments. z179491 holds the same expression for alternative three.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79502(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
			null,globals);
	}
	/// <summary>
	/// Binds the first argument of alternative four to xxxx.z177679 and returns the extended frame
	/// for z179505 to filter.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179503(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
		return	cframe;
	}
	/// <summary>
	/// Entry to alternative three, with the same xxxx.z177419 functor test as z179475. It runs only
	/// after alternatives one and two both returned empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79500(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null)	return	z179499(
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe , env , globals);
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires at least one argument and matches it against the two-argument xxxx.m77416 form via
	/// z179489. Label 10 continues with the remaining arguments for each frame produced.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179499(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			var aux1 = z179489(exp.car,  cframe, env , globals);
			var func = this;
			var lab = 10;
			var stat = new object[]{exp.cdr, env, globals};
			return aux1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
		}
		else	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Second argument of alternative three: bound to xxxx.z177679 by m79492 and filtered by the
	/// m77604-based guard in m79494. The remaining list goes on through label 9.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179487(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			var aux1 = m79494(m79492(exp.car,  cframe, env , globals), env , globals);
			var func = this;
			var lab = 9;
			var stat = new object[]{exp.cdr, env, globals};
			return aux1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
		}
		else	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Last argument of alternative three: accepted only when exactly one element remains. It is
	/// bound to xxxx.m77694 and filtered by m79498.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79490(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)	return	m79498(
			m79496(exp.car,  cframe, env , globals), env , globals);
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Guard filter for alternative three's xxxx.m77694 slot. A FALSE single value drops the frame,
	/// and a multi-valued guard fans out through label 8.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79498(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)matchresult==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	return	matchresult;
		else {
			var result1 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			result1 = z179495(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if ((object)result1==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result1.isSingletonStream())	if ((object)result1!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))	result1 = matchresult;
			else result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else {
				var func = this;
				var lab = 8;
				var stat = new object[]{matchresult};
				result1 = result1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
			}
			return	result1;
		}
	}
	/// <summary>
	/// Applies xxxx.z177587 to the value bound to xxxx.m77694 and a fresh call of xxxx.z179469.
	/// This is the same check used on the last slot of every alternative, here evaluated with
	/// alternative three's bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179495(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179469).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
			null,globals);
	}
	/// <summary>
	/// Binds the last argument of alternative three to xxxx.m77694.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79496(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
		return	cframe;
	}
	/// <summary>
	/// Guard filter for alternative three's xxxx.z177679 slot, resuming through label 7 when the
	/// guard yields several values.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79494(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)matchresult==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	return	matchresult;
		else {
			var result1 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			result1 = z179491(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if ((object)result1==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result1.isSingletonStream())	if ((object)result1!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))	result1 = matchresult;
			else result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else {
				var func = this;
				var lab = 7;
				var stat = new object[]{matchresult};
				result1 = result1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
			}
			return	result1;
		}
	}
	/// <summary>
	/// Applies xxxx.z177587 to the xxxx.z177679 value and the result of calling xxxx.m77604 with no
	/// arguments. This guard is the only thing that separates alternative three from alternative
	/// one.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179491(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
			null,globals);
	}
	/// <summary>
	/// Binds the second argument of alternative three to xxxx.z177679.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79492(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
		return	cframe;
	}
	/// <summary>
	/// Checks that the first argument of alternative three has functor xxxx.m77416 before m79488
	/// checks its arity.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179489(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null)	return	m79488(
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe , env , globals);
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts exactly two sub-terms: for (xxxx.m77416 a b) the cdr is (a b), so a goes to
	/// xxxx.m77412 and b to xxxx.z177413. One or three sub-terms yield theEmptyStream. The
	/// sub-terms themselves are not tested further.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79488(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp.Length()==2)
		{
			// exp.car is read before exp advances, so the first sub-term always lands in
			// xxxx.m77412 and the second in xxxx.z177413.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			return	cframe;
		}
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Entry to alternative two: functor xxxx.z177423 is required, and on a mismatch m79460 tries
	/// alternative three.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79486(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null)	return	z179485(
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe , env , globals);
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Takes the first argument of alternative two, binds it to xxxx.z177679 and keeps the frame
	/// only if the m77588-based guard in m79480 holds. Label 6 resumes with the rest.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179485(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			var aux1 = m79480(m79478(exp.car,  cframe, env , globals), env , globals);
			var func = this;
			var lab = 6;
			var stat = new object[]{exp.cdr, env, globals};
			return aux1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
		}
		else	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires exactly one remaining argument for alternative two, so its full shape is
	/// (xxxx.z177423 x y). y is bound to xxxx.m77694 and checked by m79484.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79476(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)	return	m79484(
			m79482(exp.car,  cframe, env , globals), env , globals);
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Guard filter for alternative two's last argument; several guard values resume through label
	/// 5.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79484(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)matchresult==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	return	matchresult;
		else {
			var result1 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			result1 = z179481(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if ((object)result1==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result1.isSingletonStream())	if ((object)result1!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))	result1 = matchresult;
			else result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else {
				var func = this;
				var lab = 5;
				var stat = new object[]{matchresult};
				result1 = result1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
			}
			return	result1;
		}
	}
	/// <summary>
	/// The usual m77694 check, evaluated in the environment extended by alternative two's frame, so
	/// both x and y are bound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179481(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179469).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
			null,globals);
	}
	/// <summary>
	/// Binds alternative two's last argument to xxxx.m77694.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79482(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
		return	cframe;
	}
	/// <summary>
	/// Guard filter for alternative two's first argument; several guard values resume through label
	/// 4.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79480(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)matchresult==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	return	matchresult;
		else {
			var result1 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			result1 = z179477(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if ((object)result1==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result1.isSingletonStream())	if ((object)result1!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))	result1 = matchresult;
			else result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else {
				var func = this;
				var lab = 4;
				var stat = new object[]{matchresult};
				result1 = result1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
			}
			return	result1;
		}
	}
	/// <summary>
	/// Applies xxxx.z177587 to the xxxx.z177679 value and to the result of applying xxxx.m77588 to
	/// a one-element list made from xxxxx.m880. z179465 holds the same check for alternative one.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179477(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
			null,globals);
	}
	/// <summary>
	/// Binds alternative two's first argument to xxxx.z177679.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79478(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
		return	cframe;
	}
	/// <summary>
	/// Entry to alternative one: after the xxxx.z177419 functor test, the argument list goes to
	/// m79474. A null from wfeFunctorCheckExpression means the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179475(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null)	return	m79474(
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe , env , globals);
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches the first argument of alternative one against the two-argument xxxx.m77416 form. An
	/// empty argument list fails at once, and label 3 carries the rest forward.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79474(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			var aux1 = z179463(exp.car,  cframe, env , globals);
			var func = this;
			var lab = 3;
			var stat = new object[]{exp.cdr, env, globals};
			return aux1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
		}
		else	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Second argument of alternative one: bound to xxxx.z177679 and kept only if the m77588-based
	/// guard in m79468 holds. Label 2 continues with what is left.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179461(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			var aux1 = m79468(m79466(exp.car,  cframe, env , globals), env , globals);
			var func = this;
			var lab = 2;
			var stat = new object[]{exp.cdr, env, globals};
			return aux1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
		}
		else	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Last argument of alternative one: exactly one must remain, so the full shape is
	/// (xxxx.z177419 (xxxx.m77416 a b) x y). Four or more arguments fail here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79464(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)	return	z179473(
			z179471(exp.car,  cframe, env , globals), env , globals);
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Guard filter for alternative one's last argument, resuming through label 1 when the guard
	/// gives several values.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179473(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)matchresult==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	return	matchresult;
		else {
			var result1 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			result1 = m79470(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if ((object)result1==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result1.isSingletonStream())	if ((object)result1!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))	result1 = matchresult;
			else result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else {
				var func = this;
				var lab = 1;
				var stat = new object[]{matchresult};
				result1 = result1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
			}
			return	result1;
		}
	}
	/// <summary>
	/// The m77694 check for alternative one, run with a, b, x and y all visible through the
	/// adjoined frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79470(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z179469).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
			null,globals);
	}
	/// <summary>
	/// Binds alternative one's last argument to xxxx.m77694.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179471(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
		return	cframe;
	}
	/// <summary>
	/// Guard filter for alternative one's second argument. The frame survives only while the
	/// guard's value is not Globals.FALSE, and label 0 handles multiple values.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79468(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)matchresult==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	return	matchresult;
		else {
			var result1 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			result1 = z179465(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if ((object)result1==(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))	result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result1.isSingletonStream())	if ((object)result1!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))	result1 = matchresult;
			else result1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else {
				var func = this;
				var lab = 0;
				var stat = new object[]{matchresult};
				result1 = result1.flatmap(new utilsjj.GenericInternalFunction(func, lab,stat));
			}
			return	result1;
		}
	}
	/// <summary>
	/// The m77588-based check on alternative one's xxxx.z177679 value, identical in form to
	/// z179477.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179465(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc , env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
			null,globals);
	}
	/// <summary>
	/// Binds alternative one's second argument to xxxx.z177679.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79466(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
		return	cframe;
	}
	/// <summary>
	/// Functor test for the first argument of alternative one; only its arity is checked
	/// afterwards, by m79462.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179463(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null)	return	m79462(
			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe , env , globals);
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// The same two-sub-term binding as m79488, used by alternative one: (xxxx.m77416 a b) binds a
	/// to xxxx.m77412 and b to xxxx.z177413.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79462(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp.Length()==2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			return	cframe;
		}
		else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Continuation dispatcher: flatmap passes each stream element as arg, together with the label
	/// and state captured when the GenericInternalFunction was built. Labels 0, 1, 4, 5, 7, 8, 11
	/// and 12 come from guard filters: arg is one guard value and state[0] is the frame under test.
	/// Labels 2, 3, 6, 9, 10 and 13 come from list steps: arg is a frame and state holds the
	/// remaining arguments, env and globals.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		var result1 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		switch (label) {
			// Guard value for alternative one's second argument: any value other than
			// Globals.FALSE emits the saved frame, while FALSE emits nothing.
			case 0:
				if ((object)arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)	result1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// The same rule, applied to a guard value for alternative one's last argument.
			case 1:
				if ((object)arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)	result1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			break;
			// Continues alternative one at its last argument, with arg as the frame built so far.
			case 2:
				result1 =  m79464((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Continues alternative one at its second argument, once the xxxx.m77416 form has
			// matched.
			case 3:
				result1 =  z179461((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Guard value for alternative two's first argument.
			case 4:
				if ((object)arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)	result1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			break;
			// Guard value for alternative two's last argument.
			case 5:
				if ((object)arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)	result1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Continues alternative two at its last argument.
			case 6:
				result1 =  m79476((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Guard value for alternative three's second argument.
			case 7:
				if ((object)arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)	result1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			break;
			// Guard value for alternative three's last argument.
			case 8:
				if ((object)arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)	result1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Continues alternative three at its last argument.
			case 9:
				result1 =  m79490((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Continues alternative three at its second argument, once the xxxx.m77416 form has
			// matched.
			case 10:
				result1 =  z179487((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Guard value for alternative four's first argument.
			case 11:
				if ((object)arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)	result1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			break;
			// Guard value for alternative four's last argument.
			case 12:
				if ((object)arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)	result1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				else return	Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			// Continues alternative four at its last argument.
			case 13:
				result1 =  z179501((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
		}
		// What a label produced, either a stream of frames or the saved frame itself, becomes this
		// element's contribution to the flatmap result.
		return result1;
	}
}
}
