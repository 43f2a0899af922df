/*
 * Rewrites the first argument of a closure call by trying six ordered pattern rules and then a
 * catch-all default. Each rule checks the subject's functor and argument count, binds parts of it
 * in a frame, and may filter those bindings with predicate calls. The winning rule then builds its
 * result by applying functions looked up in the environment. apply binds the argument list through
 * MUtils.mmpat, and rewrite takes the first frame from the first rule whose match stream is not
 * empty. Multi-step rules are chained by flatmap over streams of frames, with each continuation
 * stored as a numeric label plus a state array in a GenericInternalFunction and dispatched by
 * call. Every binding and lookup uses a key held in xxxx, so a variable bound in a match step must
 * use the same key that the rule's tests and result expression look up.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx;


namespace Zenletia.JLCA.Maps
{
/// <summary>Utility class supporting the translated MM matcher code 
/// for the module dll_map</summary>
// class Closure(the-env, write1)
public class com_ms_dll_DllLib_write1: ClosureAtom {

/// <summary>
/// The base class keeps env, and apply reads it back as the environment in which the argument
/// pattern is matched.
/// </summary>
public com_ms_dll_DllLib_write1(Environment env) : base(env) {
}

/// <summary>
/// Entry point when the closure is applied: the argument list is matched against the pattern keyed
/// by xxxx.m64544, and the resulting environment is handed to rewrite.
/// </summary>
public  override Flowable apply(Compound args, Flowable exp, Globals globals) {
{
Environment bound = null;
// mmpat binds the argument list under the key xxxx.m64544, and rewrite reads the value under that
// same key to get its subject, so both must use the same key.
bound = MUtils.mmpat(xxxx.m64544,args, env);
return rewrite(bound, globals);
}
}

/// <summary>
/// Tries the rules in a fixed order and returns the result of the first one whose match stream is
/// not empty; later rules are not tried once one matches. Rules 1 and 3 accept the same shape and
/// differ only in the test on the first argument, as do rules 2 and 4. Reordering the branches
/// therefore changes which result a subject gets.
/// </summary>
public Flowable rewrite(Environment env, Globals globals) {
{
// The subject is the first element of the bound argument list, so only the first argument of the
// call is rewritten.
Sexp subject = env.lookupVariable(xxxx.m64544).getHead();
Flowable match = null;
// Every rule attempt starts from this same frame, and the bindings a rule makes come back in the
// frames of the stream it returns.
Frame frame = PairFrame.nil;
// A rule fails only when it returns KStream.theEmptyStream. Any other Flowable, whether a single
// frame or a stream of frames, counts as a match.
if ((match=matchRule1(subject, frame,  env,  globals)) != KStream.theEmptyStream) {
 
{
    // Only the first frame of the match is used, and any further alternatives in the stream are
    // dropped. Adjoining that frame makes the rule's pattern variables visible to the lookups in
    // the result expression.
    env = env.adjoin((Frame) match.getHead());
    
 // Rule 1 result as nested calls: z164563 is applied to two arguments. The first is
 // z164579(m64566(z164573), xxxxx.z166145) and the second is z164565(m64566(z164557),
 // m64566(m64558), m64566(z164703)). Argument lists are cons chains, so x.cross(Compound.consFunc,
 // y.cross(Compound.consFunc, Compound.nil)) is the two-element list (x y).
 return
env.lookupVariable(xxxx.z164563).apply(env.lookupVariable(xxxx.z164579).apply(env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.z164573).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,xxxxx.z166145.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z164565).apply(env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.z164557).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.m64558).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.z164703).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil))), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
    
} 
 }
else 
 if ((match=matchRule2(subject, frame,  env,  globals)) != KStream.theEmptyStream) {
 
{
    env = env.adjoin((Frame) match.getHead());
    
 // Rules 2 and 4 both produce z164631 called with an empty argument list, so none of the values
 // they bound is passed on; their match steps act only as a guard.
 return
env.lookupVariable(xxxx.z164631).apply(Compound.nil,null, globals);
    
} 
 }
else 
 if ((match=matchRule3(subject, frame,  env,  globals)) != KStream.theEmptyStream) {
 
{
    env = env.adjoin((Frame) match.getHead());
    
 // Rule 3 result, the same as rule 1's except that the first argument to z164565 is
 // m64656(m64548(xxxxx.z18107), m64566(z164557)) instead of m64566(z164557).
 return
env.lookupVariable(xxxx.z164563).apply(env.lookupVariable(xxxx.z164579).apply(env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.z164573).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,xxxxx.z166145.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z164565).apply(env.lookupVariable(xxxx.m64656).apply(env.lookupVariable(xxxx.m64548).apply(xxxxx.z18107.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.z164557).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.m64558).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.z164703).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil))), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
    
} 
 }
else 
 if ((match=matchRule4(subject, frame,  env,  globals)) != KStream.theEmptyStream) {
 
{
    env = env.adjoin((Frame) match.getHead());
    
 // Same result expression as rule 2.
 return
env.lookupVariable(xxxx.z164631).apply(Compound.nil,null, globals);
    
} 
 }
else 
 if ((match=matchRule5(subject, frame,  env,  globals)) != KStream.theEmptyStream) {
 
{
    env = env.adjoin((Frame) match.getHead());
    
 // Rule 5 result, like rule 3's, but z164565 receives only two arguments, because rule 5 binds no
 // xxxx.z164703: the wrapped z164557 value and m64566(m64558).
 return
env.lookupVariable(xxxx.z164563).apply(env.lookupVariable(xxxx.z164579).apply(env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.z164573).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,xxxxx.z166145.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z164565).apply(env.lookupVariable(xxxx.m64656).apply(env.lookupVariable(xxxx.m64548).apply(xxxxx.z18107.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.z164557).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.m64558).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
    
} 
 }
else 
 if ((match=matchRule6(subject, frame,  env,  globals)) != KStream.theEmptyStream) {
 
{
    env = env.adjoin((Frame) match.getHead());
    
 // Rule 6 result: m64584 is applied to four arguments: Globals.TRUE, z164585(m64586(), m64660()),
 // the constant xxxxx.z166145, and z164587 of three arguments. Those three are z164661(m64662(),
 // z164663(theexecuting over z164557), m64548(xxxxx.z18107)), then z164661(m64662(),
 // z164663(theexecuting over m64558), m65756()), then m64548(xxxxx.m7352). theexecuting is called
 // with a one-element Compound holding xxxx.m64664 and the variable's bound value.
 return
env.lookupVariable(xxxx.m64584).apply(Globals.TRUE.cross(Compound.consFunc,env.lookupVariable(xxxx.z164585).apply(env.lookupVariable(xxxx.m64586).apply(Compound.nil,null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m64660).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,xxxxx.z166145.cross(Compound.consFunc,env.lookupVariable(xxxx.z164587).apply(env.lookupVariable(xxxx.z164661).apply(env.lookupVariable(xxxx.m64662).apply(Compound.nil,null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z164663).apply(MUtils.theexecuting(new Compound(xxxx.m64664,Compound.nil), env.lookupVariable(xxxx.z164557)).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m64548).apply(xxxxx.z18107.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil))), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z164661).apply(env.lookupVariable(xxxx.m64662).apply(Compound.nil,null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z164663).apply(MUtils.theexecuting(new Compound(xxxx.m64664,Compound.nil), env.lookupVariable(xxxx.m64558)).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m65756).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil))), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m64548).apply(xxxxx.m7352.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil))), null, globals).cross(Compound.consFunc,Compound.nil)))), null, globals);
    
} 
 }
else 
 if ((match=matchDefault(subject, PairFrame.nil,  env,  globals)) != KStream.theEmptyStream) {
 
{
    env = env.adjoin((Frame) match.getHead());
    
 // The default rule yields the empty list for any subject that no earlier rule took. If its match
 // comes back as the empty stream, the method falls through to Globals.FALSE.
 return
Compound.nil;
    
} 
 }
else 
 return Globals.FALSE;
}
}
/// <summary>
/// Catch-all rule: it accepts any subject and returns the incoming frame with no bindings added.
/// </summary>
public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
{
 return
cframe;
}
}
/// <summary>
/// Rule 6 takes a subject whose functor check against xxxx.z164583 returns non-null, and passes the
/// checked Compound's cdr, its argument list, on for an arity test.
/// </summary>
public Flowable matchRule6(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
if ((exp  = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.z164583))!= null) return matchRule6Args(( (Compound) exp ).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly two arguments and binds them, in order, to xxxx.z164557 and xxxx.m64558 with no
/// predicate test. For example, a subject with arguments (a b) binds z164557=a and m64558=b. A
/// three-argument subject that rules 2 and 4 rejected fails here too, since the count must be 2.
/// </summary>
public Flowable matchRule6Args(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
int count = exp.Length();
if ((count==2)) {
{
 // Each addBinding result is reassigned to cframe, so the second binding is added to the frame
 // that already holds the first. The frame holding both is returned.
 cframe = cframe.addBinding( new Binding(xxxx.z164557,(Flowable)  exp.car));
     exp = exp.cdr;
     cframe = cframe.addBinding( new Binding(xxxx.m64558,(Flowable)  exp.car));
     exp = exp.cdr;
     
 return cframe;    }
}
else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Rule 5 shares rules 1 and 3's functor xxxx.z164561 but, through matchRule5Rest, needs exactly
/// three arguments where those rules need four, so the shapes do not overlap.
/// </summary>
public Flowable matchRule5(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
if ((exp  = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.z164561))!= null) return matchRule5Args(( (Compound) exp ).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
}
/// <summary>
/// Matches the first argument with matchRule5Head, then flatmaps over every frame that step yields.
/// Label 22 makes call continue with matchRule5Rest on the remaining arguments, using each frame as
/// cframe. An empty argument list fails at once.
/// </summary>
public Flowable matchRule5Args(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = matchRule5Head(exp.car, cframe, env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=22;
        // call unpacks this array as state[0], state[1] and state[2] in this order (remaining
        // list, environment, globals), so both sides must change together or the casts there fail.
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Continuation for rule 5: the two arguments after the head are bound to xxxx.z164557 and
/// xxxx.m64558 on top of the head's bindings, without a test. One or three remaining arguments
/// fail.
/// </summary>
public Flowable matchRule5Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
int count = exp.Length();
if ((count==2)) {
{
 cframe = cframe.addBinding( new Binding(xxxx.z164557,(Flowable)  exp.car));
     exp = exp.cdr;
     cframe = cframe.addBinding( new Binding(xxxx.m64558,(Flowable)  exp.car));
     exp = exp.cdr;
     
 return cframe;    }
}
else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// In rules 1, 3 and 5 the first argument must itself pass the functor check for xxxx.m64576 before
/// its own arguments are examined.
/// </summary>
public Flowable matchRule5Head(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
if ((exp  = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.m64576))!= null) return matchRule5HeadArgs(( (Compound) exp ).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the head's two arguments to xxxx.z164573 and xxxx.m64556; the result expressions of rules
/// 1, 3 and 5 read z164573.
/// </summary>
public Flowable matchRule5HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
int count = exp.Length();
if ((count==2)) {
{
 cframe = cframe.addBinding( new Binding(xxxx.z164573,(Flowable)  exp.car));
     exp = exp.cdr;
     cframe = cframe.addBinding( new Binding(xxxx.m64556,(Flowable)  exp.car));
     exp = exp.cdr;
     
 return cframe;    }
}
else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Rule 4 uses the same functor as rules 2 and 6 and the same three-step chain as rule 2, and its
/// second and last tests are identical to rule 2's. It can therefore only succeed for subjects
/// whose first argument fails rule 2's first test but passes its own.
/// </summary>
public Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
if ((exp  = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.z164583))!= null) return matchRule4First(( (Compound) exp ).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the first argument to xxxx.z164557 and filters it with checkRule4First. Every frame that
/// survives is passed through label 21 to matchRule4Second, together with the arguments after it.
/// </summary>
public Flowable matchRule4First(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = checkRule4First(bindRule4First(exp.car, cframe, env, globals), env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=21;
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Second step: binds xxxx.m64558, tests it, and sends the surviving frames through label 20 to
/// matchRule4Last.
/// </summary>
public Flowable matchRule4Second(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = checkRule4Second(bindRule4Second(exp.car, cframe, env, globals), env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=20;
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Final step: it succeeds only if exactly one argument remains, which is bound to xxxx.z164703 and
/// tested. For arguments (a b c), the chain binds a and b and reaches here with the list (c). With
/// (a b) or (a b c d) this check yields the empty stream.
/// </summary>
public Flowable matchRule4Last(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
if ((exp != Compound.nil && exp.cdr == Compound.nil)) return checkRule4Last(bindRule4Last(exp.car, cframe, env, globals), env, globals);
 return KStream.theEmptyStream;}
}
}
/// <summary>
/// Filters one candidate frame by running the rule's test in env extended with that frame. An empty
/// test stream drops the frame, a single non-FALSE value keeps it, and a single FALSE drops it. A
/// stream of several values is flatmapped through label 19, so the frame is emitted once per
/// non-FALSE value. For example, test values (x FALSE y) yield the frame twice.
/// </summary>
public Flowable checkRule4Last(Flowable matchresult, Environment env, Globals globals) {
{
    // An earlier failure is passed through without running the test.
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
// The adjoin comes before evaluation so that the test's lookups see the value just bound for this
// argument.
result =
testRule4Last(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=19;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
/// <summary>
/// Test for the last argument: z164689 is called with the value of xxxx.z164703 and the result of
/// calling z164691 with no arguments. Only FALSE, or an empty stream, counts as rejection.
/// </summary>
public Flowable testRule4Last(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164703).cross(Compound.consFunc,env.lookupVariable(xxxx.z164691).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
/// <summary>
/// Adds the binding without any check; the caller passes the frame straight to checkRule4Last,
/// which decides whether it survives.
/// </summary>
public Flowable bindRule4Last(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.z164703,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// The same filter as checkRule4Last, applied after the second argument is bound; label 18 marks
/// its multi-valued case.
/// </summary>
public Flowable checkRule4Second(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule4Second(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=18;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
/// <summary>
/// Test for the second argument: z164689 is called with the value of xxxx.m64558 and the result of
/// z164697 called with no arguments.
/// </summary>
public Flowable testRule4Second(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64558).cross(Compound.consFunc,env.lookupVariable(xxxx.z164697).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule4Second(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.m64558,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// The same filter for the first argument, with label 17 for the multi-valued case.
/// </summary>
public Flowable checkRule4First(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule4First(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=17;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
/// <summary>
/// Rule 4's first-argument test passes z164697() as the second operand, where rule 2's test passes
/// m65018 applied to the constant xxxxx.z14487.
/// </summary>
public Flowable testRule4First(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164557).cross(Compound.consFunc,env.lookupVariable(xxxx.z164697).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule4First(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.z164557,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// Rule 3 has the same shape as rule 1, a head compound followed by three tested arguments, and is
/// tried only after rule 1 has failed.
/// </summary>
public Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
if ((exp  = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.z164561))!= null) return matchRule3Args(( (Compound) exp ).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
}
/// <summary>
/// Matches the head compound first; for each head frame, label 16 then continues with
/// matchRule3First over the remaining arguments.
/// </summary>
public Flowable matchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = matchRule3Head(exp.car, cframe, env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=16;
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Binds and tests the argument after the head, then continues through label 15 to
/// matchRule3Second.
/// </summary>
public Flowable matchRule3First(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = checkRule3First(bindRule3First(exp.car, cframe, env, globals), env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=15;
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Binds and tests the next argument, then continues through label 14 to matchRule3Last.
/// </summary>
public Flowable matchRule3Second(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = checkRule3Second(bindRule3Second(exp.car, cframe, env, globals), env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=14;
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// As in the other three-step rules, exactly one argument must remain at this point.
/// </summary>
public Flowable matchRule3Last(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
if ((exp != Compound.nil && exp.cdr == Compound.nil)) return checkRule3Last(bindRule3Last(exp.car, cframe, env, globals), env, globals);
 return KStream.theEmptyStream;}
}
}
/// <summary>
/// Uses the same filter logic as the other check methods; its multi-valued label is 13, which call
/// maps back to the stored frame.
/// </summary>
public Flowable checkRule3Last(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule3Last(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=13;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
/// <summary>
/// The same test as the last-argument tests of rules 1, 2 and 4.
/// </summary>
public Flowable testRule3Last(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164703).cross(Compound.consFunc,env.lookupVariable(xxxx.z164691).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule3Last(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.z164703,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// Filter for rule 3's second argument, with multi-valued label 12.
/// </summary>
public Flowable checkRule3Second(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule3Second(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=12;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
/// <summary>
/// The same second-argument test as in rules 1, 2 and 4.
/// </summary>
public Flowable testRule3Second(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64558).cross(Compound.consFunc,env.lookupVariable(xxxx.z164697).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule3Second(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.m64558,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// Filter for rule 3's first argument, with multi-valued label 11.
/// </summary>
public Flowable checkRule3First(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule3First(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=11;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
/// <summary>
/// Differs from testRule1First only in using z164697() instead of m65018(xxxxx.z14487). Apart from
/// their result expressions, this test is the only difference between rules 1 and 3.
/// </summary>
public Flowable testRule3First(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164557).cross(Compound.consFunc,env.lookupVariable(xxxx.z164697).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule3First(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.z164557,(Flowable)exp));
 return
cframe;
}
}
public Flowable matchRule3Head(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
if ((exp  = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.m64576))!= null) return matchRule3HeadArgs(( (Compound) exp ).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
}
/// <summary>
/// The same head pattern as in rules 1 and 5: exactly two arguments, bound to xxxx.z164573 and
/// xxxx.m64556.
/// </summary>
public Flowable matchRule3HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
int count = exp.Length();
if ((count==2)) {
{
 cframe = cframe.addBinding( new Binding(xxxx.z164573,(Flowable)  exp.car));
     exp = exp.cdr;
     cframe = cframe.addBinding( new Binding(xxxx.m64556,(Flowable)  exp.car));
     exp = exp.cdr;
     
 return cframe;    }
}
else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Rule 2 takes a three-argument subject under functor xxxx.z164583 and tests each argument; unlike
/// rules 1, 3 and 5 it has no head compound.
/// </summary>
public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
if ((exp  = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.z164583))!= null) return matchRule2First(( (Compound) exp ).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds and tests the first argument, then continues through label 10 to matchRule2Second.
/// </summary>
public Flowable matchRule2First(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = checkRule2First(bindRule2First(exp.car, cframe, env, globals), env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=10;
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Binds and tests the second argument, then continues through label 9 to matchRule2Last.
/// </summary>
public Flowable matchRule2Second(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = checkRule2Second(bindRule2Second(exp.car, cframe, env, globals), env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=9;
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Exactly one argument must remain; it is bound to xxxx.z164703 and tested.
/// </summary>
public Flowable matchRule2Last(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
if ((exp != Compound.nil && exp.cdr == Compound.nil)) return checkRule2Last(bindRule2Last(exp.car, cframe, env, globals), env, globals);
 return KStream.theEmptyStream;}
}
}
/// <summary>
/// Filter for rule 2's last argument, with multi-valued label 8.
/// </summary>
public Flowable checkRule2Last(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule2Last(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=8;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
/// <summary>
/// The same last-argument test as in the other three-step rules.
/// </summary>
public Flowable testRule2Last(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164703).cross(Compound.consFunc,env.lookupVariable(xxxx.z164691).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule2Last(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.z164703,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// Filter for rule 2's second argument, with multi-valued label 7.
/// </summary>
public Flowable checkRule2Second(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule2Second(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=7;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
/// <summary>
/// The same second-argument test as in rules 1, 3 and 4.
/// </summary>
public Flowable testRule2Second(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64558).cross(Compound.consFunc,env.lookupVariable(xxxx.z164697).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule2Second(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.m64558,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// Filter for rule 2's first argument, with multi-valued label 6.
/// </summary>
public Flowable checkRule2First(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule2First(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=6;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
/// <summary>
/// First-argument test shared with rule 1: z164689 is called with z164557's value and m65018
/// applied to the constant xxxxx.z14487.
/// </summary>
public Flowable testRule2First(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164557).cross(Compound.consFunc,env.lookupVariable(xxxx.m65018).apply(xxxxx.z14487.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule2First(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.z164557,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// Rule 1 is tried first, so a four-argument subject that passes both its tests and rule 3's gets
/// rule 1's result.
/// </summary>
public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
if ((exp  = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.z164561))!= null) return matchRule1Args(( (Compound) exp ).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
}
/// <summary>
/// Matches the head, then for each head frame label 5 runs matchRule1First on the rest. A subject
/// with no arguments fails here.
/// </summary>
public Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = matchRule1Head(exp.car, cframe, env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=5;
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Binds and tests the argument after the head, then continues through label 4 to matchRule1Second.
/// </summary>
public Flowable matchRule1First(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = checkRule1First(bindRule1First(exp.car, cframe, env, globals), env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=4;
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Binds and tests the next argument, then continues through label 3 to matchRule1Last.
/// </summary>
public Flowable matchRule1Second(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
    if ((exp != Compound.nil)) {
    Flowable matched = checkRule1Second(bindRule1Second(exp.car, cframe, env, globals), env, globals);
    com_ms_dll_DllLib_write1 self=this;
int label=3;
        object[] state = { exp.cdr,env,globals};

    return 
matched.flatmap(new GenericInternalFunction( self,label,state));
    }
    else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Exactly one argument must remain, so rule 1 accepts only four arguments in all: the head and
/// three more.
/// </summary>
public Flowable matchRule1Last(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
if ((exp != Compound.nil && exp.cdr == Compound.nil)) return checkRule1Last(bindRule1Last(exp.car, cframe, env, globals), env, globals);
 return KStream.theEmptyStream;}
}
}
/// <summary>
/// Filter for rule 1's last argument, with multi-valued label 2.
/// </summary>
public Flowable checkRule1Last(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule1Last(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=2;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
public Flowable testRule1Last(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164703).cross(Compound.consFunc,env.lookupVariable(xxxx.z164691).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule1Last(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.z164703,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// Filter for rule 1's second argument, with multi-valued label 1.
/// </summary>
public Flowable checkRule1Second(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule1Second(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=1;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
public Flowable testRule1Second(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64558).cross(Compound.consFunc,env.lookupVariable(xxxx.z164697).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule1Second(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.m64558,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// Filter for rule 1's first argument, with multi-valued label 0.
/// </summary>
public Flowable checkRule1First(Flowable matchresult, Environment env, Globals globals) {
{
    if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
    else {
    

        Flowable result = null;
result =
testRule1First(env.adjoin((Frame) matchresult), globals);
        if ((result == KStream.theEmptyStream)) result = KStream.theEmptyStream;
        else
        if (result.isSingletonStream()) if ((result!=Globals.FALSE)) result = matchresult;
        else result = KStream.theEmptyStream;
        else  {
com_ms_dll_DllLib_write1 self=this;
int label=0;
object[] state={matchresult};
result=result.flatmap(new GenericInternalFunction(self,label,state));
}
 return result;
  }}
}
public Flowable testRule1First(Environment env, Globals globals) {
{
 return
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164557).cross(Compound.consFunc,env.lookupVariable(xxxx.m65018).apply(xxxxx.z14487.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
}
}
public Flowable bindRule1First(Sexp exp,Frame cframe, Environment env, Globals globals) {
{
cframe = cframe.addBinding( new Binding(xxxx.z164557,(Flowable)exp));
 return
cframe;
}
}
/// <summary>
/// The head check for rule 1, identical to those of rules 3 and 5.
/// </summary>
public Flowable matchRule1Head(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
if ((exp  = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.m64576))!= null) return matchRule1HeadArgs(( (Compound) exp ).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
}
/// <summary>
/// For a head with arguments (p q), z164573 is bound to p and m64556 to q. A head with (p) or (p q
/// r) fails, and so does the whole rule.
/// </summary>
public Flowable matchRule1HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
{
{
int count = exp.Length();
if ((count==2)) {
{
 cframe = cframe.addBinding( new Binding(xxxx.z164573,(Flowable)  exp.car));
     exp = exp.cdr;
     cframe = cframe.addBinding( new Binding(xxxx.m64556,(Flowable)  exp.car));
     exp = exp.cdr;
     
 return cframe;    }
}
else return KStream.theEmptyStream;
}
}
}
/// <summary>
/// Continuation dispatcher run for each element that flatmap feeds to a GenericInternalFunction.
/// The label selects the step, state holds what the creating method saved, and arg is the stream
/// element: a frame for the chaining labels and a test value for the filter labels.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
{
Flowable result = null;
switch (label) {
// Labels 0 to 2, 6 to 8, 11 to 13 and 17 to 19 come from the check methods of rules 1 to 4, taken
// first, second and last in turn. They keep or drop the saved frame according to the test value.
case 0: case 1: case 2:
case 6: case 7: case 8:
case 11: case 12: case 13:
case 17: case 18: case 19:
 if ((arg != Globals.FALSE)) result = (Flowable) state[0];
 else return KStream.theEmptyStream;
 break;
// Chaining labels come from the match methods: state holds the remaining argument list, the
// environment and globals, and the frame in arg from the previous step becomes the next step's
// cframe.
case 3:
 result = matchRule1Last((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
case 4:
 result = matchRule1Second((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
case 5:
 result = matchRule1First((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
case 9:
 result = matchRule2Last((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
case 10:
 result = matchRule2Second((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
case 14:
 result = matchRule3Last((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
case 15:
 result = matchRule3Second((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
case 16:
 result = matchRule3First((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
// Rule 4's chaining steps: label 21 follows the first argument and label 20 the second.
case 20:
 result = matchRule4Last((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
case 21:
 result = matchRule4Second((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
// Label 22 is rule 5's only chaining step, from the head to the two remaining arguments.
case 22:
 result = matchRule5Rest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
 break;
}
 // Every label from 0 to 22 that this class creates has a case above, so result has been set
 // before this return.
 return result;
}
}
}
}
