/*
 * Matches a call's argument list against a stored pattern, then picks one of nine rule
 * alternatives for the bound expression and returns a looked-up value, the result of calling a
 * looked-up function, Compound.nil or Globals.FALSE. Each alternative checks the expression's
 * functor and walks its arguments one element at a time. It binds each element in a Frame and runs
 * a guard that must answer something other than FALSE before the frame moves on. Steps are chained
 * as Flowable streams: one step's frames reach the next through flatmap with a
 * GenericInternalFunction, whose label and state come back into this class through call.
 * Alternatives are tried strictly in order, and the first one that yields a frame decides the
 * result.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// Closure whose apply is the only entry point. Every other public method is one step of a match
/// alternative, reached either directly or through call while a stream is flatmapped.
/// </summary>
public class java_sql_ResultSet_updateObject : ClosureAtom {
/// <summary>
/// Hands the environment to ClosureAtom; apply later matches its arguments against the env held by
/// the base class.
/// </summary>
public java_sql_ResultSet_updateObject(Environment env):base(env)
{
}
 /// <summary>
 /// Only args and globals feed the match; the pattern and the rule bodies are resolved through env.
 /// </summary>
 public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
 Environment matchenv = null;
 // MUtils.mmpat matches args against the pattern xxxx.m77392; the resulting environment holds the
 // binding that z179971 reads back.
 matchenv = MUtils.mmpat(xxxx.m77392,args,env);
 // The matched environment replaces the closure's own env for the rule dispatch.
 return z179971(matchenv,globals);
}

/// <summary>
/// Tries the eight specific alternatives in fixed order and then a catch-all. Every test returns
/// either KStream.theEmptyStream (no match) or a stream of frames, and only the first frame of the
/// first non-empty stream is used. When an argument value would satisfy two alternatives, the
/// earlier one wins: alternative 1 beats 3 and 6 beats 8, because they differ only in the guard on
/// z177679.
/// </summary>
public Flowable z179971(Environment env,Globals globals){
 // Only the head of the value bound to m77392 is matched, so later values in that stream are not
 // tried here.
 Sexp exp = env.lookupVariable(xxxx.m77392).getHead();
 // Holds each alternative's result in turn; it is reassigned inside every condition of the chain.
 Flowable matchresult = null;
 // Each alternative starts from this empty frame, so bindings made by a failed alternative never
 // reach the next one.
 Frame cframe = PairFrame.nil;
 // Alternative 1 has functor z177419, a leading m77416 pair and three guarded values; the test
 // succeeds when the stream it returns is not the empty stream.
 if ((matchresult = m79990(exp,cframe,env,globals)) != KStream.theEmptyStream){
 // Adjoins the first successful frame so that pattern variables such as m77412, z177679 and m77694
 // become visible for the answer.
 env = env.adjoin(((Frame )matchresult.getHead()));
 // Alternatives 1, 3, 5 and 7, which are the z177419 forms, all answer with the value bound to
 // m77420.
 return env.lookupVariable(xxxx.m77420);
 }
 else if ((matchresult = m80006(exp,cframe,env,globals)) != KStream.theEmptyStream){
 // Alternative 2 has functor z177423, no leading pair and three guarded values.
 env = env.adjoin(((Frame )matchresult.getHead()));
 // Alternatives 2, 4, 6 and 8, which are the z177423 forms, call the function bound to m77424 with
 // an empty argument list and a null expression, and return whatever it produces.
 return env.lookupVariable(xxxx.m77424).apply(((Compound )Compound.nil),null,globals);
 }
 else if ((matchresult = z180025(exp,cframe,env,globals)) != KStream.theEmptyStream){
 // Alternative 3 has the same shape as alternative 1, but z177679 is guarded by m77604() instead
 // of m77588 applied to xxxxx.m880.
 env = env.adjoin(((Frame )matchresult.getHead()));
 // Gives the same kind of answer as alternative 1: the value bound to m77420.
 return env.lookupVariable(xxxx.m77420);
 }
 else if ((matchresult = z180041(exp,cframe,env,globals)) != KStream.theEmptyStream){
 // Alternative 4 mirrors alternative 3 without the leading pair: three values, with z177679
 // guarded by m77604().
 env = env.adjoin(((Frame )matchresult.getHead()));
 // Gives the same kind of answer as alternative 2, calling m77424 with no arguments.
 return env.lookupVariable(xxxx.m77424).apply(((Compound )Compound.nil),null,globals);
 }
 else if ((matchresult = z180055(exp,cframe,env,globals)) != KStream.theEmptyStream){
 // Alternative 5 has functor z177419 with a pair and two values; there is no trailing z179207.
 env = env.adjoin(((Frame )matchresult.getHead()));
 return env.lookupVariable(xxxx.m77420);
 }
 else if ((matchresult = m80066(exp,cframe,env,globals)) != KStream.theEmptyStream){
 // Alternative 6 has functor z177423 with exactly two values, and z177679 is guarded by m77604().
 env = env.adjoin(((Frame )matchresult.getHead()));
 return env.lookupVariable(xxxx.m77424).apply(((Compound )Compound.nil),null,globals);
 }
 else if ((matchresult = m80080(exp,cframe,env,globals)) != KStream.theEmptyStream){
 // Alternative 7 has functor z177419 with a pair and two values, and z177679 is guarded by m77588
 // applied to xxxxx.m880.
 env = env.adjoin(((Frame )matchresult.getHead()));
 return env.lookupVariable(xxxx.m77420);
 }
 else if ((matchresult = z180091(exp,cframe,env,globals)) != KStream.theEmptyStream){
 // Alternative 8 has functor z177423 with two values, and z177679 is guarded by m77588 applied to
 // xxxxx.m880.
 env = env.adjoin(((Frame )matchresult.getHead()));
 return env.lookupVariable(xxxx.m77424).apply(((Compound )Compound.nil),null,globals);
 }
 else if ((matchresult = m80092(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
 env = env.adjoin(((Frame )matchresult.getHead()));
 // Compound.nil is the answer when none of the eight specific forms matched.
 return Compound.nil;
 }
 else return Globals.FALSE;
}

/// <summary>
/// Returns cframe unchanged, so its outcome depends only on the frame passed in, here
/// PairFrame.nil.
/// </summary>
public Flowable m80092(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;
}

/// <summary>
/// Entry of alternative 8. wfeFunctorCheckExpression returns null unless the head is z177423;
/// otherwise the result is used as a Compound whose cdr holds the arguments.
/// </summary>
public Flowable z180091(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.z177423);
 if (exp != null)
 return m80090(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// First value of alternative 8: binds it to z177679 and filters it with the m80082 guard. Every
/// frame that passes goes through label 35 to z180081 with the remaining arguments. An empty
/// argument list fails at once.
/// </summary>
public Flowable m80090(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 // The GenericInternalFunction captures the rest of the list, env and globals; call gets them back
 // as state[0..2] and receives each frame as arg.
 return z180085(z180083(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,35, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Requires exactly one argument left: with two arguments in total the cdr here is nil, and a third
/// argument makes the match fail. Binds that last argument to m77694 and checks it with m80086.
/// </summary>
public Flowable z180081(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 return z180089(z180087(exp.car, cframe, env, globals), env, globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Turns a guard's answer into frames. An empty answer rejects the frame. A single answer keeps the
/// frame unless it is Globals.FALSE. A stream of several answers is flatmapped through label 34,
/// which yields the frame once for each non-FALSE answer; for example, answers (FALSE, x, y) yield
/// the frame twice.
/// </summary>
public Flowable z180089(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 // The guard reads the candidate's bindings by name, so the frame must be adjoined before m80086
 // runs.
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 // Evaluates the guard m80086 in the environment extended by the candidate frame.
 result = m80086(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 // Label 34 carries only the candidate frame; call returns it for every element that is not FALSE.
 result = result.flatmap(new GenericInternalFunction(this,34,matchresult));
}
 return result;
}
/// <summary>
/// Guard on the last value: calls the function bound to z177587 with the list (value of m77694,
/// result of m77588 applied to the one-element list of xxxxx.z13921). cross with Compound.consFunc
/// builds each cons cell, and nil ends the list.
/// </summary>
public Flowable m80086(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.z13921).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binder for the last value: adds m77694 = exp to the frame and returns that frame as the step's
/// result. It runs no test of its own.
/// </summary>
public Flowable z180087(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.m77694,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Same filter as z180089, applied to the first value: guard m80082, with label 33 used when the
/// guard answers with several values.
/// </summary>
public Flowable z180085(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 // Evaluates the guard m80082 with z177679 bound.
 result = m80082(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 // Label 33 keeps this frame once for each non-FALSE answer.
 result = result.flatmap(new GenericInternalFunction(this,33,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z177679: calls the function bound to z177587 with (value of z177679, m77588 applied to
/// the list of xxxxx.m880). The only difference from m80086 is the variable and the constant passed
/// to m77588.
/// </summary>
public Flowable m80082(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.m880).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z177679. It is the first argument of the z177423 forms and the second argument of the
/// z177419 forms, which come after the pair.
/// </summary>
public Flowable z180083(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z177679,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Entry of alternative 7: functor z177419 with exactly three arguments, namely an m77416 pair, a
/// z177679 value guarded by m77588 applied to xxxxx.m880, and a final m77694 value.
/// </summary>
public Flowable m80080(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.z177419);
 if (exp != null)
 return z180079(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// The first argument must itself be an m77416 form. No guard runs on it, and its frames move on
/// through label 32 to z180067 with the remaining arguments.
/// </summary>
public Flowable z180079(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return z180069(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,32, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Second argument of alternative 7: binds z177679, filters it with z180071, and continues through
/// label 31.
/// </summary>
public Flowable z180067(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return m80074(m80072(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,31, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Last argument of alternative 7. Any further argument makes the cdr non-nil, so the whole
/// alternative fails.
/// </summary>
public Flowable m80070(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 return m80078(m80076(exp.car, cframe, env, globals), env, globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Filter for the m77694 value of alternative 7, with guard z180075 and label 30 for answers that
/// come as several values.
/// </summary>
public Flowable m80078(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 // Runs the guard in the environment that already holds the pair's bindings and z177679.
 result = z180075(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,30,matchresult));
}
 return result;
}
/// <summary>
/// Guard on m77694 for alternative 7: the function bound to z177587 applied to (m77694, m77588
/// applied to xxxxx.z13921).
/// </summary>
public Flowable z180075(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.z13921).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds m77694 for the last argument of alternative 7.
/// </summary>
public Flowable m80076(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.m77694,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for z177679 in alternative 7, with guard z180071 and label 29.
/// </summary>
public Flowable m80074(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = z180071(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,29,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z177679 for alternative 7, using xxxxx.m880 as the constant for m77588.
/// </summary>
public Flowable z180071(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.m880).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z177679 into the frame built by the pair match.
/// </summary>
public Flowable m80072(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z177679,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Checks the nested functor m77416 on the first argument and returns the empty stream for any
/// other head.
/// </summary>
public Flowable z180069(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.m77416);
 if (exp != null)
 return m80068(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// The inner argument list must have length exactly 2: the first element binds m77412 and the
/// second binds z177413. A pair with one or three elements fails.
/// </summary>
public Flowable m80068(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp.Length() == 2)
 {
cframe = cframe.addBinding(new Binding(xxxx.m77412,((Flowable )exp.car)));
 // Moves to the second element before binding it.
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(xxxx.z177413,((Flowable )exp.car)));
 exp = exp.cdr;
 return cframe;
 }
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Entry of alternative 6: functor z177423 with exactly two arguments, z177679 guarded by m77604()
/// and m77694 guarded by m77588 applied to xxxxx.z13921.
/// </summary>
public Flowable m80066(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.z177423);
 if (exp != null)
 return z180065(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// First argument of alternative 6: binds z177679 and filters it with z180057; frames continue
/// through label 28.
/// </summary>
public Flowable z180065(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return m80060(m80058(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,28, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Second and last argument of alternative 6; the match needs nothing to follow it.
/// </summary>
public Flowable m80056(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 return m80064(m80062(exp.car, cframe, env, globals), env, globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Filter for m77694 in alternative 6, using guard z180061 and label 27.
/// </summary>
public Flowable m80064(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = z180061(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,27,matchresult));
}
 return result;
}
/// <summary>
/// Guard on m77694 for alternative 6, the same call as the other m77694 guards.
/// </summary>
public Flowable z180061(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.z13921).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds m77694 for alternative 6.
/// </summary>
public Flowable m80062(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.m77694,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for z177679 in alternative 6, using guard z180057 and label 26.
/// </summary>
public Flowable m80060(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = z180057(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,26,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z177679 that compares against m77604 called with no arguments, where m80082 uses m77588
/// applied to a constant. It separates alternative 6 from alternative 8.
/// </summary>
public Flowable z180057(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77604).apply(((Compound )Compound.nil),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z177679 for alternative 6.
/// </summary>
public Flowable m80058(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z177679,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Entry of alternative 5: functor z177419 with exactly three arguments, namely an m77416 pair, a
/// z177679 value guarded by m77604(), and a final m77694 value.
/// </summary>
public Flowable z180055(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.z177419);
 if (exp != null)
 return m80054(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Matches the pair first; its frames go on through label 25 to m80042.
/// </summary>
public Flowable m80054(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return m80044(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,25, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Second argument of alternative 5: binds z177679, filters it with z180049, and continues through
/// label 24.
/// </summary>
public Flowable m80042(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return z180049(z180047(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,24, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Last argument of alternative 5; extra trailing arguments make this return the empty stream.
/// </summary>
public Flowable z180045(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 return z180053(z180051(exp.car, cframe, env, globals), env, globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Filter for m77694 in alternative 5, using guard m80050 and label 23.
/// </summary>
public Flowable z180053(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = m80050(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,23,matchresult));
}
 return result;
}
/// <summary>
/// Guard on m77694 for alternative 5, with m77588 applied to xxxxx.z13921.
/// </summary>
public Flowable m80050(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.z13921).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds m77694 for alternative 5.
/// </summary>
public Flowable z180051(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.m77694,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for z177679 in alternative 5, using guard m80046 and label 22.
/// </summary>
public Flowable z180049(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = m80046(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,22,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z177679 for alternative 5, using m77604() as the second list element.
/// </summary>
public Flowable m80046(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77604).apply(((Compound )Compound.nil),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z177679 for alternative 5.
/// </summary>
public Flowable z180047(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z177679,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Requires the m77416 functor on the first argument of alternative 5.
/// </summary>
public Flowable m80044(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.m77416);
 if (exp != null)
 return z180043(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Binds m77412 and z177413 from a two-element pair; any other length gives the empty stream.
/// </summary>
public Flowable z180043(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp.Length() == 2)
 {
cframe = cframe.addBinding(new Binding(xxxx.m77412,((Flowable )exp.car)));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(xxxx.z177413,((Flowable )exp.car)));
 exp = exp.cdr;
 return cframe;
 }
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Entry of alternative 4: functor z177423 with exactly three arguments, namely z177679 guarded by
/// m77604(), m77694 guarded by m77588 applied to xxxxx.z13921, and z179207 guarded by m77604().
/// </summary>
public Flowable z180041(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.z177423);
 if (exp != null)
 return m80040(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// First argument of alternative 4: binds z177679, filters it with z180027, and continues through
/// label 21.
/// </summary>
public Flowable m80040(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return m80030(m80028(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,21, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Second argument of alternative 4: binds m77694, filters it with m80032, and continues through
/// label 20.
/// </summary>
public Flowable m80026(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return z180035(z180033(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,20, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Third and last argument of alternative 4, bound to z179207 and filtered with m80036.
/// </summary>
public Flowable z180031(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 return z180039(z180037(exp.car, cframe, env, globals), env, globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Filter for z179207, using guard m80036 and label 19.
/// </summary>
public Flowable z180039(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = m80036(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,19,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z179207: calls the function bound to z177587 with (value of z179207, m77604()).
/// </summary>
public Flowable m80036(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z179207).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77604).apply(((Compound )Compound.nil),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z179207, which appears only in the three-value and four-argument forms.
/// </summary>
public Flowable z180037(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z179207,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for m77694 in alternative 4, using guard m80032 and label 18.
/// </summary>
public Flowable z180035(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = m80032(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,18,matchresult));
}
 return result;
}
/// <summary>
/// Guard on m77694 for alternative 4.
/// </summary>
public Flowable m80032(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.z13921).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds m77694 for alternative 4.
/// </summary>
public Flowable z180033(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.m77694,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for z177679 in alternative 4, using guard z180027 and label 17.
/// </summary>
public Flowable m80030(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = z180027(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,17,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z177679 for alternative 4, using m77604().
/// </summary>
public Flowable z180027(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77604).apply(((Compound )Compound.nil),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z177679 for alternative 4.
/// </summary>
public Flowable m80028(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z177679,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Entry of alternative 3: functor z177419 with exactly four arguments, namely an m77416 pair,
/// z177679 guarded by m77604(), m77694 guarded by m77588 applied to xxxxx.z13921, and z179207
/// guarded by m77604().
/// </summary>
public Flowable z180025(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.z177419);
 if (exp != null)
 return m80024(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Matches the pair of alternative 3; its frames go on through label 16 to z180007.
/// </summary>
public Flowable m80024(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return z180009(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,16, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Second argument of alternative 3: binds z177679, filters it with m80014, and continues through
/// label 15.
/// </summary>
public Flowable z180007(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return m80014(m80012(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,15, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Third argument of alternative 3: binds m77694, filters it with z180019, and continues through
/// label 14.
/// </summary>
public Flowable m80010(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return z180019(z180017(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,14, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Fourth and last argument of alternative 3, bound to z179207.
/// </summary>
public Flowable z180015(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 return z180023(z180021(exp.car, cframe, env, globals), env, globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Filter for z179207 in alternative 3, using guard m80020 and label 13.
/// </summary>
public Flowable z180023(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = m80020(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,13,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z179207 for alternative 3, using m77604().
/// </summary>
public Flowable m80020(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z179207).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77604).apply(((Compound )Compound.nil),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z179207 for alternative 3.
/// </summary>
public Flowable z180021(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z179207,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for m77694 in alternative 3, using guard m80016 and label 12.
/// </summary>
public Flowable z180019(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = m80016(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,12,matchresult));
}
 return result;
}
/// <summary>
/// Guard on m77694 for alternative 3.
/// </summary>
public Flowable m80016(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.z13921).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds m77694 for alternative 3.
/// </summary>
public Flowable z180017(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.m77694,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for z177679 in alternative 3, using guard z180011 and label 11.
/// </summary>
public Flowable m80014(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = z180011(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,11,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z177679 for alternative 3, using m77604() where alternative 1 uses m77588 applied to
/// xxxxx.m880.
/// </summary>
public Flowable z180011(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77604).apply(((Compound )Compound.nil),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z177679 for alternative 3.
/// </summary>
public Flowable m80012(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z177679,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Requires the m77416 functor on the first argument of alternative 3.
/// </summary>
public Flowable z180009(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.m77416);
 if (exp != null)
 return m80008(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Binds m77412 and z177413 from a pair that has exactly two elements.
/// </summary>
public Flowable m80008(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp.Length() == 2)
 {
cframe = cframe.addBinding(new Binding(xxxx.m77412,((Flowable )exp.car)));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(xxxx.z177413,((Flowable )exp.car)));
 exp = exp.cdr;
 return cframe;
 }
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Entry of alternative 2: functor z177423 with exactly three arguments, namely z177679 guarded by
/// m77588 applied to xxxxx.m880, m77694 guarded by m77588 applied to xxxxx.z13921, and z179207
/// guarded by m77604().
/// </summary>
public Flowable m80006(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.z177423);
 if (exp != null)
 return z180005(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// First argument of alternative 2: binds z177679, filters it with z179995, and continues through
/// label 10.
/// </summary>
public Flowable z180005(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return z179995(z179993(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,10, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Second argument of alternative 2: binds m77694, filters it with m80000, and continues through
/// label 9.
/// </summary>
public Flowable z179991(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return m80000(m79998(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,9, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Third and last argument of alternative 2, bound to z179207.
/// </summary>
public Flowable m79996(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 return m80004(m80002(exp.car, cframe, env, globals), env, globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Filter for z179207 in alternative 2, using guard z180001 and label 8.
/// </summary>
public Flowable m80004(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = z180001(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,8,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z179207 for alternative 2.
/// </summary>
public Flowable z180001(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z179207).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77604).apply(((Compound )Compound.nil),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z179207 for alternative 2.
/// </summary>
public Flowable m80002(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z179207,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for m77694 in alternative 2, using guard z179997 and label 7.
/// </summary>
public Flowable m80000(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = z179997(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,7,matchresult));
}
 return result;
}
/// <summary>
/// Guard on m77694 for alternative 2.
/// </summary>
public Flowable z179997(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.z13921).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds m77694 for alternative 2.
/// </summary>
public Flowable m79998(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.m77694,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for z177679 in alternative 2, using guard m79992 and label 6.
/// </summary>
public Flowable z179995(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = m79992(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,6,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z177679 for alternative 2, using m77588 applied to xxxxx.m880.
/// </summary>
public Flowable m79992(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.m880).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z177679 for alternative 2.
/// </summary>
public Flowable z179993(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z177679,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Entry of alternative 1: functor z177419 with exactly four arguments, namely an m77416 pair,
/// z177679 guarded by m77588 applied to xxxxx.m880, m77694 guarded by m77588 applied to
/// xxxxx.z13921, and z179207 guarded by m77604(). It is tried before alternative 3.
/// </summary>
public Flowable m79990(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.z177419);
 if (exp != null)
 return z179989(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Matches the pair of alternative 1; its frames go on through label 5 to m79972.
/// </summary>
public Flowable z179989(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return m79974(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,5, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Second argument of alternative 1: binds z177679, filters it with z179979, and continues through
/// label 4.
/// </summary>
public Flowable m79972(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return z179979(z179977(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,4, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Third argument of alternative 1: binds m77694, filters it with m79984, and continues through
/// label 3.
/// </summary>
public Flowable z179975(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil){
 return m79984(m79982(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,3, exp.cdr, env, globals));}
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Fourth and last argument of alternative 1, bound to z179207.
/// </summary>
public Flowable m79980(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 return m79988(m79986(exp.car, cframe, env, globals), env, globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Filter for z179207 in alternative 1, using guard z179985 and label 2.
/// </summary>
public Flowable m79988(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = z179985(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,2,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z179207 for alternative 1.
/// </summary>
public Flowable z179985(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z179207).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77604).apply(((Compound )Compound.nil),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z179207 for alternative 1.
/// </summary>
public Flowable m79986(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z179207,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for m77694 in alternative 1, using guard z179981 and label 1.
/// </summary>
public Flowable m79984(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = z179981(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,1,matchresult));
}
 return result;
}
/// <summary>
/// Guard on m77694 for alternative 1.
/// </summary>
public Flowable z179981(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.z13921).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds m77694 for alternative 1.
/// </summary>
public Flowable m79982(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.m77694,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Filter for z177679 in alternative 1, using guard m79976 and label 0.
/// </summary>
public Flowable z179979(Flowable matchresult,Environment env,Globals globals){
 if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 env = env.adjoin(((Frame )matchresult));
 Flowable result = null;
 result = m79976(env,globals);
 if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
 else if (result.isSingletonStream())
 if (result != Globals.FALSE) result = matchresult;
 else result = KStream.theEmptyStream;
 else
 {
 result = result.flatmap(new GenericInternalFunction(this,0,matchresult));
}
 return result;
}
/// <summary>
/// Guard on z177679 for alternative 1, using m77588 applied to xxxxx.m880.
/// </summary>
public Flowable m79976(Environment env,Globals globals){
return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(((InternalFunction )Compound.consFunc),env.lookupVariable(xxxx.m77588).apply(((Sexp )xxxxx.m880).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil)),null,globals).cross(((InternalFunction )Compound.consFunc),((Flowable )Compound.nil))),null,globals);
}

/// <summary>
/// Binds z177679 for alternative 1.
/// </summary>
public Flowable z179977(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe = cframe.addBinding(new Binding(xxxx.z177679,((Flowable )exp)));
 return cframe;
}

/// <summary>
/// Requires the m77416 functor on the first argument of alternative 1.
/// </summary>
public Flowable m79974(Sexp exp,Frame cframe,Environment env,Globals globals){
 exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp )xxxx.m77416);
 if (exp != null)
 return z179973(((Compound )exp).cdr,cframe,env,globals);
 else
 return KStream.theEmptyStream;
}

/// <summary>
/// Binds m77412 and z177413 from a pair that has exactly two elements.
/// </summary>
public Flowable z179973(Compound exp,Frame cframe,Environment env,Globals globals){
 if (exp.Length() == 2)
 {
cframe = cframe.addBinding(new Binding(xxxx.m77412,((Flowable )exp.car)));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(xxxx.z177413,((Flowable )exp.car)));
 exp = exp.cdr;
 return cframe;
 }
 else return KStream.theEmptyStream;
 }

/// <summary>
/// Continuation for every flatmap in this class. There are two kinds of label. Filter labels (0-2,
/// 6-8, 11-13, 17-19, 22-23, 26-27, 29-30, 33-34) hold only the candidate frame in state[0] and
/// receive one guard answer as arg. Step labels (3-5, 9-10, 14-16, 20-21, 24-25, 28, 31-32, 35)
/// hold (remaining arguments, environment, globals) and receive a frame as arg, which is extended
/// by the next step.
/// </summary>
public override Flowable call(int label,Object[] state,Sexp arg)
{
Flowable result = null;
switch (label) {
case 0: {
// A FALSE answer returns the empty stream at once, so flatmap drops this copy of the frame.
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 1: {
// Label 1 filters m77694 answers for alternative 1.
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 2: {
// Label 2 filters z179207 answers for alternative 1.
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 3: {
// Label 3 is the last step of alternative 1: it matches z179207 against what is left after m77694.
result = m79980(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 4: {
// Label 4 matches m77694 after z177679 has passed in alternative 1.
result = z179975(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 5: {
// Label 5 continues alternative 1 after the pair has matched.
result = m79972(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 6: {
// Labels 6 to 8 filter the three guard answers of alternative 2.
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 7: {
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 8: {
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 9: {
// Label 9 is the last step of alternative 2.
result = m79996(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 10: {
// Label 10 continues alternative 2 after its first value has passed.
result = z179991(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 11: {
// Labels 11 to 13 filter the guard answers of alternative 3.
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 12: {
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 13: {
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 14: {
// Label 14 is the last step of alternative 3.
result = z180015(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 15: {
// Label 15 matches m77694 in alternative 3.
result = m80010(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 16: {
// Label 16 continues alternative 3 after the pair.
result = z180007(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 17: {
// Labels 17 to 19 filter the guard answers of alternative 4.
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 18: {
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 19: {
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 20: {
// Label 20 is the last step of alternative 4.
result = z180031(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 21: {
// Label 21 matches m77694 in alternative 4.
result = m80026(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 22: {
// Labels 22 and 23 filter the guard answers of alternative 5.
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 23: {
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 24: {
// Label 24 is the last step of alternative 5.
result = z180045(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 25: {
// Label 25 continues alternative 5 after the pair.
result = m80042(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 26: {
// Labels 26 and 27 filter the guard answers of alternative 6.
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 27: {
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 28: {
// Label 28 is the last step of alternative 6.
result = m80056(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 29: {
// Labels 29 and 30 filter the guard answers of alternative 7.
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 30: {
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 31: {
// Label 31 is the last step of alternative 7.
result = m80070(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 32: {
// Label 32 continues alternative 7 after the pair.
result = z180067(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
case 33: {
// Labels 33 and 34 filter the guard answers of alternative 8.
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 34: {
if (arg != Globals.FALSE) result = (Flowable)state[0];
 else return KStream.theEmptyStream;
break;
}
case 35: {
// Label 35 is the last step of alternative 8.
result = z180081(((Compound )state[0]),(Frame)arg,((Environment )state[1]),((Globals )state[2]));
break;
}
}
// For a filter label this is the kept frame; for a step label it is the stream that the continued
// match produced, which may be empty.
return result;
}}
}
