/*
 * Rewrites one matched expression form into a call built from functions bound in the environment.
 * apply binds the incoming arguments to z118155, and evaluate takes the head of that value and
 * tries two rules in order. The first rule is matchFieldAccess, which checks the functor and,
 * through bindFieldAccessArguments, binds two operands into a frame. The second is matchDefault,
 * which accepts what is left. After a field-access match the frame is adjoined to the environment
 * and translateFieldAccess makes three side-effect calls before building the result; a default
 * match yields Compound.nil.
 */
namespace Zenletia.JLCA.Maps{
public class com_ms_win32_NMITEMACTIVATE_iSubItem : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
public com_ms_win32_NMITEMACTIVATE_iSubItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
Zenletia.Kablok.Runtime.evaluator.environments.Environment tempVar_0 = null;
// MUtils.mmpat matches args against the pattern variable z118155 in the captured environment and
// returns the extended environment that evaluate reads from.
tempVar_0 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
return evaluate(tempVar_0, globals);

}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  tempVar_1 = null;
// getHead takes the first element of the value bound to z118155, and only that expression is
// dispatched on.
tempVar_1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempVar_2 = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame  tempVar_3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Each rule starts from the empty PairFrame.nil; a rule fails by returning KStream.theEmptyStream
// and succeeds by returning the frame of its bindings.
if (((tempVar_2 = matchFieldAccess(tempVar_1, tempVar_3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
// Adjoining puts m18172 and z118173 in scope; translateFieldAccess looks m18172 up by name, so it
// must run after this step.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempVar_2.getHead());
return translateFieldAccess(env, globals);
}
else if (((tempVar_2 = matchDefault(tempVar_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempVar_2.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

}
/// <summary>
/// Fallback rule: returns the given frame unchanged and adds no bindings, so it matches any
/// expression unless that frame is itself KStream.theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return  cframe;

}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable translateFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// cross with consFunc and Compound.nil wraps the value of z119831 into a one-element argument list
// for the function bound to m18160. forceAllSolutions runs the whole result stream now, and the
// result is then dropped; the next two lines repeat this for m19306 and then m19832, in that
// order.
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119831).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).forceAllSolutions();
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).forceAllSolutions();
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).forceAllSolutions();
// Builds the returned value: m18178 is applied to a one-element list holding the operand bound to
// m18172, and that stream is consed ahead of the constant xxxxx.m13896. For an operand a, m18162
// is applied to the two-element list (m18178(a) m13896).
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m13896).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals);

}
/// <summary>
/// wfeFunctorCheckExpression returns null when exp does not have the functor m18176, and that maps
/// to the empty stream; otherwise the operands after the functor (the cdr) go on to be bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFieldAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))) != null))
return bindFieldAccessArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFieldAccessArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Exactly two operands are required. For operands (a b) the frame gets m18172=a and then
// z118173=b, each addBinding result being reassigned to cframe. For (a) or (a b c) the result is
// theEmptyStream, so evaluate falls through to matchDefault.
if ((((int)exp.Length()) == 2)) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

}
}
}
