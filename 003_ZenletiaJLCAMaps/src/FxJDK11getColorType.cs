/*
 * A closure atom that picks one of several actions by matching the structure of its argument.
 * apply binds the argument list into the variable m8, and evaluateClauses tries four patterns on
 * the head of that value in a fixed order, falling back to a default. Each pattern checks a
 * functor, binds pieces of the expression (m20, z121, m76) into a frame, and then filters the
 * frame by calling the function bound to z1103 on the value of m76 and on the result of m104
 * applied to a constant; the frame survives only for non-FALSE results. The first surviving frame
 * is adjoined to the environment, and the function bound to m12 or z135 is invoked with no
 * arguments. Stream continuations created during matching come back through call, which dispatches
 * on an integer label.
 */
namespace Zenletia.JLCA.Maps{using Zenletia.Kablok.Runtime.matcher;public class com_ms_fx_FxJDK11_getColorType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public com_ms_fx_FxJDK11_getColorType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
/// <summary>
/// Matches the incoming argument compound against m8 with MUtils.mmpat. The env used here is not a
/// parameter; it is the environment the closure holds, inherited from ClosureAtom. The environment
/// that mmpat returns goes to evaluateClauses, which selects the clause and produces the result
/// stream.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Environment tmp__0=null;tmp__0=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args,env);return evaluateClauses(tmp__0, globals);}
/// <summary>
/// Reads the head of the value bound to m8 and tries the clauses strictly in the order 1, 2, 3, 4,
/// then default, each starting from the empty PairFrame.nil. The first clause whose stream is not
/// theEmptyStream wins. Only the head frame of that stream is adjoined, so any further frames are
/// dropped. Patterns 1 and 3 check the same shape, as do patterns 2 and 4, so the later pattern of
/// each pair is reached only when the earlier one's test rejects. Reordering the branches changes
/// which function runs for inputs that both patterns accept.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp__1=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp__2=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp__3=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if((System.Object)(tmp__2=matchPattern1(tmp__1,tmp__3,env,globals))!=(System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp__2.getHead());return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);} else if((System.Object)(tmp__2=matchPattern2(tmp__1,tmp__3,env,globals))!=(System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp__2.getHead());return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);} else if((System.Object)(tmp__2=matchPattern3(tmp__1,tmp__3,env,globals))!=(System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp__2.getHead());return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);} else if((System.Object)(tmp__2=matchPattern4(tmp__1,tmp__3,env,globals))!=(System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp__2.getHead());return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);} else if((System.Object)(tmp__2=matchDefault(tmp__1,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=(System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp__2.getHead());return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
/// <summary>
/// Accepts any expression and returns the incoming frame as it is. From evaluateClauses that frame
/// is PairFrame.nil, so the default clause adds no bindings and evaluateClauses then returns
/// Compound.nil.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return cframe;}
/// <summary>
/// Passes only when the expression has functor m34. wfeFunctorCheckExpression yields null
/// otherwise, which becomes theEmptyStream. This is the same shape check as matchPattern2, so the
/// two patterns differ only in the constant their tests pass to m104.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)(exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)return matchPattern4Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
cframe,env,globals);return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Accepts exactly one argument, meaning the list is non-nil and its cdr is nil. Zero arguments, or
/// two or more, give theEmptyStream. The single argument is bound to m76, and the frame is then run
/// through filterPattern4.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern4Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)exp!=(System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&(System.Object)exp.cdr==(System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return 
filterPattern4(bindPattern4Value(exp.car,cframe,env,globals),env,globals);return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Turns the test result into an accept or reject without altering the frame. An empty frame stream
/// short-circuits before the test runs. The test is evaluated in env extended with the candidate
/// frame, so m76 is visible to it. An empty test stream rejects. A singleton accepts unless it is
/// FALSE itself. A multi-valued stream is flatmapped through call label 5, which yields the frame
/// once per non-FALSE value; for example, two non-FALSE values and one FALSE give the frame twice.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable filterPattern4(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)matchresult==(System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp__4=null;tmp__4=testPattern4(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);if((System.Object)tmp__4==(System.Object)
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)tmp__4= 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else if(tmp__4.isSingletonStream())if((System.Object)tmp__4!=(System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)tmp__4=matchresult;else tmp__4= 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else tmp__4=tmp__4.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new
Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,matchresult));return tmp__4;}
/// <summary>
/// Calls the function bound to z1103 with a two-element argument list: the value of m76, then the
/// result of calling m104 on the one-element list holding xxxxx.z1121. Each list is built with
/// cross and consFunc, consing each component onto the part after it and ending in Compound.nil.
/// The call is identical to testPattern3. Patterns 1 and 2 use z1105 in place of z1121, and that
/// constant is the only point where the paired patterns differ.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable testPattern4(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1121).cross(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,
globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Extends the frame with a binding of m76 to the sole argument and returns the extended frame as
/// the match result. The cast to Flowable throws if the argument is not one.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindPattern4Value(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){cframe=cframe.addBinding(new
Zenletia.Kablok.Runtime.evaluator.environments.Binding(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));return cframe;}
/// <summary>
/// Requires functor z131, the same check as matchPattern1. In evaluateClauses this pattern is tried
/// only after patterns 1 and 2 have both yielded theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)(exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)return matchPattern3Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
cframe,env,globals);return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires at least one argument. The first argument must pass matchPattern3First. Each frame that
/// step yields is handed, through call label 4, to matchPattern3Rest along with the remaining
/// arguments, env and globals, which are captured as state[0], state[1] and state[2]. For example,
/// z131(m24(a, b), c) reaches matchPattern3Rest with rest list (c) and a frame binding m20 to a and
/// z121 to b.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern3Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)exp!=(System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return
matchPattern3First(exp.car,cframe,env,globals).flatmap
((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new
Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,exp.cdr,env,globals));return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires exactly one remaining argument, so the whole expression must have exactly two
/// arguments. That argument is bound to m76 on top of the frame from matchPattern3First, and the
/// frame is then filtered by filterPattern3 in the env captured by matchPattern3Args.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern3Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)exp!=(System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&(System.Object)exp.cdr==(System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return
filterPattern3(bindPattern3Value(exp.car,cframe,env,globals),env,globals);return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Applies the same accept or reject rule as filterPattern4, routing multi-valued test results
/// through call label 3. The candidate frame here carries m20 and z121 as well as m76, and all
/// three are visible while testPattern3 runs.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable filterPattern3(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)matchresult==(System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp__5=null;tmp__5=testPattern3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);if((System.Object)tmp__5==(System.Object)
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)tmp__5= 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else if(tmp__5.isSingletonStream())if((System.Object)tmp__5!=(System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)tmp__5=matchresult;else tmp__5= 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else tmp__5=tmp__5.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new
Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,matchresult));return tmp__5;}
/// <summary>
/// Calls z1103 on the value of m76 and on m104 applied to xxxxx.z1121, the same call as
/// testPattern4. If testPattern1 and this test both reject a z131 expression, only the default
/// clause is left to accept it.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable testPattern3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1121).cross(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,
globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds m76 to the second top-level argument on top of the frame from matchPattern3First, so the
/// m20 and z121 bindings are kept alongside it.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindPattern3Value(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){cframe=cframe.addBinding(new
Zenletia.Kablok.Runtime.evaluator.environments.Binding(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));return cframe;}
/// <summary>
/// Checks that the first argument has functor m24. Any other head gives theEmptyStream, which
/// rejects the whole pattern before the remaining arguments are examined.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern3First(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)(exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)return matchPattern3FirstArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
cframe,env,globals);return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires exactly two sub-arguments, counted by Length(). The first is bound to m20 and the
/// second to z121, in that order, on the frame passed in, which is PairFrame.nil when the call
/// starts from evaluateClauses. One or three sub-arguments give theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern3FirstArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(exp.Length()==2){cframe=cframe.addBinding(new
Zenletia.Kablok.Runtime.evaluator.environments.Binding(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));exp=exp.cdr;
// After the advance, exp.car is the second of the two sub-arguments; the Length check guarantees
// that it exists.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));exp=exp.cdr;return cframe;}return 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires functor m34, the same check as matchPattern4. Pattern 2 is tried first, so pattern 4
/// can win for an m34 expression only when this pattern's test rejects it.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)(exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)return matchPattern2Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
cframe,env,globals);return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Accepts exactly one argument, as matchPattern4Args does; any other count yields theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern2Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)exp!=(System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&(System.Object)exp.cdr==(System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return 
filterPattern2(bindPattern2Value(exp.car,cframe,env,globals),env,globals);return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Uses the same accept or reject logic as the other filters. Call label 2 handles multi-valued
/// test results by keeping the frame once for each non-FALSE value.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable filterPattern2(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)matchresult==(System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp__6=null;tmp__6=testPattern2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);if((System.Object)tmp__6==(System.Object)
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)tmp__6= 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else if(tmp__6.isSingletonStream())if((System.Object)tmp__6!=(System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)tmp__6=matchresult;else tmp__6= 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else tmp__6=tmp__6.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new
Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,matchresult));return tmp__6;}
/// <summary>
/// Calls z1103 on the value of m76 and on m104 applied to xxxxx.z1105. testPattern1 uses the same
/// constant, while patterns 3 and 4 use z1121.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable testPattern2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1105).cross(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,
globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds m76 directly on the frame passed in, which is PairFrame.nil from evaluateClauses. Pattern
/// 2 makes no other bindings.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindPattern2Value(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){cframe=cframe.addBinding(new
Zenletia.Kablok.Runtime.evaluator.environments.Binding(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));return cframe;}
/// <summary>
/// The first clause evaluateClauses tries. It requires functor z131 with an m24-headed first
/// argument, and it shares that whole shape with pattern 3.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)(exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)return matchPattern1Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
cframe,env,globals);return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Splits the arguments the same way as matchPattern3Args. Each frame from matchPattern1First
/// continues through call label 1 into matchPattern1Rest, with the rest list, env and globals
/// stored in the state array in that order.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern1Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)exp!=(System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return
matchPattern1First(exp.car,cframe,env,globals).flatmap
((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new
Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,exp.cdr,env,globals));return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires exactly one argument after the m24 argument. An argument list of length three leaves a
/// rest of length two, whose cdr is not nil, so the result is theEmptyStream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern1Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)exp!=(System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&(System.Object)exp.cdr==(System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return
filterPattern1(bindPattern1Value(exp.car,cframe,env,globals),env,globals);return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Call label 0 handles multi-valued test results, keeping the frame once for each non-FALSE value.
/// An empty or single FALSE result rejects the frame.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable filterPattern1(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)matchresult==(System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp__7=null;tmp__7=testPattern1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);if((System.Object)tmp__7==(System.Object)
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)tmp__7= 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else if(tmp__7.isSingletonStream())if((System.Object)tmp__7!=(System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)tmp__7=matchresult;else tmp__7= 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else tmp__7=tmp__7.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new
Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,matchresult));return tmp__7;}
/// <summary>
/// Makes the same call as testPattern2, using xxxxx.z1105. Here the environment also carries m20
/// and z121 from the nested argument, although the call reads only m76.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable testPattern1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1105).cross(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,
globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds m76 to the argument that follows the m24 argument, on top of the frame that already holds
/// m20 and z121.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindPattern1Value(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){cframe=cframe.addBinding(new
Zenletia.Kablok.Runtime.evaluator.environments.Binding(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));return cframe;}
/// <summary>
/// Checks that the first argument has functor m24. If it does not, the result is theEmptyStream,
/// and the flatmap in matchPattern1Args then produces nothing.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern1First(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((System.Object)(exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)return matchPattern1FirstArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
cframe,env,globals);return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires exactly two sub-arguments, counted by Length(). The first is bound to m20 and the
/// second to z121, extending the frame passed in from matchPattern1Args.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern1FirstArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(exp.Length()==2){cframe=cframe.addBinding(new
Zenletia.Kablok.Runtime.evaluator.environments.Binding(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));exp=exp.cdr;
// After the advance, exp.car is the second sub-argument; the Length check guarantees that it is
// present.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));exp=exp.cdr;return cframe;}return 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Resumes continuations created by GenericInternalFunction with this instance and a label, and
/// state holds the extra constructor arguments in the order they were given. Labels 0, 2, 3 and 5
/// come from filterPattern1, 2, 3 and 4. They map each test value to the saved frame in state[0],
/// or to theEmptyStream when the value is FALSE. Labels 1 and 4 come from matchPattern1Args and
/// matchPattern3Args and resume matching with arg as the frame from the First step. Any other label
/// returns null.
/// </summary>
public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,System.Object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp__8=null;switch(label){case 0:if((System.Object)arg!=(System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)tmp__8=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;break;case 1:tmp__8=matchPattern1Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;case 2:if((System.Object)arg!=(System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)tmp__8=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;break;case 3:if((System.Object)arg!=(System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)tmp__8=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;break;case 4:tmp__8=matchPattern3Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;case 5:if((System.Object)arg!=(System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)tmp__8=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;break;}return tmp__8;}}}
