/*
 * Defines three closure atoms whose code is the same except for one constant passed on in
 * EvaluateFieldAccess. A call enters through apply, which passes the argument list, key z118155
 * and the captured environment to MUtils.mmpat. Match reads the head of that key back and hands it
 * to MatchPattern. MatchPattern checks the head against functor m18176, and BindArguments binds
 * exactly two operands into a frame. Match adjoins that frame to the environment before
 * EvaluateFieldAccess runs. When the pattern fails, Match tries MatchDefault and yields
 * Compound.nil, or Globals.FALSE if that also fails.
 */
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser;

using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
/// <summary>
/// Closure atom whose field access ends with the constant z114071; the two classes below take the
/// same steps with a different constant.
/// </summary>
public class com_ms_win32_MOUSEHOOKSTRUCT_pt_x : ClosureAtom
{
/// <summary>
/// The environment given here is kept by ClosureAtom and is the env that apply later passes to
/// MUtils.mmpat.
/// </summary>
public com_ms_win32_MOUSEHOOKSTRUCT_pt_x(Environment env) : base(env)
{
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment baseEnv;
// MUtils.mmpat combines args with key z118155 and the captured environment; Match reads that same
// key back, so the two places must keep using one key.
baseEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
return Match(baseEnv, globals);
}

public Flowable Match(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpSexp;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue;
Zenletia.Kablok.Runtime.evaluator.environments.Frame dummyFrame;
// Only the head of the value under z118155 is examined; this is the expression tested against the
// functor.
tmpSexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
returnValue = null;
dummyFrame = PairFrame.nil;
// KStream.theEmptyStream is the failure marker throughout; a reference comparison against it picks
// the branch, so any other return, even a frame with no bindings, counts as a match.
if (!((returnValue = MatchPattern(tmpSexp, dummyFrame, env, globals)) == KStream.theEmptyStream))
{

// The operands bound under m18172 and z118173 must be in the environment before
// EvaluateFieldAccess runs, because it looks up m18172.
env = env.adjoin(((Frame)returnValue.getHead()));
return EvaluateFieldAccess(env, globals);
}

else if (!((returnValue = MatchDefault(tmpSexp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
{

env = env.adjoin(((Frame)returnValue.getHead()));
return Compound.nil;
}
// Returned only when both the pattern and the default report the empty stream.
return Globals.FALSE;
}

/// <summary>
/// Accepts any expression: expr is not inspected and the frame passed in comes back as the result.
/// </summary>
public Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
return cframe;
}

public Flowable EvaluateFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Applies m18160 to a one-element list holding the value of m18804; forceAllSolutions drives the
// whole result stream and the value is dropped, so this call runs only for its effect and comes
// before the return expression.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18804).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
// Builds the result inside out: m18178 is applied to a list holding the first operand (m18172),
// that result is consed onto a list containing the constant z114071, and m18162 is applied to the
// two-element list. For operands (a b), m18162 receives the m18178 result for a, followed by
// z114071.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z114071)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
}

public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// wfeFunctorCheckExpression gives null when exp does not fit functor m18176; a non-null result is
// cast to Compound, so its cdr is the operand list after the functor.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) != null)
return BindArguments(((Compound)(exp)).cdr, cframe, env, globals);
else 
return KStream.theEmptyStream;
}

public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly two operands are required: for (f a b), a is bound to m18172 and b to z118173, while one
// or three operands give the empty stream and send Match to its fallback.
if (exp.Length() == 2)
{

// The frame returned by addBinding is kept and then extended by the second binding, so both
// bindings end up in the frame returned.
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable)(exp.car))));
exp = exp.cdr;

cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable)(exp.car))));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same scheme as the class above; only the constant passed to m18162 in EvaluateFieldAccess
/// differs.
/// </summary>
public class com_ms_win32_MOUSEHOOKSTRUCT_pt_y : ClosureAtom
{
public com_ms_win32_MOUSEHOOKSTRUCT_pt_y(Environment env) : base(env)
{
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment baseEnv;
baseEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
// The environment built under z118155 is the only input Match reads.
return Match(baseEnv, globals);
}

public Flowable Match(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpSexp;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue;
Zenletia.Kablok.Runtime.evaluator.environments.Frame dummyFrame;
tmpSexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
returnValue = null;
dummyFrame = PairFrame.nil;
if (!((returnValue = MatchPattern(tmpSexp, dummyFrame, env, globals)) == KStream.theEmptyStream))
{

env = env.adjoin(((Frame)returnValue.getHead()));
// Runs only after the two operands have been adjoined to the environment.
return EvaluateFieldAccess(env, globals);
}

else if (!((returnValue = MatchDefault(tmpSexp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
{

env = env.adjoin(((Frame)returnValue.getHead()));
// The fallback result is Compound.nil, the same as in the other two classes.
return Compound.nil;
}
return Globals.FALSE;
}

public Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
return cframe;
}

public Flowable EvaluateFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18804).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
// Same nesting as the first class, but the constant that follows the m18178 result is z114081.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z114081)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
}

public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The functor checked is m18176, the same as in the other two classes, so the classes differ only
// in what EvaluateFieldAccess builds.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) != null)
return BindArguments(((Compound)(exp)).cdr, cframe, env, globals);
else 
return KStream.theEmptyStream;
}

public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The same two-operand rule applies here: any other count makes Match fall back to MatchDefault.
if (exp.Length() == 2)
{

cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable)(exp.car))));
exp = exp.cdr;

cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable)(exp.car))));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
}
/// <summary>
/// Third closure atom of the same shape; its field access appends the constant z118861.
/// </summary>
public class com_ms_win32_MOUSEHOOKSTRUCT_wHitTestCode : ClosureAtom
{
public com_ms_win32_MOUSEHOOKSTRUCT_wHitTestCode(Environment env) : base(env)
{
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment baseEnv;
baseEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
// The result of Match is returned unchanged: the m18162 result, Compound.nil or Globals.FALSE.
return Match(baseEnv, globals);
}

public Flowable Match(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpSexp;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue;
Zenletia.Kablok.Runtime.evaluator.environments.Frame dummyFrame;
tmpSexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
returnValue = null;
dummyFrame = PairFrame.nil;
if (!((returnValue = MatchPattern(tmpSexp, dummyFrame, env, globals)) == KStream.theEmptyStream))
{

env = env.adjoin(((Frame)returnValue.getHead()));
// EvaluateFieldAccess reads m18172, so it depends on the adjoin just before it.
return EvaluateFieldAccess(env, globals);
}

else if (!((returnValue = MatchDefault(tmpSexp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
{

env = env.adjoin(((Frame)returnValue.getHead()));
return Compound.nil;
}
// Returned only when both match attempts give the empty stream.
return Globals.FALSE;
}

public Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
return cframe;
}

public Flowable EvaluateFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Effect-only call, the same as in the other classes: the m18160 result is forced fully and then
// dropped.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18804).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
// Here the constant placed after the m18178 result is z118861; m18162 receives that two-element
// list.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118861)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
}

public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) != null)
return BindArguments(((Compound)(exp)).cdr, cframe, env, globals);
else 
return KStream.theEmptyStream;
}

public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Requires two operands; the second is bound under z118173 but is not read by this class's
// EvaluateFieldAccess.
if (exp.Length() == 2)
{

cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable)(exp.car))));
exp = exp.cdr;

cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable)(exp.car))));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
}
}
