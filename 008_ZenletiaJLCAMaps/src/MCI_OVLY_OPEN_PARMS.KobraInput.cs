/*
 * Three ClosureAtom subclasses follow one rule-evaluation shape. apply takes the environment from
 * MUtils.mmpat for m12756 and args, and EvaluateRules tries MatchPattern on the head of that
 * binding. A match checks the functor through WfeHelper, then BindArguments returns a Frame of
 * bindings. That frame is adjoined to the environment before BuildResult runs. BuildResult first
 * forces every solution of z112761 applied to z115417, then returns a nested chain of looked-up
 * closures. The first and third classes differ only in the constant passed last to z112763, and
 * the second class takes one argument instead of two.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_MCI_OVLY_OPEN_PARMS_lpstrElementName : ClosureAtom
{
public com_ms_win32_MCI_OVLY_OPEN_PARMS_lpstrElementName(Environment env) : base(env)
{
}
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment matchEnv=null;
// EvaluateRules reads m12756 back from this environment to get the expression it matches.
matchEnv= MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
return EvaluateRules(matchEnv, globals);
}
public Flowable EvaluateRules(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Only the head of the value bound to m12756 is matched; any later elements of that stream are
// ignored.
Sexp exp = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead();
Flowable sf = null;
Frame cframe = PairFrame.nil;
// Failure is detected by reference comparison with KStream.theEmptyStream, which MatchPattern and
// BindArguments return when they do not match.
if ((sf = MatchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
{
// The cast assumes the head of the match result is a Frame. Adjoining it makes z112773 and m12774
// visible to the lookups in BuildResult.
env = env.adjoin((Frame)sf.getHead());
return BuildResult(env, globals);
}
else if ((sf = MatchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)sf.getHead());
return ((Flowable) Compound.nil);
}
else
return ((Flowable) Globals.FALSE);
}
/// <summary>
/// Returns the frame it is given unchanged. EvaluateRules passes PairFrame.nil, so the second
/// branch yields Compound.nil only if PairFrame.nil is not the empty-stream reference; otherwise
/// the result is Globals.FALSE.
/// </summary>
public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}
public Flowable BuildResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// All solutions of z112761 applied to the value of z115417 are forced here, and the result is
// discarded. This call always runs before the returned expression is evaluated.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115417)
.cross(Compound.consFunc, Compound.nil)
, null, globals)
.forceAllSolutions()
;
// For a matched call with arguments (a b), z112773 is a, so the result is z112763 applied to two
// arguments: z112779 applied to a, followed by the constant z114831. Each argument list is built
// by crossing with Compound.consFunc onto Compound.nil.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Compound)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773)
.cross(Compound.consFunc, Compound.nil)
, null, globals)
.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114831
.cross(Compound.consFunc, Compound.nil)
)
, null, globals) ;
}
public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The check returns null when the functor is not z112777. Otherwise the returned expression is
// treated as a Compound, and its cdr, the elements after the first, is passed to BindArguments.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
return BindArguments(((Compound)exp).cdr, cframe, env, globals);
return ((Flowable) KStream.theEmptyStream);

}
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly two arguments are required: (a b) binds z112773 to a and m12774 to b. Inputs such as (a)
// or (a b c) return the empty stream, so EvaluateRules falls through to MatchFallback.
if (exp.Length()==2)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
exp = exp.cdr;
return cframe;
}
return ((Flowable) KStream.theEmptyStream);
}
}public class com_ms_win32_MCI_OVLY_OPEN_PARMS_MCI_OVLY_OPEN_PARMS : ClosureAtom
{
public com_ms_win32_MCI_OVLY_OPEN_PARMS_MCI_OVLY_OPEN_PARMS(Environment env) : base(env)
{
}
/// <summary>
/// The entry point is the same as in the other two classes; only MatchPattern, BindArguments and
/// BuildResult differ.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment matchEnv=null;
matchEnv= MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
return EvaluateRules(matchEnv, globals);
}
public Flowable EvaluateRules(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Sexp exp = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead();
Flowable sf = null;
Frame cframe = PairFrame.nil;
if ((sf = MatchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)sf.getHead());
return BuildResult(env, globals);
}
else if ((sf = MatchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)sf.getHead());
return ((Flowable) Compound.nil);
}
else
return ((Flowable) Globals.FALSE);
}
public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}
public Flowable BuildResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// As in the first class, z112761 is forced over all its solutions before the result chain is
// built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115417)
.cross(Compound.consFunc, Compound.nil)
, null, globals)
.forceAllSolutions()
;
// The result is built from the inside out. z112765 is applied with no arguments, then m12764 is
// applied to that value. Next, z112763 is applied to that value and the constant m15418. After
// that, m12792 is applied to the z112763 result and to z112793, itself applied with no arguments.
// Finally z112791 is applied to that single value.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil, null, globals)
.cross(Compound.consFunc, Compound.nil)
, null, globals)
.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15418
.cross(Compound.consFunc, Compound.nil)
)
, null, globals)
.cross(Compound.consFunc,  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound)Compound.nil, null, globals)
.cross(Compound.consFunc, Compound.nil)
)
, null, globals)
.cross(Compound.consFunc, Compound.nil)
, null, globals) ;
}
public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The functor checked here is z112789, not the z112777 used by the other two classes.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)
return BindArguments(((Compound)exp).cdr, cframe, env, globals);
return ((Flowable) KStream.theEmptyStream);

}
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The argument list must be non-empty with nothing after its first element. For example, (a) binds
// m12774 to a, while () and (a b) return the empty stream.
if (exp!= Compound.nil&&exp.cdr== Compound.nil)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
return cframe;
}
return ((Flowable) KStream.theEmptyStream);
}
}public class com_ms_win32_MCI_OVLY_OPEN_PARMS_wDeviceID : ClosureAtom
{
public com_ms_win32_MCI_OVLY_OPEN_PARMS_wDeviceID(Environment env) : base(env)
{
}
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment matchEnv=null;
// The shape of apply and EvaluateRules is the same as in the first class.
matchEnv= MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
return EvaluateRules(matchEnv, globals);
}
public Flowable EvaluateRules(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Sexp exp = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead();
Flowable sf = null;
Frame cframe = PairFrame.nil;
if ((sf = MatchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)sf.getHead());
return BuildResult(env, globals);
}
else if ((sf = MatchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)sf.getHead());
return ((Flowable) Compound.nil);
}
else
return ((Flowable) Globals.FALSE);
}
public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}
public Flowable BuildResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115417)
.cross(Compound.consFunc, Compound.nil)
, null, globals)
.forceAllSolutions()
;
// This is identical to the first class's result except that the constant passed last to z112763 is
// m14850 instead of z114831.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Compound)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773)
.cross(Compound.consFunc, Compound.nil)
, null, globals)
.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14850
.cross(Compound.consFunc, Compound.nil)
)
, null, globals) ;
}
public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// This uses the same functor, z112777, as the first class, so both classes accept the same call
// shape.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
return BindArguments(((Compound)exp).cdr, cframe, env, globals);
return ((Flowable) KStream.theEmptyStream);

}
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// As in the first class, two arguments are required: the first is bound to z112773 and the second
// to m12774.
if (exp.Length()==2)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
exp = exp.cdr;
return cframe;
}
return ((Flowable) KStream.theEmptyStream);
}
}
}
