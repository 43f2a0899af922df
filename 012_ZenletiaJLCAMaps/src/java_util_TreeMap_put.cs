/*
 * Defines a closure that matches its call arguments against three shapes and acts on the first one
 * that fits. apply binds the arguments through MUtils.mmpat, then m66436 tries three matchers in a
 * fixed order. The first wants a z158839 form whose first argument is a two-element z158835 form
 * followed by exactly two more arguments. The second wants a z158847 form with exactly two
 * arguments, and the third is a fallback that binds nothing. A matcher fails by returning
 * KStream.theEmptyStream, and the head of a successful result is adjoined to the environment as a
 * frame. Stream continuations are GenericInternalFunction or ifinternalfunction objects that carry
 * integer labels, so those labels must stay in step with the switch cases in call and ifmethod.
 */
namespace Zenletia.JLCA.Maps {
/// <summary>
/// The continuation objects built here receive this instance, and the labels they carry are the
/// cases handled by call and ifmethod.
/// </summary>
public class java_util_TreeMap_put : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// The environment given here is kept by the base ClosureAtom, and apply passes it as env to
	/// MUtils.mmpat, so argument bindings are made relative to it.
	/// </summary>
	public java_util_TreeMap_put(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)	: base(env) {
	}
	/// <summary>
	/// The exp parameter is unused. Only args is matched, against the pattern symbol z158819.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null ;
		// The match result must be an Environment that binds z158819, because m66436 reads that
		// name back from it.
		env1 = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env) ;
		return m66436(env1, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66436(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// getHead takes the first element of the value bound to z158819. That single expression is
		// what the three matchers test.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp method = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null ;
		// Each matcher starts from the empty PairFrame.nil and adds bindings only as its shape
		// checks pass.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
		// A miss is detected by reference identity with the theEmptyStream singleton. Example: for
		// a z158839 form holding (z158835 a b), c and d, the result's head binds z158831=a,
		// m58832=b, m58916=c and z158917=d.
		if ((object)((result = z166441(method, cframe, env, globals))) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// env is reassigned so that m66442, which reads the pattern variables by lookup, sees
			// the adjoined frame.
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object)result.getHead())));
			return m66442(env, globals);
		} else if ((object)((result = m66446(method, cframe, env, globals))) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object)result.getHead())));
			// The frame is adjoined, but the value returned comes from calling whatever m58848 is
			// bound to, with an empty argument list and a null exp.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		} else if ((object)((result = z166447(method, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object)result.getHead())));
			// A fallback match yields Compound.nil. Globals.FALSE is returned only when all three
			// tests see theEmptyStream.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	/// <summary>
	/// Ignores expr, env and globals and returns its input frame unchanged, so this matcher never
	/// rejects.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166447(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe;
	}
	/// <summary>
	/// wfeFunctorCheckExpression with z158847 gives null on a miss, which becomes theEmptyStream.
	/// On a hit, the argument list after the functor goes to z166445.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66446(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847))) != null) return z166445(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166445(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Exactly two arguments are required; any other count, zero included, returns
		// theEmptyStream.
		if (exp.Length() == 2) {
			// The first argument binds to m58916 and the second to z158917, added to cframe in
			// that order.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
			exp = exp.cdr;
			return cframe;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Body for the first shape. It applies the value of z158841 to four arguments and forces every
	/// solution, then returns m58844 applied to z164383.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66442(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158841);
		// variable is z159331 applied to the value of z158831, the first element of the inner
		// z158835 form.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable variable = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159331).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		java_util_TreeMap_put context_0 = this;
		// Label 2 routes each element of the variable stream to z166443 through call.
		int label_0 = 2;
		// call unpacks this array as state[0]=env and state[1]=globals, so the order must match.
		object[] captured_0 = new object[] { env, globals };
		// The four arguments to test, in order, are described next. First is the variable stream
		// after z166443, then through the ifinternalfunction with labels 142 and 141. Second is
		// the result of defining z164383 as m60530 applied to m64384 and to z160829 called with no
		// arguments. Third is z159135 applied to m58844 of z164383 and to z159343 of the m58844
		// values of z158831 and m58916. Fourth is z159135 applied to that same z159343 form and to
		// m58844 of z158917. forceAllSolutions makes test run to completion before the return.
		test.apply(variable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(context_0, label_0, captured_0)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(142, 141, this, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z164383, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m60530).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m64384.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z160829).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159135).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z164383).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159343).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159135).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159343).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
		// C# evaluates arguments left to right, so z164383 is defined in the second argument
		// before the third argument, and this return, look it up. Reordering those arguments would
		// break both lookups.
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z164383).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	/// <summary>
	/// Continuation for label 2. Example: arg FALSE with z159331 yielding TRUE gives TRUE. Arg TRUE
	/// is returned at once without consulting m58916.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166443(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Only constant values are accepted; a symbolic value throws UnknownErrorException.
		if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		// Compared by reference, so only the Globals.FALSE singleton takes this path.
		if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
			// On FALSE, z159331 is applied to the value of m58916, and each result passes through
			// m66444 via label 1.
			var test = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159331).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			java_util_TreeMap_put context_c = this;
			int label_c = 1;
			object[] captured_c = new object[] { env, globals };
			return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(context_c, label_c, captured_c));
		} else return arg;
	}
	/// <summary>
	/// Continuation for label 1. It throws on a symbolic value and otherwise returns the value
	/// unchanged, FALSE included.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66444(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; else return arg;
	}
	/// <summary>
	/// Matches the outer z158839 form. A null functor check becomes theEmptyStream; on a hit, the
	/// arguments after the functor go to m66440.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166441(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839))) != null) return m66440(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66440(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// An empty argument list fails. Otherwise the first argument must match z166439, and the
		// remaining arguments are checked per resulting frame.
		if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			var test = z166439(exp.car, cframe, env, globals);
			java_util_TreeMap_put context_9 = this;
			int label_9 = 0;
			// call reads state[0] as the remaining arguments, state[1] as env and state[2] as
			// globals.
			object[] captured_9 = new object[] { exp.cdr, env, globals };
			return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(context_9, label_9, captured_9));
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Label 0 target. The frame arrives as arg from z166439's match, and exactly two remaining
	/// arguments are bound onto it as m58916 and z158917. That puts all four pattern names in one
	/// frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166437(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
			exp = exp.cdr;
			return cframe;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches the inner z158835 form that must sit in first-argument position. On success, its
	/// argument list goes to m66438.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166439(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835))) != null) return m66438(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66438(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Exactly two arguments: the first binds z158831 and the second m58832, added to the frame
		// passed in, which is PairFrame.nil when called from m66436.
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
			exp = exp.cdr;
			return cframe;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Dispatches the GenericInternalFunction labels created here: 0 from m66440, 2 from m66442 and
	/// 1 from z166443. Label 0 carries three state entries and labels 1 and 2 carry two. Any other
	/// label returns null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch (label) {
		case (0) :
		result = z166437(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
		break;
		case (1) :
		result = m66444(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
		break;
		case (2) :
		result = z166443(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
		break;}
		return result;
	}
/// <summary>
/// Resolves the two labels given to the ifinternalfunction in m66442; any other label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(
	int label,
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch(label) {
		// Label 141 yields Globals.TRUE without reading env.
		case 141: result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; break;
		// Label 142 applies z158925 to the value of m59328 as a one-element argument list.
		case 142: result = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158925).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59328).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); break;
		}
		return result;
	}
}
}
